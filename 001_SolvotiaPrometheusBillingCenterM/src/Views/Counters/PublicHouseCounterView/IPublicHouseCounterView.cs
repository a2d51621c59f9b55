/*
 * Declares an empty view interface, so implementing it requires no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView
{
  public interface IPublicHouseCounterView
  {
  }
}
