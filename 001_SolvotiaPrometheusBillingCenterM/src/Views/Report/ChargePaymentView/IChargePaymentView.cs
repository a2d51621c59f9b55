/*
 * One-call contract: UpdateReportViewer hands the report view a DataSet.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView
{
  public interface IChargePaymentView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
