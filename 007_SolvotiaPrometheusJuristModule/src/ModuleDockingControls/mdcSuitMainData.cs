/*
 * Shows the header of one suit: amounts and period from the statement, the same from the court
 * decision, the current state, and the child defendants list. Data comes in through the Suit and
 * SuitService setters or FillSuitMainDataPanel; each path ends in OnReceivingdData, which clears
 * the panel, loads all states and next states from the service, and fills every section. The
 * change button opens menuState, whose Opening handler rebuilds its items from the cached next
 * states. A chosen item goes through ShowNextSuitStatePanel, which may first ask for a judicial
 * sector, then raises OnCheckNewSuitState. Nothing is shown until both suit and service are set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Описание иска: шапка документа
    /// </summary>        
    public partial class mdcSuitMainData : UserControl
    {
        #region Private

        private Suit _suit;
        private SuitService _suitService;        
        private SuitCourtDecision _courtDecision;
        private List<SuitDefendant> _suitDefendants;
        /// <summary>
        /// Private backing for the public OnDefendantesListUpdate accessor; the child list's own
        /// event is re-raised through it.
        /// </summary>
        private event EventHandler<DefendantesListUpdatingArgs> _onDefendantesListUpdate;
        private event EventHandler<EventArgs> _onCheckNewSuitState;
        /// <summary>
        /// Full state list, searched by suit_state_id and str_id. It is rebuilt on every load and
        /// is empty, not null, after a failed load.
        /// </summary>
        private List<SuitState> _allSuitStates;
        /// <summary>
        /// Target states offered in menuState. They are cached at load time, so the menu reflects
        /// the last load, not the moment of opening.
        /// </summary>
        private List<SuitState> _nextSuitStates;
        /// <summary>
        /// True when the suit's Numerator differs from its Denominator. It is set only in the Suit
        /// setter, and it locks the child list's buttons.
        /// </summary>
        private Boolean _usePart;
        #endregion

        #region Properties

        /// <summary>
        /// The setter calls ShowSuitDefendants, which reads _suit and _allSuitStates. Assign it
        /// only after Suit and SuitService have been set and loaded.
        /// </summary>
        public List<SuitDefendant> Items
        {
            get
            {
                return _suitDefendants;
            }
            set 
            {
                _suitDefendants = value;
                ShowSuitDefendants();
            }
        }
        public Suit Suit
        {
            get
            {
                return _suit;
            }
            // The child gets the suit before _usePart is recomputed. For example, Numerator 1 and
            // Denominator 2 give true; a null suit gives false. The whole panel then reloads.
            set
            {
                _suit = value;
                mdcSuitDefendants.Suit = _suit;
                _usePart = (_suit != null) ? _suit.Numerator != _suit.Denominator : false; 
                OnReceivingdData();
            }
        }
        public SuitService SuitService
        {
            get
            {
                return _suitService;
            }
            set
            {
                _suitService = value;
                mdcSuitDefendants.SuitService = _suitService;
                OnReceivingdData();
            }
        }
        public SuitCourtDecision CourtDecision
        {
            get
            {
                return _courtDecision;
            }
            // Refreshes only the decision group and the next-state cache; the statement and state
            // sections are left as they are.
            set
            {
                _courtDecision = value;
                ShowSuitPricesByCourtDecision();
            }
        }
        #endregion
        #region Private methods

        private void ShowSuitDefendants()
        {
            // Clear and Drop stay enabled only while the suit's state id is at most the id of
            // "obtained court decision". This relies on state ids rising in workflow order, and on
            // that state existing in the list.
            mdcSuitDefendants.ButtonClearEnable = _suit.SuitStateId <= _allSuitStates.Find(_st => _st.str_id == "obtained court decision").suit_state_id;
            mdcSuitDefendants.ButtonDropEnable = mdcSuitDefendants.ButtonClearEnable;
            mdcSuitDefendants.UsePart = _usePart;
            mdcSuitDefendants.Items = _suitDefendants;
            // These are applied after Items is assigned, so a suit with a part share has all four
            // buttons off. Otherwise Add and Refresh keep whatever value the child already holds.
            mdcSuitDefendants.ButtonClearEnable = (!_usePart && mdcSuitDefendants.ButtonClearEnable);
            mdcSuitDefendants.ButtonDropEnable = (!_usePart && mdcSuitDefendants.ButtonDropEnable);
            mdcSuitDefendants.ButtonAddEnable = (!_usePart && mdcSuitDefendants.ButtonAddEnable);
            mdcSuitDefendants.ButtonRefreshEnable = (!_usePart && mdcSuitDefendants.ButtonRefreshEnable);        
        }
        private void GetAllSuitStates()
        {
            // Created before the service check, so callers never see null, only a possibly empty
            // list.
            _allSuitStates = new List<SuitState>();

            if (_suitService == null)
                return;

            try
            {
                IEnumerable<SuitState> states = _suitService.GetSuitsStates(false);

                _allSuitStates.AddRange(states.ToArray());
            }
            catch (Exception ex)
            {
                // Errors are reported to the user instead of thrown, so loading goes on with an
                // empty list.
                Informant.ShowError(ex);
            }
        }
        private void GetNextSuitStates()
        {
            _nextSuitStates = new List<SuitState>();

            if (_suit == null)
                return;

            if (_suitService == null)
                return;
            
            try
            {
                IEnumerable<SuitState> states = _suitService.GetSuitNextStates(_suit.SuitId, true, -1);

                // A null result is tolerated and leaves no next states, which in turn yields an
                // empty menu.
                if (states != null)
                    _nextSuitStates.AddRange(states.ToArray());
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }
        private void OnReceivingdData()
        {
            // Clearing first means a missing suit or service leaves a blank panel with the state
            // group and button disabled.
            ClearPanel();

            if (_suitService == null)
                return;
            
            if (_suit == null)
                return;

            GetAllSuitStates();
            GetNextSuitStates();
            
            // Expects the suit's current state id to be among the loaded states.
            lbSuitState.Text = _allSuitStates.Find(s => s.suit_state_id == _suit.SuitStateId).ToString(_suit.SuitType);
            gbSuitState.BackColor = _suitService.GetBackgroundColor(_suit.IsOldSuit);
            gbSuitState.Enabled = true;

            ShowSuitPricesByStatement();
            ShowSuitPricesByCourtDecision();
            ShowSuitDefendants();

            // The state can't be changed once the service reports the document as written off.
            btnSetNewSuitState.Enabled = !_suitService.ThisDocumentIsDidWriteOff(_suit.SuitId, -1);

            // The whole control is disabled while the suit is in the "deleted" state.
            Enabled = (_allSuitStates != null) ? !(_suit.SuitStateId == _allSuitStates.Find(_s => _s.str_id == "deleted").suit_state_id) : false;
        }
        private void ShowSuitPricesByStatement()
        {
            tbDebtStartDateByStatement.Text = _suit.FirstPaymentPeriodStart.ToShortDateString();
            tbDebtEndDateByStatement.Text = _suit.FirstPaymentPeriodEnd.ToShortDateString();
            // Zero shows the placeholder. Other values use the current culture's separators, e.g.
            // 1234567.5 becomes 1,234,567.50 with comma grouping.
            tbDebtByStatement.Text = (_suit.FirstDebtSum == 0) ? "-= нет =-" : _suit.FirstDebtSum.ToString("###,###,##0.00");
            tbDutyByStatement.Text = (_suit.FirstDutySum == 0) ? "-= нет =-" : _suit.FirstDutySum.ToString("###,###,##0.00");
            tbPenaltyByStatement.Text = (_suit.FirstPenalty == 0) ? "-= нет =-" : _suit.FirstPenalty.ToString("###,###,##0.00");
        }
        private void ShowSuitPricesByCourtDecision()
        {
            // Setting CourtDecision alone also refreshes the menu's next states through this call.
            GetNextSuitStates();
            
            tbDebtStartDateByDecision.Text = "";
            tbDebtEndDateByDecision.Text = "";
            tbDebtByDecision.Text = "";
            tbDutyByDecision.Text = "";
            tbPenaltyByDecision.Text = "";
            Boolean haveCourtDecision = _courtDecision != null;
            // Docked Fill when there is no decision, so the notice covers the whole group.
            lbCourtDecisionNotFound.Dock = haveCourtDecision ? DockStyle.None : DockStyle.Fill;
            lbCourtDecisionNotFound.Text = "Нет решения";

            // Controls tagged "*" (the not-found label) are visible only without a decision, and
            // all others only with one.
            for (Int32 i = 0; i <= gbPriceByDecision.Controls.Count - 1; i++)
            {
                Control c = gbPriceByDecision.Controls[i];
                c.Visible = (c.Tag as String == "*") ? !haveCourtDecision : haveCourtDecision;
            }

            if (!haveCourtDecision)
                return;

            tbDebtStartDateByDecision.Text = _courtDecision.decision_begin_month.ToShortDateString();
            tbDebtEndDateByDecision.Text = _courtDecision.decision_end_month.ToShortDateString();
            // Amounts appear only for a decision in our favor with a non-zero value; a decision
            // against gets the placeholder even for non-zero sums. Dates are always shown.
            tbDebtByDecision.Text = (_courtDecision.decision_type.in_our_favor && _courtDecision.decision_debt != 0) ? _courtDecision.decision_debt.ToString("###,###,##0.00") : "-= нет =-";
            tbDutyByDecision.Text = (_courtDecision.decision_type.in_our_favor && _courtDecision.decision_duty != 0) ? _courtDecision.decision_duty.ToString("###,###,##0.00") : "-= нет =-";
            tbPenaltyByDecision.Text = (_courtDecision.decision_type.in_our_favor && _courtDecision.decision_penalty != 0) ? _courtDecision.decision_penalty.ToString("###,###,##0.00") : "-= нет =-";
        }
        private void ClearPanel()
        {
            // Nulling the child's items empties the defendants grid along with the text fields.
            mdcSuitDefendants.Items = null;
            tbDebtStartDateByStatement.Text = "";
            tbDebtEndDateByStatement.Text = "";
            tbDebtByStatement.Text = "";
            tbDutyByStatement.Text = "";
            tbPenaltyByStatement.Text = "";

            tbDebtStartDateByDecision.Text = "";
            tbDebtEndDateByDecision.Text = "";
            tbDebtByDecision.Text = "";
            tbDutyByDecision.Text = "";
            tbPenaltyByDecision.Text = "";

            lbSuitState.Text = "";
            gbSuitState.Enabled = false;

            btnSetNewSuitState.Enabled = false;
        }
        #endregion

        public mdcSuitMainData()
        {
            InitializeComponent();
            
            // Turns off the child list's automatic choosing of defendants, then forwards the
            // child's update event through this control.
            mdcSuitDefendants.AutoChooseAccountDefendantes = false;
            mdcSuitDefendants.OnDefendantesListUpdate += mdcSuitDefendants_OnDefendantesListUpdate;
        }
        public void FillSuitMainDataPanel(Suit suit, SuitService suitService, SuitCourtDecision suitCourtDecision, List<SuitDefendant> listSuitDefendant, 
            EventHandler<DefendantesListUpdatingArgs> onDefendantesListUpdate, EventHandler<EventArgs> onCheckNewSuitState)
        {
            // Fields are set directly instead of through the setters, so the load runs once at the
            // end instead of three times.
            _suit = suit;
            _suitService = suitService;
            _courtDecision = suitCourtDecision;
            _suitDefendants = listSuitDefendant;
            
            // Handlers are added, not replaced, so each call adds another subscription; passing
            // the same handler twice makes it fire twice.
            _onDefendantesListUpdate += onDefendantesListUpdate;
            _onCheckNewSuitState += onCheckNewSuitState;

            mdcSuitDefendants.SuitService = _suitService;
            mdcSuitDefendants.Suit = _suit;
            
            OnReceivingdData();
        }
        private void mdcSuitDefendants_OnDefendantesListUpdate(object sender, DefendantesListUpdatingArgs e)
        {
            // Re-raised with this control as sender, not the child list.
            if (_onDefendantesListUpdate != null)
                _onDefendantesListUpdate(this, e);
        }
        public event EventHandler<DefendantesListUpdatingArgs> OnDefendantesListUpdate
        {
            add { _onDefendantesListUpdate += value; }
            remove { _onDefendantesListUpdate -= value; }
        }
        public event EventHandler<EventArgs> OnCheckNewSuitState
        {
            add { _onCheckNewSuitState += value; }
            remove { _onCheckNewSuitState -= value; }
        }

        private void btnSetNewSuitState_Click(object sender, EventArgs e)
        {
            // The button's parent-relative Location is used as an offset inside the button. For a
            // button at (6,12), the menu opens at (1,2) from its top-left corner.
            Point showLocation = btnSetNewSuitState.Location;
            showLocation.X -= 5;
            showLocation.Y -= 10;
            menuState.Show(btnSetNewSuitState, showLocation);
        }
        private void NextStateMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            // Items without a tag are ignored; tagged ones carry the target SuitState.
            if (menuItem.Tag == null)
                return;

            SuitState suitState = (SuitState)menuItem.Tag;
            ShowNextSuitStatePanel(suitState);
        }

        private void ChooseJudicialSector(SuitState suitState)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // The target state rides on the temporary menu so that JudicialSectorMenuClick can
            // read it back through Owner.Tag.
            menu.Tag = suitState;

            IEnumerable<JudicialSector> rows = _suitService.GetJudicialSectors(-1, -1);
            if (rows != null && rows.Count() > 0)
            {
                foreach (JudicialSector item in rows)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem()
                                {
                                    Text = item.js_description.TrimStart(new Char[0]),
                                    Tag = item,
                                };
                    menuItem.Click += JudicialSectorMenuClick;
                    menu.Items.Add(menuItem);
                }
                
                Point showLocation = btnSetNewSuitState.Location;
                showLocation.X -= 5;
                showLocation.Y -= 10;
                menu.Show(btnSetNewSuitState, showLocation);
            }
            else
                Informant.ShowCancel(string.Format("{0}{1}{2}", "Справочник судебных участков пуст!", Environment.NewLine,
                                                "Заполните справочник судебных участков и повторите попытку."), ButtonsSet.OK);
        }
        private void JudicialSectorMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem judicialSector = (ToolStripMenuItem)sender;

            if (judicialSector.Tag == null) return;

            SuitState suitState = (SuitState)judicialSector.Owner.Tag;
            JudicialSector js = (JudicialSector)judicialSector.Tag;

            // The suit is reloaded only when the update succeeds. It is assigned to the field, so
            // the displayed panels are not refreshed here. The retry shows the sector menu again
            // if the reloaded suit still has CourtDepartmentId ≤ 0.
            if (_suitService.UpdateSuitAttributeValue(_suit.SuitId, "judicial sector", js.js_id.ToString()))
            {
                _suit = _suitService.GetSuit(_suit.SuitId);
                ShowNextSuitStatePanel(suitState);
            }
        }

        private void ShowNextSuitStatePanel(SuitState suitState)
        {
            // A sector is required only when the suit has no court department (id ≤ 0) and the
            // target is "documents ready" or "documents in court".
            if (_suit != null)
                if (_suit.CourtDepartmentId <= 0)
                    if (suitState.str_id == "documents ready" || suitState.str_id == "documents in court")
                    {
                        ChooseJudicialSector(suitState);
                        return;
                    }

            // The target SuitState is passed as sender with empty args, so handlers must cast
            // sender to read it.
            if (_onCheckNewSuitState != null)
                _onCheckNewSuitState(suitState, new EventArgs());
        }

        private void menuState_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilt on every opening, so stale items and their click handlers don't pile up.
            menuState.Items.Clear();

            if (_nextSuitStates == null) return;
            
            foreach (SuitState suitState in _nextSuitStates)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem()
                                                {
                                                    Text = suitState.description,
                                                    Tag = suitState,
                                                };
                menuItem.Click += NextStateMenuClick;
                menuState.Items.Add(menuItem);
            }
	    SuitState currentState = _allSuitStates.Find(_s => _s.suit_state_id == _suit.SuitStateId);

            // Every state other than "created" and "deleted" gets a cancel item. Its flag is set
            // on the shared object in _allSuitStates and stays there until the next load.
            if (currentState.str_id != "created" && currentState.str_id != "deleted")
            {
                currentState.for_return_prior = true;
                ToolStripMenuItem menuItem = new ToolStripMenuItem()
                                                {
                                                    Text = "Отменить текущее состояние",
                                                    Tag = currentState,
                                                };
                menuItem.ForeColor = Color.DarkRed;
                menuItem.Click += NextStateMenuClick;
                menuState.Items.Add(menuItem);
            }
	    
    	    // Cancels opening when there are no items, so an empty menu never appears.
    	    e.Cancel = (menuState.Items.Count == 0);
        }
    }
}
