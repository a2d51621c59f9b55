namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView
{
    /// <summary>
    /// Представление импорта данных банка.
    /// </summary>
    public interface ISbImportView
    {
    }
}
