namespace Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView
{
    /// <summary>
    ///Интерфейс представления информации о дебиторской задолженности с учётом исковой работы
    /// </summary>
    public interface IDebtByLawsuitInfoView
    {
    }
}
