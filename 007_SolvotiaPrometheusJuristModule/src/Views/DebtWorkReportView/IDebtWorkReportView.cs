namespace Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView
{
    /// <summary>
    ///Интерфейс представления анализа дебиторской задолженности
    /// </summary>
    public interface IDebtWorkReportView
    {
    }
}
