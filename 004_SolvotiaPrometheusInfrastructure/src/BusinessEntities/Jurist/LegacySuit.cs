/*
 * Carries one row of older suit data: number, fio, debt period and month count, debt, duty and
 * penalty amounts both claimed and set by the court, document type and state codes, suit number
 * and court dates.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class LegacySuit
  {
    public long Number { get; set; }
    public string Fio { get; set; }
    /// <summary>
    /// Nullable dates can stay empty when a period bound or court step has no value.
    /// </summary>
    public DateTime? PaymentPeriodStart { get; set; }
    public DateTime? PaymentPeriodEnd { get; set; }
    public int DebtMonthCount { get; set; }
    public decimal DebtSum { get; set; }
    public decimal DutySum { get; set; }
    public decimal PenaltySum { get; set; }
    public decimal CourtDebtSum { get; set; }
    public decimal CourtDutySum { get; set; }
    public decimal CourtPenaltySum { get; set; }
    public int DocType { get; set; }
    public int DocState { get; set; }
    public string SuitNumber { get; set; }
    public DateTime? DatePassToCourt { get; set; }
    public DateTime? DateOfCourtDecision { get; set; }
    public DateTime? DateOfExecutionWritObtaining { get; set; }
  }
}
