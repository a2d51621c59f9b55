namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialPaymentView
{
    /// <summary>
    /// Представление загрузки оплаченных соцвыплат.
    /// </summary>
    public interface IExchangeSocialPaymentView
    {
    }
}
