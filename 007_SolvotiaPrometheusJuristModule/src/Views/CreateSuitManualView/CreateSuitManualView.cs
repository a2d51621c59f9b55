/*
 * Lets a user build one court claim by hand for a single account: choose the account, the claim
 * type, the debt period and the creation date, then set the debt and penalty with their paid
 * parts, the overhead costs and the defendants, and finally check and create the claim.
 * SetCurrentViewMode drives the form through its states: ControlsMode resets, ViewMode fills in
 * the account, SettingsMode allows editing, and ErrorMode locks input while the data is checked.
 * Edits flow through a fixed chain: period, share or defendant changes call CalcDebtValue, which
 * asks the presenter for the balance and then recalculates the penalty. Debt or penalty changes
 * refresh the overhead rates and the total. Numerator and Denominator carry the ownership share
 * chosen by CalcSuitPart into every balance and penalty query. The presenter must be injected
 * before OnLoad runs, because almost every handler calls it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.Linq;

using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;


namespace Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView
{    
    [SmartPart]
    public partial class CreateSuitManualView : PrometheusView, ICreateSuitManualView, IAdvancedView
    {
        #region "Свойства"

        /// <summary>
        /// Numerator of the ownership share passed to the presenter's debt and penalty queries;
        /// CalcSuitPart resets it to 1 before every calculation.
        /// </summary>
        public int Numerator{ get; set; }

        /// <summary>
        /// Denominator of that share; it stays 1 unless exactly one partial owner is found in
        /// proprietor mode.
        /// </summary>
        public int Denominator { get; set; }

        /// <summary>
        /// Name of the view that opened this form through SetNoWastedDebtPeriod. An empty value
        /// hides the return button and, after a successful creation, resets the form instead of
        /// going back. ClearForm empties it.
        /// </summary>
        private string _parentShower = string.Empty;

        private List<SuitDefendant> _accountDefendantes = new List<SuitDefendant>();

        #endregion

        #region "Переменные"
        /// <summary>
        /// Full record of the selected account, or null when the lookup found nothing. Debt,
        /// penalty and check code read account_id from it without a null test, relying on the mode
        /// guards.
        /// </summary>
        private SmallAccount _account;

        /// <summary>
        /// Конец месяца максимального долга
        /// </summary>
        private DateTime _maxMonth;

        /// <summary>
        /// Конец месяца минимального долга
        /// </summary>
        private DateTime _minMonth;

        /// <summary>
        /// Current form state. SetCurrentViewMode acts only when the requested mode differs from
        /// this value, so asking for the same mode twice does not reset or refill anything.
        /// </summary>
        private CurrentViewMode _viewMode;
        #endregion

        #region "Инициализация"
        /// <summary>
        /// Контроллер этого представления
        /// </summary>        
        private CreateSuitManualViewPresenter _presenter;

        /// <summary>
        /// Конструктор представления
        /// </summary>
        public CreateSuitManualView()
        {
            // In the generated setup, initial Values are assigned before the change handlers are
            // attached, so building the controls does not call into the still-missing presenter.
            InitializeComponent();
        }

        /// <summary>
        /// Создание оболочки представления
        /// </summary>
        [CreateNew]
        public CreateSuitManualViewPresenter Presenter
        {
            // Injected by the object builder because of CreateNew; the back-reference lets the
            // presenter drive this view.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Освободить ресурсы
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the presenter and the generated component container
            // released; the finalizer path goes straight to the base class.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "IAdvancedView Members"

        /// <summary>
        /// Activation changes nothing; the form keeps whatever state it had when it was last
        /// hidden.
        /// </summary>
        public void onActivate()
        {
        }
        #endregion

        #region "Наследуемые методы представления"

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before base.OnLoad raises Load, so the Load handler and
            // everything below can already use its services.
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = lblTitle.Text;

            // The defendants control needs the suit service before its update event can start debt
            // recalculation.
            pnAccountDefendantes.SuitService = _presenter.SuitService;
            pnAccountDefendantes.OnDefendantesListUpdate += new EventHandler<DefendantesListUpdatingArgs>(pnAccountDefendantes_OnDefendantesListUpdate);

            // Напомним форме о том, что надо следить за некоторыми контролами
            pnAccountDefendantes.OnControlSlaveEnter += new EventHandler(ctrl_Enter);

            // A direct cast: a data source service that does not implement IAccountPickerService
            // throws InvalidCastException here and aborts the load.
            apAddress.AccountPickerService = (IAccountPickerService)_presenter.DataSourceService;
            apAddress.AccountFullNumberSelected += AccountIdSelectedHandler;
            apAddress.AddressChanged += new EventHandler(AccountPickerAddressChangedHandler);
            // The picker handlers are attached before this call, so any selection events it raises
            // already reach this view.
            apAddress.SelectDefaultAddress();

            // Инициализируем вид иска!
            cbSuitType.Items.Clear();
            // The insertion order is what GetSuitType turns into ESuitType and what CalcDuty turns
            // into the overhead kind, so both depend on it.
            cbSuitType.Items.Add("Исковое заявление");
            cbSuitType.Items.Add("Заявление на вынесение судебного приказа");

            // Starts every load from the reset state, with the picker at its default address and
            // the form disabled.
            SetCurrentViewMode(CurrentViewMode.ControlsMode);
        }

        /// <summary>
        /// Проверка блокировки пени
        /// </summary>
        private bool PenaltyIsLocked()
        {
            // The presenter returns either null, meaning no lock, or a pair of moments read under
            // the keys begin and end.
            var penaltyLock = _presenter.PenaltyLock();
            // The lock holds while the clock is inside the inclusive range; for example, a range
            // from the 1st to the 10th is locked on both the 1st and the 10th.
            return penaltyLock == null ? false : DateTime.Now >= penaltyLock["begin"] && DateTime.Now <= penaltyLock["end"];
        }

        /// <summary>
        /// A locked penalty disables the whole penalty group and zeroes both penalty fields;
        /// unlocking only re-enables the group and does not restore earlier values.
        /// </summary>
        private void SetPenaltyLock()
        {
            // The lock is re-evaluated against the clock on every mode change, so it can start or
            // end while the form is open.
            var lockState = PenaltyIsLocked();
            gbPenalty.Enabled = !lockState;
            if (lockState)
            {
                numPenalty.Value = 0;
                numPenaltyPays.Value = 0;
            }
        }

        /// <summary>
        /// Each case sets the enabled state of the groups for one phase; the penalty lock is
        /// applied after the case, on top of whatever the case enabled.
        /// </summary>
        private void SetCurrentViewMode(CurrentViewMode mode)
        {
            if (_viewMode != mode)
            {
                _viewMode = mode;

                switch (mode)
                {
                    // ViewMode is the transient state in which account data is loaded: the form is
                    // reset and then filled, while the value-change handlers skip their
                    // recalculations.
                    case CurrentViewMode.ViewMode:

                        // Сначала сбросим вообще форму - т.к. смена лицевого могла 
                        // выставить свойство форму в режим ошибки
                        ClearForm();

                        // Выполним подготовительные процедуры
                        FillAccountInfo();

                        break;
                    // SettingsMode unlocks every input group; the return button appears only when
                    // a parent view name is held.
                    case CurrentViewMode.SettingsMode:

                        gbSuit.Enabled = true;
                        gbSuitType.Enabled = true;
                        gbInterval.Enabled = true;
                        gbSuitCreateDate.Enabled = true;
                        gbSumm.Enabled = true;
                        btnClear.Enabled = true;
                        btReturnBack.Visible = _parentShower != string.Empty;

                        break;
                    // ErrorMode locks every input while checks run. It empties the error box, so
                    // messages must be appended after this transition, as CheckSuitDataValues
                    // does.
                    case CurrentViewMode.ErrorMode:

                        rboxErrorList.Text = "";

                        gbSuit.Enabled = false;
                        gbSuitType.Enabled = false;
                        gbInterval.Enabled = false;
                        gbSuitCreateDate.Enabled = false;
                        gbSumm.Enabled = false;
                        btnClear.Enabled = false;
                        btReturnBack.Visible = false;

                        break;
                    // The address handler is detached while the picker returns to its default, so
                    // the picker's own change event does not run the account-id check in the
                    // middle of the reset.
                    case CurrentViewMode.ControlsMode:

                        apAddress.AddressChanged -= new EventHandler(AccountPickerAddressChangedHandler);
                        apAddress.SelectDefaultAddress();
                        apAddress.AddressChanged += new EventHandler(AccountPickerAddressChangedHandler);

                        ClearForm();
                        break;
                }

                // Placed after the switch so that a mode which zeroes or enables the penalty
                // controls is always followed by the lock check.
                SetPenaltyLock();
            }
        }

        /// <summary>
        /// Entry point for a prepared period sent by another view. It resets the form, loads the
        /// account, fills in the period, penalty, defendants and debt, selects the claim type and
        /// ends in SettingsMode with the overhead rates refreshed.
        /// </summary>
        public void SetNoWastedDebtPeriod(EventArgs<NoWastedDebtPeriod> period)
        {
            // Сбросим форму
            btnClear_Click(this, null);

            var periodData = period.Data;
            // With no data, the form stays in the reset state left by the clear above.
            if (periodData == null)
                return;

            // Устанавливаем лицевой счет
            apAddress.AccountFullNumberSelected -= AccountIdSelectedHandler;
            // AccountIdSelectedHandler is detached so that setting the account by id does not
            // start its own mode changes; the account is loaded explicitly a few lines below.
            apAddress.SetByAccountId = periodData.debtor.AccountId;

            // Определимся с регионом!!!!
            pnAccountDefendantes.HeatRegion = apAddress.AccountFullNumber.HeatRegion;

            // Извлекаем полные данные о лицевом
            _account = null;
            // May yield null for an unknown account; FillAccountInfo then returns early and the
            // form stays disabled.
            _account = _presenter.GetAccountByFullnumber(apAddress.AccountFullNumber.ToString());
            apAddress.AccountFullNumberSelected += AccountIdSelectedHandler;

            // ViewMode runs ClearForm, which also empties the parent view name, so that name is
            // restored only after this call.
            SetCurrentViewMode(CurrentViewMode.ViewMode);

            // Устанавливаем также максимальный период задолженности
            // The period is set before the debt below is calculated over it: in ViewMode the
            // date pickers do not recalculate by themselves.
            dtPeriodBeg.Value = periodData.first_month;
            // The end picker holds the first day of its month, as FillAccountInfo and ClearForm
            // do; the end of that month is computed again wherever the period is used.
            dtPeriodEnd.Value = _presenter.BegOfMonth(periodData.last_month);

            // Устанавливаем пеню
            numPenalty.Value = PenaltyIsLocked() ? 0 : periodData.penalty;

            // Устанавливаем связанных физических лиц
            if (period.Data.Defendantes != null && period.Data.Defendantes.Count > 0)
            {
                // The list update handler recalculates only in SettingsMode, so the debt is
                // recalculated explicitly. That recalculation also recomputes the penalty and
                // replaces the value taken from the period data.
                pnAccountDefendantes.Items = period.Data.Defendantes;

                // Индуцируем рассчет задолженности
                CalcDebtValue();
            }
            else
                numDebt.Value = periodData.debt_sum;

            // Устанавливаем вид заявления
            for (int n = 0; n <= cbSuitType.Items.Count - 1; n++)
            {
                // Each index is tried in turn, and every selection reloads the overhead list
                // through SelectedIndexChanged. For a suit_type of 2, index 0 gives 1 and is
                // passed over, and index 1 gives 2 and stops. With no match, the last item stays
                // selected.
                cbSuitType.SelectedIndex = n;
                if (GetSuitType().Equals(periodData.suit_type) == true)
                    break;
            }

            // Set after the ClearForm calls above so that it survives them; SettingsMode then
            // shows the return button.
            _parentShower = period.ParentViewName;
            SetCurrentViewMode(CurrentViewMode.SettingsMode);

            // Runs in SettingsMode, so the overhead rates are refreshed for the debt and penalty
            // now on the form.
            CalcDuty();
        }

        /// <summary>
        /// Обработчик контрола выбора единого лицевого
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // Runs when the picker reports a chosen full account number, and reloads the account
            // each time.
            Cursor.Current = Cursors.WaitCursor;

            // Запомним предыдущее состояние
            var prevMode = _viewMode;
            try
            {
                _account = null;
                // A failed lookup leaves _account null, which the mode choice below turns into a
                // reset.
                _account = _presenter.GetAccountByFullnumber(apAddress.AccountFullNumber.ToString());

                if (prevMode != CurrentViewMode.ViewMode)
                {
                    // Passes through ControlsMode or ViewMode before SettingsMode. The first call
                    // resets or fills the form; the second unlocks editing, only for an account
                    // that was found. From ViewMode this is skipped, and only the account and
                    // region update.
                    SetCurrentViewMode(_account == null ? CurrentViewMode.ControlsMode : CurrentViewMode.ViewMode);
                    if (_account != null)
                        SetCurrentViewMode(CurrentViewMode.SettingsMode);
                }

                // Скажем контролу о регионе тепла
                pnAccountDefendantes.HeatRegion = apAddress.AccountFullNumber.HeatRegion;
            }
            catch (Exception ex)
            {
                // A failure shows the error and leaves the handler before the heating region is
                // passed on to the defendants control.
                Informant.ShowError(ex);
                return;
            }

            Cursor.Current = Cursors.Default;
        }

        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        { 
            // An account id of 0 means the picker no longer points at an account, so the form
            // returns to its reset state.
            if (apAddress.AccountFullNumber.AccountId == 0)
                SetCurrentViewMode(CurrentViewMode.ControlsMode);
        }

        /// <summary>
        /// Устанавливаем контролы в соответствии с данными выбранного лицевого счета
        /// </summary>
        private void FillAccountInfo()
        {
            // Without an account, the labels stay empty and the suit group stays disabled as
            // ClearForm left it.
            if (_account == null)
                return;

            // Устанавливаем переменные
            lbAccoutFIO.Text = _account.account_fio;
            // Opening years up to 1900 and closing years from 3001 on are treated as no date and
            // shown with the placeholder text.
            lbOpened.Text = _account.opened.Year > 1900 ? _account.opened.ToShortDateString() : "-= нет =-";
            lbClosed.Text = _account.closed.Year < 3001 ? _account.closed.ToShortDateString() : "-= нет =-";
            lbIsClosed.Text = _account.is_closed ? "Закрыт" : "Действующий";
            // Closed accounts are shown in dark red on both the name and the status label.
            lbAccoutFIO.ForeColor = _account.is_closed ? Color.DarkRed : Color.Navy;
            lbIsClosed.ForeColor = _account.is_closed ? Color.DarkRed : Color.Black;

            // Активируем контролы
            gbSuit.Enabled = true;

            // Определим максимальный месяц, куда можно выставлять иск
            _maxMonth = _presenter.GetLastDebtMonth(_account.account_id, apAddress.CurrentHeatRegion.Id);
            // This replaces the global last debt date set by ClearForm with the last debt month of
            // this account, which limits the period end later checked in CheckSuitDataValues.
            // Setting the picker also updates the defendants' end date through its change handler.
            dtPeriodEnd.Value = _presenter.BegOfMonth(_maxMonth);

            // Надо заполнить контрол неответственных
            pnAccountDefendantes.EndDate = _presenter.EndOfMonth(dtPeriodEnd.Value);
            // The defendants control receives the period end and the account of the loaded record.
            pnAccountDefendantes.AccountId = _account.account_id;
            // Detached first, so one handler stays however often the account changes.
            pnAccountDefendantes.OnPhysicalPersonEditorOpenClick -= new EventHandler(pnAccountDefendantes_OnPhysicalPersonEditorOpenClick);
            pnAccountDefendantes.OnPhysicalPersonEditorOpenClick += new EventHandler(pnAccountDefendantes_OnPhysicalPersonEditorOpenClick);
            // The groups are enabled here as well, so the form is editable even before
            // SettingsMode is entered.
            gbSuit.Enabled = true;
            gbSuitType.Enabled = true;
            gbInterval.Enabled = true;
            gbSuitCreateDate.Enabled = true;
            gbSumm.Enabled = true;
            btnClear.Enabled = true;
            // Messages left over from a previous check are cleared for the new account.
            rboxErrorList.Text = "";

            // Поместим фокус на контрол выбора вида заявления
            cbSuitType.Focus();
            // Focus goes to the claim type, the first step of the Enter-key chain.
            cbSuitType.Select();
        }

        /// <summary>
        /// Сброс всех контролов и настроек формы в первоначальное состояние
        /// </summary>
        private void ClearForm()
        {
            // Проинициализируем переменные
            lbAccoutFIO.Text = "";
            // Runs in ControlsMode and ViewMode, where the value-change handlers skip
            // recalculation, so resetting the fields below starts no presenter queries beyond the
            // two month lookups.
            lbClosed.Text = "";
            lbOpened.Text = "";
            lbIsClosed.Text = "";

            // Setting -1 raises SelectedIndexChanged, and GetCostsValues then clears the overhead
            // list because no type is selected.
            cbSuitType.SelectedIndex = -1;

            // Изменение минимального и максимального месяцев задолженности
            _minMonth = _presenter.GetStartPrometheusDebt(apAddress.CurrentHeatRegion.Id);
            // _minMonth depends on the picker's current heating region. _maxMonth here is the
            // global last debt date until FillAccountInfo replaces it for the account.
            _maxMonth = _presenter.GetLastDebtDate();

            // The period start defaults to the first debt month and the end to the start of the
            // last debt month.
            dtPeriodBeg.Value = _minMonth;
            dtPeriodEnd.Value = _presenter.BegOfMonth(_maxMonth);

            // Сбросим иные контролы
            dtpSuitCreateDate.Value = DateTime.Now;
            // Zeroing these fires ctrlNum_ValueChanged for debt and penalty, which does nothing in
            // the two modes ClearForm runs in.
            numDebt.Value = 0;
            numPenalty.Value = 0;
            numSuitPrice.Value = 0;
            numDebtPays.Value = 0;
            numPenaltyPays.Value = 0;

            // Сбрасываем контролы
            pnAccountDefendantes.AccountId = 0;
            // The overhead rows go, so the next CalcDuty finds an empty list and reloads it in
            // full.
            olvCostValues.ClearObjects();

            // Сбрасываем ссылку на отца
            _parentShower = String.Empty;

            // Выключим все остальные контролы
            gbSuit.Enabled = false;
            // The return button is hidden until SettingsMode checks the parent name again.
            btReturnBack.Visible = false;
            // Radio buttons raise CheckedChanged both for the button turning off and for the one
            // turning on, so a switch back from proprietor mode calls cbUsePart_Click twice.
            cbByResponsible.Checked = true;
        }

        /// <summary>
        /// Обновление списка ответчиков
        /// </summary>
        private void pnAccountDefendantes_OnDefendantesListUpdate(object sender, DefendantesListUpdatingArgs e)
        {
            // Defendant edits change the share and the debt only while the user is editing; during
            // loading the caller recalculates itself.
            if (_viewMode.Equals(CurrentViewMode.SettingsMode))
                CalcDebtValue();
        }

        /// <summary>
        /// Вызов события контрола на открытие досье ответственного
        /// </summary>
        private void pnAccountDefendantes_OnPhysicalPersonEditorOpenClick(object sender, EventArgs e)
        {
            // Opens the record of the defendant currently selected in the list, with a wait cursor
            // that the finally block always restores.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _presenter.OpenPhysicalPersonView(pnAccountDefendantes.CurrentItem);
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        #endregion

        #region "Обработчики контролов"

        /// <summary>
        /// Уведомление подопечного контрола о том
        /// что объединяющий контрол получил фокус ввода
        /// </summary>
        private void ctrl_Enter(object sender, EventArgs e)
        {
            // Shared Enter handler for most inputs and for the defendants control's own inner
            // controls.
            Control ctrl = sender as Control;
            if (ctrl == null) return;

            // Each control's Tag holds its hint text, which is shown in the status strip; a
            // control with no Tag shows an empty hint.
            stlLegend.Text = (string)ctrl.Tag;

            string controlName = ctrl.Name;

            // Особые случаи
            if (ctrl is NumericEdit)
            {
                // Only these names get their whole text selected on entry, so typing replaces the
                // amount; other numeric fields keep the caret.
                if (controlName != "numDebt" && controlName != "numPenalty" && controlName != "numDuty") return;

                var ctrlNumeric = ctrl as NumericEdit;
                ctrlNumeric.Select(0, ctrlNumeric.Text.Length);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing is the same as entering ControlsMode, which also resets the picker to its
            // default address.
            SetCurrentViewMode(CurrentViewMode.ControlsMode);
        }

        /// <summary>
        /// Обработчик события изменения значения в одном из контролов NumericEdit
        /// </summary>
        private void ctrlNum_ValueChanged(object sender, EventArgs e)
        {
            // Only numDebt and numPenalty are wired to this handler. While the form is being reset
            // or loaded the cascade is skipped; in other modes the overhead rates and then the
            // total are refreshed.
            if (_viewMode != CurrentViewMode.ControlsMode && _viewMode != CurrentViewMode.ViewMode)
            {
                CalcDuty();
                numSuitPrice.Value = CalculateTotals();
            }
        }

        private void ReturnToBackView()
        {
            // The parent name is captured first because ControlsMode runs ClearForm, which empties
            // it.
            var parentMenuItem = _parentShower;

            SetCurrentViewMode(CurrentViewMode.ControlsMode);

            _presenter.ReturnToBackView(parentMenuItem);
        }

        /// <summary>
        /// Возвращает к представлению, из которого была вызвана форма
        /// </summary>
        private void btReturnBack_Click(object sender, EventArgs e)
        {
            // The form is reset and the parent view restored before this view hides itself.
            ReturnToBackView();
            HideView();
        }

        /// <summary>
        /// Закрыть форму
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            // Closing also resets the form, so reopening starts clean.
            SetCurrentViewMode(CurrentViewMode.ControlsMode);

            HideView();
        }

        /// <summary>
        /// Загрузка накладных расходов для выбранного вида заявления
        /// </summary>
        private void cbSuitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A type change reloads the whole overhead list, discarding the check marks and edited
            // rates.
            GetCostsValues();
        }

        /// <summary>
        /// Для установки обязательных полей для заполения
        /// </summary>
        private void olvCostValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so overriding NewValue decides the final
            // state.
            var olvItem = ((sender as BrightIdeasSoftware.ObjectListView).Items[e.Index] as BrightIdeasSoftware.OLVListItem);
            if (olvItem == null) return;

            var rowObject = olvItem.RowObject as OverheadType;
            if (rowObject == null) return;

            // System overheads cannot be unchecked; the user's click is turned back into Checked.
            if (rowObject.ovt_is_system)
                e.NewValue = CheckState.Checked;

            // Checked after the system rule, so a zero-rate item stays indeterminate even when it
            // is a system item.
            if (rowObject.ovt_cost_value.Equals(0))
                e.NewValue = CheckState.Indeterminate;
        }

        private void olvCostValues_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Runs after the state has settled, so the total counts the final check marks.
            numSuitPrice.Value = CalculateTotals();
        }

        private void olvCostValues_CellEditStarting(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            // Only the rate and paid columns may be edited; the name column is also marked
            // non-editable in its column settings.
            if (e.Column != col_ovt_cost_paid && e.Column != col_ovt_cost_value)
            {
                e.Cancel = true;
                return;
            }

            var rowObject = e.RowObject as OverheadType;
            if (rowObject == null)
            {
                e.Cancel = true;
                return;
            }

            // The editor is laid over the cell and accepts 0 to 100000 with two decimals, starting
            // from the current value of the edited column.
            var editControl = new NumericEdit
            {
                Parent = olvCostValues,
                Bounds = e.CellBounds,
                DecimalPlaces = 2,
                Minimum = 0,
                Maximum = 100000,
                Value = e.Column.Equals(col_ovt_cost_paid) ? rowObject.ovt_cost_paid : rowObject.ovt_cost_value
            };

            e.Control = editControl;
            // The value is pre-selected so that typing replaces it.
            editControl.SelectAll();
        }

        private void olvCostValues_CellEditFinishing(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            // A change is applied only when the numeric editor finished on a cost column without
            // being cancelled.
            if (e.Control is NumericEdit && (e.Column.Equals(col_ovt_cost_paid) || e.Column.Equals(col_ovt_cost_value)))
            {
                if (!e.Cancel)
                {
                    var editControl = (NumericEdit)e.Control;
                    var rowObject = (OverheadType)e.RowObject;
                
                    // A paid amount is capped at the rate, so a rate of 500 with 700 typed stores
                    // 500. In the branch below, a rate of 0 or less is ignored and the old rate
                    // kept.
                    if (e.Column.Equals(col_ovt_cost_paid))
                        rowObject.ovt_cost_paid = editControl.Value > rowObject.ovt_cost_value ? rowObject.ovt_cost_value : editControl.Value;

                    else if (e.Column.Equals(col_ovt_cost_value))
                        rowObject.ovt_cost_value = editControl.Value <= 0 ? rowObject.ovt_cost_value : editControl.Value;

                    olvCostValues.RefreshObject(rowObject);
                    // The value is written above, so the list must not write the editor's raw
                    // value back over it.
                    e.Cancel = true;
                    return;
                }
            }

            // Every other outcome also cancels, so the list never writes the editor's value back
            // by itself.
            e.Cancel = true;
        }

        private void cbUsePart_Click(object sender, EventArgs e)
        {
            // The defendants control works with ownership shares only in proprietor mode.
            pnAccountDefendantes.UsePart = cbByProprietor.Checked;
            if (_viewMode.Equals(CurrentViewMode.ControlsMode))
                return;

            // The debt, the penalty and the overhead rates are recomputed under the new share
            // rule; in ControlsMode only the control flag is updated.
            CalcDebtValue();
            CalcDuty();
        }

        #endregion

        #region "Обработчки событий полей представления"

        /// <summary>
        /// Period changes recalculate only while editing; loading code sets the period and
        /// recalculates itself.
        /// </summary>
        private void dtPeriodBeg_ValueChanged(object sender, EventArgs e)
        {
            if (_viewMode.Equals(CurrentViewMode.SettingsMode))
                CalcDebtValue();
        }

        private void dtPeriodEnd_ValueChanged(object sender, EventArgs e)
        {
            // The defendants' end date follows the period end in every mode, including during
            // reset.
            pnAccountDefendantes.EndDate = _presenter.EndOfMonth(dtPeriodEnd.Value);

            if (_viewMode.Equals(CurrentViewMode.SettingsMode))
                CalcDebtValue();
        }

        /// <summary>
        /// Return or Tab moves through the fixed order: claim type, period start, period end,
        /// creation date, debt, paid debt, penalty, paid penalty, then overheads.
        /// </summary>
        private void cbSuitType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                dtPeriodBeg.Focus();
        }

        private void dtPeriodBeg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab){
                dtPeriodEnd.Focus();
            }
        }

        private void dtPeriodEnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                dtpSuitCreateDate.Focus();
        }

        /// <summary>
        /// A creation date change is not watched by a value handler; the debt and penalty for the
        /// new date are recalculated only when leaving the field by this key.
        /// </summary>
        private void dtpSuitCreateDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                CalcDebtValue();
                numDebt.Focus();
            }
        }

        /// <summary>
        /// A typed debt is kept; only the penalty is recalculated for the period before moving on.
        /// </summary>
        private void numDebt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                CalculatePenaltyValue();
                numDebtPays.Focus();
            }
        }

        /// <summary>
        /// Focus moves on only when the paid amount does not exceed the debt; otherwise a warning
        /// is shown and the paid field stays selected.
        /// </summary>
        private void numDebtPays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                if (ValidatePaySumms(numDebt, numDebtPays, true))
                    numPenalty.Focus();
                else
                    numDebtPays.Select();
        }

        /// <summary>
        /// Refreshes the overhead rates for the new penalty before the paid penalty is entered.
        /// </summary>
        private void numPenalty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                CalcDuty();

                // Оплаченная пеня
                numPenaltyPays.Focus();
            }
        }

        private void numPenaltyPays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                if (ValidatePaySumms(numPenalty, numPenaltyPays, true))
                    olvCostValues.Focus();
                else
                    numPenaltyPays.Select();
        }

        private ESuitType GetSuitType()
        {
            // ESuitType values are taken as the combo index plus one. Item 0, "Исковое заявление",
            // maps to value 1. Item 1 maps to value 2, which this file compares with
            // ESuitType.estWritStatement. Reordering the items added in OnLoad changes the saved
            // claim type. No selection (-1) gives 0.
            return (ESuitType)(cbSuitType.SelectedIndex + 1);
        }

        /// <summary>
        /// Sets the debt from the presenter's balance for the current period, share and creation
        /// date, then the penalty. Setting the debt can also start CalcDuty and the total through
        /// ctrlNum_ValueChanged.
        /// </summary>
        private void CalcDebtValue()
        {
            if (_viewMode == CurrentViewMode.ControlsMode)
                return;

            numDebt.Value = GetAccountDebtByDefendants();
            CalculatePenaltyValue();
        }

        private void CalculatePenaltyValue()
        {
            if (_viewMode == CurrentViewMode.ControlsMode)
                return;

            // The share is recomputed first, so the penalty uses the same Numerator and
            // Denominator as the debt.
            CalcSuitPart();

            // The penalty covers whole months, from the first day of the start month to the end of
            // the end month, evaluated at the creation date; a locked penalty is set to 0 without
            // asking the presenter.
            numPenalty.Value = PenaltyIsLocked() ? 0 : _presenter.GetPenaltyByPeriod(
                                     _presenter.BegOfMonth(dtPeriodBeg.Value),
                                        _presenter.EndOfMonth(dtPeriodEnd.Value),
                                           _account.account_id,
                                              apAddress.CurrentHeatRegion.Id,
                                                  dtpSuitCreateDate.Value,
                                                      Numerator,
                                                          Denominator);
        }

        /// <summary>
        /// Refreshes only the rates of overheads already listed, using the current debt plus
        /// penalty as the claim sum.
        /// </summary>
        private void CalcDuty()
        {
            if (_viewMode == CurrentViewMode.ControlsMode)
                return;

            // During loading the rates are left alone; SetNoWastedDebtPeriod calls this again
            // after entering SettingsMode.
            if (_viewMode == CurrentViewMode.ViewMode)
                return;

            var summ = numDebt.Value + numPenalty.Value;
         
            // A sum of zero, such as a debt and penalty both 0, leaves the list and its rates as
            // they are.
            if (summ == 0)
                return;

            // An empty list is loaded in full instead, which also recalculates the total; the rate
            // refresh is then skipped for this call.
            if (olvCostValues.Items.Count <= 0)
            {
                GetCostsValues();
                return;
            }

            if (cbSuitType.SelectedItem == null)
                return;

            // Index 0 asks for claim-statement overheads and any other index for writ overheads,
            // matching the order of the items added in OnLoad.
            var overheads = _presenter.SuitService.OverheadTypesGet(apAddress.AccountFullNumber.HeatRegion.Id,
                                                                    dtpSuitCreateDate.Value,
                                                                    (numDebt.Value + numPenalty.Value),
                                                                    cbSuitType.SelectedIndex.Equals(0) ? "suit statement" : "writ statement");

            // Rows are matched by ovt_id and only their rates change, so check marks and paid
            // amounts survive; listed rows missing from the new result keep their old rate.
            if (overheads != null && overheads.Count > 0)
                foreach (var Item in (List<OverheadType>)olvCostValues.Objects)
                {
                    var foundedItem = overheads.FirstOrDefault(item => item.ovt_id.Equals(Item.ovt_id));
                    if (foundedItem != null)
                    {
                        Item.ovt_cost_value = foundedItem.ovt_cost_value;
                        olvCostValues.RefreshObject(Item);
                    }
                }
        }

        /// <summary>
        /// Replaces the overhead list with the current presenter result, re-applying the default
        /// check marks, and then updates the total.
        /// </summary>
        private void GetCostsValues()
        {
            // Without a claim type or an account there is nothing to query, so the list is
            // emptied.
            if (cbSuitType.SelectedIndex < 0 || apAddress.AccountFullNumber.AccountId <= 0)
                olvCostValues.ClearObjects();
            else
            {
                var overheads = _presenter.SuitService.OverheadTypesGet(apAddress.AccountFullNumber.HeatRegion.Id,
                                                                    dtpSuitCreateDate.Value,
                                                                    (numDebt.Value + numPenalty.Value),
                                                                    cbSuitType.SelectedIndex.Equals(0) ? "suit statement" : "writ statement");

                if (overheads != null && overheads.Count > 0)
                {
                    // After loading, everything is unchecked, system items are checked, and
                    // zero-rate items are set indeterminate. The last step finds each row by its
                    // position in the result, so it relies on the rows staying in that order.
                    olvCostValues.Objects = overheads;
                    olvCostValues.UncheckAll();

                    foreach (var item in overheads)
                    {
                        if (item.ovt_is_system)
                            olvCostValues.CheckObject(item);

                        if (item.ovt_cost_value == 0)
                            ((BrightIdeasSoftware.OLVListItem)olvCostValues.Items[overheads.IndexOf(item)]).CheckState = CheckState.Indeterminate;
                    }
                }
            }

            // Runs on both branches, so an emptied list leaves a total of debt plus penalty.
            numSuitPrice.Value = CalculateTotals();
        }

        /// <summary>
        /// The claim total is debt plus penalty plus the rates of checked overheads; paid amounts
        /// are not subtracted. For example, a debt of 10000, a penalty of 500 and checked rates of
        /// 300 and 200 give 11000.
        /// </summary>
        private Decimal CalculateTotals()
        {
            var itemsPricesSum = 0M;
            var checkedItems = new List<OverheadType>();
            foreach (OverheadType Item in olvCostValues.CheckedObjects)
                checkedItems.Add(Item);

            if (checkedItems != null && checkedItems.Count > 0)
                itemsPricesSum = checkedItems.Sum(Item => Item.ovt_cost_value);

            return numDebt.Value + numPenalty.Value + itemsPricesSum;
        }

        /// <summary>
        /// Рассчет выставленной на сумму иска задолженности
        /// </summary>
        private decimal GetAccountDebtByDefendants()
        {
            // Refreshes the share before the query, so a defendant or mode change is reflected in
            // the balance.
            CalcSuitPart();

            // The presenter returns several balance figures; element 0 is the debt shown on the
            // form, while CheckSuitData sends elements 1 and 2 along with the claim.
            return _presenter.GetAccountDebtBalanceByDate(
                                    _account.account_id,
                                        apAddress.CurrentHeatRegion.Id,
                                            _presenter.BegOfMonth(dtPeriodBeg.Value),
                                                _presenter.EndOfMonth(dtPeriodEnd.Value),
                                                    dtpSuitCreateDate.Value,
                                                        Numerator,
                                                            Denominator)[0];
        }

        /// <summary>
        /// The share defaults to 1/1. Only proprietor mode with exactly one owner holding a partial
        /// share, where the numerator differs from the denominator, uses that owner's share: an
        /// owner at 1/3 gives Numerator 1 and Denominator 3, while two partial owners leave 1/1.
        /// </summary>
        private void CalcSuitPart()
        {
            Numerator = 1;
            Denominator = 1;
            if (cbByResponsible.Checked)
                return;

            var items = pnAccountDefendantes.Items;
            var ownerItems = items.Where(item => item.is_owner && item.numerator_property != item.denominator_property);
            if (ownerItems != null && ownerItems.Count() > 0)
            {
                if (ownerItems.Count().Equals(1))
                    try
                    {
                        // Conversion errors are swallowed, leaving whatever had been assigned
                        // before the failure.
                        Numerator = Convert.ToInt32(ownerItems.ToArray()[0].numerator_property);
                        Denominator = Convert.ToInt32(ownerItems.ToArray()[0].denominator_property);
                    }
                    catch { }
            }
        }

        /// <summary>
        /// Enforces the same rules as ItemCheck whenever a row is formatted: system rows are
        /// checked, and zero-rate rows are indeterminate and drawn in grey.
        /// </summary>
        private void olvCostValues_FormatRow(object sender, BrightIdeasSoftware.FormatRowEventArgs e)
        {
            if (e.Item.RowObject == null)
                return;

            var item = (OverheadType)e.Item.RowObject;

            if (item.ovt_is_system)
                e.Item.CheckState = CheckState.Checked;

            if (item.ovt_cost_value.Equals(0))
            {
                e.Item.CheckState = CheckState.Indeterminate;

                // Делаем затемненный цвет для таких строчек
                for (int n = 0; n < e.Item.SubItems.Count; n++)
                    e.Item.SubItems[n].ForeColor = Color.Gray;
            }
        }

        #endregion

        #region "Методы формирования заявлений"

        /// <summary>
        /// Создаём данные для заявления
        /// </summary>
        private void CheckSuitData()
        {
            // Errors from an earlier attempt are cleared before the new checks append theirs.
            rboxErrorList.Clear();
            // Input is locked while the checks and the creation run; every exit path below returns
            // to SettingsMode or ControlsMode, or leaves the view.
            SetCurrentViewMode(CurrentViewMode.ErrorMode);

            bool isOld;

            // isOld tells the presenter whether the claim is built from entered figures alone; it
            // is true whenever validation fails.
            if (CheckSuitDataValues(out isOld) == true)
            {
                // LoadingData has no case in SetCurrentViewMode, so only the mode field changes
                // and the penalty lock is rechecked, while the controls stay disabled from
                // ErrorMode.
                SetCurrentViewMode(CurrentViewMode.LoadingData); // Отобразим форму

                var suitCosts = new List<OverheadType>();
                // Only fully checked overheads are sent; indeterminate zero-rate rows are left
                // out.
                foreach (BrightIdeasSoftware.OLVListItem item in olvCostValues.Items)
                    if (item.CheckState.Equals(CheckState.Checked))
                        suitCosts.Add((OverheadType)item.RowObject);

                decimal remains = 0;
                decimal debtsumm = 0;
                
                // For a new-style claim, the two extra balance figures are fetched with the share
                // left by the last CalcSuitPart; an old claim sends zeros for them.
                if (!isOld)
                {
                    var remainData = _presenter.GetAccountDebtBalanceByDate(
                                _account.account_id,
                                    apAddress.CurrentHeatRegion.Id,
                                        _presenter.BegOfMonth(dtPeriodBeg.Value),
                                            _presenter.EndOfMonth(dtPeriodEnd.Value),
                                                dtpSuitCreateDate.Value,
                                                    Numerator,
                                                        Denominator);
                    debtsumm = remainData[1];
                    remains = remainData[2];
                }

                try
                {
                    // The debt goes as three figures: the amount typed on the form, then elements
                    // 1 and 2 of the presenter's balance.
                    var suitId = _presenter.CreateSuit(
                                     apAddress.AccountFullNumber.AccountId,
                                         GetSuitType(),
                                             _presenter.BegOfMonth(dtPeriodBeg.Value),
                                                 _presenter.EndOfMonth(dtPeriodEnd.Value),
                                                     dtpSuitCreateDate.Value,
                                                         new decimal[] {numDebt.Value, debtsumm, remains},
                                                             numDebtPays.Value,
                                                                numPenalty.Value,
                                                                    numPenaltyPays.Value,
                                                                     pnAccountDefendantes.Items,
                                                                         apAddress.AccountFullNumber.HeatRegion.Id,
                                                                            isOld,
                                                                             suitCosts);

                    // A positive id counts as success; any other value returns the form to editing
                    // without a message.
                    if (suitId > 0)
                    {
                        // Рапортуем об этом!
                        Informant.ShowApply(string.Format("Заявление успешно создано (ID = {0}).", suitId));

                        // Вертаем назад предыдущий режим формы
                        if (_parentShower == string.Empty)
                            SetCurrentViewMode(CurrentViewMode.ControlsMode);

                        // Исчезаем себя сами
                        else
                            btReturnBack_Click(this, new EventArgs());
                    }
                    else
                        SetCurrentViewMode(CurrentViewMode.SettingsMode);
                }
                catch (Exception ex)
                {
                    // A failure returns the form to editing before the error is shown, so the user
                    // can retry.
                    SetCurrentViewMode(CurrentViewMode.SettingsMode);
                    Informant.ShowError(ex, "jurist.support@mail.example");
                }
            }
            else
                SetCurrentViewMode(CurrentViewMode.SettingsMode);
        }

        /// <summary>
        /// Проверяем данные заявления, указанные на форме
        /// </summary>
        /// <param name="isOld">Вернуть: True - заявление - "старое", False - заявление "не старое"</param>
        private bool CheckSuitDataValues(out bool isOld)
        {
            // The early checks run only while result is still true, so the first failure
            // suppresses them. The writ limit, payment, net amount and defendant checks run
            // regardless and can add further messages.
            bool result = true;

            // Проверяем лицевой счёт
            if (apAddress.AccountFullNumber == new AccountFullNumber())
            {
                // An account number equal to a newly constructed one means no account is chosen.
                AddErrorMess("Не задан лицевой счет!!");
                result = false;
            }

            // Проверяем, что указанная с-ма долга или пени!
            if (result && numDebt.Value + numPenalty.Value <= 10)
            {
                // The debt plus the penalty must exceed 10, so a debt of 6 with a penalty of 4
                // fails.
                AddErrorMess("Не указана сумма долга или пени!");
                result = false;
            }

            // Проверяем, что начало периода не больше его конца
            if (result && dtPeriodBeg.Value > _presenter.BegOfMonth(dtPeriodEnd.Value))
            {
                // The period start is compared with the first day of the end month, so a start and
                // an end in the same month pass.
                AddErrorMess(String.Format("Начало периода не должно быть больше, чем {0}!", _presenter.BegOfMonth(dtPeriodEnd.Value).ToShortDateString()));
                result = false;
            }

            // Проверяем, что end period - последний факт!
            if (result && _maxMonth < _presenter.EndOfMonth(dtPeriodEnd.Value))
            {
                // The end of the chosen end month may not pass the last debt month set by
                // FillAccountInfo, or by ClearForm if no account was filled in.
                AddErrorMess(String.Format("Конец периода не должен быть больше, чем {0}!", _presenter.EndOfMonth(_maxMonth).ToShortDateString()));
                result = false;
            }

            // Дата формирования должна быть больше, чем дата начала долга + установленное количество дней отсрочки платежа
            if (result)
                if (dtpSuitCreateDate.Value <= _presenter.EndOfMonth(dtPeriodEnd.Value).AddDays(26))
                {
                    // The creation date must be later than 26 days after the end of the period's
                    // last month, which falls on about the 26th day of the following month.
                    AddErrorMess(String.Format("Дата формирования заявления не должна быть меньше, чем момент наступления задолженности ({0})!", _presenter.EndOfMonth(dtPeriodEnd.Value).AddDays(26).ToShortDateString()));
                    result = false;
                }

            // Writ statements must stay below the region's writ_max setting; a missing setting or
            // a value of 0 or less means no limit.
            if (GetSuitType() == ESuitType.estWritStatement)
            {
                var settingsPart = _presenter.SuitService.GetSettingValues("OtherParameters", apAddress.CurrentHeatRegion.Id);
                if (settingsPart != null && settingsPart.Count > 0)
                {
                    var writMaxSetting = settingsPart.FirstOrDefault(item => item.msv_sub_category.Equals("writ_max"));
                    if (writMaxSetting != null)
                    {
                        // Parce must run before left_value is read, because the limit is taken
                        // from the parsed values.
                        writMaxSetting.Parce();
                        var writMaxValue = (decimal)writMaxSetting.left_value["value"];
                        // The limit itself is rejected: a limit of 500000 with a debt plus penalty
                        // of exactly 500000 fails.
                        if (writMaxValue > 0 && writMaxValue <= numDebt.Value + numPenalty.Value)
                        {
                            AddErrorMess(String.Format("Цена документа превышает максимально допустимый предел для подачи в суд на вынесение судебного приказа (до {0} руб.)!", writMaxValue));
                            result = false;
                        }
                    }
                }
            }

            // Если указан один из участников иска - проверим его на пересечение с текущими заявлениями
            if (result)
                if (cbByResponsible.Checked == true)
                {
                    bool isCrossed = false;
                    // In responsible mode the whole account is checked for overlapping claims; a
                    // false return means the check itself failed and blocks creation.
                    if (_presenter.ExistsSuits(dtPeriodBeg.Value, _presenter.EndOfMonth(dtPeriodEnd.Value), _account.account_id, apAddress.CurrentHeatRegion.Id, out isCrossed))
                    {
                        if (isCrossed)
                        {
                            AddErrorMess(String.Format("По периоду c {0} по {1} имеется пересечение!", dtPeriodBeg.Value.ToShortDateString(), _presenter.EndOfMonth(dtPeriodEnd.Value).ToShortDateString()));
                            result = false;
                        }
                    }
                    else
                    {
                        AddErrorMess(String.Format("Неустановленная ошибка при проверке на пересечение периодов! Проверка прервана."));
                        result = false;
                    }
                }

            if (result)
                if (_presenter.BegOfMonth(dtPeriodBeg.Value) < _minMonth && _presenter.BegOfMonth(dtPeriodEnd.Value) > _minMonth)
                {
                    AddErrorMess(String.Format("В случае, если дата начала периода меньше, чем начало образования задолженности по ИС Прометей - дата окончания периода должна быть меньше чем {0}!", _minMonth.ToShortDateString()));
                    result = false;
                }

            // Проверка импортированного дебета
            decimal impDebt;
            if (result)
            {
                // The imported debt is read at the full share of 1/1, whatever share is chosen on
                // the form.
                impDebt = _presenter.GetAccountDebtBalanceByDate(
                                            _account.account_id,
                                            apAddress.CurrentHeatRegion.Id,
                                            _presenter.BegOfMonth(dtPeriodBeg.Value),
                                            _presenter.EndOfMonth(dtPeriodEnd.Value),
                                            dtpSuitCreateDate.Value,
                                            1,
                                            1)[0];

                // Only periods ending before _minMonth are limited, and the entered debt minus its
                // paid part may not exceed the imported balance.
                if (_presenter.EndOfMonth(dtPeriodEnd.Value) < _minMonth && numDebt.Value - numDebtPays.Value > impDebt)
                {
                    AddErrorMess(String.Format("Сумма импортированного дебета на {0} составляет {1}. Вы указали {2}.",
                                                    dtpSuitCreateDate.Value.ToShortDateString(), impDebt, numDebt.Value - numDebtPays.Value));
                    result = false;
                }
            }

            // The payment checks ignore earlier failures and show no pop-up; their messages go to
            // the error list only.
            if (!ValidatePaySumms(numDebt, numDebtPays))
            {
                result = false;
                AddErrorMess("Сумма оплаченной задолженности не может быть больше суммы долга по заявлению!");
            }

            if (!ValidatePaySumms(numPenalty, numPenaltyPays))
            {
                result = false;
                AddErrorMess("Сумма оплаченной пени не может быть больше суммы пени по зявлению!");
            }

            // The claim must leave something to collect: for example, a debt of 100 with 100 paid
            // and no penalty fails.
            if(numDebt.Value + numPenalty.Value - (numDebtPays.Value + numPenaltyPays.Value) <= 0)
            {
                result = false;
                AddErrorMess("Указаны не реальные суммы по иску (оплате)!");
            }

            // Проверка ответчиков
            if (pnAccountDefendantes.Items.Count == 0)
            {
                result = false;
                AddErrorMess("Не указаны физлица, к которым адресована данная претензия!");
            }

            // An owner qualifies with a partial share or with exactly 1/1. For example, 1/2 and
            // 1/1 qualify, while 2/2 does not.
            if (cbByProprietor.Checked && pnAccountDefendantes.Items.Count>0)
            {
                var owners = pnAccountDefendantes.Items.Where(item => item.is_owner.Equals(true)
                                                                        && (item.numerator_property != item.denominator_property
                                                                                || (item.numerator_property == item.denominator_property
                                                                                        && item.numerator_property.Equals(1L))));
                if (owners == null || owners.Count() <= 0)
                {
                    result = false;
                    AddErrorMess("Не указаны собственники!");
                }
                else
                {
                    if (owners.Count() > 1)
                    {
                        result = false;
                        AddErrorMess("В иске должен участвовать только один собственник!");
                    }
                    else
                    {
                        // The single owner's ownership period must cover the whole claim period,
                        // compared by whole months.
                        var owner = owners.ToArray()[0];
                        
                        // проверяем принадлежность периоду собственности
                        if(_presenter.BegOfMonth(owner.owner_begin) > _presenter.BegOfMonth(dtPeriodBeg.Value)
                                || _presenter.EndOfMonth(owner.owner_end) < _presenter.EndOfMonth(dtPeriodEnd.Value))
                        {
                            result = false;
                            AddErrorMess("Период иска должен быть в пределах периода собственности!");
                        }

                        // проверяем на пересечение с другими заявлениями юр отдела
                        if (result)
                        {
                            string resText = string.Empty;
                            // The service's answer replaces result, and its text, when given,
                            // explains a failure.
                            result = _presenter.SuitService.CheckSuit(
                                _account.account_id, 
                                dtPeriodBeg.Value, 
                                dtPeriodEnd.Value, 
                                owner.Id, 
                                owner.numerator_property, 
                                owner.denominator_property, 
                                out resText);

                            if(!result && !string.IsNullOrEmpty(resText))
                                AddErrorMess(resText);
                        }
                    }
                }
            }

            if (result)
            {
                // расчитаем величину
                isOld = (_presenter.BegOfMonth(dtPeriodEnd.Value) < _minMonth) ||
                        (_presenter.BegOfMonth(dtPeriodBeg.Value) >= _minMonth) &&
                        ((numDebt.Value - numDebtPays.Value) != GetAccountDebtByDefendants() || numDebt.Value == 0);
            }
            else
                isOld = true;

            return result;
        }

        /// <summary>
        /// Добавляет сообщение в "журнал" ошибок
        /// </summary>
        /// <param name="errorMess">Сообщение</param>
        private void AddErrorMess(String errorMess)
        {
            // Each message goes on its own line after the earlier ones.
            rboxErrorList.AppendText(errorMess + Environment.NewLine);
        }

        private bool ValidatePaySumms(NumericEdit owner, NumericEdit slave, bool showMessage = false)
        {
            // A paid amount equal to the owed amount is accepted.
            if (owner.Value >= slave.Value)
                return true;

            // The captions for the warning are picked by control name; any name not listed falls
            // back to the penalty wording.
            var ownerCaption = owner.Name == "numDebt" ? "долга" : (owner.Name == "numDuty" ? "госпошлины" : "пени");
            var slaveCaption = slave.Name == "numDebtPays" ? "задолженности" : (slave.Name == "numDutyPays" ? "госпошлины" : "пени");

            if (showMessage)
                Informant.ShowWarning(string.Format("Сумма оплаченной {0} не может быть больше суммы {1}!", slaveCaption, ownerCaption));

            return false;
        }

        /// <summary>
        /// Проверка данных для создания ручного заявления
        /// </summary>
        private void btCheck_Click(object sender, EventArgs e)
        {
            // Checking and creation are the same action: a valid form is saved at once.
            CheckSuitData();
        }

        private void btRecalculatePenalty_Click(object sender, EventArgs e)
        {
            // Recomputes the penalty on demand using the current period, share and creation date,
            // without changing the debt.
            CalculatePenaltyValue();
        }

        private void CreateSuitManualView_Load(object sender, EventArgs e)
        {
            // Raised from base.OnLoad after the presenter is ready; clears the placeholder texts
            // so the labels start empty.
            lbClosed.Text = lbOpened.Text = lbIsClosed.Text = lbAccoutFIO.Text = string.Empty;
        }
        #endregion
    }
}
