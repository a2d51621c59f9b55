namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportList
{
    /// <summary>
    /// Contract of the report list; its presenter calls nothing on the view.
    /// </summary>
    public interface IReportListView
    {
    }
}
