/*
 * Declares ShowChangeAccountPersonSameAccount, which receives the account as an AccountFullNumber
 * and is the view's only member.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonSameAccountView
{
  public interface IChangeAccountPersonSameAccountView
  {
    void ShowChangeAccountPersonSameAccount(AccountFullNumber account);
  }
}
