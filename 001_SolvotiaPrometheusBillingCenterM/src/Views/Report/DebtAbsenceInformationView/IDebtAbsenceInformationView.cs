/*
 * Contract whose only call, ShowDebtAbsenceInformationViewByAccount, gives the view an account as
 * an AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtAbsenceInformationView
{
  public interface IDebtAbsenceInformationView
  {
    void ShowDebtAbsenceInformationViewByAccount(AccountFullNumber account);
  }
}
