/*
 * Declares ShowDebitTypeView, the one call through which an AccountFullNumber reaches this view.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountDebitTypeView
{
  public interface IAccountDebitTypeView
  {
    void ShowDebitTypeView(AccountFullNumber account);
  }
}
