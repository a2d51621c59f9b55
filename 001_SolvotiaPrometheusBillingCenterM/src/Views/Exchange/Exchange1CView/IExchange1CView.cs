namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.Exchange1CView
{
    /// <summary>
    /// Представление обмена данными с 1С.
    /// </summary>
    public interface IExchange1CView
    {
    }
}
