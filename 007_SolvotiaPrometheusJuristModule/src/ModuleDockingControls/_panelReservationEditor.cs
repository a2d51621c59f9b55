using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Components;


namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Класс используется для создания панели ввода/редактирования/отображения карантина для выбранного лицевого счёта
    /// </summary>
    public partial class _panelReservationEditor : UserControl
    {
        private ReservationToCourt _Item; // карантин
        private mdcReservationToCourtManager _manager; // менеджер подчинённого дочернего окна (если панель вызывается из менеджера (например, при изменении строки в таблице менеджера)
        /// <summary>
        /// Save, Delete and default-account selection all go through this presenter.
        /// </summary>
        private ReservationToCourtViewPresenter _viewPresenter; // презентер подчинённого дочернего окна (если панель вызывается из менеджера этого окна (например, при изменении строки в таблице менеджера)
        private EStateMode _panelState; // состояние панели редактирования

        /// <summary>
        /// Состояние панели редактирования
        /// </summary>
        public EStateMode PanelState
        {
            get { return _panelState; }
            set
            {
                // Setting the current state again changes nothing, so control enabling runs only
                // on a real change.
                if (_panelState == value) return;
                _panelState = value;
                switch (_panelState)
                {
                    case EStateMode.smView:
                        apPnAddress.Enabled = false;
                        gbInterval.Enabled = false;
                        gbReason.Enabled = false;
                        btEdit.Enabled = true;
                        btAdd.Enabled = true;
                        btSave.Enabled = false;
                        btDrop.Enabled = true;
                        btCancel.Enabled = false;
                        break;

                    case EStateMode.smEdit:
                        apPnAddress.Enabled = false; // при редактировании нельзя менять лицевой счёт карантина
                        gbInterval.Enabled = true;
                        gbReason.Enabled = true;
                        btEdit.Enabled = false;
                        btAdd.Enabled = false;
                        btSave.Enabled = true;
                        btDrop.Enabled = false;
                        btCancel.Enabled = true;
                        break;


                    case EStateMode.smAppend:
                        // Picks the default account only when the new hold has none yet, so an
                        // account already on the hold is kept.
                        if (_Item.reservation_account_id == 0) apPnAddress.SelectDefaultAddress();
                        apPnAddress.Enabled = true;
                        gbInterval.Enabled = true;
                        gbReason.Enabled = true;
                        btEdit.Enabled = false;
                        btAdd.Enabled = false;
                        btSave.Enabled = true;
                        btDrop.Enabled = false;
                        btCancel.Enabled = true;
                        break;

                    case EStateMode.smUnknown:
                        // The default account is selected only once a presenter exists, because
                        // the presenter supplies the picker's data service.
                        if (_viewPresenter != null) apPnAddress.SelectDefaultAddress();
                        apPnAddress.Enabled = false;
                        gbInterval.Enabled = false;
                        gbReason.Enabled = false;
                        btEdit.Enabled = false;
                        btAdd.Enabled = true;
                        btSave.Enabled = false;
                        btDrop.Enabled = false;
                        btCancel.Enabled = false;
                        break;

                    case EStateMode.smEmpty:
                        if (_viewPresenter != null) apPnAddress.SelectDefaultAddress();
                        apPnAddress.Enabled = false;
                        gbInterval.Enabled = false;
                        gbReason.Enabled = false;
                        btEdit.Enabled = false;
                        btAdd.Enabled = true;
                        btSave.Enabled = false;
                        btDrop.Enabled = false;
                        btCancel.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Менеджер подчинённого дочернего окна (если панель вызывается из менеджера (например, при изменении строки в таблице менеджера)
        /// </summary>
        public mdcReservationToCourtManager Manager
        {
            get { return _manager; }
            set
            {
                _manager = value;
            }
        }

        /// <summary>
        /// Презентер подчинённого дочернего окна (если панель вызывается из менеджера этого окна (например, при изменении строки в таблице менеджера)
        /// </summary>
        public ReservationToCourtViewPresenter ViewPresenter
        {
            get { return _viewPresenter; }
            set
            {
                _viewPresenter = value;
                if (value != null)
                {
                    // The picker needs its data service before it can select a default account.
                    apPnAddress.AccountPickerService = _viewPresenter.dataSourceService;
                    apPnAddress.SelectDefaultAddress();
                }
            }
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public _panelReservationEditor()
        {
            InitializeComponent();
            // A fresh panel has only Add enabled until a hold is assigned.
            PanelState = EStateMode.smUnknown;
        }

        /// <summary>
        /// Получить/установить карантин
        /// </summary>
        public ReservationToCourt ReservationItem
        {
            get
            {
                return GetReservationItem();
            }
            set
            {
                ReadReservationItem(value);
            }
        }

        /// <summary>
        /// Получить карантин из полей панели ввода
        /// </summary>
        /// <returns></returns>
        private ReservationToCourt GetReservationItem()
        {
            // An existing hold is copied, so reading the panel leaves _Item as it was until the
            // database has stored the change; a new instance is made when the panel is empty.
            ReservationToCourt result = _Item == null ? new ReservationToCourt() : _Item.Clone();
            result.reservation_account_id = apPnAddress.AccountFullNumber.AccountId;
            result.reservation_address = apPnAddress.SelectedAddress.ToString();
            result.reservation_begin = dtpFromDate.Value;
            result.reservation_end = dtpToDate.Value;
            result.reservation_servicegroup_id = apPnAddress.AccountFullNumber.ServiceGroupId;
            result.reservation_chet_number = apPnAddress.AccountFullNumber.FullNumberFormatted;
            result.reservation_reason = this.tbReason.Text;
            return result;
        }

        /// <summary>
        /// Получить карантин из выбранной строки менеджера и отобразить его
        /// </summary>
        /// <param name="value"></param>
        private void ReadReservationItem(ReservationToCourt value)
        {
            _Item = value;
            // With no hold shown, the start date is the current date and time.
            dtpFromDate.Value = _Item == null ? DateTime.Now : _Item.reservation_begin;
            // With no hold shown, the end date is set far in the future, so the hold reads as
            // open-ended.
            dtpToDate.Value = _Item == null ? new DateTime(3001, 1, 1) : _Item.reservation_end;
            tbReason.Text = _Item == null ? "" : _Item.reservation_reason;
            if (_Item != null && _Item.reservation_account_id > 0)
            {
                apPnAddress.SetByAccountId = _Item.reservation_account_id;
            }
            else if (_viewPresenter != null)
            {
                apPnAddress.SelectDefaultAddress();
            }
            if (_Item == null)
            {
                PanelState = EStateMode.smEmpty;
            }
            else
            {
                // A new hold opens straight in append mode, so Add needs no separate state change.
                PanelState = _Item.is_new ? EStateMode.smAppend : EStateMode.smView;

            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Отмена"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // A new hold is discarded and the panel emptied; an existing one is redisplayed from
            // _Item, since edits live only in the controls until Save.
            if (_Item.is_new)
            {
                this.ReservationItem = null;
            }
            else
            {
                this.ReservationItem = this._Item;
                this.PanelState = EStateMode.smView;
            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку Изменить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btEdit_Click(object sender, EventArgs e)
        {
            // A hold last changed by the postgres user is read-only. Only holds that are not new
            // are checked.
            if (!_Item.is_new && _Item.reservation_change_user == "postgres")
            {
                Informant.ShowCancel("Предупреждение", "Карантин от пользователя POSTGRES не подлежит изменению!", ButtonsSet.Ok);
            }
            else
            {
                PanelState = EStateMode.smEdit;
            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку Добавить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdd_Click(object sender, EventArgs e)
        {
            ReservationToCourt item = new ReservationToCourt();
            ReservationItem = item;
        }

        /// <summary>
        /// Проверка корректности ввода информации о карантине
        /// </summary>
        /// <returns></returns>
        bool Valid()
        {
            // An account id of 0 means no account is chosen.
            if (apPnAddress.AccountFullNumber.AccountId == 0)
            {
                Informant.ShowCancel("Не указан лицевой счёт!", ButtonsSet.Ok);
                return false;
            }
            // Equal dates pass, giving a one-day hold, because both ends are inclusive.
            if (dtpFromDate.Value > dtpToDate.Value)
            {
                Informant.ShowCancel("Даты указаны не корректно!", ButtonsSet.Ok);
                return false;
            }
            // The reason must be at least 25 characters: 24 is rejected, 25 passes.
            if (this.tbReason.TextLength < 25)
            {
                Informant.ShowCancel("Основание должно быть больше!", ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Обработчик нажатия на кнопку Сохранить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (!Valid()) return;
            // The hold as shown before the edit, to compare with what the panel reads now.
            ReservationToCourt oldItem = _Item.Clone();
            ReservationToCourt newItem = GetReservationItem();
            // The postgres rule is checked again on save, because Save can be pressed while an
            // existing hold is open.
            if (!newItem.is_new && newItem.reservation_change_user == "postgres")
            {
                Informant.ShowCancel("Предупреждение", "Карантин от пользователя POSTGRES не подлежит изменению!", ButtonsSet.Ok);
                return;
            }
            else
            {
                // An existing hold that Equals reports as unchanged is not sent to the database;
                // the panel just returns to view mode.
                if (!newItem.is_new && oldItem.Equals(newItem))
                {
                    PanelState = EStateMode.smView;
                    return;
                }
            }

            // применяем все изменения в БД
            ReservationToCourt result =_viewPresenter.ApplyReservationToCourt(newItem, apPnAddress.CurrentHeatRegion.Id);
            // A null result means the save did not go through; Cancel then clears a new hold or
            // redisplays an existing one.
            if (result != null)
            {
                if (!newItem.is_new)
                {
                    // Runs before _Item is replaced by the result, so the manager still receives
                    // the object it holds for this row.
                    this.Manager.RefreshItem(_Item, result);
                }
                else
                {
                    // A new hold is appended to the manager list as returned by the database.
                    this.Manager.AddLine(result);
                }
                this.PanelState = EStateMode.smView;
                // From here on the panel holds the database result, so later edits and deletes use
                // its values.
                _Item = result;
            }
            else
            {
                btCancel_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку Удалить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDrop_Click(object sender, EventArgs e)
        {
            if (!_Item.is_new && _Item.reservation_change_user == "postgres")
            {
                Informant.ShowCancel("Предупреждение", "Карантин от пользователя POSTGRES не подлежит изменению!", ButtonsSet.Ok);
                return;
            }
            // Any answer other than Yes cancels the delete.
            if (Informant.ShowQuestion("Подтвердите удаление", 
                string.Format("Удалить карантин (ID = {0}) по счёту {1}?", _Item.reservation_id, _Item.reservation_chet_number ),
                DialogType.YesNo) != DialogResult.Yes) return;

            // The manager row is removed and the panel cleared only after the database delete
            // succeeds.
            if (_viewPresenter.DeleteReservationToCourt(_Item.reservation_id))
            {
                _manager.RemoveItem(_Item.reservation_id);
                ReservationItem = null;
                Informant.ShowApply("Удаление выполнено успешно");
            }
        }
    }
}
