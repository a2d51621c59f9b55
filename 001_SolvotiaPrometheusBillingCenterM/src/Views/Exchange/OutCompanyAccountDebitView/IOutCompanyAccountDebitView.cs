namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView
{
    /// <summary>
    /// Представление загрузки долгов абонентов сторонних организаций.
    /// </summary>
    public interface IOutCompanyAccountDebitView
    {
    }
}
