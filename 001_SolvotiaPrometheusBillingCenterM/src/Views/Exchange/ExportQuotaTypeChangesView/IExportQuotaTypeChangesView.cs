namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExportQuotaTypeChangesView
{
    /// <summary>
    /// Представление приложения №3: изменения периодичности оплаты.
    /// </summary>
    public interface IExportQuotaTypeChangesView
    {
    }
}
