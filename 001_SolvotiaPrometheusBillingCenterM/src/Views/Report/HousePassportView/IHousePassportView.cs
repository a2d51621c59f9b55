/*
 * Contract for a report view that receives a DataSet through UpdateReportViewer.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HousePassportView
{
  public interface IHousePassportView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
