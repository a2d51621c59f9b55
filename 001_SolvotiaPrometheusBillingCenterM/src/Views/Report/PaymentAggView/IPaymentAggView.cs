namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView
{
    /// <summary>
    /// Contract of the aggregate payment report; its presenter calls nothing on the view.
    /// </summary>
    public interface IPaymentAggView
    {
    }
}
