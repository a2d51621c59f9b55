/*
 * Collects filters for two payment-collection reports, hands them to the presenter and shows the
 * returned data in an embedded local report. The Presenter setter runs before OnLoad, which uses
 * _presenter to get services and the last charge date, sets default periods and fills the combo
 * boxes. btnGenerate_Click copies control values into the shared _filtersGroup, validates them in
 * IsValidateFilters, picks a report name and asks the presenter for data. UpdateReportViewer then
 * loads a DataSet into the viewer, using the report name, save name and periods stored by the last
 * generate click.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using System;
using System.Data;
using System.Windows.Forms;
using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Utility = Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAccumulationView
{
    /// <summary>
    ///     Вьюха формирования отчётов для анализа сбора платежей
    /// </summary>
    [SmartPart]
    public partial class PaymentAccumulationView : PrometheusView, IPaymentAccumulationView
    {
        #region [+] Fields

        /// <summary>
        /// Last charge date from the settings service, read once in OnLoad and used only to derive
        /// the default periods.
        /// </summary>
        private DateTime _lcd;

        /// <summary>Презентатор вьюхи</summary>
        private PaymentAccumulationViewPresenter _presenter;
        /// <summary>
        /// Set by btnGenerate_Click and used twice in UpdateReportViewer: as the key for the
        /// embedded report location and as the data source name for table 0. The report
        /// definition's dataset name must therefore equal this string.
        /// </summary>
        private string _requestedReportName = ""; //for report selection
        /// <summary>
        /// Suffix of the report's DisplayName; UpdateReportViewer prefixes it with the heat region
        /// code.
        /// </summary>
        private string _reportSaveAsName = ""; //for default report name
        /// <summary>
        /// One instance is reused across clicks, so each generate overwrites its fields.
        /// PhysicalFilter is set separately by the physical-group combo event, not during
        /// validation.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        #endregion

        #region [+] Ctor, Property

        /// <summary>
        ///     Конструктор
        /// </summary>
        public PaymentAccumulationView()
        {
            InitializeComponent();
        }

        /// <summary>Презентатор вьюхи</summary>
        [CreateNew]
        public PaymentAccumulationViewPresenter Presenter
        {
            // Setter only; [CreateNew] lets ObjectBuilder inject a new presenter. The presenter
            // gets this view through its View property. This must happen before OnLoad, which
            // calls _presenter directly.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        #region [+] IPaymentAccumulationView Members

        /// <summary>
        /// Expects at least two tables: table 0 holds the report rows and table 1 is bound as
        /// "tCommon". Any exception, including a missing table, is shown through Informant rather
        /// than thrown to the caller.
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Reset clears the previous run's report and data sources, so the two Add calls
                // below do not pile up across runs.
                reportViewer.Reset();

                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Payment",
                                                                                     _requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
                // Payment periods are the charge periods shifted one month later. Example: charge
                // period 1 from 01-2023 to 05-2023 gives payment_period1 " с 02-2023 по 06-2023".
                reportViewer.LocalReport.SetParameters(new[]
                {
                    new ReportParameter("charge_period1", " с " + _filtersGroup.PeriodStart.ToString("MM-yyyy") + " по " + _filtersGroup.PeriodEnd.ToString("MM-yyyy")),
                    new ReportParameter("charge_period2", " с " + _filtersGroup.PeriodStart2.ToString("MM-yyyy") + " по " + _filtersGroup.PeriodEnd2.ToString("MM-yyyy")),
                    new ReportParameter("payment_period1", " с " + _filtersGroup.PeriodStart.AddMonths(1).ToString("MM-yyyy") + " по " + _filtersGroup.PeriodEnd.AddMonths(1).ToString("MM-yyyy")),
                    new ReportParameter("payment_period2", " с " + _filtersGroup.PeriodStart2.AddMonths(1).ToString("MM-yyyy") + " по " + _filtersGroup.PeriodEnd2.AddMonths(1).ToString("MM-yyyy"))
                });

                reportViewer.RefreshReport();
                // Set after RefreshReport. The region code from the settings service plus
                // _reportSaveAsName form the report's display name.
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                // Replaces the PageWidth zoom set in the designer with a fixed 100 percent.
                reportViewer.ZoomMode = ZoomMode.Percent;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception e1)
            {
                Informant.ShowError(e1);
            }
        }

        #endregion

        #region [+] Handlers

        /// <summary>
        ///     Загрузка вьюхи
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;


            // OnViewReady runs before the settings service is read for the last charge date.
            _presenter.OnViewReady();
            _lcd = _presenter.GetSettingService.GetLastChargeDate;

            // The limits are set on all four pickers before their default values are assigned
            // below.
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStart1);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStart2);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEnd1);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEnd2);
            // Period 1 starts on January 1 of the year before the last charge date and spans four
            // months; period 2 is the same window one year later. Example: last charge date in
            // March 2024 gives 01.01.2023–01.05.2023 and 01.01.2024–01.05.2024.
            dtPeriodStart1.Value = new DateTime(_lcd.AddYears(-1).Year, 1, 1);
            dtPeriodEnd1.Value = dtPeriodStart1.Value.AddMonths(4);
            dtPeriodStart2.Value = dtPeriodStart1.Value.AddYears(1);
            dtPeriodEnd2.Value = dtPeriodEnd1.Value.AddYears(1);

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Selects the second physical type, so GetPhysicalTypes must return at least two
            // items. Setting the index raises cbPhysicalGroup_SelectedIndexChanged, which stores
            // the filter in _filtersGroup.
            cbPhysicalGroup.SelectedIndex = 1;

            cbReportType.Items.Add(Utility.Reports.PaymentAccumulation);
            cbReportType.Items.Add(Utility.Reports.HonestAccountByPayment);
            // Raises cbReportType_SelectedIndexChanged, which sets which controls are enabled for
            // the first report type.
            cbReportType.SelectedIndex = 0;

            cbGroupType.Items.Add(Utility.Filters.GroupByHeatregion);
            cbGroupType.Items.Add(Utility.Filters.GroupByAddressGroup);
            cbGroupType.Items.Add(Utility.Filters.GroupByAddressPlace);
            cbGroupType.Items.Add(Utility.Filters.GroupByAddressHouse);
            cbGroupType.Items.Add(Utility.Filters.GroupByAccount);
            // Index 0 makes heat-region grouping the default. It matches the final else branch in
            // btnGenerate_Click, which uses the heat region report.
            cbGroupType.SelectedIndex = 0;

            // The services are assigned before rbAddressGroup is checked. Checking it raises its
            // handler, which enables addressGroupPanel1 and focuses it.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
            // Neither radio button is checked in the designer, so this line is what disables
            // accountPicker1 at start.
            rbAddressGroup.Checked = true;
        }

        #endregion
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Report type, grouping and subsidy flag are copied before validation, because
            // IsValidateFilters reads ReportType when checking the periods.
            Cursor.Current = Cursors.WaitCursor;
            _filtersGroup.ReportType = cbReportType.SelectedItem.ToString();
            _filtersGroup.ReportGroupType = cbGroupType.SelectedItem.ToString();
            _filtersGroup.IsExceptSubsidyPayment = cbExceptSubsidy.Checked;
            if (IsValidateFilters())
            {
                // Honest-account reports always use the account-level report, whatever the
                // grouping. For PaymentAccumulation the grouping picks the report, and any other
                // grouping falls back to the heat region report.
                if (_filtersGroup.ReportType == Utility.Reports.HonestAccountByPayment)
                {
                    _requestedReportName = "HonestAccountByPayment_Account";
                }
                else if (_filtersGroup.ReportGroupType == Utility.Filters.GroupByAccount)
                {
                    _requestedReportName = "PaymentAccumulation_Account";
                }
                else if (_filtersGroup.ReportGroupType == Utility.Filters.GroupByAddressHouse)
                {
                    _requestedReportName = "PaymentAccumulation_House";
                }
                else if (_filtersGroup.ReportGroupType == Utility.Filters.GroupByAddressPlace)
                {
                    _requestedReportName = "PaymentAccumulation_Place";
                }
                else if (_filtersGroup.ReportGroupType == Utility.Filters.GroupByAddressGroup)
                {
                    _requestedReportName = "PaymentAccumulation_PathName";
                }
                else
                {
                    _requestedReportName = "PaymentAccumulation_HeatRegion";
                }
                _filtersGroup.ReportTitleName = _filtersGroup.ReportType + " " + _filtersGroup.ReportGroupType;
                if (_filtersGroup.ReportType == Utility.Reports.HonestAccountByPayment)
                {
                    // Save name for the honest report: the grouping text passed through
                    // UppercaseFirstForAll, then ".за" and period 1 in MM-yyyy form.
                    _reportSaveAsName = string.Format("{0}.за{1}_{2}",
                        Utility.UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportGroupType, ' ', true),
                        _filtersGroup.PeriodStart.ToString("MM-yyyy"),
                        _filtersGroup.PeriodEnd.ToString("MM-yyyy"));
                    // The note joins Address and AddressGroup; IsValidateFilters empties one of
                    // the two. The checkbox text is appended only when subsidies are excluded.
                    string note = string.Format("{0}{1}; {2}; за период с {3} по {4}; {5}={6};{7}", _filtersGroup.Address,
                        _filtersGroup.AddressGroup, _filtersGroup.PhysicalFilter.ToString(),
                        dtPeriodStart1.Value.ToShortDateString(), dtPeriodEnd1.Value.ToShortDateString(),
                        labelMonthCount.Text, nudMonthCount.Value,
                        cbExceptSubsidy.Checked ? (cbExceptSubsidy.Text) : "");
                    _presenter.GetHonestAccountByPayment(_filtersGroup, note);
                }
                else
                {
                    // Save name covers both periods, followed by the checkbox text when subsidies
                    // are excluded, otherwise by an empty string.
                    _reportSaveAsName = string.Format("{0}.за{1}_{2}и_за{3}_{4} {5}",
                        Utility.UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportGroupType, ' ', true),
                        _filtersGroup.PeriodStart.ToString("MM-yyyy"),
                        _filtersGroup.PeriodEnd.ToString("MM-yyyy"),
                        _filtersGroup.PeriodStart2.ToString("MM-yyyy"),
                        _filtersGroup.PeriodEnd2.ToString("MM-yyyy"),
                        cbExceptSubsidy.Checked ? (cbExceptSubsidy.Text) : "");
                    _presenter.GetPaymentAccumulation(_filtersGroup);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection stores a new default PhysicalFilter.
            _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem != null ? (PhysicalFilter)cbPhysicalGroup.SelectedItem : new PhysicalFilter();
        }

        /// <summary>
        /// Gathers every error into one message and shows a single warning. It also writes the
        /// address, heat region, month count and periods into _filtersGroup, even when it returns
        /// false.
        /// </summary>
        private bool IsValidateFilters()
        {
            var msg = string.Empty;

            // Address and address group are mutually exclusive: the branch not in use is cleared,
            // so later string formats see only one.
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    msg += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    msg += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            // Period 1 is checked for both known report types. Period 2 is checked for any report
            // type, even while its pickers are disabled.
            if ((_filtersGroup.ReportType == Utility.Reports.PaymentAccumulation && dtPeriodStart1.Value > dtPeriodEnd1.Value)
                || dtPeriodStart2.Value > dtPeriodEnd2.Value
                || _filtersGroup.ReportType == Utility.Reports.HonestAccountByPayment && dtPeriodStart1.Value > dtPeriodEnd1.Value)
            {
                msg += Utility.Filters.GetErrorTextIfDateReplaced();
            }
            // The decimal value is cast to int; the designer limits the control to 0–300. Date
            // removes the time part from each picker value.
            _filtersGroup.MonthCount = (int)nudMonthCount.Value;
            _filtersGroup.PeriodStart = dtPeriodStart1.Value.Date;
            _filtersGroup.PeriodStart2 = dtPeriodStart2.Value.Date;
            _filtersGroup.PeriodEnd = dtPeriodEnd1.Value.Date;
            _filtersGroup.PeriodEnd2 = dtPeriodEnd2.Value.Date;

            if (!string.IsNullOrEmpty(msg))
            {
                Informant.ShowWarning(msg);
                return false;
            }
            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set; the
            // early return makes only the newly checked one act.
            if (!rbAddress.Checked) return;
            SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
            accountPicker1.SetAccountNumberFocus();
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbAddressGroup.Checked) return;
            SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
            addressGroupPanel1.Focus();
        }

        /// <summary>
        /// Enables only the input that matches the chosen radio button.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PaymentAccumulation uses grouping and a second period but no month count. The other
            // report type reverses all three.
            if (cbReportType.SelectedItem == Utility.Reports.PaymentAccumulation)
            {
                cbGroupType.Enabled = dtPeriodStart2.Enabled = dtPeriodEnd2.Enabled = true;
                nudMonthCount.Enabled = false;
            }
            else
            {
                cbGroupType.Enabled = dtPeriodStart2.Enabled = dtPeriodEnd2.Enabled = false;
                nudMonthCount.Enabled = true;
            }
        }
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            // The honest-account report shows its selection rules; any other type shows only its
            // name.
            if (cbReportType.SelectedItem == Utility.Reports.HonestAccountByPayment)
                Informant.ShowInformation(cbReportType.SelectedItem.ToString(),
                    "Отчёт '" + cbReportType.SelectedItem + "' должен формироваться с учетом условий:" + Environment.NewLine
                  + "1. Открытый лицевой счёт с наличием включенной услуги и «ненулевым» начислением не менее чем за 1 из анализируемых месяцев (с возможностью корректировки минимального количества начисленных месяцев);" + Environment.NewLine
                  + "2. Сальдо на 1 число месяца, следующего за анализируемым, меньше либо равно (начислению+перерасчеты) за анализируемый месяц; " + Environment.NewLine
                  + "3. Если сальдо за анализируемый месяц больше 0, оплата, гасящая сальдо не менее чем в полном объёме, - не позднее 15 числа месяца, следующего за анализируемым;" + Environment.NewLine
                  + "4. Отсутствие на лицевом счёте непогашенной пени на последний месяц анализируемого периода.");
            else
                Informant.ShowInformation(cbReportType.SelectedItem.ToString(),
                    "Отчёт '" + cbReportType.SelectedItem + "'");
        }
    }
}
