/*
 * Report view contract that takes a DataTable through UpdateReportViewer.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView
{
  public interface IFineView
  {
    void UpdateReportViewer(DataTable dataTable);
  }
}
