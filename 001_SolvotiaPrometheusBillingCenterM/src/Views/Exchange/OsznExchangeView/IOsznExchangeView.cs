namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView
{
    /// <summary>
    /// Представление выгрузки данных в формате ОСЗН.
    /// </summary>
    public interface IOsznExchangeView
    {
    }
}
