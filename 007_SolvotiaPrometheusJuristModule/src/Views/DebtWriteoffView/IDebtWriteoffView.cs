namespace Solvotia.Prometheus.JuristModule.Views.DebtWriteoffView
{
    /// <summary>
    ///Интерфейс представления списания дебиторской задолженности
    /// </summary>
    public interface IDebtWriteoffView
    {
    }
}
