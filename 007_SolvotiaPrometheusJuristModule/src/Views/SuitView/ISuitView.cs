namespace Solvotia.Prometheus.JuristModule.Views.SuitView
{
    /// <summary>
    /// Интерфейс представления "Информация о исковом документе"
    /// </summary>
    public interface ISuitView
    {
    }
}
