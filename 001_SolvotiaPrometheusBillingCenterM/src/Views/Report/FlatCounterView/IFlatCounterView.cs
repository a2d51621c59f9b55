/*
 * One-member contract: UpdateReportViewer passes the report view a DataSet.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatCounterView
{
  public interface IFlatCounterView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
