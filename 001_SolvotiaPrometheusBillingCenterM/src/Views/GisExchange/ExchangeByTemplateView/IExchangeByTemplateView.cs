namespace Solvotia.Prometheus.BillingCenterModule.Views.GisExchange.ExchangeByTemplateView
{
    /// <summary>
    /// Представление обмена данными с ГИС ЖКХ через шаблоны.
    /// </summary>
    public interface IExchangeByTemplateView
    {
    }
}
