/*
 * Drives a WinForms view that builds a receivable-debt report through the presenter and can turn
 * that report into links on a write-off register document. CreateFilterObject reads the filter
 * controls into a DebtorFilter, the presenter returns a DataTable, and UpdateReportViewer renders
 * it with one page of an embedded FastReport template chosen by the report type. When the
 * write-off mode checkbox is on, a built report enables the save button, which opens the
 * DocumentAddPanel on the second tab. Once that panel saves its document, HandlerDocumentSaved
 * sends the report's accounts and repayment values to the suit service. OnLoad must run first: it
 * hands the presenter's services to the pickers and panel and fills the lists later handlers read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library;
using Microsoft.Practices.CompositeUI.SmartParts;
using FastReport;

namespace Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView {
    using OwnershipForm = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.OwnershipForm;

    [SmartPart]
    public partial class DebtByLawsuitInfoView : Solvotia.Prometheus.Infrastructure.Interface.PrometheusView, IDebtByLawsuitInfoView {
        /// <summary>
        /// Choices shown in the debt-type dialog: a pseudo entry "Все" with Id -1 at index 0, then
        /// the no-debt-type entry with Id 0, then the base types from the service.
        /// </summary>
        private List<DebitType> _debitTypes = new List<DebitType>();
        /// <summary>
        /// Debt types the user picked, never keeping the Id -1 entry after a dialog closes; an
        /// empty list is shown as "Все" and sent as an empty array.
        /// </summary>
        private List<DebitType> _CheckedDebitTypes = new List<DebitType>();
        
        private Report frReport;
        /// <summary>
        /// Last result from the presenter; HandlerDocumentSaved reads its "lchet" and "repayment"
        /// columns, so it must still hold the report the register is built from.
        /// </summary>
        private DataTable _reportData;
        
        /// <summary>
        /// Month range captured when a report is built in write-off mode, so later changes to the
        /// pickers do not alter what gets linked to the register.
        /// </summary>
        private DateTime _currentReportDataPeriodStart;
        private DateTime _currentReportDataPeriodEnd;
        /// <summary>
        /// True while a register document is being edited for the current report; it decides
        /// whether the save button starts a new document or just returns to the open one.
        /// </summary>
        private bool _isWriteoffRegisterSaveProcess;
        /// <summary>
        /// Holds the register tab page so it can be taken out of and put back into the tab control
        /// without being lost.
        /// </summary>
        private TabPage _tpReport;
        /// <summary>
        /// Also disposed by the view's Dispose override.
        /// </summary>
        private DebtByLawsuitInfoViewPresenter _presenter;

        /// <summary>
        /// Set by the builder when the view is created; assigning View here links the presenter
        /// back to this instance before OnLoad calls it.
        /// </summary>
        [CreateNew]
        public DebtByLawsuitInfoViewPresenter Presenter {
            set {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public DebtByLawsuitInfoView() {
            InitializeComponent();
        }

        /// <summary>
        /// Guarded so that repeated calls do nothing once the page is already out of the control.
        /// </summary>
        private void RemoveTabPage() {
            if (!tcReportOrNewRegister.TabPages.Contains(_tpReport)) {
                return;
            }
            tcReportOrNewRegister.TabPages.RemoveAt(tcReportOrNewRegister.TabPages.IndexOf(_tpReport));
        }

        /// <summary>
        /// Guarded against adding the same page twice; the page is appended at the end of the tab
        /// list.
        /// </summary>
        private void InsertTabPage() {
            if (tcReportOrNewRegister.TabPages.Contains(_tpReport)) {
                return;
            }
            tcReportOrNewRegister.TabPages.Add(_tpReport);
        }

        /// <summary>
        /// Order matters: the presenter is readied before its services are read, and the picker
        /// services must be set before SetDefaultFilterParameters and the report type change run.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            _presenter.OnViewReady();
            base.OnLoad(e);
            base.ViewTitle = lblTitle.Text;
            
            accPicker.AccountPickerService = (IAccountPickerService)_presenter.DataSourceService;
            addrPicker.ServiceSettingService = _presenter.GetSettingService;
            addrPicker.AddressService = (IAddressPanelService)_presenter.DataSourceService;

            GetAccountProperies();
            SetDefaultFilterParameters();
            
            dapWriteoffRegister.DocumentService = _presenter.GetDocumentService;
            dapWriteoffRegister.SettingService = _presenter.GetSettingService;
            dapWriteoffRegister.AccountPickerService = (IAccountPickerService)_presenter.DataSourceService;
            dapWriteoffRegister.DocumentSaved += HandlerDocumentSaved;
            // Restricts the panel to the dead-debt write-off document type so the register tab can
            // only create that kind of document.
            dapWriteoffRegister.SetDocumentTypes = dapWriteoffRegister.SetDocumentTypes
                .FindAll(docType => docType.Id == DocumentType.DeadDebtWriteoffDocumentTypeId);
            
            chbOverdueDebtWriteoffRegisterFill.Checked = false;
            tpNewOverdueDebtWriteoffRegister.Enabled = false;
            btnSaveReportDataToWriteoffRegister.Enabled = false;
            // The register page is kept, removed, then put back by the SelectedIndex assignment
            // below, because moving from no selection to index 0 raises SelectedIndexChanged,
            // which calls InsertTabPage.
            _tpReport = tpNewOverdueDebtWriteoffRegister;
            RemoveTabPage();
            cbReportType.SelectedIndex = 0;
        }

        /// <summary>
        /// Only report type 0 can feed a write-off register, so the mode checkbox, save and help
        /// buttons and the register tab exist only for it.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e) {
            var isReportTypeSaveForWriteoffAvailable = cbReportType.SelectedIndex.Equals(0);
            chbOverdueDebtWriteoffRegisterFill.Visible = isReportTypeSaveForWriteoffAvailable;
            btnSaveReportDataToWriteoffRegister.Visible = isReportTypeSaveForWriteoffAvailable;
            btnOverdueDebtWriteoffRegisterFillHelp.Visible = isReportTypeSaveForWriteoffAvailable;
            if (isReportTypeSaveForWriteoffAvailable) {
                InsertTabPage();
                return;
            }
            // Unchecking here raises CheckedChanged, which resets the filters and disables saving
            // before the tab is removed.
            chbOverdueDebtWriteoffRegisterFill.Checked = isReportTypeSaveForWriteoffAvailable;
            RemoveTabPage();
        }

        /// <summary>
        /// Rebuilds the choices for the debt-type dialog and clears the current selection.
        /// </summary>
        private void GetDebitTypes() {
            _debitTypes.Clear();
            _debitTypes.Add(new DebitType { Name = "Все", Id = -1 });
            var noDebitType = DebitType.NoDebitType;
            // Id 0 is forced on this entry so it can be sent in the filter's debt-type array
            // alongside real type ids.
            noDebitType.Id = 0;
            _debitTypes.Add(noDebitType);
            // Without the service the list keeps only the two fixed entries and the selection and
            // box text are left unchanged.
            if (_presenter.DebitTypeService == null) {
                return;
            }
            var debitTypes = _presenter.DebitTypeService.GetDebitTypes();
            if (debitTypes != null && debitTypes.Count > 0) {
                var baseDebitTypes = debitTypes.Where(type => type.IsBase);
                if (baseDebitTypes != null && baseDebitTypes.Count() > 0) {
                    _debitTypes.AddRange(baseDebitTypes.ToArray());
                }
            }
            
            _CheckedDebitTypes.Clear();
            SetBtbDebtTypesText();
        }

        /// <summary>
        /// Builds the box text from the selection: none gives "Все", one gives "(code) - name",
        /// several give their codes joined, e.g. codes A and B give "A, B".
        /// </summary>
        private void SetBtbDebtTypesText() {
            int checkedCount = _CheckedDebitTypes.Count;
            if (checkedCount.Equals(0)) {
                btbDebtTypes.Text = "Все";
                return;
            }
            var debitTypesName = string.Empty;
            foreach (DebitType type in _CheckedDebitTypes) {
                debitTypesName = string.Format("{0}{1}{2}", debitTypesName, (string.IsNullOrEmpty(debitTypesName) ? string.Empty : ", "), type.Code);
            }
            btbDebtTypes.Text = _CheckedDebitTypes.Count.Equals(1) ? string.Format("({0}) - {1}", _CheckedDebitTypes[0].Code, _CheckedDebitTypes[0].Name) : debitTypesName;
        }

        private void btbDebtTypes_ClickButton(object sender, EventArgs e) {
            ChooseDebitTypes();
        }

        /// <summary>
        /// Opens the multi-select dialog just below the box and stores the result.
        /// </summary>
        private void ChooseDebitTypes() {
            Point point = btbDebtTypes.PointToScreen(btbDebtTypes.Location);
            point.Y += 2;
            point.X -= 8;
            // With nothing selected, the "Все" entry is pre-checked so the dialog opens showing
            // everything chosen.
            if (_CheckedDebitTypes.Count.Equals(0)) {
                _CheckedDebitTypes.Add(_debitTypes[0]);
            }
            
            CheckValueDialog checkValueDialog = new CheckValueDialog("Укажите тип(ы) дебеторской задолженности:", "Name", _debitTypes, _CheckedDebitTypes, _debitTypes[0], new Size {Height = -1, Width = btbDebtTypes.Width}, point);
            if (checkValueDialog.ShowDialog(Application.OpenForms[0]) == DialogResult.OK) {
                // The Id -1 entry only stands for "all"; dropping it means an all-types choice is
                // kept as an empty list.
                _CheckedDebitTypes = checkValueDialog.CheckedObjects.Cast<DebitType>().Where(Item => !Item.Id.Equals(-1)).ToList();
                SetBtbDebtTypesText();
            }
            // Runs after a cancel too, undoing the pre-check added above so the stored selection
            // never contains the pseudo entry.
            _CheckedDebitTypes.RemoveAll(Item => Item.Id.Equals(-1));
            checkValueDialog.Dispose();
        }

        /// <summary>
        /// Shared by both address radio buttons so exactly one of the two pickers is usable at a
        /// time.
        /// </summary>
        private void rbGroupChanged(object sender, EventArgs e) {
            accPicker.Enabled = rbAddress.Checked;
            addrPicker.Enabled = rbAddressGroup.Checked;
        }

        /// <summary>
        /// Fills the ownership combo with a "Все" item of Id -1 first; if the service is missing or
        /// returns nothing, that item is the only choice.
        /// </summary>
        private void GetAccountProperies() {
            cbProperty.Items.Clear();
            cbProperty.Items.Add(new OwnershipForm { Id = -1, Name = "Все" });
            var accountService = _presenter.AccountService;
            if (accountService == null) {
                return;
            }
            var engForms = accountService.GetOwnershipForms();
            if (engForms == null || engForms.Count() == 0) {
                return;
            }
            cbProperty.Items.AddRange(engForms.ToArray());
        }

        /// <summary>
        /// Called when a report is requested and again in UpdateReportViewer to get the address
        /// text for the title.
        /// </summary>
        public DebtorFilter CreateFilterObject() {
            string address = rbAddress.Checked ? accPicker.SelectedText : rbAddressGroup.Checked ? addrPicker.SelectedAddressGroupText : string.Empty;
            // With neither radio checked the filter gets an empty address and source id -1.
            long id = rbAddress.Checked ? accPicker.CurrentHeatRegion.Id : rbAddressGroup.Checked ? addrPicker.CurrentHeatRegion.Id : -1;
            long accountId = rbAddress.Checked ? accPicker.AccountFullNumber.AccountId : 0;

            // Account state codes are 0 for all, 1 for active, 2 for closed; category index 0 is
            // the first combo item; no ownership item selected sends -1; the month range runs from
            // the start of the first month to the end of the last.
            DebtorFilter debtorFilter = new DebtorFilter() {
                SourceId = id,
                AddressType = rbAddress.Checked,
                Address = address,
                AccountStates = rbAllStates.Checked ? 0 : rbActiveOnly.Checked ? 1 : 2,
                IsPhysicalperson = cbAbonentType.SelectedIndex == 0,
                AccountID = accountId,
                OwnershipForm = cbProperty.SelectedItem == null ? -1 : ((OwnershipForm)cbProperty.SelectedItem).Id,
                DebitTypes = _CheckedDebitTypes.Select(Item => Item.Id).ToArray(),
                StartMonth = _presenter.SuitService.BegOfMonth(dtpMonthFrom.Value),
                FinalMonth = _presenter.SuitService.EndOfMonth(dtpMonthTo.Value),
                ReportVersion = cbReportType.SelectedIndex
            };
            return debtorFilter;
        }

        /// <summary>
        /// Both pickers are kept at month starts, so this check compares whole months.
        /// </summary>
        private void btnApplyFilter_Click(object sender, EventArgs e) {
            if (dtpMonthFrom.Value > dtpMonthTo.Value) {
                Informant.ShowWarning("Период указан не верно!", ButtonsSet.Ok);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try {
                // Any failure in the presenter or in rendering is shown as an error and leaves the
                // cursor restored.
                _reportData =_presenter.GetDebtByLawsuitInfoReport(CreateFilterObject());
                UpdateReportViewer();
            }
            catch (Exception ex) {
                Informant.ShowError(ex);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each rebuild disables saving and ends any register edit, so a register always matches
        /// the report on screen.
        /// </summary>
        private void UpdateReportViewer() {
            frViewer.Clear();
            tpNewOverdueDebtWriteoffRegister.Enabled = btnSaveReportDataToWriteoffRegister.Enabled = _isWriteoffRegisterSaveProcess = false;
            if (_reportData == null) {
                return;
            }
            var rowsCount = _reportData.Rows.Count;
            if (rowsCount.Equals(0)) {
                Informant.ShowWarning(ViewTitle, string.Format("Информации не обнаружено.{0}Установите другие пераметры фильтра.", Environment.NewLine), ButtonsSet.Ok);
                return;
            }
            
            frReport = new Report();
            frReport.Refresh();
            // The template is read from an embedded resource in the module assembly found in the
            // application's base directory.
            var reportStream = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.DebtByLawsuitInfoReport.frx");
            frReport.Load(reportStream);
            // The list copy lets pages be deleted while looping; only the page named after the
            // report type remains, e.g. index 1 keeps only "repVer1".
            foreach (ReportPage reportPage in frReport.Pages.Cast<ReportPage>().ToList()) {
                if (!reportPage.Name.Equals(string.Format("repVer{0}", cbReportType.SelectedIndex))) {
                    reportPage.Delete();
                }
            }
            
            frReport.RegisterData(_reportData, "Report");
            frReport.Preview = frViewer;
            frReport.SetParameterValue("ReportTitle", string.Format("группировка: {0}{1}период: с {2} по {3}",
                CreateFilterObject().Address, Environment.NewLine, dtpMonthFrom.Value.ToString("MMMM yyyy"), dtpMonthTo.Value.ToString("MMMM yyyy")));
            
            // If preparation fails the viewer stays cleared and saving stays off.
            if (!frReport.Prepare()) {
                return;
            }
            
            frViewer.StatusbarVisible = true;
            frViewer.ToolbarVisible = true;
            frReport.ShowPrepared(false, this);
            frViewer.ZoomPageWidth();
            frViewer.Exports = (PreviewExports)1024;
            
            // Saving to a register is offered only when write-off mode was on at build time; the
            // period is taken from the pickers now, not later.
            if (!chbOverdueDebtWriteoffRegisterFill.Checked || _reportData.Rows.Count <= 0) {
                return;
            }
            _currentReportDataPeriodStart = dtpMonthFrom.Value.Date;
            _currentReportDataPeriodEnd = dtpMonthTo.Value.Date;
            btnSaveReportDataToWriteoffRegister.Enabled = true;
        }

        /// <summary>
        /// Starts with the range from the same month three years back to the current month, both at
        /// month start.
        /// </summary>
        private void SetDefaultFilterParameters() {
            dtpMonthFrom.Value = _presenter.SuitService.BegOfMonth(DateTime.Now.AddYears(-3));
            dtpMonthTo.Value = _presenter.SuitService.BegOfMonth(DateTime.Now);
            cbAbonentType.SelectedIndex = 0;
            cbProperty.SelectedIndex = 0;

            GetDebitTypes();

            frViewer.StatusbarVisible = false;
            frViewer.ToolbarVisible = false;
            frViewer.Clear();
        }

        /// <summary>
        /// Resets the account picker to its default address before the view is hidden.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e) {
            accPicker.SelectDefaultAddress();
            HideView();
        }

        /// <summary>
        /// The tooltip lists each selected type as "code - name" on its own line only when more
        /// than one is selected; otherwise its text is empty.
        /// </summary>
        private void btbDebtTypes_MouseHover(object sender, EventArgs e) {
            var debitTypesName = string.Empty;
            if (_CheckedDebitTypes.Count > 1) {
                foreach (DebitType type in _CheckedDebitTypes) {
                    debitTypesName = string.Format("{0}{1}{2}", debitTypesName, (string.IsNullOrEmpty(debitTypesName) ? string.Empty : Environment.NewLine), string.Format("{0} - {1}", type.Code, type.Name));
                }
            }
            toolTipForm.ToolTipTitle = "Выбраны следующие значения:";
            toolTipForm.SetToolTip(btbDebtTypes, debitTypesName);
        }

        /// <summary>
        /// Tag "0" selects the start picker and any other tag the end picker; the value changes by
        /// one month.
        /// </summary>
        private void btRemMonth_Click(object sender, EventArgs e) {
            var srcObj = ((string) ((Control) sender).Tag).Equals("0") ? dtpMonthFrom : dtpMonthTo;
            srcObj.Value = srcObj.Value.AddMonths(-1);
        }

        /// <summary>
        /// The step is skipped when the next month would pass the picker's MaxDate, which write-off
        /// mode lowers.
        /// </summary>
        private void btAddMonth_Click(object sender, EventArgs e) {
            var srcObj = ((string) ((Control) sender).Tag).Equals("0") ? dtpMonthFrom : dtpMonthTo;
            srcObj.Value = (srcObj.Value.AddMonths(1) <= srcObj.MaxDate) ? srcObj.Value.AddMonths(1) : srcObj.Value;
        }

        /// <summary>
        /// Snaps any picked date to its month start; the reassignment raises this event once more,
        /// which then finds the value already equal and stops.
        /// </summary>
        private void dtpDate_ValueChanged(object sender, EventArgs e) {
            var srcObj = (DateTimePicker)sender;
            var tmpDate = _presenter.SuitService.BegOfMonth(srcObj.Value);
            if (!srcObj.Value.Equals(tmpDate)) {
                srcObj.Value = tmpDate;
            }
        }

        /// <summary>
        /// Write-off mode fixes the other filters at their defaults: each toggle resets them, and
        /// while on they are locked.
        /// </summary>
        private void chbOverdueDebtWriteoffRegisterFill_CheckedChanged(object sender, EventArgs e) {
            rbAllStates.Enabled = rbActiveOnly.Enabled = rbClosedOnly.Enabled = cbAbonentType.Enabled =
                cbProperty.Enabled = gbDebtTypes.Enabled = !chbOverdueDebtWriteoffRegisterFill.Checked;
            rbAllStates.Checked = true;
            cbAbonentType.SelectedIndex = cbProperty.SelectedIndex = 0;
            _CheckedDebitTypes.Clear();
            SetBtbDebtTypesText();
            // Latest allowed month in write-off mode: current month start less three years and two
            // months, e.g. a May date gives March three years earlier.
            var checkVal = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddYears(-3).AddMonths(-2);
            // When entering the mode, a start month later than that limit is replaced by the base
            // period start constant and an end month later than it is pulled back to the limit.
            dtpMonthFrom.Value = chbOverdueDebtWriteoffRegisterFill.Checked && dtpMonthFrom.Value > checkVal ? Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodStart : dtpMonthFrom.Value;
            dtpMonthTo.Value = chbOverdueDebtWriteoffRegisterFill.Checked && dtpMonthTo.Value > checkVal ? checkVal : dtpMonthTo.Value;
            // Values are adjusted before the limit is applied; leaving the mode lifts the limit to
            // a far future date.
            dtpMonthFrom.MaxDate = dtpMonthTo.MaxDate = chbOverdueDebtWriteoffRegisterFill.Checked ? checkVal : new DateTime(9998, 12, 31);
            _isWriteoffRegisterSaveProcess = false;
            tcReportOrNewRegister.SelectedIndex = 0;
            if (chbOverdueDebtWriteoffRegisterFill.Checked) {
                return;
            }
            // Turning the mode on leaves saving off until a report is built; turning it off
            // disables it here.
            btnSaveReportDataToWriteoffRegister.Enabled = false;
            tpNewOverdueDebtWriteoffRegister.Enabled = false;
        }

        /// <summary>
        /// Only the first click of a save process starts a new document, so returning to the report
        /// and clicking again keeps the document already being filled.
        /// </summary>
        private void btnSaveReportDataToWriteoffRegister_Click(object sender, EventArgs e) {
            if (!_isWriteoffRegisterSaveProcess) {
                dapWriteoffRegister.OnNewDocument();
            }
            _isWriteoffRegisterSaveProcess = true;
            tpNewOverdueDebtWriteoffRegister.Enabled = true;
            tcReportOrNewRegister.SelectedIndex = 1;
        }

        /// <summary>
        /// Raised after the panel saves the register document; links each report row's account and
        /// repayment value to it for the period remembered at report time.
        /// </summary>
        private void HandlerDocumentSaved(object sender, EventArgs e) {
            var currNumDecimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string[] personalAccounts = _reportData.Rows.Cast<DataRow>().Select(row => row["lchet"].ToString()).ToArray();
            // Both comma and dot are replaced by the current culture's decimal separator before
            // parsing, e.g. "12.5" becomes "12,5" under a comma culture and parses to 12.5.
            decimal[] skipRepaymentDebtPeriodsValues = _reportData.Rows.Cast<DataRow>().Select(row => Decimal.Parse(row["repayment"].ToString().Replace(",", currNumDecimalSep).Replace(".", currNumDecimalSep), NumberStyles.Float)).ToArray();
            
            Cursor.Current = Cursors.WaitCursor;
            string messText = _presenter.GetSuitService.SaveWriteoffDocumentDebtLinks(dapWriteoffRegister.DocumentPeriod, _currentReportDataPeriodStart, _currentReportDataPeriodEnd, personalAccounts, skipRepaymentDebtPeriodsValues);
            var registerName = dapWriteoffRegister.DocumentPeriod.Name + "(" + dapWriteoffRegister.DocumentPeriod.Number + ") от " + dapWriteoffRegister.DocumentPeriod.DocumentDate.ToShortDateString();
            
            // An empty string from the service means success; null falls back to a generic
            // message, and any other text is shown as the reason.
            if (messText == string.Empty) {
                Informant.ShowApply("Сохранение реестра успешно завершено", string.Format("Привязка периодов долга к реестру на списание \"{0}\" успешно завершена", registerName));
            }
            else {
                Informant.ShowCancel("Ошибка сохранение реестра", string.Format("Привязка периодов долга к реестру на списание \"{1}\" прервана{0}{2}", "\r\n", registerName, messText ?? "Неизвестная ошибка. Обратитесь к разработчикам"), ButtonsSet.Ok);
            }
            Cursor.Current = Cursors.Default;
            
            // After a save, saving stays off until a new report is built, and the report tab is
            // shown again.
            tpNewOverdueDebtWriteoffRegister.Enabled = btnSaveReportDataToWriteoffRegister.Enabled = false;
            tcReportOrNewRegister.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows fixed help text for write-off mode; no state changes.
        /// </summary>
        private void btnOverdueDebtWriteoffRegisterFillHelp_Click(object sender, EventArgs e) {
            Informant.ShowInformation("Режим формирования реестра на списание", string.Format("В данном режиме на форме становится доступным формирование{0}реестра списания ДЗ населения в связи с истечением{0}срока исковой давности, заполняемого данными, полученными{0}из построенного отчета на основании выбранных фильтров{0}{0}Для сохранения данных с привязкой к реестру сформируйте отчет{0}и нажмите на \"Сохранить в реестр на списание\"", "\r\n"));
        }

        /// <summary>
        /// Shows fixed text explaining how the report columns are computed; the computation itself
        /// is not done in this view.
        /// </summary>
        private void btnReportHelp_Click(object sender, EventArgs e) {
            Informant.ShowInformation("Логика формирования данных по колонкам", string.Format("Колонка «Сумма долга (без учёта внебаланса)» = сумма баланса{0}только тех месяцев отчетного периода, выбранного на форме,{0}где «баланс с учетом внебаланса» > 0{0}{0}Колонка «Сумма внебаланса» = (сумма внебаланса только тех{0}месяцев отчетного периода, где «баланс с учетом внебаланса» > 0){0}– (сумма внебаланса только тех месяцев отчетного периода,{0}которые попадают в период действия НЕ СТАРЫХ и АКТИВНЫХ исков лицевого и где «баланс с учетом внебаланса» > 0){0}{0}Колонка «Сумма в суде (в производстве)» = сумма баланса{0}только тех месяцев отчетного периода, которые попадают в период{0}действия НЕ СТАРЫХ и АКТИВНЫХ исков лицевого{0}и где «баланс с учетом внебаланса» > 0{0}{0}{0}Примечания:{0}{0}1. Под «активными» исками понимаются иски, которые{0}на данный момент находятся в одном из состояний:{0}{0}     Документы переданы в суд,{0}     Определение о прекращении производства по делу,{0}     Получено решение суда,{0}     Обжалование решения суда,{0}     Определение об отмене судебного приказа,{0}     Получен исполнительный лист,{0}     Открыто исполнительное производство,{0}     Прекращение производства,{0}     Окончание исполнительного производства,{0}     Возврат без исполнения,{0}     Передан на удержание,{0}     Исполнительный лист передан исполнителю.{0}{0}2. Посмотреть, является ли старым какой-то иск, можно через{0}«Юрист –> Реестр исков». Если иск выделен коричневым,{0}то он старый и наоборот.{0}{0}3. В отчет в конечном итоге выводятся те лицевые, у которых{0}«Сумма долга (без учёта внебаланса)» – «Сумма внебаланса» > 0", "\r\n"));
        }
    }
}
