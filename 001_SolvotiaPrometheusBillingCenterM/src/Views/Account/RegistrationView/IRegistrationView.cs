/*
 * Single-call contract: ShowAccountRegistration gives the view the AccountFullNumber to work on.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView
{
  public interface IRegistrationView
  {
    void ShowAccountRegistration(AccountFullNumber account);
  }
}
