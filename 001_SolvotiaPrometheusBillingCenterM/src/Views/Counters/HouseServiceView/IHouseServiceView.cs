/*
 * Declares an empty contract for the house service view, with no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView
{
  public interface IHouseServiceView
  {
  }
}
