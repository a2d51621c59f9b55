namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView
{
    /// <summary>
    /// Представление обработки файла автодозвона.
    /// </summary>
    public interface IImportAutodialView
    {
    }
}
