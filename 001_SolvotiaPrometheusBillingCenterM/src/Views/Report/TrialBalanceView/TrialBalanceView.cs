/*
 * Builds the trial balance report on a user control. On load it connects the address pickers to
 * services from the presenter and fills the period, grouping and person-type filters. On the
 * generate button it checks the filters and packs them into a FiltersGroup, then gets one data
 * table from the report service and shows it, with a title table, in the report viewer. The
 * presenter is injected through the Presenter setter before loading and holds all services; the
 * view only reads them. The grouping chosen in the combo box selects both the data and the
 * embedded report layout through ReportNames.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TrialBalanceView
{
    /// <summary>
    /// Оборотно-сальдовая ведомость
    /// </summary>
    [SmartPart]
    public partial class TrialBalanceView : PrometheusView, ITrialBalanceView
    {
        /// <summary>
        /// The embedded report of each grouping; the service picks its procedure by the same
        /// grouping.
        /// </summary>
        private static readonly Dictionary<string, string> ReportNames = new Dictionary<string, string>
        {
            { Filters.GroupTotal, "TrialBalanceTotal" },
            { Filters.GroupTotalByAccount, "TrialBalanceTotalByAccount" },
            { Filters.GroupByService, "TrialBalanceByService" },
            { Filters.GroupByAccount, "TrialBalanceByAccount" },
            { Filters.GroupByAccountAndService, "TrialBalanceByAccountService" }
        };

        /// <summary>
        /// Set by the Presenter setter. OnLoad and the generate handler call through it without
        /// null checks, and the designer's Dispose disposes it.
        /// </summary>
        private TrialBalanceViewPresenter _presenter;

        public TrialBalanceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object builder creates a new presenter and passes it here; the back link to this
        /// view is set before OnLoad calls OnViewReady.
        /// </summary>
        [CreateNew]
        public TrialBalanceViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before the base load runs and before any of
            // its services are read below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // Both address panels get their services before the radio button below enables one of
            // them.
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // Both months default to the month of the last charge.
            Base.ControlDateTimeLimitSet(dtPeriodStart);
            Base.ControlDateTimeLimitSet(dtPeriodEnd);
            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            // A last charge on the 17th of a month gives the 1st of that month, and the end picker
            // starts equal to the start picker.
            dtPeriodStart.Value = new DateTime(lastChargeDate.Year, lastChargeDate.Month, 1);
            dtPeriodEnd.Value = dtPeriodStart.Value;

            // The grouping box lists the keys of ReportNames, so every item it can return has a
            // report name for the lookup in the generate handler.
            cbGroupType.Items.AddRange(ReportNames.Keys.ToArray<object>());
            cbGroupType.SelectedIndex = 0;
            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Index 1 is the second physical type. The list must hold at least two entries, and
            // its items must be PhysicalFilter objects for the cast in the generate handler.
            cbPhysicalGroup.SelectedIndex = 1;

            // Checking this button raises CheckedChanged, which disables the address group panel;
            // until then both panels are enabled.
            rbAddress.Checked = true;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            FiltersGroup filtersGroup = new FiltersGroup();
            // The period runs from the first day of the start month to the last day of the end
            // month.
            filtersGroup.PeriodStart = new DateTime(dtPeriodStart.Value.Year, dtPeriodStart.Value.Month, 1);
            // Going to the first of the next month and back one day gives the month's last day: an
            // end month of April gives the 30th, and February of a leap year gives the 29th.
            filtersGroup.PeriodEnd = new DateTime(dtPeriodEnd.Value.Year, dtPeriodEnd.Value.Month, 1).AddMonths(1).AddDays(-1);
            // Equal months pass, since the end is at least the last day of the start month.
            if (filtersGroup.PeriodStart > filtersGroup.PeriodEnd)
            {
                Informant.ShowWarning("Начало периода позже его окончания", ButtonsSet.Ok);
                return;
            }

            if (rbAddress.Checked)
            {
                filtersGroup.Address = addressPanel1.SelectedText;
                filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
            }
            else
            {
                filtersGroup.AddressGroupList.Add(addressGroupPanel1.SelectedAddressGroupText);
                filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
            }
            // The check reads the text of the active mode only, so an empty selection in the
            // inactive panel does not block the report.
            string addressText = rbAddress.Checked ? filtersGroup.Address : addressGroupPanel1.SelectedAddressGroupText;
            if (string.IsNullOrEmpty(addressText))
            {
                Informant.ShowWarning(Filters.GetErrorTextIfFilterNotSelect(rbAddress.Checked ? rbAddress.Text : rbAddressGroup.Text));
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The selected key is passed to the service and is also used below to find the report
            // layout.
            filtersGroup.ReportType = (string)cbGroupType.SelectedItem;
            filtersGroup.PhysicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
            filtersGroup.IsCombineHotWater = cbCombineHotWater.Checked;
            filtersGroup.ServiceList = _presenter.GetServiceService.GetServiceses(null, true).ToList();
            // The title reads like "<title> (YYYY-MM - YYYY-MM; <grouping>; <address>)". It feeds
            // both the title table and the name passed to the filler.
            filtersGroup.ReportTitleName = string.Format("{0} ({1} - {2}; {3}; {4})", labelTitle.Text,
                dtPeriodStart.Value.ToString("yyyy-MM"), dtPeriodEnd.Value.ToString("yyyy-MM"), filtersGroup.ReportType, addressText);

            DataSet dataSet = new DataSet();
            // The service gets the period, address, grouping and hot water flag in one
            // FiltersGroup; the two balance check boxes go as separate arguments.
            dataSet.Tables.Add(_presenter.GetReportService.GetTrialBalance(filtersGroup, cbShowOffBalance.Checked, cbExceptWithoutMovedBalance.Checked));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            // The last argument joins the heat region code, an underscore and the title after
            // UppercaseFirstForAll.
            ReportViewerFiller.Fill(reportViewer, ReportNames[filtersGroup.ReportType], dataSet,
                _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + UtilityBillingCenter.UppercaseFirstForAll(filtersGroup.ReportTitleName, ' ', true));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shared by both radio buttons, so it runs for the one that was checked and for the one
        /// that was cleared.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel of the checked radio button stays enabled.
            addressPanel1.Enabled = rbAddress.Checked;
            addressGroupPanel1.Enabled = rbAddressGroup.Checked;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
