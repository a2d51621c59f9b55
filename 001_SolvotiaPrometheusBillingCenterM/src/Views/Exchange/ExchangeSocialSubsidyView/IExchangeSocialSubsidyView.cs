namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialSubsidyView
{
    /// <summary>
    /// Представление обмена по льготникам.
    /// </summary>
    public interface IExchangeSocialSubsidyView
    {
    }
}
