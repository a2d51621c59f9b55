namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView
{
    /// <summary>
    /// Contract of the database job screen; its presenter calls nothing on the view.
    /// </summary>
    public interface IDatabaseJobView
    {
    }
}
