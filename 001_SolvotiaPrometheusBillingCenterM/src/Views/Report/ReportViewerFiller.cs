using System.Data;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report
{
    /// <summary>
    /// Fills a report viewer the way the report screens do: the embedded report of the given name
    /// gets table 0 of the data set under that name and table 1, the title, as "tCommon".
    /// </summary>
    internal static class ReportViewerFiller
    {
        public static void Fill(ReportViewer reportViewer, string reportName, DataSet dataSet, string displayName)
        {
            // Reset drops the data sources of the run before, so they do not pile up.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(reportName);
            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(reportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
            reportViewer.RefreshReport();
            // The display name is the file name offered on export.
            reportViewer.LocalReport.DisplayName = displayName;
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
        }
    }
}
