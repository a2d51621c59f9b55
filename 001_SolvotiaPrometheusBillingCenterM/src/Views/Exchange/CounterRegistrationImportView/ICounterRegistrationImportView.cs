namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView
{
    /// <summary>
    /// Представление импорта показаний счётчиков.
    /// </summary>
    public interface ICounterRegistrationImportView
    {
    }
}
