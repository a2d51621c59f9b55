/*
 * A user control that builds collector agency receipts for a chosen contract-period document and
 * month and shows them in two report viewers: the receipts and their print protocol. On load it
 * fills the document list and sets the month from the last charge date. Choosing a document stores
 * it in _contractPeriod, and generating checks that choice, fetches one DataTable from the report
 * service and feeds it to both viewers. btnGenerate_Click must fill the report name, save-as name
 * and protocol title fields before UpdateReportViewer reads them, and the presenter must be
 * injected before OnLoad.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using DataTable = System.Data.DataTable;
using ReportParameter = Microsoft.Reporting.WinForms.ReportParameter;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CollectorAgencyWarningsView
{
    /// <summary>
    /// Представление "Квитанции для коллекторского агентства" (Квитанция_ПРОМЕТЕЙ_КА).
    /// </summary>
    [SmartPart]
    public partial class CollectorAgencyWarningsView : PrometheusView, ICollectorAgencyWarningsView
    {
        /// <summary>
        /// Used both to locate the protocol report and as its data source name, so it has to match
        /// the dataset name inside that report definition.
        /// </summary>
        private const string RequestedReportNameProtocol = "DeptWarningsProtocol";

        /// <summary>
        /// These three fields stay empty until btnGenerate_Click fills them.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        private string _protocolTitleFilter = "";
        /// <summary>
        /// A new DocumentPeriod stands for "no document chosen"; IsFilterValid rejects it through
        /// IsNew.
        /// </summary>
        private DocumentPeriod _contractPeriod;
        private List<DocumentPeriod> _contractPeriodList;
        private CollectorAgencyWarningsViewPresenter _presenter;

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public CollectorAgencyWarningsView()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {            
            // _presenter is set through the Presenter property before this runs.
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            // Reloading also resets _contractPeriod to an empty period, so the user must pick a
            // document before generating.
            btnReloadDocumentList_Click(null, new EventArgs());

            Base.ControlDateTimeLimitSet(dtMonth);
            // The picker shows only month and year, so the day is forced to 1; for a last charge
            // date on day 17 of month 3 the value becomes day 1 of month 3 of the same year.
            dtMonth.Value = new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year, _presenter.GetSettingService.GetLastChargeDate.Month, 1);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (IsFilterValid())
            {
                // Example: the title with each word capitalised, a dot, then the month as
                // dd-MM-yyyy.
                _reportSaveAsName = $"{Solvotia.Prometheus.Infrastructure.Library.Utility.UtilityBillingCenter.UppercaseFirstForAll(labelTitle.Text, ' ', true)}.{dtMonth.Value:dd-MM-yyyy}";
                _requestedReportName = "DeptWarningsCollectorAgency";
                // Passed later to ReportCommonTable.GetTitle to build the protocol header.
                _protocolTitleFilter = "Протокол печати (" + labelTitle.Text + ")" + "\r\n";

                // The same table feeds both the receipt report and the protocol.
                DataTable docWarn = _presenter.GetReportService.GetDebtorWarningCollectorAgency(dtMonth.Value, _contractPeriod);
                UpdateReportViewer(docWarn);
            }

            Cursor.Current = Cursors.Default;
        }

        public void UpdateReportViewer(DataTable dataTable)
        {            
            // Reset drops the previous report and its data sources, so repeated generations do not
            // pile up data sources.
            reportViewerWarning.Reset();

            reportViewerWarning.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
            reportViewerWarning.LocalReport.EnableExternalImages = true;

            // The data source name equals _requestedReportName, which must match the dataset name
            // in the loaded report.
            reportViewerWarning.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataTable));

            reportViewerWarning.RefreshReport();
            // DisplayName becomes the default file name on export, here prefixed with the heat
            // region code.
            reportViewerWarning.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName; // Так в название файла включается код региона
            reportViewerWarning.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewerWarning.ZoomMode = ZoomMode.Percent;
            reportViewerWarning.ZoomPercent = 100;

            UpdateReportViewerProtocol(dataTable);

            // Brings the receipts tab forward even if the protocol tab was open.
            tabControlReport.SelectTab(0);
        }

        public void UpdateReportViewerProtocol(DataTable dataTable)
        {
            reportViewerProtocol.Reset();

            reportViewerProtocol.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(RequestedReportNameProtocol);
            reportViewerProtocol.LocalReport.EnableExternalImages = true;

            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource(RequestedReportNameProtocol, dataTable));

            // The protocol report reads its title from a second dataset named tCommon.
            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource("tCommon", ReportCommonTable.GetTitle(_protocolTitleFilter)));

            reportViewerProtocol.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewerProtocol.RefreshReport();
            reportViewerProtocol.LocalReport.DisplayName = _reportSaveAsName + "Протокол";
            reportViewerProtocol.ZoomMode = ZoomMode.Percent;
            reportViewerProtocol.ZoomPercent = 100;
        }

        private bool IsFilterValid()
        {
            string textError = "";

            if (_contractPeriod.IsNew)
            {
                // Only the document is checked; the month always has a value.
                textError += Filters.GetErrorTextIfFilterNotSelect(lblDocument.Text);
            }              

            if (!string.IsNullOrEmpty(textError))
            {
                Informant.ShowWarning($"{textError}", ButtonsSet.Ok);
                return false;
            }

            return true;
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForCollectorAgencyContractPeriodView);
        }

        private void btnReloadDocumentList_Click(object sender, EventArgs e)
        {
            // Fetches documents of the collector agency contract period type over the full base
            // date range.
            _contractPeriodList = _presenter.GetDocumentService.GetDocumentsByFilters(new DocumentType(CollectorAgencyContractPeriod.DefaultDocumentTypeId), false, Base.DatePeriodStart, Base.DatePeriodMax, "", null, null, null, null, new IsDidWriteoffFilter());

            cbDocumentList.Items.Clear();

            cbDocumentList.Items.AddRange(_contractPeriodList.ToArray());

            // Clearing the items drops the selection, so the stored period is reset to match.
            _contractPeriod = new DocumentPeriod();
        }

        private void cbDocumentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list is cleared or empty, which maps back to an empty
            // period.
            if (cbDocumentList.SelectedIndex >= 0)
                _contractPeriod = (DocumentPeriod)cbDocumentList.SelectedItem;
            else
                _contractPeriod = new DocumentPeriod();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #region [Public properties]

        /// <summary>
        /// Свойство для Presenter-а.
        /// </summary>
        [CreateNew]
        public CollectorAgencyWarningsViewPresenter Presenter
        {
            // Write-only; linking View here lets the presenter reach this control as soon as it is
            // injected.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
