/*
 * Contract for the plea document package view: it holds an active Suit, generates the report and
 * fills the judicial sector.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.PleaView
{
    /// <summary>
    ///Интерфейс представления искового пакета документов
    /// </summary>
    public interface IPleaView
    {
        void SetActiveSuit(Suit suit);
        Suit GetActiveSuit();
        void GenerateReport();
        void FillJudicialSector();
    }
}
