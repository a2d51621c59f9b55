/*
 * A Windows Forms report screen for charges by quotas, which gathers filters from its controls
 * into one shared FiltersGroup, asks the presenter's report service for a data table and shows a
 * FastReport template in an embedded preview. The control event handlers keep that FiltersGroup
 * current as the user picks the physical-person and increasing-factor filters. They also keep
 * dependent controls in step: the grouping list follows the report type, the end month follows the
 * start month, and the service check boxes tick or untick groups of services. On Generate,
 * IsValidateFilters copies the report type, grouping, checked services and address or address
 * group into the filters and rejects empty choices. Only then does btnGenerate_Click pick a
 * template name, fetch data and render. The presenter must be injected through the Presenter
 * setter before OnLoad, because loading calls it at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.BillingCenterModule.Constants;

using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using Base = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.QuotaView {
    /// <summary>
    /// Marks the control as a Composite UI smart part, so the framework can host it in a workspace.
    /// </summary>
    [SmartPart]
    public class QuotaView : PrometheusView, IQuotaView 
    {
        /// <summary>
        /// Recreated on every Generate run, so each preview starts from a freshly loaded template.
        /// </summary>
        private FastReport.Report chargeFastReport;
        /// <summary>
        /// Rows of the last run, registered with the report under the data source name "Charges".
        /// </summary>
        private DataTable Charges;
        /// <summary>
        /// Title and filter text for the report header, registered under the name "Common".
        /// </summary>
        private DataTable Common;
        /// <summary>
        /// Embedded template name chosen from report type and grouping; it keeps its previous value
        /// until a branch in btnGenerate_Click assigns it again.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Default file name offered when the user saves from the preview.
        /// </summary>
        private string _reportSaveAsName = "";
        private QuotaViewPresenter _presenter;

        /// <summary>
        /// Shared state filled by the combo handlers, IsValidateFilters and btnGenerate_Click, then
        /// handed whole to the report service.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        #region generate logic

        public QuotaView() 
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            // _presenter is set by the injected Presenter property; if it is still null here, this
            // call throws.
            _presenter.OnViewReady();

            Base.ControlDateTimeLimitSet(dtPeriodStart);
            // Selects the first day of the previous month; AddMonths(-1) also rolls the year, so
            // any day in January gives 1 December of the year before. The change fires
            // dtPeriodStart_ValueChanged, which resets the end picker's limits.
            dtPeriodStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            // Start and end begin equal, so a fresh screen reports a single month.
            dtPeriodEnd.Value = dtPeriodStart.Value;

            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Index 1 requires at least two physical types. The change fires
            // cbPhysicalGroup_SelectedIndexChanged, which stores the item in _filtersGroup.
            cbPhysicalGroup.SelectedIndex = 1;

            cbIncreasingFactor.Items.AddRange(Base.GetIncreasingFactorTypes());
            // Fires cbIncreasingFactor_SelectedIndexChanged, so the filter holds the first option
            // before any user action.
            cbIncreasingFactor.SelectedIndex = 0;

            // The account picker and the address group panel share one service instance from the
            // presenter.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

            // The services in use, house and flat ones, as the other report screens list them.
            cbServiceList.Items.AddRange(_presenter.GetServiceService.GetServiceses(null, true).ToArray());

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;

            // The order these three are added decides which type index 0 selects below.
            cbReportType.Items.Add(Reports.ChargeByQuotas);
            cbReportType.Items.Add(Reports.ChargeByQuotasIncreasingFactor);
            cbReportType.Items.Add(Reports.ChargeByQuotasRegistration);
            // Fires cbReportType_SelectedIndexChanged, which fills cbGroupType and enables or
            // disables the period and factor controls; this must follow the Items.Add calls.
            cbReportType.SelectedIndex = 0;
            // Both radio buttons start unchecked from the designer, so this change fires
            // rbAddress_CheckedChanged, enabling the account picker and disabling the address
            // group panel.
            rbAddress.Checked = true;

            labelHelperRec.Text = "Перерасчеты разделены по причинам: «перерасчёты прошлого периода» (10 – перерасчёт прошлых лет; 11-списание; \n13-в счёт будущего списания) и «перерасчёты текущего периода» перерасчёты по всем остальным причинам";
            
        }
        
        /// <summary>
        /// Runs the whole report: validation, template choice, data fetch, template load, data
        /// registration and preview. Nothing after validation runs when IsValidateFilters returns
        /// false.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            // Validation also writes ReportType, ReportGroupType, ServiceList and the address
            // fields into _filtersGroup, which every later step reads.
            if (IsValidateFilters()) {
                // Builds the header filter line as "<address label>: <address or group>; <physical
                // label>: <item>". The "; <factor label>: <item>" part is appended only when the
                // increasing-factor combo is enabled, that is, for the quotas and registration
                // types.
                string filter = String.Format("{0}: {1}; {2}: {3}{4}", rbAddress.Checked ? rbAddress.Text : rbAddressGroup.Text, rbAddress.Checked ? accountPicker1.SelectedText : addressGroupPanel1.SelectedAddressGroupText, labelPhysicalGroup.Text, cbPhysicalGroup.SelectedItem, cbIncreasingFactor.Enabled ? "; " + labelIncreasingFactor.Text + ": " + cbIncreasingFactor.SelectedItem : string.Empty);
                // Maps the grouping to a company object type id: boiler and boiler 1C give
                // BoilerId, water well gives WaterWellId, municipality gives MunicipalityId, and
                // every other grouping gives -1.
                _filtersGroup.CompanyObjectType = new CompanyObjectType(_filtersGroup.ReportGroupType == Filters.GroupByBoiler || _filtersGroup.ReportGroupType == Filters.GroupByBoiler1C
                    ? CompanyObjectType.BoilerId
                    : _filtersGroup.ReportGroupType == Filters.GroupByWaterWell
                        ? CompanyObjectType.WaterWellId
                        : _filtersGroup.ReportGroupType == Filters.GroupByMunicipality
                            ? CompanyObjectType.MunicipalityId
                            : -1);

                // The first word of each template name picks the report family and the rest picks
                // the grouping. For example, report type ChargeByQuotas with grouping
                // GroupByAddressHouse loads "ChargeByQuotasByHouse".
                if (_filtersGroup.ReportType == Reports.ChargeByQuotas) 
                {
                    if (_filtersGroup.ReportGroupType == Filters.GroupByAccount) {
                        _requestedReportName = "ChargeByQuotasByAccount";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByBoiler || _filtersGroup.ReportGroupType == Filters.GroupByWaterWell || _filtersGroup.ReportGroupType == Filters.GroupByMunicipality) {
                        _requestedReportName = "ChargeByQuotasByBoiler";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByBoiler1C) {
                            _requestedReportName = "ChargeByQuotasByBoiler1C";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByAddressPlace) {
                        _requestedReportName = "ChargeByQuotasByCity";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByAddressHouse) {
                        _requestedReportName = "ChargeByQuotasByHouse";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByService) {
                        _requestedReportName = "ChargeByQuotasByService";
                    }

                } else if (_filtersGroup.ReportType == Reports.ChargeByQuotasRegistration) {
                    
                    // The registration type has no boiler 1C or service branch;
                    // cbReportType_SelectedIndexChanged never offers GroupByService for this type.
                    if (_filtersGroup.ReportGroupType == Filters.GroupByAccount) {
                        _requestedReportName = "ChargeByQuotasRegistrationByAccount";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByBoiler ||
                               _filtersGroup.ReportGroupType == Filters.GroupByWaterWell ||
                               _filtersGroup.ReportGroupType == Filters.GroupByMunicipality) {
                        _requestedReportName = "ChargeByQuotasRegistrationByAddressGroup";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByAddressPlace) {
                        _requestedReportName = "ChargeByQuotasRegistrationByPlace";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByAddressHouse) {
                        _requestedReportName = "ChargeByQuotasRegistrationByHouse";
                    }

                } 
                else 
                {
                    // The remaining type is the increasing-factor report, with one template for
                    // object groupings and one for place, house and service groupings.
                    if (_filtersGroup.ReportGroupType == Filters.GroupByBoiler || _filtersGroup.ReportGroupType == Filters.GroupByWaterWell || _filtersGroup.ReportGroupType == Filters.GroupByMunicipality) {
                        _requestedReportName = "ChargeByQuotasByBoiler4k";
                    } else if (_filtersGroup.ReportGroupType == Filters.GroupByAddressPlace || _filtersGroup.ReportGroupType == Filters.GroupByAddressHouse || _filtersGroup.ReportGroupType == Filters.GroupByService) {
                        _requestedReportName = "ChargeByQuotasByPlace4k";
                    }
                }

                // Joins the displayed report type and grouping with a space; this text serves as
                // the report title and as the start of the save name.
                _filtersGroup.ReportTitleName = cbReportType.SelectedItem + " " + cbGroupType.SelectedItem;
                // Month and PeriodStart both take the start picker's date; only the first month
                // matters to the single-month report types.
                _filtersGroup.Month = dtPeriodStart.Value.Date;
                _filtersGroup.PeriodStart = dtPeriodStart.Value.Date;
                _filtersGroup.PeriodEnd = dtPeriodEnd.Value.Date;
                _filtersGroup.IsCombineHotWater = cbCombineHotWater.Checked;

                // For example, with a start in March and an end in May of year Y, the name ends in
                // ".заПериодС_03-Y_По_05-Y" after the title processed by UppercaseFirstForAll.
                _reportSaveAsName = string.Format("{0}.заПериодС_{1}_По_{2}", UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true), _filtersGroup.PeriodStart.ToString("MM-yyyy"), _filtersGroup.PeriodEnd.ToString("MM-yyyy"));
                // The boiler 1C grouping hides the end picker, so its file name carries the start
                // month only.
                if (cbGroupType.SelectedItem.ToString() == Filters.GroupByBoiler1C) {
                    _reportSaveAsName = string.Format("{0}.заМесяц_{1}", UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true), _filtersGroup.PeriodStart.ToString("MM-yyyy"));
                }

                if (_filtersGroup.ReportType == Reports.ChargeByQuotas) {
                    Charges = _presenter.GetReportService.GetChargeByQuotas(_filtersGroup);
                    // Only this type shows a start-to-end range in the title; the other two show
                    // just the start month, matching the end picker being disabled for them.
                    Common = ReportCommonTable.GetFastReportTitleAndFilters($"{_filtersGroup.ReportTitleName} с {_filtersGroup.PeriodStart.ToString("MM-yyyy")} по {_filtersGroup.PeriodEnd.ToString("MM-yyyy")}", filter);
                } else if (_filtersGroup.ReportType == Reports.ChargeByQuotasRegistration) {
                    Charges = _presenter.GetReportService.GetChargeByQuotasRegistration(_filtersGroup);
                    Common = ReportCommonTable.GetFastReportTitleAndFilters($"{_filtersGroup.ReportTitleName}. Месяц: {_filtersGroup.PeriodStart.ToString("MM-yyyy")}", filter);
                } else {
                    Charges = _presenter.GetReportService.GetChargeByQuotasIncreasingFactor(_filtersGroup);
                    Common = ReportCommonTable.GetFastReportTitleAndFilters($"{_filtersGroup.ReportTitleName}. Месяц: {_filtersGroup.PeriodStart.ToString("MM-yyyy")}", filter);
                }

                // Creating a new Report drops the previous template and data rather than merging
                // into them.
                chargeFastReport = new FastReport.Report();
                chargeFastReport.Refresh();

                // Resolves the embedded resource name of the template under the "Charge" folder
                // for the chosen name.
                string reportFr = ReportConstants.GetReportLocationFr("Charge", _requestedReportName);
                // Loads the billing module assembly from the application base directory and opens
                // the template as a manifest resource stream. The resource name must match an
                // embedded file in that assembly.
                System.IO.Stream fr = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportFr);
                chargeFastReport.Load(fr);

                //загрузка данных отчета
                chargeFastReport.RegisterData(Charges, "Charges");
                // The names "Charges" and "Common" must match the data sources the loaded template
                // refers to.
                chargeFastReport.RegisterData(Common, "Common");
                // Pointing Preview at the embedded control makes ShowPrepared render inside this
                // view instead of a separate window.
                chargeFastReport.Preview = previewControlCharge;
                // Used as the suggested name when saving from the preview.
                chargeFastReport.FileName = _reportSaveAsName;

                // Prepare builds the pages from the registered tables; the preview is shown only
                // if it reports success.
                if (chargeFastReport.Prepare())
                {
                    chargeFastReport.ShowPrepared(false, this);
                }

            }
            // Restores the cursor set at the start, whether or not validation passed.
            Cursor.Current = Cursors.Default;
            
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e) {
         // A null selection is stored as a new, default PhysicalFilter, so
         // _filtersGroup.PhysicalFilter is never left null by this handler.
         _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem != null ? ((PhysicalFilter)cbPhysicalGroup.SelectedItem) : new PhysicalFilter();
        }

        private void cbIncreasingFactor_SelectedIndexChanged(object sender, EventArgs e) {
            // Same pattern as the physical filter: a null selection becomes a default
            // IncreasingFactorFilter.
            _filtersGroup.IncreasingFactorFilter = cbIncreasingFactor.SelectedItem != null ? ((IncreasingFactorFilter)cbIncreasingFactor.SelectedItem) : new IncreasingFactorFilter();
        }
        #endregion

        #region validate logic

        /// <summary>
        /// Collects every missing-filter message into one text and shows a single warning, instead
        /// of stopping at the first gap. The values read into _filtersGroup stay written even when
        /// it returns false.
        /// </summary>
        private bool IsValidateFilters() {
            string errorValue = string.Empty;
            // A new list on each call keeps services checked in an earlier run from piling up.
            _filtersGroup.ServiceList = new List<Service>(); ;
            _filtersGroup.ReportType = (string)cbReportType.SelectedItem;
            _filtersGroup.ReportGroupType = (string)cbGroupType.SelectedItem;

            // Only checked items count; items are cast to Service, so the list must hold only
            // Service objects.
            foreach (Service check in cbServiceList.CheckedItems) {
                _filtersGroup.ServiceList.Add(check);
            }

            // At least one service is required.
            if (_filtersGroup.ServiceList.Count < 1)
                errorValue += Filters.GetErrorTextIfFilterNotSelect("Услуга");

            // Address mode and group mode are exclusive: each branch clears the other's field so
            // the report service sees only one of Address and AddressGroup.
            if (rbAddress.Checked) {
                if (!String.IsNullOrEmpty(accountPicker1.SelectedText)) {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    // The heat region comes from whichever control supplied the address, so it
                    // changes with the mode.
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                } else {
                    errorValue += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            } else {
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                    errorValue += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }

            // Any appended message, from the services, the address or the group, blocks
            // generation.
            if (!string.IsNullOrEmpty(errorValue)) {
                Informant.ShowWarning(errorValue, ButtonsSet.Ok);
                return false;
            }

            return true;
        }
        #endregion

        #region radiobutton check logic
        /// <summary>
        /// Handles only the newly checked button; the unchecking event of the other button is
        /// ignored, so the controls are switched once per change.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e) {
            if (rbAddress.Checked) {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e) {
            if (rbAddressGroup.Checked) {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }
        }

        /// <summary>
        /// Enables the control that matches the chosen mode and disables the other, so only one
        /// source of address input is active.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup) {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        /// <summary>
        /// Has no body; the report is built and previewed in btnGenerate_Click instead.
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet) {
        }
        #endregion

        #region cb check services logic
        /// <summary>
        /// Sets every service to the state of the "all" box, including unticking all of them when
        /// it is cleared.
        /// </summary>
        private void cbServiceAll_CheckedChanged(object sender, EventArgs e) {
            for (int i = 0; i < cbServiceList.Items.Count; i++) {
                cbServiceList.SetItemChecked(i, cbServiceAll.Checked);
            }
        }

        /// <summary>
        /// Touches only services whose Id is in Service.ServiceIdHot; other services keep their
        /// checked state.
        /// </summary>
        private void cbServiceHot_CheckedChanged(object sender, EventArgs e) {
            for (int i = 0; i < cbServiceList.Items.Count; i++) {
                bool result = Service.ServiceIdHot.Contains(((Service)cbServiceList.Items[i]).Id);
                if (result)
                    cbServiceList.SetItemChecked(i, cbServiceHot.Checked);
            }
        }

        /// <summary>
        /// Keeps the end month within the start month's year and never before the start month.
        /// </summary>
        private void dtPeriodStart_ValueChanged(object sender, EventArgs e) {
            // Widens MaxDate first, because setting MinDate or Value past the current MaxDate
            // would throw.
            dtPeriodEnd.MaxDate = Base.DatePeriodMax.AddMonths(1).AddDays(-1);
            // Sets MinDate to the start month and then sets Value to the same date, so every start
            // change resets the end to the start.
            dtPeriodEnd.Value = dtPeriodEnd.MinDate = dtPeriodStart.Value;
            // For a start in March of year Y, the end is limited to 31 December of Y. When the
            // start equals Base.DatePeriodMax, the limit is the last day of that month.
            dtPeriodEnd.MaxDate = dtPeriodStart.Value == Base.DatePeriodMax ? dtPeriodStart.Value.AddMonths(1).AddDays(-1) : new DateTime(dtPeriodStart.Value.Year, 1, 1).AddYears(1).AddDays(-1);
        }

        /// <summary>
        /// Only ticks hot-water services when checked; clearing the box leaves their checked state
        /// as it is.
        /// </summary>
        private void cbCombineHotWater_CheckedChanged(object sender, EventArgs e) {
            if (cbCombineHotWater.Checked) {
                for (int i = 0; i < cbServiceList.Items.Count; i++) {
                    bool result = Service.ServiceIdOfHotWater.Contains(((Service)cbServiceList.Items[i]).Id);
                    if (result)
                        cbServiceList.SetItemChecked(i, cbCombineHotWater.Checked);
                }
            }
        }
        #endregion

        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The boiler 1C grouping reports one month, so the end picker is hidden for it,
            // matching the month-only save name.
            dtPeriodEnd.Visible = cbGroupType.SelectedItem.ToString() != Filters.GroupByBoiler1C;
        }

        private void btHide_Click(object sender, EventArgs e) {
            HideView();
        }

        /// <summary>
        /// Rebuilds the grouping list for the chosen report type and sets which controls apply to
        /// it.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The end month and hot-water combining are enabled only for the ChargeByQuotas type.
            cbIncreasingFactor.Enabled = dtPeriodEnd.Enabled = cbCombineHotWater.Enabled = cbReportType.SelectedItem.ToString() == Reports.ChargeByQuotas;
            // This later assignment decides the final state: the increasing-factor combo stays
            // enabled for the quotas and registration types and is disabled for the
            // increasing-factor type.
            cbIncreasingFactor.Enabled = cbReportType.SelectedItem.ToString() == Reports.ChargeByQuotas || cbReportType.SelectedItem.ToString() == Reports.ChargeByQuotasRegistration;

            // Clearing first prevents groupings of the previous type from remaining selectable.
            cbGroupType.Items.Clear();

            if (cbIncreasingFactor.Enabled)
            {
                cbGroupType.Items.Add(Filters.GroupByAccount);
                cbGroupType.Items.Add(Filters.GroupByBoiler);
                cbGroupType.Items.Add(Filters.GroupByBoiler1C);
                cbGroupType.Items.Add(Filters.GroupByWaterWell);
                cbGroupType.Items.Add(Filters.GroupByMunicipality);
                cbGroupType.Items.Add(Filters.GroupByAddressPlace);
                cbGroupType.Items.Add(Filters.GroupByAddressHouse);
                // Index 1 selects GroupByBoiler here, as GroupByAccount is first in this list.
                cbGroupType.SelectedIndex = 1;
            }
            else
            {
                cbGroupType.Items.Add(Filters.GroupByBoiler);
                cbGroupType.Items.Add(Filters.GroupByWaterWell);
                cbGroupType.Items.Add(Filters.GroupByMunicipality);
                cbGroupType.Items.Add(Filters.GroupByAddressPlace);
                cbGroupType.Items.Add(Filters.GroupByAddressHouse);
                if (_filtersGroup.ReportType == Reports.ChargeByQuotasRegistration)
                    cbGroupType.Items.Add(Filters.GroupByAccount);
                // Index 0 selects GroupByBoiler, which heads this shorter list.
                cbGroupType.SelectedIndex = 0;
            }

            // The service grouping is appended last and only for ChargeByQuotas, so it never
            // shifts the default indexes above.
            if (cbReportType.SelectedItem.ToString() == Reports.ChargeByQuotas)
                cbGroupType.Items.Add(Filters.GroupByService);
            
        }

        private void btnReportServiceHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Информация об особенностях отображения колонок для услуг", "Для услуг по коэффициентам в поле \"Норматив\"\r\nвсегда отображается 0, т.к. для них нет количества услуги");
        }

        private void btnIncreasingFactorFilterHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Информация о фильтре пов. коэффициента", "Условие фильтра - наличие у лицевого начисления с применением к нормативу повышающего коэффициента.\r\n\r\nВарианты фильтрации:\r\n1. \"Все\" - фильтр не влияет на результат отчета\r\n2. \"Да\" - выводятся данные только по тем лицевым, у которых есть начисление по повышающему коэффициенту хотя бы по одной услуге\r\n3. \"Нет\" - выводятся данные только по тем лицевым, у которых нет начисления ни по одной из возможных услуг по пов. коэффициенту");
        }

        /// <summary>
        /// Shows notes for the report type currently selected; the final else covers the
        /// increasing-factor type.
        /// </summary>
        private void btnReportTypeHelper_Click(object sender, EventArgs e)
        {
            string info = "";
            if (cbReportType.SelectedItem.ToString() == Reports.ChargeByQuotas)
            {
                info = "Особенности для \"" + Reports.ChargeByQuotas + "\"\r\n\r\n" + 
                    "1. Количество услуги для неавтоматического перерасчета определяется из тарифа, который действовал в период перерасчета.\r\n\r\n" +
                    "2. Количество услуги для перерасчета не может быть меньше 0, и следовательно количество услуги умноженной на тариф не дадут ожидаемую сумму перерасчетов\r\n\r\n";
            }
            else if (cbReportType.SelectedItem.ToString() == Reports.ChargeByQuotasRegistration)
            {
                info = "Особенности для \"" + Reports.ChargeByQuotasRegistration + "\"\r\n\r\n" +
                    "1. Отчет о количестве прописанных человек и количестве человек, на которых произведено начисление.\r\n\r\n"+
                    "2. В отчете рассматриваются лицевые счета, у которых выбранные услуги находятся во включенном состоянии\r\n\r\n";
            }
            else
            {
                info = "Особенности для \"" + Reports.ChargeByQuotasIncreasingFactor + "\"\r\n\r\n" +
                    "1. Расчетный метод включает в себя: Сезонный дифференцированный, Среднегодовой 7-и месячный, Среднегодовой 12-и месячный.\r\n\r\n"+
                    "2. Перерасчёт текущего периода (количество услуги) это только перерасчеты выбранного месяца за текущий год. Где количество услуги определяется по формуле СУММА/ТАРИФ, и округленная до 8 знаков после запятой.\r\n\r\n"+
                    "3. Количество услуги для перерасчета не может быть меньше 0, и следовательно количество услуги умноженной на тариф не дадут ожидаемую сумму перерасчетов\r\n\r\n";
            }
            
            Informant.ShowInformation(cbReportType.SelectedItem.ToString(), info);
        }

        /// <summary>
        /// CreateNew lets ObjectBuilder build a fresh presenter for this view and inject it through
        /// this setter.
        /// </summary>
        [CreateNew]
        public QuotaViewPresenter Presenter {
            set {
                _presenter = value;
                // Links the presenter back to this view, so the presenter can reach the view
                // through its View property.
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Disposes the injected presenter together with the designer components before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && _presenter != null)
                _presenter.Dispose();

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Load Component Logic
        private IContainer components;
        private Label labelTitle;
        private Button btnGenerate;
        private Label labelHelperRec;
        private GroupBox groupBoxService;
        private CheckBox cbCombineHotWater;
        private CheckBox cbServiceHot;
        private CheckBox cbServiceAll;
        private CheckedListBox cbServiceList;
        private GroupBox groupBoxFilterByAccounts;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private Label labelPhysicalGroup;
        private RadioButton rbAddressGroup;
        private ComboBox cbPhysicalGroup;
        private Label labelGroupType;
        private Label labelReportPeriod;
        private ComboBox cbGroupType;
        
        private RadioButton rbAddress;
        private DateTimePicker dtPeriodEnd;
        private DateTimePicker dtPeriodStart;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private Button btHide;
        private Button btnReportServiceHelp;
        private ComboBox cbIncreasingFactor;
        private Label labelIncreasingFactor;
        private Button btnIncreasingFactorFilterHelp;
        private Label labelReportType;
        private ComboBox cbReportType;
        private Button btnReportTypeHelper;

        /// <summary>
        /// Designer layout. Handlers are attached after each control's initial values are set, so
        /// assigning the pickers' default dates here fires no ValueChanged logic.
        /// </summary>
        private void InitializeComponent() {
            labelTitle = new Label();
            btnGenerate = new Button();
            labelHelperRec = new Label();
            groupBoxService = new GroupBox();
            btnReportServiceHelp = new Button();
            cbCombineHotWater = new CheckBox();
            cbServiceHot = new CheckBox();
            cbServiceAll = new CheckBox();
            cbServiceList = new CheckedListBox();
            groupBoxFilterByAccounts = new GroupBox();
            btnReportTypeHelper = new Button();
            labelReportType = new Label();
            btnIncreasingFactorFilterHelp = new Button();
            labelIncreasingFactor = new Label();
            cbReportType = new ComboBox();
            cbIncreasingFactor = new ComboBox();
            accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            dtPeriodStart = new DateTimePicker();
            addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            labelPhysicalGroup = new Label();
            rbAddressGroup = new RadioButton();
            cbPhysicalGroup = new ComboBox();
            labelGroupType = new Label();
            labelReportPeriod = new Label();
            cbGroupType = new ComboBox();
            rbAddress = new RadioButton();
            dtPeriodEnd = new DateTimePicker();
            btHide = new Button();
            previewControlCharge = new PreviewControl();
            groupBoxService.SuspendLayout();
            groupBoxFilterByAccounts.SuspendLayout();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            labelTitle.ForeColor = System.Drawing.Color.Navy;
            labelTitle.Location = new System.Drawing.Point(6, 4);
            labelTitle.Margin = new Padding(10, 10, 3, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(319, 22);
            labelTitle.TabIndex = 58;
            labelTitle.Text = "Отчет о начислении по нормативам";
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new System.Drawing.Point(6, 222);;
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new System.Drawing.Size(92, 23);
            btnGenerate.TabIndex = 57;
            btnGenerate.Text = "Сформировать";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.Click += new System.EventHandler(btnGenerate_Click);
            // 
            // labelHelperRec
            // 
            labelHelperRec.AutoSize = true;
            labelHelperRec.Location = new System.Drawing.Point(135, 221);
            labelHelperRec.Name = "labelHelperRec";
            labelHelperRec.Size = new System.Drawing.Size(60, 13);
            labelHelperRec.TabIndex = 74;
            labelHelperRec.Text = "labelHelper";
            // 
            // groupBoxService
            // 
            groupBoxService.Controls.Add(btnReportServiceHelp);
            groupBoxService.Controls.Add(cbCombineHotWater);
            groupBoxService.Controls.Add(cbServiceHot);
            groupBoxService.Controls.Add(cbServiceAll);
            groupBoxService.Controls.Add(cbServiceList);
            groupBoxService.Location = new System.Drawing.Point(4, 27);
            groupBoxService.Name = "groupBoxService";
            groupBoxService.Size = new System.Drawing.Size(237, 193);
            groupBoxService.TabIndex = 76;
            groupBoxService.TabStop = false;
            groupBoxService.Text = "Услуги";
            // 
            // btnReportServiceHelp
            // 
            btnReportServiceHelp.Location = new System.Drawing.Point(209, 9);
            btnReportServiceHelp.Name = "btnReportServiceHelp";
            btnReportServiceHelp.Size = new System.Drawing.Size(21, 21);
            btnReportServiceHelp.TabIndex = 76;
            btnReportServiceHelp.Text = "?";
            btnReportServiceHelp.UseVisualStyleBackColor = true;
            btnReportServiceHelp.Click += new System.EventHandler(btnReportServiceHelp_Click);
            // 
            // cbCombineHotWater
            // 
            cbCombineHotWater.AutoSize = true;
            cbCombineHotWater.Location = new System.Drawing.Point(7, 172);
            cbCombineHotWater.Name = "cbCombineHotWater";
            cbCombineHotWater.Size = new System.Drawing.Size(200, 17);
            cbCombineHotWater.TabIndex = 74;
            cbCombineHotWater.Text = "Свернуть Горячее водоснабжение";
            cbCombineHotWater.UseVisualStyleBackColor = true;
            cbCombineHotWater.CheckedChanged += new System.EventHandler(cbCombineHotWater_CheckedChanged);
            // 
            // cbServiceHot
            // 
            cbServiceHot.AutoSize = true;
            cbServiceHot.Location = new System.Drawing.Point(91, 14);
            cbServiceHot.Name = "cbServiceHot";
            cbServiceHot.Size = new System.Drawing.Size(100, 17);
            cbServiceHot.TabIndex = 79;
            cbServiceHot.Tag = "";
            cbServiceHot.Text = "Услуги (тепло)";
            cbServiceHot.UseVisualStyleBackColor = true;
            cbServiceHot.CheckedChanged += new System.EventHandler(cbServiceHot_CheckedChanged);
            // 
            // cbServiceAll
            // 
            cbServiceAll.AutoSize = true;
            cbServiceAll.Location = new System.Drawing.Point(7, 14);
            cbServiceAll.Name = "cbServiceAll";
            cbServiceAll.Size = new System.Drawing.Size(81, 17);
            cbServiceAll.TabIndex = 78;
            cbServiceAll.Tag = "";
            cbServiceAll.Text = "Все услуги";
            cbServiceAll.UseVisualStyleBackColor = true;
            cbServiceAll.CheckedChanged += new System.EventHandler(cbServiceAll_CheckedChanged);
            // 
            // cbServiceList
            // 
            cbServiceList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            cbServiceList.CheckOnClick = true;
            cbServiceList.FormattingEnabled = true;
            cbServiceList.Location = new System.Drawing.Point(6, 32);
            cbServiceList.Name = "cbServiceList";
            cbServiceList.Size = new System.Drawing.Size(225, 139);
            cbServiceList.TabIndex = 75;
            // 
            // groupBoxFilterByAccounts
            // 
            groupBoxFilterByAccounts.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            groupBoxFilterByAccounts.Controls.Add(btnReportTypeHelper);
            groupBoxFilterByAccounts.Controls.Add(labelReportType);
            groupBoxFilterByAccounts.Controls.Add(btnIncreasingFactorFilterHelp);
            groupBoxFilterByAccounts.Controls.Add(labelIncreasingFactor);
            groupBoxFilterByAccounts.Controls.Add(cbReportType);
            groupBoxFilterByAccounts.Controls.Add(cbIncreasingFactor);
            groupBoxFilterByAccounts.Controls.Add(accountPicker1);
            groupBoxFilterByAccounts.Controls.Add(dtPeriodStart);
            groupBoxFilterByAccounts.Controls.Add(addressGroupPanel1);
            groupBoxFilterByAccounts.Controls.Add(labelPhysicalGroup);
            groupBoxFilterByAccounts.Controls.Add(rbAddressGroup);
            groupBoxFilterByAccounts.Controls.Add(cbPhysicalGroup);
            groupBoxFilterByAccounts.Controls.Add(labelGroupType);
            groupBoxFilterByAccounts.Controls.Add(labelReportPeriod);
            groupBoxFilterByAccounts.Controls.Add(cbGroupType);
            groupBoxFilterByAccounts.Controls.Add(rbAddress);
            groupBoxFilterByAccounts.Controls.Add(dtPeriodEnd);
            groupBoxFilterByAccounts.Location = new System.Drawing.Point(241, 27);
            groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            groupBoxFilterByAccounts.Size = new System.Drawing.Size(875, 193);
            groupBoxFilterByAccounts.TabIndex = 75;
            groupBoxFilterByAccounts.TabStop = false;
            groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // btnReportTypeHelper
            // 
            btnReportTypeHelper.Location = new System.Drawing.Point(461, 67);
            btnReportTypeHelper.Name = "btnReportTypeHelper";
            btnReportTypeHelper.Size = new System.Drawing.Size(21, 21);
            btnReportTypeHelper.TabIndex = 82;
            btnReportTypeHelper.Text = "?";
            btnReportTypeHelper.UseVisualStyleBackColor = true;
            btnReportTypeHelper.Click += new System.EventHandler(btnReportTypeHelper_Click);
            // 
            // labelReportType
            // 
            labelReportType.AutoSize = true;
            labelReportType.Location = new System.Drawing.Point(8, 71);
            labelReportType.Name = "labelReportType";
            labelReportType.Size = new System.Drawing.Size(65, 13);
            labelReportType.TabIndex = 81;
            labelReportType.Text = "Тип отчета:";
            // 
            // btnIncreasingFactorFilterHelp
            // 
            btnIncreasingFactorFilterHelp.Location = new System.Drawing.Point(341, 139);
            btnIncreasingFactorFilterHelp.Name = "btnIncreasingFactorFilterHelp";
            btnIncreasingFactorFilterHelp.Size = new System.Drawing.Size(21, 21);
            btnIncreasingFactorFilterHelp.TabIndex = 78;
            btnIncreasingFactorFilterHelp.Text = "?";
            btnIncreasingFactorFilterHelp.UseVisualStyleBackColor = true;
            btnIncreasingFactorFilterHelp.Click += new System.EventHandler(btnIncreasingFactorFilterHelp_Click);
            // 
            // labelIncreasingFactor
            // 
            labelIncreasingFactor.AutoSize = true;
            labelIncreasingFactor.Location = new System.Drawing.Point(5, 144);
            labelIncreasingFactor.Name = "labelIncreasingFactor";
            labelIncreasingFactor.Size = new System.Drawing.Size(102, 13);
            labelIncreasingFactor.TabIndex = 77;
            labelIncreasingFactor.Text = "Пов. коэффициент";
            // 
            // cbReportType
            // 
            cbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbReportType.FormattingEnabled = true;
            cbReportType.Location = new System.Drawing.Point(111, 68);
            cbReportType.Name = "cbReportType";
            cbReportType.Size = new System.Drawing.Size(344, 21);
            cbReportType.TabIndex = 80;
            cbReportType.SelectedIndexChanged += new System.EventHandler(cbReportType_SelectedIndexChanged);
            // 
            // cbIncreasingFactor
            // 
            cbIncreasingFactor.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIncreasingFactor.FormattingEnabled = true;
            cbIncreasingFactor.Location = new System.Drawing.Point(110, 139);
            cbIncreasingFactor.Name = "cbIncreasingFactor";
            cbIncreasingFactor.Size = new System.Drawing.Size(225, 21);
            cbIncreasingFactor.TabIndex = 76;
            cbIncreasingFactor.SelectedIndexChanged += new System.EventHandler(cbIncreasingFactor_SelectedIndexChanged);
            // 
            // accountPicker1
            // 
            accountPicker1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            accountPicker1.IsAccountIdVisible = false;
            accountPicker1.IsAddressPanelInSecondLine = false;
            accountPicker1.IsAutoShowAddressStripHouse = true;
            accountPicker1.IsDisplayAllAddress = false;
            accountPicker1.IsDisplayAllFlatAddress = false;
            accountPicker1.IsFillByAccountId = true;
            accountPicker1.IsGkhNumberVisible = false;
            accountPicker1.IsImportedNumberVisible = false;
            accountPicker1.Location = new System.Drawing.Point(67, 15);
            accountPicker1.Name = "accountPicker1";
            accountPicker1.Size = new System.Drawing.Size(798, 23);
            accountPicker1.TabIndex = 75;
            
            // 
            // dtPeriodStart
            // 
            dtPeriodStart.CustomFormat = "MMMM yyyy";
            dtPeriodStart.Format = DateTimePickerFormat.Custom;
            dtPeriodStart.Location = new System.Drawing.Point(110, 164);
            dtPeriodStart.Name = "dtPeriodStart";
            dtPeriodStart.ShowUpDown = true;
            dtPeriodStart.Size = new System.Drawing.Size(108, 20);
            dtPeriodStart.TabIndex = 74;
            dtPeriodStart.Value = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            dtPeriodStart.ValueChanged += new System.EventHandler(dtPeriodStart_ValueChanged);
            // 
            // addressGroupPanel1
            // 
            addressGroupPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            addressGroupPanel1.CurrentAddressTop = null;
            addressGroupPanel1.CurrentHeatRegion = null;
            addressGroupPanel1.Location = new System.Drawing.Point(111, 42);
            addressGroupPanel1.Margin = new Padding(0, 0, 0, 0);
            addressGroupPanel1.Name = "addressGroupPanel1";
            addressGroupPanel1.Size = new System.Drawing.Size(754, 23);
            addressGroupPanel1.TabIndex = 73;
            addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // labelPhysicalGroup
            // 
            labelPhysicalGroup.AutoSize = true;
            labelPhysicalGroup.Location = new System.Drawing.Point(7, 118);
            labelPhysicalGroup.Name = "labelPhysicalGroup";
            labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            labelPhysicalGroup.TabIndex = 72;
            labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // rbAddressGroup
            // 
            rbAddressGroup.AutoSize = true;
            rbAddressGroup.Location = new System.Drawing.Point(5, 42);
            rbAddressGroup.Name = "rbAddressGroup";
            rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            rbAddressGroup.TabIndex = 50;
            rbAddressGroup.TabStop = true;
            rbAddressGroup.Text = "Группа адресов";
            rbAddressGroup.UseVisualStyleBackColor = true;
            rbAddressGroup.CheckedChanged += new System.EventHandler(rbAddressGroup_CheckedChanged);
            // 
            // cbPhysicalGroup
            // 
            cbPhysicalGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPhysicalGroup.FormattingEnabled = true;
            cbPhysicalGroup.Location = new System.Drawing.Point(111, 115);
            cbPhysicalGroup.Name = "cbPhysicalGroup";
            cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            cbPhysicalGroup.TabIndex = 71;
            cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelGroupType
            // 
            labelGroupType.AutoSize = true;
            labelGroupType.Location = new System.Drawing.Point(7, 94);
            labelGroupType.Name = "labelGroupType";
            labelGroupType.Size = new System.Drawing.Size(72, 13);
            labelGroupType.TabIndex = 70;
            labelGroupType.Text = "Группировка";
            // 
            // labelReportPeriod
            // 
            labelReportPeriod.AutoSize = true;
            labelReportPeriod.Location = new System.Drawing.Point(8, 168);
            labelReportPeriod.Name = "labelReportPeriod";
            labelReportPeriod.Size = new System.Drawing.Size(40, 13);
            labelReportPeriod.TabIndex = 4;
            labelReportPeriod.Text = "Месяц";
            // 
            // cbGroupType
            // 
            cbGroupType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGroupType.FormattingEnabled = true;
            cbGroupType.Location = new System.Drawing.Point(111, 91);
            cbGroupType.Name = "cbGroupType";
            cbGroupType.Size = new System.Drawing.Size(344, 21);
            cbGroupType.TabIndex = 69;
            cbGroupType.SelectedIndexChanged += new System.EventHandler(cbGroupType_SelectedIndexChanged);
            // 
            // rbAddress
            // 
            rbAddress.AutoSize = true;
            rbAddress.Location = new System.Drawing.Point(5, 18);
            rbAddress.Name = "rbAddress";
            rbAddress.Size = new System.Drawing.Size(56, 17);
            rbAddress.TabIndex = 13;
            rbAddress.TabStop = true;
            rbAddress.Text = "Адрес";
            rbAddress.UseVisualStyleBackColor = true;
            rbAddress.CheckedChanged += new System.EventHandler(rbAddress_CheckedChanged);
            // 
            // dtPeriodEnd
            // 
            dtPeriodEnd.CustomFormat = "MMMM yyyy";
            dtPeriodEnd.Format = DateTimePickerFormat.Custom;
            dtPeriodEnd.Location = new System.Drawing.Point(227, 164);
            dtPeriodEnd.Name = "dtPeriodEnd";
            dtPeriodEnd.ShowUpDown = true;
            dtPeriodEnd.Size = new System.Drawing.Size(108, 20);
            dtPeriodEnd.TabIndex = 3;
            dtPeriodEnd.Value = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btHide
            // 
            btHide.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btHide.Location = new System.Drawing.Point(1024, 4);
            btHide.Name = "btHide";
            btHide.Size = new System.Drawing.Size(92, 23);
            btHide.TabIndex = 77;
            btHide.Text = "Закрыт&ь";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += new System.EventHandler(btHide_Click);
            // 
            // previewControlCharge
            // 
            previewControlCharge.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            previewControlCharge.BackColor = System.Drawing.SystemColors.AppWorkspace;
            previewControlCharge.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            previewControlCharge.Clouds = FastReport.PreviewClouds.None;
            previewControlCharge.Font = new System.Drawing.Font("Tahoma", 8F);
            previewControlCharge.Location = new System.Drawing.Point(9, 248);
            previewControlCharge.Name = "previewControlCharge";
            previewControlCharge.PageOffset = new System.Drawing.Point(10, 10);
            previewControlCharge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            previewControlCharge.Size = new System.Drawing.Size(1107, 272);
            previewControlCharge.TabIndex = 78;
            
            // 
            // QuotaView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(previewControlCharge);
            Controls.Add(btHide);
            Controls.Add(groupBoxService);
            Controls.Add(groupBoxFilterByAccounts);
            Controls.Add(labelHelperRec);
            Controls.Add(labelTitle);
            Controls.Add(btnGenerate);
            Name = "QuotaView";
            Size = new System.Drawing.Size(1121, 526);
            groupBoxService.ResumeLayout(false);
            groupBoxService.PerformLayout();
            groupBoxFilterByAccounts.ResumeLayout(false);
            groupBoxFilterByAccounts.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// The embedded FastReport preview assigned as chargeFastReport.Preview in
        /// btnGenerate_Click.
        /// </summary>
        private PreviewControl previewControlCharge;
    }
}
