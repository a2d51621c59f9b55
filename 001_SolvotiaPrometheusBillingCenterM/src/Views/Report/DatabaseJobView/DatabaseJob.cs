/*
 * Plain data holder for one report: its category, name, id, description and query text.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView
{
    public class DatabaseJob
    {
        public string ReportCategory;
        public string ReportName;
        public int ReportId;
        public string ReportDescription;
        public string ReportQuery;
    }
}
