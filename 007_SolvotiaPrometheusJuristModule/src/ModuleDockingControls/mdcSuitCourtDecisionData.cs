/*
 * Edits one court decision of a suit in a docked card. The full constructor loads the lookup lists
 * from SuitService, fills the controls from a saved decision or from the suit's first-claim
 * defaults, and works out which fields may be edited. Every editor reports to ed_valueChanged,
 * which ignores events while _puttingMode marks a programmatic fill. Otherwise it blocks changes
 * to the fields in _cNames while the suit is in a locked state, or toggles Save and Cancel from
 * IsModified. IsModified compares the stored decision with a copy that GetCourtDecision builds
 * from the controls. Save runs IsValid, sends that copy to the service, reloads by the returned
 * id, refills the card and raises the apply callback; Cancel either raises the close callback or
 * refills from the stored decision.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;


namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Карточка судебного решения по иску
    /// </summary>
    public partial class mdcSuitCourtDecisionData : UserControl
    {
        #region Атрибуты

        /// <summary>
        /// Comma-separated names of the controls that ed_valueChanged refuses to change while the
        /// suit's state is in _statesNotAllovedToChange. The test searches this text for the
        /// sender's Name as a substring.
        /// </summary>
        private const string _cNames = "cbDecisionTypes, " +
                                       "cbPunishmentTypes, " +
                                       "dtpBeginMonth, " +
                                       "dtpEndMonth, " +
                                       "nudDebt, " +
                                       "nudDuty, " +
                                       "nudPenalty";


        /// <summary>
        /// Suit the decision belongs to; its type and state text decide the title, which fields are
        /// editable and the defaults for a new decision.
        /// </summary>
        Suit _suit;
        /// <summary>
        /// Source of the lookup lists, suit states, month bounds and the save and reload calls.
        /// </summary>
        SuitService _suitService;
        /// <summary>
        /// Decision as last loaded or saved; the controls are compared against it to detect edits,
        /// and Cancel refills from it.
        /// </summary>
        SuitCourtDecision _courtDecision;

        /// <summary>
        /// Suit states in which the fields named in _cNames are locked; filled by
        /// GetNotAllovedSuitStates and null until then.
        /// </summary>
        private List<SuitState> _statesNotAllovedToChange;
        /// <summary>
        /// True while code fills the controls, so ed_valueChanged ignores the events this raises
        /// and IsModified reports false.
        /// </summary>
        private bool _puttingMode;

        /// <summary>
        /// Raised by Cancel for a decision that was never saved, so the host can close this card.
        /// </summary>
        private EventHandler _onCloseThis;
        /// <summary>
        /// Raised after a successful save, carrying the reloaded decision.
        /// </summary>
        private EventHandler<SuitDecisionApplyArgs> _onApplyCourtDecision;

        /// <summary>
        /// Lookup lists kept beside the combo items, so selections can be found by id or flag with
        /// Find.
        /// </summary>
        private List<CourtDecisionType> _decisionTypes = new List<CourtDecisionType>();
        private List<PunishmentType> _punishmentTypes = new List<PunishmentType>();
        #endregion ════════════════════════════════════════════════════════════════════════════════════════════╝

        #region Свойства

        /// <summary>
        /// Replaces the reference only; the controls are not refilled by this setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Ссылка на объект Suit")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Suit Suit
        {
            get
            {
                return _suit;
            }
            set
            {
                _suit = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Ссылка на объект SuitService")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public SuitService SuitService
        {
            get
            {
                return _suitService;
            }
            set
            {
                _suitService = value;
            }
        }

        /// <summary>
        /// ApplyCourtDecision assigns this after a save; the setter itself does not refill the
        /// panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Ссылка на объект SuitCourtDecision")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public SuitCourtDecision CourtDecision
        {
            get
            {
                return _courtDecision;
            }
            set
            {
                _courtDecision = value;
            }
        }

        /// <summary>
        /// Свойство возвращает признак того, изменено ли решение по иску
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Флаг модифицированности записи")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Boolean IsModified
        {
            get
            {
                // False with no decision or during a fill; otherwise a new decision always counts
                // as modified, and a saved one counts when the copy built from the controls
                // differs from it.
                return (_courtDecision != null && (!_puttingMode && CourtDecisionIsModified()));
            }
        }
        #endregion ════════════════════════════════════════════════════════════════════════════════════════════╝

        #region Конструкторы

        /// <summary>
        /// Стандартный конструктор
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Стандартный конструктор")]
        public mdcSuitCourtDecisionData()
        {
            // Builds the controls only; no data is loaded and all data fields stay null.
            InitializeComponent();
        }

        /// <summary>
        /// Полный конструктор
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Полный конструктор")]
        public mdcSuitCourtDecisionData(Suit suit, SuitService suitService, SuitCourtDecision courtDecision,
                                        CourtDecisionType decisionType = null,
                                        EventHandler OnCloseThis = null,
                                        EventHandler<SuitDecisionApplyArgs> OnApplyCourtDecision = null)
        {
            // The handlers are kept even when suit is null; that case returns early and leaves the
            // card in its designer state.
            InitializeComponent();

            if (OnCloseThis != null)
            {
                _onCloseThis = OnCloseThis;
            }

            if (OnApplyCourtDecision != null)
            {
                _onApplyCourtDecision = OnApplyCourtDecision;
            }

            if (suit == null)
            {
                return;
            }

            _suit = suit;
            _suitService = suitService;
            // A missing decision becomes a new one bound to the suit's id, so the code below can
            // rely on _courtDecision being set.
            _courtDecision = courtDecision == null ? new SuitCourtDecision { decision_suit_id = _suit.SuitId } : courtDecision;

            // The lookup lists are loaded before the fill because SetDefaultValues and
            // SetCourtValues pick combo items by searching those lists. The locked states are read
            // last, since only ed_valueChanged uses them.
            if (_suit == null)
            {
                return;
            }

            // Загружаем Виды взысканий
            GetPunishmentTypes();
            // Загружаем Типы решений по иску
            GetCourtDecisonTypes();
            // Заполняем атрибуты решения по иску
            FillSuitCourtDecisionPanel();
            // Получаем список недопустимых состояний иска
            GetNotAllovedSuitStates();

            // A type passed in only preselects a new decision. It is stored on the decision as
            // well as in the combo, so the reload in ed_valueChanged can select it again.
            if (_courtDecision.is_new && decisionType != null)
            {
                _courtDecision.decision_type_id = decisionType.decision_type_id;
                _courtDecision.decision_type = decisionType;
                cbDecisionTypes.SelectedItem = _decisionTypes.Find(_dt => _dt.decision_type_id == decisionType.decision_type_id);
            }

            // Applies the visibility and punishment rules to whichever type is selected at the end
            // of construction.
            OnDecisionTypeChanged();
        }
        #endregion ════════════════════════════════════════════════════════════════════════════════════════════╝

        #region Методы

        /// <summary>
        /// Получает список недопустимых состояний иска
        /// </summary>
        private void GetNotAllovedSuitStates()
        {
            // Both the suit and the service are needed; if either is missing, the list stays null.
            if (_suit == null)
            {
                return;
            }
            
            if (_suitService == null)
            {
                return;
            }

            _statesNotAllovedToChange = new List<SuitState>();
            var notStates = new List<string>();

            // For estPleaStatement suits the list also contains "obtained writ of execution", so that state
            // locks estPleaStatement decisions only. States are matched by str_id against the service's state
            // list.
            if (_suit.suitType == ESuitType.estPleaStatement)
            {
                notStates.AddRange(new[]
                {
                    "obtained writ of execution", // Получен ИЛ
                    "appeal against court decision", // Обжалование судебного акта
                    "suit denied", // В иске отказано
                    "submitted to executive", // Передано исполнителю
                    "executory process open", // Возбуждено исполнительное производство
                    "ending executive", // Оконченное исполнительное производство
                    "passed on hold", // Сдано на приеме
                    "return without performing",    // Возврат без исполнения
                    "terminate of proceed", // Прекращение производства иска
                    "claim paid", // Требования удовлетворены
                    "completed", // Завершено
                    "deleted", // Запись удалена
                    "documents to withdrawal", // Документы в архив
                    "prepare to withdrawal" // Подготовка к передаче в архив
                });
            }
            else
            {
                notStates.AddRange(new[]
                {
                    "appeal against court decision", // Обжалование судебного акта
                    "suit denied", // В иске отказано
                    "submitted to executive", // Передано исполнителю
                    "executory process open", // Возбуждено исполнительное производство
                    "ending executive", // Оконченное исполнительное производство
                    "passed on hold", // Сдано на приеме
                    "return without performing",    // Возврат без исполнения
                    "terminate of proceed", // Прекращение производства иска
                    "claim paid", // Требования удовлетворены
                    "completed", // Завершено
                    "deleted", // Запись удалена
                    "documents to withdrawal", // Документы в архив
                    "prepare to withdrawal" // Подготовка к передаче в архив
                });
            }

            // If reading the states fails, the error is shown and the list keeps whatever matched
            // before the failure.
            try
            {
                // Each returned state whose str_id appears in notStates is kept; a name the
                // service does not return simply matches nothing.
                foreach (var item in _suitService.GetSuitsStates(false))
                {
                    if (notStates.Exists(_s => _s == item.str_id))
                    {
                        _statesNotAllovedToChange.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "support@company.example");
            }
        }

        /// <summary>
        /// Загружает список Видов решений судебных решений
        /// </summary>
        private void GetCourtDecisonTypes()
        {
            // Загружаем доступные Виды решений суда
            cbDecisionTypes.Items.Clear();
            // Only the combo is cleared, and _decisionTypes is appended to; it is filled once,
            // from the constructor. A failure is shown and not rethrown, so the combo stays empty.
            try
            {
                var _courtDecisionTypes = _suitService.GetCourtDecisionTypes();
                if (_courtDecisionTypes != null)
                {
                    _decisionTypes.AddRange(_courtDecisionTypes.ToArray());
                    cbDecisionTypes.Items.AddRange(_courtDecisionTypes.ToArray());
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "support@company.example");
            }
        }

        /// <summary>
        /// Загружает список Видов взысканий
        /// </summary>
        private void GetPunishmentTypes()
        {
            // Загружаем доступные Виды взысканий
            cbPunishmentTypes.Items.Clear();
            // Same pattern as GetCourtDecisonTypes: the combo is cleared, the list is appended,
            // and errors are shown and swallowed, so a failure leaves the punishment combo empty.
            try
            {
                var punishmentTypes = _suitService.GetPunishmentTypes();
                if (punishmentTypes != null)
                {
                    _punishmentTypes.AddRange(punishmentTypes.ToArray());
                    cbPunishmentTypes.Items.AddRange(punishmentTypes.ToArray());
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "support@company.example");
            }
        }

        /// <summary>
        /// Заполняет атрибуты решения по иску
        /// </summary>
        private void FillSuitCourtDecisionPanel()
        {
            // Переходим в режим загрузки данных
            _puttingMode = true;

            // Writ-statement suits label the card and the receipt date as a court order instead of
            // a decision.
            if (_suit.suitType == ESuitType.estWritStatement)
            {
                lbDecisionTitle.Text = "Судебный приказ";
                lbDecisionObtained.Text = "Фактическая дата получения приказа";
            }
            else
            {
                lbDecisionTitle.Text = "Решение суда";
                lbDecisionObtained.Text = "Фактическая дата получения решения суда";
            }

            // A new decision gets defaults taken from the suit; a saved one shows its stored
            // values and modification info.
            if (_courtDecision.is_new)
            {
                SetDefaultValues();
            }
            else
            {
                SetCourtValues();
            }

            // Types, period and amounts are editable only for a new decision, or while the suit's
            // state text equals this literal. GetCourtDecision uses the same test to decide
            // whether to copy them from the controls.
            var decisionIsEditable = _courtDecision.is_new || _suit.SuitState == "Получено решение суда";

            // Разблокируем элементы исходя из типа иска и возможности редактирования решения
            if (_suit.suitType == ESuitType.estWritStatement)
            {
                // A estWritStatement suit has a court order, so its decision type is never editable. Types
                // other than estPleaStatement and estWritStatement leave the combo's Enabled as it was.
                cbDecisionTypes.Enabled = false;
            }
            else if (_suit.suitType == ESuitType.estPleaStatement)
            {
                cbDecisionTypes.Enabled = decisionIsEditable;
            }

            // The period pickers and amount editors follow the same rule for every suit type.
            dtpBeginMonth.Enabled = decisionIsEditable;
            dtpEndMonth.Enabled = decisionIsEditable;
            nudDebt.Enabled = decisionIsEditable;
            nudDuty.Enabled = decisionIsEditable;
            nudPenalty.Enabled = decisionIsEditable;

            // _puttingMode is already false here because SetDefaultValues and SetCourtValues clear
            // it on exit, so IsModified compares normally. Cancel is enabled together with Save.
            btSaveDecision.Enabled = (_courtDecision.is_new) || IsModified;
            btCancel.Enabled = btSaveDecision.Enabled;

            // A removed decision, or a suit whose state text marks the record deleted, disables
            // the whole card, children included.
            Enabled = !_courtDecision.decision_removed && !(_suit.SuitState == "Запись удалена");

            _puttingMode = false;
        }

        /// <summary>
        /// Выставляет значения элементов управления по умолчанию
        /// </summary>
        private void SetDefaultValues()
        {
            _puttingMode = true;
            // The receipt date defaults to now and the court date to one day earlier; opened on
            // the 10th, they give the 10th and the 9th.
            dtpDecisionObtained.Value = DateTime.Now;
            dtpDateCourt.Value = DateTime.Now.AddDays(-1);
            tbNumberCaseCourt.Text = "";
            // Selects the first decision type flagged in_our_favor; if none is flagged, Find
            // yields null and nothing is selected.
            cbDecisionTypes.SelectedItem = _decisionTypes.Find(_dt => _dt.in_our_favor);
            // Selects the punishment whose str_id is solidarity, or nothing if the list lacks it.
            cbPunishmentTypes.SelectedItem = _punishmentTypes.Find(_pt => _pt.punishment_type_str_id == "solidarity");
            // The period and the amounts come from the suit's first-claim values.
            dtpBeginMonth.Value = _suit.FirstPaymentPeriodStart;
            dtpEndMonth.Value = _suit.FirstPaymentPeriodEnd;
            nudDebt.Value = _suit.FirstDebtSum;
            nudDuty.Value = _suit.FirstDutySum;
            nudPenalty.Value = _suit.FirstPenalty;
            // All five modification rows are blanked; the comment box is left as it was.
            lvModInfo.Items[0].SubItems[1].Text = "";
            lvModInfo.Items[1].SubItems[1].Text = "";
            lvModInfo.Items[2].SubItems[1].Text = "";
            lvModInfo.Items[3].SubItems[1].Text = "";
            lvModInfo.Items[4].SubItems[1].Text = "";
            // Clearing the flag here also ends the fill started by FillSuitCourtDecisionPanel.
            _puttingMode = false;
        }

        /// <summary>
        /// Выставляет значения элементов управления по решению суда
        /// </summary>
        private void SetCourtValues()
        {
            _puttingMode = true;
            dtpDecisionObtained.Value = _courtDecision.decision_date_receipt;
            dtpDateCourt.Value = _courtDecision.decision_date_court;
            tbNumberCaseCourt.Text = _courtDecision.decision_number_case_court;
            cbDecisionTypes.SelectedItem = _decisionTypes.Find(_dt => _dt.decision_type_id == _courtDecision.decision_type_id);
            // Runs right after the type is selected, so visibility and punishment enablement
            // follow the stored type. The next line then sets the punishment from the same stored
            // id.
            OnDecisionTypeChanged();
            cbPunishmentTypes.SelectedItem = _punishmentTypes.Find(_pt => _pt.punishment_type_id == _courtDecision.decision_punishment_type_id);
            dtpBeginMonth.Value = _courtDecision.decision_begin_month;
            dtpEndMonth.Value = _courtDecision.decision_end_month;
            nudDebt.Value = _courtDecision.decision_debt;
            nudDuty.Value = _courtDecision.decision_duty;
            nudPenalty.Value = _courtDecision.decision_penalty;
            // Rows by position are: modified date, modifier, removed flag, removal date, remover.
            // The last two stay blank unless the decision is removed.
            lvModInfo.Items[0].SubItems[1].Text = _courtDecision.decision_modification_time.ToLongDateString();
            lvModInfo.Items[1].SubItems[1].Text = _courtDecision.decision_modifier;
            lvModInfo.Items[2].SubItems[1].Text = !_courtDecision.decision_removed ? "Нет" : "Да";
            lvModInfo.Items[3].SubItems[1].Text = !_courtDecision.decision_removed ? "" : _courtDecision.decision_date_removed.ToLongDateString();
            lvModInfo.Items[4].SubItems[1].Text = !_courtDecision.decision_removed ? "" : _courtDecision.decision_user_removed;
            tbDecisionComment.Text = _courtDecision.decision_comments;
            _puttingMode = false;
        }

        /// <summary>
        /// Возвращает признак того, изменено ли решение по иску
        /// </summary>
        private Boolean CourtDecisionIsModified()
        {
            // A new decision counts as modified without any comparison.
            Boolean result = _courtDecision.is_new;

            if (!result)
            {
                // Relies on SuitCourtDecision.Equals to compare the stored decision with the copy
                // built from the controls.
                result = !_courtDecision.Equals(GetCourtDecision());
            }

            return result;
        }

        /// <summary>
        /// Получает модифицированную карточку решения по иску
        /// </summary>
        private SuitCourtDecision GetCourtDecision()
        {
            SuitCourtDecision result = null;

            if (_courtDecision != null)
            {
                // Starts from Clone of the stored decision and overlays the control values; fields
                // not read from the controls keep the clone's values.
                result = (SuitCourtDecision)_courtDecision.Clone();
                // Both dates, the case number and the comment are always taken from the controls.
                result.decision_date_receipt = dtpDecisionObtained.Value;
                result.decision_date_court = dtpDateCourt.Value;
                result.decision_number_case_court = tbNumberCaseCourt.Text;
                result.decision_comments = tbDecisionComment.Text;
                // Types, period and amounts are copied only under the same editability test as in
                // FillSuitCourtDecisionPanel; otherwise the stored values stay.
                if (_courtDecision.is_new || _suit.SuitState == "Получено решение суда")
                {
                    result.decision_type = (CourtDecisionType)cbDecisionTypes.SelectedItem;
                    // The ids are read from the selected items, so a type and a punishment must be
                    // selected when this branch runs.
                    result.decision_type_id = result.decision_type.decision_type_id;
                    result.decision_punishment_type = (PunishmentType)cbPunishmentTypes.SelectedItem;
                    result.decision_punishment_type_id = result.decision_punishment_type.punishment_type_id;
                    // The month pickers are passed through the service's BegOfMonth and EndOfMonth
                    // before they are stored.
                    result.decision_begin_month = _suitService.BegOfMonth(dtpBeginMonth.Value);
                    result.decision_end_month = _suitService.EndOfMonth(dtpEndMonth.Value);
                    result.decision_debt = nudDebt.Value;
                    result.decision_duty = nudDuty.Value;
                    result.decision_penalty = nudPenalty.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Обработчик изменения типа выбранного решения суда
        /// </summary>
        private void OnDecisionTypeChanged()
        {
            // Получаем признак типа решения в нашу пользу
            Boolean theOurFavor = cbDecisionTypes.SelectedItem != null && ((CourtDecisionType)cbDecisionTypes.SelectedItem).in_our_favor;

            // Скрываем/открываем панели сумм
            foreach (Control control in gbCourtResult.Controls)
            {
                // With no type selected the flag is false, so every control in the amounts group,
                // labels included, is hidden.
                control.Visible = theOurFavor;
            }

            // Инициализируем список взысканий
            if (_courtDecision.is_new)
            {
                // Устанавливаем вид взыскания по умолчанию
                cbPunishmentTypes.SelectedItem = _punishmentTypes.Find(_pt => _pt.punishment_type_str_id == "solidarity");
            }
            else
            {
                // Выставляем вид взыскания из сохраненных значений
                cbPunishmentTypes.SelectedItem = _punishmentTypes.Find(_pt => _pt.punishment_type_id == _courtDecision.decision_punishment_type_id);
            }

            // Разблокируем список взысканий для решения в нашу пользу
            if (_suit.suitType == ESuitType.estPleaStatement)
            {
                // The punishment combo is enabled only for a estPleaStatement suit whose decision is in our
                // favour and still editable. Any other case leaves it disabled.
                cbPunishmentTypes.Enabled = theOurFavor ? _courtDecision.is_new || _suit.SuitState == "Получено решение суда" : theOurFavor;
                // The label follows the combo so the whole field looks disabled.
                lbPunishmentTypes.Enabled = cbPunishmentTypes.Enabled;
            }
            else
            {
                // Other suit types never allow the punishment to be chosen.
                cbPunishmentTypes.Enabled = false;
                lbPunishmentTypes.Enabled = false;
            }
        }

        /// <summary>
        /// Обработчик изменения значений элементов управления
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ed_valueChanged(object sender, EventArgs e)
        {
            // Пропускаем обработку в режиме загрузки данных
            if (_puttingMode)
            {
                // Events raised while code fills the controls are not user edits.
                return;
            }

            var control = (Control)sender;

            // Проверяем возможность произведения изменений
            if (_cNames.Contains(control.Name)
                &&
                _statesNotAllovedToChange.Exists(s => s.suit_state_id == _suit.SuitStateId))
            {
                // Example: a suit in the submitted to executive state with nudDebt changed lands
                // here; the warning shows and the value reverts.
                Informant.ShowWarning("Данный реквизит изменять запрещено!");
                // Reloads the stored decision (defaults for a new one) under _puttingMode, which
                // undoes the user's edit without re-entering this handler, then puts back the
                // always-editable fields.
                var number = tbNumberCaseCourt.Text;
                var comment = tbDecisionComment.Text;
                var obtained = dtpDecisionObtained.Value;
                var court = dtpDateCourt.Value;
                // For a new decision the defaults are applied again, and any type stored on the
                // decision is selected again. SetDefaultValues clears _puttingMode, so the flag is
                // set again before that selection.
                if (_courtDecision.is_new)
                {
                    SetDefaultValues();
                    _puttingMode = true;
                    if (_courtDecision.decision_type != null)
                    {
                        cbDecisionTypes.SelectedItem = _decisionTypes.Find(_dt => _dt.decision_type_id == _courtDecision.decision_type_id);
                    }
                    OnDecisionTypeChanged();
                }
                else
                {
                    SetCourtValues();
                }
                // Set again because the reload paths end by clearing the flag; the saved case
                // number, comment and dates then go back without re-entering this handler.
                _puttingMode = true;
                tbNumberCaseCourt.Text = number;
                tbDecisionComment.Text = comment;
                dtpDecisionObtained.Value = obtained;
                dtpDateCourt.Value = court;
                _puttingMode = false;
                return;
            }

            // Включаем/выключаем кнопки
            btSaveDecision.Enabled = IsModified;
            btCancel.Enabled = IsModified;

            if (control.Name == "cbDecisionTypes")
            {
                // A type change redoes amount visibility and resets the punishment choice.
                OnDecisionTypeChanged();
            }
        }

        /// <summary>
        /// Событие загрузки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mdcSuitCourtDecisionData_Load(object sender, EventArgs e)
        {
            // Puts the cursor on the receipt date, the first field of the card.
            dtpDecisionObtained.Focus();
        }

        /// <summary>
        /// Возвращает признак того, валидны ли данные решения суда
        /// </summary>
        private Boolean IsValid()
        {
            var result = false;
            var decision = GetCourtDecision();
            var errorMessages = string.Empty;
            var mistakeCounter = 0;

            // Проверяем корректность заполнения
            if (decision.decision_number_case_court.Trim().Length == 0)
            {
                // Because of Trim, a case number of only spaces counts as blank.
                mistakeCounter++;
                errorMessages = string.Format("{0}{1}{2}. Не указан номер судебного дела!", errorMessages, string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine, mistakeCounter);
            }

            // Period and amount checks apply only to decisions in our favour, the only ones whose
            // amounts are shown.
            if (decision.decision_type.in_our_favor)
            {
                if (decision.decision_begin_month > decision.decision_end_month)
                {
                    mistakeCounter++;
                    errorMessages = string.Format("{0}{1}{2}. Начальный период образования дебетовой задолженности не может быть больше конечного!",
                        errorMessages,
                        string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine,
                        mistakeCounter);
                }

                // The period must lie within the suit's first-claim period: the start not before
                // its start, and the end neither after its end nor before its start.
                if (decision.decision_begin_month < _suit.FirstPaymentPeriodStart)
                {
                    mistakeCounter++;
                    errorMessages = string.Format("{0}{1}{2}. Начальный период образования дебетовой задолженности не соответствует заявленному!",
                        errorMessages,
                        string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine,
                        mistakeCounter);
                }

                if (decision.decision_end_month > _suit.FirstPaymentPeriodEnd)
                {
                    mistakeCounter++;
                    errorMessages = string.Format("{0}{1}{2}. Конечный период образования дебетовой задолженности не соответствует заявленному!",
                        errorMessages,
                        string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine,
                        mistakeCounter);
                }

                if (decision.decision_end_month < _suit.FirstPaymentPeriodStart)
                {
                    mistakeCounter++;
                    errorMessages = string.Format("{0}{1}{2}. Конечный период образования дебетовой задолженности не соответствует заявленному!",
                        errorMessages,
                        string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine,
                        mistakeCounter);
                }

                // decision_full_price comes from the entity; zero or less means no usable amounts
                // were entered.
                if (decision.decision_full_price <= 0)
                {
                    mistakeCounter++;
                    errorMessages = string.Format("{0}{1}{2}. Не указаны (или не верно указаны) суммы по решению суда!", errorMessages, string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine, mistakeCounter);
                }

                if (decision.decision_debt < 0 || decision.decision_duty < 0 || decision.decision_penalty < 0)
                {
                    mistakeCounter++;
                    errorMessages = string.Format("{0}{1}{2}. Не верно указаны суммы по решению суда!", errorMessages, string.IsNullOrEmpty(errorMessages) ? "" : Environment.NewLine, mistakeCounter);
                }
            }

            // The data is valid only when no message was collected.
            result = string.IsNullOrEmpty(errorMessages);

            if (!result)
            {
                Informant.ShowWarning("Ошибка при вводе данных:", errorMessages);
            }
            else if (decision.decision_debt != _suit.DebtSum)
            {
                // Valid input whose debt differs from the suit's DebtSum still needs a Yes. For
                // example, DebtSum 1000 and a debt of 1200 show a difference of 200.00, and
                // answering No makes IsValid return false.
                result = Informant.ShowQuestion("Подтвердите сумму решения суда:",
                                                string.Format("Заявленная сумма задолженности составляет {0} руб.{1}Сумма по решению суда {2} руб.{1}Разница {3} руб.{1}{1} Сумма задолженности по решению суда введена верно?",
                                                              _suit.DebtSum.ToString("###,###,##0.00"),
                                                              Environment.NewLine,
                                                              decision.decision_debt.ToString("###,###,##0.00"),
                                                              (decision.decision_debt - _suit.DebtSum).ToString("###,###,##0.00"))) == DialogResult.Yes;
            }

            return result;
        }

        /// <summary>
        /// Фиксирует решение суда
        /// </summary>
        private void ApplyCourtDecision()
        {
            // Invalid or unconfirmed data stops the save with a notice and sends nothing to the
            // service.
            if (!IsValid())
            {
                Informant.ShowCancel("Решение суда не сохранено!");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The copy built from the controls is sent as its parsing_string; a positive
                // result is used as the id to reload the saved decision.
                var result = _suitService.ApplyCourtDecision(GetCourtDecision().parsing_string);
                if (result > 0)
                {
                    // Reloading replaces the stored decision, so the refill shows the saved values
                    // and IsModified compares against them.
                    CourtDecision = _suitService.GetSuitCourtDecision(result, false);
                    FillSuitCourtDecisionPanel();
                    Cursor.Current = Cursors.Default;
                    Informant.ShowApply("Решение суда успешно сохранено");
                    if (_onApplyCourtDecision != null)
                    {
                        // The host receives the reloaded decision, not the copy that was sent.
                        _onApplyCourtDecision(this, new SuitDecisionApplyArgs { Item = _courtDecision });
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the save or the reload are shown and not rethrown.
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Обработчик фиксации карточки решения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSaveDecision_Click(object sender, EventArgs e)
        {
            ApplyCourtDecision();
        }

        /// <summary>
        /// Обработчик отмены фиксации карточки решения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // An unsaved decision has nothing to return to, so Cancel asks the host to close the
            // card. A saved one is refilled from the stored decision, which discards the edits.
            if (_courtDecision.is_new)
            {
                if (_onCloseThis != null)
                {
                    _onCloseThis(this, new EventArgs());
                }
            }
            else
            {
                FillSuitCourtDecisionPanel();
            }
        }
        #endregion ════════════════════════════════════════════════════════════════════════════════════════════╝
    }
}
