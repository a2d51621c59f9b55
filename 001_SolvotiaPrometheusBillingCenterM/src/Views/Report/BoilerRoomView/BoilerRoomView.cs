/*
 * Collects report filters (month, grouping, physical-person filter, a single address or an address
 * group, and services) into one shared FiltersGroup, then asks the presenter for data. The
 * presenter returns a two-table DataSet through UpdateReportViewer, which binds it into the
 * ReportViewer. The report name picked in buttonGenerate_Click is kept in a field and read later
 * by UpdateReportViewer, so the order is always click, then presenter, then callback. OnLoad reads
 * services from the presenter, so the presenter must be injected before the control loads.
 */
using System;
using System.Collections.Generic;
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
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BoilerRoomView {
    [SmartPart]
    public partial class BoilerRoomView : PrometheusView, IBoilerRoomView {
        #region Private Fields
        private BoilerRoomViewPresenter _presenter;
        /// <summary>
        /// Set from the grouping choice on each generation, then reused by UpdateReportViewer as
        /// both the embedded report key and the name of the first data source.
        /// </summary>
        private string _requestedReportName = "";
        private String _reportSaveAsName = "";
        /// <summary>
        /// One instance reused across generations; IsValidateFilters, the click handler and the
        /// physical-group handler each overwrite their own fields of it.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        private List<Service> _services = new List<Service>();
        #endregion
        public BoilerRoomView() {
            InitializeComponent();
        }

        #region Properties

        [CreateNew]
        public BoilerRoomViewPresenter Presenter {
            // Also links the presenter back to this view, so the presenter's
            // View.UpdateReportViewer call reaches this control.
            set {
                _presenter = value;
                _presenter.View = this;
            }
        }
        #endregion

        #region Overrride
        protected override void OnLoad(EventArgs e) {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            //Панели Фильтра
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            
            //Месяц расчета
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtReportMonth);
            // The first day of the previous month; AddMonths rolls the year back, so in January
            // this gives December of the prior year.
            dtReportMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            //Группировка
            cbGroupType.Items.Add(Filters.GroupByAccount);
            cbGroupType.Items.Add(Filters.GroupByAccountAndService);
            cbGroupType.Items.Add(Filters.GroupByBoiler);
            cbGroupType.Items.Add(Filters.GroupByBoilerAndService);
            // Index 2 is the third item added, GroupByBoiler.
            cbGroupType.SelectedIndex = 2;

            //Физ лица
            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Selecting an index raises SelectedIndexChanged, which sets
            // _filtersGroup.PhysicalFilter before the user touches the combo.
            cbPhysicalGroup.SelectedIndex = 1;

            //Группа адресов
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            //Услуги
            _services = _presenter.GetServiceService.GetServiceses(null, true).ToList();
            foreach (Service service in _services) {
                cbServiceList.Items.Add(service);
            }

            //Установка по умолчанию значения радиобаттонов
            rbAddress.Checked = true;
            cbServiceAll.Checked = true;
        }
        #endregion
        #region Events
        private void buttonGenerate_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters()) {
                // Only these four items are added in OnLoad, so one branch always matches;
                // otherwise the previous report name would stay.
                if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccount)
                    _requestedReportName = "BoilerRoomByAccount";
                else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccountAndService)
                    _requestedReportName = "BoilerRoomByAccountService";
                else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByBoiler)
                    _requestedReportName = "BoilerRoomByBoiler";
                else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByBoilerAndService)
                    _requestedReportName = "BoilerRoomByBoilerService";

                _filtersGroup.FunctionName = cbGroupType.SelectedItem.ToString();
                _filtersGroup.IsCombineHotWater = cbCombineHotWater.Checked;
                _filtersGroup.Month = dtReportMonth.Value;
                // Produces "title (yyyy-MM; grouping; address or group)". It relies on
                // IsValidateFilters having just set Address or AddressGroup.
                _filtersGroup.ReportTitleName = String.Format("{3} ({0}; {1}; {2})",
                                                              dtReportMonth.Value.ToString("yyyy-MM"),
                                                              cbGroupType.SelectedItem,
                                                              rbAddress.Checked ? _filtersGroup.Address : _filtersGroup.AddressGroup, labelTitle.Text);

                _reportSaveAsName = String.Format("{0}", _filtersGroup.ReportTitleName.UppercaseFirstForAll(' ', true));

                // The presenter fetches the data and calls UpdateReportViewer before this returns,
                // so the wait cursor covers the whole load.
                _presenter.GetBoilerByFilters(_filtersGroup);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Besides checking, this fills ServiceList, Address, AddressGroup and HeatRegion in
        /// _filtersGroup. Error texts are added together so that one warning lists every missing
        /// filter.
        /// </summary>
        private bool IsValidateFilters() {
            String errString = "";

            // A new list on each call, so services unchecked since the last run are dropped.
            _filtersGroup.ServiceList = new List<Service>();
            foreach (Service service in cbServiceList.CheckedItems.Cast<Service>()) 
                _filtersGroup.ServiceList.Add(service);

            if (_filtersGroup.ServiceList.Count < 1)
                errString += Filters.GetErrorTextIfFilterNotSelect("Услуга");
            
            //Проверяем по счетам или по группе адресов
            if (rbAddress.Checked) {
                if (!String.IsNullOrEmpty(addressPanel1.SelectedText)) {
                    _filtersGroup.Address = addressPanel1.SelectedText;
                    // The other mode's field is cleared, so the title and the query see only the
                    // chosen one.
                    _filtersGroup.AddressGroup = "";
                    _filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
                } else
                    errString += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
            }
            else if (rbAddressGroup.Checked) {
                _filtersGroup.Address = "";
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (String.IsNullOrEmpty(_filtersGroup.AddressGroup))
                    errString += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }

            // Any collected error blocks generation.
            if (!String.IsNullOrEmpty(errString)) {
                Informant.ShowWarning(errString);
                return false;
            } else
                return true;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e) {
            // With no selection, a default PhysicalFilter is stored instead of null.
            _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem != null
                                               ? (PhysicalFilter)cbPhysicalGroup.SelectedItem
                                               : new PhysicalFilter();
        }
        #endregion
        #region Ивенты RadioButton
        private void rbAddress_CheckedChanged(object sender, EventArgs e) {
            // Switching raises CheckedChanged on both buttons; only the newly checked one acts.
            if (rbAddress.Checked) {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressPanel1.Focus();
            }
        }
        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e) {
            if (rbAddressGroup.Checked) {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }
        }

        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup) {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }
        #endregion
        #region IView Members
        public void UpdateReportViewer(System.Data.DataSet dataSet) {
            try {
                // Reset drops the previous report's data sources; without it, the Add calls below
                // would pile up duplicates on each run.
                reportViewer.Reset();
                //Загружаем в отчет
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                // Table 0 holds the report rows and table 1 the title, matching the order the
                // presenter adds them. The first source's name must match the one the selected
                // report expects.
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

                reportViewer.RefreshReport();
                // The region code joined with the save-as name becomes the report's display name,
                // which the viewer uses as the default export file name.
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.ZoomPercent = 100;
            } catch (Exception e) {
                // Any failure while loading is shown to the user rather than thrown.
                Informant.ShowError(e);
            }
        }
        #endregion

        private void cbServiceAll_CheckedChanged(object sender, EventArgs e) {
            // Sets every item to the "all" box's state, so unchecking it clears the whole list.
            for (int i = 0; i < cbServiceList.Items.Count; i++ )
                cbServiceList.SetItemChecked(i, cbServiceAll.Checked);
        }

        private void cbServiceHot_CheckedChanged(object sender, EventArgs e) {
            for (int i = 0; i < cbServiceList.Items.Count; i++) {
                Service service = (Service) cbServiceList.Items[i];
                // Only services whose Id is in Service.ServiceIdHot follow this box.
                if (Service.ServiceIdHot.Contains(service.Id))
                    cbServiceList.SetItemChecked(i, cbServiceHot.Checked);
            }
        }

        private void cbCombineHotWater_CheckedChanged(object sender, EventArgs e) {
            // Only checking has an effect; unchecking leaves the matching services as they are.
            if (cbCombineHotWater.Checked) {
                for (int i = 0; i < cbServiceList.Items.Count; i++) {
                    Service service = (Service)cbServiceList.Items[i];
                    if (Service.ServiceIdOfHotWater.Contains(service.Id))
                        cbServiceList.SetItemChecked(i, cbCombineHotWater.Checked);
                }
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
