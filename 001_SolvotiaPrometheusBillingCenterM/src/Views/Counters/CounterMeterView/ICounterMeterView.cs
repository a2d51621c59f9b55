/*
 * Declares an empty contract for the counter meter view, with no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView
{
  public interface ICounterMeterView
  {
  }
}
