/*
 * Contract with a read-write CurrentAccount and calls to show a PhysicalPerson as the current
 * owner or to clear the form.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView
{
  public interface IApartmentOwnersView
  {
    AccountFullNumber CurrentAccount { get; set; }
    void RefreshCurrentOwner(PhysicalPerson persona);
    void ClearForm();
  }
}
