/*
 * Contract with two report updates, one from a DataSet and a protocol update from a DataTable,
 * plus SetFirstBillType.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView
{
  public interface IDeptWarningsView
  {
    void UpdateRetaliationEfficiencyReportViewer(DataSet dataSet);
    void UpdateReportViewerProtocol(DataTable dataTable);
    void SetFirstBillType();
  }
}
