namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView
{
    /// <summary>
    /// Представление экспорта данных в банк.
    /// </summary>
    public interface ISbExportView
    {
    }
}
