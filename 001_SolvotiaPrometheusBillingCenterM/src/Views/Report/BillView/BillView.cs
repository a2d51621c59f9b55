/*
 * Runs the bill printing screen. ValidateFilters reads the filter controls into _filtersGroup and
 * checks them through the presenter's setting service, and ReportSaveNameSet derives the template,
 * file and title names. The bills are then rendered in one of two ways. With the QR box ticked for
 * recent months, FastReport templates are filled from report-service tables. Otherwise
 * ReportViewer RDLC templates are filled with the table returned by GetBillReceiptFrom201105. Both
 * ways also build a print protocol on its own tab, and for PDF export the rows are split into
 * parts, each written to its own file in a chosen folder. The fields carry state between calls, so
 * ValidateFilters must run before _filtersGroup is read, and _reportTablle must be set before a
 * report that raises SubreportProcessing is rendered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.IO.Compression;
using Microsoft.Practices.ObjectBuilder;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Qr = QRCoder;
using FastReport;
using FastReport.Export.Pdf;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView
{
	[SmartPart]
	public partial class BillView : PrometheusView, IBillView
	{
		#region Переменные.

        /// <summary>
        /// Service id passed to GetBillHouseHasNotGroupingRate when hot water is shown collapsed;
        /// any house the query returns for it stops printing.
        /// </summary>
        private const long BaseServiceIdForHotGrouping = 2;
        /// <summary>
        /// Account-id column of the RDLC bill table. UpdateReportViewerPdf reads it to avoid
        /// splitting one account across parts, and LocalReport_SubreportProcessing uses it both as
        /// the column and as the subreport parameter name.
        /// </summary>
        private const string ParameterName             = "bill_accountId";

        /// <summary>
        /// FastReport reports for the QR bills and for their protocol. Both are created anew on
        /// every generate and shown in previewControl1 and previewControl_protocol.
        /// </summary>
        private FastReport.Report report2017;
        private FastReport.Report report2017_protocol;

        /// <summary>
        /// Written only by ValidateFilters, which always sets it to Standard.
        /// </summary>
        private BillTemplateType _deptTemplateType;
        /// <summary>
        /// Base RDLC template name chosen in ReportSaveNameSet. LoadReportViewerTemplates appends
        /// suffixes to it to find the main template and subreports, and the same string names the
        /// report data source.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportTitleName     = "";
        private string _reportSaveAsName    = "";

        /// <summary>
        /// Multi-line title for the RDLC protocol, built in ReportSaveNameSet and passed to
        /// ReportCommonTable.GetTitle.
        /// </summary>
        private string _protocolTitleFilter     = "";
        /// <summary>
        /// Replaced by a new instance on every ValidateFilters call; penalty, grouping-rate and
        /// data queries all read it afterwards.
        /// </summary>
        private FiltersGroup _filtersGroup      = new FiltersGroup();
        private DataTable _bill                 = new DataTable();

        /// <summary>
        /// Item texts of cbBillFormat. btnGenerate_Click compares SelectedItem strings against
        /// these fields to pick the template suffix and data sets, so the list text and the
        /// matching change together.
        /// </summary>
        private string _format_a4              = "Формат А4";
        private string _format_a4_plus         = "Формат А4 (с корешком)";
        private string _format_a5_electro      = "Формат А5 (электр.)";
        private string _format_a5_water        = "Формат А5 (вода)";
        /// <summary>
        /// Items of cbGroupHotWaterYesNo. They are compared by reference with SelectedItem, which
        /// works because these exact string instances are the ones added to the combo box in
        /// OnLoad.
        /// </summary>
        private string groupHotWaterYes = "Свернуто Горячее водоснабжение";
        private string groupHotWaterNo  = "Развернуто Горячее водоснабжение";

        /// <summary>
        /// Stream of the main RDLC template; LoadReportViewerTemplates assigns it inside a using
        /// block, so it is disposed once loading ends.
        /// </summary>
        private Stream _rdlc;
        /// <summary>
        /// Last charge date from the settings service; OnLoad uses it to set the default report
        /// month.
        /// </summary>
        private DateTime _lastChargeDate;
        /// <summary>
        /// Rows that LocalReport_SubreportProcessing filters for each account. It holds the full
        /// bill table on screen and the current part during PDF export.
        /// </summary>
        private DataTable _reportTablle = new DataTable();
        /// <summary>
        /// Rebuilt on every subreport request and handed to the viewer as that subreport's data.
        /// </summary>
        private DataTable _subreportTable;
        #endregion

        #region Конструкторы.

        /// <summary>Конструктор.</summary>
        public BillView()
		{
			// Creates the designer controls; the filter lists are filled later in OnLoad, once the
			// presenter is available.
			InitializeComponent();
		}

        /// <summary>
        /// Opens the screen for one account: switches to the by-address filter, selects the
        /// account, ticks QR and generates at once. A null account leaves the screen untouched.
        /// Passing a null sender makes isPdfExport false, so the result goes to the on-screen
        /// preview.
        /// </summary>
        public void ShowBillView(AccountFullNumber account)
        {
            if (account != null)
            {
                // Automatic showing of the account list is turned off while the account is
                // assigned and turned back on afterwards.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;

                rbAddress.Checked = true;
                // Assigned again after checking rbAddress, whose handler has just enabled and
                // focused the picker.
                accountPicker1.AccountFullNumber = account;
                cbIncludeQrCode.Checked = true;
                btnGenerate_Click(null, new EventArgs());
            }
        }

        #endregion

        #region Другие методы.
        /// <summary>
        /// Fills the filter lists and wires the picker. The order matters: OnViewReady runs before
        /// the presenter's services are read, and those services must be set on the picker and the
        /// address panel before the user can pick anything.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;

            _presenter.OnViewReady();
            _lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;

            // The month is set to day one of the last charge month; the picker shows only the
            // month and the year.
            dtReportMonth.Value = new DateTime(_lastChargeDate.Year, _lastChargeDate.Month, 1);
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

            //загрузка групп адреса
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;

            //событие выбора лицевого счета
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;

            // Account status choices come from shared constants; the first one is the default.
            cbAccountStatus.Items.AddRange(Infrastructure.Interface.Constants.Base.GetAccountStatus);
            cbAccountStatus.SelectedIndex = 0;

            cbGroupHotWaterYesNo.Items.Add(groupHotWaterYes);
            cbGroupHotWaterYesNo.Items.Add(groupHotWaterNo);
            // Index 1 is groupHotWaterNo, so hot water starts expanded and the grouping-rate check
            // is skipped by default.
            cbGroupHotWaterYesNo.SelectedIndex = 1;

            cbBillFormat.Items.Add(_format_a4);
            cbBillFormat.Items.Add(_format_a4_plus);
            cbBillFormat.Items.Add(_format_a5_electro);
            cbBillFormat.Items.Add(_format_a5_water);
            // For an IsTerney heat region the default is index 2 (A5 electro); otherwise it is
            // index 0 (A4).
            cbBillFormat.SelectedIndex = (_presenter.GetSettingService.GetHeatRegion().IsTerney) ? 2 : 0;

            cbSendWay.Items.AddRange(Infrastructure.Interface.Constants.Base.GetSendWays);
            cbSendWay.SelectedIndex = 0;

            // Called directly so the debit editors start disabled, matching the unchecked
            // checkbox; setting Checked in code would not fire the event without a change.
            checkBoxPrintDebitBill_CheckedChanged(this, new EventArgs());
            // Checking this radio fires rbAccountGroup_CheckedChanged, which enables only the
            // account text box and clears the automatic penalty box.
            rbAccountGroup.Checked = true;
            progressBar1.Visible   = false;
        }

        /// <summary>
        /// Enables the jump to the account editor once an account is picked;
        /// AccountPickerAddressChangedHandler disables it again when the address changes.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                btnGoToAccountEdit.Enabled = true;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
            btnGoToAccountEdit.Enabled = false;
        }

        #endregion

        #region Обработка событий.

        /// <summary>
        /// Sets _requestedReportName, the title, the save-as name and the protocol title from the
        /// month and the filter mode. Any mode other than by-address takes its title from the
        /// address group panel, the account-group mode included. The save name has the form
        /// "&lt;prefix&gt; за.MM-yyyy_&lt;title&gt;" and is passed through UppercaseFirstForAll
        /// with a space separator.
        /// </summary>
        private void ReportSaveNameSet()
        {
            string procegu = "Квитанции";
            // Months at or after the threshold in this line use the Bill2015 RDLC family; earlier
            // months use Bill201105.
            _requestedReportName = (dtReportMonth.Value >= new DateTime(2015, 7, 1)) ? "Bill2015" : "Bill201105";

            if (  rbAddress.Checked)
            {
                _reportTitleName = accountPicker1.SelectedText;
            }
            else
            {
                _reportTitleName = addressGroupPanel1.SelectedAddressGroup.Name;
            }

            _reportSaveAsName = Prometheus.Infrastructure.Library.Utility.UtilityBillingCenter.UppercaseFirstForAll(
                string.Format("{2} за.{0}_{1}", dtReportMonth.Value.ToString("MM-yyyy"), _reportTitleName, procegu), ' ', true);
            
            // Placeholder {0} is a line break, so the title has three lines: the month and year,
            // the filter title, then the creation date and time.
            _protocolTitleFilter = string.Format("Протокол печати квитанций за {1}.{2}{0}{3}{0}сформирован: {4} в {5}", 
                "\r\n", dtReportMonth.Value.Month, dtReportMonth.Value.Year, _reportTitleName, DateTime.Now.ToString("dd.MM.yyyy"), DateTime.Now.ToShortTimeString());
        }

        /// <summary>
        /// Builds only the RDLC print protocol. The bill data is loaded again, so the protocol
        /// matches the current filters even when no bill was generated before.
        /// </summary>
        private void btnProtocol_Click(object sender, EventArgs e)
        {
            DateTime dateStart = dtReportMonth.Value;
            // When the start is the first of the month, adding a month and subtracting a day gives
            // its last day; a 30-day month gives the 30th.
            DateTime dateEnd = Convert.ToDateTime(dateStart).AddMonths(1).AddDays(-1);

            // ValidateFilters must run first because IsHouseGroupingRateCorrectly reads the
            // _filtersGroup it fills; the && stops at the first failure.
            if (ValidateFilters() && IsHouseGroupingRateCorrectly(dateStart, dateEnd))
            {
                ReportSaveNameSet();
                // The bill data is loaded again here, so the print log matches the current month
                // and filters.
                if (checkBoxPrintDebitBill.Checked)
                    _presenter.UpdateDebitStructure();

                // The debit type text is sent only while debit printing is ticked; otherwise an
                // empty string goes in its place. Amount and months are sent in either case.
                _bill = _presenter.GetBillReceiptFrom201105(_filtersGroup, cbNullBillInclude.Checked,
                        cbExclusionAddressUse.Checked, cbExclusionAccountWithoutChange.Checked, false,
                        (checkBoxPrintDebitBill.Checked ? comboBoxBillDebitType.Text : ""),
                        numericUpDownAmount.Value, Convert.ToInt32(numericUpDownDebitMonth.Value), cbIncludeQrCode.Checked);

                UpdateReportViewerProtocol(_bill);
                // Tab index 1 is the RDLC print protocol page.
                tabControlReport.SelectTab(1);
            }
        }

        /// <summary>
        /// Shared Click handler of both the generate and the PDF buttons; the sender's name decides
        /// whether this is a PDF export.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string outParam = "";
            // A null sender, as from ShowBillView, counts as an on-screen run.
            bool isPdfExport = sender != null && ((Button)sender).Name == btnGeneratePdf.Name;
            if (isPdfExport)
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    outParam = folderBrowserDialog.SelectedPath;
                }

                // If the dialog is cancelled, outParam stays empty, Directory.Exists returns
                // false, and the method warns and returns before any data is loaded.
                if (!Directory.Exists(outParam))
                {
                    Informant.ShowCancel("Укажите место для сохранения PDF (квитанции).", ButtonsSet.Ok);
                    return;
                }
            }

            try
            {               
                DateTime dateStart = dtReportMonth.Value;
                DateTime dateEnd = Convert.ToDateTime(dateStart).AddMonths(1).AddDays(-1);

                // The conditions run in order: validate and fill the filters, check hot-water
                // rates, then CalculatePenalty with the automatic-penalty flag. A false from any
                // of them ends the run without rendering.
                if (ValidateFilters() && IsHouseGroupingRateCorrectly(dateStart, dateEnd) && _presenter.CalculatePenalty(_filtersGroup, cbCalculatePenalty.Checked))
                {
                    ReportSaveNameSet();

                    DateTime reportDateFrom2019_02 = new DateTime(2019, 2, 1);
                    DateTime reportDateFrom2019_03 = new DateTime(2019, 3, 1);
                    DateTime reportDateFrom2020_05 = new DateTime(2020, 5, 1);
                    string selectBillFormat = cbBillFormat.SelectedItem.ToString();
                    // A4, A5 water and A5 electro are refused for months before
                    // reportDateFrom2020_05; only "A4 with stub" is accepted for earlier months.
                    if (selectBillFormat == _format_a5_water || selectBillFormat == _format_a5_electro || selectBillFormat == _format_a4)
                    {
                        if (_filtersGroup.Month < reportDateFrom2020_05)
                        {
                            Informant.ShowWarning("Внимание! Квитанция в формате А5 и А4(без корешка), применимы с мая 2020", ButtonsSet.Ok);
                            return;
                        }
                    }
                    // reportDateFrom2020_05 is tested first because those months also satisfy the
                    // reportDateFrom2019_03 test. The single month reportDateFrom2019_02 gets its
                    // own template, and every month before that uses Bill2017_07.
                    string partReportFileName = (_filtersGroup.Month >= reportDateFrom2020_05) ? "Bill2020_05" :
                                                (_filtersGroup.Month == reportDateFrom2019_02) ? "Bill2019_02" :
                                                (_filtersGroup.Month >= reportDateFrom2019_03) ? "Bill2019_03" : "Bill2017_07";

                    string partFileName = "";
                    // The suffix follows the format and the region. A4 plus gets "_terney" or
                    // nothing before reportDateFrom2020_05, and "_plus" or "_plus_blk" from it,
                    // for example "Bill2020_05_plus_blk". A5 electro yields
                    // "Bill2020_05_a5_electro".
                    if (selectBillFormat == _format_a4_plus && _filtersGroup.Month < reportDateFrom2020_05)
                    {
                        partFileName = (this._presenter.GetSettingService.GetHeatRegion().IsTerney) ? "_terney" : "";
                    } 
                    else if (selectBillFormat == _format_a4_plus && _filtersGroup.Month >= reportDateFrom2020_05)
                    {
                        partFileName = ("_plus" + (this._presenter.GetSettingService.GetHeatRegion().IsBolshoyKamen ? "_blk" : ""));
                    }
                    else if (selectBillFormat == _format_a4 && _filtersGroup.Month >= reportDateFrom2020_05)
                    {
                        partFileName = (this._presenter.GetSettingService.GetHeatRegion().IsBolshoyKamen ? "_blk" : "");
                    }
                    else if (selectBillFormat == _format_a5_electro)
                    {
                        partFileName = "_a5_electro";
                    }
                    else if (selectBillFormat == _format_a5_water)
                    {
                        partFileName = "_a5_water";
                    }

                    // The combined name is the manifest resource looked up in the module assembly
                    // for every FastReport load below.
                    string reportFileName = ReportConstants.GetReportLocationFr("Bill", partReportFileName + partFileName);

                    // The FastReport path is used only with QR ticked and a month at or after the
                    // date in this test; every other case falls through to the RDLC path in the
                    // else branch.
                    if (cbIncludeQrCode.Checked && _filtersGroup.Month >= new DateTime(2017, 1, 1))
                    {
                        // Account rows drive both the bills and the protocol; for PDF export this
                        // is the table split into parts.
                        DataTable dataTableAccount = _presenter.GetReportService.GetBillAccountTable(_filtersGroup, cbNullBillInclude.Checked, cbExclusionAddressUse.Checked, cbExclusionAccountWithoutChange.Checked);

                        // Before reportDateFrom2020_05 the plain service table is used. From then
                        // on, the A4 formats use GetBillService052020 and the A5 formats use the
                        // table with debt balance.
                        DataTable dataTableService = _filtersGroup.Month < reportDateFrom2020_05 ? _presenter.GetReportService.GetBillServiceTable(_filtersGroup)
                                                   : (selectBillFormat == _format_a4_plus || selectBillFormat == _format_a4) ? _presenter.GetReportService.GetBillService052020(_filtersGroup)
                                                   : _presenter.GetReportService.GetBillServiceWithDebtBalanceTable(_filtersGroup);

                        // The OPU source follows the same month split as the template name: one
                        // query for reportDateFrom2019_02, one from reportDateFrom2019_03, and a
                        // default for earlier months.
                        DataTable dataTableBillOpu = _filtersGroup.Month == reportDateFrom2019_02 ? _presenter.GetReportService.GetBillOpu201902(_filtersGroup)
                                                   : _filtersGroup.Month >= reportDateFrom2019_03 ? _presenter.GetReportService.GetBillOpu201903(_filtersGroup)
                                                   : _presenter.GetReportService.GetBillOpu(_filtersGroup);

                        // && binds tighter than ||, so A5 water always gets the water counter
                        // table. The two A4 formats get it only outside IsBolshoyKamen and only
                        // from reportDateFrom2020_05; every other case gets the plain counter
                        // table.
                        DataTable dataTableBillCounterTable = selectBillFormat == _format_a5_water || ((selectBillFormat == _format_a4_plus && !_presenter.GetSettingService.GetHeatRegion().IsBolshoyKamen)
                                                               || (selectBillFormat == _format_a4 && !_presenter.GetSettingService.GetHeatRegion().IsBolshoyKamen)) && _filtersGroup.Month >= reportDateFrom2020_05
                                                              ? _presenter.GetReportService.GetBillCounterTableWater(_filtersGroup)
                                                              : _presenter.GetReportService.GetBillCounterTable(_filtersGroup);

                        // Null from reportDateFrom2020_05 on; it is registered only for A4 plus
                        // before that month, so the null is never registered.
                        DataTable dataTableRecalculation = _filtersGroup.Month < reportDateFrom2020_05 ?  _presenter.GetReportService.GetBillRecalculationTable(_filtersGroup) : null;
                        // Loaded for earlier months or for A4 plus, but registered below only for
                        // A4 plus.
                        DataTable dataTableDebtBalance   = (_filtersGroup.Month < reportDateFrom2020_05 || selectBillFormat == _format_a4_plus) ? _presenter.GetReportService.GetBillDebtBalance(_filtersGroup) : null;
                        DataTable dataTableSetting       = _presenter.GetReportService.GetBillSettingSource(_filtersGroup.Month, _filtersGroup.HeatRegion);

                        #region Выгрузка квитанций частями
                        // The accounts are split into parts of numAccountsInFile rows. partCount
                        // starts at Int64.MaxValue so the first row always opens a part. With a
                        // limit of 500 and 1200 accounts the parts hold 500, 500 and 200 rows;
                        // with no accounts no part and no bill file is made.
                        List<DataTable> dataTables = new List<DataTable>();
                        if (isPdfExport)
                        {
                            long partCount = Int64.MaxValue;
                            DataTable partTable = null;

                            foreach (DataRow row in dataTableAccount.Rows)
                            {
                                // When the count reaches the limit, the finished part is kept and
                                // a new table with the same column names and types starts.
                                if (partCount >= numAccountsInFile.Value)
                                {
                                    partCount = 0;
                                    if (partTable != null)
                                        dataTables.Add(partTable);

                                    partTable = new DataTable();
                                    for (int i = 0; i < dataTableAccount.Columns.Count; i++)
                                    {
                                        partTable.Columns.Add(dataTableAccount.Columns[i].ColumnName, dataTableAccount.Columns[i].DataType);
                                    }
                                }

                                // Values are copied into a new row because a DataRow can belong to
                                // only one DataTable.
                                DataRow workRow = partTable.NewRow();
                                for (int i = 0; i < dataTableAccount.Columns.Count; i++)
                                {
                                    workRow[dataTableAccount.Columns[i].ColumnName] = row[dataTableAccount.Columns[i].ColumnName];
                                }
                                partTable.Rows.Add(workRow);
                                partCount++;
                            }
                            if (partTable != null)
                                dataTables.Add(partTable);

                            // Each part gets a freshly loaded report. The part is registered as
                            // BillAccount and the shared tables under the same names as on screen,
                            // so the template binds the same way.
                            for (int i = 0; i < dataTables.Count; i++)
                            {
                                // выгружаем отчёт, из размещённого в файловой системе файла
                                Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportFileName);
                                report2017 = new FastReport.Report();
                                report2017.Refresh();
                                report2017.Load(rdlStream);
                                report2017.RegisterData(dataTables[i], "BillAccount");
                                report2017.RegisterData(dataTableService, "BillService");
                                report2017.RegisterData(dataTableBillOpu, "BillOpu");
                                report2017.RegisterData(dataTableBillCounterTable, "BillCounter");
                                if (selectBillFormat == _format_a4_plus && _filtersGroup.Month < reportDateFrom2020_05)
                                {
                                    report2017.RegisterData(dataTableRecalculation, "BillRecalculation");
                                }
                                if (selectBillFormat == _format_a4_plus)
                                {
                                    report2017.RegisterData(dataTableDebtBalance, "BillDebtBalance");
                                }
                                report2017.RegisterData(dataTableSetting, "BillSetting");
                                report2017.Preview = previewControl1;
                                report2017.FileName = _reportSaveAsName;

                                if (report2017.Prepare())
                                {
                                    // Each prepared part is shown in previewControl1 before it is
                                    // exported, so the preview ends on the last part.
                                    report2017.ShowPrepared(false, this);
                                }

                                // File name is "<save name>_часть<n>(<total>).pdf" inside the
                                // chosen folder, passed through GetUniqueFileName; with three
                                // parts the second is "…_часть2(3).pdf".
                                var outputFile = Infrastructure.Interface.Constants.Base.GetUniqueFileName(outParam + "/" + string.Format("{0}_часть{1}({2}).pdf", _reportSaveAsName, i + 1, dataTables.Count));
                                using (PDFExport pdfExport = new PDFExport())
                                {
                                    report2017.Export(pdfExport, outputFile);
                                }
                            }

                            // After export, report2017 is replaced with an empty report, and the
                            // QR protocol tab (index 3) is shown.
                            report2017 = new FastReport.Report();
                            report2017.Refresh();

                            tabControlReport.SelectTab(3);
                        }
                        #endregion
                        else
                        {
                            // выгружаем отчёт, из размещённого в файловой системе файла
                            Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportFileName);
                            // The on-screen path registers the whole account table the same way
                            // and shows the QR bill tab (index 2) only if Prepare succeeds.
                            report2017 = new FastReport.Report();
                            report2017.Refresh();
                            report2017.Load(rdlStream);
                            report2017.RegisterData(dataTableAccount, "BillAccount");
                            report2017.RegisterData(dataTableService, "BillService");
                            report2017.RegisterData(dataTableBillOpu, "BillOpu");
                            report2017.RegisterData(dataTableBillCounterTable, "BillCounter");
                            if (selectBillFormat == _format_a4_plus && _filtersGroup.Month < reportDateFrom2020_05)
                            {
                                report2017.RegisterData(dataTableRecalculation, "BillRecalculation");
                            }
                            if (selectBillFormat == _format_a4_plus)
                            {
                                report2017.RegisterData(dataTableDebtBalance, "BillDebtBalance");
                            }
                            report2017.RegisterData(dataTableSetting, "BillSetting");
                            report2017.Preview = previewControl1;
                            report2017.FileName = _reportSaveAsName;

                            if (report2017.Prepare())
                            {
                                report2017.ShowPrepared(false, this);
                                tabControlReport.SelectTab(2);
                            }
                        }

                        // Протокол печати с QR-кодом
                        report2017_protocol = new FastReport.Report();
                        // The QR protocol always uses the Bill2017_protocol template with the full
                        // account table, plus a three-line title table from GetTitle3.
                        report2017_protocol.Refresh();

                        Stream rdlStreamProtocol = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocationFr("Bill", "Bill2017_protocol"));
                        report2017_protocol.Load(rdlStreamProtocol);
                        report2017_protocol.RegisterData(dataTableAccount, "BillAccount");
                        DataTable dataTableCommon = ReportCommonTable.GetTitle3(string.Format("Протокол печати квитанций за {0}.{1}", dtReportMonth.Value.Month, dtReportMonth.Value.Year),
                            _reportTitleName, string.Format("сформирован: {0} в {1}", DateTime.Now.ToString("dd.MM.yyyy"), DateTime.Now.ToShortTimeString()));
                        report2017_protocol.RegisterData(dataTableCommon, "Common");
                        report2017_protocol.Preview = previewControl_protocol;
                        report2017_protocol.FileName = "Протокол:" + _reportSaveAsName;

                        if (report2017_protocol.Prepare())
                        {
                            report2017_protocol.ShowPrepared(false, this);
                        }
                        
                        // The protocol goes to a file only on PDF export, next to the parts, as
                        // "<save name>_протокол.pdf".
                        if (isPdfExport)
                        {
                            using (PDFExport pdfExport = new PDFExport())
                            {
                                report2017_protocol.Export(pdfExport, Infrastructure.Interface.Constants.Base.GetUniqueFileName(string.Format("{0}/{1}_протокол.pdf", outParam, _reportSaveAsName)));
                            }
                        }
                    }
                    else
                    {
                        // RDLC path: the debit structure is refreshed first when debit bills are
                        // requested, then the bill rows are loaded.
                        if (checkBoxPrintDebitBill.Checked)
                            _presenter.UpdateDebitStructure();

                        _bill = _presenter.GetBillReceiptFrom201105(_filtersGroup, cbNullBillInclude.Checked, cbExclusionAddressUse.Checked, cbExclusionAccountWithoutChange.Checked, false,
                                (checkBoxPrintDebitBill.Checked ? comboBoxBillDebitType.Text : ""), numericUpDownAmount.Value, Convert.ToInt32(numericUpDownDebitMonth.Value), cbIncludeQrCode.Checked);
                        // Resets the viewer and loads the templates; the data source is added
                        // afterwards in UpdateReportViewer or UpdateReportViewerPdf.
                        LoadReportViewerTemplates();

                        if (isPdfExport)
                        {
                            UpdateReportViewerPdf(_bill, outParam);
                        }
                        else
                        {
                            UpdateReportViewer(_bill);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in loading or rendering is shown to the user; the finally block
                // restores the cursor on every path.
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each radio handler runs for the button being unchecked as well as the one being checked.
        /// Only the checked one switches the enabled inputs and focus, but the penalty checkbox is
        /// updated on both calls.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked, rbAccountGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
            }
            SetPenaltyEditorsEnabled();
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked, rbAccountGroup.Checked);
                addressGroupPanel1.Focus();
            }
            SetPenaltyEditorsEnabled();
        }

        private void rbAccountGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAccountGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked, rbAccountGroup.Checked);
                textBoxAccountGroup.Focus();
            }
            // Focus goes to the text box even when this radio was just unchecked.
            textBoxAccountGroup.Focus();
            SetPenaltyEditorsEnabled();
        }

        /// <summary>контролы фильтра, как включать недоступность</summary>
        private void SetRadioButtonChanged(bool isAddress, bool isPath, bool isGroupAccount)
        {   
            // Exactly one of the three filter inputs is enabled, matching the chosen radio button.
            accountPicker1.Enabled    = isAddress;
            addressGroupPanel1.Enabled = isPath;
            textBoxAccountGroup.Enabled = isGroupAccount;
        }

        /// <summary>
        /// Rebuilds _filtersGroup from the controls and returns false, after a warning, when the
        /// chosen mode has no input or ValidateCharge reports a problem. It also fills
        /// _filtersGroup on failure, but callers stop on false.
        /// </summary>
        private bool ValidateFilters()
        {
            _filtersGroup                       = new FiltersGroup();
            _filtersGroup.Month                 = dtReportMonth.Value;
            _filtersGroup.HeatRegion            = accountPicker1.CurrentHeatRegion;
            _filtersGroup.AccountStatus         = cbAccountStatus.Text;
            _filtersGroup.SendWay               = cbSendWay.Text;

            // Горяче водоснабжение
            _filtersGroup.IsGroupingService     = (object.ReferenceEquals(cbGroupHotWaterYesNo.SelectedItem, groupHotWaterYes));
            _filtersGroup.IsFioVisible          = cbFioVisible.Checked;
            // An account is passed only in by-address mode with a picked account whose id is
            // positive; otherwise the field is null.
            _filtersGroup.AccountFullNumber     = (this.rbAddress.Checked && accountPicker1.AccountFullNumber != null && accountPicker1.AccountFullNumber.AccountId > 0)
                                                ? accountPicker1.AccountFullNumber
                                                : null;
                                                
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;


                    // An empty array rather than null, so later calls receive an empty account
                    // list in the address modes.
                    _filtersGroup.AccountFullnumberList = new string[0];
                }
                else
                {
                    Informant.ShowWarning("Не указан адрес", ButtonsSet.Ok);
                    return false;    
                }
                
            }
            else if (rbAddressGroup.Checked)
            {
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.AccountFullnumberList = new string[0];
                
                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    Informant.ShowWarning(Prometheus.Infrastructure.Library.Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text), ButtonsSet.Ok);                    
                    return false;
                }
            }
            else
            {
                _filtersGroup.Address = string.Empty;
                // The account-group mode still copies the panel's address group text into the
                // filters.
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                if (!string.IsNullOrEmpty(textBoxAccountGroup.Text))
                {
                    // Accounts are parsed from free text by ParseTextToAccountFullNumbers; if none
                    // are accepted, the run stops with a warning.
                    List<string> ParceFullaccount = AccountFullNumber.ParseTextToAccountFullNumbers(textBoxAccountGroup.Text);
                    _filtersGroup.AccountFullnumberList = ParceFullaccount.ToArray();
                    if (_filtersGroup.AccountFullnumberList.Length < 1 )
                    {
                        Informant.ShowWarning("Среди указанных лицевых счетов нет ни одного корректного", ButtonsSet.Ok);
                        return false;    
                    }
                }
                else
                {
                    Informant.ShowWarning("Не указаны лицевые счета", ButtonsSet.Ok);
                    return false; 
                }
            }

            // The template type is always Standard here, so the comparison below changes
            // _deptTemplateType at most once.
            BillTemplateType deptTemplateType = BillTemplateType.Standard;
            

            if (deptTemplateType != _deptTemplateType)
            {
                _deptTemplateType = deptTemplateType;
            }
            // Обработка фильтров

            string validateAbortText = _presenter.GetSettingService.ValidateCharge(_filtersGroup.Address, _filtersGroup.AddressGroup, dtReportMonth.Value);

            // ValidateCharge receives the address, the address group and the month; any non-empty
            // text is shown through ValidationAbort and stops the run.
            if (!string.IsNullOrEmpty(validateAbortText))
            {
                List<string> param = new List<string>();
                param.Add(validateAbortText);

                MessageBoxConstant.ValidationAbort("Внимание!", param);
                return false;
            }

            return true;
        }

        /// <summary> Проверка на существование тарифа по услуге (202) по выбранным домам </summary>
        private bool IsHouseGroupingRateCorrectly(DateTime dateStart, DateTime dateEnd)
        {
            // Runs the rate query only when hot water is collapsed; otherwise the result is always
            // true. Rows returned by the query list houses lacking the rate.
            bool valid = true;
            if (object.ReferenceEquals(cbGroupHotWaterYesNo.SelectedItem, groupHotWaterYes))
            {

                DataTable income = _presenter.GetReportService.GetBillHouseHasNotGroupingRate(_filtersGroup.AccountFullnumberList,
                                                                   _filtersGroup.Address, _filtersGroup.AddressGroup, dateStart, dateEnd, BaseServiceIdForHotGrouping);

                if (income.Rows.Count > 0)
                {
                    StringBuilder str = new StringBuilder();

                    int i = 0;
                    foreach (DataRow row in income.Rows)
                    {
                        // At most ten houses are listed. With 13 rows the message shows ten names,
                        // then "...", then a total of 13.
                        if (i < 10)
                        {

                            str.Append(row[0].ToString() + "\n\r");
                        }
                        else
                        {
                            str.Append("...\n\r");
                            break;
                        }
                        i++;
                    }
                    str.Append("Всего домов: " + income.Rows.Count + "\n\r");

                    Informant.ShowWarning("Формирование квитанции приостановлено", string.Format(
                    "Невозможна печать квитанций, так как по указанным домам{0}нет тарифа по услуге 'Горячее водоснабжение':{0}{0}{1}", 
                    "\r\n", str.ToString())
                    , ButtonsSet.Ok);

                    valid = false;

                    // The combo box switches back to expanded hot water, so a second attempt skips
                    // this check.
                    cbGroupHotWaterYesNo.SelectedIndex = 1;
                }
            }

            return valid;
        }


        /// <summary>
        /// Loads the main RDLC bill template and its subreports from the module assembly's embedded
        /// resources. The main name is _requestedReportName + "mc", plus "_terney" for that region,
        /// for example "Bill2015mc_terney". Each subreport is registered under the name the main
        /// template uses to reference it.
        /// </summary>
        private void LoadReportViewerTemplates()
        {
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;

            // выгружаем отчёт, из размещённого в файловой системе файла
            using (_rdlc = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                _requestedReportName + "mc" + ( (_presenter.GetSettingService.GetHeatRegion().IsTerney) ? "_terney" : ""))))
            {
                // Rewinds the stream before handing it to the viewer.
                _rdlc.Position = 0;
                reportViewer.LocalReport.LoadReportDefinition(_rdlc);

                // The two "mc_base" logo subreports are optional: a null stream is skipped, and an
                // exception is reported as a missing logo while loading goes on.
                try
                {
                    Stream baseStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                        _requestedReportName + "mc_base"));
                    if (baseStream != null)
                        reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "mc_base", baseStream);

                    Stream baseUpStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                        _requestedReportName + "mc_baseUp"));
                    if (baseUpStream != null)
                        reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "mc_baseUp", baseUpStream);
                }
                catch (Exception ex)
                {
                    Informant.ShowError(new PrometheusException("Не вставлен логотип.", ex));
                }

                //Загружаем подгружаемые части отчёта
                if (_presenter.GetSettingService.GetHeatRegion().IsTerney)
                {
                    using (Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                    _requestedReportName + "_terney_base")))
                    {
                        reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "_terney_base", rdlStream);
                    }
                }
                else
                {
                    using (Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                    _requestedReportName + "_base")))
                    {
                        reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "_base", rdlStream);
                    }
                }
                using (Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                    _requestedReportName + "_baseUp")))
                {
                    reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "_baseUp", rdlStream);
                }

                using (Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                    _requestedReportName + "mc_poster")))
                {
                    reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "mc_poster", rdlStream);
                }

                // Months before the date in this test use the "_poster201211" poster subreport;
                // later months use "_poster".
                if (dtReportMonth.Value < new DateTime(2012, 12, 1))
                {
                    using (Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                        _requestedReportName + "_poster201211")))
                    {
                        reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "_poster201211", rdlStream);
                    }
                }
                else
                {
                    using (Stream rdlStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill",
                        _requestedReportName + "_poster")))
                    {
                        reportViewer.LocalReport.LoadSubreportDefinition(_requestedReportName + "_poster", rdlStream);
                    }
                }
            }
        }

        /// <summary>
        /// Reset drops the previous data sources. The data source name must equal the template's
        /// dataset name "Bill_Protocol", and "tCommon" carries the title built in
        /// ReportSaveNameSet.
        /// </summary>
        private void UpdateReportViewerProtocol(DataTable dataTable)
        {
            string reportName = "Bill_Protocol";
            reportViewerProtocol.Reset();
            reportViewerProtocol.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Bill", reportName);
            reportViewerProtocol.LocalReport.EnableExternalImages = true;

            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource(reportName, dataTable));
            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource("tCommon", ReportCommonTable.GetTitle(_protocolTitleFilter)));

            reportViewerProtocol.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewerProtocol.RefreshReport();

            reportViewerProtocol.LocalReport.DisplayName = _reportSaveAsName + "Протокол";
            reportViewerProtocol.ZoomMode = ZoomMode.PageWidth;
            reportViewerProtocol.ZoomPercent = 100;
        }

        /// <summary>
        /// Splits the RDLC bill rows into parts of about partVal rows without cutting an account.
        /// At count 3000 the current row's account is remembered, and a new part starts at the
        /// first later row with a different account. If rows 3000 to 3004 share one account, the
        /// first part holds 3005 rows. Each part is then rendered to PDF in pathForXml.
        /// </summary>
        public void UpdateReportViewerPdf(DataTable dataTable, string pathForXml)
        {
            #region Выгрузка квитанций частями
            long partVal = 3000;
            string accNum = "";
            long count = 0;
            DataTable dataTablePart = null;
            List<DataTable> dataTables = new List<DataTable>();

            foreach (DataRow row in dataTable.Rows)
            {
                if (count == partVal)
                    accNum = row[ParameterName].ToString();

                if (count > partVal && row[ParameterName].ToString() != accNum)
                {
                    count = 0;
                    dataTables.Add(dataTablePart);
                    dataTablePart = null;
                }
                
                if(dataTablePart == null)
                {
                    dataTablePart = new DataTable();
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        dataTablePart.Columns.Add(dataTable.Columns[i].ColumnName, dataTable.Columns[i].DataType);
                    }
                }

                DataRow workRow = dataTablePart.NewRow();
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    workRow[dataTable.Columns[i].ColumnName] = row[dataTable.Columns[i].ColumnName];
                }
                dataTablePart.Rows.Add(workRow);
                count++;
            }
            if(dataTablePart != null)
                dataTables.Add(dataTablePart);
            #endregion

            // One progress step per part, so the bar reaches its maximum at the last part.
            progressBar1.Visible = true;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = dataTables.Count;
            progressBar1.Step = 1;

            string baseReportName = this._requestedReportName;
            for (int i = 0; i < dataTables.Count; i++)
            {
                progressBar1.PerformStep();

                _reportTablle = dataTables[i];
                // Restores the base name on every pass, because the "_terney" suffix added below
                // would otherwise pile up.
                this._requestedReportName = baseReportName;

                reportViewer.Reset();
                reportViewer.ProcessingMode = ProcessingMode.Local;

                // выгружаем отчёт, из размещённого в файловой системе файла

                this.LoadReportViewerTemplates();

                // The handler filters _reportTablle, set just above to the current part, so
                // subreports see only that part's rows.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                if (this._presenter.GetSettingService.GetHeatRegion().IsTerney)
                {
                    // For IsTerney the data source, and through the handler the subreport data,
                    // use the name with "_terney".
                    this._requestedReportName += "_terney";
                }

                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(this._requestedReportName, dataTables[i]));

                reportViewer.RefreshReport();

                // Renders the current report to PDF and saves it under "<save
                // name>_часть<n>(<total>)"; SetFilter appends ".pdf".
                SetFilter(string.Format("{0}_часть{1}({2})", _reportSaveAsName, i + 1, dataTables.Count),  pathForXml); // Имя файла не должно включать расширение файла. Пример: ReportDepartment

                reportViewer.LocalReport.DisplayName = _reportSaveAsName + "_часть" + (i + 1);
                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.ZoomPercent = 100;

                reportViewer.SetDisplayMode(DisplayMode.Normal);
            }
            progressBar1.Visible = false;

            // After all parts are written, the viewer is cleared, the protocol is built from the
            // whole table and shown on tab 1, then Explorer opens the output folder.
            reportViewer.Reset(); 
            UpdateReportViewerProtocol(dataTable);
            tabControlReport.SelectTab(1);
            Informant.ShowInformation(string.Format("Квитанции разделены на части и сохранены в PDF файлы в папке '{0}'", pathForXml));
            System.Diagnostics.Process prc = new System.Diagnostics.Process();
            prc.StartInfo.FileName = "explorer";
            prc.StartInfo.Arguments = "\"" + pathForXml + "\"";
            prc.Start();
            prc.Close();
        }

        /// <summary>
        /// On-screen RDLC bills. _reportTablle holds the whole table for subreport filtering, and
        /// the data source name must match the loaded template's dataset.
        /// </summary>
        public void UpdateReportViewer(DataTable dataTable)
        {
            _reportTablle = dataTable;
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);      
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataTable));
            reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer.RefreshReport();

            reportViewer.LocalReport.DisplayName = _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;

            UpdateReportViewerProtocol(dataTable);
            tabControlReport.SelectTab(0);
        }

        /// <summary>
        /// Selects the first debit type; does nothing when the list is empty.
        /// </summary>
        public void SelectFirstBillDebitType()
        {
            if (comboBoxBillDebitType.Items.Count >= 1)
                comboBoxBillDebitType.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears and disposes the main report viewer, releases the report's sandbox domain and
        /// forces a collection; the viewer cannot be used afterwards.
        /// </summary>
        public void Dispose2()
        {

            reportViewer.Clear();
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.ReleaseSandboxAppDomain();
            reportViewer.LocalReport.Dispose();
            reportViewer.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Renders the current local report in the "Pdf" format and writes the bytes to a unique
        /// name built from the folder and the file name plus ".pdf".
        /// </summary>
        public void SetFilter(string fileName, string pathForXml)
        {
            Warning[] warnings;
            string[] streams;
            string mimeType;
            string encoding;
            string extension;

            byte[] pdfBytes = reportViewer.LocalReport.Render( "Pdf", null, out mimeType,
                                                              out encoding, out extension,
                                                             out streams, out warnings);

            string pdf = Infrastructure.Interface.Constants.Base.GetUniqueFileName(pathForXml + "/" + fileName + ".pdf");
            FileStream fs = new FileStream(pdf, FileMode.Create);
            fs.Write(pdfBytes, 0, pdfBytes.Length);
            fs.Close();
        }

		#endregion


		#region Внутренние вспомогательные методы.

		/// <summary>
		/// Gives a subreport the rows of one account. It copies the rows whose account id equals
		/// the first value of the subreport parameter and stops at the first non-matching row after
		/// a match. Matching rows must therefore be adjacent, and the column must hold Int64 values
		/// for the cast. With ids 5, 7, 7, 9 and parameter 7, two rows are copied and the loop
		/// stops at 9.
		/// </summary>
		private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
            _subreportTable = new DataTable();
            for (int i = 0; i < _reportTablle.Columns.Count; i++)
            {
                _subreportTable.Columns.Add(_reportTablle.Columns[i].ColumnName, _reportTablle.Columns[i].DataType);
            }

            long acc = 0;
            foreach (DataRow row in _reportTablle.Rows)
            {
                if ((long)row[ParameterName] == Convert.ToInt64(e.Parameters[ParameterName].Values[0]))
                {
                    DataRow workRow = _subreportTable.NewRow();
                    for (int i = 0; i < _reportTablle.Columns.Count; i++)
                    {
                        workRow[_reportTablle.Columns[i].ColumnName] = row[_reportTablle.Columns[i].ColumnName];
                    }
                    _subreportTable.Rows.Add(workRow);
                    acc = (long)row[ParameterName];
                }
                else if (acc > 0)
                    break;
            }

            // The subreport data source uses the same name as the main one, so subreports must
            // declare that dataset name.
            e.DataSources.Add(new ReportDataSource(_requestedReportName, _subreportTable));
		}

        #endregion

        /// <summary>
        /// The amount, months and debit type editors are enabled exactly while debit printing is
        /// ticked.
        /// </summary>
        private void checkBoxPrintDebitBill_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPrintDebitBill.Checked)
            {
                numericUpDownAmount.Enabled = true;
                numericUpDownDebitMonth.Enabled = true;

                comboBoxBillDebitType.Enabled = true;
            }
            else
            {
                numericUpDownAmount.Enabled = false;
                numericUpDownDebitMonth.Enabled = false;

                comboBoxBillDebitType.Enabled = false;
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            this.HideView();
        }

        private void btnGoToAccountEdit_Click(object sender, EventArgs e)
        {
            this._presenter.GoToAccountEdit(this.accountPicker1.AccountFullNumber);
        }

        /// <summary>
        /// Ticks automatic penalty in both address modes and clears it in account-group mode;
        /// cbCalculatePenalty_CheckedChanged then enables or disables the manual penalty button.
        /// </summary>
        private void SetPenaltyEditorsEnabled()
        {
            cbCalculatePenalty.Checked = (rbAddress.Checked | rbAddressGroup.Checked);
        }

        /// <summary>
        /// Manual penalty run: the filters are validated first, then CalculatePenalty is forced
        /// with true, and success is confirmed to the user.
        /// </summary>
        private void btCalculatePenalty_Click(object sender, EventArgs e)
        {
            if (ValidateFilters())
                if (_presenter.CalculatePenalty(_filtersGroup, true))
                    Informant.ShowApply("Пени начислены");
        }

        /// <summary>
        /// The manual button is usable only while automatic penalty is off.
        /// </summary>
        private void cbCalculatePenalty_CheckedChanged(object sender, EventArgs e)
        {
            btCalculatePenalty.Enabled = !cbCalculatePenalty.Checked;
        }

        /// <summary>
        /// Help text explaining that the format choice picks an A4 or A5 template and does not
        /// change printer settings.
        /// </summary>
        private void bntHelpTitle5a_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Формат печати",
            string.Format("Основной формат шаблона квитанции рассчитан на бумагу формата А4. {0}"
            +"Для уменьшения количества бумаги был добавлен отдельный шаблон - формата А5{0}"
            + "Для шаблона А5, на форме 'Настройки отчетов', добавлены настройки начинающиеся с 'Квитанция A5'.{0}"
            + "Шаблон А5 (электр.), отличается от А5 количеством колонок в блоке с услугами'.{0}{0}"
            + "ВНИМАНИЕ! этот фильтр НЕ влияет на настройки принтера! он выбирает тип шаблона А4 или А5", "\r\n"));
        }

        /// <summary>
        /// Help text for the send-way filter: paper or electronic delivery, chosen by an account
        /// attribute.
        /// </summary>
        private void btnHelpTitleSendWay_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Способ пердачи квитанций потребителям",
            string.Format("Бумажный. Данные выводятся только по абонентам, не давшим согласия на получение квитанций исключ-но в электронном виде.{0}"
            + "Т.о. квитанция печатается на бумажном носителе и доставляется абоненту.{0}{0}"

            + "Электронный. Данные выводятся только по абонентам, согласившимся на получение квитанций исключительно в электронном виде.{0}"
            + "Т.о. квитанция пересылается абоненту по электронной почте (без предварительной печати на бумажном носителе).{0}{0}"

            + "В Прометее согласие на получение квитанций электронно отражается в доп. информации по лс. Атрибут \"Получать квитанции только электронно\"", "\r\n"));
        }

    }
}
