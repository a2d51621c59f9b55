namespace Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView
{
    /// <summary>
    /// Интерфейс представления "Информация о движении записей исков"
    /// </summary>
    public interface ISuitDelayReportView
    {
    }
}
