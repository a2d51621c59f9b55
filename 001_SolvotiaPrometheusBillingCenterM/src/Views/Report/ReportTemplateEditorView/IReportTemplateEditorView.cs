namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView
{
    /// <summary>
    /// Contract of the report template editor; its presenter calls nothing on the view.
    /// </summary>
    public interface IReportTemplateEditorView
    {
    }
}
