/*
 * Contract with one member, ShowServiceUsageVolumes, which hands the view an account as an
 * AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServiceUsageVolumesView
{
  public interface IServiceUsageVolumesView
  {
    void ShowServiceUsageVolumes(AccountFullNumber account);
  }
}
