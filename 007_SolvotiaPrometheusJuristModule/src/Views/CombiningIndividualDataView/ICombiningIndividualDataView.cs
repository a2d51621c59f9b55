namespace Solvotia.Prometheus.JuristModule.Views.CombiningIndividualDataView
{
    /// <summary>
    ///Интерфейс представления объединения данных физлиц
    /// </summary>
    public interface ICombiningIndividualDataView
    {
    }
}
