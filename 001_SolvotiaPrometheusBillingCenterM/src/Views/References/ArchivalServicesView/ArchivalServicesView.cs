/*
 * Maintains archived service periods for one address and one service. Picking an address or a
 * service reloads the list from the service layer. Picking a row loads that record into the editor
 * below, and the editor holds a new, unsaved record when nothing is selected. Saving or deleting
 * reloads the list, which also resets the editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView
{
    /// <summary>
    /// Архивные услуги адреса: список по адресу и услуге и редактор выбранной
    /// </summary>
    [SmartPart]
    public partial class ArchivalServicesView : PrometheusView, IArchivalServicesView
    {
        private ArchivalServicesViewPresenter _presenter;
        /// <summary>
        /// Loaded once in OnLoad; fills the service combo and supplies service names for the list
        /// rows.
        /// </summary>
        private List<Service> _services = new List<Service>();
        /// <summary>
        /// The record shown in the editor; saving and deleting act on it.
        /// </summary>
        private ArchivalService _archivalService = new ArchivalService();

        public ArchivalServicesView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public ArchivalServicesViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            // The address panel needs these services before the user can pick an address; the cast
            // throws at load if the picker service is not an IAddressPanelService.
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            _services = _presenter.GetServiceService.GetServiceses(null).ToList();
            cbService.Items.AddRange(_services.ToArray());
            if (cbService.Items.Count > 0)
            {
                // Selecting the first service raises SelectedIndexChanged, which the designer
                // wires to Filter_Changed. The list stays empty until an address is chosen as
                // well.
                cbService.SelectedIndex = 0;
            }
        }

        private void ShowArchivalServices()
        {
            lvArchivalServices.BeginUpdate();
            lvArchivalServices.Items.Clear();
            var service = cbService.SelectedItem as Service;
            // Without both a service and an address the list is left empty.
            if (service != null && !string.IsNullOrEmpty(addressPanel.SelectedText))
            {
                foreach (ArchivalService archivalService in _presenter.GetServiceService.GetArchivalServices(addressPanel.SelectedText, service))
                {
                    // The rows carry only the service id; its name comes from the loaded list.
                    Service rowService = _services.Find(item => item.Id == archivalService.Service.Id) ?? archivalService.Service;
                    ListViewItem row = lvArchivalServices.Items.Add(rowService.Name);
                    row.SubItems.Add(archivalService.PeriodStartDate.ToShortDateString());
                    row.SubItems.Add(Base.GetShortDateByDispayLimit(archivalService.PeriodEndDate));
                    row.SubItems.Add(archivalService.Note);
                    // The record travels in Tag so the selection handler can load it into the
                    // editor.
                    row.Tag = archivalService;
                }
            }
            lvArchivalServices.EndUpdate();
            // After every reload the editor holds a fresh record, so any earlier selection and
            // unsaved edits are dropped.
            ShowArchivalService(new ArchivalService());
        }

        private void ShowArchivalService(ArchivalService archivalService)
        {
            _archivalService = archivalService;
            // A saved record keeps its start; only the end and the note can be changed.
            dtpStart.Enabled = archivalService.IsNew;
            dtpStart.Value = archivalService.PeriodStartDate;
            // An end date before DatePeriodMax is shown checked. An open end is shown unchecked,
            // with the picker falling back to the start date.
            dtpEnd.Checked = archivalService.PeriodEndDate < Base.DatePeriodMax;
            dtpEnd.Value = dtpEnd.Checked ? archivalService.PeriodEndDate : archivalService.PeriodStartDate;
            tbNote.Text = archivalService.Note;
            // Delete is only offered for a record that has been saved.
            buttonDelete.Enabled = !archivalService.IsNew;
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            ShowArchivalServices();
        }

        private void lvArchivalServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowArchivalService(lvArchivalServices.SelectedItems.Count > 0
                                    ? (ArchivalService)lvArchivalServices.SelectedItems[0].Tag
                                    : new ArchivalService());
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            lvArchivalServices.SelectedItems.Clear();
            // Clearing a selection already resets the editor through the selection handler; this
            // call covers the case where nothing was selected.
            ShowArchivalService(new ArchivalService());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Address, heat region and service are fixed when a record is first saved; later saves
            // keep the values it was created with.
            if (_archivalService.IsNew)
            {
                _archivalService.Address = addressPanel.SelectedText;
                _archivalService.HeatRegion = addressPanel.CurrentHeatRegion;
                _archivalService.Service = cbService.SelectedItem as Service;
            }
            // Only the date part is stored. For a saved record the disabled picker still holds the
            // loaded start, so the start stays unchanged.
            _archivalService.PeriodStartDate = dtpStart.Value.Date;
            // An unchecked end means the service stays archived without a limit.
            _archivalService.PeriodEndDate = dtpEnd.Checked ? dtpEnd.Value.Date : Base.DatePeriodMax;
            _archivalService.Note = tbNote.Text.Trim();

            // An empty result means success. On failure the method returns before the reload, so
            // the entered values stay in the editor.
            string result = _presenter.SaveArchivalService(_archivalService);
            if (!string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.AddAbort("архивной услуги", result);
                return;
            }
            MessageBoxConstant.AddCompleted("архивной услуги");
            ShowArchivalServices();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm("архивную услугу"))
            {
                return;
            }
            // Deletes by Id; the button is only enabled for a saved record, so the id belongs to a
            // record loaded from the list.
            string result = _presenter.GetServiceService.DeleteArchivalService(_archivalService.Id);
            if (!string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteAbort("архивной услуги", result);
                return;
            }
            MessageBoxConstant.DeleteCompleted("архивной услуги");
            ShowArchivalServices();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
