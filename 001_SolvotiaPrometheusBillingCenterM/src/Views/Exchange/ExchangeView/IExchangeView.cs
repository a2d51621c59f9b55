namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView
{
    /// <summary>
    /// Представление списка задач обмена данными.
    /// </summary>
    public interface IExchangeView
    {
    }
}
