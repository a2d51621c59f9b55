/*
 * Report view contract; UpdateReportViewer is its only member and takes a DataSet.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.Debtor4gvsView
{
  public interface IDebtor4gvsView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
