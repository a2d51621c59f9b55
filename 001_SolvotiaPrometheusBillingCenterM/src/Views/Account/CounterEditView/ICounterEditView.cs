/*
 * Declares ShowCounterEdit, the sole entry point, which passes the view an AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterEditView
{
  public interface ICounterEditView
  {
    void ShowCounterEdit(AccountFullNumber account);
  }
}
