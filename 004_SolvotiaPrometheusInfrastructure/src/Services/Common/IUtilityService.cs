/*
 * Declares lookups of utilities, either all of them, by service, or for one account over a date
 * range. It also declares reading, adding and updating an account's utility links.
 */
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
  public interface IUtilityService
  {
    IEnumerable<Utility> GetUtilities();

    Utility GetUtility(long id);

    IEnumerable<Utility> GetUtilityService(Service service);

    IEnumerable<Utility> GetUtilitiesForAccountId(long accountId, System.DateTime startDate, System.DateTime endDate);

    List<AccountUtility> GetAccountUtilities(long accountId);

    AccountUtility GetAccountUtility(long accountUtilityId);

    /// <summary>
    /// Returns nothing, so any result lands in the passed account or in storage.
    /// </summary>
    void FillAccountUtilitiesForAccount(Account account);

    long AddAccountUtility(AccountUtility accountUtility);

    string UpdateAccountUtility(AccountUtility accountUtility);
  }
}
