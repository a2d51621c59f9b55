/*
 * Declares one call, UpdateReportViewer, that hands this view a DataSet.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView
{
  public interface IDebtorInventoryView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
