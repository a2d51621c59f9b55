/*
 * Report view contract whose single member takes a DataSet to show.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountSocialNotInPeriodView
{
  public interface IAccountSocialNotInPeriodView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
