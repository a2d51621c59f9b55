namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView
{
    /// <summary>
    /// Представление экспорта реестра ИПУ.
    /// </summary>
    public interface ICountersRegisterExportView
    {
    }
}
