namespace Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView
{
    /// <summary>
    /// Интерфейс представления "Отчет по оплатам исков"
    /// </summary>
    public interface ISuitPaymentsReportView
    {
    }
}
