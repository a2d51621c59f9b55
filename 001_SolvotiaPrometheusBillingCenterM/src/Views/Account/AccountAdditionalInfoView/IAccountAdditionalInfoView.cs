/*
 * Contract for a view opened for one account, which ShowAccountAdditionalInfoView receives as an
 * AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountAdditionalInfoView
{
  public interface IAccountAdditionalInfoView
  {
    void ShowAccountAdditionalInfoView(AccountFullNumber account);
  }
}
