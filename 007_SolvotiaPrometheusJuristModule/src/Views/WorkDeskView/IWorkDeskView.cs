namespace Solvotia.Prometheus.JuristModule.Views.WorkDeskView
{
    /// <summary>
    /// Интерфейс представления "Перечень исковых заявлений с истекшими сроками обработки"
    /// </summary>
    public interface IWorkDeskView
    {
    }
}
