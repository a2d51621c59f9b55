/*
 * Single-method view contract whose ShowChangeAccountPerson call receives an AccountFullNumber and
 * nothing else.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonView
{
  public interface IChangeAccountPersonView
  {
    void ShowChangeAccountPerson(AccountFullNumber account);
  }
}
