/*
 * Collects filter values for a report on employee debts, asks the presenter's report service for
 * the data and renders an embedded FastReport template into the preview control. The presenter is
 * injected through the Presenter setter, and OnLoad relies on it to wire services into the two
 * address panels and to fill the filter controls. On Generate, IsValidateFilters first copies the
 * address, region and debt ranges into private fields, then btnGenerate_Click packs them with the
 * dates into a FiltersGroup. The report type combo decides both the template name and whether the
 * two comparison dates and periods are enabled, and the radio buttons decide which address panel
 * is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.BillingCenterModule.Constants;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

using Solvotia.Prometheus.Infrastructure.Library;

using Microsoft.Practices.CompositeUI.SmartParts;

using FastReport;
using Utility = Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorEmployeesView
{
    [SmartPart]
    public partial class DebtorEmployeesView : PrometheusView, IDebtorEmployeesView
    {
        #region Переменные

        /// <summary>
        /// Replaced with a new instance on every generation; it holds the loaded template and the
        /// two registered data tables.
        /// </summary>
        private FastReport.Report _reportFr;
        /// <summary>
        /// Set by btnGenerate_Click from the selected report type and combined with "Debtor" to
        /// locate the embedded template.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Base of the report's FileName, which is the region code, an underscore and this text.
        /// </summary>
        private string _reportSaveAsName = "";

        /// <summary>
        /// Filled by IsValidateFilters and read only when btnGenerate_Click builds the
        /// FiltersGroup; only the active address mode's string is non-empty.
        /// </summary>
        private string _address;
        private string _addressGroup;
        /// <summary>
        /// Not reset by validation, so it keeps its last value until an address or address group
        /// branch assigns a new one.
        /// </summary>
        private HeatRegion _heatRegion;
        private PhysicalFilter _physicalFilter;
        private decimal _debtMin;
        private decimal _debtMax;
        private int _debtMonthCountMin;
        private int _debtMonthCountMax;

        /// <summary>
        /// Rebuilt on each successful generation; this initial instance is only used until then.
        /// </summary>
        FiltersGroup _filtersGroup = new FiltersGroup();

        /// <summary>
        /// The container creates a new presenter and passes it in here, and the setter links the
        /// presenter back to this view.
        /// </summary>
        [CreateNew]
        public DebtorEmployeesViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        /// <summary>
        /// Disposed together with the components in Dispose.
        /// </summary>
        private DebtorEmployeesViewPresenter _presenter;

        #endregion

        #region События от контрола
        /// <summary>
        /// Only the controls are built here; setup that needs the presenter waits for OnLoad, since
        /// the presenter arrives by property injection after construction.
        /// </summary>
        public DebtorEmployeesView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;            
            // Called before the presenter's services are handed to the address panels below.
            _presenter.OnViewReady();

            cbIncludeLastCharge.Checked = false;

            // The same limit setup is applied to all nine date pickers before their values are
            // assigned below.
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtShear);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtComparative1);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtComparative2);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStartShear);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEndShear);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStartComparative1);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStartComparative2);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEndComparative1);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEndComparative2);                                                
            // GetPhysicalTypes must return at least one item, because selecting index 0 fires
            // cbPhysicalGroup_SelectedIndexChanged, which sets _physicalFilter.
            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            cbPhysicalGroup.SelectedIndex = 0;

            // All three processing periods share this fixed start and end on the first day of the
            // previous month.
            var startPeriod = new DateTime(2008, 3, 1);
            // Any day in month M gives day 1 of month M-1; in January it gives 1 December of the
            // previous year.
            var endPeriod = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtPeriodStartShear.Value = dtPeriodStartComparative1.Value = dtPeriodStartComparative2.Value = startPeriod;
            dtPeriodEndShear.Value = dtPeriodEndComparative1.Value = dtPeriodEndComparative2.Value = endPeriod;

            // The comparison dates are one week and seven months before the debt date.
            dtShear.Value = DateTime.Now;
            dtComparative1.Value = dtShear.Value.AddDays(-7);
            dtComparative2.Value = dtShear.Value.AddMonths(-7);

            // The panels need both services before the user can pick an address.
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = _presenter.GetAcccounPickerService;
            // Items are added in this order, so index 1 selects DebtorEmployeesAgrAddress; the
            // selection fires cbReportType_SelectedIndexChanged, which enables the comparison
            // pickers.
            cbReportType.Items.Add(Utility.Reports.DebtorEmployees);
            cbReportType.Items.Add(Utility.Reports.DebtorEmployeesAgrAddress);
            cbReportType.Items.Add(Utility.Reports.DebtorEmployeesAgr);
            cbReportType.SelectedIndex = 1;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
            // Fires rbAddress_CheckedChanged, which disables the group panel; both panels start
            // enabled from the designer.
            rbAddress.Checked = true;
        }

        /// <summary>
        /// Validates the filters, builds the FiltersGroup, fetches the data, loads the matching
        /// template, registers both tables and shows the prepared report in previewControl1.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Validation also stores the parsed values in the private fields read below; on
            // failure it has already shown the warning and nothing is generated.
            if (IsValidateFilters())
            {
                var dateShear = dtShear.Value;
                // {0} is the line break, {1} the report type, {5}-{7} the month-count label and
                // range, {8}-{10} the amount label and range, and {2}-{4} the debt date and
                // period.
                string reportTitle = String.Format("{1}.{0}{5}: {6}-{7}. {8}: {9}-{10}.{0}Сформировано на дату {2} за период: с {3} по {4}."
                                                  , "\r\n"
                                                  , cbReportType.SelectedItem.ToString()
                                                  , dateShear.ToString("yyyy-MM-dd")
                                                  , dtPeriodStartShear.Value.ToString("yyyy-MM-dd")
                                                  , dtPeriodEndShear.Value.ToString("yyyy-MM-dd")
                                                  , labelDebtorMonth.Text, numDebtorMonthMin.Value, numDebtorMonthMax.Value
                                                  , labelDebtorAmount.Text, numDebtorAmountMin.Value, numDebtorAmountMax.Value
                    );
                // The comparison lines are added only for the types whose comparison pickers are
                // enabled.
                if ((string)cbReportType.SelectedItem != Utility.Reports.DebtorEmployees)
                {
                    reportTitle += String.Format("{0}{1} {2} за период: с {3} по {4}{0}{5} {6} за период: с {7} по {8}"
                                                    , "\r\n"
                                                    , labelComparative1.Text, dtComparative1.Value.ToString("yyyy-MM-dd"), dtPeriodStartComparative1.Value.ToString("yyyy-MM-dd"), dtPeriodEndComparative1.Value.ToString("yyyy-MM-dd")
                                                    , labelComparative2.Text, dtComparative2.Value.ToString("yyyy-MM-dd"), dtPeriodStartComparative2.Value.ToString("yyyy-MM-dd"), dtPeriodEndComparative2.Value.ToString("yyyy-MM-dd")
                        );
                }
                // The first comparison picker and period go to DateComparative2 and
                // PeriodStart2/PeriodEnd2, the second to index 3; the debt date and its period
                // count as index 1. Month takes the end of the main period.
                _filtersGroup = new FiltersGroup
                                    {
                                        ReportTitleName = reportTitle,
                                        Address = _address,
                                        AddressGroup = _addressGroup,
                                        Month = dtPeriodEndShear.Value,
                                        HeatRegion = _heatRegion,
                                        PhysicalFilter = _physicalFilter,
                                        IsIncludeLastCharge = cbIncludeLastCharge.Checked,
                                        PeriodStart = dtPeriodStartShear.Value,
                                        PeriodEnd = dtPeriodEndShear.Value,
                                        PeriodStart2 = dtPeriodStartComparative1.Value,
                                        PeriodEnd2 = dtPeriodEndComparative1.Value,
                                        PeriodStart3 = dtPeriodStartComparative2.Value,
                                        PeriodEnd3 = dtPeriodEndComparative2.Value,
                                        DateShear = dateShear,
                                        DebtMin = _debtMin,
                                        DebtMax = _debtMax,
                                        DebtMonthCountMin = _debtMonthCountMin,
                                        DebtMonthCountMax = _debtMonthCountMax,
                                        ReportType = cbReportType.SelectedItem.ToString(),
                                        DateComparative2 = dtComparative1.Value,
                                        DateComparative3 = dtComparative2.Value,
                                    };
                // The report type formatted by UppercaseFirstForAll, followed by the current date
                // and time.
                _reportSaveAsName = string.Format("{0} сформирован {1}", Utility.UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportType, ' ', true), DateTime.Now);
                // Called with the finished filter set before the data request below.
                _presenter.GetSettingService.DsUpdateAddress(_filtersGroup);

                // Maps each of the three combo entries to its template name; ReportType is
                // reassigned with the matching constant.
                if ((string)cbReportType.SelectedItem == Utility.Reports.DebtorEmployees)
                {
                    _requestedReportName = "DebtorForEmployees";
                    _filtersGroup.ReportType = Utility.Reports.DebtorEmployees;
                }
                else if ((string)cbReportType.SelectedItem == Utility.Reports.DebtorEmployeesAgr)
                {
                    _requestedReportName = "DebtorForEmployeesAgr";
                    _filtersGroup.ReportType = Utility.Reports.DebtorEmployeesAgr;
                }
                else if ((string)cbReportType.SelectedItem == Utility.Reports.DebtorEmployeesAgrAddress)
                {
                    _requestedReportName = "DebtorForEmployeesAgrAddress";
                    _filtersGroup.ReportType = Utility.Reports.DebtorEmployeesAgrAddress;
                }

                Cursor.Current = Cursors.WaitCursor;
                // The returned table is registered below under the name "Balance".
                var reportDataTable = _presenter.GetReportService.GetDebitEmployees(_filtersGroup);
                // One-row table for the report header: the title, an empty filters field and the
                // three dates as dd.MM.yyyy.
                var reportDataTableTitle = new DataTable("Common");
                reportDataTableTitle.Columns.Add("title", Type.GetType("System.String"));
                reportDataTableTitle.Columns.Add("filters", Type.GetType("System.String"));
                reportDataTableTitle.Columns.Add("date_shear", Type.GetType("System.String"));
                reportDataTableTitle.Columns.Add("date_comparative2", Type.GetType("System.String"));
                reportDataTableTitle.Columns.Add("date_comparative3", Type.GetType("System.String"));
                // необходимо для шапки отчета
                DataRow newRow = reportDataTableTitle.NewRow();
                newRow["title"] = _filtersGroup.ReportTitleName;
                newRow["filters"] = "";
                newRow["date_shear"] = _filtersGroup.DateShear.ToString("dd.MM.yyyy");
                newRow["date_comparative2"] = _filtersGroup.DateComparative2.ToString("dd.MM.yyyy");
                newRow["date_comparative3"] = _filtersGroup.DateComparative3.ToString("dd.MM.yyyy");
                reportDataTableTitle.Rows.Add(newRow);
                // A new report for each run, so nothing from the previous template or data carries
                // over.
                _reportFr = new FastReport.Report { };
                _reportFr.Refresh();
                var path = ReportConstants.GetReportLocationFr("Debtor", _requestedReportName);
                // The template is read from an embedded resource of the module DLL, loaded from the
                // application's base directory.
                var strm = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(path);
                _reportFr.Load(strm);
                // The names "Balance" and "Common" are the data source names the template is bound
                // to.
                _reportFr.RegisterData(reportDataTable, "Balance");
                _reportFr.RegisterData(reportDataTableTitle, "Common");
                // Shows the result inside this view instead of a separate preview window.
                _reportFr.Preview = this.previewControl1;
                _reportFr.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                // The prepared report is shown only if Prepare reports success.
                if (_reportFr.Prepare()) _reportFr.ShowPrepared(false, this);
            }
            // Reached on both the valid and invalid paths, restoring the cursor set at the start.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first, and returns
        /// true only when the message stays empty.
        /// </summary>
        private bool IsValidateFilters()
        {
            string errorString = "";
            // Both address strings are cleared so that only the active mode's value reaches the
            // filters.
            _address = _addressGroup = "";
            if (rbAddress.Checked)
            {
                // In address mode the heat region is taken only when some address text is
                // selected.
                if (!string.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _address = addressPanel1.SelectedText;
                    _heatRegion = addressPanel1.CurrentHeatRegion;
                }
                else errorString += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
            }
            else if (rbAddressGroup.Checked)
            {
                // In group mode the text and region are read first, then the empty text is
                // reported as an error.
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _heatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_addressGroup)) errorString += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }
            _debtMin = 0;
            _debtMax = 1000000;
            _debtMonthCountMin = 0;
            _debtMonthCountMax = 255;
            // Each bound is parsed from the control's text; every failure adds its own line to the
            // message.
            if (!decimal.TryParse(numDebtorAmountMax.Text, out _debtMax))
                errorString += string.Format("Некорректно указана максимальная сумма долга{0}", "\r\n");
            if (!decimal.TryParse(numDebtorAmountMin.Text, out _debtMin))
                errorString += string.Format("Некорректно указана минимальная сумма долга{0}", "\r\n");
            if (!int.TryParse(numDebtorMonthMin.Text, out _debtMonthCountMin))
                errorString += string.Format("Некорректно указано минимальное количество месяцев дебиторской задолженности (должно быть натуральное число){0}", "\r\n");
            if (!int.TryParse(numDebtorMonthMax.Text, out _debtMonthCountMax))
                errorString += string.Format("Некорректно указано максимальное количество месяцев дебиторской задолженности (должно быть натуральное число){0}", "\r\n");

            // Any collected error shows one warning listing all of them.
            if (!string.IsNullOrEmpty(errorString))
            {
                Informant.ShowWarning(errorString);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Items must be PhysicalFilter values; with no selection the previous filter is kept.
        /// </summary>
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPhysicalGroup.SelectedItem != null)
                _physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
        }

        /// <summary>
        /// Both radio handlers fire when the choice switches, so each acts only when its own button
        /// becomes checked.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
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
        /// With exactly one radio button checked, exactly one address panel is enabled.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        /// <summary>
        /// The six comparison pickers are enabled for the two aggregate types and disabled for
        /// DebtorEmployees, which uses only the debt date and main period.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtComparative1.Enabled = dtComparative2.Enabled
                                     = dtPeriodStartComparative1.Enabled = dtPeriodStartComparative2.Enabled
                                       = dtPeriodEndComparative1.Enabled = dtPeriodEndComparative2.Enabled 
                                         = (string)cbReportType.SelectedItem != Utility.Reports.DebtorEmployees;
        }

        /// <summary>
        /// Explains that the month count is counted differently for DebtorEmployees than for the
        /// aggregate reports.
        /// </summary>
        private void btnFilterCounMonthHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation(labelDebtorMonth.Text, labelDebtorMonth.Text + " для '" + Utility.Reports.DebtorEmployees + "'" + Environment.NewLine + "это количество месяцев в которых есть долг с учетом внебаланса." + Environment.NewLine + "Для всех остальных отчетов это количество месяцев за период с саммого раннего месяца долга по текущую дату");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }  

        /// <summary>
        /// Explains the two columns for debt over three months, by period and by month count.
        /// </summary>
        private void btnFilterReportTypeHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Пояснение к отчету", "Колонка 'ДЗ свыше 3-х месяцев по периоду' отображает всю ДЗ в выбранном периоде обработки данных без последних 3-х месяцев.\r\n"+
                                                                     "\r"+
                                                                     "Колонка 'ДЗ свыше 3-х месяцев по количеству месяцев' отображает всю ДЗ в выбранном периоде обработки данных у которых количество неоплаченных месяцев больше трех.");
        }
    }
}
