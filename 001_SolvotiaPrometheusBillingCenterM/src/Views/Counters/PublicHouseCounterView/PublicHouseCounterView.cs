/*
 * Lists house counters filtered by address, service and open-or-all status, and hands a new or
 * selected counter to the presenter's details view. OnLoad connects the address panel to presenter
 * services, fills the service combo and loads the list. FillHouseCounterList is the one loader:
 * the filter button, the radio buttons and a successful initial-period creation all call it. It
 * also records the address and service it used, and later period creation reuses them. Row
 * selection keeps the chosen counter in _houseCounter, which add and edit pass on before the
 * presenter exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Npgsql;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView
{
    [SmartPart]
    public partial class PublicHouseCounterView : PrometheusView, IPublicHouseCounterView
    {
        private List<Service> _services;
        private ListViewColumnSorter _lvwColumnSorter;
        private HouseCounter _houseCounter;
        /// <summary>
        /// Set only by FillHouseCounterList, so period creation targets the last loaded filter, not
        /// whatever the panel shows now.
        /// </summary>
        private string _addPeriodsAddress;
        private long _addPeriodsService;
        /// <summary>
        /// Guards dateTimePickerNewInitialPeriod_ValueChanged against reacting to its own
        /// reassignment of the value.
        /// </summary>
        private bool bHook = true;

        /// <summary>
        /// Supplied through the Presenter setter and disposed together with this view.
        /// </summary>
        private PublicHouseCounterViewPresenter _presenter;

        [CreateNew]
        public PublicHouseCounterViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;

            }
        }

        public PublicHouseCounterView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter must be ready first, because the lines below read its services and
            // WorkItem.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;


            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = (IAddressPanelService)_presenter.WorkItem.Services.Get
                            <IUiDataSourceService>();

            // Kept as a field because FillHouseCounterList resolves each counter's service name
            // from this list.
            _services = _presenter.GetServiceService.GetFlatServices(false).ToList();
            cbService.Items.Add(Service.GetUnionService());
            foreach (Service s in _services)
            {
                var qtCounters = _presenter.GetQuotaService.GetQuotaTypesToService(s);
                // Service Id 1 is always offered. Any other service is skipped if it is obsolete,
                // virtual, or has no quota type marked as a counter.
                if (s.Id != 1 && 
                    (s.IsObsolete || s.IsVirtual  || !qtCounters.Exists(x=>x.IsCounter)))
                    continue;

                cbService.Items.Add(s);
            }
            // Index 0 is the union service added above, so the first load covers it.
            cbService.SelectedItem = cbService.Items[0];
            // Both radios start unchecked, so this sets the open-only filter before the first
            // fill.
            rbViewOpenCounters.Checked = true;
            _houseCounter = new HouseCounter();
            FillHouseCounterList();
            _lvwColumnSorter = new ListViewColumnSorter();
            lvHouseCounters.ListViewItemSorter = _lvwColumnSorter;
            // Clearing the flag first makes the handler skip its snapping step for this
            // assignment, which is already the first of the month.
            bHook = false;
            dateTimePickerNewInitialPeriod.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        }

        private void btnChangeAddress_Click(object sender, EventArgs e)
        {
            FillHouseCounterList();
            btnEdit.Enabled = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A fresh counter is passed so that adding never edits the row that happens to be
            // selected.
            _houseCounter = new HouseCounter();
            _presenter.OnPublicHouseCounterDetailsOpen(_houseCounter);
            _presenter.Exit();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            _presenter.OnPublicHouseCounterDetailsOpen(_houseCounter);
            _presenter.Exit();
        }

        private void FillHouseCounterList()
        {
            lvHouseCounters.Items.Clear();
            _addPeriodsAddress = addressPanel.SelectedAddress.AddressObject;
            _addPeriodsService = ((Service)cbService.SelectedItem).Id;
            // The third argument is true when only open counters are requested.
            List<HouseCounter> hCounters = _presenter.GetCounterService.GetHouseCountersByService(
                _addPeriodsAddress, _addPeriodsService,
                rbViewOpenCounters.Checked);
            foreach (HouseCounter houseCounter in hCounters)
            {
                ListViewItem item = lvHouseCounters.Items.Add(houseCounter.Description);
                item.SubItems.Add(_services.Find(s => s.Id == houseCounter.Service.Id).Name);
                item.SubItems.Add(houseCounter.Name);
                item.SubItems.Add(houseCounter.PeriodStartDate.ToShortDateString());
                // The closing date goes through Base.GetShortDateByDispayLimit, unlike the
                // installation date, which uses plain ToShortDateString.
                item.SubItems.Add(Base.GetShortDateByDispayLimit(houseCounter.PeriodEndDate));
                item.SubItems.Add(houseCounter.InstallationService);
                item.SubItems.Add(houseCounter.Clarification);
                item.SubItems.Add(houseCounter.Customers);
                item.SubItems.Add(houseCounter.IsInteractive?"ДА":"НЕТ");
                item.SubItems.Add(houseCounter.LastInitialPeriodValue);
                item.SubItems.Add(houseCounter.CriCreationStatus);
                item.Tag = houseCounter;
            }
            labelHouseCounterCount.Text = "Количество найденых счетчиков: " + lvHouseCounters.Items.Count;
        }

        private void lvHouseCounters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the first selected item is the only one. With nothing
            // selected, edit is disabled and _houseCounter is reset to an empty counter.
            btnEdit.Enabled = lvHouseCounters.SelectedItems.Count > 0;
            if (btnEdit.Enabled)
                _houseCounter =
                    (HouseCounter)lvHouseCounters.SelectedItems[0].Tag;
            else
                _houseCounter = new HouseCounter();

        }

        /// <summary>
        /// Toggling either radio changes this button's state, so one handler reloads the list in
        /// both directions.
        /// </summary>
        private void rbViewAllCounters_CheckedChanged(object sender, EventArgs e)
        {
            FillHouseCounterList();
        }

        private void lvHouseCounters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter updates its column and order from the click, and Sort then reorders the
            // rows with it.
            _lvwColumnSorter.ColumnSorted(e);
            lvHouseCounters.Sort();
        }

        private void btnCreateNewInitialPeriod_Click(object sender, EventArgs e)
        {
            try
            {
                var resultInitialPeriodCreate =
                    _presenter.GetCounterService.AddNewInitialPeriod(_addPeriodsAddress,
                    _addPeriodsService, dateTimePickerNewInitialPeriod.Value);
                MessageBoxConstant.PeriodCreateResult(resultInitialPeriodCreate, false);
                // The list is reloaded only when the result text does not contain the error
                // marker.
                if (resultInitialPeriodCreate.IndexOf("Ошибка", StringComparison.Ordinal) >= 0) return;
                btnChangeAddress_Click(null, null);
            }
            catch (NpgsqlException exception)
            {
                Informant.ShowError(exception);
            }
        }

        private void lvHouseCounters_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            System.Threading.Thread.Sleep(0);

            
        }

        private void dateTimePickerNewInitialPeriod_ValueChanged(object sender, EventArgs e)
        {
            // A user pick such as 17 March sets this to 1 March. That assignment raises the event
            // again, where the cleared flag stops a second rewrite.
            if (bHook)
            {
                bHook = false;
                dateTimePickerNewInitialPeriod.Value =
                    new DateTime(dateTimePickerNewInitialPeriod.Value.Year,
                    dateTimePickerNewInitialPeriod.Value.Month, 1);
            }
            // Restored on every call so that the next user change is snapped again.
            bHook = true;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
