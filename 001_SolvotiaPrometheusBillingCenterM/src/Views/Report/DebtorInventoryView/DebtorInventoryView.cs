/*
 * Lets a user browse debtor-inventory and write-off documents and build inventory reports from
 * them. The user picks a month, and the view lists documents of three document types for that
 * month. Choosing one loads its account entries into the list, where they can be edited only for
 * the debtor-inventory type. Rendering goes through the presenter, while the subsidy path builds
 * its own DataSet, renders the same three RDLC viewers through UpdateReportViewer and then fills a
 * FastReport preview. Handlers share _documentPeriod, _filtersGroup, _accountDebtorInventory and
 * the report-name fields, so a render handler has to set those names before UpdateReportViewer
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView
{
    [SmartPart]
    public partial class DebtorInventoryView : PrometheusView, IDebtorInventoryView
    {
        /// <summary>
        /// Name of the FastReport template resolved in FillPrintForm4Report, followed by the names
        /// under which its data tables are registered with that report.
        /// </summary>
        private const string ExecutiveEndRequestedReportName = "DebtorInventoryPrintedForm"; 
        private const string RequestedReportDataSourceName = "WriteoffDocument";
        private const string CommonDataTableName = "Common";
        /// <summary>
        /// These captions are both the items of cbReports and the values
        /// cbReports_SelectedIndexChanged compares against, so editing one text changes both places
        /// at once.
        /// </summary>
        private const string Subsidy4impossibleRecoverClosedAccount = "Субсидии, из-за невозможности взыскания по закрытым ЛС";
        private const string Subsidy4impossibleRecoverOpenedAccountNotNullBalance = "Субсидии, из-за невозможности взыскания по открытым ЛС, «ненулевой» забаланс";
        private const string Subsidy4impossibleRecoverOpenedAccountNullBalance = "Субсидии, из-за невозможности взыскания по открытым ЛС, «нулевой» забаланс";
        
        /// <summary>
        /// Carries the subsidy-path inputs (heat region, date, address, account filters and title)
        /// from the combo handlers to the report service calls.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        
        /// <summary>
        /// Kept in the same order as the cbHeatRegion items; btnRenderByReport_Click maps the
        /// selected caption back to a region by its text.
        /// </summary>
        private List<HeatRegion> _heatRegions;

        /// <summary>
        /// Empty until a render handler sets them; UpdateReportViewer uses each one both to locate
        /// the embedded report and as the name of its first data source.
        /// </summary>
        private string _reportName4Act1 = "";
        private string _reportName4Information = "";
        private string _reportName4ActTimeLimitation = "";
        private string _reportSaveAsName = "";
        private string _reportTitleName = "";
        
        /// <summary>
        /// Loaded in OnLoad. FillDocumentList queries all three, StateDebtorInventoryEdit compares
        /// against _documentType, and UpdateReportViewer compares against the executive-end type.
        /// </summary>
        private DocumentType _documentType = new DocumentType();
        private DocumentType _documentTypeDeadDebtWriteoff = new DocumentType();
        private DocumentType _documentTypeExecutiveEndWriteoff = new DocumentType();
        /// <summary>
        /// The document currently in use, taken from the cbDocument selection or replaced by an
        /// empty instance in the subsidy path.
        /// </summary>
        private DocumentPeriod _documentPeriod =new DocumentPeriod();
        /// <summary>
        /// The account entry being edited; when IsNew is true it counts as unsaved, and Delete
        /// ignores it.
        /// </summary>
        private AccountDebtorInventory _accountDebtorInventory = new AccountDebtorInventory();
        private DebtorInventoryViewPresenter _presenter;
        
        /// <summary>
        /// Injected by the framework; the setter links the presenter back to this view, and OnLoad
        /// relies on it being set before the control loads.
        /// </summary>
        [CreateNew]
        public DebtorInventoryViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public DebtorInventoryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Step order matters here: document types must exist before the first document query, and
        /// _filtersGroup must be replaced before cbReports selection initializes it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            
            _presenter.OnViewReady();
            
            // The picker receives the presenter's service cast to IAccountPickerService; the same
            // object is later cast to IAddressPanelService for the default address.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            
            // Limits are applied before values are assigned, so the assigned values fall inside
            // the allowed range.
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDataStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDataEnd);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonthFilter);
            
            // Any day in month M gives the first day of month M-1; in January, AddMonths rolls
            // back to December of the previous year. The end period starts equal to the start.
            dtDataStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtDataEnd.Value = dtDataStart.Value;

            // Must run before btnFilter_Click, because FillDocumentList passes these types to
            // GetDocumentsByFilters.
            _documentType = _presenter.GetDocumentService.GetDocumentType(DocumentType.DebtorInventoryId);
            _documentTypeDeadDebtWriteoff = _presenter.GetDocumentService.GetDocumentType(DocumentType.DeadDebtWriteoffDocumentTypeId);
            _documentTypeExecutiveEndWriteoff = _presenter.GetDocumentService.GetDocumentType(DocumentType.ExecutiveEndWriteoffDocumentTypeId);

            // The filter shows the month after the last charge date; for example, a last charge on
            // a month's final day moves it to the next month. If the value changes, ValueChanged
            // already refills the list, and the explicit call below fills it again.
            dtMonthFilter.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            btnFilter_Click(null, new EventArgs());

            // Replaces the field-initializer instance, so any filter state set before this point
            // is discarded.
            _filtersGroup = new FiltersGroup();
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDate4Report);
            dtDate4Report.Value = DateTime.Today;
            
            _heatRegions = _presenter.GetSettingService.GetHeatRegionsListTopAddress;
            foreach (var heatRegion in _heatRegions)
            {
                cbHeatRegion.Items.Add(heatRegion.GetAddressTopWithHeatRegion);
            }
            // Needs at least one heat region; with an empty list, setting index 0 throws
            // ArgumentOutOfRangeException.
            cbHeatRegion.SelectedIndex = 0;
            
            cbReports.Items.Add(Subsidy4impossibleRecoverClosedAccount);
            cbReports.Items.Add(Subsidy4impossibleRecoverOpenedAccountNullBalance);
            cbReports.Items.Add(Subsidy4impossibleRecoverOpenedAccountNotNullBalance);
            // Fires cbReports_SelectedIndexChanged, which sets IsActive, IsNullOffbalance and
            // ReportTitleName on the new _filtersGroup for the closed-account report.
            cbReports.SelectedIndex = 0;
        }

        #region Event Handlers

        /// <summary>
        /// Builds the title from the selected document's date and sets the three report names
        /// before asking the presenter for data, then opens the act tab. The FastReport preview is
        /// cleared because it belongs only to the subsidy path.
        /// </summary>
        private void btnRender_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            _reportTitleName = _reportSaveAsName = string.Format("Инвентаризация расчетов от {0} Приложение ", _documentPeriod.DocumentDate.ToShortDateString());
            _reportName4Act1 = "DebtorInventoryAggregate";
            _reportName4Information = "DebtorInventory";
            _reportName4ActTimeLimitation = "DebtorInventoryActTimeLimitation";

            _presenter.GetDebtorInventory(_reportTitleName, _documentPeriod);

            Cursor.Current = Cursors.Default;
            tabControl1.SelectTab(1);
            frPrintForm4Report.Clear();
        }

        /// <summary>
        /// Account editing is allowed only when the selected document is of the debtor-inventory
        /// type; documents of the two write-off types stay read-only.
        /// </summary>
        private void StateDebtorInventoryEdit()
        {
            bool labelDebtorInventoryEdit = _documentPeriod.Type.Id == _documentType.Id;

            accountPicker1.Enabled = dtDataStart.Enabled = dtDataEnd.Enabled = btnNewAccount.Enabled = 
                btnSaveAccount.Enabled = btnDeleteAccount.Enabled = labelDebtorInventoryEdit;
        }

        /// <summary>
        /// An AccountId below 1 means no account is picked. Values are copied into
        /// _accountDebtorInventory only after the check passes, so a failed check leaves the entry
        /// untouched. When a listed entry is selected, that same list object is overwritten.
        /// </summary>
        private bool IsValidateToSave()
        {
            string msg = "";
            if (accountPicker1.AccountId < 1)
            {
                msg = "Должен быть выбран лицевой счет";
            }

            if (!string.IsNullOrEmpty(msg))
            {
                Informant.ShowWarning(msg);
                return false;
            }

            _accountDebtorInventory.AccountFullNumber = accountPicker1.AccountFullNumber;
            _accountDebtorInventory.DocumentPeriod = _documentPeriod;
            _accountDebtorInventory.PeriodStartDate = dtDataStart.Value;
            _accountDebtorInventory.PeriodEndDate = dtDataEnd.Value;
            
            return true;
        }

        #endregion Event Handlers
        
        #region Helpers

        /// <summary>
        /// Expects at least three tables: table 0 feeds both act viewers, table 1 the information
        /// viewer, and table 2 the shared header published as "tCommon". Reset runs first so data
        /// sources from an earlier render don't pile up. Any exception, such as a missing table, is
        /// shown to the user, and viewers after the failing step remain reset.
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try
			{
                rvAct6.Reset();
                rvAct6.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_reportName4Act1);
                rvAct6.LocalReport.EnableExternalImages = true;
                rvAct6.LocalReport.DataSources.Add(new ReportDataSource(_reportName4Act1, dataSet.Tables[0]));
                rvAct6.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[2]));
                rvAct6.RefreshReport();
                // DisplayName becomes the default export file name: region code, the title, and
                // the appendix suffix "6".
                rvAct6.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName + "6";
                rvAct6.ZoomMode = ZoomMode.Percent;
                rvAct6.ZoomPercent = 100;   
		
                rvActTimeLimitation.Reset();
                rvActTimeLimitation.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_reportName4ActTimeLimitation);
                rvActTimeLimitation.LocalReport.EnableExternalImages = true;
                rvActTimeLimitation.LocalReport.DataSources.Add(new ReportDataSource(_reportName4ActTimeLimitation, dataSet.Tables[0]));
                rvActTimeLimitation.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[2]));
                rvActTimeLimitation.RefreshReport();
                rvActTimeLimitation.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName + "6(за сроком давности)";
                rvActTimeLimitation.ZoomMode = ZoomMode.Percent;
                rvActTimeLimitation.ZoomPercent = 100;   

                rvInformation.Reset();
                rvInformation.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_reportName4Information);
                rvInformation.LocalReport.EnableExternalImages = true;
                // Shows the writ-decision subgroup only for executive-end write-off documents; the
                // parameter is passed as the string "true" or "false".
                ReportParameter is_writ_decision_numbers_subgroup_visible= new ReportParameter("is_writ_decision_numbers_subgroup_visible", _documentPeriod.Type.Id == _documentTypeExecutiveEndWriteoff.Id ? "true" : "false");
                rvInformation.LocalReport.SetParameters(new ReportParameter[] {is_writ_decision_numbers_subgroup_visible});
                rvInformation.LocalReport.DataSources.Add(new ReportDataSource(_reportName4Information, dataSet.Tables[1]));
                rvInformation.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[2]));
                rvInformation.RefreshReport();
                rvInformation.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName + "2";
                rvInformation.ZoomMode = ZoomMode.Percent;
                rvInformation.ZoomPercent = 100;   
            }
            catch (Exception e)
            {
                Informant.ShowError(e);
            }
        }

        /// <summary>
        /// Builds an inclusive month range from the filter date: any day in a 30-day month gives
        /// the 1st through the 30th, and in a leap-year February the range ends on the 29th. Union
        /// merges the three per-type queries and drops items equal under DocumentPeriod's default
        /// equality.
        /// </summary>
        private void FillDocumentList()
        {
            cbDocument.Items.Clear();
            var firstDayMonth = new DateTime(dtMonthFilter.Value.Year, dtMonthFilter.Value.Month, 1);
            var lastDayMonth = firstDayMonth.AddMonths(1).AddDays(-1);
            
            var invitesWriteoff = 
                _presenter.GetDocumentService.GetDocumentsByFilters(_documentType, 
                    false, firstDayMonth, lastDayMonth, "",
                    null, null, null, null, new IsDidWriteoffFilter())
                .Union
                    (_presenter.GetDocumentService.GetDocumentsByFilters(_documentTypeDeadDebtWriteoff,
                    false, firstDayMonth, lastDayMonth, "",
                    null, null, null, null, new IsDidWriteoffFilter()))
                .Union
                    (_presenter.GetDocumentService.GetDocumentsByFilters(_documentTypeExecutiveEndWriteoff,
                    false, firstDayMonth, lastDayMonth, "",
                    null, null, null, null, new IsDidWriteoffFilter()));               
            
            foreach (DocumentPeriod doc in invitesWriteoff)
            {
                cbDocument.Items.Add(doc);
            }
        }

        /// <summary>
        /// is4Report picks the subsidy-group source; otherwise entries come from the selected
        /// document. Each row keeps its entity in Tag for selection handling, and lblAccCnt.Tag
        /// keeps the count template, so Text can be rewritten on every refresh without losing the
        /// placeholder.
        /// </summary>
        private void FillAccountDebtorInventoryList(bool is4Report)
        {
            lvAccountDebtorInventorys.Items.Clear();

            List<AccountDebtorInventory> accountDebtorInventorys;
            if (is4Report)
            {
                accountDebtorInventorys = _presenter.GetReportService.GetDebtorInventorys4SubsidyGroup(_filtersGroup);
            }
            else
            {
                accountDebtorInventorys = _presenter.GetDocumentService.GetAccountDebtorInventorys(_documentPeriod); 
            }

            foreach (AccountDebtorInventory accountDebtorInventory in accountDebtorInventorys)
            {
                ListViewItem li = new ListViewItem(accountDebtorInventory.AccountFullNumber.FullNumber);
                li.SubItems.Add(accountDebtorInventory.PeriodStartDate.ToString("MM-yyyy"));
                li.SubItems.Add(accountDebtorInventory.PeriodEndDate.ToString("MM-yyyy"));
                // The address column shows AddressObjectId as it comes from the entity.
                li.SubItems.Add(accountDebtorInventory.AccountFullNumber.AddressObjectId);

                li.Tag = accountDebtorInventory;
                lvAccountDebtorInventorys.Items.Add(li);
            }
            lblAccCnt.Text = string.Format((String)lblAccCnt.Tag, lvAccountDebtorInventorys.Items.Count);
        }

        #endregion Helpers

        #region Event Handlers

        private void btnFilter_Click(object sender, EventArgs e)
        {
            FillDocumentList();
        }

        /// <summary>
        /// Switching documents reloads the account list and resets all three viewers, so a report
        /// from the previous document isn't left on screen, and then toggles editing.
        /// </summary>
        private void cbDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDocument.SelectedItem != null)
            {
                _documentPeriod = cbDocument.SelectedItem as DocumentPeriod;
                FillAccountDebtorInventoryList(false);

                rvAct6.Reset();
                rvActTimeLimitation.Reset();
                rvInformation.Reset();
                StateDebtorInventoryEdit();
            }
        }

        /// <summary>
        /// With no selected rows, which also happens briefly while the selection moves between
        /// rows, the picker goes back to its default address and a fresh entry is started.
        /// </summary>
        private void lvAccountDebtorInventorys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAccountDebtorInventorys.SelectedItems.Count > 0)
            {
                _accountDebtorInventory = (AccountDebtorInventory)lvAccountDebtorInventorys.SelectedItems[0].Tag;
            }
            else
            {
                accountPicker1.SelectDefaultAddress();
                _accountDebtorInventory = new AccountDebtorInventory();
            }

            FillAccountDebtorInventoryDetail();
        }
        
        /// <summary>
        /// Only saved entries are copied to the controls; for a new entry, the picker and dates
        /// keep whatever they showed before.
        /// </summary>
        private void FillAccountDebtorInventoryDetail()
        {
            if (!_accountDebtorInventory.IsNew)
            {
                accountPicker1.AccountFullNumber = _accountDebtorInventory.AccountFullNumber;
                dtDataStart.Value = _accountDebtorInventory.PeriodStartDate;
                dtDataEnd.Value = _accountDebtorInventory.PeriodEndDate;
            }
        }

        /// <summary>
        /// Starts a new entry; the controls keep their current values so they can serve as input
        /// for the next save.
        /// </summary>
        private void btnNewAccount_Click(object sender, EventArgs e)
        {
            _accountDebtorInventory = new AccountDebtorInventory();
            FillAccountDebtorInventoryDetail();
        }

        /// <summary>
        /// An empty response means success. The list is then reloaded and a fresh entry started;
        /// any other response is shown as the reason the add failed.
        /// </summary>
        private void btnSaveAccount_Click(object sender, EventArgs e)
        {
            if (IsValidateToSave())
            {
                string responce = _presenter.GetDocumentService.AddAccountDebtorInventory(_accountDebtorInventory);
                if (responce == string.Empty)
                {
                    FillAccountDebtorInventoryList(false);
                    _accountDebtorInventory = new AccountDebtorInventory();
                    FillAccountDebtorInventoryDetail();
                }
                else
                {
                    MessageBoxConstant.AddAbort("лицевого счета в акт инвентаризации", responce);
                }
            }
        }

        /// <summary>
        /// Does nothing for unsaved entries; on success it follows the same reload-and-reset steps
        /// as saving.
        /// </summary>
        private void btnDeleteAccount_Click(object sender, EventArgs e)
        {
            if (!_accountDebtorInventory.IsNew)
            {
                string responce = _presenter.GetDocumentService.DeleteAccountDebtorInventory(_accountDebtorInventory);
                if (responce == string.Empty)
                {
                    FillAccountDebtorInventoryList(false);
                    _accountDebtorInventory = new AccountDebtorInventory();
                    FillAccountDebtorInventoryDetail();
                }
                else
                {
                    MessageBoxConstant.DeleteAbort("лицевого счета из акта инвентаризации", responce);
                }
            }
        }

        #endregion Event Handlers

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForAccountDebtorInventory);
        }

        /// <summary>
        /// Every month change refreshes the document list, so the Find button repeats this for the
        /// current month.
        /// </summary>
        private void dtMonthFilter_ValueChanged(object sender, EventArgs e)
        {
            FillDocumentList();
        }

        /// <summary>
        /// Shows fixed explanations for columns 3, 4 and 8 of appendix 6.
        /// </summary>
        private void btnHelpAct_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Приложение № 6, коментарии к колонкам", 
                                               "В графе «всего» (3) необходимо отражать сумму задолженности по лицевому" + 
                                               "счёту с учётом списания за балансом за весь период «жизни» лицевого счёта;" + "\r\n\n" + 
                                               "В графе «подтвержденная дебиторами» (4) необходимо также выводить сумму" + 
                                               "задолженности по лицевому счёту с учётом списания за балансом за весь период «жизни» лицевого счёта" + "\r\n\n" + 
                                               "В графе « постановление о возврате испол.листа с невозможностью взыскания» (8) " + 
                                               "следует указывать сумму дебиторской задолженности по лицевому счёту за период, определенный ко списанию");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            this.HideView();
        }

        /// <summary>
        /// Runs the subsidy path in order: clear the document, set filters, list accounts, reset
        /// viewers, build the three-table DataSet, render the RDLC viewers, fill the FastReport
        /// form and open the act tab. cbHeatRegion and cbReports both need a selection, since their
        /// SelectedItem is dereferenced.
        /// </summary>
        private void btnRenderByReport_Click(object sender, EventArgs e)
        {
            _documentPeriod = new DocumentPeriod();

            // Find returns null when no region's caption matches the selected text; if several
            // match, the first one wins.
            _filtersGroup.HeatRegion = _heatRegions.Find((h) => h.GetAddressTopWithHeatRegion == cbHeatRegion.SelectedItem.ToString());
            _filtersGroup.Date = dtDate4Report.Value;
            FillAccountDebtorInventoryList(true);
           
            rvAct6.Reset();
            rvActTimeLimitation.Reset();
            rvInformation.Reset();
            StateDebtorInventoryEdit();

            Cursor.Current = Cursors.WaitCursor;

            // The format puts the report caption at {1}, before the document date at {0}, which
            // comes from the empty _documentPeriod.
            _reportTitleName = _reportSaveAsName = string.Format("Инвентаризация расчетов по {1} от {0} Приложение ", _documentPeriod.DocumentDate.ToShortDateString(), cbReports.SelectedItem.ToString());
            _reportName4Act1 = "DebtorInventoryAggregate";
            _reportName4Information = "DebtorInventory";
            _reportName4ActTimeLimitation = "DebtorInventoryActTimeLimitation";

            var dSet = new DataSet();

            // The address must be set before DsUpdateAddress and the report queries, since they
            // all receive this _filtersGroup.
            _filtersGroup.Address = ((IAddressPanelService)_presenter.GetAcccounPickerService).DefaultAddress;
            
            _presenter.GetSettingService.DsUpdateAddress(_filtersGroup);
            DataTable dsData = _presenter.GetReportService.GetDebtorInventorys4Subsidy(_filtersGroup);
            DataTable dsDataDetail = _presenter.GetReportService.GetDebtorInventorys4SubsidyDetail(_filtersGroup);


            // Table order gives index 0 the summary, index 1 the detail and index 2 the title,
            // which are the indexes UpdateReportViewer reads.
            dSet.Tables.Add(dsData);
            dsData.TableName = "Table2";
            dSet.Tables.Add(dsDataDetail);

            DataTable dsSetting = _presenter.GetReportService.GetBillSettingSource(_filtersGroup.Date, _filtersGroup.HeatRegion);
            DataTable debtorInventoryReportSetting = _presenter.GetReportService.GetDebtorInventoryReportSetting(_filtersGroup.Date, _filtersGroup.HeatRegion);
            // A placeholder document with an empty number and DatePeriodMax as its date stands in
            // for a real document when the title table is built.
            DocumentPeriod document = new DocumentPeriod();
			document.Number = "";
            document.DocumentDate = Infrastructure.Interface.Constants.Base.DatePeriodMax;

            dSet.Tables.Add(ReportCommonTable.GetTitleDebtorInventory(_filtersGroup.ReportTitleName, _filtersGroup.HeatRegion, document, dsSetting, debtorInventoryReportSetting));

            UpdateReportViewer(dSet);

            FillPrintForm4Report();
            Cursor.Current = Cursors.Default;
            tabControl1.SelectTab(1);
        }
        

        
        /// <summary>
        /// Loads the template from the module assembly in the application base directory as a
        /// manifest resource, registers the year-grouped data and a title table, and shows the
        /// prepared report in frPrintForm4Report. When Prepare returns false, nothing is shown, but
        /// the preview is still refreshed.
        /// </summary>
        private void FillPrintForm4Report()
        {
            frPrintForm4Report.Clear();
            DataTable dt = _presenter.GetReportService.GetDebtorInventorys4SubsidyYearGroup(_filtersGroup);
                  

            string reportLocation = ReportConstants.GetReportLocationFr("", ExecutiveEndRequestedReportName);
            // reportLocation must match a resource name embedded in that assembly; otherwise
            // GetManifestResourceStream returns null.
            Stream reportStream = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportLocation);
            
            FastReport.Report report = new FastReport.Report();
            report.Refresh();
            report.Load(reportStream);
            report.RegisterData(dt, DebtorInventoryView.RequestedReportDataSourceName);
            report.RegisterData(ReportCommonTable.GetFastReportTitle(@"Печатная форма реестра от " + dtDate4Report.Value.ToShortDateString()), DebtorInventoryView.CommonDataTableName);
            report.Preview = frPrintForm4Report;
            report.FileName = UtilityBillingCenter.UppercaseFirstForAll(@"Печатная форма реестра от " + dtDate4Report.Value.ToShortDateString(), ' ', true);
            frPrintForm4Report.Zoom = 1f;
            

            if (report.Prepare())
            {
                
                report.ShowPrepared(false, this);
            }

            frPrintForm4Report.Refresh();            
        }


        /// <summary>
        /// Maps the caption to filters: closed accounts give IsActive false and IsNullOffbalance
        /// false; open accounts with a zero off-balance give true and true; open accounts with a
        /// non-zero off-balance give true and false. SelectedItem is an object, so == compares
        /// references, which holds because the items are the same constant strings.
        /// </summary>
        private void cbReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbReports.SelectedItem == Subsidy4impossibleRecoverClosedAccount) 
            { 
                _filtersGroup.IsActive = false; 
                _filtersGroup.IsNullOffbalance = false; 
            } 
            else
            if (cbReports.SelectedItem == Subsidy4impossibleRecoverOpenedAccountNullBalance)
            {
                _filtersGroup.IsActive = true;
                _filtersGroup.IsNullOffbalance = true;
            }
            else
            if (cbReports.SelectedItem == Subsidy4impossibleRecoverOpenedAccountNotNullBalance)
            {
                _filtersGroup.IsActive = true;
                _filtersGroup.IsNullOffbalance = false;
            }
            // The caption becomes the report title for every choice, including ones matching none
            // of the branches.
            _filtersGroup.ReportTitleName = cbReports.SelectedItem.ToString();
        }

        #region Components Dispose

        /// <summary>
        /// The presenter is disposed together with the view, and after it the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Components Dispose
    }
}
