/*
 * Shows one debtor's account and lets the user build a court claim from a contiguous run of debt
 * months. FillFormControls stores the given Debtor in _debtor and reloads four areas, all fetched
 * through _presenter: the debt periods, the claim history, the responsible-tenant history and the
 * registration history. A click in lvDebtPeriods goes first through ItemCheck, which moves the
 * _nFirst/_nLast bounds, then through ItemChecked, which re-checks the whole range, totals its
 * debt into _debtPeriod and enables the create button. Checked people become defendants, and a
 * check in one person list is copied to the same person in the other. The create menu packs
 * _debtor, _debtPeriod and the defendants for the presenter.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using System.Drawing;

using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

using BrightIdeasSoftware;

namespace Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView
{
    [SmartPart]
    public partial class DebtorDetailsView : PrometheusView, IDebtorDetailsView
    {
        #region Private
        /// <summary>
        /// Shared state: _debtor is the account shown and is changed by CreateSuit, _debtPeriod is
        /// the month range built by lvDebtPeriods_ItemChecked, and _wSuit follows the selected row
        /// in dlvWSuits.
        /// </summary>
        Debtor _debtor = null;
        DebtPeriod _debtPeriod = null;
        WSuit _wSuit = null;

        /// <summary>
        /// Set by lvDebtPeriods_ItemCheck when a user click starts being turned into a range, and
        /// cleared at the end of lvDebtPeriods_ItemChecked. While it is true, further ItemCheck
        /// events, including those raised by re-checking the range, return at once.
        /// </summary>
        bool _bCheck = false;

        /// <summary>
        /// Inclusive indices into lvDebtPeriods.Items of the first and last month of the selection.
        /// A value of -1 in both means nothing is selected.
        /// </summary>
        int _nFirst =  -1;
        int _nLast = -1;

        #endregion

        /// <summary>
        /// Every data load and action goes through this presenter, so it must be injected before
        /// OnLoad runs.
        /// </summary>
        private DebtorDetailsViewPresenter _presenter;

        #region Public
        public DebtorDetailsView()
        {
            InitializeComponent();
        }
        #endregion


        /// <summary>
        /// The [CreateNew] attribute makes the injector build a new presenter. The setter also
        /// gives the presenter its back-reference to this view.
        /// </summary>
        [CreateNew]
        public DebtorDetailsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #region Events
        /// <summary>
        /// The presenter is told the view is ready before the base load runs. The view title is
        /// taken from the label text.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lblTitle.Text;

        }
        #endregion

        /// <summary>
        /// Entry point for showing a debtor, also used by btRefresh_Click with the same _debtor to
        /// query everything again. The header fields are filled before the four lists are reloaded.
        /// </summary>
        public void FillFormControls(Debtor debtor)
        {
            _debtor = debtor;

            FillFormControls();

            LoadDebtPeriods();
            LoadAccountSuitHistory();
            LoadAccountOwnersHistory();
            LoadAccountRegistrationsHistory();
        }

        private void FillFormControls()
        {
            tbxAccount.Text = _debtor.AccountFormatted;
            tbServiceGroupName.Text = _debtor.ServiceGroupName;
            tbxAddress.Text = _debtor.Address;
        }

        /// <summary>
        /// Each row keeps its DebtPeriod in Tag, because lvDebtPeriods_ItemChecked reads the range
        /// bounds and debts back from there. The month name is formatted with "MMMM yyyy" and the
        /// debt with "C" in the current culture.
        /// </summary>
        private void LoadDebtPeriods()
        {
            var periods = _presenter.GetDebtPeriods(_debtor);

            lvDebtPeriods.Items.Clear();

            foreach (DebtPeriod p in periods)
            {
                ListViewItem item = lvDebtPeriods.Items.Add(
                    new ListViewItem(new string[] { p.Start.ToString("MMMM yyyy"), p.Debt.ToString("C") }));

                item.Tag = p;
            }

            // Checkboxes are set again after reload. The selection, the label text and the action
            // buttons are reset here.
            lvDebtPeriods.CheckBoxes = true;
            lblNewSuitInfo.Text = string.Empty;
            _nFirst = _nLast = -1;
            _bCheck = false;
            _debtPeriod = null;
            btnCreateSuit.Enabled = false;
            btnClear.Enabled = false;
        }

        /// <summary>
        /// Clears _wSuit first, so a stale selection from the previous list never survives a
        /// reload.
        /// </summary>
        private void LoadAccountSuitHistory()
        {
            _wSuit = null;
            if (_debtor == null) return;

            // The radio buttons choose the set: prepared claims that were deleted when
            // rbDeletedSuits is checked, working claims otherwise.
            List<WSuit> swatsSuits = _presenter.GetSuitHistoryForAccount(_debtor, rbDeletedSuits.Checked);

            dlvWSuits.BeginUpdate();
            dlvWSuits.Items.Clear();
            dlvWSuits.Objects = swatsSuits;
            dlvWSuits.EndUpdate();
        }

        /// <summary>
        /// Both radio buttons are wired here, so any change of choice reloads the claim history.
        /// </summary>
        private void rbSuitType_CheckedChanged(object sender, EventArgs e)
        {
            LoadAccountSuitHistory();
        }

        private void LoadAccountOwnersHistory()
        {
            if (_debtor == null)
                return;
            List<AccountOwner> owners =  _presenter.GetAccountOwnersHistory(_debtor.AccountId);            

            dlvAccountOwners.BeginUpdate();
            dlvAccountOwners.Items.Clear();
            dlvAccountOwners.Objects = owners;
            dlvAccountOwners.EndUpdate();
        }

        private void LoadAccountRegistrationsHistory()
        {
            if (_debtor == null)
                return;
            List<AccountRegistration> regs = _presenter.GetAccountRegistrationsHistory(_debtor.AccountId);
            
            dlvRegistrations.BeginUpdate();
            dlvRegistrations.Items.Clear();
            dlvRegistrations.Objects = regs;
            dlvRegistrations.EndUpdate();
        }

        /// <summary>
        /// Collects defendants from checked rows only. Rows in the Indeterminate state, which
        /// dlv_ItemCheck and the FormatRow handlers use for people who cannot be chosen, are
        /// excluded by the CheckState test. Owners are taken first, then registrations.
        /// </summary>
        private List<SuitDefendant> GetSuitDefendants()
        {
            var defendants = new List<SuitDefendant>();

            foreach (OLVListItem item in dlvAccountOwners.CheckedItems)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    PhysicalPerson pp = item.RowObject as PhysicalPerson;
                    if (pp == null) continue;
                    var defendant = _presenter.GetAccountDefendantByPhysicalPerson(_debtor, pp.Id);

                    if (defendant == null) continue;
                    defendant.is_manual = true;
                    defendants.Add(defendant);
                }
            }

            foreach (OLVListItem item in dlvRegistrations.CheckedItems)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    var _pp = item.RowObject as PhysicalPerson;
                    if (_pp == null) continue;
                    // A person checked in both lists is added once, because Ids already taken from
                    // the owner list are skipped here.
                    if (defendants.Exists(sd => sd.Id == _pp.Id)) continue;

                    var defendant = _presenter.GetAccountDefendantByPhysicalPerson(_debtor, _pp.Id);
                    if (defendant == null) continue;
                    defendant.is_manual = true;
                    defendants.Add(defendant);

                }
            }

            return defendants;
        }

        /// <summary>
        /// Needs _debtPeriod to be set, which lvDebtPeriods_ItemChecked does once a range is
        /// chosen. The range is copied into _debtor, so the shared Debtor keeps the last chosen
        /// period afterwards.
        /// </summary>
        private void CreateSuit(string suitType)
        {
            _debtor.PaymentPeriodStart = _debtPeriod.Start;
            _debtor.PaymentPeriodEnd = _debtPeriod.End;
            _debtor.DebtMonthCount = _debtPeriod.DebtMonthCount;
            _debtor.DebtSum = _debtPeriod.Debt;

            var sw = new NoWastedDebtPeriod();
            sw.debtor = _debtor;
            // Only the exact text "suit statement" gives estPleaStatement. Any other text gives
            // estWritStatement.
            sw.suit_type = (suitType == "suit statement") ? ESuitType.estPleaStatement : ESuitType.estWritStatement;
            sw.first_month = _debtor.PaymentPeriodStart;
            sw.last_month = _debtor.PaymentPeriodEnd;
            sw.Defendantes = GetSuitDefendants();
            sw.debt_sum = _debtor.DebtSum;

            sw.heating_debt = _debtPeriod.HeatingDebt;
            sw.hot_water_debt = _debtPeriod.HotWaterDebt;
            // The penalty is calculated for the chosen months up to the current moment, so the
            // same range can give a different penalty on another day.
            sw.penalty = _presenter.SuitService.GetCalculatePenalty(_debtor.AccountId, _debtor.ServiceGroupId,
                _debtor.PaymentPeriodStart, _debtor.PaymentPeriodEnd, DateTime.Now);

            _presenter.OpenCreateSuitManualView(sw);
        }
        /// <summary>
        /// True only for a PhysicalPerson whose DeathDate is later than now. Any other object gives
        /// false.
        /// </summary>
        private bool ValidateCheck(object physicalPerson)
        {
            bool isOk = false;

            if (physicalPerson is PhysicalPerson)
            {
                PhysicalPerson p = (physicalPerson as PhysicalPerson);
                isOk = p.DeathDate > DateTime.Now;
            }
            return isOk;
        }

        /// <summary>
        /// Runs before a person row's check state changes. A person who fails ValidateCheck is
        /// forced to Indeterminate whatever state was requested, so that row can never become
        /// Checked.
        /// </summary>
        private void dlv_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var olvItem = ((sender as ObjectListView).Items[e.Index] as OLVListItem);
            if (olvItem == null)
                return;

            var p = (olvItem.RowObject as PhysicalPerson);
            if (p == null)
                return;

            if (!ValidateCheck(p))
                e.NewValue = CheckState.Indeterminate;
        }

        /// <summary>
        /// Looks for the first row in _dlv whose PhysicalPerson has the same Id as _p and gives it
        /// the state _cs. Rows with no person are skipped. A null list or a null person does
        /// nothing.
        /// </summary>
        private void CopyPhysicalPersonCheckState(ObjectListView _dlv, PhysicalPerson _p, CheckState _cs)
        {
            if (_dlv == null)
                return;
            if (_p == null)  return;            

            foreach (OLVListItem item in _dlv.Items)
            {
                var p = (item.RowObject as PhysicalPerson);
                if (p != null)
                {
                    if (p.Id == _p.Id)
                    {
                        item.CheckState = _cs;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the two person lists in step. A check change in the registrations list is copied
        /// to the owners list, and any other sender is copied to the registrations list; the lists
        /// are told apart by control Name.
        /// </summary>
        private void dlv_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var dlv = (sender as ObjectListView);
            if (dlv == null)
                return;

            var olvItem = (dlv.Items[e.Item.Index] as OLVListItem);
            if (olvItem == null)
                return;

            var p = (olvItem.RowObject as PhysicalPerson);
            if (p == null)
                return;

            CopyPhysicalPersonCheckState((dlv.Name == dlvRegistrations.Name) ? dlvAccountOwners : dlvRegistrations, p, olvItem.CheckState);
        }



        #region Events

        private void menuitemCreateSuit_Click(object sender, EventArgs e)
        {
            CreateSuit("suit statement");
        }

        private void menuitemCreateWrit_Click(object sender, EventArgs e)
        {
            CreateSuit("writ statement");
        }
        /// <summary>
        /// The button opens its context menu at its own bottom-right corner. The choice between the
        /// two kinds of claim is made there.
        /// </summary>
        private void btnCreateSuit_Click(object sender, EventArgs e)
        {
            btnCreateSuit.ContextMenuStrip.Show(btnCreateSuit, new Point(btnCreateSuit.Width, btnCreateSuit.Height));            
        }

        /// <summary>
        /// Switches the workspace back to the debtor list view before hiding this view.
        /// </summary>
        private void btReturn_Click(object sender, EventArgs e)
        {
            _presenter.SwitchContent(ViewNames.ViewId("DebtorsView|Список должников"));
            HideView();
        }
        
        private void btRefresh_Click(object sender, EventArgs e)
        {
            FillFormControls(_debtor);
        }

        /// <summary>
        /// The row background comes from the suit service, based only on the suit_is_old flag.
        /// </summary>
        private void dlvWSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            var swSuit = (e.Item.RowObject as WSuit);
            if (swSuit == null) return;

            e.Item.BackColor = _presenter.SuitService.GetBackgroundColor(swSuit.suit_is_old);
        }

        /// <summary>
        /// For the three balance columns, the text colour is chosen by the suit service from that
        /// balance. For example, a cell in the suit_duty_balance column is coloured from
        /// swSuit.suit_duty_balance.
        /// </summary>
        private void dlvWSuits_FormatCell(object sender, FormatCellEventArgs e)
        {
            if ((e.ColumnIndex == suit_debt_balance.Index) || (e.ColumnIndex == suit_duty_balance.Index) ||
                (e.ColumnIndex == suit_penalty_balance.Index))
            {
                var swSuit = (e.Model as WSuit);
                if (swSuit == null) return;

                decimal debtBalance = (e.ColumnIndex == suit_debt_balance.Index) ? swSuit.suit_debt_balance :
                    (e.ColumnIndex == suit_duty_balance.Index) ? swSuit.suit_duty_balance : swSuit.suit_penalty_balance;
                e.SubItem.ForeColor = _presenter.SuitService.GetForeColor(debtBalance);
            }
            

            // Cells in any column whose trimmed text is exactly one of these literals, or the
            // amount "0,00", are shown empty.
            string s = e.SubItem.Text;
            s = s.Trim();
            if (s == "01.01.0001" || s == "01.01.1982" || s == "01.01.1900" || s == "01.01.3001" || s == "0,00")
                 e.SubItem.Text = "";
            // The end-month cell of the first row is always drawn yellow on navy, whatever the
            // sort order.
            if( ( e.ColumnIndex == suit_period_end.Index) && ( e.RowIndex == 0))
            {
                e.SubItem.BackColor = Color.Navy;
                e.SubItem.ForeColor = Color.Yellow;
            }
        }

        private void dlvWSuits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dlvWSuits.SelectedItem == null)
            {
                _wSuit = null;
                return;
            }

            _wSuit = (dlvWSuits.SelectedItem.RowObject as WSuit);
        }        

        /// <summary>
        /// Completes the range change begun in lvDebtPeriods_ItemCheck. If nothing is checked, or
        /// the click was not marked by _bCheck, or a bound is -1, the selection, label and buttons
        /// are reset.
        /// </summary>
        private void lvDebtPeriods_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (lvDebtPeriods.CheckedItems.Count == 0 || !_bCheck || _nFirst < 0 || _nLast < 0)
            {
                lblNewSuitInfo.Text = string.Empty;
                btnCreateSuit.Enabled = false;
                btnClear.Enabled = false;
                _nFirst = _nLast = -1;
                return;
            }
            
            decimal fDebt = 0;
            // Months are counted inclusively. For example, _nFirst = 3 and _nLast = 6 gives nMonth
            // = 4.
            int nMonth =  _nLast - _nFirst + 1;
            DebtPeriod _firstForm = lvDebtPeriods.Items[_nFirst].Tag as DebtPeriod;
            DebtPeriod _laststForm = lvDebtPeriods.Items[_nLast].Tag as DebtPeriod;
            // Every item inside the bounds is checked and every item outside them unchecked, which
            // fills any gap the user left. Only the debts of the checked items are summed into
            // fDebt.
            foreach (ListViewItem item in lvDebtPeriods.Items)
            {
                item.Checked = (item.Index >= _nFirst) && (item.Index <= _nLast);
                if (item.Checked)
                {
                    DebtPeriod _dp = item.Tag as DebtPeriod;
                    if (_dp != null)
                        fDebt = fDebt + (Convert.ToInt32(item.Checked)) * _dp.Debt;
                }
            }

            if ((_firstForm != null) && (_laststForm != null))
            {
                _debtPeriod = new DebtPeriod
                {
                    Start = _firstForm.Start,
                    End = _laststForm.End,
                    Debt = fDebt,
                    DebtMonthCount = nMonth
                };

            }

            // Both buttons are enabled only for a range of at least one month with a positive
            // total debt.
            if (nMonth>0 && fDebt>0)
            {
                btnCreateSuit.Enabled = true;
                btnClear.Enabled = true;
            }
            

            lblNewSuitInfo.Text = _debtPeriod.ToString();
            // Clearing the flag here ends the click, so the next user click is processed by
            // lvDebtPeriods_ItemCheck again.
            _bCheck = false;
        }

        /// <summary>
        /// Turns a click at e.Index into new bounds before the item's state changes; the
        /// re-checking is left to lvDebtPeriods_ItemChecked. Starting empty, a click at 3 gives
        /// 3..3, then a click at 6 gives 3..6, and then a click at 1 gives 1..6.
        /// </summary>
        private void lvDebtPeriods_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Ignores clicks while a range change is in progress, including the ones raised when
            // lvDebtPeriods_ItemChecked re-checks items.
            if (_bCheck) return;
            _bCheck = true;

            // The midpoint decides which bound moves for a click inside the range. With no range
            // (-1..-1) the midpoint is -1, so the clicked index is used instead.
            double center = _nFirst + 0.5 * (_nLast - _nFirst);
            if (center < 0)
                center = e.Index;

            // Unchecking the only selected month empties the range. The flag is cleared, so
            // lvDebtPeriods_ItemChecked then does its reset.
            if ((_nFirst == _nLast) && (_nFirst == e.Index))
            {
                _nFirst = _nLast = -1;
                _bCheck = false;
                return;
            }
            
            // Clicking an end of the range shrinks it by one. For example, a click at 1 on 1..6
            // gives 2..6.
            if (_nFirst == e.Index)
            {
                _nFirst++;
                return;
            }
            if (_nLast == e.Index)
            {
                _nLast--;
                return;
            }
            // A click before the midpoint moves the first bound, and any other click moves the
            // last bound. For example, on 2..6 the midpoint is 4: a click at 5 gives 2..5, and a
            // click at 8 gives 2..8.
            if ((_nFirst == -1) || (e.Index < _nLast))
            {
                if (e.Index <= center)
                {
                    _nFirst = e.Index;
                    if (_nLast == -1) _nLast = _nFirst;
                    return;
                }
            }
            _nLast = e.Index;
        }

        /// <summary>
        /// Unchecks every month. Each change raises ItemCheck and ItemChecked, which may also clear
        /// _nFirst and _nLast.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvDebtPeriods.Items)
                item.Checked = false;

            _debtPeriod = null;
            btnCreateSuit.Enabled = false;
            btnClear.Enabled = false;
            lblNewSuitInfo.Text = string.Empty;
        }

        /// <summary>
        /// Owners who fail the death-date test are greyed out and set to Indeterminate, which keeps
        /// them out of GetSuitDefendants. The first row is highlighted only if that owner passes
        /// the test.
        /// </summary>
        private void dlvAccountOwners_FormatRow(object sender, FormatRowEventArgs e)
        {
            var p = (e.Item.RowObject as AccountOwner);
            if (p == null) return;

            if (p.DeathDate <= DateTime.Now)
            {
                e.Item.CheckState = CheckState.Indeterminate;
                foreach (ListViewItem.ListViewSubItem s in e.Item.SubItems)
                    s.ForeColor = Color.Gray;
                return;
            }

            if (e.RowIndex == 0)
            {
                e.Item.BackColor = Color.LightCyan;
                foreach (ListViewItem.ListViewSubItem s in e.Item.SubItems)
                    s.ForeColor = Color.Navy;
            }
        }

        /// <summary>
        /// Blanks the from and to date cells when their text is exactly one of these literals. The
        /// registration list does the same in its own handler.
        /// </summary>
        private void dlvAccountOwners_FormatCell(object sender, FormatCellEventArgs e)
        {
            if ((e.ColumnIndex == colOwnerFrom.Index) || (e.ColumnIndex == colOwnerTo.Index))
            {
                string s = e.SubItem.Text;
                s = s.Trim();
                if (s == "01.01.0001" || s == "01.01.1900" || s == "01.01.3001")
                    e.SubItem.Text = string.Empty;
            }
        }

        private void dlvRegistrations_FormatCell(object sender, FormatCellEventArgs e)
        {
            if ((e.ColumnIndex == colRegFrom.Index) || (e.ColumnIndex == colRegTo.Index))
            {
                string s = e.SubItem.Text;
                s = s.Trim();
                if (s == "01.01.0001" || s == "01.01.1900" || s == "01.01.3001")
                    e.SubItem.Text = string.Empty;
            }
        }

        /// <summary>
        /// Greys out registrations whose person fails the death-date test and sets them to
        /// Indeterminate, just as the owner list does, but without highlighting the first row.
        /// </summary>
        private void dlvRegistrations_FormatRow(object sender, FormatRowEventArgs e)
        {
            var p = (e.Item.RowObject as AccountRegistration);
            if (p == null) return;

            if (p.DeathDate <= DateTime.Now)
            {
                e.Item.CheckState = CheckState.Indeterminate;
                foreach (ListViewItem.ListViewSubItem s in e.Item.SubItems)
                    s.ForeColor = Color.Gray;
                return;
            }
        }

        #endregion


    }
}
