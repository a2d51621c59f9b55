namespace Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView
{
    /// <summary>
    /// Интерфейс представления "Резервирование лицевых счетов на суд"
    /// </summary>
    public interface IReservationToCourtView
    {
        /// <summary>
        /// Called when the view closes, to let it finish its work.
        /// </summary>
        void OnCloseView();
    }
}
