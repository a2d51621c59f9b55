/*
 * Report view contract: UpdateReportViewer is its sole call and takes a DataSet.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FundsObtainPlanView
{
  public interface IFundsObtainPlanView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
