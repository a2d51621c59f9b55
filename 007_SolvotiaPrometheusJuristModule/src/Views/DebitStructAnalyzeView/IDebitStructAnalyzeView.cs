namespace Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView
{
    /// <summary>
    ///Интерфейс представления структуры задолженности по счету
    /// </summary>
    public interface IDebitStructAnalyzeView
    {
    }
}
