namespace Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView
{    
    /// <summary>
    /// Интерфейс представления печати заявлений «о возбуждении исполнительного производства»
    /// </summary>
    public interface IEnforcementProceedingsRegisterView
    {
        /// <summary>
        /// Refreshes the printed application for the suit with this id.
        /// </summary>
        void UpdateDocument(long suit_id);
    }
}
