namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAccountView
{
    /// <summary>
    /// Представление импорта лицевых счетов с автоплатежом.
    /// </summary>
    public interface IImportAccountView
    {
    }
}
