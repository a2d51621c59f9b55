/*
 * Builds the management-company and service-availability reports. On load the view fills the
 * filter combo boxes and sets defaults; the filters' change handlers, and then IsValidateFilters,
 * copy the user's choices into one shared FiltersGroup. The Generate button checks that object,
 * picks the report template name and the presenter method for the chosen report type, and hands
 * the object over. UpdateReportViewer then binds a two-table DataSet to that template. The
 * presenter is injected through the Presenter property, and OnLoad uses it at once, so it must be
 * set before the view loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Admin = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ManageCompanyRerportView
{
    [SmartPart]
    public partial class ManageCompanyRerportView : PrometheusView, IManageCompanyRerportView
    {
        private ManageCompanyRerportViewPresenter _presenter;
        /// <summary>
        /// Built in btnGenerate_Click and used in UpdateReportViewer as part of the report's
        /// display name.
        /// </summary>
        private string _reportSaveAsName = "";
        /// <summary>
        /// The single filter state for the view: the combo box handlers and validation write to it,
        /// the presenter receives it, and UpdateReportViewer reads RdlcName and HeatRegion from it.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        #region Constructors

        public ManageCompanyRerportView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before the base load and before any of the
            // services below are read from it.
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            // The same presenter-supplied service object is cast both to the account picker
            // service and, below, to the address panel service.
            accountPicker.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;

            addressGroupPanel.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEnd);
            // Defaults to the first day of the previous month; on a January date AddMonths(-1)
            // rolls back to December of the previous year. Setting the value raises
            // dtMonth_ValueChanged, which copies it into _filtersGroup.Month.
            dtPeriodStart.Value = new DateTime(DateTime.Now.AddMonths(- 1).Year, DateTime.Now.AddMonths(- 1).Month, 1);
            dtPeriodEnd.Value = dtPeriodStart.Value;
            
            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Assigning SelectedIndex raises SelectedIndexChanged, so each default here is copied
            // into _filtersGroup right away.
            cbPhysicalGroup.SelectedIndex = 1;

            cbAccountStatus.Items.AddRange(Infrastructure.Interface.Constants.Base.GetAccountStatus);
            cbAccountStatus.SelectedIndex = 0;

            cbMultiFlatFilter.Items.AddRange(Infrastructure.Interface.Constants.Base.FillBooleanFilters());
            cbMultiFlatFilter.SelectedIndex = 0;

            // The order of these items sets the list index. Selecting index 0 raises
            // cbReportType_SelectedIndexChanged, which stores the report type and hides the
            // end-period picker.
            cbReportType.Items.Add(Reports.ServicesAvailabilityByHeatregion);
            cbReportType.Items.Add(Reports.ServicesAvailabilityByAccount);
            cbReportType.Items.Add(Reports.ServicesAvailabilityManageCompanyDebt);
            cbReportType.Items.Add(Reports.ManagerCompanyConsumptionOdn);
            cbReportType.SelectedIndex = 0;

            // Takes the first service group of the account picker's current heat region. This
            // requires the picker's service to be assigned above and the list to be non-empty.
            _filtersGroup.ServiceGroup = _presenter.GetSettingService.GetServiceGroupList(accountPicker.CurrentHeatRegion.Id)[0];

            // Raises rbAddressFilter_CheckedChanged, which enables the account picker and disables
            // the address group panel.
            rbAddress.Checked = true;
        }

        /// <summary>
        /// Only one of the two address inputs is usable at a time; the flags come from the two
        /// radio buttons.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker.Enabled = isAddress;
            addressGroupPanel.Enabled = isAddressGroup;
        }

        /// <summary>
        /// Collects every failed check into one message, shows it once and returns true only when
        /// the message is empty. It also writes the period, address, address group and heat region
        /// into _filtersGroup, so it must run before a report is requested.
        /// </summary>
        private bool IsValidateFilters()
        {
            string errorMessage = string.Empty;
            if (cbReportType.SelectedIndex < 0)
            {
                errorMessage += Filters.GetErrorTextIfFilterNotSelect(labelReportType.Text);
            }

            // The consumption report checks only the period order, while the other types check the
            // three combo filters; the combos are disabled for this type.
            if (_filtersGroup.ReportType == Reports.ManagerCompanyConsumptionOdn)
            {
                if (dtPeriodStart.Value > dtPeriodEnd.Value)
                {
                    errorMessage += Filters.GetErrorTextIfDateReplaced();
                }
                // The dates are stored even when they are reversed; the method still returns false
                // in that case.
                _filtersGroup.PeriodStart = dtPeriodStart.Value;
                _filtersGroup.PeriodEnd = dtPeriodEnd.Value;
            }
            else
            {
                if (cbPhysicalGroup.SelectedIndex < 0)
                {
                    errorMessage += Filters.GetErrorTextIfFilterNotSelect(labelPhysicalGroup.Text);
                }
                if (cbAccountStatus.SelectedIndex < 0)
                {
                    errorMessage += Filters.GetErrorTextIfFilterNotSelect(labelAccountStatus.Text);
                }
                if (cbMultiFlatFilter.SelectedIndex < 0)
                {
                    errorMessage += Filters.GetErrorTextIfFilterNotSelect(labelMultiFlatFilter.Text);
                }
            }
            if (rbAddress.Checked)
            {
                // In address mode a non-empty picked address is required; the group text is
                // cleared so that only one of the two fields is filled.
                if (!string.IsNullOrEmpty(accountPicker.SelectedText))
                {
                    _filtersGroup.Address = accountPicker.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = accountPicker.CurrentHeatRegion;
                }
                else
                {
                    errorMessage += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                // In group mode the fields are filled first and the stored group text is then
                // checked for emptiness.
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    errorMessage += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }
            if (!string.IsNullOrEmpty(errorMessage))
            {
                Admin.Informant.ShowWarning(errorMessage, ButtonsSet.Ok);
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset at the end whether or not validation passes.
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters())
            {
                // For example, the selected report name followed by " на 03-2024" for a March
                // start period.
                _filtersGroup.ReportTitleName = string.Format("{0} на {1}", cbReportType.SelectedItem
                    , dtPeriodStart.Value.ToString("MM-yyyy"));
                _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true);
                if (_filtersGroup.ReportType == Reports.ServicesAvailabilityByHeatregion)
                {
                    // The "PT" template is the default and is replaced by the plain one when the
                    // heat region's IsSolvotialoenergo flag is false.
                    _filtersGroup.RdlcName = "ManageCompanyHouseServicePT";
                    if(!_filtersGroup.HeatRegion.IsSolvotialoenergo)
                    {
                        _filtersGroup.RdlcName = "ManageCompanyHouseService";
                    }
                    _presenter.GetServicesAvailability(_filtersGroup);
                }
                else if (_filtersGroup.ReportType == Reports.ServicesAvailabilityByAccount)
                {
                    _filtersGroup.RdlcName = "ManageCompanyHouseServiceAccount";
                    _presenter.GetServicesAvailability(_filtersGroup);
                }
                else if (_filtersGroup.ReportType == Reports.ServicesAvailabilityManageCompanyDebt)
                {
                    // The service group's text is appended directly to the title, with no
                    // separator.
                    _filtersGroup.ReportTitleName += _filtersGroup.ServiceGroup.ToString();
                    _filtersGroup.RdlcName = "ManageCompanyDebt";
                    _presenter.GetServicesAvailabilityManageCompanyDebt(_filtersGroup);
                }
                else if (_filtersGroup.ReportType == Reports.ManagerCompanyConsumptionOdn)
                {
                    // This type replaces the title with the report name. It builds a period string
                    // such as "Адрес: <address>; период: 01-2024-03-2024" from the active radio
                    // button's text, and that string feeds both the save-as name and the
                    // presenter.
                    _filtersGroup.ReportTitleName = Reports.ManagerCompanyConsumptionOdn;
                    _filtersGroup.RdlcName = "ManageCompanyConsumption";
                    var period = string.Format("{0} {1}; период: {2}-{3}", (rbAddress.Checked ? rbAddress : rbAddressGroup).Text
                        , (rbAddress.Checked ? _filtersGroup.Address : _filtersGroup.AddressGroup)
                        , dtPeriodStart.Value.ToString("MM-yyyy"), dtPeriodEnd.Value.ToString("MM-yyyy"));
                    _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName + period, ' ', true);
                    _presenter.GetManageCompanyConsumption(_filtersGroup, period);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void rbAddressFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                // Both branches pass the same flags; only the control that gets focus differs.
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker.Focus();
            }
            else
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel.Focus();
            }
        }

        private void dtMonth_ValueChanged(object sender, EventArgs e)
        {
            // Month follows only the start picker.
            _filtersGroup.Month = dtPeriodStart.Value.Date;
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the type becomes empty, so no report branch in btnGenerate_Click
            // matches it.
            _filtersGroup.ReportType = (string)cbReportType.SelectedItem ?? string.Empty;

            // The end period is shown, and the three combo filters are disabled, only for the
            // consumption report, which matches what IsValidateFilters checks for each type.
            labelPeriodEnd.Visible = _filtersGroup.ReportType == Reports.ManagerCompanyConsumptionOdn;
            dtPeriodEnd.Visible = _filtersGroup.ReportType == Reports.ManagerCompanyConsumptionOdn;
            cbPhysicalGroup.Enabled = _filtersGroup.ReportType != Reports.ManagerCompanyConsumptionOdn;
            cbAccountStatus.Enabled = _filtersGroup.ReportType != Reports.ManagerCompanyConsumptionOdn;
            cbMultiFlatFilter.Enabled = _filtersGroup.ReportType != Reports.ManagerCompanyConsumptionOdn;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection is replaced by a new PhysicalFilter instead of null.
            _filtersGroup.PhysicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem ?? new PhysicalFilter();
        }

        private void cbAccountStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection falls back to FilterAccountStatus.AccountAll.
            _filtersGroup.AccountStatus = (string)cbAccountStatus.SelectedItem ?? FilterAccountStatus.AccountAll;
        }

        private void cbMultiFlatFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores -1 when nothing is selected; otherwise the value comes from GetBooleanFilters
            // for the combo.
            _filtersGroup.IsMultiflat = (cbMultiFlatFilter.SelectedItem != null)
                ? Infrastructure.Interface.Constants.Base.GetBooleanFilters(cbMultiFlatFilter)
                : -1;
        }

        private void accountPicker_AddressChanged(object sender, EventArgs e)
        {
            // The service group is reloaded only when the picked address moves to another heat
            // region. This relies on ServiceGroup having been set in OnLoad.
            if (_filtersGroup.ServiceGroup.HeatRegion.Id != accountPicker.CurrentHeatRegion.Id)
            {
                _filtersGroup.ServiceGroup = _presenter.GetSettingService.GetServiceGroupList(accountPicker.CurrentHeatRegion.Id)[0];
            }
        }

        private void btnReportTypeHelp_Click(object sender, EventArgs e)
        {
            // For the consumption report the help adds a note that it covers only the ХВС and
            // ХВСнаГВС services; for the other types it shows just the selected report name.
            if (_filtersGroup.ReportType == Reports.ManagerCompanyConsumptionOdn)
            {
                Admin.Informant.ShowInformation("Информация об отчете",
                    Reports.ManagerCompanyConsumptionOdn + " Собирается только для услуг ХВС и ХВСнаГВС");
            }
            else
            {
                Admin.Informant.ShowInformation("Информация об отчете", (string)cbReportType.SelectedItem);
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        /// <summary>
        /// Called with the report data: table 0 is bound under the template's own name and table 1
        /// under "tCommon", so the DataSet needs at least two tables.
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            // Reset clears the previous report and its data sources, so the Add calls below do not
            // pile up across runs.
            reportViewer.Reset();

            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("ManageCompany", _filtersGroup.RdlcName);
            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_filtersGroup.RdlcName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
            reportViewer.RefreshReport();
            // The display name is the default name the viewer offers on export, for example the
            // region code, "_" and the save-as name.
            reportViewer.LocalReport.DisplayName = _filtersGroup.HeatRegion.RegionCode + "_" + _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view owns its presenter and disposes it along with the designer components.
                if (_presenter != null) { _presenter.Dispose(); }
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        #region Properties

        /// <summary>
        /// ObjectBuilder creates a new presenter and assigns it here; the setter links the
        /// presenter back to this view.
        /// </summary>
        [CreateNew]
        public ManageCompanyRerportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
