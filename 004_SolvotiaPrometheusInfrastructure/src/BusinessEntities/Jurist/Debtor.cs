/*
 * Carries one debtor row: the account and its service group, display texts, the debt period and
 * month count, and a set of debt, balance and duty amounts. NoWastedDebtPeriod.GetFromDataRow
 * fills only the account id, formatted number, service group id, address, month count, closed
 * flag, debt sum and period bounds. Every other member keeps its default unless it is set
 * elsewhere.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class Debtor
  {
    public long AccountId { get; set; }
    public long ServiceGroupId { get; set; }
    public string ServiceGroupName { get; set; }

    public string AccountFormatted { get; set; }
    public string Address { get; set; }
    public string Fio { get; set; }
    public int DebtMonthCount { get; set; }
    public DateTime PaymentPeriodStart { get; set; }
    public DateTime PaymentPeriodEnd { get; set; }
    public DateTime MaxSuitPeriodDate { get; set; }
    public decimal DebtSum { get; set; }
    public decimal ImportedBalance { get; set; }
    public decimal NoWasteBalance { get; set; }
    public decimal DeadWasteDebt { get; set; }
    public decimal DeadNoWasteDebt { get; set; }
    public decimal OverdueWasteDebt { get; set; }
    public decimal OverdueNoWasteDebt { get; set; }
    public decimal TekschyDebt { get; set; }
    public decimal DutySum { get; set; }
    public decimal Bounce { get; set; }
    public bool IsClosed { get; set; }

    public bool InList { get; set; }

    public long HeatRegionId { get; set; }

    public string FlatComment { get; set; }
  }
}
