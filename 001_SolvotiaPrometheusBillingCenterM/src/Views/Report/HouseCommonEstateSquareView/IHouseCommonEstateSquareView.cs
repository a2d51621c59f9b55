/*
 * Single-call report contract; UpdateReportViewer receives a DataSet to show.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCommonEstateSquareView
{
  public interface IHouseCommonEstateSquareView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
