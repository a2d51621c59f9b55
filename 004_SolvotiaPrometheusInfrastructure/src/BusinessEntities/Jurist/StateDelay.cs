/*
 * Carries one suit's state-delay row: creation time, suit and current state, account, person, fio,
 * address and debt amount.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class StateDelay
  {
    public DateTime CreateTime { get; set;}
    public long SuitId { get; set; }
    public long CurrentSuitStateId { get; set; }
    public string CurrentSuitStateName { get; set; }
    public long AccountId { get; set; }
    public string AccountNumber { get; set; }
    public long PersonId { get; set; }
    public string Fio { get; set; }
    public string Address { get; set; }
    public decimal DebtAmount { get; set; }
  }
}
