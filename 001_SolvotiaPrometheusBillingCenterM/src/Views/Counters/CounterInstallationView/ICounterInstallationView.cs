/*
 * Declares ShowCounterInstallation, through which the view receives a HouseCounter rather than an
 * account.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView
{
  public interface ICounterInstallationView
  {
    void ShowCounterInstallation(HouseCounter houseCounter);
  }
}
