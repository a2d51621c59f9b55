/*
 * Report view contract whose UpdateReportViewer takes a DataTable, not a DataSet.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CollectorAgencyWarningsView
{
  public interface ICollectorAgencyWarningsView
  {
    void UpdateReportViewer(DataTable dataTable);
  }
}
