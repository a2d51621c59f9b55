/*
 * Contract with one call, ShowDebitContractView, which passes an account as an AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView
{
  public interface IDebitContractView
  {
    void ShowDebitContractView(AccountFullNumber account);
  }
}
