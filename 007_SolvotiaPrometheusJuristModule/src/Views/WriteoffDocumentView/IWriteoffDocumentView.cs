namespace Solvotia.Prometheus.JuristModule.Views.WriteoffDocumentView
{
    /// <summary>
    /// Интерфейс представления "Реестры на списание"
    /// </summary>
    public interface IWriteoffDocumentView
    {
    }
}
