/*
 * Report view that gathers an address or address-group choice, a physical-person group and a date
 * range, asks its presenter to build the charge/payment-by-month report, and shows the returned
 * data set in the embedded report viewer. All filter values collect in one FiltersGroup object
 * that the control handlers and IsValidateFilters fill in. The generate button hands that object
 * to the presenter, which calls back UpdateReportViewer with a two-table data set. The presenter
 * must be injected through the Presenter setter before OnLoad, which calls it straight away.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.JuristModule.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentByMonthView
{
    [SmartPart]
    public partial class ChargePaymentByMonthView : PrometheusView, IChargePaymentByMonthView
    {
        private ChargePaymentByMonthViewPresenter _presenter;
        /// <summary>
        /// [CreateNew] has the builder supply a fresh presenter; the setter also links that
        /// presenter back to this view so it can call UpdateReportViewer.
        /// </summary>
        [CreateNew]
        public ChargePaymentByMonthViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        
        /// <summary>
        /// Serves as both the embedded report key and the data source name for table 0; it is set
        /// just before each report request.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        /// <summary>
        /// Shared filter state, changed by the event handlers and by validation, then passed to the
        /// presenter as is.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        public ChargePaymentByMonthView()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied first, because its services are handed to the address
            // panels further down.
            _presenter.OnViewReady();
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;
            Base.ControlDateTimeLimitSet(dtPeriodStart);
            Base.ControlDateTimeLimitSet(dtPeriodEnd);
            // The default range is the whole previous month. AddMonths(-1) carries January back to
            // December of the prior year, and the end date is one day before the next month's
            // first day.
            dtPeriodStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtPeriodEnd.Value = dtPeriodStart.Value.AddMonths(1).AddDays(-1);
            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Index 1 is preselected, so GetPhysicalTypes must return at least two items. The
            // assignment raises SelectedIndexChanged, which copies the chosen item into
            // _filtersGroup.
            cbPhysicalGroup.SelectedIndex = 1;
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            // Checking rbAddress fires its handler, which enables the address panel and disables
            // the group panel; the panels already have their services by this point.
            rbAddress.Checked = true;
            
        }

        /// <summary>
        /// Resets the viewer, then binds table 0 under the requested report name and table 1 under
        /// "tCommon". The data set must therefore hold at least two tables, in that order.
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource(_requestedReportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource("tCommon", dataSet.Tables[1]));
            reportViewer.RefreshReport();
            // The heat region code is put in front of the saved-as name to form the report's
            // display name.
            reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
            reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
        }


        private void btnGenerate_Click_1(object sender, EventArgs e)
        {
            // The wait cursor covers validation and the synchronous presenter call.
            // _requestedReportName is set before that call because UpdateReportViewer reads it
            // during the call.
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters())
            {
                _requestedReportName = "ChargePaymentByMonth";
                // The title is the label text followed by the range, formatted as (yyyy.MM.dd-
                // yyyy.MM.dd).
                _filtersGroup.ReportTitleName = string.Format("{0} ({1}- {2})", labelTitle.Text, dtPeriodStart.Value.ToString("yyyy.MM.dd"),
                    dtPeriodEnd.Value.ToString("yyyy.MM.dd"));
                _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true);
                _presenter.GetChargePayment4AccountServiceMonth(_filtersGroup);
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Checks the filters and fills _filtersGroup in the same pass. Only the filter chosen by
        /// the active radio button is checked, and the other address field is blanked. Error texts
        /// are joined so every problem appears in one warning. The period dates are stored even
        /// when validation fails.
        /// </summary>
        private bool IsValidateFilters()
        {
            string message = "";
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _filtersGroup.Address = addressPanel1.SelectedText;
                    _filtersGroup.AddressGroup = "";
                    _filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    message += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(addressGroupPanel1.SelectedAddressGroupText))
                {
                    _filtersGroup.Address = "";
                    _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                    _filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    message += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }
           
            // A start date equal to the end date is accepted.
            if (dtPeriodStart.Value > dtPeriodEnd.Value)
            {
                message += Filters.GetErrorTextIfDateReplaced();
            }

            _filtersGroup.PeriodStart = dtPeriodStart.Value;
            _filtersGroup.PeriodEnd = dtPeriodEnd.Value;
            if (!string.IsNullOrEmpty(message))
            {
                Informant.ShowWarning(message, ButtonsSet.OK);
                return false;
            }
            return true;
        }

        #region Change Filters

        /// <summary>
        /// Each handler acts only on the button that became checked, since CheckedChanged also
        /// fires on the button being unchecked.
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
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection falls back to a new PhysicalFilter, so this handler never stores
            // null.
            if (cbPhysicalGroup.SelectedItem != null)
                _filtersGroup.PhysicalFilter = (PhysicalFilter) cbPhysicalGroup.SelectedItem;
            else
                _filtersGroup.PhysicalFilter = new PhysicalFilter();

        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion


    }
}
