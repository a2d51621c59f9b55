/*
 * Lets the user pick a report month, a grouping, a filter for physical persons, and either one
 * address or an address group, then shows the sewage quantity report. OnLoad wires the presenter's
 * services into the picker controls and fills the filter lists. A Generate click validates the
 * address choice, builds a title and a save-as name, and calls the presenter, which calls back
 * UpdateReportViewer with a two-table data set. The filter fields carry the current choice from
 * the event handlers to that presenter call.
 */
using System.Windows.Forms;
using System.Data;
using System;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

using Solvotia.Prometheus.BillingCenterModule.Constants;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Reporting.WinForms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SewageQuantityView
{
    [SmartPart]
    public partial class SewageQuantityView : PrometheusView, ISewageQuantityView
    {
        // ════════════════════════════════ Fields ═════════════════════════════════
        private Address _address;
        /// <summary>
        /// IsValidateFilters resets both address filters on each generate click and fills only the
        /// one that matches the checked radio button.
        /// </summary>
        private CompanyObject _addressGroup;
        /// <summary>
        /// Set only by cbPhysicalGroup_SelectedIndexChanged; OnLoad's SelectedIndex = 1 raises that
        /// event, so this is filled before any generate click.
        /// </summary>
        private PhysicalFilter _physicalFilter;

        private SewageQuantityViewPresenter _presenter;
        /// <summary>
        /// Used both to look up the embedded report and as the name of the first report data
        /// source, so the report definition must declare a data source with this name.
        /// </summary>
        private string _requestedReportName = "SewageQuantity";        
        private string _reportSaveAsName = string.Empty;
        private string _reportTitleName = string.Empty;
        
        // ══════════════════════════════ Construction ═════════════════════════════

        public SewageQuantityView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            accountPicker.AccountPickerService = _presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Moving from no selection to index 1 fires cbPhysicalGroup_SelectedIndexChanged,
            // which sets _physicalFilter.
            cbPhysicalGroup.SelectedIndex = 1;

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpReportMonth);
            // Keeps only the year and month of the last charge date, with the day set to 1.
            dtpReportMonth.Value = new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year, _presenter.GetSettingService.GetLastChargeDate.Month, 1);

            cbGroupType.Items.Add(Filters.GroupNothing);
            cbGroupType.Items.Add(Filters.GroupByAddressPlace);
            cbGroupType.Items.Add(Filters.GroupByAddressStreet);
            cbGroupType.Items.Add(Filters.GroupByAddressHouse);
            cbGroupType.Items.Add(Filters.GroupTotal);
            cbGroupType.SelectedIndex = 0;

            // The designer starts with rbAddressGroup checked, so switching here fires
            // rbAddress_CheckedChanged, which enables the account picker and disables the address
            // group panel as the initial state.
            rbAddress.Checked = true;
        }

        // ════════════════════════════════ Events ════════════════════════════════
        #region Events

        private void BtnGenerateClick(object sender, EventArgs e)
        {
            if (IsValidateFilters())
            {
                Cursor.Current = Cursors.WaitCursor;
                
                // Joins the title label with the lowercased filter labels and the chosen values,
                // with the month written as yyyy-MM; the same text becomes the report heading.
                _reportTitleName = string.Format("{0} ({1} {2} {3} {4} {5} {6})",
                    lblTitle.Text, lblReportMonth.Text.ToLower(), dtpReportMonth.Value.ToString("yyyy-MM"),
                    lblGroupType.Text.ToLower(), cbGroupType.SelectedItem,
                    lblPhysicalFilter.Text.ToLower(), cbPhysicalGroup.SelectedItem);
                // The save-as name is the region code of the account picker's current heat region
                // followed by the title passed through UppercaseFirstForAll; CurrentHeatRegion
                // must be set even when an address group is chosen.
                _reportSaveAsName = string.Format("{0}_{1}", accountPicker.CurrentHeatRegion.RegionCode, _reportTitleName.UppercaseFirstForAll(' ', true));
                
                // The presenter call is synchronous and ends in UpdateReportViewer, so the report
                // is already shown when the cursor is restored.
                _presenter.GetSewageQuantity(_reportTitleName, accountPicker.CurrentHeatRegion, dtpReportMonth.Value, _address, _addressGroup, _physicalFilter);
                
                Cursor.Current = Cursors.Default;
            }
        }

        // Обновление отчета
        public void UpdateReportViewer(DataSet dataSet)
        {
            // Reset drops the previous report's data sources and parameters, so repeated generates
            // don't pile up sources with the same name.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;            

            var reportParameterGroupType = new ReportParameter("groupType", cbGroupType.SelectedItem.ToString());

            // Table 0 is the report rows and table 1 the heading table, in the order the presenter
            // adds them.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
            reportViewer.LocalReport.SetParameters(reportParameterGroupType);
            reportViewer.RefreshReport();

            // DisplayName is the default file name offered when the report is exported.
            reportViewer.LocalReport.DisplayName = _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, an empty PhysicalFilter is used instead of null.
            if (cbPhysicalGroup.SelectedItem != null)
                _physicalFilter = (PhysicalFilter) cbPhysicalGroup.SelectedItem;
            else
                _physicalFilter = new PhysicalFilter();
        }

        // --------------------------------Filters --------------------------------

        private bool IsValidateFilters()
        {
            // Both filters start as new empty objects, so the one not chosen reaches the presenter
            // empty rather than holding a previous click's value.
            _address = new Address();
            _addressGroup = new CompanyObject();            

            if (rbAddress.Checked)
            {
                _address = accountPicker.SelectedAddress;
            }
            else
            {
                _addressGroup = addressGroupPanel1.SelectedAddressGroup;
                // A group with no full name counts as not selected: a warning is shown and
                // generation stops.
                if (string.IsNullOrEmpty(_addressGroup.FullName))
                {
                    Informant.ShowWarning(Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text));
                    return false;
                }
            }
            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker.SetAccountNumberFocus();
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
        /// Only the control for the checked option stays enabled.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
        #endregion
        
        // ══════════════════════════════ Presenters ══════════════════════════════
        #region Presenters

        [CreateNew]
        public SewageQuantityViewPresenter Presenter
        {
            set
            {
                // The object builder creates a new presenter through [CreateNew] and sets it here
                // before OnLoad uses it; setting View lets the presenter call UpdateReportViewer
                // back.
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
