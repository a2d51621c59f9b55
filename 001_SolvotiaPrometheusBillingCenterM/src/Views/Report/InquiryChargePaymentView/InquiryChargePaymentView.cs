/*
 * Per-account inquiry screen that shows charges, payments, debt structure, penalty and court-duty
 * data for one selected account, each on its own tab. The presenter is injected through the
 * Presenter setter before OnLoad runs. OnLoad fills the service checklist, limits the date pickers
 * and subscribes to the account picker; picking an account then refills the checklist with that
 * account's services. Every action first calls IsValidateFilters, which rebuilds the shared
 * _filtersGroup from the current controls, and all presenter and report-service queries read that
 * object. FillReverseStatement must run before FillDsListView, because it sets _accountInfo, which
 * titles the debt-structure report.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using System.Data;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using System.Collections.Generic;
using Form = System.Windows.Forms.Form;
using Solvotia.Prometheus.Infrastructure.UI;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView
{
    [SmartPart]
    public partial class InquiryChargePaymentView : PrometheusView, IInquiryChargePaymentView
    {
        #region Fields

        /// <summary>
        /// Serves as both the embedded RDLC report key and its data source name. btnGenerate_Click
        /// sets it before UpdateReportViewer reads it for both, so the report definition must
        /// declare a dataset with the same name.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Export name suffix set in btnGenerate_Click. Both report viewers reuse it, so the
        /// debt-structure report gets the same display name as the main statement.
        /// </summary>
        private string _reportSaveAsName = "";

        /// <summary>
        /// A single sorter instance is attached to both lvReverseStatement and lvDS. Only the
        /// column click on lvReverseStatement changes it, so the column and order chosen there are
        /// also the ones lvDS sorts with.
        /// </summary>
        private ListViewColumnSorter _lvwColumnSorter;

        /// <summary>
        /// Assigned through the Presenter setter and disposed in Dispose together with the designer
        /// components.
        /// </summary>
        private InquiryChargePaymentViewPresenter _presenter;

        //Filters
        private DateTime _periodStart;
        /// <summary>
        /// Set to the widest period only when the period checkbox is cleared. The filters take
        /// their dates from the pickers or the period constants inside IsValidateFilters, not from
        /// these fields.
        /// </summary>
        private DateTime _periodEnd;
        /// <summary>
        /// Multi-line account header built by FillReverseStatement from the first data row. It is
        /// cleared on every fill and passed to the debt-structure report as its title table.
        /// </summary>
        private string _accountInfo;

        /// <summary>
        /// Full service catalogue, loaded once in OnLoad. AccountIdSelectedHandler maps an
        /// account's service ids back to these objects, so the checklist always holds catalogue
        /// instances.
        /// </summary>
        private List<Service> _serviceList;
        /// <summary>
        /// Filter state passed to every presenter and report call. IsValidateFilters replaces it
        /// with a new instance each time, so values added afterwards (such as HeatRegion in
        /// GenerateDutyInformation) last only until the next validation.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        #region PenaltyParams
        /// <summary>
        /// FastReport report for the duty tab; GenerateDutyInformation creates a new one on each
        /// successful run.
        /// </summary>
        FastReport.Report frrDutyInfo;

        /// <summary>
        /// Chooses whether the calculations grid shows every penalty calculation or only those for
        /// the month selected in the structure grid. It starts as pimAll, matching rbPenaltyAll
        /// being checked in the designer.
        /// </summary>
        private PenaltyInfoMode penInfoMode = PenaltyInfoMode.pimAll;

        /// <summary>
        /// FastReport report behind the penalty print tab; ShowPenaltyReport creates a new one for
        /// each print.
        /// </summary>
        FastReport.Report frrPenaltyInfo;
        #endregion
        #endregion

        #region Constructor
        ///<summary>
        ///Initialize
        ///</summary>
        public InquiryChargePaymentView()
        {
            // Only builds controls here; the presenter arrives later through property injection,
            // so nothing that needs it may run in the constructor.
            InitializeComponent();
        }
        #endregion

        #region Presenter
        /// <summary>
        /// The object builder creates a fresh presenter for each view and passes it through this
        /// setter.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public InquiryChargePaymentViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its view. OnLoad calls _presenter right away, so this
                // assignment must already have happened.
                _presenter.View = this;
            }
        }
        #endregion

        #region View methods

        ///<summary>
        ///Load reference lists from DB
        ///</summary>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is notified before base.OnLoad raises the Load event, so its setup is
            // done before any Load subscribers run.
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            // Stays empty until FillReverseStatement writes the account header from the first
            // returned row.
            lblAccount.Text = string.Empty;

            #region Учет биллингового периода
            // Applies the shared minimum and maximum limits to both month pickers before their
            // values are set below.
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpMonthStart);
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpMonthEnd);

            // Start defaults to 1 January of the last charge date's year; a last charge date in
            // March of some year gives January 1 of that same year.
            dtpMonthStart.Value = new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year, 1, 1);
            dtpMonthEnd.Value = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax;
            #endregion

            // The picker needs the lookup service before it can search, and its two events drive
            // the account-dependent state of this view.
            accountPicker1.AccountPickerService = _presenter.AcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AddressChangedHandler;

            _lvwColumnSorter = new ListViewColumnSorter();
            lvReverseStatement.ListViewItemSorter = _lvwColumnSorter;
            lvDS.ListViewItemSorter = _lvwColumnSorter;

            // The editor button stays disabled until AccountIdSelectedHandler runs;
            // AddressChangedHandler disables it again.
            btnAccountEditor.Enabled = false;
            accountPicker1.SetAccountNumberFocus();

            // Index 0 groups the statement per month. FillReverseStatement and the resize handler
            // hide the service and receipt columns in that mode.
            cbGroup.SelectedIndex = 0;

            #region Услуги
            // Catalogue loaded once; AddRange shows every service until an account narrows the
            // list.
            _serviceList = _presenter.GetServiceService.GetServiceses(null, true).ToList<Service>();
            cbServiceList.Items.AddRange(_serviceList.ToArray());
            // Setting Checked raises cbServiceAll_CheckedChanged, which checks every item just
            // added.
            cbServiceAll.Checked = true;
            #endregion

            // Turns the period filter off by default. The explicit call makes sure the pickers are
            // disabled and the period fields reset, whether or not the assignment raised the
            // event.
            chbMonth.Checked = false;
            chbMonth_CheckedChanged(this, new EventArgs());
        }

        ///<summary>
        ///Event fired when account selected
        ///</summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // The whole handler is guarded so that a lookup failure is shown to the user instead
            // of escaping into the account picker's event.
            try
            {
                btnAccountEditor.Enabled = true;
                // Focus moves to Generate, the next step after choosing an account.
                btnGenerate.Focus();

                #region Услуги
                //услуги по выбранному лицевому                
                List<long> serviceIdList = _presenter.GetAccountService.GetServiceIdList4Account(accountPicker1.AccountFullNumber.AccountId);

                //перечень услуг для выбора из выбранного лицевого
                cbServiceList.Items.Clear();
                //очищаем сетку перерасчетов и начислений
                dlvData.Items.Clear();

                // Each service id of the account is looked up in the catalogue, so the checklist
                // holds the same objects that IsValidateFilters later copies into the filters.
                foreach (long serviceId in serviceIdList)
                {
                    cbServiceList.Items.Add(_serviceList.Find(s => s.Id.Equals(serviceId)));
                }

                // If the box was already checked, setting Checked raises no event; the direct call
                // makes sure the newly added items get checked either way.
                cbServiceAll.Checked = true;
                cbServiceAll_CheckedChanged(null, new EventArgs());
                #endregion

                // Only the penalty tab refreshes automatically on account change; the other tabs
                // wait for Generate or a tab switch.
                if (tabControl.SelectedTab.Equals(tbPagePenalty))
                {
                    // Previous account data is cleared first, so a failed validation leaves empty
                    // penalty grids rather than stale ones.
                    ClearPenaltyPage();

                    if (IsValidateFilters())
                    {
                        // Runs with the _filtersGroup that the validation just rebuilt for the new
                        // account.
                        GeneratePenaltyInformation();
                    }
                }
            }
            catch (Exception ex)
            {
                Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Editing the address invalidates the selected account: the editor button is disabled and
        /// the penalty page is emptied, while the other tabs keep their content.
        /// </summary>
        public void AddressChangedHandler(object sender, EventArgs e)
        {
            btnAccountEditor.Enabled = false;
            ClearPenaltyPage();

        }

        ///<summary>
        ///Event fired when button "Generate" pressed
        ///</summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Filters are rebuilt and checked first; on failure a warning is shown and nothing is
            // generated.
            if (IsValidateFilters())
            {
                // The duty and penalty tabs have their own generators; while one of them is
                // selected, Generate refreshes only that tab and leaves the main statement as it
                // was.
                if (tabControl.SelectedTab.Equals(tpDutyInfo))
                {
                    GenerateDutyInformation();
                    return;
                }

                if (tabControl.SelectedTab.Equals(tbPagePenalty))
                {
                    GeneratePenaltyInformation();
                    return;
                }

                // A new statement is about to be built, so penalty data for a possibly different
                // filter is dropped.
                ClearPenaltyPage();

                Cursor.Current = Cursors.WaitCursor;

                // Used only to compose the export file name below.
                string reportSourceName = "Справка о начислении и оплатах";

                _requestedReportName = "InquiryChargePaymentByAccount";
                // Runs before the report queries below so that they see an updated debit structure
                // for the selected account.
                _presenter.GetAccountService.UpdateDebitStructure(accountPicker1.AccountFullNumber);

                // Joins the title, with its words capitalised by the helper, ".по" and the account
                // number taken from the filters.
                _reportSaveAsName = String.Format("{0}.по{1}",
                                                    UtilityBillingCenter.UppercaseFirstForAll(reportSourceName, ' ', true),
                                                        _filtersGroup.AccountFullNumber);

				// Maps the grouping index: 1 (expanded by services) is the only non-aggregate
				// mode. The flag passed to the query is true only for 0 (collapsed per month).
				// FillDsListView later reads IsAggregate to hide or show its service column.
				_filtersGroup.IsAggregate = cbGroup.SelectedIndex != 1;
				// UpdateReportViewer fills the list view first and then the RDLC viewer from the
				// same table.
				UpdateReportViewer(_presenter.GetReportService.GetInquiryChargePayment(_filtersGroup, cbGroup.SelectedIndex == 0));

                // Must follow UpdateReportViewer, since the debt-structure report title uses
                // _accountInfo written by FillReverseStatement.
                FillDsListView();
            }
            // Also reached when validation fails, so the cursor is always restored.
            Cursor.Current = Cursors.Default;
        }

        ///<summary>
        ///Event fired lvReverseStatement ListView resize 
        ///</summary>
        private void lvReverseStatement_Resize(object sender, EventArgs e)
        {
            // Guard for a list without the receipt column at index 1.
            if (lvReverseStatement.Columns.Count <= 1)
            {
                return;
            }
            // The receipt column (index 1) is hidden at width 0 for per-month grouping and 90 wide
            // otherwise. FillReverseStatement calls this and then sets it to 0 anyway, so after a
            // fill it stays hidden until the list is resized.
            switch (cbGroup.SelectedIndex)
            {
                case 0:
                    {
                        lvReverseStatement.Columns[1].Width = 0;
                        break;
                    }
                default:
                    {
                        lvReverseStatement.Columns[1].Width = 90;
                        break;
                    }
            }
        }

        ///<summary>
        ///Event fired lvReverseStatement ListView key pressed event 
        ///</summary>
        private void lvReverseStatement_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the whole list through the shared helper.
            if (e.Control && e.KeyCode == Keys.C)
            {
                Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.CopyListViewToClipboard(lvReverseStatement);
            }
        }

        ///<summary>
        ///Event fired lvReverseStatement ListView click column header 
        ///</summary>
        private void lvReverseStatement_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //determine if clicked column is already the column that is being sorted
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                //reverse the current sort direction for this column
                _lvwColumnSorter.Order = _lvwColumnSorter.Order == SortOrder.Ascending
                                        ? SortOrder.Descending
                                        : SortOrder.Ascending;
            }
            else
            {
                //set the column number that is to be sorted; default to ascending
                _lvwColumnSorter.SortColumn = e.Column;
                // A newly clicked column always starts ascending; clicking the same column again
                // toggles the direction.
                _lvwColumnSorter.Order = SortOrder.Ascending;
            }

            //perform the sort with these new sort options
            lvReverseStatement.Sort();
        }

        ///<summary>
        ///Event fired when lvReverseStatement draw items 
        ///</summary>
        private void lvReverseStatement_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            ListViewItem item = (ListViewItem)sender;
            // Alternates shading by item index: items 0, 2, 4 get light blue.
            if ((item.Index % 2) == 0)
            {
                item.BackColor = Color.LightBlue;
            }
        }

        ///<summary>
        ///Event fired when btnAccountEditor clicked
        ///</summary>
        private void btnAccountEditor_Click(object sender, EventArgs e)
        {
            // Opens the account editor only when an account is chosen; the view is hidden in
            // either case.
            if (accountPicker1.AccountFullNumber != null)
            {
                _presenter.OnAccountEditorOpen(accountPicker1.AccountFullNumber);
            }

            HideView();
        }

        #region Фильтры
        /// <summary>
        /// Has a side effect beyond validation: it always replaces _filtersGroup from the current
        /// controls, even when it returns false. Callers therefore must call it before any query
        /// that reads the filters.
        /// </summary>
        private bool IsValidateFilters()
        {
            string errorText = string.Empty;

            // A new instance each time drops everything set on the previous one, including
            // HeatRegion.
            _filtersGroup = new FiltersGroup();
            _filtersGroup.ServiceList = new List<Service>();
            _filtersGroup.ScopeID = 1;

            _filtersGroup.AccountFullNumber = accountPicker1.AccountFullNumber;
            _filtersGroup.IsShowOffbalance = cbShowOffBalance.Checked;
            // Hot-water combining follows grouping index 2 (collapsed by services), not the
            // cbCombineHotWater checkbox, which only changes which services are checked.
            _filtersGroup.IsCombineHotWater = cbGroup.SelectedIndex == 2;
            #region
            // With the period box cleared the filter spans the widest range, from the minimum to
            // the maximum period date.
            _filtersGroup.PeriodStart = chbMonth.Checked ? dtpMonthStart.Value : Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin;
            _filtersGroup.PeriodEnd = chbMonth.Checked ? dtpMonthEnd.Value : Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax;
            #endregion

            if (accountPicker1.AccountFullNumber != null)
            {
                // A one-element list with the selected account's full number; it is left unset
                // when no account is chosen.
                _filtersGroup.AccountFullnumberList = new[] { accountPicker1.AccountFullNumber.FullNumber };
            }

            ////лицевой
            if (accountPicker1.AccountId == Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.InvalidId)
            {
                // Error text accumulates, so a missing account and a missing service are reported
                // together in one warning.
                errorText += Filters.GetErrorTextIfFilterNotSelect("Лицевой");
            }

            //Период
            if (chbMonth.Checked)
            {
                _filtersGroup.PeriodStart = dtpMonthStart.Value;
                _filtersGroup.PeriodEnd = dtpMonthEnd.Value;
            }

            //услуги
            foreach (Service service in cbServiceList.CheckedItems)
            {
                // Only checked services go into the filter, in checklist order.
                _filtersGroup.ServiceList.Add(service);
            }

            // An empty selection fails validation, so every query runs with at least one service.
            if (_filtersGroup.ServiceList.Count < 1)
            {
                errorText += Filters.GetErrorTextIfFilterNotSelect("Услуга");
            }

            if (String.IsNullOrEmpty(errorText) == false)
            {
                // Warning shown with an OK button only, and the caller gets false.
                Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowWarning(errorText, Solvotia.Prometheus.Infrastructure.Components.ButtonsSet.OKOnly);
                return false;
            }

            return true;
        }
        #endregion

        ///<summary>
        ///Update report viewer with new data
        ///</summary>
        public void UpdateReportViewer(DataTable dataTable)
        {
            // Also rewrites lblAccount and _accountInfo, which the debt-structure report needs
            // later.
            FillReverseStatement(dataTable);

            // Reset gives a fresh local report, so the data source added below does not pile up
            // across repeated Generate clicks.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;

            // The data source name equals the report key, so each RDLC definition must name its
            // dataset after its own key.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataTable));

            reportViewer.RefreshReport();
            // The display name becomes the default export file name: the region code, an
            // underscore, then _reportSaveAsName.
            reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;

            // Zoom is fixed at 100% after each refresh.
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
        }

        ///<summary>
        ///Update report viewer with new data
        ///</summary>
        public void UpdateReportViewerDS(DataTable dataTable)
        {
            // Same reset-then-load pattern as UpdateReportViewer, but with a fixed report key and
            // a second title table built from _accountInfo.
            reportViewerDS.Reset();
            reportViewerDS.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("InquiryChargePaymentByAccountDS");
            reportViewerDS.LocalReport.EnableExternalImages = true;

            reportViewerDS.LocalReport.DataSources.Add(new ReportDataSource("InquiryChargePaymentByAccountDS", dataTable));
            reportViewerDS.LocalReport.DataSources.Add(new ReportDataSource("tCommon", ReportCommonTable.GetTitle(_accountInfo)));
            reportViewerDS.RefreshReport();

            reportViewerDS.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
            reportViewerDS.ZoomMode = ZoomMode.Percent;
            reportViewerDS.ZoomPercent = 100;
        }

        ///<summary>
        ///Implementation of a public method to show the Account Reverse statement in Account view module
        ///</summary>
        public void ShowInquiryChargePaymentViewByAccount(AccountFullNumber account)
        {
            // Null accounts and non-positive ids are ignored and the view is left untouched.
            if (account != null && account.AccountId > 0)
            {
                // Previous results are cleared so nothing from the prior account stays visible.
                lvReverseStatement.Items.Clear();
                lvDS.Items.Clear();
                reportViewer.Reset();

                // Auto-show is off while the account is assigned, so the picker does not pop up
                // its list; it is turned back on right after.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        ///<summary>
        ///Fill lvReverseStatement control
        ///</summary>
        private void FillReverseStatement(DataTable dataTable)
        {
            // Everything is reset first, so a null table leaves an empty list, an empty header and
            // empty report title text.
            lvReverseStatement.Items.Clear();
            lblAccount.Text = string.Empty;
            _accountInfo = string.Empty;

            // With no data it switches to tab index 2 (debt structure) and returns without a
            // totals row.
            if (dataTable == null)
            {
                tabControl.SelectTab(2);
                return;
            }

            // Ends up holding the last row's name and becomes the data group header.
            string TmpFio = string.Empty;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Cells follow the designer column order: period, receipt, service, opening
                // balance, then the money columns through the off-balance closing balance, 20 in
                // all.
                ListViewItem li = new ListViewItem(Convert.ToDateTime(dataRow["monthYear"]).ToShortDateString());
                // The receipt cell is always blank.
                li.SubItems.Add("");
                // Service names appear only when grouping is not per month, since index 0 rows
                // have none to show.
                li.SubItems.Add(cbGroup.SelectedIndex != 0 ? dataRow["service_name"].ToString() : "");
                // Each amount is converted from its string form to decimal and printed with two
                // decimals, so 12.5 becomes 12.50.
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_openingbalance"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_charge"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_recalculation"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["credit_writeoff"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["totalcharge"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_payment"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_subsidy_payment"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_socialpayment"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["totalpayment"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_benefit"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["mb_closingbalance"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["penalty"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["penalty_payment"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["offopeningbalance"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["offdebit"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["offcredit"].ToString()).ToString(@"F2"));
                li.SubItems.Add(Convert.ToDecimal(dataRow["offclosingbalance"].ToString()).ToString(@"F2"));

                // The item is added first and then moved into the data group.
                lvReverseStatement.Items.Add(li);

                li.Group = lvReverseStatement.Groups[0];

                // The header is built once, from the first row only; later rows do not change it.
                if (string.IsNullOrEmpty(lblAccount.Text))
                {
                    // The formatted account number comes from the picker's found-account list, at
                    // the position of the current account.
                    string fNumb = accountPicker1.FinedAccountFullNumbers[accountPicker1.FinedAccountFullNumbers.IndexOf(accountPicker1.AccountFullNumber)].FullNumberFormatted;

                    // Placeholders {3} and {4} are square and residents, so the argument order
                    // differs from the display order.
                    lblAccount.Text = string.Format("Абонент: {0}; площадь: {3} кв.м.; кол-во проживающих: {4}\nЛицевой счет: {1}; импортированный лицевой: {2}; ",
                                                    dataRow["fio"].ToString().Trim(), fNumb, dataRow["account_importednumber"].ToString().Trim(), dataRow["square"], dataRow["account_registration"]);

                    // {0} is a line break; the address is the picker's selected text.
                    _accountInfo = string.Format(@"Адрес: {1}{0}Абонент: {2};  Лицевой счет:{3};{0}Площадь {4}кв.м.;  кол-во проживающих: {5}",
                                                 Environment.NewLine,
                                                 accountPicker1.SelectedText,
                                                 dataRow["fio"].ToString().Trim(),
                                                 fNumb,
                                                 dataRow["square"],
                                                 dataRow["account_registration"]);
                }

                TmpFio = dataRow["fio"].ToString().Trim();
            }

            lvReverseStatement.Groups[0].Header = TmpFio;

            // Totals row; its first four cells (period, receipt, service, opening balance) stay
            // blank because balances are not summed.
            ListViewItem liSums = new ListViewItem("");
            liSums.SubItems.Add("");
            liSums.SubItems.Add("");
            liSums.SubItems.Add("");

            decimal sumCharge = new decimal(0);
            decimal sumRecalculation = new decimal(0);
            decimal sumCreditWO = 0;
            decimal sumBenefit = new decimal(0);
            decimal sumTotalCharge = new decimal(0);
            decimal sumOffOpeningBalance = new decimal(0);
            decimal sumOffDebit = new decimal(0);
            decimal sumOffCredit = new decimal(0);
            decimal sumOffClosingBalance = new decimal(0);
            decimal sumPayment = new decimal(0);
            decimal sumStatePayment = new decimal(0);
            decimal sumSocialPayment = new decimal(0);
            decimal sumTotalPayment = new decimal(0);
            decimal sumPenalty = new decimal(0);
            decimal sumPenaltyPayment = new decimal(0);

            // A second pass over the rows; it converts the raw values directly rather than through
            // strings.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                sumCharge += Convert.ToDecimal(dataRow["mb_charge"]);
                sumRecalculation += Convert.ToDecimal(dataRow["mb_recalculation"]);
                sumCreditWO += Convert.ToDecimal(dataRow["credit_writeoff"]);
                sumBenefit += Convert.ToDecimal(dataRow["mb_benefit"]);
                sumTotalCharge += Convert.ToDecimal(dataRow["totalcharge"]);
                sumOffOpeningBalance += Convert.ToDecimal(dataRow["offopeningbalance"]);
                sumOffDebit += Convert.ToDecimal(dataRow["offdebit"]);
                sumOffCredit += Convert.ToDecimal(dataRow["offcredit"]);
                sumOffClosingBalance += Convert.ToDecimal(dataRow["offclosingbalance"]);
                sumPayment += Convert.ToDecimal(dataRow["mb_payment"]);
                sumStatePayment += Convert.ToDecimal(dataRow["mb_subsidy_payment"]);
                sumSocialPayment += Convert.ToDecimal(dataRow["mb_socialpayment"]);
                sumTotalPayment += Convert.ToDecimal(dataRow["totalpayment"]);
                sumPenalty += Convert.ToDecimal(dataRow["penalty"]);
                sumPenaltyPayment += Convert.ToDecimal(dataRow["penalty_payment"]);
            }

            // Totals must line up with the columns: charge, recalculation, write-off, total
            // charge, payment, subsidy, social, total payment, benefit, a blank under the closing
            // balance, the two penalty totals, a blank, the off-balance debit and credit, and a
            // blank under the off-balance closing balance.
            liSums.SubItems.Add(sumCharge.ToString(@"F2"));//начислено
            liSums.SubItems.Add(sumRecalculation.ToString(@"F2"));//перерасчет
            liSums.SubItems.Add(sumCreditWO.ToString("F2"));
            liSums.SubItems.Add(sumTotalCharge.ToString(@"F2"));
            liSums.SubItems.Add(sumPayment.ToString(@"F2"));
            liSums.SubItems.Add(sumStatePayment.ToString(@"F2"));
            liSums.SubItems.Add(sumSocialPayment.ToString(@"F2"));
            liSums.SubItems.Add(sumTotalPayment.ToString(@"F2"));
            liSums.SubItems.Add(sumBenefit.ToString(@"F2"));
            liSums.SubItems.Add("");
            liSums.SubItems.Add(sumPenalty.ToString("F2"));//пени
            liSums.SubItems.Add(sumPenaltyPayment.ToString("F2"));//пени
            liSums.SubItems.Add("");
            liSums.SubItems.Add(sumOffDebit.ToString(@"F2"));
            liSums.SubItems.Add(sumOffCredit.ToString(@"F2"));
            liSums.SubItems.Add("");
            liSums.SubItems.Add("");

            // Added to the "total" group, so it shows under its own header below the data.
            lvReverseStatement.Items.Add(liSums);
            liSums.Group = lvReverseStatement.Groups[1];
            // Applies the grouping-dependent width to column 1; the next line then hides it
            // regardless.
            lvReverseStatement_Resize(null, new EventArgs());

            lvReverseStatement.Columns[1].Width = 0;
            // The service column is hidden for per-month grouping and 80 wide otherwise, matching
            // the blank or filled service cells.
            switch (cbGroup.SelectedIndex)
            {
                case 0:
                    {
                        lvReverseStatement.Columns[2].Width = 0;
                        break;
                    }
                default:
                    {
                        lvReverseStatement.Columns[2].Width = 80;
                        break;
                    }
            }

            // Switching to the view tab raises SelectedIndexChanged, but that handler acts only on
            // the duty and penalty tabs.
            tabControl.SelectTab(0);

            // Zebra shading: even-index items in the data group turn light grey, everything else
            // white, including the totals row.
            foreach (ListViewItem li in lvReverseStatement.Items)
            {
                if (((li.Index % 2) == 0) && (li.Group == lvReverseStatement.Groups[0]))
                {
                    li.BackColor = Color.FromArgb(240, 240, 240);
                }
                else
                {
                    li.BackColor = Color.White;
                }
            }
        }

        ///<summary>
        /// Заполнение списка, детализация долга
        ///</summary>
        public void FillDsListView()
        {
            // Uses the filters built for this Generate run, including IsAggregate.
            DataTable dataTable = _presenter.GetReportService.GetDsByAccount(_filtersGroup);

            lvDS.Items.Clear();

            // The print view is loaded before the list; a null table would already fail here.
            UpdateReportViewerDS(dataTable);

            foreach (DataRow dataRow in dataTable.Rows)
            {
                ListViewItem lvItem = new ListViewItem(dataRow["ds_period"].ToString());

                // The service column width is set on every row; with no rows it keeps whatever
                // width it had before.
                if (!_filtersGroup.IsAggregate)
                {
                    lvItem.SubItems.Add(dataRow["ds_service"].ToString());
                    lvDS.Columns[1].Width = 180;
                }
                else
                {
                    lvItem.SubItems.Add("");
                    lvDS.Columns[1].Width = 0;
                }

                lvItem.SubItems.Add(Convert.ToDecimal(dataRow["ds_debit"].ToString()).ToString(@"F2"));
                lvItem.SubItems.Add(Convert.ToDecimal(dataRow["ds_credit"].ToString()).ToString(@"F2"));
                lvItem.SubItems.Add(Convert.ToDecimal(dataRow["ds_balance"].ToString()).ToString(@"F2"));
                lvItem.SubItems.Add(Convert.ToDecimal(dataRow["ds_zab_debit"].ToString()).ToString(@"F2"));
                lvItem.SubItems.Add(Convert.ToDecimal(dataRow["ds_zab_credit"].ToString()).ToString(@"F2"));
                lvItem.SubItems.Add(Convert.ToDecimal(dataRow["ds_balance_with_zab"].ToString()).ToString(@"F2"));

                lvDS.Items.Add(lvItem);

                lvItem.Group = lvDS.Groups[0];
            }

            // Totals row; the period and service cells stay blank.
            ListViewItem lvItemTotals = new ListViewItem("");
            lvItemTotals.SubItems.Add(""); //услуга

            decimal sumDSDebit = new decimal(0);
            decimal sumDSCredit = new decimal(0);
            decimal sumDSBalance = new decimal(0);
            decimal sumDSZabDebit = new decimal(0);
            decimal sumDSZabCredit = new decimal(0);
            decimal sumDSBalanceWithZab = new decimal(0);

            foreach (DataRow dataRow in dataTable.Rows)
            {
                sumDSDebit += Convert.ToDecimal(dataRow["ds_debit"]);
                sumDSCredit += Convert.ToDecimal(dataRow["ds_credit"]);
                sumDSBalance += Convert.ToDecimal(dataRow["ds_balance"]);
                sumDSZabDebit += Convert.ToDecimal(dataRow["ds_zab_debit"]);
                sumDSZabCredit += Convert.ToDecimal(dataRow["ds_zab_credit"]);
                sumDSBalanceWithZab += Convert.ToDecimal(dataRow["ds_balance_with_zab"]);
            }

            lvItemTotals.SubItems.Add(sumDSDebit.ToString(@"F2"));
            lvItemTotals.SubItems.Add(sumDSCredit.ToString(@"F2"));
            lvItemTotals.SubItems.Add(sumDSBalance.ToString(@"F2"));
            lvItemTotals.SubItems.Add(sumDSZabDebit.ToString(@"F2"));
            lvItemTotals.SubItems.Add(sumDSZabCredit.ToString(@"F2"));
            lvItemTotals.SubItems.Add(sumDSBalanceWithZab.ToString(@"F2"));
           
            lvDS.Items.Add(lvItemTotals);
            lvItemTotals.Group = lvDS.Groups[1];

            // Same shading rule as the statement list.
            foreach (ListViewItem li in lvDS.Items)
            {
                if (((li.Index % 2) == 0) && (li.Group == lvDS.Groups[0]))
                {
                    li.BackColor = Color.FromArgb(240, 240, 240);
                }
                else
                {
                    li.BackColor = Color.White;
                }
            }
        }

        #endregion
        #region Обработчики

        ///<summary>
        ///Event fired when btHide clicked
        ///</summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        ///<summary>
        ///Event fired when chbMonth_CheckedChanged
        ///</summary>
        private void chbMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (chbMonth.Checked)
            {
                // The pickers and the last-closing-date button are enabled and disabled together.
                dtpMonthStart.Enabled = dtpMonthEnd.Enabled = btnPeriodEnd2Lcd.Enabled = true;
            }
            else
            {
                dtpMonthStart.Enabled = dtpMonthEnd.Enabled = btnPeriodEnd2Lcd.Enabled = false;
                // Reset to the widest range, the same one IsValidateFilters uses while the box is
                // unchecked.
                _periodStart = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin;
                _periodEnd = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax;
            }
        }

        #region Установка режима просмотра до последней даты закрытия базы
        ///<summary>
        ///Event fired when btnPeriodEnd2Lcd pushed (Установка режима просмотра до последней даты закрытия базы)
        ///</summary>
        private void btnPeriodEnd2Lcd_Click(object sender, EventArgs e)
        {
            // Only the end month moves, to the heat region's last charge date; the start month is
            // left as it is.
            dtpMonthEnd.Value = _presenter.GetSettingService.GetHeatRegion().LastChargeDate;
        }
        #endregion

        #region Обработчики услуг
        private void cbServiceAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the all-services state to every item, so unchecking it also clears services
            // chosen through the heat filter.
            for (int index = 0; index < cbServiceList.Items.Count; index++)
            {
                cbServiceList.SetItemChecked(index, cbServiceAll.Checked);
            }
        }

        /// <summary>
        /// Changes only items whose id is in Service.ServiceIdHot; all others keep their state.
        /// </summary>
        private void cbServiceHot_CheckedChanged(object sender, EventArgs e)
        {
            for (int index = 0; index < cbServiceList.Items.Count; index++)
            {
                Service tmp = (Service)cbServiceList.Items[index];
                if (Service.ServiceIdHot.Contains(tmp.Id))
                {
                    cbServiceList.SetItemChecked(index, cbServiceHot.Checked);
                }
            }
        }

        private void cbCombineHotWater_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking acts: it checks the hot-water services. Unchecking leaves the list
            // unchanged, and the grouping itself comes from cbGroup index 2.
            if (cbCombineHotWater.Checked)
            {
                for (int index = 0; index < cbServiceList.Items.Count; index++)
                {
                    Service tmp = (Service)cbServiceList.Items[index];
                    if (Service.ServiceIdOfHotWater.Contains(tmp.Id))
                    {
                        cbServiceList.SetItemChecked(index, cbCombineHotWater.Checked);
                    }
                }
            }

        }
        #endregion

        #region Форматирование списка перерасчетов
        ///<summary>
        ///Row format handler for the charge and recalculation list
        ///</summary>
        private void dlvData_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Rows without a model are left as they are.
            if (e.Model == null)
            {
                return;
            }

            ChargeWithRecalculation rowData = (ChargeWithRecalculation)e.Model;
            // Colours rows by transaction type name; any other name keeps the grid's default
            // colours.
            switch (rowData.TransactiontypeName)
            {
                case "Перерасчет":
                    e.Item.BackColor = Prometheus.Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colRecalculation;
                    break;
                case "Начисление":
                    e.Item.BackColor = Prometheus.Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colCalculation;
                    break;
            }
        }
        #endregion

        #region Обработчик закладок
        ///<summary>
        ///Event handler - tab select
        ///</summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the duty or penalty tab regenerates it when the filters pass; without an
            // account this shows the validation warning on every switch to those tabs.
            if (tabControl.SelectedTab.Equals(tpDutyInfo))
            {
                if (IsValidateFilters())
                {
                    GenerateDutyInformation();
                }
                return;
            }

            if (tabControl.SelectedTab.Equals(tbPagePenalty))
            {
                if (IsValidateFilters())
                {
                    GeneratePenaltyInformation();
                }
                return;
            }
        }
        #endregion
        #endregion

        #region Методы

        private void GenerateDutyInformation()
        {
            // The preview is cleared and its bars hidden, so a run that produces nothing shows a
            // bare, empty preview.
            Cursor.Current = Cursors.WaitCursor;
            bool IsCreditOk = false;
            frvDutyInfo.Clear();
            frvDutyInfo.StatusbarVisible = false;
            frvDutyInfo.ToolbarVisible = false;
            frvDutyInfo.Refresh();
            // Added after validation because IsValidateFilters starts from a fresh filter object.
            _filtersGroup.HeatRegion = _presenter.GetSettingService.GetHeatRegion();

            // IsCreditOk reports whether the data could be produced; when it is false the method
            // returns silently.
            DataTable dt =
                _presenter.GetReportService.OverheadCostBalanceReport(_filtersGroup, out IsCreditOk);

            if (!IsCreditOk)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // A successful call with no rows shows an information message instead of an empty
            // report.
            if (IsCreditOk && dt.Rows.Count.Equals(0))
            {
                Cursor.Current = Cursors.Default;
                Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation("Информация о задолженности по госпошлине и прочих накладных расхдах отсутствует");
                return;
            }

            frrDutyInfo = new FastReport.Report();
            frrDutyInfo.Refresh();

            // The template is a manifest resource of the module assembly, loaded by file path from
            // the application base directory.
            System.IO.Stream inputStream = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream
                (ReportConstants.GetReportLocationFr("", "OverheadCostBalanceReport"));

            frrDutyInfo.Load(inputStream);
            // The dataset name "tabReport" must match the one used inside the template.
            frrDutyInfo.RegisterData(dt, "tabReport");
            frrDutyInfo.Preview = frvDutyInfo;
            // The toolbar and status bar come back only when Prepare succeeds, and the file name
            // then becomes the default save name.
            if (frrDutyInfo.Prepare())
            {
                frvDutyInfo.StatusbarVisible = true;
                frvDutyInfo.ToolbarVisible = true;
                frrDutyInfo.FileName = "Справка о госпошлине и судебных расходах";
                frrDutyInfo.ShowPrepared(false, this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears the three penalty grids and the penalty print preview; the duty preview and the
        /// other tabs are left alone.
        /// </summary>
        private void ClearPenaltyPage()
        {
            dlvPenaltyTurn.ClearObjects();
            dlvPenaltyStructure.ClearObjects();
            dlvPenaltyCalculations.ClearObjects();
            dlvPenaltyTurn.DataSource = null;
            dlvPenaltyStructure.DataSource = null;
            dlvPenaltyCalculations.DataSource = null;
            frvPenaltyInfo.Clear();
            frvPenaltyInfo.Refresh();
        }
        private void GeneratePenaltyInformation()
        {
            // A null table leaves the grid empty rather than keeping old rows.
            dlvPenaltyTurn.ClearObjects();
            DataTable dt = _presenter.GetPenaltyBalanceMonth(_filtersGroup);
            if (dt != null)
            {
                dlvPenaltyTurn.DataSource = dt;
            }

            dlvPenaltyStructure.ClearObjects();
            DataTable dtStruct = _presenter.GetPenaltyBalanceByMonth(_filtersGroup);
            if (dtStruct != null)
            {
                dlvPenaltyStructure.DataSource = dtStruct;
            }

            // Runs last because single-month mode reads the structure grid's selection, which must
            // belong to the freshly bound table.
            ShowPenaltyCalculations();
        }

        #region События грида активного тейба


        private void dlvPenaltyStructure_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }

            // The grids are bound to DataTables, so each model is a DataRowView.
            DataRowView rowData = (DataRowView)e.Model;

            // Rows whose isempty flag is false get the navy-on-floral-white style used by the
            // legend label5; all other rows keep the grid colour, as in label6.
            if (!DataRowExtension.GetBool(rowData.Row, "isempty").Value)
            {
                e.Item.ForeColor = Color.Navy;
                e.Item.BackColor = Color.FloralWhite;
            }

        }

        private void dlvPenaltyCalculations_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }

            DataRowView rowData = (DataRowView)e.Model;

            // Old calculations get the burlywood background that the legend label2 shows next to
            // the "new" sample in label3.
            if (rowData.Row.GetBool("old_data").Value)
            {
                e.Item.BackColor = System.Drawing.Color.BurlyWood;
            }

            // Share-based calculations are struck out in grey. This can combine with the old-data
            // background on the same row.
            if (rowData.Row.GetBool("calc_by_share").Value)
            {
                e.Item.Font = new Font(dlvPenaltyCalculations.Font.Name, dlvPenaltyCalculations.Font.Size, FontStyle.Strikeout);
                e.Item.ForeColor = Color.Gray;
            }
        }
        #endregion
        #region Cоздание печатных форм
        private void rbPenaltyCalc_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to rbPenaltyAll. Both radios share pnCalcMenu, so checking rbPenaltyMonth
            // unchecks rbPenaltyAll and still fires this handler.
            this.penInfoMode = rbPenaltyAll.Checked ? PenaltyInfoMode.pimAll : PenaltyInfoMode.pimOne;
            ShowPenaltyCalculations();
        }

        private void ShowPenaltyCalculations()
        {
            // && binds before ||. In pimAll mode the grid is always visible; in pimOne mode it is
            // visible only when a structure row is selected (index 0 or more), otherwise the hint
            // label shows.
            bool visibility = dlvPenaltyStructure.SelectedIndex >= 0 && this.penInfoMode.Equals(PenaltyInfoMode.pimOne) || this.penInfoMode.Equals(PenaltyInfoMode.pimAll);
            dlvPenaltyCalculations.Visible = visibility;
            lbPenaltyComment.Visible = !visibility;

            // Every exit path pairs this with EndUpdate, including the early return below.
            dlvPenaltyCalculations.BeginUpdate();
            dlvPenaltyCalculations.DataSource = null;
            dlvPenaltyCalculations.ClearObjects();

            DateTime tDate = new DateTime();
            if (this.penInfoMode.Equals(PenaltyInfoMode.pimOne))
            {
                // In single-month mode with no selected row the grid stays cleared and the hint
                // label explains what to do.
                if (dlvPenaltyStructure.SelectedItem == null)
                {
                    dlvPenaltyCalculations.EndUpdate();
                    return;
                }
                DataRowView dRowView = (DataRowView)dlvPenaltyStructure.SelectedItem.RowObject;
                // The month comes from the selected structure row's target_month and selects the
                // one-month overload below.
                tDate = dRowView.Row.GetDateTime("target_month").Value;
            }

            // pimAll loads every calculation for the filters; pimOne loads only those for tDate.
            DataTable dt = this.penInfoMode.Equals(PenaltyInfoMode.pimAll) ?
                            _presenter.GetPenaltyCalculations(_filtersGroup) : _presenter.GetPenaltyCalculations(_filtersGroup, tDate);

            if (dt != null)
            {
                dlvPenaltyCalculations.DataSource = dt;
            }

            dlvPenaltyCalculations.EndUpdate();
        }

        /// <summary>
        /// The rows are copied into a new table. Passing true sorts ascending by the column and
        /// false sorts descending. A table with no rows gives an empty table with the same
        /// columns, and a missing table gives null.
        /// </summary>
        private System.Data.DataTable DataTableSort(System.Data.DataTable table, string column, bool desc)
        {
            if (table == null)
            {
                return null;
            }

            if (table.Rows.Count == 0)
            {
                return table.Clone();
            }

            if (desc)
            {
                System.Data.DataRow[] ss = table.Select();

                // Values are compared with the default comparer for their type. The turn table is
                // passed here with true on monthdate, which puts the oldest month first.
                return ss.OrderBy(c => c[column]).CopyToDataTable();
            }

            System.Data.DataRow[] st = table.Select();
            return st.OrderByDescending(c => c[column]).CopyToDataTable();
        }

        #region События грида
        private void dlvPenaltyStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In pimAll mode the selection does not affect the calculations grid, so nothing is
            // reloaded.
            if (!this.penInfoMode.Equals(PenaltyInfoMode.pimAll))
            {
                ShowPenaltyCalculations();
            }
        }
        #endregion

        #region Нажатие на заголовки

        private void lbPenalty_MouseEnter(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            // Hover makes the link label bold; MouseLeave restores plain underline.
            lb.Font = new Font("Microsoft Sans Serif", 8, (FontStyle.Bold | FontStyle.Underline));
        }

        private void lbPenalty_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Underline);
        }

        private void GridLabel_Click(object sender, EventArgs e)
        {

            Label l = (Label)sender;
            // The Tag routes the click: "calculation" opens the action menu, "turn" prints the
            // turn table sorted by month, and any other tag prints the structure table as bound.
            string reportSource = (string)l.Tag;

            if (reportSource.Equals("calculation"))
            {
                ShowRefreshMenu();

            }
            else
            {
                DataTable table = reportSource.Equals("turn") ? DataTableSort((DataTable)dlvPenaltyTurn.DataSource, "monthdate", true) : (DataTable)dlvPenaltyStructure.DataSource;

                GenerateReport(table, reportSource);
            }
        }


        private void ShowRefreshMenu()
        {
            // A new menu is built on each click with three actions: print, refresh, and run
            // penalty charging.
            ContextMenuStrip cms = new ContextMenuStrip();
            //печатная форма
            System.Windows.Forms.ToolStripMenuItem item = new ToolStripMenuItem
            {
                Text = "Печатная форма содержимого"
            };
            item.Click += new EventHandler(mi_CalculationsPrintClick);
            cms.Items.Add(item);
            //обновить список
            item = new ToolStripMenuItem
            {
                Text = "Обновить содержимое"
            };
            item.Click += new EventHandler(mi_CalculationsRefreshClick);
            cms.Items.Add(item);
            //выполнить начисления
            item = new ToolStripMenuItem
            {
                Text = "Выполнить начисления пени"
            };
            item.Click += new EventHandler(mi_CalculationsStartClick);
            cms.Items.Add(item);

            //отобразить контекстное меню на гриде + 1px от левого нижнего угла
            cms.Show(lbPenaltyCalculations, new System.Drawing.Point(1, lbPenaltyCalculations.Height - 1));
        }


        private void mi_CalculationsPrintClick(object sender, EventArgs e)
        {
            // Prints whatever table the calculations grid currently holds, so in single-month mode
            // only that month is printed.
            GenerateReport((DataTable)dlvPenaltyCalculations.DataSource, "calculation");
        }
        private void mi_CalculationsRefreshClick(object sender, EventArgs e)
        {
            ShowPenaltyCalculations();
        }
        private void mi_CalculationsStartClick(object sender, EventArgs e)
        {
            // Filters are rebuilt first, so the calculation uses the current controls.
            if (!IsValidateFilters())
            {
                return;
            }

            if (Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowQuestion("Выполнить начисления пени?") == DialogResult.No)
            {
                return;
            }

            // After a successful run all three penalty grids are reloaded before the confirmation;
            // when it returns false nothing else happens here.
            if (_presenter.CalculatePenalty(_filtersGroup))
            {
                GeneratePenaltyInformation();
                Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowApply("Пени начислены");
            }

        }
        #endregion
        #region Кнопки печатной формы

        private void btPenPrintMenu_Click(object sender, EventArgs e)
        {
            // Acts only while the print tab is selected.
            if (!this.tcPenalty.SelectedTab.Equals(tpPenaltyPrint))
            {
                return;
            }

            string reportSource = (string)((Button)sender).Tag;
            // Tag routing: "turn" is sorted oldest month first, "structure" is taken as bound, and
            // anything else takes the calculations grid's table.
            DataTable table = reportSource.Equals("turn") ?
                DataTableSort((DataTable)dlvPenaltyTurn.DataSource, "monthdate", true) :
                reportSource.Equals("structure") ?
                (DataTable)dlvPenaltyStructure.DataSource : (DataTable)dlvPenaltyCalculations.DataSource;
            GenerateReport(table, reportSource);
        }
        private void btPenRefresh_Click(object sender, EventArgs e)
        {
            // Revalidation also rebuilds _filtersGroup, so a refresh always uses the current
            // filter controls.
            if (!IsValidateFilters())
            {
                return;
            }

            string reportSource = (string)((Button)sender).Tag;

            if (reportSource.Equals("turn"))
            {
                dlvPenaltyTurn.ClearObjects();
                DataTable dt = _presenter.GetPenaltyBalanceMonth(_filtersGroup);
                if (dt != null)
                {
                    dlvPenaltyTurn.DataSource = dt;
                }
                return;
            }

            if (reportSource.Equals("structure"))
            {
                dlvPenaltyStructure.ClearObjects();
                DataTable dt = _presenter.GetPenaltyBalanceByMonth(_filtersGroup);
                if (dt != null)
                {
                    dlvPenaltyStructure.DataSource = dt;
                }
                return;
            }

            if (reportSource.Equals("calculation"))
            {
                ShowPenaltyCalculations();
            }
        }


        private void GenerateReport(DataTable table, string mode)
        {
            // The preview is cleared before any check, so an early return leaves it empty.
            frvPenaltyInfo.Clear();
            frvPenaltyInfo.Refresh();

            if (!IsValidateFilters())
            {
                return;
            }

            DataTable accountInfo = _presenter.GetAccountAttributes(_filtersGroup);

            // With no account attributes there is nothing to put in the report header, so it
            // returns silently.
            if (accountInfo == null || accountInfo.Rows.Count <= 0)
            {
                return;
            }

            // Maps the mode to a template: "turn" and "structure" have their own templates, and
            // any other mode uses the calculations template.
            string reportSourceName = mode.Equals("turn") ?
                "PenaltyTurnByAccountReport" : mode.Equals("structure") ?
                "PenaltyStructureByAccountReport" : "PenaltyCalculationsByAccountReport";


            // When called from the information tab, the matching print button is selected so the
            // print tab shows which report is displayed.
            if (!this.tcPenalty.SelectedTab.Equals(this.tpPenaltyPrint))
            {
                if (mode.Equals("calculation"))
                {
                    btPenCalc.Select();
                }

                if (mode.Equals("structure"))
                {
                    btPenStruct.Select();
                }

                if (mode.Equals("turn"))
                {
                    btPenTurn.Select();
                }
            }

            ShowPenaltyReport(table, accountInfo, reportSourceName);
        }

        private void ShowPenaltyReport(DataTable table, DataTable accountInfo, string reportSourceName)
        {
            // Builds the address from the first attribute row as city, street, "дом" house and
            // "кв." flat, joined by commas.
            string accAddress = string.Format("{0}, {1}, дом {2}, кв. {3}",
                    DataRowExtension.GetString(accountInfo.Rows[0], "sity"),
                    DataRowExtension.GetString(accountInfo.Rows[0], "street"),
                    DataRowExtension.GetString(accountInfo.Rows[0], "house"),
                    DataRowExtension.GetString(accountInfo.Rows[0], "flat"));

            string accFio = DataRowExtension.GetString(accountInfo.Rows[0], "acc_fio");
            // Read from the filters, which GenerateReport has just validated.
            string accFullNumber = _filtersGroup.AccountFullNumber.FullNumberFormatted;

            frrPenaltyInfo = new FastReport.Report();
            frrPenaltyInfo.Refresh();

            System.IO.Stream inputStream = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream
                (ReportConstants.GetReportLocationFr("Penalty", reportSourceName));

            // A missing template resource ends the call with the preview cleared and the tab
            // unchanged.
            if (inputStream == null)
            {
                return;
            }

            frrPenaltyInfo.Load(inputStream);
            frrPenaltyInfo.RegisterData(table, "Table");
            // The template must declare parameters named AccountFio, AccountAddress and
            // AccountFullNumber.
            frrPenaltyInfo.Parameters.FindByName("AccountFio").AsString = accFio;
            frrPenaltyInfo.Parameters.FindByName("AccountAddress").AsString = accAddress;
            frrPenaltyInfo.Parameters.FindByName("AccountFullNumber").AsString = accFullNumber;
            frrPenaltyInfo.Preview = frvPenaltyInfo;
            if (frrPenaltyInfo.Prepare())
            {
                frrPenaltyInfo.ShowPrepared(false, this);
            }

            // Switches to the print tab after preparing, so a click on the information tab lands
            // on the result.
            if (!this.tcPenalty.SelectedTab.Equals(tpPenaltyPrint))
            {
                this.tcPenalty.SelectedTab = tpPenaltyPrint;
            }
        }
        #endregion

        #endregion

        void dlvData_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Runs because the designer turns on UseCellFormatEvents for dlvData.
            switch (e.Column.AspectName)
            {
                case ("QuotaQuantity"):
                case ("ServiceQuantity"):
                    {
                        // A boxed decimal compares by value, so 0m and 0.00000000m both count as
                        // zero and show blank; other values show eight decimals, for example 1.5
                        // as 1.50000000.
                        e.SubItem.Text = e.CellValue.Equals(0.00000000m) ? string.Empty : ((decimal)e.CellValue).ToString("N8");
                        break;
                    }
            }

            if (e.Column.AspectName.Equals("Amount") || e.Column.AspectName.Equals("SumAmount4Month"))
            {
                // Negative amounts and monthly totals are drawn in red; other values keep their
                // colour.
                e.SubItem.ForeColor = ((decimal)e.CellValue) < 0.00m ? Color.Red : e.SubItem.ForeColor;
            }
        }
        #endregion

        #region Перерасчет (закладка: Начисление + Перераачеты)


        private void btnChargeRecalculation_Click(object sender, EventArgs e)
        {
            // Validation rebuilds the filters and warns when no account or service is chosen; in
            // that case the grid is left as it was.
            if (IsValidateFilters())
            {
                Cursor.Current = Cursors.WaitCursor;

                List<ChargeWithRecalculation> list = _presenter.GetBankService.GetChargeWithRecalculations(_filtersGroup);

                dlvData.BeginUpdate();
                dlvData.Items.Clear();
                // A null list leaves the grid empty after the clear above.
                if (list != null)
                {
                    dlvData.Objects = list;
                }
                // Columns are sized to their header text, not to their contents.
                dlvData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                dlvData.EndUpdate();
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// pimAll shows every penalty calculation; pimOne shows only the month selected in the
        /// structure grid.
        /// </summary>
        private enum PenaltyInfoMode
        {
            pimAll = 0,
            pimOne = 1
        }
    }
}
