namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HeatingView
{
    /// <summary>
    /// Contract of the heating reports; its presenter calls nothing on the view.
    /// </summary>
    public interface IHeatingView
    {
    }
}
