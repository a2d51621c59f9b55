/*
 * Declares UpdateReportViewer, the one call that hands this report view a DataSet.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SocialRecipientWith3YearDebtView
{
  public interface ISocialRecipientWith3YearDebtView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
