/*
 * Lets the user pick a charge register for a heat region and hand it back to the presenter, and
 * also create, delete and annotate registers. OnLoad fills the region combo and then selects the
 * current region, which runs cbAddressRegion_SelectedIndexChanged and, through it, FillRegisters.
 * Handlers share _selectedChargeRegister: a fresh ChargeRegister means nothing is selected or a
 * register is being created, and Id > 0 marks a saved one. Selecting a row loads it through
 * FillChargeRegisterDetail, which lists the register's services. Selecting a service sets
 * _service, which btnActNumberSave_Click uses to store an act number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.BillingCenterModule.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView
{
    [SmartPart]
    public partial class SelectionChargeRegistersView : PrometheusView, ISelectionChargeRegistersView
    {
        /// <summary>
        /// Filter key: FillRegisters shows only registers whose Address equals this region's
        /// AddressTop.AddressObject, and new registers are saved under that address.
        /// </summary>
        private HeatRegion _currentHeatRegion;
        /// <summary>
        /// Loaded once in OnLoad; FillChargeRegisterDetail resolves each serviceid row against this
        /// list.
        /// </summary>
        private List<Service> _services;
        /// <summary>
        /// Service whose act number is being edited; an IsNew instance means no service row is
        /// selected, and btnActNumberSave_Click then does nothing.
        /// </summary>
        private Service _service;
        /// <summary>
        /// Set to a fresh ChargeRegister instead of null whenever the selection is dropped, so
        /// handlers can read Id and IsNew without null checks; Id &gt; 0 enables select and delete,
        /// Id &lt; 1 makes save add a new register.
        /// </summary>
        private ChargeRegister _selectedChargeRegister;
        private SelectionChargeRegistersViewPresenter _presenter;
        /// <summary>
        /// The setter also points the presenter back at this view, so the presenter can reach the
        /// view's members.
        /// </summary>
        [CreateNew]
        public SelectionChargeRegistersViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SelectionChargeRegistersView()
        {
            InitializeComponent();
        }
        #region Override Methods
        
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            this.IsServiceView = true;
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtRegisterMonth);
            // The list starts filtered to the last six months.
            rbCurrent6Month.Checked = true;
            _selectedChargeRegister = new ChargeRegister();
            foreach (HeatRegion heatRegion in _presenter.GetSettingService.GetHeatRegionsListTopAddress)
            {
                cbAddressRegion.Items.Add(heatRegion.GetAddressTopWithHeatRegion);
            }
            
            _services = _presenter.GetServiceService.GetServiceses().ToList();
            
            _currentHeatRegion = _presenter.GetSettingService.GetHeatRegion();
            // When this string matches a combo entry, the selection change runs the combo handler,
            // which fills the register list for this region.
            cbAddressRegion.SelectedItem = _currentHeatRegion.GetAddressTopWithHeatRegion;
            // The editor starts locked until New register is pressed.
            StateRegisterEdit(false);
        }
        #endregion
        #region Public methods
        

        /// <summary>
        /// Rebuilds lvRegisters from every charge register the service returns, keeping those at
        /// the current region's address and, unless "all periods" is checked, those whose
        /// PeriodStartDate passes InCurrent6Month; BeginUpdate/EndUpdate keep the list from
        /// repainting per item.
        /// </summary>
        internal void FillRegisters()
        {
            lvRegisters.BeginUpdate();
            lvRegisters.SuspendLayout();
            lvRegisters.Items.Clear();
            List<ChargeRegister> chargeRegisters = _presenter.GetCalculationService.GetChargeRegisters();
            foreach (ChargeRegister register in chargeRegisters)
            {
                if (register.Address == _currentHeatRegion.AddressTop.AddressObject)
                {
                    if (rbAll.Checked || (rbCurrent6Month.Checked && Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.InCurrent6Month(register.PeriodStartDate)))
                    {
                        ListViewItem item = new ListViewItem(register.Id.ToString());
                        item.SubItems.Add(register.Number.ToString());
                        item.SubItems.Add(register.Date.ToShortDateString());
                        item.SubItems.Add(register.PeriodStartDate.ToShortDateString());
                        item.SubItems.Add(register.PeriodEndDate.ToShortDateString());
                        item.SubItems.Add(register.Address);
                        item.SubItems.Add(register.Note);
                        // The Tag keeps the entity, so lvRegisters_SelectedIndexChanged gets the
                        // register back without another lookup.
                        item.Tag = register;
                        lvRegisters.Items.Add(item);
                    }
                }
            }
            lvRegisters.ResumeLayout();
            lvRegisters.EndUpdate();
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Regions are matched by their display string; if two share one, the first in the list
        /// wins.
        /// </summary>
        private void cbAddressRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAddressRegion.SelectedItem != null)
            {
                foreach (HeatRegion heatRegion in _presenter.GetSettingService.GetHeatRegionsListTopAddress)
                {
                    if (heatRegion.GetAddressTopWithHeatRegion == (string)cbAddressRegion.SelectedItem)
                    {
                        _currentHeatRegion = heatRegion;
                        FillRegisters();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies _selectedChargeRegister into the editor and, for a saved register, rebuilds the
        /// service list from the rows returned by the calculation service, with the act number in
        /// the third column.
        /// </summary>
        private void FillChargeRegisterDetail()
        {
            dtRegisterMonth.Value = _selectedChargeRegister.PeriodStartDate;
            numNumber.Value = _selectedChargeRegister.Number;
            tbNote.Text = _selectedChargeRegister.Note;
            tbFindRegister.Text = _selectedChargeRegister.Id.ToString();
            if (_selectedChargeRegister.IsNew)
            {
                labelRegisterDetail.Text = "";
            }
            else
            {
                // Example: Id 15 with Number 3 gives "Id=15, № 3 за " followed by the short period
                // start date.
                labelRegisterDetail.Text = "Id=" + tbFindRegister.Text + ", № " + _selectedChargeRegister.Number + " за " + _selectedChargeRegister.PeriodStartDate.ToShortDateString();
            }            
            lvRegisterService.BeginUpdate();
            lvRegisterService.SuspendLayout();
            lvRegisterService.Items.Clear();
            // _service is cleared before the rebuild, so a service from the previous register
            // cannot receive an act number.
            _service = new Service();
            if (!_selectedChargeRegister.IsNew)
            {
                foreach (System.Data.DataRow dr in _presenter.GetCalculationService.GetChargeRegisterSerivices(_selectedChargeRegister).Rows)
                {
                    Service service = _services.Find(s => s.Id == System.Convert.ToInt64(dr["serviceid"]));
                    ListViewItem item = new ListViewItem(_selectedChargeRegister.Id.ToString());
                    item.SubItems.Add(service.ToString());
                    item.SubItems.Add(dr["act_number"].ToString());
                    item.Tag = service;
                    lvRegisterService.Items.Add(item);
                }
                // Selecting the first row runs lvRegisterService_SelectedIndexChanged, which fills
                // tbActNumber and sets _service.
                if (lvRegisterService.Items.Count > 0) lvRegisterService.Items[0].Selected = true;
            }
            lvRegisterService.ResumeLayout();
            lvRegisterService.EndUpdate();
        }

        /// <summary>
        /// Also bound to a double-click on lvRegisters; an unsaved or empty selection (Id 0) is
        /// ignored.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (_selectedChargeRegister.Id > 0)
            {
                _presenter.GoBack(_selectedChargeRegister);
                _presenter.OnCalculationViewOpen();
            }
        }

        /// <summary>
        /// Clears the editor for a new register, unlocks it, and disables act-number editing
        /// because the register IsNew.
        /// </summary>
        private void btnNewRegister_Click(object sender, EventArgs e)
        {
            _selectedChargeRegister = new ChargeRegister();
            FillChargeRegisterDetail();            
            StateRegisterEdit(true);
            StateActNumberEdit();
        }

        /// <summary>
        /// The chosen month must be later than the region's last charge date, or the save is
        /// aborted with a message.
        /// </summary>
        private void btnSaveChargeRegister_Click(object sender, EventArgs e)
        {
            DateTime periodDate = dtRegisterMonth.Value;
            if (periodDate.Date <= _presenter.GetSettingService.GetLastChargeDateByHeatRegion(_currentHeatRegion))
            {
                MessageBoxConstant.AddAbort("реестра начислений", "Выбранный месяц меньше даты последнего начисления");
                return;
            }
            // Only an unsaved register is added; for a saved one the click just refreshes the
            // list.
            if (_selectedChargeRegister.Id < 1)
            {
                _selectedChargeRegister.PeriodStartDate = dtRegisterMonth.Value;
                // The period ends one day before the same day next month: a start on day 1 gives
                // the month's last day, and a start on day 15 gives day 14 of the next month.
                _selectedChargeRegister.PeriodEndDate = _selectedChargeRegister.PeriodStartDate.AddMonths(1).AddDays(-1);
                _selectedChargeRegister.Address = _currentHeatRegion.AddressTop.AddressObject;
                _selectedChargeRegister.Number = (int)numNumber.Value;
                _selectedChargeRegister.Note = tbNote.Text;
                
                _presenter.GetCalculationService.AddChargeRegister(_selectedChargeRegister, DateTime.Today);
                StateRegisterEdit(false);
                // After adding, the selection is reset so a second click cannot add the same
                // object again.
                _selectedChargeRegister = new ChargeRegister();
            }
            FillRegisters();
        }

        private void btnDeleteRegister_Click(object sender, EventArgs e)
        {
            // Short-circuit evaluation means confirmation is asked only when a saved register is
            // selected.
            if (_selectedChargeRegister.Id > 0 && MessageBoxConstant.DeleteConfirm("реестр"))
            {
                bool isDeleted = false;
                _presenter.GetRegisterService.DeleteChargeRegister(_selectedChargeRegister.Id, out isDeleted);
                // The selection and list are reset only when the service reports the delete
                // succeeded; otherwise the view is left unchanged.
                if (isDeleted == true)
                {
                    _selectedChargeRegister = new ChargeRegister();
                    StateRegisterEdit(false);
                    FillRegisters();
                }                
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            _presenter.Exit();
        }

        /// <summary>
        /// The list is rebuilt each time the view is shown or hidden, picking up registers changed
        /// elsewhere.
        /// </summary>
        private void SelectionChargeRegistersView_VisibleChanged(object sender, EventArgs e)
        {
            FillRegisters();
        }

        /// <summary>
        /// A clicked row is shown read-only; with no selection the editor is cleared through a
        /// fresh register.
        /// </summary>
        private void lvRegisters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvRegisters.SelectedItems.Count > 0)
            {
                _selectedChargeRegister = (ChargeRegister)lvRegisters.SelectedItems[0].Tag;
                StateRegisterEdit(false);
            }
            else
            {
                _selectedChargeRegister = new ChargeRegister();
            }
            StateActNumberEdit();
            FillChargeRegisterDetail();
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            FillRegisters();
        }

        /// <summary>
        /// Switches between edit mode and browse mode; Exit, Select and Delete are off while
        /// editing, so the user must Save or Cancel first.
        /// </summary>
        private void StateRegisterEdit(bool enable)
        {
            dtRegisterMonth.Enabled = enable;
            numNumber.Enabled = enable;
            tbNote.Enabled = enable;
            btnExit.Enabled = !enable;
            btnSelect.Enabled = !enable;
            btnDeleteRegister.Enabled = !enable;
            btnCancel.Enabled = enable;
            btnSaveChargeRegister.Enabled = enable;
        }

        /// <summary>
        /// Act numbers can only be edited for a saved register.
        /// </summary>
        private void StateActNumberEdit()
        {
            tbActNumber.Enabled = !_selectedChargeRegister.IsNew;
            btnActNumberSave.Enabled = !_selectedChargeRegister.IsNew;
        }

        private void btnOverloadRegisters_Click(object sender, EventArgs e)
        {
            _selectedChargeRegister = new ChargeRegister();
            FillRegisters();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _selectedChargeRegister = new ChargeRegister();
            FillRegisters();
            StateRegisterEdit(false);
        }

        /// <summary>
        /// After saving, the detail is reloaded so the list shows the stored act number and the
        /// first row is reselected.
        /// </summary>
        private void btnActNumberSave_Click(object sender, EventArgs e)
        {
            if (!_service.IsNew)
            {
                _presenter.GetCalculationService.SaveActNumberChargeRegister(_selectedChargeRegister, _service, tbActNumber.Text);
                FillChargeRegisterDetail();
            }
        }

        private void lvRegisterService_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (lvRegisterService.SelectedItems.Count > 0)
            {
                _service = (Service)lvRegisterService.SelectedItems[0].Tag;
                // Subitem 2 is the "Номер акта" column filled in FillChargeRegisterDetail.
                tbActNumber.Text = lvRegisterService.SelectedItems[0].SubItems[2].Text;
                tbActNumber.Enabled = true;
                btnActNumberSave.Enabled = true;
            }
            else
            {
                _service = new Service();
                tbActNumber.Text = "";
                tbActNumber.Enabled = false;
                btnActNumberSave.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// The presenter is disposed along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose ();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
