using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesTriggerView
{
  public interface IServicesTriggerView
  {
    /// <summary>
    /// Shows the found account service periods in the list.
    /// </summary>
    void FillAccountServicePeriod(List<AccountServicePeriod> accountServiceList);
  }
}
