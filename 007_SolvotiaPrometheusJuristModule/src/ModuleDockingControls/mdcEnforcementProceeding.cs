/*
 * Shows and edits one enforcement proceeding of a suit. The constructor keeps two clones of the
 * record: _enpItem is the working copy and _oldEnpItem is the baseline for change detection and
 * Cancel. FillEnforcementItem copies the working copy into the controls, and GetEnforcementItem
 * copies control values back into it. Save validates, sends the record to SuitService, replaces
 * both copies with the stored result, refills the controls and then raises the apply and close
 * callbacks. The "Сменить" button opens a context menu built from the next states fetched from the
 * service, plus cancel-state and delete entries, each routed to SetNextEnforcementState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    ///     Модуль просмотра-редактирования данных об исп.производстве по судебному делу
    /// </summary>
    public partial class mdcEnforcementProceeding : UserControl
    {
        #region Fields (14)

        /// <summary>
        /// Used as given when set; when null, GetSuitsStates queries the service on every call
        /// instead.
        /// </summary>
        private List<SuitState> _allSuitStates;
        private Suit _suit;
        private SuitService _suitService;
        /// <summary>
        /// True while controls are filled or validated in code, so ed_valueChanged ignores change
        /// events and IsModified reports false.
        /// </summary>
        private bool _puttingMode;
        /// <summary>
        /// Raised after a successful save or state cancel so the host can close this control.
        /// </summary>
        private EventHandler _onCloseThis;
        /// <summary>
        /// Apply callback; when it is null, the Save and Cancel buttons stay disabled in
        /// SetControlsEnabled.
        /// </summary>
        private EventHandler<SuitHistoryApplyArgs> _onAllpyState;
        /// <summary>
        /// Working copy that GetEnforcementItem overwrites with control values.
        /// </summary>
        private EnforcementProceeding _enpItem;
        /// <summary>
        /// Baseline the working copy is compared with and restored from; replaced only after a
        /// successful save or state cancel.
        /// </summary>
        private EnforcementProceeding _oldEnpItem;
        /// <summary>
        /// Set by GetChoosingObjects from the state's str_id; an unmatched str_id leaves the value
        /// from an earlier call, or the field's default.
        /// </summary>
        private ChoosingObjType _objChoosingType;
        /// <summary>
        /// Holds the designer's History page so it can be taken out of the tab control and put back
        /// later.
        /// </summary>
        private TabPage _tpHistory;

        /// <summary>
        /// True when the record has at least one defendant; it controls the defendant panel, the
        /// state button, the History tab and how defendants are written back.
        /// </summary>
        private bool _extended;
        /// <summary>
        /// Menu source for the state button; reset by GetNextSuitEnforcement and left null until
        /// that runs.
        /// </summary>
        private List<SuitState> _nextEnforcementStates;
        /// <summary>
        /// Reloaded from the service on each FillEnforcementItem; empty when no service is set.
        /// </summary>
        private List<SanctionType> _sanctionTypes;

        #endregion Fields

        #region Properties (5)

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Ссылка на объект Suit")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Suit Suit
        {
            get { return _suit; }
            set { _suit = value; }
        }

        [Description("Список всех состояний данной ветки")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<SuitState> AllSuitStates
        {
            get { return _allSuitStates; }
            set { _allSuitStates = value; }
        }

        /// <summary>
        /// Setting this replaces only the working copy; the baseline and the controls stay as they
        /// are until FillEnforcementItem runs.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Ссылка на объект EnforcementProceeding")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(false)]
        public EnforcementProceeding EnforcementItem
        {
            get { return _enpItem; }
            set { _enpItem = value; }
        }

        [Description("Ссылка на объект SuitService")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SuitService SuitService
        {
            get { return _suitService; }
            set { _suitService = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Флаг модифицированности записи")]
        [Browsable(false)]
        public bool IsModified
        {
            get
            {
                // Reading this calls GetEnforcementItem, so it also writes the current control
                // values into _enpItem.
                return (_enpItem != null) && (!_puttingMode && EnforcementItemIsModified());
            }
        }

        #endregion Properties

        #region Конструкторы и деструкторы (2)

        [Description("Стандартный конструктор")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public mdcEnforcementProceeding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both callbacks are optional. With a null suit or service the constructor returns right
        /// after InitializeComponent, so no record is set and the controls are not filled.
        /// </summary>
        public mdcEnforcementProceeding(Suit suit, List<SuitState> allSuitStates, SuitService suitService,
            EnforcementProceeding enforcementItem, EventHandler<SuitHistoryApplyArgs> OnApplyState = null,
            EventHandler OnCloseThis = null)
        {
            InitializeComponent();
            if (suit == null)
                return;
            if (suitService == null)
                return;

            if (OnApplyState != null)
                _onAllpyState += OnApplyState;

            if (OnCloseThis != null)
                _onCloseThis += OnCloseThis;

            // настройка свойств
            Suit = suit;
            AllSuitStates = allSuitStates;
            SuitService = suitService;
            // A missing record becomes a new one tied to the suit; a given record is cloned, so
            // edits go to the clone and not to the caller's reference.
            EnforcementItem = enforcementItem == null
                ? new EnforcementProceeding {proceeding_suit_id = suit.SuitId}
                : (EnforcementProceeding) enforcementItem.Clone();

            // The baseline is cloned from the working copy so both start out equal.
            _oldEnpItem = (EnforcementProceeding) EnforcementItem.Clone();

            FillEnforcementItem();
        }

        #endregion

        #region Методы (35)

        /// <summary>
        /// The performer, sums and transfer date can be edited only on new records. The
        /// state-change date, Save and Cancel depend on pending changes and a registered apply
        /// callback.
        /// </summary>
        private void SetControlsEnabled()
        {
            cbHistoryValue.Enabled = 
            nudDebt.Enabled = 
            nudDuty.Enabled = 
            nudPenalty.Enabled = 
            dtpHistoryValueDate.Enabled = _enpItem.is_new;

            // Evaluated after the editors are toggled; this read also pulls the control values
            // into _enpItem.
            bool itWasModified = IsModified;
            dtpHistoryStateChangeDate.Enabled =
                btSaveHistory.Enabled = btCancel.Enabled = itWasModified && _onAllpyState != null;
        }

        /// <summary>
        /// Callers must set the working copy first: every branch below reads _enpItem, and a null
        /// record throws.
        /// </summary>
        public void FillEnforcementItem()
        {
            // Must come before any control is set, so that the programmatic changes below do not
            // count as user edits.
            _puttingMode = true;

            // Tab Данные
            _tpHistory = tpHistory;

            // Clears the old combo items and defendants so that refilling does not add them twice.
            ClearPanel();

            lbHistoryTitle.Text = _enpItem.ToHistory().history_suit_state_caption;

            tbHistoryComment.Text = _enpItem.proceeding_comment;

            if (_enpItem.proceeding_removed)
            {
                lbHistoryTitle.ForeColor = Color.DarkRed;
                lbHistoryTitle.Font = new Font(lbHistoryTitle.Font,
                    FontStyle.Italic | FontStyle.Strikeout);
            }

            // Must be loaded before GetChoosingObjects below, which filters this list.
            _sanctionTypes = _suitService == null
                ? new List<SanctionType>()
                : _suitService.GetSanctionTypes(false).ToList();

            dtpHistoryStateChangeDate.Value = _enpItem.proceeding_date_change;
            dtpHistoryValueDate.Value = _enpItem.proceeding_date_transfer;
            nudDebt.Value = _enpItem.proceeding_debt;
            nudPenalty.Value = _enpItem.proceeding_penalty;
            nudDuty.Value = _enpItem.proceeding_duty;

            if (_enpItem.proceeding_state != null && !string.IsNullOrEmpty(_enpItem.proceeding_state.state_date_title))
            {
                lbHistoryStateChangeDate.Text = _enpItem.proceeding_state.state_date_title;
            }

            // Null when the record's state id is not in the state list; the combo is then left
            // empty.
            var chObjects = GetChoosingObjects(_enpItem.proceeding_state_id);
            if (chObjects != null && chObjects.Count() > 0)
            {
                cbHistoryValue.Items.AddRange(chObjects);
                // Example: performer 7 at position 2 of the list selects index 2, and performer 0
                // selects the first entry. If no entry has the id, IndexOf(null) gives -1 and
                // nothing is selected.
                cbHistoryValue.SelectedIndex = _enpItem.proceeding_performer_id > 0
                    ? cbHistoryValue.Items.IndexOf(chObjects.FirstOrDefault(
                        item => item.Id.Equals(_enpItem.proceeding_performer_id)))
                    : 0;
            }

            // lvModInfo
            lvModInfo.Items[0].SubItems[1].Text = _enpItem.proceeding_event_date.ToLongDateString();
            // lvModInfo has exactly five designer rows, in this order: entry date, user, removed
            // flag, removal date, removed by. These indexes depend on that order.
            lvModInfo.Items[1].SubItems[1].Text = _enpItem.proceeding_event_user;
            lvModInfo.Items[2].SubItems[1].Text = !_enpItem.proceeding_removed ? "Нет" : "Да";
            lvModInfo.Items[3].SubItems[1].Text = !_enpItem.proceeding_removed
                ? ""
                : _enpItem.proceeding_date_removed.ToLongDateString();
            lvModInfo.Items[4].SubItems[1].Text = !_enpItem.proceeding_removed
                ? ""
                : _enpItem.proceeding_user_removed;

            //История
            _extended = (EnforcementItem != null &&
                                 EnforcementItem.proceeding_defendantes != null &&
                                 !EnforcementItem.proceeding_defendantes.Count.Equals(0));
            // The defendant panel is shown only when the record has defendants; _extended is set
            // just above.
            pnDefendantes.Visible = _extended;
            // A removed record keeps its state button hidden even when it has defendants.
            btnSetNewEnfState.Visible = _extended && !EnforcementItem.proceeding_removed;
            
            if (_extended)
            {
                // Saved records get the History tab and the list of next states. New records skip
                // both, and their state button is disabled below.
                if (!EnforcementItem.is_new)
                {
                    InsertTabPage();
                    GetNextSuitEnforcement();
                }
                pnDefendantes.Items = EnforcementItem.proceeding_defendantes;
                btnSetNewEnfState.Enabled = !EnforcementItem.is_new;
            }
            else RemoveTabPage();

            // Cleared before SetControlsEnabled, because IsModified reports false while this flag
            // is set.
            _puttingMode = false;

            SetControlsEnabled();
        }

        /// <summary>
        /// Fetches the states the record can move to next and stores them for the state menu.
        /// </summary>
        private void GetNextSuitEnforcement()
        {
            // A fresh empty list is made first, so an early return or a service error leaves an
            // empty menu source rather than a stale one.
            _nextEnforcementStates = new List<SuitState>();
            if (_suit == null)
                return;
            if (_suitService == null)
                return;
            
            try
            {
                var items = _suitService.GetSuitNextStates(_suit.SuitId, true, _enpItem.proceeding_id);
                if (items != null)
                {
                    _nextEnforcementStates.AddRange(items.ToArray());
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Reloads the history from the service every time the History tab is selected; other tabs
        /// and a missing service do nothing.
        /// </summary>
        private void tcEnforcement_Selected(object sender, TabControlEventArgs e)
        {
            if (_suitService == null) 
                return;

            if (e.TabPage == _tpHistory)
            {
                // ClearObjects runs outside the update block, then the new rows are assigned
                // inside BeginUpdate/EndUpdate.
                dlvEnforcementHistories.ClearObjects();
                dlvEnforcementHistories.BeginUpdate();
                dlvEnforcementHistories.Objects = _suitService.GetEnforcementProceedingHistories(_enpItem.proceeding_id);
                dlvEnforcementHistories.EndUpdate();
            }
        }

        /// <summary>
        /// Marks a removed history row as a whole in dark red, italic and struck out.
        /// </summary>
        private void dlvEnforcementHistories_FormatRow(object sender, FormatRowEventArgs e)
        {
            // The hard cast throws for a row object of another type; a null row is skipped.
            var item = (SuitHistory) e.Item.RowObject;
            if (item == null)
                return;
            if (!item.history_removed)
                return;
            // Set so that the row's colour and font also apply to its sub-items.
            e.Item.UseItemStyleForSubItems = true;
            e.Item.ForeColor = Color.DarkRed;
            e.Item.Font = new Font(e.Item.Font, FontStyle.Italic | FontStyle.Strikeout);
        }

        private void dlvEnforcementHistories_FormatCell(object sender, FormatCellEventArgs e)
        {
            var item = (SuitHistory) e.Item.RowObject;
            if (item == null)
                return;

            if (e.ColumnIndex == colRemoveDate.Index)
            {
                // A removal date in year 3001 is shown as an empty cell.
                if (item.history_date_removed.Year == 3001)
                {
                    e.SubItem.Text = "";
                }
            }

            // The values cell shows the caption followed by ": " and, when the year is not 3001,
            // 1900 or 1, the short change date. A change date in year 1900 gives "caption: " with
            // nothing after the colon, and an empty caption gives an empty cell whatever the date.
            if (e.ColumnIndex == colValues.Index)
            {
                var value = string.Empty;
                if (!string.IsNullOrEmpty(item.history_value_caption))
                {
                    var changeDate = item.history_state_change_date.Year != 3001
                                     && item.history_state_change_date.Year != 1900
                                     && item.history_state_change_date.Year != 1
                        ? item.history_state_change_date.ToShortDateString()
                        : string.Empty;
                    value = $"{item.history_value_caption}{": "}{changeDate}";
                }
                e.SubItem.Text = value;
            }
        }

        /// <summary>
        /// Удаление вкладки История из контрола
        /// </summary>
        private void RemoveTabPage()
        {
            // Does nothing when the page is already gone.
            if (!tcEnforcement.TabPages.Contains(_tpHistory))
                return;

            tcEnforcement.TabPages.RemoveAt(tcEnforcement.TabPages.IndexOf(_tpHistory));
        }

        /// <summary>
        /// Добавление вкладки История в контрол
        /// </summary>
        private void InsertTabPage()
        {
            // Add appends, so with only the Data and History pages the History page comes back
            // after Data.
            if (tcEnforcement.TabPages.Contains(_tpHistory))
                return;

            tcEnforcement.TabPages.Add(_tpHistory);
        }

        /// <summary>
        /// Получение всех состояний иска
        /// </summary>
        /// <returns></returns>
        private List<SuitState> GetSuitsStates()
        {
            // The supplied list is returned as the same reference; the service list is used only
            // when none was supplied.
            if (_allSuitStates != null) return _allSuitStates;

            var items = new List<SuitState>();
            try
            {
                var sSuitStates = _suitService.GetSuitsStates(false);
                if (sSuitStates != null)
                {
                    // Any exception from the query is shown, and the method then returns the empty
                    // list.
                    items.AddRange(sSuitStates.ToArray());
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }

            return items;
        }

        /// <summary>
        /// Получение списка исполнителей для типа объекта выбора
        /// </summary>
        /// <returns></returns>
        private List<SanctionType> GetChoosingList(ChoosingObjType objType)
        {
            // Stays empty when sanction types were not loaded, which leaves the performer combo
            // empty.
            var items = new List<SanctionType>();

            if (_sanctionTypes != null)
            {
                // New records get a filtered choice. eotSubmitted keeps types whose upper-cased
                // description contains "ПРИСТАВ", eotPassedOnHold keeps the rest, and both drop Id 0.
                // Other choosing types match neither test and give an empty list.
                if (!objType.Equals(ChoosingObjType.eotUnknown) && _enpItem.is_new)
                {
                    foreach (var t in _sanctionTypes)
                        if ((objType.Equals(ChoosingObjType.eotSubmitted) 
                                && t.Description.ToUpper().Contains("ПРИСТАВ") 
                                && t.Id != 0)
                            ||
                            (objType.Equals(ChoosingObjType.eotPassedOnHold) 
                                && !t.Description.ToUpper().Contains("ПРИСТАВ") 
                                && t.Id != 0)
                            )
                            items.Add(t);
                }
                else
                {
                    // Saved records, and eotUnknown, get only the type matching the stored
                    // performer id, so the performer cannot be changed there.
                    items.Add(_sanctionTypes.FirstOrDefault(_i => _i.Id.Equals(_enpItem.proceeding_performer_id)));
                }
            }

            return items;
        }

        /// <summary>
        /// Получение списка выбора значения
        /// </summary>
        private SanctionType[] GetChoosingObjects(long suitStateId)
        {
            // Returns null when the state id is unknown. Otherwise it sets _objChoosingType from
            // the state's str_id and returns the filtered sanction types.
            var state = GetSuitsStates().Find(item => item.suit_state_id == suitStateId);
            if (state == null) return null;

            // запрет на выбор значения
            switch (state.str_id)
            {
                // eotAganist and eotDebtWritten, on new records, match neither filter in
                // GetChoosingList, so no performer can be chosen.
                case "appeal against court decision":
                    _objChoosingType = ChoosingObjType.eotAganist;
                    break;
                case "submitted to executive":
                    _objChoosingType = ChoosingObjType.eotSubmitted;
                    break;
                case "passed on hold":
                    _objChoosingType = ChoosingObjType.eotPassedOnHold;
                    break;
                case "debt written off":
                    _objChoosingType = ChoosingObjType.eotDebtWritten;
                    break;
                case "return without performing":
                    _objChoosingType = ChoosingObjType.eotUnknown;
                    break;
            }

            // Example: a saved record in "passed on hold" with performer 5 gets a one-entry array
            // holding the type with Id 5.
            return GetChoosingList(_objChoosingType).ToArray();

        }

        /// <summary>
        /// Runs only inside FillEnforcementItem while _puttingMode is set, so the resets below do
        /// not enable Save.
        /// </summary>
        private void ClearPanel()
        {
            lbHistoryTitle.Text = string.Empty;
            tbHistoryComment.Text = string.Empty;
            dtpHistoryStateChangeDate.Value = DateTime.Now;
            dtpHistoryValueDate.Value = DateTime.Now;
            cbHistoryValue.Items.Clear();
            // Clears the panel's current list; FillEnforcementItem then assigns the record's
            // defendant list to pnDefendantes.Items when the record has defendants.
            pnDefendantes.Items.Clear();
            lvModInfo.Items[0].SubItems[1].Text = "";
            lvModInfo.Items[1].SubItems[1].Text = "";
            lvModInfo.Items[2].SubItems[1].Text = "";
            lvModInfo.Items[3].SubItems[1].Text = "";
            lvModInfo.Items[4].SubItems[1].Text = "";
        }

        /// <summary>
        /// New records always count as modified. Saved records are compared through
        /// EnforcementProceeding.Equals after the control values are pulled in.
        /// </summary>
        private bool EnforcementItemIsModified()
        {
            var isModified = _enpItem.is_new;
            if (!isModified)
            {
                isModified = !_oldEnpItem.Equals(GetEnforcementItem());
            }

            return isModified;
        }

        /// <summary>
        /// Заполнение объекта данными с формы
        /// </summary>
        /// <returns></returns>
        private EnforcementProceeding GetEnforcementItem()
        {
            // Writes into the working copy and returns the same reference, not a new object.
            if (_enpItem != null)
            {
                _enpItem.proceeding_comment = tbHistoryComment.Text;
                _enpItem.proceeding_date_change = dtpHistoryStateChangeDate.Value;
                _enpItem.proceeding_date_transfer = dtpHistoryValueDate.Value;
                _enpItem.proceeding_debt = nudDebt.Value;
                _enpItem.proceeding_penalty = nudPenalty.Value;
                _enpItem.proceeding_duty = nudDuty.Value;
                // With no combo selection the stored performer id is kept.
                if (cbHistoryValue.SelectedItem != null)
                    _enpItem.proceeding_performer_id = ((SanctionType)cbHistoryValue.SelectedItem).Id;

                if (_extended)
                {
                    // Defendants are copied into a new list built from the panel; records without
                    // defendants get null.
                    _enpItem.proceeding_defendantes = new List<SuitDefendant>();
                    _enpItem.proceeding_defendantes.AddRange(pnDefendantes.Items.ToArray());
                }
                else
                {
                    _enpItem.proceeding_defendantes = null;
                }
            }

            return _enpItem;
        }

        /// <summary>
        /// Wired to the comment box and the transfer-date picker. Here Cancel follows IsModified
        /// alone, while Save also needs the apply callback.
        /// </summary>
        private void ed_valueChanged(object sender, EventArgs e)
        {
            if (_puttingMode)
                return;
            btSaveHistory.Enabled = IsModified && _onAllpyState != null;
            btCancel.Enabled = IsModified;

        }

        /// <summary>
        /// Проверка введенных данных
        /// </summary>
        /// <param name="item">Проверяемый объект</param>
        /// <returns></returns>
        private bool Valid(EnforcementProceeding item)
        {
            // Checks run in order and each failure overwrites errText, so only the last message is
            // shown. Example: all sums zero and no court decision found shows only "Не обнаружено
            // решение суда!".
            var errText = string.Empty;
            // Held for the whole check so that the message box and the service call are not
            // treated as edits.
            _puttingMode = true;
            if (item.proceeding_debt == 0 && item.proceeding_duty == 0 && item.proceeding_penalty == 0)
            {
                errText = "Не указаны суммы для передачи!";
            }

            if (item.proceeding_debt < 0 || item.proceeding_duty < 0 || item.proceeding_penalty < 0)
            {
                errText = "Суммы указаны не корректно!";
            }

            // The transfer date must fall between the court decision date and the current time,
            // both inclusive.
            var decisionInfo = _suitService.GetSuitCourtDecision(item.proceeding_suit_id, true);
            if (decisionInfo == null)
            {
                errText = "Не обнаружено решение суда!";
            }
            else if (item.proceeding_date_transfer < decisionInfo.decision_date_court
                     || item.proceeding_date_transfer > DateTime.Now)
            {
                errText = "Фактическая дата передачи указана не корректно!";
            }

            if (!string.IsNullOrEmpty(errText))
            {
                Informant.ShowCancel("Ошибка вводных данных", errText);
            }
            _puttingMode = false;
            // True only when every check passed.
            return errText == string.Empty;
        }

        /// <summary>
        /// Опубликование изменений
        /// </summary>
        /// <returns>Флаг результата выполнения</returns>
        private bool ApplyEnforcementProceeding()
        {
            // Returns true only when the service reports success and returns the stored record; a
            // missing record or service returns false at once.
            bool performed = false;
            if (_enpItem != null && _suitService != null)
            {
                var checkItem = GetEnforcementItem();

                // Removed records skip validation, so a delete is saved whatever the sums and
                // dates are.
                if (!checkItem.proceeding_removed)
                {
                    if (!Valid(checkItem)) return false;
                }

                try
                {
                    var done = false;
                    // Success needs both the out flag and a returned item. Both fields then get
                    // separate clones of the saved item, so further edits compare against what was
                    // stored.
                    var item = _suitService.ApplyEnforcementProceeding(checkItem, out done);
                    if (done && item != null)
                    {
                        _enpItem = (EnforcementProceeding)item.Clone();
                        _oldEnpItem = (EnforcementProceeding)item.Clone();
                        performed = true;
                        Informant.ShowApply("Изменения сохранены успешно.");
                    }
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                }
            }

            return performed;
        }

        /// <summary>
        /// Сохранение информации по текущей ветви иска происходит по нажатию кнопки "Сохранить"
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // On success the controls are refilled from the stored record first. The host then
            // gets a history entry built from the baseline, and only after that is the close
            // callback raised.
            if (ApplyEnforcementProceeding())
            {
                FillEnforcementItem();
                if (_onAllpyState != null)
                {
                    var itm = _oldEnpItem.ToHistory();
                    var item = new SuitHistoryApplyArgs {Item = itm, EnforcementItem = _oldEnpItem};
                    _onAllpyState.Invoke(this, item);
                }

                if(_onCloseThis != null)
                    _onCloseThis.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Отмена изменений, внесенных в объект происходит по нажатию кнопки "Отмена"
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Rebuilds the working copy from a clone of the baseline, so repeated cancels keep the
            // baseline unchanged.
            _enpItem = (EnforcementProceeding) _oldEnpItem.Clone();
            FillEnforcementItem();
        }

        private void mdcSuitOtherStateData_Load(object sender, EventArgs e)
        {
            // New records start with focus on the performer combo.
            if (_enpItem != null && _enpItem.is_new)
                cbHistoryValue.Focus();
        }

        /// <summary>
        /// The menu is rebuilt each time it opens; each item's Tag tells NextStateMenuClick which
        /// action to take.
        /// </summary>
        private void menuEnforcementState_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menuEnforcementState.Items.Clear();
            // With no next-state list loaded, the method returns before adding the cancel and
            // delete entries.
            if (_nextEnforcementStates == null)
                return;
            foreach (var state in _nextEnforcementStates)
            {
                var item = new ToolStripMenuItem
                {
                    Text = state.description,
                    Tag = state,
                };
                item.Click += NextStateMenuClick;
                menuEnforcementState.Items.Add(item);
            }

            {
                // The cancel entry is tagged with the current state, looked up by id in the
                // supplied state list, and the delete entry carries a null tag.
                if (_allSuitStates != null)
                {
                    var state = _allSuitStates.FirstOrDefault(item => item.suit_state_id.Equals(_enpItem.proceeding_state_id));
                    if (!_enpItem.proceeding_removed)
                    {
                        var item = new ToolStripMenuItem();
                        item.Text = @"Отменить текущее состояние";
                        item.Tag = state;
                        item.ForeColor = Color.DarkRed;
                        item.Click += NextStateMenuClick;
                        menuEnforcementState.Items.Add(item);

                        item = new ToolStripMenuItem();
                        item.Text = @"Удалить запись";
                        item.Tag = null;
                        item.ForeColor = Color.DarkRed;
                        item.Click += NextStateMenuClick;
                        menuEnforcementState.Items.Add(item);
                    }
                }
                // Cancels the menu when it has no items, so nothing pops up.
                e.Cancel = menuEnforcementState.Items.Count == 0;
            }
        }

        /// <summary>
        /// The point is in the button's own client coordinates. With the designer location (3,3),
        /// the menu opens at (-2,-7) relative to the button.
        /// </summary>
        private void btnSetNewEnfState_Click(object sender, EventArgs e)
        {
            var loc = btnSetNewEnfState.Location;
            loc.X -= 5;
            loc.Y -= 10;
            menuEnforcementState.Show(btnSetNewEnfState, loc);
        }

        /// <summary>
        /// The Tag decides the action: null deletes, the current state id cancels that state, and
        /// any other state is set as the new state.
        /// </summary>
        private void NextStateMenuClick(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            var state = (SuitState)item.Tag;

            SetNextEnforcementState(state);
        }

        /// <summary>
        /// Only the delete and cancel branches write to the service. A new state is applied to the
        /// working copy only and is stored when the user presses Save.
        /// </summary>
        private void SetNextEnforcementState(SuitState newState)
        {
            if (newState == null)
            {
                var res = Informant.ShowQuestion("Удаление ИП", "Удалить исполнительное производство?");
                if (!res.Equals(DialogResult.Yes))
                    return;

                // Marks the working copy removed, then reuses the Save path, which skips
                // validation for removed records.
                _enpItem.proceeding_removed = true;

                btSave_Click(this, new EventArgs());
            }
            else
            if (newState.suit_state_id.Equals(EnforcementItem.proceeding_state_id))
            {
                var res = Informant.ShowQuestion("Подтвердите отмену состояния:",
                            $"Отменить состояние \"{newState.description_writ}\"?");

                if (!res.Equals(DialogResult.Yes))
                    return;

                // The previous state is restored by the service, and the record is then reloaded
                // from it so both copies match what is stored.
                var done = _suitService.EnforcementProceedingSetPreviousState(_enpItem.proceeding_id);
                if (done)
                {
                    var item = _suitService.GetEnforcementProceeding(_enpItem.proceeding_id);
                    if (item != null)
                    {
                        _enpItem = (EnforcementProceeding)item.Clone();
                        _oldEnpItem = (EnforcementProceeding)item.Clone();
                        FillEnforcementItem();

                        // опубликовали изменения, не перезагружаем все дерево
                        if (_onAllpyState != null)
                        {
                            var itm = _oldEnpItem.ToHistory();
                            var spItem = new SuitHistoryApplyArgs
                            {
                                RefreshAll = false,
                                Item = itm,
                                EnforcementItem = _oldEnpItem
                            };
                            // RefreshAll is false here, unlike the Save path, which leaves it
                            // unset.
                            _onAllpyState.Invoke(this, spItem);
                        }

                        // Закрыть эту вкладку
                        if (_onCloseThis != null)
                            _onCloseThis.Invoke(this, new EventArgs());
                    }

                    // Shown whenever the service reports success, even if reloading the record
                    // returned null.
                    Informant.ShowApply("Отмена состояния успешно завершена.");
                }
            }
            else
            {
                var res = Informant.ShowQuestion("Подтвердите установку состояния:",
                            $"Установить состояние \"{newState.description}\"?", DialogType.Info);
                if (!res.Equals(DialogResult.Yes))
                    return;
                // Sets only the state object on the working copy; proceeding_state_id is not
                // changed here.
                _enpItem.proceeding_state = newState;
                AfterModifyRecord();
                if (!string.IsNullOrEmpty(newState.state_date_title))
                {
                    lbHistoryStateChangeDate.Text = newState.state_date_title;
                    // Enables the date directly, even when SetControlsEnabled has just disabled
                    // it, so the user can enter the date of the new state.
                    dtpHistoryStateChangeDate.Enabled = true;
                    dtpHistoryStateChangeDate.Value = DateTime.Now;
                    dtpHistoryStateChangeDate.Focus();
                    dtpHistoryStateChangeDate.Select();
                }
            }
        }

        /// <summary>
        /// Refreshes the title and button states after an in-memory change without refilling the
        /// other controls.
        /// </summary>
        private void AfterModifyRecord()
        {
            lbHistoryTitle.Text = _enpItem.ToHistory().history_suit_state_caption;

            if (_enpItem.proceeding_removed)
            {
                lbHistoryTitle.ForeColor = Color.DarkRed;
                lbHistoryTitle.Font = new Font(lbHistoryTitle.Font,
                    FontStyle.Italic | FontStyle.Strikeout);
            }

            SetControlsEnabled();
        }

        #endregion Methos
    }
}
