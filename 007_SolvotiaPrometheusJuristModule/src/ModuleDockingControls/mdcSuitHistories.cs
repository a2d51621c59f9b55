/*
 * Shows a suit's state history in a list and lets the user cancel the selected state. The
 * constructor takes the history list or loads it from the service, loads the state catalogue,
 * binds the list and disables the whole control when the suit is in the state whose str_id is
 * "deleted". Selecting a row decides whether the cancel button is enabled. Cancelling picks a path
 * by row kind (court decision, enforcement proceeding or plain history entry), then reloads the
 * history from the service and rebinds it. The row and cell format handlers strike out removed
 * rows and build the text of the requisites column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    public partial class mdcSuitHistories : UserControl
    {

        public Suit Suit
        {
            get { return _suit; }
        }

        public SuitService SuitService
        {
            get { return _suitService; }
        }

        public List<SuitHistory> SuitHistories
        {
            get { return _suitHistories; }
        }

        /// <summary>
        /// Builds only the layout: no suit, service or history is set, so the list stays empty and
        /// the cancel path has nothing to act on.
        /// </summary>
        public mdcSuitHistories()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The state callback is stored before any early return, but it is only raised after a
        /// successful plain-history cancel.
        /// </summary>
        public mdcSuitHistories(Suit suit,
                                SuitService suitService,
                                List<SuitHistory> suitHistories,
                                EventHandler<SuitHistoryApplyArgs> onApplyState = null)
        {
            InitializeComponent();
            _suit = suit;
            _suitService = suitService;
            _onAllpyState = onApplyState;
            // A supplied list is bound as given and skips the service query. Without one, both
            // suit and service are needed: otherwise a message is shown and construction stops
            // before binding, leaving the list empty and the control enabled.
            if (suitHistories == null)
            {
                if (_suit == null || _suitService == null)
                {
                    Informant.ShowCancel("Не достаточно параметров для инициализации панели!");
                    return;
                }
                _suitHistories = GetSuitHistories();
            }
            else
            {
                _suitHistories = suitHistories;
            }
            // States must be loaded before the Enabled check below, which reads _suitStates.
            GetAllSuitStates();
            FillSuitHistories();
            // Enabled is false if the states could not be loaded (no service) or the suit's
            // current state id equals the "deleted" state's id. Disabling the control also blocks
            // the list and the cancel button.
            Enabled = _suitStates != null && _suit.SuitStateId != _suitStates.Find(_s => _s.str_id == "deleted").suit_state_id;
        }

        private Suit _suit;

        private SuitService _suitService;
        private List<SuitState> _suitStates;
        private List<SuitHistory> _suitHistories;

        private EventHandler<SuitHistoryApplyArgs> _onAllpyState;

        private void GetAllSuitStates()
        {
            // Without a service the states stay null, which disables the control and keeps the
            // cancel button off.
            if (_suitService == null) return;
            _suitStates = SuitService.GetSuitsStates(false).ToList();
        }

        private void FillSuitHistories()
        {

            // BeginUpdate/EndUpdate batch the rebind so the list redraws once. Both the plain
            // items and the bound objects are cleared before the new list is assigned.
            dlvSuitHistories.BeginUpdate();

            dlvSuitHistories.Items.Clear();
            dlvSuitHistories.ClearObjects();
            dlvSuitHistories.Objects = _suitHistories;
            
            dlvSuitHistories.EndUpdate();

            dlvSuitHistories.Select();
            dlvSuitHistories.Focus();

        }

        /// <summary>
        /// A failing query is reported to the user and yields an empty list, so the view shows its
        /// empty-list message instead of throwing.
        /// </summary>
        private List<SuitHistory> GetSuitHistories()
        {
            List<SuitHistory> suitHistories = new List<SuitHistory>();
            try
            {
                suitHistories = SuitService.GetSuitHistories(_suit.SuitId, false).ToList();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            return suitHistories;
        }

        private void mdcSuitHistories_Load(object sender, EventArgs e)
        {
            dlvSuitHistories.Select();
            dlvSuitHistories.Focus();
        }

        #region Обработчики истории состояний документа

        /// <summary>
        /// Ссылка на строку истории из списка
        /// </summary>
        /// <returns>Ссылка на объект состояния документа, если такой есть, или null</returns>
        private BrightIdeasSoftware.OLVListItem GetCurrentHistoryRow()
        {
            // The list disallows multi-select, so this is the single selected row or null.
            return dlvSuitHistories.SelectedItem;
        }

        /// <summary>
        /// Ссылка на объект из строки истории из списка
        /// </summary>
        /// <returns>Ссылка на объект состояния документа, если такой есть, или null</returns>
        private SuitHistory GetCurrentHistory()
        {
            BrightIdeasSoftware.OLVListItem currentRow = GetCurrentHistoryRow();
            if (currentRow != null)
            {
                return (SuitHistory)currentRow.RowObject;
            }
            return null;
        }

        private void dlvSuitHistories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the button keeps its previous state.
            var _history = GetCurrentHistory();
            if (_history == null) return;
            // Enabled only for rows not yet removed, and only when states are loaded and the row's
            // state is not the "created" state.
            btRemoveStateThis.Enabled = !_history.history_removed && (_suitStates != null && _suitStates.Find(_s => _s.str_id == "created").suit_state_id != _history.history_suit_state_id);
        }

        private void btRemoveStateThis_Click(object sender, EventArgs e)
        {
            var _history = GetCurrentHistory();
            if (_history == null) return;
            // Only the plain-history branch sets this flag, so the callback never fires after
            // cancelling a court decision or an enforcement proceeding.
            bool _Applied = false;
            if (Informant.ShowQuestion("Подтвердите отмену состояния:",
                                        string.Format("Отменить состояние \"{0}\"?", _history.history_suit_state_caption)) !=
                                            System.Windows.Forms.DialogResult.Yes) return;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (_history.history_is_court_decision)
                {
                    ApplySuitCourtDecision(_history.history_id);
                }
                else if (_history.history_is_enforcement_proceeding)
                {
                    ApplyEnforcementProceeding(_history.history_id);
                }
                else
                {
                    _Applied = ApplySuitHistory(_history);
                }
                // The history is always reloaded from the service after a cancel, replacing any
                // list passed to the constructor, so the struck-out row reflects the stored
                // result.
                _suitHistories = GetSuitHistories();
                FillSuitHistories();
                dlvSuitHistories.Focus();
                // The callback gets the reloaded entry with the same history_id; if the reload no
                // longer contains it, Item is null.
                if (_Applied && _onAllpyState != null) _onAllpyState(this, new SuitHistoryApplyArgs{Item = _suitHistories.Find(_i => _i.history_id == _history.history_id), RefreshAll = true});
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on both the success and the failure path, because any branch
                // above may throw.
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Отменяет именение состояния исполнительного производства с переданным ID состояния
        /// </summary>
        /// <param name="itemId"> ID состояния, которое нужно отменить</param>
        private void ApplyEnforcementProceeding(long itemId)
        {
            // The history row's id is used as the proceeding id. A missing record throws, and the
            // click handler catches it and shows the error.
            var suitProceeding = _suitService.GetEnforcementProceeding(itemId, false, true);
            if (suitProceeding == null) throw new ArgumentNullException("itemId", "Ошибка поиска записи по его ID!");
            // The record is flagged as removed and then handed back to the service to apply.
            suitProceeding.proceeding_removed = true;
            bool refreshAll = false;
            // refreshAll exists only to satisfy the out parameter; its result is not used here.
            _suitService.ApplyEnforcementProceeding(suitProceeding, out refreshAll);
        }

        /// <summary>
        /// Отменяет именение состояния решения суда с переданным ID состояния
        /// </summary>
        /// <param name="decisionId"> ID состояния, которое нужно отменить</param>
        private void ApplySuitCourtDecision(long decisionId)
        {
            var suitDecision = _suitService.GetSuitCourtDecision(decisionId, false);
            // As with proceedings, a missing decision throws and is reported by the click handler.
            if (suitDecision == null) throw new ArgumentNullException("decisionId", "Ошибка поиска решения суда по его ID!");
            suitDecision.decision_removed = true;
            _suitService.ApplyCourtDecision(suitDecision.parsing_string);
        }

        /// <summary>
        /// Метод делает указанное состояние отмененным
        /// </summary>
        private bool ApplySuitHistory(SuitHistory suitHistory)
        {
            // Returns true only when the service returns an item. This result is what gates the
            // state callback in the click handler.
            if (suitHistory == null) return false;
            suitHistory.history_removed = true;
            var suitHistoryItem = _suitService.ApplySuitHistory(suitHistory, false, false);
            if (suitHistoryItem != null) return true;
            return false;
        }

        private void dlvSuitHistories_FormatRow(object sender, BrightIdeasSoftware.FormatRowEventArgs e)
        {
            var _row = (SuitHistory)e.Item.RowObject;
            if (_row == null) return;
            // Removed rows are drawn dark red, italic and struck out. UseItemStyleForSubItems
            // makes every cell take the row style, not just the first.
            if (_row.history_removed)
            {
                e.Item.UseItemStyleForSubItems = true;
                e.Item.ForeColor = Color.DarkRed;
                e.Item.Font = new Font(e.Item.Font, FontStyle.Italic | FontStyle.Strikeout);
            }
        }

        private void dlvSuitHistories_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            var _row = (SuitHistory) e.Item.RowObject;
            if (_row == null) return;
            if (e.ColumnIndex == colRemoveDate.Index)
            {
                // A removal date in year 3001 is shown as an empty cell instead of the formatted
                // date.
                if (_row.history_date_removed.Year == 3001) e.SubItem.Text = "";
            }
            if (e.ColumnIndex == colValues.Index)
            {
                string _theValue = string.Empty;
                string _theDate = string.Empty;

                // Proceeding rows query the service each time the cell is formatted and show the
                // value text with debt, penalty, duty and total. If no proceeding is found, the
                // cell keeps the text bound from history_value_caption.
                if (_row.history_is_enforcement_proceeding)
                {
                    EnforcementProceeding _proceeding = _suitService.GetEnforcementProceeding(_row.history_id, false, true);
                    if (_proceeding != null)
                    {
                        e.SubItem.Text = string.Format("{0}, осн. долг: {1}; пеня: {2}; расходы: {3}; всего: {4}",
                                                        _row.history_value_text,
                                                        _proceeding.proceeding_debt,
                                                        _proceeding.proceeding_penalty,
                                                        _proceeding.proceeding_duty,
                                                        _proceeding.proceeding_price);
                        return;
                    }
                }
                else
                {
                    // The date part appears only when it has a caption. Years 3001, 1900 and 1
                    // leave the date text empty, so the part reads as "caption: " alone.
                    if (!string.IsNullOrEmpty(_row.history_value_date_caption))
                    {
                        string _date_text = _row.history_value_date.Year != 3001 &&
                                           _row.history_value_date.Year != 1900 && 
                                           _row.history_value_date.Year != 1 ? _row.history_value_date.ToShortDateString() : string.Empty;
                        _theDate = string.Format("{0}{1}{2}", _row.history_value_date_caption, ": ", _date_text);
                    }
                    if (!string.IsNullOrEmpty(_row.history_value_caption))
                    {
                        _theValue = string.Format("{0}{1}{2}", _row.history_value_caption, ": ", _row.history_value_text);
                    }
                    // The parts are joined with "; " only when both exist. For example, date part
                    // D and value part V give "D; V", while V alone gives "V" and no parts give an
                    // empty cell.
                    e.SubItem.Text = string.Format("{0}{1}{2}",
                                                   _theDate.ToString(),
                                                   (string.IsNullOrEmpty(_theDate) || string.IsNullOrEmpty(_theValue)) ? string.Empty : "; ",
                                                   _theValue.ToString());
                }
            }
        }

        #endregion

    }
}
