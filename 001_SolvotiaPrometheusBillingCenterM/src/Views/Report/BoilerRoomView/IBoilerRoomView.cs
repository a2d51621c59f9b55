/*
 * Contract whose only call passes a DataSet to the report viewer.
 */
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BoilerRoomView
{
  public interface IBoilerRoomView
  {
    void UpdateReportViewer(DataSet dataSet);
  }
}
