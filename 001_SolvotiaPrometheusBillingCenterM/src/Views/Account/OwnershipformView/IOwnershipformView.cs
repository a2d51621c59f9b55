/*
 * Declares ShowView, whose only input is the account as an AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.OwnershipformView
{
  public interface IOwnershipformView
  {
    void ShowView(AccountFullNumber account);
  }
}
