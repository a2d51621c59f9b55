using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;

namespace Solvotia.Prometheus.Tests.CustomAndInventoryReports
{
    /// <summary>
    /// The report screens of 720 as the program shows them (Addresses' ScreenWorld: the program started on the database of
    /// database/setup.sh): a screen opened from the Отчеты menu or its report list, its fields and handlers by name, the
    /// rows its report viewer or FastReport report was given.
    /// </summary>
    internal static class ReportScreens
    {
        public const string Town = "Компания-пример,Приморский край,г. Энск";

        /// <summary>
        /// Clicks the Отчеты menu's item of the screen (or, given a label, that label of the report list) and gives it.
        /// </summary>
        public static Control Open(ScreenWorld world, string screen, string listLabel = null)
        {
            Control shown = listLabel == null
                ? world.Open("ReportWorkItemController", screen)
                : world.OpenFrom(world.Open("ReportWorkItemController", "ReportListView"), listLabel);
            JuristScreens.Wait(300);
            return shown;
        }

        /// <summary>
        /// The rows the report viewer was given under the data source's name (its first one without a name).
        /// </summary>
        public static DataTable Shown(ReportViewer viewer, string source = null)
        {
            ReportDataSource data = source == null ? viewer.LocalReport.DataSources.First() : viewer.LocalReport.DataSources[source];
            return (DataTable)data.Value;
        }

        /// <summary>
        /// The rows a FastReport report was given under the name.
        /// </summary>
        public static DataTable Shown(FastReport.Report report, string source)
        {
            var sources = (IEnumerable)typeof(FastReport.Report).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
            return ((DataView)sources.Cast<ReportDataSource>().Single(data => data.Name == source).Value).Table;
        }

        /// <summary>
        /// The values of the columns of each row.
        /// </summary>
        public static object[][] Rows(DataTable table, params string[] columns)
        {
            return table.Rows.Cast<DataRow>().Select(row => columns.Select(column => row[column]).ToArray()).ToArray();
        }
    }
}
