using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.EventArgs
{
    /// <summary>
    /// Класс аргументов, используемый с событием изменения активного пересчета по факторам.
    /// </summary>
    public class RecalculationByFactorEventArgs : Infrastructure.Interface.EventArgs<long>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="recalculationActId">Идентификатор акта пересчета.</param>
        public RecalculationByFactorEventArgs(long recalculationActId) : base(recalculationActId)
        {
        }
    }
}
