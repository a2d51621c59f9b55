/*
 * Declares UpdateReportViewer, through which the report view receives its DataSet.
 */
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CurrentYearRecalcMonthDetalizationView
{
  public interface ICurrentYearRecalcMonthDetalizationView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
