/*
 * Shows a suit work report for one month and address group: GenerateReport asks ViewPresenter for
 * a DataSet, and UpdateReportViewer binds it to the viewer, whose report template is set in the
 * designer. ViewPresenter must be assigned before any report can be produced.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls
{
    public partial class _panelSuitWorkReportViewer : UserControl
    {
        public SuitWorkReportPresenter ViewPresenter { get; set; }

        public _panelSuitWorkReportViewer()
        {
            InitializeComponent();
        }

        public void GenerateReport(DateTime month, SuitWorkReportAddressGroup addressGroup)
        {
            // With no address group or no presenter, the call returns silently and leaves the
            // viewer and cursor unchanged.
            if (addressGroup == null)   return;
            if (ViewPresenter == null)  return;
            
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                var data = ViewPresenter.GenerateReport(month, addressGroup);
                
                UpdateReportViewer(data);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "developer@mail.example");
            }
            finally
            {
                // Runs on success and on error, so the wait cursor is always reset.
                Cursor.Current = Cursors.Default;
            }
        }

        private void UpdateReportViewer(System.Data.DataSet reportData)
        {
            // Clearing first stops repeated calls from stacking data sources. Table 0 feeds the
            // data source named SuitWorkReport, and the period text comes from the Period column
            // of the first row in the table named Common.
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("SuitWorkReport", reportData.Tables[0]));
            reportViewer.LocalReport.DisplayName = "Отчет по исковой работе";
            reportViewer.LocalReport.SetParameters(new ReportParameter("ReportPeriod", reportData.Tables["Common"].Rows[0]["Period"].ToString()));
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;
            reportViewer.RefreshReport();
        }
    }
}
