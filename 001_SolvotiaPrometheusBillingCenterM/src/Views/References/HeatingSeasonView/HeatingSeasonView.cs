/*
 * Lists heating-season periods from the quota service, filtered by an address or address group and
 * optionally by a month range, and lets the user create, edit, delete or close periods. Control
 * events lead into FillPeriodsList, which rebuilds the list and resets the edited object. Saving
 * goes through ValidateField, which checks the dates and then copies the editor controls into
 * _heatingSeason. That field is the shared state: selecting a row, New and each refresh replace
 * it, FillDetails shows it and StateEdit enables controls by whether it is new. The presenter must
 * be injected through the Presenter setter before OnLoad runs, because OnLoad reads its services.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.UI;
using DatePeriodConstants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView
{
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.Services.Common;

    [SmartPart]
    public partial class HeatingSeasonView : PrometheusView, IHeatingSeasonView
    {
        /// <summary>
        /// Группа фильтров журнала
        /// </summary>
        FiltersGroup _filtersGroup;

        /// <summary>
        /// Set in OnLoad from GetLastChargeDate, then overwritten in ValidateField with the date
        /// for the editor panel's CurrentHeatRegion. It seeds the close and filter pickers and
        /// bounds the start date of existing periods.
        /// </summary>
        private DateTime _lcd;

        /// <summary>
        /// редактируемый объект
        /// </summary>
        HeatingSeason _heatingSeason;

        /// <summary>
        /// Disposed by Dispose in the designer part; it stays null until the injected setter runs.
        /// </summary>
        private HeatingSeasonViewPresenter _presenter = null;

        /// <summary>
        /// HeatingSeasonViewPresenter
        /// </summary>
        [CreateNew]
        public HeatingSeasonViewPresenter Presenter
        {
            // Links the view back into the presenter, so a null value would throw at the View
            // assignment.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// ctor
        /// </summary>
        public HeatingSeasonView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before base.OnLoad raises Load, so its
            // services are available to the code below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // Read once here; FillPeriodsList and ValidateField query the setting service again
            // instead of reusing this value.
            _lcd = _presenter.GetSettingService.GetLastChargeDate;

            //установка ограничений на DateTimePicker
            DatePeriodConstants.Base.ControlDateTimeLimitSet(dtPeriodStartDate);
            DatePeriodConstants.Base.ControlDateTimeLimitSet(dtPeriodEndDate);
            DatePeriodConstants.Base.ControlDateTimeLimitSet(dtFilterStart);
            DatePeriodConstants.Base.ControlDateTimeLimitSet(dtFilterEnd);
            DatePeriodConstants.Base.ControlDateTimeLimitSet(dtCloseDate);

            dtCloseDate.Value = _lcd;

            // The filter starts the day after the last charge date and the end picker starts equal
            // to it; for a month's last day this gives day 1 of the next month in both pickers.
            dtFilterStart.Value = _lcd.AddDays(1);
            dtFilterEnd.Value = dtFilterStart.Value;
            // The designer leaves this box checked, so this assignment raises CheckedChanged,
            // which disables both filter pickers and runs FillPeriodsList.
            cbDateFilterEnable.Checked = false;

            #region инициализация панелей выбора адреса
            addressPanelFilter.ServiceSettingService = _presenter.GetSettingService;
            addressPanelFilter.AddressService = _presenter.GetAcccounPickerService;

            addressGroupPanelFilter.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanelFilter.AddressService = _presenter.GetAcccounPickerService;

            addressGroupPanelFilter.Enabled = false;
            // Raises rbAddress_CheckedChanged, which keeps the address panel enabled, the group
            // panel disabled and focuses the address panel.
            rbAddressFilter.Checked = true;

            addressPanelAdd.ServiceSettingService = _presenter.GetSettingService;
            addressPanelAdd.AddressService = _presenter.GetAcccounPickerService;

            addressGroupPanelAdd.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanelAdd.AddressService = _presenter.GetAcccounPickerService;

            addressGroupPanelAdd.Enabled = false;
            // Same pairing for the editor: address mode is selected first, so only addressPanelAdd
            // is enabled.
            rbAddressAdd.Checked = true;

            addressPanelAdd.IsAutoShowAddressStripHouse = false;
            addressPanelFilter.IsAutoShowAddressStripHouse = false;
            #endregion

            // Placeholders until the first refresh; FillPeriodsList replaces both objects.
            _filtersGroup = new FiltersGroup();
            _heatingSeason = new HeatingSeason();
        }

        private void bntFilterRefresh_Click(object sender, EventArgs e)
        {
            FillPeriodsList();
        }

        private void cbFilterDateEnable_CheckedChanged(object sender, EventArgs e)
        {
            dtFilterStart.Enabled = cbDateFilterEnable.Checked;
            dtFilterEnd.Enabled = cbDateFilterEnable.Checked;
            // Toggling the date filter re-queries at once, so the list always matches the
            // checkbox.
            FillPeriodsList();
        }

        /// <summary>
        /// Вызванно когда адрес меняется
        /// </summary>
        private void addressPanel_AddressChanged(object sender, EventArgs e)
        {
            FillPeriodsList();
        }

        private void FillPeriodsList()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Compares full DateTime values although the pickers show only month and year, so two
            // pickers showing the same month can still fail here by day. The check runs before
            // BeginUpdate, so no EndUpdate is left unmatched.
            if (dtFilterEnd.Value < dtFilterStart.Value)
            {
                Informant.ShowWarning("Период в фильтре указан неправильно. Конечная дата должна быть позже начальной.", ButtonsSet.OK);
                return;
            }

            lvPeriods.BeginUpdate();
            _filtersGroup = new FiltersGroup();
            _filtersGroup.Address = addressPanelFilter.SelectedAddress.AddressObject;
            // Both the address and the group value go into the filter regardless of which radio
            // button is selected.
            _filtersGroup.AddressGroup = addressGroupPanelFilter.SelectedAddressGroup.FullNameForControl;

            if (cbDateFilterEnable.Checked)
            {
                _filtersGroup.PeriodStart = dtFilterStart.Value;
                _filtersGroup.PeriodEnd = dtFilterEnd.Value;
            }
            else
            {
                // With the date filter off, the widest range from the shared constants is sent.
                _filtersGroup.PeriodStart = DatePeriodConstants.Base.DatePeriodStart;
                _filtersGroup.PeriodEnd = DatePeriodConstants.Base.DatePeriodMax;
            }

            List<HeatingSeason> list = _presenter.GetQuotaService.GetHeatingSeasons(_filtersGroup);

            lvPeriods.Items.Clear();

            DateTime date = _presenter.GetSettingService.GetLastChargeDate;
            foreach (HeatingSeason item in list)
            {
                ListViewItem lvi = lvPeriods.Items.Add(DatePeriodConstants.Base.GetShortDateByDispayLimit(item.PeriodStartDate));
                lvi.SubItems.Add(DatePeriodConstants.Base.GetShortDateByDispayLimit(item.PeriodEndDate));
                lvi.SubItems.Add(item.GetEventUserAndTime);
                lvi.SubItems.Add(item.Address);
                lvi.SubItems.Add(item.Note);
                // Periods ending after the last charge date are drawn green; a period ending on
                // that date itself stays in the default colour.
                if (item.PeriodEndDate > date)
                    lvi.ForeColor = Color.Green;
                lvi.Tag = item;
                lvPeriods.ShowItemToolTips = true;
                // The tooltip exposes the record Id, which is otherwise not shown in any column.
                lvi.ToolTipText = string.Format("_ID: {0}", item.Id);
            }
            lvPeriods.EndUpdate();

            // After every refresh the editor holds a new, unsaved season carrying the filter
            // address, and StateLock disables editing until a row is selected or New is pressed.
            _heatingSeason = new HeatingSeason();
            _heatingSeason.Address = addressPanelFilter.SelectedAddress.AddressObject;
            FillDetails();

            Cursor.Current = Cursors.Default;

            StateLock();
        }

        /// <summary>
        /// Заполнение реквизитов для выбранного периода отопления
        /// </summary>
        private void FillDetails()
        {
            // An empty address is not copied, so the editor address panel keeps its current text.
            if (!string.IsNullOrEmpty(_heatingSeason.Address))
                addressPanelAdd.SelectedText = _heatingSeason.Address;

            dtPeriodStartDate.Value = _heatingSeason.PeriodStartDate;
            dtPeriodEndDate.Value = _heatingSeason.PeriodEndDate;
            tbNote.Text = _heatingSeason.Note;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty string returned by SaveHeatingSeason with no exception means success; any
            // returned text or exception message is shown as an abort and the list is not
            // refreshed.
            string message = string.Empty;

            if (!ValidateField())
                return;

            try
            {
                message += _presenter.GetQuotaService.SaveHeatingSeason(_heatingSeason);
            }
            catch (Exception ex)
            {
                message += "; \r\n Exception.Message =" + ex.Message;
            }

            if (message != string.Empty)
                MessageBoxConstant.AddAbort("периода отопительного сезона", message);
            else
            {
                MessageBoxConstant.AddCompleted("периода отопительного сезона");
                FillPeriodsList();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm(HeatingSeason.RusName))
                return;

            // IsNew reflects the edited object, which is the row selected when the selection last
            // had one item or none.
            if (_heatingSeason.IsNew) Informant.ShowInformation("Пожалуйста выберите один период отопительного сезона.");
            else
            {
                if (!MessageBoxConstant.DeleteConfirm(HeatingSeason.RusName)) return;
                string message = string.Empty;
                for (int i = 0; i < lvPeriods.SelectedItems.Count; i++)
                {
                    // Each selected row's season is deleted in turn; failures are gathered per
                    // address and reported together after the loop.
                    _heatingSeason = (HeatingSeason)lvPeriods.SelectedItems[i].Tag;
                    if (_heatingSeason.IsNew) continue;

                    string mess = _presenter.GetQuotaService.DeleteHeatingSeason(_heatingSeason);

                    if (mess != string.Empty)
                        message += string.Format("Строка: " + _heatingSeason.Address + ":" + mess + "\r\n");

                }

                if (message == string.Empty) MessageBoxConstant.DeleteCompleted(HeatingSeason.RusName);
                else MessageBoxConstant.DeleteAbort(HeatingSeason.RusName, message);

                // Refreshing also replaces _heatingSeason, which the loop left as the last
                // selected row.
                FillPeriodsList();
            }
        }

        /// <summary>
        /// Установка закрытоге состояния окна редактирования
        /// </summary>
        private void StateLock()
        {
            StateEdit(false);
        }

        /// <summary>
        /// Установка открытого состояния окна редактирования
        /// </summary>
        private void StateEdit(bool enable)
        {
            // The start date is editable only for a new season; existing seasons can change only
            // their end date.
            dtPeriodStartDate.Enabled = _heatingSeason.IsNew ? enable : false;
            dtPeriodEndDate.Enabled = enable;
            btnMaxPeriodEnd.Enabled = enable;

            btnSave.Enabled = enable;
            btnDelete.Enabled = enable;
        }

        /// <summary>
        /// Validation errors are collected first; the controls are copied into _heatingSeason only
        /// when all checks pass, so a failed validation leaves the edited object unchanged.
        /// </summary>
        private bool ValidateField()
        {
            List<string> mess = new List<string>();

            _lcd = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanelAdd.CurrentHeatRegion);

            // A new season, or an existing one starting after the last charge date, gets the full
            // period verification from the setting service; an older existing season is only
            // checked for start not after end.
            if (_heatingSeason.IsNew || _heatingSeason.PeriodStartDate > _presenter.GetSettingService.GetLastChargeDate)
            {
                string message = _presenter.GetSettingService.VerificationPeriodForPrometheus(dtPeriodStartDate.Value.Date, dtPeriodEndDate.Value.Date);
                if (!String.IsNullOrEmpty(message))
                    mess.Add(message);
            }
            else
            {
                var startDate = dtPeriodStartDate.Value;
                // Example: start on day 10 and end on day 5 of the same month adds the
                // incorrect-period message.
                if (startDate.Date > dtPeriodEndDate.Value.Date)
                {
                    mess.Add(string.Format("Выбран некорректный период"));
                }
            }
            var startDate2 = dtPeriodStartDate.Value;
            if (startDate2.Date <= _lcd && !_heatingSeason.IsNew && dtPeriodStartDate.Enabled)
                mess.Add(string.Format("Нельзя изменить дату начала периода на меньшую или равную дате закрытия '{0}'", _lcd.ToShortDateString()));

            if (mess.Count > 0)
            {
                MessageBoxConstant.ValidationAbort(string.Empty, mess);
                return false;
            }

            // Exactly one of Address and AddressGroup is filled, chosen by the editor radio
            // button; the other is cleared.
            if (rbAddressAdd.Checked)
            {
                _heatingSeason.Address = addressPanelAdd.SelectedText;
                _heatingSeason.AddressGroup = string.Empty;
            }
            else
            {
                _heatingSeason.Address = string.Empty;
                _heatingSeason.AddressGroup = addressGroupPanelAdd.SelectedAddressGroupText;
            }

            _heatingSeason.PeriodStartDate = dtPeriodStartDate.Value.Date;
            _heatingSeason.PeriodEndDate = dtPeriodEndDate.Value.Date;
            // A null note is stored as an empty string.
            _heatingSeason.Note = tbNote.Text == null ? string.Empty : tbNote.Text;

            return true;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void lvPeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With several rows selected the editor keeps the season it last showed; that season
            // is the one the delete check relies on.
            if (lvPeriods.SelectedItems.Count > 1)
                return;
            Cursor.Current = Cursors.WaitCursor;

            if (lvPeriods.SelectedItems.Count == 1)
            {
                _heatingSeason = (HeatingSeason)lvPeriods.SelectedItems[0].Tag;
                StateEdit(true);
            }

            if (lvPeriods.SelectedItems.Count == 0)
            {
                _heatingSeason = new HeatingSeason();
                StateLock();
            }

            FillDetails();
            Cursor.Current = Cursors.Default;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The new season takes the editor's current address, and StateEdit(true) enables the
            // start date because the object is new.
            _heatingSeason = new HeatingSeason();
            _heatingSeason.Address = addressPanelAdd.SelectedText;

            rbAddressAdd.Checked = true;
            FillDetails();
            StateEdit(true);
        }

        #region

        private void btnMaxPeriodEnd_Click(object sender, EventArgs e)
        {
            // Sets the end to the shared maximum date, making the period open-ended.
            dtPeriodEndDate.Value = DatePeriodConstants.Base.DatePeriodMax;
        }

        #endregion

        #region группа индикаторов выбора адреса из AddressGroup

        /// <summary>
        /// Switching radio buttons raises CheckedChanged on both of them, so each handler acts only
        /// for the button that became checked.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressFilter.Checked)
            {
                SetRadioButtonChanged(rbAddressFilter.Checked, rbAddressGroupFilter.Checked);
                addressPanelFilter.Focus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroupFilter.Checked)
            {
                SetRadioButtonChanged(rbAddressFilter.Checked, rbAddressGroupFilter.Checked);
                addressGroupPanelFilter.Focus();
            }
        }

        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            // Exactly one of the two filter panels is enabled at a time.
            addressPanelFilter.Enabled = isAddress;
            addressGroupPanelFilter.Enabled = isAddressGroup;
        }

        private void rbAddressAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressAdd.Checked)
            {
                SetRadioButtonAddChanged(rbAddressAdd.Checked, rbAddressGroupAdd.Checked);
                addressPanelAdd.Focus();
            }
        }

        private void rbAddressGroupAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroupAdd.Checked)
            {
                SetRadioButtonAddChanged(rbAddressAdd.Checked, rbAddressGroupAdd.Checked);
                addressGroupPanelAdd.Focus();
            }
        }

        private void SetRadioButtonAddChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanelAdd.Enabled = isAddress;
            addressGroupPanelAdd.Enabled = isAddressGroup;
        }
        #endregion

        private void lvPeriods_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key goes through the same handler, including its confirmations.
            if (e.KeyData == Keys.Delete && lvPeriods.SelectedItems.Count > 0)
                btnDelete_Click(null, new EventArgs());
        }

        private void btnClosePeriods_Click(object sender, EventArgs e)
        {
            if (MessageBoxConstant.CloseObjectConfirm("отопительный сезон по указаным домам", ""))
            {
                // Builds its own filter from the editor panels: both the address text and the
                // group text are sent regardless of the radio choice, with the close date and the
                // note as comment. An empty result means success, and the list is refreshed either
                // way.
                FiltersGroup filtersGroup = new FiltersGroup();
                filtersGroup.Address = addressPanelAdd.SelectedText;
                filtersGroup.AddressGroup = addressGroupPanelAdd.SelectedAddressGroupText;
                filtersGroup.Date = dtCloseDate.Value;
                filtersGroup.Comment = tbNote.Text;

                string result = _presenter.GetQuotaService.CloseHeatingSeason(filtersGroup);
                if (result == string.Empty)
                    MessageBoxConstant.CloseObjectCompleted("отопительного сезона", "");
                else
                    MessageBoxConstant.CloseObjectAbort("отопительного сезона", result);

                FillPeriodsList();
            }

        }


    }
}
