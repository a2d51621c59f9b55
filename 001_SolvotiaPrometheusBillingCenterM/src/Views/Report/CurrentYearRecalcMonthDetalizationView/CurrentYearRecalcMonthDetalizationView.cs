/*
 * Shows the current-period recalculation report, spread by month, as a control with filters.
 * OnLoad fills the filter lists and wires the presenter's services into the account and
 * address-group pickers. btnGenerate_Click checks the filters with IsValidateFilters, which
 * rebuilds the shared _filtersGroup. It then picks a report name from the report type and grouping
 * and passes _filtersGroup to the presenter. The data comes back as a DataSet through
 * UpdateReportViewer. Three groupings of report type 0 go to the FastReport preview; every other
 * choice goes to the RDLC reportViewer, which sits at the same place and size underneath it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using FastReport;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI;
using Utility = Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CurrentYearRecalcMonthDetalizationView
{
    /// <summary>
    /// Отчет: Перерасчеты текущего периода: детализация по месяцам
    /// </summary>
    [SmartPart]
    public partial class CurrentYearRecalcMonthDetalizationView : PrometheusView, ICurrentYearRecalcMonthDetalizationView
    {
        /// <summary>
        /// Holds the FastReport report for the most recent FastReport run; each such run replaces
        /// it with a new instance.
        /// </summary>
        private FastReport.Report _reportFr;

        /// <summary>
        /// Set by btnGenerate_Click. The RDLC branch uses it both to find the embedded report and
        /// as the name of the main data source.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Base of the default save/export name. It becomes the region code, an underscore, then
        /// this text.
        /// </summary>
        private string _reportSaveAsName = "";

        /// <summary>
        /// Выбранный физ.статус
        /// </summary>
        private PhysicalFilter _physicalFilter;

        /// <summary>
        /// Rebuilt from scratch on every IsValidateFilters call. btnGenerate_Click then fills in
        /// month, types and object type before sending it to the presenter. UpdateReportViewer
        /// reads it back for the FastReport subtitle.
        /// </summary>
        private FiltersGroup _filtersGroup;

        /// <summary>
        /// Assigned only through the Presenter setter, which runs after construction. Code that
        /// needs the presenter's services therefore waits for OnLoad.
        /// </summary>
        private CurrentYearRecalcMonthDetalizationViewPresenter _presenter;
        /// <summary>Отчет: Перерасчеты текущего периода: детализация по месяцам
        /// 
        /// </summary>
        public CurrentYearRecalcMonthDetalizationView()
        {
            // Only builds the controls; list filling needs the presenter's services and is left to
            // OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and passes it to this write-only
        /// property.
        /// </summary>
        [CreateNew]
        public CurrentYearRecalcMonthDetalizationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its view back, so it can call UpdateReportViewer through the
                // view interface.
                _presenter.View = this;
            }
        }


        /// <summary>
        /// Вызывается при первом открытии окна
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e); // Сообщаем presenter'у, что View готово.
            ViewTitle = this.labelTitle.Text;
            _presenter.OnViewReady();

            //Устанавливаем минимальное значение для календаря, 1 января 2015 года
            Base.ControlDateTime2015YearMinLimitSet(dtMonth);
            // Starts on the first day of the current month, because the picker shows month and
            // year only.
            this.dtMonth.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Selecting index 1 fires cbPhysicalGroup_SelectedIndexChanged, so _physicalFilter is
            // set before any Generate click. It needs at least two physical types, or the
            // assignment throws.
            cbPhysicalGroup.SelectedIndex = 1;

            // Index 0 is the month breakdown and index 1 the "exceed" report; the rest of the
            // class compares against these positions.
            cbReportType.Items.Add(Utility.Reports.CurrentYearRecalc4Month);
            cbReportType.Items.Add(Utility.Reports.CurrentYearRecalc4MonthExceed);

            // The groupings must be added before cbReportType.SelectedIndex is set below. Its
            // handler sets cbGroupType.SelectedIndex to 0, which throws on an empty list.
            cbGroupType.Items.Add(Utility.Filters.GroupByAccount);
            cbGroupType.Items.Add(Utility.Filters.GroupByBoiler);
            cbGroupType.Items.Add(Utility.Filters.GroupByBoilerAndPeriod);
            cbGroupType.Items.Add(Utility.Filters.GroupByBoilerServiceQuotatypeRate);
            cbGroupType.Items.Add(Utility.Filters.GroupByBoilerServiceQuotatypeRateAccount);
            cbGroupType.Items.Add(Utility.Filters.GroupByBoilerServiceQuotatypeQuotaRate);
            cbGroupType.Items.Add(Utility.Filters.GroupByWaterWell);
            cbGroupType.Items.Add(Utility.Filters.GroupByMunicipality);
            cbGroupType.Items.Add(Utility.Filters.GroupByAddressPlace);
            cbGroupType.Items.Add(Utility.Filters.GroupByAddressHouse);

            // Fires cbReportType_SelectedIndexChanged. That enables the grouping list and selects
            // its first item, GroupByAccount.
            this.cbReportType.SelectedIndex = 0;

            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

            // The list holds Service objects. IsValidateFilters and cbServiceHot_CheckedChanged
            // cast its items back to Service.
            this.cbServiceList.Items.AddRange(_presenter.GetServiceService.GetServiceses(null, true).ToArray());

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
            // Fires rbAddress_CheckedChanged, which enables the account picker and disables the
            // address-group panel as the starting mode.
            this.rbAddress.Checked = true;
        }

        /// <summary>
        /// Вывод полученных данных на отчет
        /// </summary>
        /// <param name="dataSet">dataSet</param>
        public void UpdateReportViewer(DataSet dataSet)
        {
            // Any exception here, such as a missing resource or a table the DataSet lacks, is
            // caught and shown to the user. It is not passed back to the caller.
            try
            {
                // For report type 0, the three groupings checked here are rendered with FastReport into
                // previewControl1, and every other choice is rendered with the RDLC reportViewer.
                // btnGenerate_Click uses the same three-way check to set previewControl1.Visible,
                // so the two lists must stay identical.
                if(cbReportType.SelectedIndex == 0 && (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRate || 
                    cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRateAccount ||
                    cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeQuotaRate)
                    )
                {
                    // The FastReport branch reads only the first table; its heading table is built
                    // locally from _filtersGroup.
                    var balanceTable = dataSet.Tables[0];
                    // Only one of Address and AddressGroup is filled by IsValidateFilters, and
                    // string.Format renders a null argument as empty. So the last two placeholders
                    // show just the chosen filter. With a month of May, the month appears as "05-"
                    // plus the year.
                    var commonTable = ReportCommonTable.GetFastReportTitleAndFilters(_filtersGroup.ReportTitleName,
                            string.Format("группировка {0} за {1}, {2}, {3}{4}", 
                            _filtersGroup.ReportGroupType,
                            _filtersGroup.Month.ToString("MM-yyyy"),
                            _filtersGroup.PhysicalFilter,
                            _filtersGroup.Address,
                            _filtersGroup.AddressGroup));

                    //Загружаем отчет fastReport из встроенного ресурса *.frx
                    _reportFr = new FastReport.Report(); 
                    // A new Report object is created each run, so data registered for an earlier
                    // run is not carried into this one.
                    _reportFr.Refresh();

                    // Maps the grouping to a .frx resource name; any grouping other than the first
                    // two falls through to the QuotaRate report. The three names match the ones
                    // btnGenerate_Click stores in _requestedReportName.
                    var reportLocation = ReportConstants.GetReportLocationFr("Recalculation",
                        cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRate ?
                        "CurrentMonth4BoilerServiceQuotatypeRate" :
                        (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRateAccount ?
                        "CurrentMonth4BoilerServiceQuotatypeRateAccount" :
                        "CurrentMonth4BoilerServiceQuotatypeQuotaRate"
                        ));
                    // The resource is read from the module DLL in the application base directory,
                    // looked up by file name. If the resource name is not in it, the stream is
                    // null and Load fails into the catch block.
                    var assembly = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll"));
                    var stream = assembly.GetManifestResourceStream(reportLocation);

                    // The load must come before RegisterData, because the registered names are
                    // matched against data sources declared in the loaded template.
                    _reportFr.Load(stream);

                    // Регистрация данных, source - имя таблицы в источнике данных отчета (frx файле)
                    _reportFr.RegisterData(balanceTable, "Balance");
                    // "Balance" and "Common" must match the data source names inside every .frx
                    // template this branch can load.
                    _reportFr.RegisterData(commonTable, "Common");
                    
                    //Отображаем отчет на контроле
                    _reportFr.Preview = previewControl1;
                    // FileName gives the preview's Save the default name. It uses the same region
                    // prefix as the RDLC DisplayName below.
                    _reportFr.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                    // ShowPrepared runs only when Prepare reports success; otherwise the preview
                    // keeps whatever it showed before.
                    if (_reportFr.Prepare())
                    {
                        _reportFr.ShowPrepared(false, this);
                    }
                }
                else
                {
                    // Reset clears the previous report and its data sources, so the Add calls
                    // below do not pile up across runs.
                    reportViewer.Reset();
                    // The RDLC resource is looked up by the name chosen in btnGenerate_Click, for
                    // example CurrentYearRecalcMonthDetalizationByHouse for house grouping.
                    reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                    reportViewer.LocalReport.EnableExternalImages = true;
                    // The data source names must equal the dataset names declared in the RDLC. The
                    // main rows use the report name, and the second table of the DataSet is the
                    // heading/filter table "tCommon".
                    reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                    reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
                    reportViewer.RefreshReport();
                    // DisplayName is set after RefreshReport and is the name ReportViewer proposes
                    // when exporting.
                    reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                    reportViewer.ZoomMode = ZoomMode.Percent;
                    reportViewer.ZoomPercent = 100;
                }
            }
            catch (Exception ex)
            {
                // Errors from both rendering paths end here as a message box.
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Подтверждение
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            //меняем курсор
            Cursor.Current = Cursors.WaitCursor;
            // Валидация фильтров
            if (IsValidateFilters())
            {
                // Report type 0 is the month breakdown with a choice of grouping. Type 1 is the
                // "exceed" report, which ignores the grouping.
                if(cbReportType.SelectedIndex == 0)
                {
                    //Видимость для отображения отчета при группировке по котельной, тарифу
                    previewControl1.Visible = cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRate || 
                        cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRateAccount ||
                        cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeQuotaRate;

                    // Each grouping picks its own RDLC or FRX name. Boiler, water well and
                    // municipality share one address-group report. The final else is reached only
                    // by GroupByBoilerAndPeriod, the one item not tested earlier.
                    if(cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRate)
                    {
                        this._requestedReportName = "CurrentMonth4BoilerServiceQuotatypeRate";
                    }
                    else if(cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeRateAccount)
                    {
                        this._requestedReportName = "CurrentMonth4BoilerServiceQuotatypeRateAccount";
                    }
                    else if(cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoilerServiceQuotatypeQuotaRate)
                    {
                        this._requestedReportName = "CurrentMonth4BoilerServiceQuotatypeQuotaRate";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByAccount)
                    {
                        this._requestedReportName = "CurrentYearRecalcMonthDetalizationByAccount";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByBoiler ||
                        cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByWaterWell ||
                        cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByMunicipality)
                    {
                        this._requestedReportName = "CurrentYearRecalcMonthDetalizationByAddressGroup";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByAddressPlace)
                    {
                        this._requestedReportName = "CurrentYearRecalcMonthDetalizationByCity";
                    }
                    else if (cbGroupType.SelectedItem.ToString() == Utility.Filters.GroupByAddressHouse)
                    {
                        this._requestedReportName = "CurrentYearRecalcMonthDetalizationByHouse";
                    }
                    else
                    {
                        this._requestedReportName = "CurrentYearRecalcMonthDetalizationByAddressGroupAndPeriod";
                    }
                }
                else
                {
                    // The exceed report always renders through reportViewer, so the FastReport
                    // preview is hidden to uncover it.
                    previewControl1.Visible = false;
                    this._requestedReportName = "CurrentYearRecalcMonth4ExceedByAccount";
                }
                // For report type 1 the grouping box is disabled but still holds index 0, so the
                // title ends with the GroupByAccount text.
                _filtersGroup.ReportTitleName = labelTitle.Text + " " + cbGroupType.SelectedItem;
                // The period runs from January of the chosen year to the chosen month. A choice of
                // May gives "с 01-" and "по 05-", each followed by the same year.
                _reportSaveAsName = string.Format("{0} за период с {1} по {2}", 
                    Utility.UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true), new DateTime(dtMonth.Value.Date.Year, 1, 1).ToString("MM-yyyy"),
                    dtMonth.Value.Date.ToString("MM-yyyy"));
                _filtersGroup.Month = this.dtMonth.Value;
                _filtersGroup.ReportType = cbReportType.SelectedItem.ToString();
                _filtersGroup.ReportGroupType = cbGroupType.SelectedItem.ToString();
                // Boiler and water well groupings get their own object type; every other grouping,
                // including by account, falls to MunicipalityId.
                _filtersGroup.CompanyObjectType = new CompanyObjectType(_filtersGroup.ReportGroupType == Utility.Filters.GroupByBoiler ?
                    CompanyObjectType.BoilerId :
                    _filtersGroup.ReportGroupType == Utility.Filters.GroupByWaterWell ?
                    CompanyObjectType.WaterWellId :
                    CompanyObjectType.MunicipalityId);
                // Starts the data fetch with the filters just built; the result arrives through
                // UpdateReportViewer.
                _presenter.GetCurrentYearRecalcMonthDetalization(_filtersGroup);
            }

            //возвращаем курсор
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Изменение физ.статуса
        /// </summary>
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection stores an empty PhysicalFilter instead of null, so
            // IsValidateFilters never copies a null filter.
            if (cbPhysicalGroup.SelectedItem != null)
                _physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
            else
                _physicalFilter = new PhysicalFilter();
        }

        /// <summary>
        /// Все услуги
        /// </summary>
        private void cbServiceAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checks or unchecks every service. It does not update cbServiceHot, so the two boxes
            // can disagree with the list.
            for (int i = 0; i < cbServiceList.Items.Count; i++)
            {
                cbServiceList.SetItemChecked(i, cbServiceAll.Checked);
            }
        }

        /// <summary>
        /// Sets only the services whose Id is in Service.ServiceIdHot, leaving other checks as they
        /// are. Unchecking it clears those services even if "all services" is checked.
        /// </summary>
        private void cbServiceHot_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbServiceList.Items.Count; i++)
            {
                // Every item is cast to Service, which holds because OnLoad fills the list only
                // from the service query.
                Service service = (Service)cbServiceList.Items[i];
                if (Service.ServiceIdHot.Contains(service.Id))
                {
                    cbServiceList.SetItemChecked(i, cbServiceHot.Checked);
                }
            }
        }

        #region Закрытие, Возврат и Валидация

        /// <summary>
        /// Валидация заполнения фильтров
        /// </summary>
        /// <returns>Истина(Если параметры филтров введены верно), иначе ложь</returns>
        private bool IsValidateFilters()
        {
            // Errors are collected rather than returned at the first one, so one warning lists
            // every missing filter.
            String errorText = "";

            // A new FiltersGroup per call means values from an earlier run never leak into this
            // one.
            _filtersGroup = new FiltersGroup();
            _filtersGroup.PhysicalFilter = _physicalFilter;
            // Only the active mode's control is read. Address mode fills Address, and group mode
            // fills AddressGroup; each takes the heat region from the same control.
            if (rbAddress.Checked)
            {
                // An empty picker text in address mode adds an error naming the radio button's
                // caption.
                if (!String.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                    errorText += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
            }
            else
            {
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (String.IsNullOrEmpty(_filtersGroup.AddressGroup))
                    errorText += Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }

            // Copies the checked services in list order; at least one must be checked.
            _filtersGroup.ServiceList = new List<Service>();
            foreach (Service service in cbServiceList.CheckedItems)
            {
                _filtersGroup.ServiceList.Add(service);
            }
            if (_filtersGroup.ServiceList.Count < 1)
                errorText += Utility.Filters.GetErrorTextIfFilterNotSelect("Услуга");

            if (!String.IsNullOrEmpty(errorText))
            {
                // The user sees the combined text with an OK button, and btnGenerate_Click skips
                // the fetch.
                Informant.ShowWarning(errorText, ButtonsSet.OK);
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the mode switches; only the newly
        /// checked one goes on, so the work runs once.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbAddress.Checked)
            {
                return;
            }

            SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
            // Moves focus to the account number box so the user can type right after picking this
            // mode.
            accountPicker1.SetAccountNumberFocus();
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbAddressGroup.Checked)
            {
                return;
            }

            SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
            addressGroupPanel1.Focus();
        }

        /// <summary>
        /// Exactly one of the two filter controls is enabled, matching the radio button that is
        /// checked.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled              = isAddress;
            addressGroupPanel1.Enabled          = isAddressGroup;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Hides the view; the Dispose override releases the presenter when the control is
            // disposed.
            HideView();
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Grouping and its help button work only for report type 0. The exceed report has a
            // fixed grouping.
            cbGroupType.Enabled = this.btnReportGroupTypeHelp.Enabled = cbReportType.SelectedIndex == 0;
            // Reset to the first grouping so btnGenerate_Click and the help handlers always find a
            // selected item.
            cbGroupType.SelectedIndex = 0;
        }

        /// <summary>
        /// Справочная информация по отчету
        /// </summary>
        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            // The title shows the report type. The text starts with the window title plus the
            // grouping, then a long list of rules for type 0, or a short text for the exceed
            // report.
            MessageBoxConstant.HelpInformation(cbReportType.SelectedItem.ToString(),
                labelTitle.Text + " " + cbGroupType.SelectedItem + "\r\n\r\n" + (cbReportType.SelectedIndex == 0
                    ? string.Format(
                        "Сумма перерасчетов отчетного периода, распределенная по месяцам выбранного года{0}{0}" +
                        "Сведения:{0}{0}" +
                        "1. Учитываются перерасчеты по реализации и соц. выплатам{0}" +
                        "2. Перерасчеты по \"экономии\" ОДН услуг учитываются{0}как по основным услугам{0}" +
                        "3. При анализе перерасчетов по показанию счетчика{0}при выключенной услуге период перерасчета берется,{0}" +
                        "исходя из того, в каком месяце услуга в последний раз{0}была включенной до выбранного отчетного месяца{0}" +
                        "4. Из анализа полностью исключаются перерасчеты{0}со следующими причинами:{0}" +
                        "        \"Перерасчет по внесению оплат\"{0}" +
                        "        \"Перерасчет ручной по соцвыплатам\"{0}" +
                        "        \"Перерасчет ручной по списанию\"{0}" +
                        "        \"12 - Корректировка отвественного квартиросъемщика\"{0}" + 
                        "        \"13 - Перерасчет в счет будущего списания\"{0}" + 
                        "        \"10 - Перерасчет прошлых лет\"{0}" +
                        "        \"11 - Перерасчет по списанию\"{0}" + 
                        "5. Сумма и кол-во услуги за каждый месяц периода перерасчета{0}" +
                        "выводятся с учетом начислений за этот месяц,{0}" +
                        "т.е. не превышая сумму начисления за этот период,{0}" +
                        "таким образом, если сумма транзакций перерасчетов была 500,{0}" +
                        "а начисление 100, то в отчет попадет только 100,{0}" +
                        "что может идти \"вразрез\" с другими отчетами{0}" +
                        "6. Учитываются начисления исключительно по реализации", "\r\n")
                    : "Сумма перерасчетов отчетного Года, распределенная по месяцам выбранного года.\r\n\r\n" +
                      "Отображает лицевые у которых сумма перерасчета превышает допустимое значение (в соседней колонке указываются Id реестра перерасчета)\r\n\r\n" +
                      "Или если перерасчет произведен на месяц когда лицевой закрыт или не создан"));
        }

        /// <summary>
        /// Справочная информация по отчету
        /// </summary>
        private void btnReportGroupTypeHelp_Click(object sender, EventArgs e)
        {
            // Only GroupByBoilerAndPeriod and GroupByBoilerServiceQuotatypeQuotaRate get extra
            // text; any other grouping shows just the title line.
            MessageBoxConstant.HelpInformation("Сведения о группировке",
                labelTitle.Text + " " + cbGroupType.SelectedItem + 
                ((string)cbGroupType.SelectedItem == Utility.Filters.GroupByBoilerAndPeriod ?
                "\r\n\r\n" +
                "1. Отчет отражает данные не по «дебиторке (на какой период сколько распределилось)», а по оборотке (что сколько за какой период сделано), то есть как в реестре перерасчетов.\r\n" +
                "2. В отчет также выводятся данные по перерасчетам прошлых периодов (10,11,13 причины) – в конце отчета.\r\n" +
                "3. Учитываются перерасчеты исключительно по реализации\r\n" +
                "4. Из анализа полностью исключаются перерасчеты со следующими причинами: \"Перерасчет по внесению оплат\", \"Перерасчет ручной по списанию\" и \"12 - Корректировка отвественного квартиросъемщика\"\r\n" + 
                "5. Анализируются только перерасчеты, даты транзакций которых находятся в выбранном отчетном месяце\r\n" +
                "6. В колонку \"Группа адресов\" выводятся исключительно котельные\r\n" +
                "7. Т.к. по одной и той же котельной, и услуге, но по разным лицевым могут быть установлены разные тарифы, то они тоже включаются в группировку и в таком случае будет выведено несколько строк в рамках одной котельной и услуги\r\n" +
                "8. Т.к. тарифы, по которым рассчитывались суммы перерасчетов, выводимые в колонку \"Перерасчеты прошлых периодов (в том числе списание по лицевым)\", не отражаются в общей табличной части, то при нескольких строках (пункт 5) значение вышеупомянутой колонки отображается только для первой строки в рамках одной и той же котельной, и услуги\r\n" +
                "9. При анализе перерасчетов по показанию счетчика при выключенной услуге период перерасчета берется, исходя из того, в каком месяце услуга в последний раз была включенной до выбранного отчетного месяца\r\n" +
                "10. В группировке по 'котельным, услуге, типу норматива, тарифу' не учитываются перерасчеты прошлых лет"
                : (string)cbGroupType.SelectedItem == Utility.Filters.GroupByBoilerServiceQuotatypeQuotaRate ?
                "\r\n\r\n" +
                "Перерасчеты текущего периода, сгруппированные по котельным,\r\nуслуге, типу норматива, величине норматива, величине тарифа\r\nс указанием кол-ва лицевых без деления по месяцам\r\nс субитогами по тарифу, виду норматива, услуге и котельной"
                : string.Empty));
        }
    }
}
