using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SharePenaltyReportView
{
    /// <summary>
    /// Contract of the report on penalties written off under a promotion.
    /// </summary>
    public interface ISharePenaltyReportView
    {
        /// <summary>
        /// Replaces the report viewer's contents with the data set.
        /// </summary>
        void UpdateReportViewer(DataSet dataSet);
    }
}
