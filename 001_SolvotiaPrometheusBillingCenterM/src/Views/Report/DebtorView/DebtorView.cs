/*
 * Builds and previews a debtor report from filters chosen on a WinForms view. OnLoad fills the
 * filter controls with their defaults, and the selection handlers keep the panels and numeric
 * fields enabled or disabled to match. btnGenerate_Click calls IsValidateFilters, which copies
 * address and numeric input into the fields. It then packs everything into a new FiltersGroup,
 * asks the presenter's report service for a DataTable, and loads an embedded FastReport template
 * into previewControl1. The presenter is injected through the Presenter setter and must be present
 * before OnLoad, since its services are used there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using FastReport;
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorView
{
    [SmartPart()]
    public class DebtorView : Infrastructure.Interface.PrometheusView, IDebtorView
    {
        #region Поля
        /// <summary>
        /// Replaced with a new Report on every generation; the last one stays bound to
        /// previewControl1 until the next run.
        /// </summary>
        private FastReport.Report reportFR;
        /// <summary>
        /// Only one of _address and _addressGroup is non-empty after validation, matching the
        /// checked radio button.
        /// </summary>
        private string _address;
        private string _addressGroup;
        /// <summary>
        /// Taken from whichever address panel is active when IsValidateFilters runs. In address
        /// mode it is only updated when an address is selected.
        /// </summary>
        private HeatRegion _heatRegion;
        /// <summary>
        /// Set by cbPhysicalGroup_SelectedIndexChanged, which first fires when OnLoad selects index
        /// 0. Without that event it would stay unset.
        /// </summary>
        private PhysicalFilter _physicalFilter;
        /// <summary>
        /// Amount and month bounds are written by the TryParse calls in IsValidateFilters and read
        /// when the FiltersGroup is built.
        /// </summary>
        private decimal _debtMin;
        private decimal _debtMax;
        private int _debtMonthCountMin;
        private int _debtMonthCountMax;
        private DebtorViewPresenter _presenter;
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        /// <summary>
        /// Rebuilt from scratch on each successful generation, so no filter value from a previous
        /// run carries over.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        #endregion
        #region Конструкторы

        public DebtorView()
        {
            InitializeComponent();
        }
        #endregion
        #region PrometheusView

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // The presenter is notified before any control is filled, and its setting and picker
            // services are used right after.
            _presenter.OnViewReady();
            cbIncludeLastCharge.Checked = false;
            Base.ControlDateTimeLimitSet(dtDatePeriodStart);
            Base.ControlDateTimeLimitSet(dtDatePeriodEnd);
            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Selecting index 0 raises SelectedIndexChanged, which initialises _physicalFilter.
            cbPhysicalGroup.SelectedIndex = 0;
            dtDatePeriodStart.Value = new DateTime(2008, 3, 1);
            // The period end defaults to the first day of the month before the current one;
            // AddMonths(-1) also handles the January-to-December year change.
            dtDatePeriodEnd.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtShear.Value = DateTime.Now;
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = _presenter.GetAcccounPickerService;
            // The two grouping items must exist before cbReportType.SelectedIndex is set. Its
            // handler sets cbGroupType.SelectedIndex = 1, which needs at least two items.
            cbGroupType.Items.Add(Filters.GroupNothing);
            cbGroupType.Items.Add(Filters.GroupByDebtorType);
            cbGroupType.SelectedIndex = 1;
            cbReportType.Items.Add(Reports.DebtorReport);
            cbReportType.Items.Add(Reports.DebtorReportWithOffBalance);
            cbReportType.Items.Add(Reports.DebtorTypeReport);
            // Setting index 0 runs cbReportType_SelectedIndexChanged, which enables the
            // debtor-report filters and selects group-by-debtor-type.
            cbReportType.SelectedIndex = 0;
            cbIsGovernmentFilter.Items.AddRange(Base.GetGovernmentTypes());
            cbIsGovernmentFilter.SelectedIndex = 0;
            cbMultiFlatFilter.Items.AddRange(Base.FillBooleanFilters());
            cbMultiFlatFilter.SelectedIndex = 0;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
            // Checking the radio button raises rbAddress_CheckedChanged, which enables
            // addressPanel1 and disables addressGroupPanel1.
            rbAddress.Checked = true;
        }

        #endregion
        #region Обработка событий формы

        /// <summary>
        /// Report generation runs only when IsValidateFilters succeeds; otherwise the user has
        /// already seen the warning and nothing changes. Either branch registers a data table as
        /// "Balance" and a title table as "Common" in a freshly loaded template.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters())
            {
                
                // The shear date is both the "as of" date in the filter text and the suffix of the
                // save-as file name.
                DateTime dateCloseMonth = dtShear.Value;
                // Placeholder {11} puts the yyyy-MM-dd shear date right after the opening words.
                // The remaining pairs are label text followed by the control value, in the order
                // period, amount, month count, grouping, multi-flat, government.
                string textFilter = String.Format("Оплаты по состоянию на {11} {0}: {1} по {2}; {3}: от {4} до {5}; {6}: от {7} до {8}; {9} {10}; {12} {13}; {14} {15}",
                    labelDatePeriod.Text, dtDatePeriodStart.Value.ToString("yyyy-MM"), dtDatePeriodEnd.Value.ToString("yyyy-MM"),
                    labelDebtorAmount.Text, numDebtorAmountMin.Value, numDebtorAmountMax.Value, 
                    labelDebtorMonth.Text, numDebtorMonthMin.Value, numDebtorMonthMax.Value, 
                    labelGroupType.Text, cbGroupType.SelectedItem, dateCloseMonth.ToString("yyyy-MM-dd"),
                    lblMultiFlatFilter.Text, cbMultiFlatFilter.SelectedItem,
                    lblIsGovernmentFilter.Text, cbIsGovernmentFilter.SelectedItem);
                // The grouping text is appended only while cbGroupType is enabled. For report type
                // "A" with grouping "B" the title becomes "A , B". When grouping is disabled it is
                // "A " with a trailing space.
                string reportTitle = String.Format("{0} {1}", cbReportType.SelectedItem, cbGroupType.Enabled ? ", " + cbGroupType.SelectedItem : "");
                _filtersGroup = new FiltersGroup();
                _filtersGroup.ReportTitleName = reportTitle;
                _filtersGroup.Address = _address;
                _filtersGroup.AddressGroup = _addressGroup;
                _filtersGroup.Month = dtDatePeriodEnd.Value;
                _filtersGroup.HeatRegion = _heatRegion;
                _filtersGroup.PhysicalFilter = _physicalFilter;
                _filtersGroup.GovernmentFilter = (GovernmentFilter)cbIsGovernmentFilter.SelectedItem;
                _filtersGroup.IsIncludeLastCharge = cbIncludeLastCharge.Checked;
                _filtersGroup.PeriodStart = dtDatePeriodStart.Value;
                _filtersGroup.PeriodEnd = dtDatePeriodEnd.Value;
                _filtersGroup.DateShear = dateCloseMonth;
                _filtersGroup.DebtMin = _debtMin;
                _filtersGroup.DebtMax = _debtMax;
                _filtersGroup.DebtMonthCountMin = _debtMonthCountMin;
                _filtersGroup.DebtMonthCountMax = _debtMonthCountMax;
                // Holds the selected grouping text, which is used to pick between aggregated and
                // per-account output.
                _filtersGroup.ReportType = cbGroupType.SelectedItem.ToString();
                _filtersGroup.Tuning = "";
                _filtersGroup.UserName = Environment.UserName;
                // The string cast makes == a value comparison, so the flag is true only for the
                // off-balance debtor report.
                _filtersGroup.WithOffBalance = (string)cbReportType.SelectedItem == Reports.DebtorReportWithOffBalance;
                _filtersGroup.IsMultiflat =Base.GetBooleanFilters( cbMultiFlatFilter);
                // The title is passed to UtilityBillingCenter.UppercaseFirstForAll with a space
                // separator, and then "на" and the shear date are appended without spaces.
                _reportSaveAsName = String.Format("{0}на{1}", UtilityBillingCenter.UppercaseFirstForAll(reportTitle, ' ', true), dateCloseMonth.ToString("yyyy-MM-dd"));
                // Receives the completed filter set before either report query runs.
                _presenter.GetSettingService.DsUpdateAddress(_filtersGroup);
                // The two debtor report types share the GetDebtorAggregate path. The else branch
                // serves the remaining debtor-type report.
                if ((cbReportType.SelectedItem == Reports.DebtorReport) || (cbReportType.SelectedItem == Reports.DebtorReportWithOffBalance))
                {
                    //отображение отчета
                    if (cbGroupType.SelectedItem.ToString() == Filters.GroupByDebtorType)
                        _requestedReportName = "DebtorAggregate";
                    else
                        _requestedReportName = "DebtorAccount";

                    // какие фильтры в данном отчете не участвующие в _filtersGroup
                    _filtersGroup.AccountFullnumberList = new string[] { };
                    // Empty lists and the "All" values keep these filters from narrowing the
                    // aggregate query.
                    _filtersGroup.DebitTypeList = new List<DebitType>();
                    _filtersGroup.AccountStatus = FilterAccountStatus.AccountAll;
                    _filtersGroup.AccountsParam = AccountsParam.All;
                    string totalDebt;
                    // Its rows become the template's "Balance" data source; the title and filter
                    // text go to "Common".
                    DataTable dt = _presenter.GetReportService.GetDebtorAggregate(_filtersGroup, out totalDebt);
                    DataTable dtReport = ReportCommonTable.GetFastReportTitleAndFilters(_filtersGroup.ReportTitleName, textFilter);

                    reportFR = new FastReport.Report();
                    reportFR.Refresh();
                    string nameRequestedReport = ReportConstants.GetReportLocationFr("Debtor", _requestedReportName);
                    // The template is an embedded resource. Assembly.LoadFrom loads the DLL from
                    // the application's base directory. GetManifestResourceStream
                    // returns null when the name from GetReportLocationFr does not match a
                    // resource.
                    Stream streamReport = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(nameRequestedReport);
                    reportFR.Load(streamReport);
                    // The names "Balance" and "Common" must match the data source names inside the
                    // template, or its bands find no data.
                    reportFR.RegisterData(dt, "Balance");
                    reportFR.RegisterData(dtReport, "Common");
                    reportFR.Preview = previewControl1;
                    // The file name used for saving from the preview is the region code, an
                    // underscore, and _reportSaveAsName.
                    reportFR.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                    // ShowPrepared is called only when Prepare returns true; otherwise the preview
                    // keeps its previous content.
                    if (reportFR.Prepare())
                    {
                        reportFR.ShowPrepared(false, this);
                    }

                }
                else
                {
                    if (cbGroupType.SelectedItem.ToString() == Filters.GroupByDebtorType)
                        _requestedReportName = "DebitTypeFromMbByAccountGroupType";
                    else
                        _requestedReportName = "DebitTypeFromMbByAccount";
                    // The debit-type query gets the whole FiltersGroup, including the fields the
                    // debtor branch would have reset, as filled above.
                    DataTable dt = _presenter.GetReportService.GetDebitTypeFromMbByAccount(_filtersGroup);
                    // The title here is the report title plus the end month as a short date, with
                    // no filter summary, unlike the debtor branch.
                    DataTable dtReport = ReportCommonTable.GetFastReportTitle(_filtersGroup.ReportTitleName + " за " + _filtersGroup.Month.ToShortDateString());

                    reportFR = new FastReport.Report();
                    reportFR.Refresh();
                    string nameRequestedReport = ReportConstants.GetReportLocationFr("Debtor", _requestedReportName);
                    Stream streamReport = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(nameRequestedReport);
                    reportFR.Load(streamReport);
                    reportFR.RegisterData(dt, "Balance");
                    reportFR.RegisterData(dtReport, "Common");
                    reportFR.Preview = previewControl1;
                    reportFR.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                    if (reportFR.Prepare())
                    {
                        reportFR.ShowPrepared(false, this);
                    }
                }

            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Collects every problem into one text so the user sees all errors in a single warning,
        /// then returns false. Numeric values are parsed from the controls' Text with the current
        /// culture; a failed parse leaves the matching field at 0.
        /// </summary>
        private bool IsValidateFilters()
        {
            string errorText = "";
            // Both address strings are cleared first so a value from the inactive mode is never
            // sent.
            _address = _addressGroup = "";
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _address = addressPanel1.SelectedText;
                    _heatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                    errorText += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
            }
            else if (rbAddressGroup.Checked)
            {
                // Group mode reads the heat region even when no group is selected; the empty text
                // is reported as an error below.
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _heatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_addressGroup))
                    errorText += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }
         
            _debtMin = 0;
            _debtMax = 1000000;
            _debtMonthCountMin = 0;
            _debtMonthCountMax = 255;
            if (!decimal.TryParse(numDebtorAmountMax.Text, out _debtMax))
            {
                errorText += string.Format("Некорректно указана максимальная сумма долга{0}", "\r\n");
            }

            if (!decimal.TryParse(numDebtorAmountMin.Text, out _debtMin))
            {
                errorText += string.Format("Некорректно указана минимальная сумма долга{0}", "\r\n");
            }

            if (!int.TryParse(numDebtorMonthMin.Text, out _debtMonthCountMin))
            {
                errorText += string.Format("Некорректно указано минимальное количество месяцев дебиторской задолженности (должно быть натуральное число){0}", "\r\n");
            }

            if (!int.TryParse(numDebtorMonthMax.Text, out _debtMonthCountMax))
            {
                errorText += string.Format("Некорректно указано максимальное количество месяцев дебиторской задолженности (должно быть натуральное число){0}", "\r\n");
            }
            if (!string.IsNullOrEmpty(errorText))
            {
                Informant.ShowWarning(errorText, Infrastructure.Components.ButtonsSet.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The null check covers moments when the list has no selection, so the last valid filter
        /// is kept.
        /// </summary>
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPhysicalGroup.SelectedItem != null)
                _physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked; the guard makes only the
            // newly checked button act.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressPanel1.Focus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }
        }

        /// <summary>
        /// Enables exactly the panel that matches the checked button, so only one address source
        /// can be edited.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        /// <summary>
        /// The amount, month, period-start, last-charge and shear controls stay usable only for the
        /// two debtor reports. Grouping is locked only for the off-balance report; any other choice
        /// resets grouping to index 1, group by debtor type.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool visibleControl = ( (string)cbReportType.SelectedItem == Reports.DebtorReport ||
                                    (string)cbReportType.SelectedItem == Reports.DebtorReportWithOffBalance );
            numDebtorAmountMin.Enabled = visibleControl;
            numDebtorAmountMax.Enabled = visibleControl;
            numDebtorMonthMin.Enabled = visibleControl;
            numDebtorMonthMax.Enabled = visibleControl;
            dtDatePeriodStart.Enabled = visibleControl;
            cbIncludeLastCharge.Enabled = visibleControl;
            dtShear.Enabled = visibleControl;
            cbGroupType.Enabled = (string)cbReportType.SelectedItem != Reports.DebtorReportWithOffBalance;
            if ((string)cbReportType.SelectedItem != Reports.DebtorReportWithOffBalance)
                cbGroupType.SelectedIndex = 1;
        }

        private void btnFilterCounMonthHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation(labelDebtorMonth.Text, "Это количество месяцев за период с саммого раннего месяца долга по текущую дату");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void btnMultiFlatFilterHelp_Click(object sender, EventArgs e)
        {
            // Environment.NewLine fills {0}, so each {0}{0} pair produces a blank line between the
            // numbered paragraphs.
            Informant.ShowInformation("Отбор по многоквартирности", String.Format("1. Лицевые, описание дома которых отсутствует (в \"Справочники -> Редактор описания дома\"), в отчет не попадут вне зависимости от выбранного фильтра{0}{0}" +
                "2. Для информации о домах, описание которых отсутствует,{0}необходимо сформировать \"Отчет о количестве квартир по домам\"{0}в генераторе отчетов (поле \"Дом многоквартирный\" для таких домов будет пустым){0}{0}" +
                "Далее необходимо добавить отсутствующее описание дома и сформировать отчет заново",  Environment.NewLine));
        }

        private void btnIsGovernmentFilterHelp_Click(object sender, EventArgs e)
        {
             Informant.ShowInformation("Отбор по признаку \"Незаселенный жилой фонд\"", "Признак \"Незаселенный жилой фонд\" присваивается физ. лицу\r\nна форме \"Справочники -> Физ. лица\" (флаг \"государственный орган управления\")");
        }
        #endregion 
       
        #region Дизайнер
        private System.ComponentModel.IContainer components = null;
        private OpenFileDialog ofdSocPaymentWays;
        private FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DateTimePicker dtDatePeriodStart;
        private System.Windows.Forms.Label labelDatePeriod;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDebtorMonth;
        private System.Windows.Forms.Label labelDebtorAmount;
        private System.Windows.Forms.DateTimePicker dtDatePeriodEnd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorAmountMin;
        private System.Windows.Forms.Label label13;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorMonthMax;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorMonthMin;
        private System.Windows.Forms.Label label12;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorAmountMax;
        private System.Windows.Forms.CheckBox cbIncludeLastCharge;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Label labelShear;
        private System.Windows.Forms.DateTimePicker dtShear;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Button btnFilterCounMonthHelp;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label lblMultiFlatFilter;
        private System.Windows.Forms.ComboBox cbMultiFlatFilter;
        private System.Windows.Forms.Button btnMultiFlatFilterHelp;
        private FastReport.Preview.PreviewControl previewControl1;
        private System.Windows.Forms.ComboBox cbIsGovernmentFilter;
        private System.Windows.Forms.Label lblIsGovernmentFilter;
        private System.Windows.Forms.Button btnIsGovernmentFilterHelp;

        /// <summary>
        /// The presenter is disposed together with the designer components, because the view holds
        /// the only reference the setter received.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The month spinners allow 0–301 (max, default 255) and 0–300 (min,
        /// default 1). The amount max allows 0–99999999 (default 1000000). The amount min's Minimum
        /// has the decimal sign flag set, so it accepts negative values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ofdSocPaymentWays = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtDatePeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelDatePeriod = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnIsGovernmentFilterHelp = new System.Windows.Forms.Button();
            this.lblIsGovernmentFilter = new System.Windows.Forms.Label();
            this.cbIsGovernmentFilter = new System.Windows.Forms.ComboBox();
            this.btnMultiFlatFilterHelp = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.lblMultiFlatFilter = new System.Windows.Forms.Label();
            this.cbMultiFlatFilter = new System.Windows.Forms.ComboBox();
            this.btnFilterCounMonthHelp = new System.Windows.Forms.Button();
            this.labelShear = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.dtShear = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.cbIncludeLastCharge = new System.Windows.Forms.CheckBox();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.numDebtorMonthMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.numDebtorMonthMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.numDebtorAmountMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numDebtorAmountMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtDatePeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.labelDebtorMonth = new System.Windows.Forms.Label();
            this.labelDebtorAmount = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(6, 191);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "по";
            // 
            // dtDatePeriodStart
            // 
            this.dtDatePeriodStart.CustomFormat = "MMMM yyyy";
            this.dtDatePeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDatePeriodStart.Location = new System.Drawing.Point(188, 72);
            this.dtDatePeriodStart.Name = "dtDatePeriodStart";
            this.dtDatePeriodStart.ShowUpDown = true;
            this.dtDatePeriodStart.Size = new System.Drawing.Size(105, 20);
            this.dtDatePeriodStart.TabIndex = 2;
            this.dtDatePeriodStart.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // labelDatePeriod
            // 
            this.labelDatePeriod.AutoSize = true;
            this.labelDatePeriod.Location = new System.Drawing.Point(6, 75);
            this.labelDatePeriod.Name = "labelDatePeriod";
            this.labelDatePeriod.Size = new System.Drawing.Size(141, 13);
            this.labelDatePeriod.TabIndex = 17;
            this.labelDatePeriod.Text = "Период обработки данных";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnIsGovernmentFilterHelp);
            this.groupBox2.Controls.Add(this.lblIsGovernmentFilter);
            this.groupBox2.Controls.Add(this.cbIsGovernmentFilter);
            this.groupBox2.Controls.Add(this.btnMultiFlatFilterHelp);
            this.groupBox2.Controls.Add(this.btHide);
            this.groupBox2.Controls.Add(this.lblMultiFlatFilter);
            this.groupBox2.Controls.Add(this.cbMultiFlatFilter);
            this.groupBox2.Controls.Add(this.btnGenerate);
            this.groupBox2.Controls.Add(this.btnFilterCounMonthHelp);
            this.groupBox2.Controls.Add(this.labelShear);
            this.groupBox2.Controls.Add(this.labelReportType);
            this.groupBox2.Controls.Add(this.dtShear);
            this.groupBox2.Controls.Add(this.addressGroupPanel1);
            this.groupBox2.Controls.Add(this.rbAddressGroup);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cbReportType);
            this.groupBox2.Controls.Add(this.cbIncludeLastCharge);
            this.groupBox2.Controls.Add(this.labelGroupType);
            this.groupBox2.Controls.Add(this.numDebtorMonthMax);
            this.groupBox2.Controls.Add(this.labelPhysicalGroup);
            this.groupBox2.Controls.Add(this.numDebtorMonthMin);
            this.groupBox2.Controls.Add(this.cbGroupType);
            this.groupBox2.Controls.Add(this.cbPhysicalGroup);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.addressPanel1);
            this.groupBox2.Controls.Add(this.rbAddress);
            this.groupBox2.Controls.Add(this.numDebtorAmountMax);
            this.groupBox2.Controls.Add(this.numDebtorAmountMin);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.dtDatePeriodEnd);
            this.groupBox2.Controls.Add(this.labelDatePeriod);
            this.groupBox2.Controls.Add(this.dtDatePeriodStart);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelDebtorMonth);
            this.groupBox2.Controls.Add(this.labelDebtorAmount);
            this.groupBox2.Location = new System.Drawing.Point(6, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(841, 222);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фильтры:";
            // 
            // btnIsGovernmentFilterHelp
            // 
            this.btnIsGovernmentFilterHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIsGovernmentFilterHelp.Location = new System.Drawing.Point(813, 144);
            this.btnIsGovernmentFilterHelp.Name = "btnIsGovernmentFilterHelp";
            this.btnIsGovernmentFilterHelp.Size = new System.Drawing.Size(21, 21);
            this.btnIsGovernmentFilterHelp.TabIndex = 78;
            this.btnIsGovernmentFilterHelp.Text = "?";
            this.btnIsGovernmentFilterHelp.UseVisualStyleBackColor = true;
            this.btnIsGovernmentFilterHelp.Click += new System.EventHandler(this.btnIsGovernmentFilterHelp_Click);
            // 
            // lblIsGovernmentFilter
            // 
            this.lblIsGovernmentFilter.AutoSize = true;
            this.lblIsGovernmentFilter.Location = new System.Drawing.Point(443, 147);
            this.lblIsGovernmentFilter.Name = "lblIsGovernmentFilter";
            this.lblIsGovernmentFilter.Size = new System.Drawing.Size(108, 13);
            this.lblIsGovernmentFilter.TabIndex = 77;
            this.lblIsGovernmentFilter.Text = "Незаселенный ж.ф:";
            // 
            // cbIsGovernmentFilter
            // 
            this.cbIsGovernmentFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIsGovernmentFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIsGovernmentFilter.FormattingEnabled = true;
            this.cbIsGovernmentFilter.Location = new System.Drawing.Point(552, 144);
            this.cbIsGovernmentFilter.Name = "cbIsGovernmentFilter";
            this.cbIsGovernmentFilter.Size = new System.Drawing.Size(256, 21);
            this.cbIsGovernmentFilter.TabIndex = 76;
            // 
            // btnMultiFlatFilterHelp
            // 
            this.btnMultiFlatFilterHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMultiFlatFilterHelp.Location = new System.Drawing.Point(813, 168);
            this.btnMultiFlatFilterHelp.Name = "btnMultiFlatFilterHelp";
            this.btnMultiFlatFilterHelp.Size = new System.Drawing.Size(21, 21);
            this.btnMultiFlatFilterHelp.TabIndex = 47;
            this.btnMultiFlatFilterHelp.Text = "?";
            this.btnMultiFlatFilterHelp.UseVisualStyleBackColor = true;
            this.btnMultiFlatFilterHelp.Click += new System.EventHandler(this.btnMultiFlatFilterHelp_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(102, 191);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 46;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // lblMultiFlatFilter
            // 
            this.lblMultiFlatFilter.AutoSize = true;
            this.lblMultiFlatFilter.Location = new System.Drawing.Point(443, 171);
            this.lblMultiFlatFilter.Name = "lblMultiFlatFilter";
            this.lblMultiFlatFilter.Size = new System.Drawing.Size(103, 13);
            this.lblMultiFlatFilter.TabIndex = 75;
            this.lblMultiFlatFilter.Text = "Многоквартирный:";
            // 
            // cbMultiFlatFilter
            // 
            this.cbMultiFlatFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMultiFlatFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMultiFlatFilter.FormattingEnabled = true;
            this.cbMultiFlatFilter.Location = new System.Drawing.Point(552, 168);
            this.cbMultiFlatFilter.Name = "cbMultiFlatFilter";
            this.cbMultiFlatFilter.Size = new System.Drawing.Size(256, 21);
            this.cbMultiFlatFilter.TabIndex = 74;
            // 
            // btnFilterCounMonthHelp
            // 
            this.btnFilterCounMonthHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFilterCounMonthHelp.Location = new System.Drawing.Point(389, 118);
            this.btnFilterCounMonthHelp.Name = "btnFilterCounMonthHelp";
            this.btnFilterCounMonthHelp.Size = new System.Drawing.Size(21, 21);
            this.btnFilterCounMonthHelp.TabIndex = 46;
            this.btnFilterCounMonthHelp.Text = "?";
            this.btnFilterCounMonthHelp.UseVisualStyleBackColor = true;
            this.btnFilterCounMonthHelp.Click += new System.EventHandler(this.btnFilterCounMonthHelp_Click);
            // 
            // labelShear
            // 
            this.labelShear.AutoSize = true;
            this.labelShear.Location = new System.Drawing.Point(6, 146);
            this.labelShear.Name = "labelShear";
            this.labelShear.Size = new System.Drawing.Size(126, 13);
            this.labelShear.TabIndex = 71;
            this.labelShear.Text = "Сформировать на дату:";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(442, 75);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 73;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // dtShear
            // 
            this.dtShear.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtShear.Location = new System.Drawing.Point(188, 143);
            this.dtShear.Name = "dtShear";
            this.dtShear.Size = new System.Drawing.Size(105, 20);
            this.dtShear.TabIndex = 67;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(123, 42);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(707, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(9, 46);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 56;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(297, 120);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 13);
            this.label13.TabIndex = 41;
            this.label13.Text = "до";
            // 
            // cbReportType
            // 
            this.cbReportType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(530, 72);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(305, 21);
            this.cbReportType.TabIndex = 72;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // cbIncludeLastCharge
            // 
            this.cbIncludeLastCharge.AutoSize = true;
            this.cbIncludeLastCharge.Location = new System.Drawing.Point(446, 199);
            this.cbIncludeLastCharge.Name = "cbIncludeLastCharge";
            this.cbIncludeLastCharge.Size = new System.Drawing.Size(416, 17);
            this.cbIncludeLastCharge.TabIndex = 42;
            this.cbIncludeLastCharge.Text = "Исключить лицевые у которых появился долг после последнего начисления";
            this.cbIncludeLastCharge.UseVisualStyleBackColor = true;
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(443, 99);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(75, 13);
            this.labelGroupType.TabIndex = 68;
            this.labelGroupType.Text = "Группировка:";
            // 
            // numDebtorMonthMax
            // 
            this.numDebtorMonthMax.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorMonthMax.ForeColor = System.Drawing.Color.Black;
            this.numDebtorMonthMax.Location = new System.Drawing.Point(322, 118);
            this.numDebtorMonthMax.Maximum = new decimal(new int[] {
            301,
            0,
            0,
            0});
            this.numDebtorMonthMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtorMonthMax.Name = "numDebtorMonthMax";
            this.numDebtorMonthMax.Size = new System.Drawing.Size(61, 20);
            this.numDebtorMonthMax.TabIndex = 7;
            this.numDebtorMonthMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorMonthMax.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(443, 123);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 66;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // numDebtorMonthMin
            // 
            this.numDebtorMonthMin.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorMonthMin.ForeColor = System.Drawing.Color.Black;
            this.numDebtorMonthMin.Location = new System.Drawing.Point(232, 118);
            this.numDebtorMonthMin.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numDebtorMonthMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtorMonthMin.Name = "numDebtorMonthMin";
            this.numDebtorMonthMin.Size = new System.Drawing.Size(61, 20);
            this.numDebtorMonthMin.TabIndex = 6;
            this.numDebtorMonthMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorMonthMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbGroupType
            // 
            this.cbGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(530, 96);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(305, 21);
            this.cbGroupType.TabIndex = 67;
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(530, 120);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(305, 21);
            this.cbPhysicalGroup.TabIndex = 65;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(297, 97);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "до";
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(123, 16);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(707, 22);
            this.addressPanel1.TabIndex = 52;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(9, 20);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 51;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // numDebtorAmountMax
            // 
            this.numDebtorAmountMax.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorAmountMax.ForeColor = System.Drawing.Color.Black;
            this.numDebtorAmountMax.Location = new System.Drawing.Point(322, 95);
            this.numDebtorAmountMax.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numDebtorAmountMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtorAmountMax.Name = "numDebtorAmountMax";
            this.numDebtorAmountMax.Size = new System.Drawing.Size(105, 20);
            this.numDebtorAmountMax.TabIndex = 5;
            this.numDebtorAmountMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorAmountMax.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // numDebtorAmountMin
            // 
            this.numDebtorAmountMin.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorAmountMin.ForeColor = System.Drawing.Color.Black;
            this.numDebtorAmountMin.Location = new System.Drawing.Point(188, 95);
            this.numDebtorAmountMin.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numDebtorAmountMin.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.numDebtorAmountMin.Name = "numDebtorAmountMin";
            this.numDebtorAmountMin.Size = new System.Drawing.Size(105, 20);
            this.numDebtorAmountMin.TabIndex = 4;
            this.numDebtorAmountMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorAmountMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(164, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 13);
            this.label10.TabIndex = 35;
            this.label10.Text = "от";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(164, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 34;
            this.label9.Text = "от";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(169, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "с";
            // 
            // dtDatePeriodEnd
            // 
            this.dtDatePeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtDatePeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDatePeriodEnd.Location = new System.Drawing.Point(322, 72);
            this.dtDatePeriodEnd.Name = "dtDatePeriodEnd";
            this.dtDatePeriodEnd.ShowUpDown = true;
            this.dtDatePeriodEnd.Size = new System.Drawing.Size(105, 20);
            this.dtDatePeriodEnd.TabIndex = 3;
            this.dtDatePeriodEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelDebtorMonth
            // 
            this.labelDebtorMonth.AutoSize = true;
            this.labelDebtorMonth.Location = new System.Drawing.Point(6, 120);
            this.labelDebtorMonth.Name = "labelDebtorMonth";
            this.labelDebtorMonth.Size = new System.Drawing.Size(158, 13);
            this.labelDebtorMonth.TabIndex = 17;
            this.labelDebtorMonth.Text = "Кол. месяцев задолженности";
            // 
            // labelDebtorAmount
            // 
            this.labelDebtorAmount.AutoSize = true;
            this.labelDebtorAmount.Location = new System.Drawing.Point(6, 97);
            this.labelDebtorAmount.Name = "labelDebtorAmount";
            this.labelDebtorAmount.Size = new System.Drawing.Size(102, 13);
            this.labelDebtorAmount.TabIndex = 16;
            this.labelDebtorAmount.Text = "Сумма долга (руб.)";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(334, 22);
            this.labelTitle.TabIndex = 45;
            this.labelTitle.Text = "Отчет о дебиторской задолженности";
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.previewControl1.Clouds = default(FastReport.PreviewClouds);
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(6, 248);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(841, 310);
            this.previewControl1.TabIndex = 76;
            // 
            // DebtorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox2);
            this.Name = "DebtorView";
            this.Size = new System.Drawing.Size(853, 561);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// CreateNew has ObjectBuilder build a new presenter for this view. The setter links the
        /// presenter back to the view, which OnLoad relies on.
        /// </summary>
        [CreateNew]
        public DebtorViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
