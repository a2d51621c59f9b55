/*
 * Report view contract whose single UpdateReportViewer call takes a DataSet.
 */
using System.Windows.Forms;
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentByMonthView
{
  public interface IChargePaymentByMonthView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
