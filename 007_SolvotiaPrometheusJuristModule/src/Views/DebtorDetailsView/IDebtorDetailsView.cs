namespace Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView
{
    /// <summary>
    ///Интерфейс представления информации о задолженности на лицевом счёте
    /// </summary>
    public interface IDebtorDetailsView
    {
    }
}
