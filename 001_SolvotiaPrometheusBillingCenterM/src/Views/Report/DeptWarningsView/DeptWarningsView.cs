/*
 * Builds debtor notices for a chosen address or address group and debt period, shows their print
 * log beside them, and on request a report of payments made after the notices. The generate click
 * collects the form into a FiltersGroup held in a field; the efficiency click reuses that object
 * and saves it once to get an id. The presenter must be injected through the Presenter setter
 * before OnLoad, which wires the address panels to its services and sets the default period.
 * Results appear on three tabs: notices at index 0 and efficiency at index 2.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView
{
    /// <summary>
    /// Предупреждения: notices to debtors, their print log and the efficiency of the notices sent.
    /// </summary>
    [SmartPart]
    public partial class DeptWarningsView : PrometheusView, IDeptWarningsView
    {
        /// <summary>
        /// Names both the embedded protocol report and its main data source.
        /// </summary>
        private const string RequestedReportNameProtocol = "DeptWarningsProtocol";
        /// <summary>
        /// Names both the embedded efficiency report and its main data source.
        /// </summary>
        private const string RequestedReportNameEfficiency = "RetaliationEfficiency";

        /// <summary>
        /// The notice forms in the order of cbBillType; each is the report type the service reads
        /// and the name of the embedded report.
        /// </summary>
        private static readonly string[] BillTypes =
        {
            "DeptWarnings", "DeptWarningsTuning", "DeptWarningsByHouse", "DeptWarnings4NewYear", "DeptWarningNotice1Month",
            "DeptWarningNotice2Month", "DeptWarningNotice3Month", "DeptWarningsDebtNotice", "DeptWarnings4WriteOffPenalty",
            "DeptWarningsDebtNoticeUrgently1page", "DeptWarningsDebtNoticeUrgently2page"
        };

        private DeptWarningsViewPresenter _presenter;
        /// <summary>
        /// Replaced at every generate click, before the address check runs; it is null only before
        /// the first click, which btnEfficiency_Click takes as nothing generated yet.
        /// </summary>
        private FiltersGroup _filtersGroup;
        /// <summary>
        /// Prefix of the display names of all three viewers, so the protocol and efficiency reports
        /// share the notices' name; empty until the first generate.
        /// </summary>
        private string _reportSaveAsName = "";

        public DeptWarningsView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public DeptWarningsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back link lets the presenter reach this view.
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so the presenter is ready before any Load handlers use its
            // services.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // Both panels need the settings and address services before use; the cast throws
            // InvalidCastException if the account picker service does not implement
            // IAddressPanelService.
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // The debt is counted up to the end of the month of the last charge.
            Base.ControlDateTimeLimitSet(dtPeriodStart);
            Base.ControlDateTimeLimitSet(dtPeriodEnd);
            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            // For a last charge on the 17th of a May, the end becomes the 1st of that May and the
            // start the 1st of May three years earlier; generate later stretches the end to the
            // month's last day.
            dtPeriodEnd.Value = new DateTime(lastChargeDate.Year, lastChargeDate.Month, 1);
            dtPeriodStart.Value = dtPeriodEnd.Value.AddYears(-3);

            // Address mode is the default; btnGenerate_Click reads this radio button to choose
            // which panel supplies the filter.
            rbAddress.Checked = true;
        }

        public void SetFirstBillType()
        {
            // Does nothing on an empty list; index 0 maps to BillTypes[0].
            if (cbBillType.Items.Count > 0)
                cbBillType.SelectedIndex = 0;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            _filtersGroup = new FiltersGroup();
            if (rbAddress.Checked)
            {
                _filtersGroup.Address = addressPanel1.SelectedText;
                _filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
            }
            else
            {
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
            }
            // Only the field of the checked mode was filled above, so this warns when that mode
            // has nothing selected.
            if (string.IsNullOrEmpty(_filtersGroup.Address) && string.IsNullOrEmpty(_filtersGroup.AddressGroup))
            {
                Informant.ShowWarning(Filters.GetErrorTextIfFilterNotSelect(rbAddress.Checked ? rbAddress.Text : rbAddressGroup.Text));
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The combo index picks the form, so cbBillType must list its items in the order of
            // BillTypes; with no selection the index is -1 and this throws
            // IndexOutOfRangeException.
            string reportName = BillTypes[cbBillType.SelectedIndex];
            // The debt period runs from the first day of the start month to the last day of the
            // end month.
            _filtersGroup.PeriodStart = new DateTime(dtPeriodStart.Value.Year, dtPeriodStart.Value.Month, 1);
            // For an end picker in February of a leap year: the 1st of February, plus one month
            // gives the 1st of March, minus one day gives the 29th of February.
            _filtersGroup.PeriodEnd = new DateTime(dtPeriodEnd.Value.Year, dtPeriodEnd.Value.Month, 1).AddMonths(1).AddDays(-1);
            _filtersGroup.DebtMin = numDebtMin.Value;
            _filtersGroup.DebtMonthCountMin = (int)numDebtMonthCountMin.Value;
            _filtersGroup.ReportType = reportName;
            _filtersGroup.Tuning = tbTuning.Text;
            // The title reads as the selected form, then the end month as yyyy-MM, then the
            // address or group text.
            _filtersGroup.ReportTitleName = string.Format("{0} ({1}; {2})", cbBillType.SelectedItem,
                _filtersGroup.PeriodEnd.ToString("yyyy-MM"), rbAddress.Checked ? _filtersGroup.Address : _filtersGroup.AddressGroup);
            _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true);

            // The debt structure is rebuilt for the chosen addresses before the debtors are read.
            _presenter.GetSettingService.DsUpdateAddress(_filtersGroup);
            string functionStructure;
            // This one table feeds both the notice report and the print protocol.
            DataTable warnings = _presenter.GetReportService.GetDebtorAggregate(_filtersGroup, out functionStructure);
            // Runs before the table is bound, so whatever it changes shows in both reports.
            _presenter.BillWarningSettingAdd(warnings, _filtersGroup.Tuning);

            try
            {
                // Reset drops the previous report and its data sources, so the Add below does not
                // stack a second source from an earlier run.
                reportViewerWarning.Reset();
                _presenter.LoadReport(reportViewerWarning, reportName);
                // The logo comes from the subreport named after the form plus "Parts", chosen by
                // the region of the panel in use.
                _presenter.LoadSubReportPart(reportViewerWarning, reportName + "Parts", "Logo", "Logo", _filtersGroup.HeatRegion.RegionCode);
                // The data source takes the form's name, so each embedded report's dataset must
                // carry the same name.
                reportViewerWarning.LocalReport.DataSources.Add(new ReportDataSource(reportName, warnings));
                ShowReport(reportViewerWarning, _reportSaveAsName);
                UpdateReportViewerProtocol(warnings);
                tabControlReport.SelectTab(0);
            }
            catch (Exception ex)
            {
                // Errors from loading or showing the reports are reported here; the cursor is
                // reset on both paths.
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Counts the payments made within the given days after the notices just built; their
        /// filters are saved first, since the report reads them by id.
        /// </summary>
        private void btnEfficiency_Click(object sender, EventArgs e)
        {
            if (_filtersGroup == null)
            {
                Informant.ShowWarning("Сначала сформируйте предупреждения", ButtonsSet.Ok);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Saving only while the id is Invalid means repeated clicks on the same notices reuse
            // one saved id.
            if (_filtersGroup.FiltersGroupId == _filtersGroup.Invalid)
            {
                _filtersGroup.FiltersGroupId = _presenter.GetReportService.SaveFiltersGroup(_filtersGroup);
            }
            // Set after the save and on every click, so a new day count needs no new id.
            _filtersGroup.DaysQuantity = (int)numDaysQuantity.Value;
            _presenter.GetRetaliationEfficiencyReport(_filtersGroup);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Expects two tables: efficiency rows in Tables[0] and the common title in Tables[1]; with
        /// fewer the indexer throws.
        /// </summary>
        public void UpdateRetaliationEfficiencyReportViewer(DataSet dataSet)
        {
            reportViewerEfficiency.Reset();
            reportViewerEfficiency.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(RequestedReportNameEfficiency);
            reportViewerEfficiency.LocalReport.DataSources.Add(new ReportDataSource(RequestedReportNameEfficiency, dataSet.Tables[0]));
            reportViewerEfficiency.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
            ShowReport(reportViewerEfficiency, _reportSaveAsName + "Эффективность");
            tabControlReport.SelectTab(2);
        }

        /// <summary>
        /// Receives the same table as the notices; it does not switch tabs, since generate selects
        /// tab 0 afterwards.
        /// </summary>
        public void UpdateReportViewerProtocol(DataTable dataTable)
        {
            reportViewerProtocol.Reset();
            reportViewerProtocol.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(RequestedReportNameProtocol);
            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource(RequestedReportNameProtocol, dataTable));
            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource("tCommon", ReportCommonTable.GetTitle("Протокол печати (" + labelTitle.Text + ")")));
            ShowReport(reportViewerProtocol, _reportSaveAsName + "Протокол");
        }

        /// <summary>
        /// The display name joins the settings service's current region code and the given name
        /// with an underscore; the viewer offers it as the default export file name.
        /// </summary>
        private void ShowReport(ReportViewer reportViewer, string displayName)
        {
            // Lets the report load images given by external path or link.
            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer.RefreshReport();
            reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + displayName;
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel of the checked radio button stays enabled.
            addressPanel1.Enabled = rbAddress.Checked;
            addressGroupPanel1.Enabled = rbAddressGroup.Checked;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
