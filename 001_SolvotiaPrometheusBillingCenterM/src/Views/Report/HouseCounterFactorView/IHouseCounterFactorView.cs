/*
 * One call, UpdateReportViewer, hands this report view its DataSet.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterFactorView
{
  public interface IHouseCounterFactorView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
