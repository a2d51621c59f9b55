/*
 * Single-call contract: ShowPublicHouseCounterDetails passes the view a HouseCounter instead of an
 * account.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView
{
  public interface IPublicHouseCounterDetailsView
  {
    void ShowPublicHouseCounterDetails(HouseCounter houseCounter);
  }
}
