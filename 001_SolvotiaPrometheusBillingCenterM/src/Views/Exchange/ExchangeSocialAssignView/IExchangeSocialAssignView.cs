namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialAssignView
{
    /// <summary>
    /// Представление загрузки назначенных соцвыплат.
    /// </summary>
    public interface IExchangeSocialAssignView
    {
    }
}
