using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView
{
    /// <summary>
    /// Contract of the report generator.
    /// </summary>
    public interface ICustomReportView
    {
        /// <summary>
        /// Shows the rows the report returned.
        /// </summary>
        void ShowReportData(DataTable dataTable);
    }
}
