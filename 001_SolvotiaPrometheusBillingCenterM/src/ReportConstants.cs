/*
 * Builds resource names for report templates by joining a fixed namespace prefix, an optional
 * folder, the report name and an extension with dots. RDLC and FRX templates share the same naming
 * scheme.
 */
namespace Solvotia.Prometheus.BillingCenterModule
{
    /// <summary>
    /// Имена шаблонов отчетов, встроенных в сборку модуля: Reports[.папка].имя.rdlc для просмотрщика
    /// отчетов и Reports[.папка].имя.frx для FastReport.
    /// </summary>
    public static class ReportConstants
    {
        private const string ReportsNamespace = "Solvotia.Prometheus.BillingCenterModule.Reports";

        public static string GetReportLocation(string reportName)
        {
            return GetReportLocation(string.Empty, reportName);
        }

        public static string GetReportLocation(string folder, string reportName)
        {
            return GetResourceName(folder, reportName, "rdlc");
        }

        public static string GetReportLocationFr(string folder, string reportName)
        {
            return GetResourceName(folder, reportName, "frx");
        }

        private static string GetResourceName(string folder, string reportName, string extension)
        {
            // A null or empty folder drops that segment. Folder "" with report "Bill" gives
            // ...Reports.Bill.rdlc, while folder "Acts" gives ...Reports.Acts.Bill.rdlc.
            return string.IsNullOrEmpty(folder)
                ? string.Format("{0}.{1}.{2}", ReportsNamespace, reportName, extension)
                : string.Format("{0}.{1}.{2}.{3}", ReportsNamespace, folder, reportName, extension);
        }
    }
}
