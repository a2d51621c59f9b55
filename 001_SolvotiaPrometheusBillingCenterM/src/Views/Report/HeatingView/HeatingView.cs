/*
 * Heating report screen. The user picks a report type, grouping, month, physical-person filter and
 * either one address or an address group. Generate maps those choices to a FastReport template
 * name, fetches the data through the presenter's report service and shows the prepared report in
 * the embedded preview control. OnLoad fills the combo boxes, and setting their selected indexes
 * fires the change handlers that rebuild the grouping list and store the physical filter.
 * IsValidateFilters copies the address choice into the shared FiltersGroup before the title and
 * data request read it. The presenter must arrive through the Presenter property before the
 * control loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FastReport;
using FastReport.Export.Image;
using FastReport.Preview;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI;
using Utility = Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HeatingView
{
    [SmartPart]
    public partial class HeatingView : PrometheusView, IHeatingView
    {

        #region Variables

        /// <summary>
        /// Caption of the dialog shown by the help button.
        /// </summary>
        private const string ReportHelpTextHeader = "Описание выбранного отчета";

        /// <summary>
        /// A new report object replaces this one on every successful Generate click, and the
        /// preview control shows the latest one.
        /// </summary>
        private FastReport.Report reportFR;

        /// <summary>
        /// Set only by the injected Presenter property. OnLoad and Generate dereference it without
        /// a null check.
        /// </summary>
        private HeatingViewPresenter _presenter;

        /// <summary>
        /// Текущий отчет
        /// </summary>
        private string _requestedReportName = "";

        /// <summary>
        /// Имя файла для сохранения
        /// </summary>
        private string _reportSaveAsName = "";

        /// <summary>
        /// Заполненные фильтры для отчета
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        #endregion

        #region Constructor

        /// <summary>
        /// Controls are created here but stay empty until OnLoad fills the report types, physical
        /// types and services.
        /// </summary>
        public HeatingView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Зполнение группировок для отчета
        /// </summary>
        private void FillGroupTypes()
        {
            // The grouping list depends on the report type, so it is rebuilt from scratch each
            // time the type changes.
            cbGroupType.Items.Clear();

            // Every report type except HeatingByQuotaType starts with a "no grouping" entry. The
            // quota-type report offers boiler, house and total instead.
            if ((string)cbReportType.SelectedItem != Utility.Reports.HeatingByQuotaType)
            {
                cbGroupType.Items.Add(Utility.Filters.GroupNothing);

                // Both delayed-payment variants share one grouping list: nothing, boiler or quota
                // type. Generate relies on quota type being the only third choice here.
                if ((string)cbReportType.SelectedItem == Utility.Reports.HeatingByDelayedPayment12 ||
                    (string)cbReportType.SelectedItem == Utility.Reports.HeatingByDelayedPayment7)
                {
                    cbGroupType.Items.Add(Utility.Filters.GroupByBoiler);
                    cbGroupType.Items.Add(Utility.Filters.GroupByQuotaType);
                }
                else
                {
                    // HeatingBySquare gets five entries. OnLoad's later SelectedIndex = 1
                    // therefore lands on GroupByBoiler.
                    cbGroupType.Items.Add(Utility.Filters.GroupByBoiler);
                    cbGroupType.Items.Add(Utility.Filters.GroupByAddressPlace);
                    cbGroupType.Items.Add(Utility.Filters.GroupByAddressStreet);
                    cbGroupType.Items.Add(Utility.Filters.GroupByAddressHouse);
                }
            }
            else
            {
                cbGroupType.Items.Add(Utility.Filters.GroupByBoiler);
                cbGroupType.Items.Add(Utility.Filters.GroupByAddressHouse);
                cbGroupType.Items.Add(Utility.Filters.GroupTotal);
            }

            // Each branch adds at least one item, so index 0 is always valid. Setting it here lets
            // Generate read SelectedItem without a null check.
            cbGroupType.SelectedIndex = 0;
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The title label text becomes the view title shown by the hosting shell.
            ViewTitle = labelTitle.Text;
            _presenter.OnViewReady();

            // The picker's allowed range is set before the value is assigned, so the assigned
            // month falls inside the new limits.
            Base.ControlDateTimeLimitSet(dtReportMonth);
            // Defaults to the first day of the previous month. In January, AddMonths(-1) rolls
            // back to December of the previous year, so both year and month come from the shifted
            // date.
            dtReportMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            cbReportType.Items.Add(Utility.Reports.HeatingBySquare);
            cbReportType.Items.Add(Utility.Reports.HeatingByQuotaType);
            cbReportType.Items.Add(Utility.Reports.HeatingByDelayedPayment12);
            cbReportType.Items.Add(Utility.Reports.HeatingByDelayedPayment7);
            // Selecting index 0 fires cbReportType_SelectedIndexChanged, which fills cbGroupType
            // for HeatingBySquare before the grouping index is set below.
            cbReportType.SelectedIndex = 0;

            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Selecting index 1 fires cbPhysicalGroup_SelectedIndexChanged, which stores that
            // entry in _filtersGroup.PhysicalFilter. Without this step the filter would keep its
            // default.
            cbPhysicalGroup.SelectedIndex = 1;

            // The same presenter service backs both the single-address picker and the
            // address-group panel, cast to the interface each control expects.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            //адрес для filters
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // Overrides the 0 chosen by FillGroupTypes. For the initial HeatingBySquare list this
            // selects GroupByBoiler.
            cbGroupType.SelectedIndex = 1;
            // Checking the radio button fires rbAddress_CheckedChanged, which enables the account
            // picker and disables the group panel.
            rbAddress.Checked = true;
        }

        //Учет физ. лиц
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, a fresh PhysicalFilter is stored so the report service never
            // receives null.
            _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem != null ? (PhysicalFilter)cbPhysicalGroup.SelectedItem : new PhysicalFilter();
        }


        //Формирование отчета
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            // The wait cursor covers validation, the data request and report preparation, and is
            // reset after the if block.
            Cursor.Current = Cursors.WaitCursor;

            // Validation also writes Address, AddressGroup and HeatRegion into _filtersGroup. The
            // title built below reads those values, so this call must come first.
            if (IsValidateFilters())
            {
                #region ФОРМИРОВАНИЕ С ПУСТЫМИ ПАРАМЕТРАМИ

                // The template is chosen from the report type plus grouping. Both delayed-payment
                // variants share templates and differ only by the "12"/"7" parameter passed later.
                if ((string)cbReportType.SelectedItem == Utility.Reports.HeatingByDelayedPayment12 ||
                    (string)cbReportType.SelectedItem == Utility.Reports.HeatingByDelayedPayment7)
                {
                    if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupNothing)
                    {
                        _requestedReportName = "HeatingDelayedPaymentByAccount";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoiler)
                    {
                        _requestedReportName = "HeatingDelayedPaymentByBoiler";
                    }
                    else
                    {
                        // The only remaining grouping for delayed payments is GroupByQuotaType.
                        _requestedReportName = "HeatingDelayedPaymentByQuota";
                    }
                }
                else if ((string)cbReportType.SelectedItem == Utility.Reports.HeatingBySquare)
                {
                    if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupNothing)
                    {
                        _requestedReportName = "SquareGroupByAccount";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByAddressPlace)
                    {
                        _requestedReportName = "SquareGroupByPlace";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByAddressStreet)
                    {
                        _requestedReportName = "SquareGroupByStreet";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByAddressHouse)
                    {
                        _requestedReportName = "SquareGroupByHouse";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoiler)
                    {
                        _requestedReportName = "SquareGroupByBoiler";
                    }
                }
                else if ((string)cbGroupType.SelectedItem == Utility.Filters.GroupByBoiler)
                {
                    _requestedReportName = "FactHeatingSquareByBoiler";
                }
                else if ((string)cbGroupType.SelectedItem == Utility.Filters.GroupByAddressHouse)
                {
                    _requestedReportName = "FactHeatingSquareByHouse";
                }
                else
                {
                    _requestedReportName = "FactHeatingSquareTotal";
                }

                #endregion

                #region БЛОК ФОРМИРОВАНИЯ ОТЧЕТА

                _filtersGroup.ReportType = cbReportType.SelectedItem.ToString();
                _filtersGroup.FunctionName = cbGroupType.SelectedItem.ToString();
                _filtersGroup.Month = dtReportMonth.Value;
                // Builds "<type>: <grouping label lowercased> <grouping> за <yyyy-MM> (<address or
                // group>)". The value in parentheses follows whichever radio button is checked,
                // matching what IsValidateFilters stored.
                _filtersGroup.ReportTitleName = string.Format("{0}: {1} {2} за {3} ({4})",
                                                              (string)cbReportType.SelectedItem,
                                                              labelGroupType.Text.ToLower(),
                                                              cbGroupType.SelectedItem,
                                                              dtReportMonth.Value.ToString("yyyy-MM"),
                                                              rbAddress.Checked
                                                                  ? _filtersGroup.Address
                                                                  : _filtersGroup.AddressGroup);
                // The title is passed through UppercaseFirstForAll and used as a format string
                // with no arguments to produce the save name.
                _reportSaveAsName = string.Format(Utility.UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true),
                                                                               new object[0]);

                // The service receives the whole FiltersGroup, including type, grouping name,
                // month, physical filter and address choice, and returns the rows bound as "List".
                DataTable dtSource = _presenter.GetReportService.GetSquareReportForHeating(_filtersGroup);
                #region ПЕРЕДАЧА ПАРАМЕТРОВ
                // One-row table registered as "Common". It carries the title and the period
                // parameter the template reads.
                DataTable parameters = new DataTable("Common");
                parameters.Columns.Add("title", typeof(string));
                parameters.Columns.Add("filters", typeof(string));
                DataRow myDataRow = parameters.NewRow();
                myDataRow["title"] = _filtersGroup.ReportTitleName;
                // Only HeatingByDelayedPayment12 gets "12". Every other report type, including the
                // square and quota reports, gets "7".
                myDataRow["filters"] = _filtersGroup.ReportType == Utility.Reports.HeatingByDelayedPayment12 ? "12" : "7";
                parameters.Rows.Add(myDataRow);

                #endregion
                //FastReport
                reportFR = new FastReport.Report();
                reportFR.Refresh();
                // Templates are embedded resources of the module assembly, and this resolves the
                // resource path for the chosen template name.
                string reportPath = ReportConstants.GetReportLocationFr("Heating", _requestedReportName);
                // The module DLL is loaded from the application base directory and the template is
                // read as a manifest resource stream from it.
                Stream fs = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportPath);
                reportFR.Load(fs);
                // Data is registered under "List" and "Common", the names the templates look up.
                // Renaming either breaks the template's binding.
                reportFR.RegisterData(dtSource, "List");
                reportFR.RegisterData(parameters, "Common");
                // The preview must be assigned before ShowPrepared so output goes into the
                // embedded control rather than a separate window.
                reportFR.Preview = previewControl1;
                // The report's FileName is the current heat region's code joined to the
                // title-derived save name with an underscore.
                reportFR.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                // Prepare returns false when preparation does not complete, and nothing is shown
                // in that case.
                if (reportFR.Prepare())
                {
                    reportFR.ShowPrepared(false, this);
                }
                #endregion
            }
            Cursor.Current = Cursors.Default;
        }

        //Кнопка "Справка"
        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            // The help text is the view title plus the selected grouping. An extra numbered
            // description is appended only for HeatingByQuotaType, and other types add an empty
            // string.
            MessageBoxConstant.HelpInformation(ReportHelpTextHeader, labelTitle.Text + " " + cbGroupType.SelectedItem + (cbReportType.SelectedItem.ToString() == Utility.Reports.HeatingByQuotaType ?
                 "\r\n\r\n1. Строится только по отоплению" +
                 "\r\n2. Все данные берутся на последнее число месяца, за исключением периодов услуг с типом норматива \"счетчик\", для ИПУ счетчиков данные анализируются за весь месяц" +
                 "\r\n3. Период оплаты \"прибор учета\" включает данные по ИПУ и ОДПУ" +
                 "\r\n4. \"Отапливаемая площадь\" - жилая площадь при наличии начислений по услуге" +
                 "\r\n5. Суммарно полезный отпуск должен быть равен сумме" +
                 "\r\nкол-ва услуги из отчета о начислении по нормативам." +
                 "\r\nНо в разрезе типов норматива(периодов оплаты) " +
                 "\r\nсуммы могу не сходиться, т.к. вид норматива берется" +
                 "\r\nименно на конец месяца и если начисление абонента" +
                 "\r\nбыло по двум видам норматива в месяце, то вся сумма" +
                 "\r\nкол-ва услуги будет выведена только по последнему" +
                 "\r\nпо дате начисления виду норматива в месяце" : string.Empty)
                );
        }

        //Проверка на заполнение фильтров и добавления значений в fieldsGroups
        private bool IsValidateFilters()
        {
            // Error texts from each failed check are appended here, and a non-empty result blocks
            // generation.
            var message = "";

            //Адрес
            if (rbAddress.Checked)
            {
                // In address mode the picker's text is required. The group value is cleared so the
                // report title and service see only the address.
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    message += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            //Группа
            else
            {
                // In group mode the values are written before the emptiness check, so a failed
                // check still leaves the cleared address and the empty group in _filtersGroup.
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup)) 
                {
                    message += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!string.IsNullOrEmpty(message.ToString()))
            {
                // Warns with the collected text and returns false, so Generate skips report
                // building.
                Informant.ShowWarning(message, ButtonsSet.Ok);
                return false;
            }

            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers run only for the button being checked. The unchecking event of
            // the other button is ignored, so the enable states are set once per switch.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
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
        /// Enables exactly the input that matches the selected address mode, so only one source can
        /// be edited.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //заполняем группировки
            FillGroupTypes();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        /// <summary>
        /// The presenter is disposed along with the designer components when the control is
        /// disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Освобождаем ресурсы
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


        #region Designer property

        /// <summary>
        /// Конструктор презентера HeatingView
        /// </summary>
        [CreateNew]
        public HeatingViewPresenter Presenter
        {

            // ObjectBuilder's CreateNew attribute supplies a fresh presenter here. The setter
            // links the presenter back to this view so the presenter can reach it.
            set
            {
                _presenter = value;
                _presenter.View = this; //запоминаем вид
            }
        }

        #endregion
    }
}
