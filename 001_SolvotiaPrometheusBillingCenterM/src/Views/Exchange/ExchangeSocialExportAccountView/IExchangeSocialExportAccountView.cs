namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialExportAccountView
{
    /// <summary>
    /// Представление выгрузки абонентов для соцзащиты.
    /// </summary>
    public interface IExchangeSocialExportAccountView
    {
    }
}
