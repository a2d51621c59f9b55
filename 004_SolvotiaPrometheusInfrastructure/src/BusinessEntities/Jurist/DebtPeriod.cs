/*
 * Describes one debt period for an account: start and end dates, a month count, total debt with
 * its heating and hot-water parts, and a paid flag.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class DebtPeriod
  {
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public int DebtMonthCount { get; set; }
    public decimal Debt { get; set; }
    public decimal HeatingDebt { get; set; }
    public decimal HotWaterDebt { get; set; }
    public bool IsPaid { get; set; }

    /// <summary>
    /// Both dates start at the local current time, read twice, and all amounts start at zero, so an
    /// unfilled period looks like a zero-length unpaid one.
    /// </summary>
    public DebtPeriod()
    {
      Start = DateTime.Now;
      End = DateTime.Now;
      DebtMonthCount = 0;
      Debt = 0;
      HeatingDebt = 0;
      HotWaterDebt = 0;
      IsPaid = false;
    }

    /// <summary>
    /// ToString override
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The text is the short start date, a dash, the short end date, a colon and the total debt,
      // all in the current culture.
      return string.Format("{0} - {1}: {2}", Start.ToShortDateString(), End.ToShortDateString(), Debt.ToString());
    }
  }
}
