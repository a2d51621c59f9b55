/*
 * Report view contract: UpdateReportViewer receives the DataSet to display.
 */
using System.Windows.Forms;
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView
{
  public interface IObtainSubsidyView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
