/*
 * Contract for the court order print view: it keeps the active Suit and generates the report from
 * it.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.CourtOrderView
{
    /// <summary>
    ///Интерфейс представления печати судебного приказа
    /// </summary>
    public interface ICourtOrderView
    {
        /// <summary>
        /// Paired with GetActiveSuit for the suit that the report covers.
        /// </summary>
        void SetActiveSuit(Suit suit);
        Suit GetActiveSuit();

        void GenerateReport();
    }
}
