/*
 * Holds one debt case as a plain mutable record of identifiers, address, debt amounts and a
 * payment period, with no behaviour of its own; IDebtCaseService.GetAllDebtCases returns a
 * sequence of these.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System;
namespace Solvotia.Prometheus.JuristModule.Interface.BusinessEntities
{
    public class DebtCase
    {
        public long DebtCaseId { get; set; }

        public long AccountId { get; set; }

        public long Number { get; set; }

        public string Address { get; set; }

        public string Fio { get; set; }

        public long DebtMonthCount { get; set; }

        public decimal DebtSum { get; set; }

        public long CourtDepartmentId { get; set; }

        public DateTime PaymentPeriodStart { get; set; }

        public DateTime PaymentPeriodEnd { get; set; }

        public double DutySum { get; set; }

        public double Penalty { get; set; }

        public long DebtCaseStateId { get; set; }

        public string Comments { get; set; }
        /// <summary>
        /// Sets nothing, so ids and counts start at zero, strings at null and both period dates at
        /// DateTime.MinValue.
        /// </summary>
        public DebtCase()
        {
        }
    }
}
