/*
 * Contract whose only call, ShowCollectorAgencyContractPeriod, hands the view an account as an
 * AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView
{
  public interface ICollectorAgencyContractPeriodView
  {
    void ShowCollectorAgencyContractPeriod(AccountFullNumber account);
  }
}
