/*
 * Declares ShowServicesAndUtilities, the sole call, which passes the view the account as an
 * AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesAndUtilitiesEditorView
{
  public interface IServicesAndUtilitiesEditorView
  {
    void ShowServicesAndUtilities(AccountFullNumber account);
  }
}
