/*
 * Edits one suit history record, the "other state" kind with an optional date value and an
 * optional list value. The constructor stores the suit, service and record, then
 * FillSuitOtherState copies the record into the editors under _puttingMode. Edit events call
 * IsModified, which builds a clone from the editor values with GetSuitHistory and compares it with
 * the stored record to enable Save and Cancel. Save sends that clone to
 * SuitService.ApplySuitHistory, keeps the returned record as the new baseline, refills the panel
 * and raises the apply and close callbacks. Cancel either closes a new record or refills an
 * existing one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    public partial class mdcSuitOtherStateData : UserControl
    {
        /// <summary>
        /// Set only through the Suit property; the constructor reads its SuitId when it has to
        /// create a new SuitHistory.
        /// </summary>
        private Suit _suit;
        /// <summary>
        /// Supplies the suit states and choice lists and saves the record; without it
        /// ApplySuitState does nothing and returns false.
        /// </summary>
        private SuitService _suitService;
        /// <summary>
        /// True while FillSuitOtherState writes into the editors, so change events raised by those
        /// writes are ignored and IsModified reports false.
        /// </summary>
        private bool _puttingMode;

        /// <summary>
        /// Raised to ask the host to close this control: after a successful save that also raised
        /// the apply callback, or on Cancel for a new record.
        /// </summary>
        private EventHandler _onCloseThis;
        /// <summary>
        /// Receives the saved record after a successful save; when it is null the Save button is
        /// never enabled.
        /// </summary>
        private EventHandler<SuitHistoryApplyArgs> _onAllpyState;

        /// <summary>
        /// Baseline record: the editors are filled from it and IsModified compares against it. It
        /// is replaced after each successful save.
        /// </summary>
        private SuitHistory _suitHistory;
        /// <summary>
        /// Chosen in GetChoosingObjects from the state's str_id and read again in GetSuitHistory to
        /// know which type the selected combo item has.
        /// </summary>
        private ChoosingObjType _objChoosingType;

        /// <summary>
        /// Ссылка на объект Suit
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         Description("Ссылка на объект Suit")]
        public Suit Suit
        {
            get { return _suit; }
            set { _suit = value; }
        }

        /// <summary>
        /// Ссылка на объект SuitService
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         Description("Ссылка на объект SuitService")]
        public SuitService SuitService
        {
            get { return _suitService; }
            set { _suitService = value; }
        }

        /// <summary>
        /// Ссылка на объект SuitHistory
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         Description("Ссылка на объект SuitHistory")]
        public SuitHistory SuitHistory
        {
            get { return _suitHistory; }
            set
            {
                _suitHistory = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         Description("Флаг модифицированности записи")]
        public Boolean IsModified
        {
            get
            {
                // False when there is no record or while the panel is being filled; otherwise the
                // comparison in SuitHistoryIsModified decides.
                return (_suitHistory != null) && (!_puttingMode && SuitHistoryIsModified());
            }
        }

        /// <summary>
        /// Стандартный конструктор
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(false),
         Description("Стандартный конструктор")]
        public mdcSuitOtherStateData()
        {
            InitializeComponent();
        }

        public mdcSuitOtherStateData(Suit suit, SuitService suitService, SuitHistory suitHistory,
            EventHandler<SuitHistoryApplyArgs> OnApplyState = null, EventHandler OnCloseThis = null)
        {
            InitializeComponent();

            // If suit or service is null the constructor stops here. No callbacks are stored, the
            // record stays null and the panel is not filled, so IsModified stays false and both
            // buttons stay disabled on Load.
            if (suit == null) return;
            if (suitService == null) return;
            if (OnApplyState != null) _onAllpyState += OnApplyState;
            if (OnCloseThis != null) _onCloseThis += OnCloseThis;

            Suit = suit;
            SuitService = suitService;
            // With no record given, a new SuitHistory is created and linked to this suit by
            // history_suit_id.
            SuitHistory = suitHistory == null ? new SuitHistory() { history_suit_id = _suit.SuitId } : suitHistory;
            FillSuitOtherState();
        }

        /// <summary>
        /// Copies _suitHistory into every editor and the modification list, then sets the Save and
        /// Cancel state. It is called on construction, after a save and on Cancel for an existing
        /// record.
        /// </summary>
        public void FillSuitOtherState()
        {
            // Setting the editors raises TextChanged, ValueChanged and SelectedIndexChanged; this
            // flag makes ed_valueChanged skip them.
            _puttingMode = true;

            // Clears the combo items and hides the optional rows first; without it a refill would
            // append the choice list a second time and keep rows that the record no longer uses.
            ClearPanel();

            lbHistoryTitle.Text = _suitHistory.history_suit_state_caption;
            tbHistoryComment.Text = _suitHistory.history_comment;
            // A removed record gets a dark red, italic, struck-out title.
            if (_suitHistory.history_removed)
            {
                lbHistoryTitle.ForeColor = Color.DarkRed;
                lbHistoryTitle.Font = new Font(lbHistoryTitle.Font, FontStyle.Italic | FontStyle.Strikeout);
            }
            dtpHistoryStateChangeDate.Value = _suitHistory.history_state_change_date;
            // The value-date row is shown only when the record has a caption for it.
            if (!String.IsNullOrEmpty(_suitHistory.history_value_date_caption))
            {
                lbHistoryValueDateCaption.Text = _suitHistory.history_value_date_caption;
                dtpHistoryValueDate.Value = _suitHistory.history_value_date;

                lbHistoryValueDateCaption.Visible = true;
                dtpHistoryValueDate.Visible = true;
            }
            if (!String.IsNullOrEmpty(_suitHistory.history_value_caption))
            {
                pbHistoryValueCaption.Text = _suitHistory.history_value_caption;
                // The choice list depends on the record's state; a null result leaves the combo
                // row hidden even when a caption exists.
                var cbLst = GetChoosingObjects(_suitHistory.history_suit_state_id);
                if (cbLst != null)
                {
                    cbHistoryValue.Items.AddRange(cbLst);
                    // FindString matches the stored text against the start of each item's display
                    // text; no match gives -1, which leaves nothing selected.
                    cbHistoryValue.SelectedIndex = cbHistoryValue.FindString(_suitHistory.history_value_text);

                    pbHistoryValueCaption.Visible = true;
                    cbHistoryValue.Visible = true;
                }
            }

            // Rows 0 to 4 are the five items created in InitializeComponent: entry date, entered
            // or modified by, removed flag, removal date and removed by. The removal date and user
            // are shown only for removed records.
            lvModInfo.Items[0].SubItems[1].Text = _suitHistory.history_event_date.ToLongDateString();
            lvModInfo.Items[1].SubItems[1].Text = _suitHistory.history_event_user;
            lvModInfo.Items[2].SubItems[1].Text = _suitHistory.history_removed ? "Да" : "Нет";
            lvModInfo.Items[3].SubItems[1].Text = _suitHistory.history_removed ? _suitHistory.history_date_removed.ToLongDateString() : "";
            lvModInfo.Items[4].SubItems[1].Text = _suitHistory.history_removed ? _suitHistory.history_user_removed : "";

            // SetControlsEnabled runs after the optional rows have been filled and shown or
            // hidden.
            SetControlsEnabled();

            _puttingMode = false;

            // Computed after _puttingMode is cleared, because IsModified returns false while it is
            // set.
            btSaveHistory.Enabled = IsModified && _onAllpyState != null;
            btCancel.Enabled = IsModified;
        }

        /// <summary>
        /// The optional value date and value combo can be edited only on a new record; for a saved
        /// record they stay read-only. The comment box is always editable.
        /// </summary>
        private void SetControlsEnabled()
        {
            if (!String.IsNullOrEmpty(_suitHistory.history_value_date_caption))
            {
                dtpHistoryValueDate.Enabled = _suitHistory.is_new;
            }
            if (!String.IsNullOrEmpty(_suitHistory.history_value_caption))
            {
                cbHistoryValue.Enabled = _suitHistory.is_new;
            }
        }

        /// <summary>
        /// Any exception is shown to the user and an empty list is returned, so GetChoosingObjects
        /// then finds no state and returns null.
        /// </summary>
        private List<SuitState> GetSuitsStates()
        {
            var result = new List<SuitState>();
            try
            {
                var lst = SuitService.GetSuitsStates(false);
                if (lst != null)
                {
                    result.AddRange(lst.ToArray());
                }
            }
            catch (Exception exp)
            {
                Informant.ShowError(exp);
            }
            return result;
        }

        /// <summary>
        /// Builds the combo items for one choice type. Exceptions are shown and the items gathered
        /// so far are returned.
        /// </summary>
        private List<Object> GetChoosingList(ChoosingObjType objType)
        {
            var result = new List<Object>();

            try
            {
                switch (objType)
                {
                    // The first two choice types take the service lists as they are.
                    case ChoosingObjType.eotAganist:
                        IEnumerable<AppealAgainstType> appealAgainstTypes = SuitService.GetAppealAgainstTypes();
                        if (appealAgainstTypes != null)
                        {
                            result.AddRange(appealAgainstTypes.ToArray());
                        }
                        break;
                    case ChoosingObjType.eotDebtWritten:
                        IEnumerable<DebtWrittenOffType> debtWrittenOffTypes = SuitService.GetDebtWrittenOffTypes();
                        if (debtWrittenOffTypes != null)
                        {
                            result.AddRange(debtWrittenOffTypes.ToArray());
                        }
                        break;
                    case ChoosingObjType.eotSubmitted:
                        List<SanctionType> sanctionTypes1 = SuitService.GetSanctionTypes(false);
                        if (sanctionTypes1 != null)
                        {
                            foreach (SanctionType sanctionType in sanctionTypes1)
                            {
                                // Sanction types whose upper-cased description contains this
                                // substring go to eotSubmitted. eotPassedOnHold gets all the
                                // others. Id 0 is left out of both lists.
                                if (sanctionType.Description.ToUpper().Contains("ПРИСТАВ") && sanctionType.Id != 0)
                                {
                                    result.Add(sanctionType);
                                }
                            }
                        }
                        break;
                    case ChoosingObjType.eotPassedOnHold:
                        List<SanctionType> sanctionTypes2 = SuitService.GetSanctionTypes(false);
                        if (sanctionTypes2 != null)
                        {
                            foreach (SanctionType sanctionType in sanctionTypes2)
                                if (!sanctionType.Description.ToUpper().Contains("ПРИСТАВ")
                                    && sanctionType.Id != 0)
                                {
                                    result.Add(sanctionType);
                                }
                        }
                        break;
                }
            } catch (Exception e)
            {
                Informant.ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// The state must match by id and also have a non-empty state_link_title; otherwise null is
        /// returned and no combo is shown.
        /// </summary>
        private object[] GetChoosingObjects(Int64 suitStateId)
        {
            var suitState = GetSuitsStates().Find(item => (item.suit_state_id == suitStateId)
                                    && (!String.IsNullOrEmpty(item.state_link_title)));
            if (suitState == null) return null;

            // Only these four str_id values set the choice type; any other value leaves
            // _objChoosingType as it was.
            switch (suitState.str_id)
            {
                case "appeal against court decision":
                    _objChoosingType = ChoosingObjType.eotAganist;
                    break;
                case "debt written off":
                    _objChoosingType = ChoosingObjType.eotDebtWritten;
                    break;
                case "submitted to executive":
                    _objChoosingType = ChoosingObjType.eotSubmitted;
                    break;
                case "passed on hold":
                    _objChoosingType = ChoosingObjType.eotPassedOnHold;
                    break;
            }

            return GetChoosingList(_objChoosingType).ToArray();
        }

        /// <summary>
        /// Resets every editor and hides both optional rows; FillSuitOtherState then shows only the
        /// rows the record uses.
        /// </summary>
        private void ClearPanel()
        {
            lbHistoryTitle.Text = string.Empty;
            tbHistoryComment.Text = string.Empty;
            dtpHistoryStateChangeDate.Value = DateTime.Now;

            lbHistoryValueDateCaption.Text = string.Empty;
            dtpHistoryValueDate.Value = DateTime.Now;

            pbHistoryValueCaption.Text = string.Empty;
            cbHistoryValue.Items.Clear();

            lbHistoryValueDateCaption.Visible = false;
            dtpHistoryValueDate.Visible = false;

            pbHistoryValueCaption.Visible = false;
            cbHistoryValue.Visible = false;

            lvModInfo.Items[0].SubItems[1].Text = "";
            lvModInfo.Items[1].SubItems[1].Text = "";
            lvModInfo.Items[2].SubItems[1].Text = "";
            lvModInfo.Items[3].SubItems[1].Text = "";
            lvModInfo.Items[4].SubItems[1].Text = "";
        }

        /// <summary>
        /// A new record always counts as modified, so Save is enabled right after filling. A saved
        /// record counts as modified when SuitHistory.Equals finds a difference from the editor
        /// values.
        /// </summary>
        private Boolean SuitHistoryIsModified()
        {
            var result = _suitHistory.is_new;
            if (!result)
            {
                result = !_suitHistory.Equals(GetSuitHistory());
            }
            return result;
        }

        /// <summary>
        /// Returns a clone of the baseline with the comment, state date, value date and value
        /// choice overwritten from the editors. The baseline itself is never changed here.
        /// </summary>
        private SuitHistory GetSuitHistory()
        {
            SuitHistory result = null;
            if (_suitHistory != null)
            {
                result = (SuitHistory)_suitHistory.Clone();
                result.history_comment = tbHistoryComment.Text;
                result.history_state_change_date = dtpHistoryStateChangeDate.Value;
                // A hidden value-date row is stored as 1 January 1900, not as the picker's current
                // value.
                result.history_value_date = dtpHistoryValueDate.Visible ? dtpHistoryValueDate.Value : new DateTime(1900, 1, 1);
                if (cbHistoryValue.Visible)
                {
                    // On a saved record with nothing selected, the clone keeps the original value
                    // id and text.
                    if (cbHistoryValue.SelectedItem != null || _suitHistory.is_new)
                    switch (_objChoosingType)
                    {
                        case ChoosingObjType.eotAganist:
                            var appealAgainstType = (AppealAgainstType)cbHistoryValue.SelectedItem;
                            // Each choice type copies its own id and title fields into
                            // history_value_id and history_value_text.
                            result.history_value_id = appealAgainstType.appeal_against_type_id;
                            result.history_value_text = appealAgainstType.appeal_against_title;
                            break;
                        case ChoosingObjType.eotDebtWritten:
                            var debtWrittenOffType = (DebtWrittenOffType)cbHistoryValue.SelectedItem;
                            result.history_value_id = debtWrittenOffType.debt_written_off_type_id;
                            result.history_value_text = debtWrittenOffType.debt_written_off_title;
                            break;
                        case ChoosingObjType.eotSubmitted:
                            var sanctionType1 = (SanctionType)cbHistoryValue.SelectedItem;
                            result.history_value_id = sanctionType1.Id;
                            result.history_value_text = sanctionType1.Description;
                            break;
                        case ChoosingObjType.eotPassedOnHold:
                            var sanctionType2 = (SanctionType)cbHistoryValue.SelectedItem;
                            result.history_value_id = sanctionType2.Id;
                            result.history_value_text = sanctionType2.Description;
                            break;
                    }
                }
                else
                {
                    // With no combo row the value is stored as id -1 and empty text.
                    result.history_value_id = -1;
                    result.history_value_text = "";
                }
            }
            return result;
        }

        /// <summary>
        /// Shared handler for the comment box, value-date picker and value combo; it recomputes the
        /// Save and Cancel state after each user edit.
        /// </summary>
        private void ed_valueChanged(object sender, EventArgs e)
        {
            if (_puttingMode) return;

            btSaveHistory.Enabled = IsModified && _onAllpyState != null;
            btCancel.Enabled = IsModified;
        }

        /// <summary>
        /// Saves the editor values through the service. A null result or an exception gives false
        /// and keeps the old baseline. On success a clone of the returned record becomes the
        /// baseline, so later comparisons run against the saved state.
        /// </summary>
        private Boolean ApplySuitState()
        {
            var result = false;
            if (_suitHistory != null && _suitService != null)
            {
                try
                {
                    // What the two false arguments control is decided by SuitService.
                    var suitHistory = _suitService.ApplySuitHistory(GetSuitHistory(), false, false);
                    if (suitHistory != null)
                    {
                        _suitHistory = (SuitHistory)suitHistory.Clone();
                        result = true;
                        Informant.ShowApply("Изменения сохранены успешно.");
                    }
                }
                catch (Exception exp)
                {
                    Informant.ShowError(exp);
                }
            }
            return result;
        }

        private void btSave_Click(Object sender, EventArgs e)
        {
            if (ApplySuitState())
            {
                // The refill shows the saved record and recomputes the buttons before the
                // callbacks run.
                FillSuitOtherState();
                if (_onAllpyState != null)
                {
                    var args = new SuitHistoryApplyArgs();
                    // The host receives the baseline object itself, not a copy.
                    args.Item = _suitHistory;
                    _onAllpyState(this, args);
                    // The close callback is raised only when an apply callback exists as well.
                    if (_onCloseThis != null)
                    {
                        _onCloseThis(this, new EventArgs());
                    }
                }
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // A new record has nothing to go back to, so Cancel asks the host to close; a saved
            // record is reloaded into the editors, which discards the edits.
            if (_suitHistory.is_new)
            {
                if (_onCloseThis != null)
                {
                    _onCloseThis(this, new EventArgs());
                }
            }
            else
            {
                FillSuitOtherState();
            }
        }

        private void mdcSuitOtherStateData_Load(object sender, EventArgs e)
        {
            // For a new record, focus goes to the first editable optional field, the value date
            // before the value combo.
            if (_suitHistory != null && _suitHistory.is_new)
            {
                if (!String.IsNullOrEmpty(_suitHistory.history_value_date_caption))
                {
                    dtpHistoryValueDate.Focus();
                }
                else if (!String.IsNullOrEmpty(_suitHistory.history_value_caption))
                {
                    cbHistoryValue.Focus();
                }
            }
            // Covers the parameterless constructor, where nothing was filled: with no record
            // IsModified is false and both buttons are disabled.
            btSaveHistory.Enabled = IsModified && _onAllpyState != null;
            btCancel.Enabled = IsModified;
        }
    }
}
