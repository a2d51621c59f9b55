/*
 * Lets a user pick a suit in an embedded suit list, see the payments for that suit's account and
 * service group, and link part of a selected payment to the suit or remove an existing link. The
 * injected presenter holds the selected suit and does all data access; this view only binds lists,
 * validates input and redraws. A suit selection reaches the view through ShowDebtPayments and
 * OpenAValid, while scope checkbox changes restart a 300 ms timer whose tick reloads the payments.
 * Every change of list or selection ends in UpdateControlPanel, which recomputes the link panel
 * from the presenter's current suit and the selected payment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using JB = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Common = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.JuristModule.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView
{
    [SmartPart]
    public partial class Payment2SuitLinkView : PrometheusView, IPayment2SuitLinkView, IAdvancedView
    {
        #region Переменные

        /// <summary>
        /// Decoration that runs the latest fading hint; kept so ShowDebtPayments can stop it before
        /// a reload starts a new one.
        /// </summary>
        private Infrastructure.Library.UI.AnimatedDecoration _listAnimation;
        /// <summary>
        /// Suit list embedded in wsSuits; looked up in the work item by a key that includes this
        /// view's Name, so a view with the same Name reuses the existing list instead of building a
        /// second one.
        /// </summary>
        private Infrastructure.UI.Views.SuitListView.SuitListView _suitListView;
        /// <summary>
        /// Set through the injected Presenter property before OnLoad runs; every data call and the
        /// selected suit come from it.
        /// </summary>
        private Payment2SuitLinkViewPresenter _presenter;

        #endregion Переменные

        #region Конструкторы

        /// <summary>
        /// Only builds the controls; the presenter arrives later through the Presenter setter, so
        /// no presenter-dependent work may happen here.
        /// </summary>
        public Payment2SuitLinkView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before base.OnLoad and before the suit list is wired, so
            // its DefaultSourceId and WorkItem are usable in the lines below.
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = lblTitle.Text = "Привязка оплат к искам";

            var suitlistViewKey = String.Format("{0}#{1}", "SuitListView|Единый реестр исков", Name);
            _suitListView = _presenter.WorkItem.Items.Get<Infrastructure.UI.Views.SuitListView.SuitListView>(suitlistViewKey) ??
                            _presenter.WorkItem.Items.AddNew<Infrastructure.UI.Views.SuitListView.SuitListView>(suitlistViewKey);
            _suitListView.OnAfterHideView += _suitListView_OnAfterHideView;
            _suitListView.SetSource(_presenter.DefaultSourceId);
            // Row selection and list updates in the suit list are routed straight to the
            // presenter, which then calls back into this view.
            _suitListView.AddHandlerRowSelect(_presenter.OnSuitListItemSelected);
            _suitListView.AddHandlerListUpdate(_presenter.OnSuitListUpdate);

            _suitListView.dockTabsVisible = false;

            // Tags must be boxed Int64 values: GetCheckedItems unboxes them with an (Int64) cast,
            // which would throw if a tag held an int.
            _chbScope_1.Tag = 1L;
            _chbScope_2.Tag = 2L;
            _chbScope_4.Tag = 4L;

            _chbScope_1.FlatAppearance.CheckedBackColor = Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colCheckBoxCheckedBackColor;
            _chbScope_2.FlatAppearance.CheckedBackColor = Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colCheckBoxCheckedBackColor;
            _chbScope_4.FlatAppearance.CheckedBackColor = Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colCheckBoxCheckedBackColor;

            wsSuits.Show(_suitListView);

            // Starts with an empty, disabled link panel until a suit and a payment are chosen.
            ClearInfoPanel();
        }

        /// <summary>
        /// Shared handler for the three scope toggle buttons: recolours the toggled button and
        /// restarts the reload timer instead of reloading at once.
        /// </summary>
        private void btTrType_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is CheckBox)
            {
                CheckBox cb = (CheckBox) sender;
                cb.ForeColor = (cb.Checked)
                    ? Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colCheckBoxCheckedForeColor
                    : Infrastructure.Interface.BusinessEntities.Admin.InformantColor.colForeDefault;
            }
            RunTmGet();
        }

        /// <summary>
        /// Turning the timer off and on restarts its 300 ms countdown, so several quick toggles
        /// produce a single reload 300 ms after the last one.
        /// </summary>
        private void RunTmGet()
        {
            tmGet.Enabled = false;
            tmGet.Enabled = true;
        }

        /// <summary>
        /// Checking or unchecking the master box enables or disables the three scope buttons and
        /// clears them all.
        /// </summary>
        private void _chbScope_CheckedChanged(object sender, EventArgs e)
        {
            bool isScopeChecked = ((CheckBox) sender).Checked;
            // The timer is stopped while the buttons are reset, because each Checked change fires
            // btTrType_CheckedChanged; it is re-enabled at the end so one reload follows.
            tmGet.Enabled = false;
            _chbScope_1.Enabled = _chbScope_2.Enabled = _chbScope_4.Enabled = isScopeChecked;
            _chbScope_1.Checked = _chbScope_2.Checked = _chbScope_4.Checked = false;
            tmGet.Enabled = true;
        }

        /// <summary>
        /// Builds the scope filter sent to the presenter from the tags of checked buttons, e.g.
        /// buttons 1 and 4 checked gives [1, 4]. With none checked it returns a single value: [0]
        /// when the master box is checked, [-1] when it is not.
        /// </summary>
        private Int64[] GetCheckedItems(CheckBox[] items)
        {
            Int64[] ids = null;
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Checked)
                {
                    var checkedId = (Int64) items[i].Tag;
                    ids = _presenter.ArrayAppend(ids, checkedId);
                }
            }
            return ids ?? new Int64[] {(_chbScope.Checked) ? 0 : -1};
        }

        /// <summary>
        /// Disabling the timer first makes each tick fire once; the reload runs without the "linked
        /// payments" hint.
        /// </summary>
        private void tmGet_Tick(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            if (_presenter.SelectedSuit != null)
                ShowDebtPaymentsByAccount(_presenter.SelectedSuit.AccountId, _presenter.SelectedSuit.ServiceGroupId, false);
        }

        /// <summary>
        /// When the suit list hides itself it is shown again in the workspace, and this view hides
        /// as well.
        /// </summary>
        private void _suitListView_OnAfterHideView(object sender, EventArgs e)
        {
            wsSuits.Show(_suitListView);
            HideView();
        }

        public void onActivate()
        {
        }

        /// <summary>
        /// Empties the payments list and resets the scope filter for an existing suit; OpenAValid
        /// re-enables the timer, so a reload follows if a suit is still selected.
        /// </summary>
        public void ClearPaymentsList()
        {
            dlvPayments.ClearObjects();
            OpenAValid(true);
            UpdateControlPanel();
        }

        /// <summary>
        /// Rebinds a copy of the current rows so every row is formatted again (for example its
        /// colour after a link change) and restores the previous selection by index.
        /// </summary>
        public void RepaintPayments()
        {
            if (dlvPayments.Objects != null)
            {
                var objects = new List<DebPayment>();
                var curIndex = dlvPayments.SelectedIndex;
                // A copy is taken because ClearObjects empties the list the control is bound to.
                objects.AddRange(((List<DebPayment>) dlvPayments.Objects).ToArray());
                dlvPayments.BeginUpdate();
                dlvPayments.ClearObjects();
                dlvPayments.Objects = objects;
                dlvPayments.EndUpdate();
                if (curIndex >= 0)
                {
                    dlvPayments.Select();
                    dlvPayments.Focus();
                    dlvPayments.SelectedIndex = curIndex;
                    dlvPayments.TopItem = dlvPayments.Items[dlvPayments.SelectedIndex];
                    dlvPayments.Items[dlvPayments.SelectedIndex].Selected = true;
                    dlvPayments.Items[dlvPayments.SelectedIndex].Focused = true;
                }
                UpdateControlPanel();
            }
        }

        /// <summary>
        /// Entry point for a newly selected suit: stops any running hint, reloads the payments and
        /// shows the hint if any of them is linked to a suit.
        /// </summary>
        public void ShowDebtPayments(Int64 accountId, Int64 serviceGroupId)
        {
            if (_listAnimation != null) _listAnimation.Animation.Stop();
            ShowDebtPaymentsByAccount(accountId, serviceGroupId, true);
        }

        /// <summary>
        /// Sets up the scope filter for a suit. For a new suit (false) the master box is checked
        /// and locked with the penalty and expenses buttons checked and the first button off; for
        /// an existing suit whose master box is already checked the current choice is kept.
        /// </summary>
        public void OpenAValid(bool IsOldSuit)
        {
            tmGet.Enabled = false;
            // Setting _chbScope.Checked here may fire _chbScope_CheckedChanged, which clears all
            // three buttons before the next lines set them again.
            if (!_chbScope.Checked || !IsOldSuit)
            {
                _chbScope.Checked = !IsOldSuit;
                _chbScope_1.Checked = IsOldSuit && _chbScope_1.Checked;
                _chbScope_2.Checked = !IsOldSuit || _chbScope_1.Checked;
                _chbScope_4.Checked = !IsOldSuit || _chbScope_1.Checked;
            }
            _chbScope.Enabled = IsOldSuit;
            // The first scope button can only be used when the master box is both enabled and
            // checked, i.e. only for an existing suit with the filter on.
            _chbScope_1.Enabled = _chbScope.Enabled && _chbScope.Checked;
            tmGet.Enabled = true;
        }

        /// <summary>
        /// Reloads the payments for an account and service group with the current scope filter. The
        /// presenter decides through showPayment whether the rows are bound; the hint scan still
        /// walks the returned list either way.
        /// </summary>
        private void ShowDebtPaymentsByAccount(Int64 accountId, Int64 serviceGroupId, bool showSuitsHint)
        {
            Cursor.Current = Cursors.WaitCursor;
            dlvPayments.BeginUpdate();
            dlvPayments.ClearObjects();
            bool showPayment;
            var trs = _presenter.GetPaymentsListForSelectedSuit(accountId, serviceGroupId, GetCheckedItems(new[] { _chbScope_1, _chbScope_2, _chbScope_4 }), out showPayment);
            if (showPayment)
                dlvPayments.Objects = trs;
            dlvPayments.EndUpdate();

            Cursor.Current = Cursors.Default;
            // The hint is shown at most once per reload, for the first payment that has any suit
            // ids.
            if (showSuitsHint)
                foreach (var transaction in trs)
                    if (!string.IsNullOrEmpty(transaction.suit_ids))
                    {
                        ShowAnimatedHint(dlvPayments, "Есть платежи, привязанные к искам");
                        break;
                    }
            // Clearing the list drops the selection, so the link panel is rebuilt afterwards.
            UpdateControlPanel();
        }

        /// <summary>
        /// Resets the link panel to empty and disabled; UpdateControlPanel always starts from this
        /// state.
        /// </summary>
        private void ClearInfoPanel()
        {
            numPartAmount.Value = 0;
            labelLinkedAmount.Text = String.Empty;
            labelLinkedAmountDuty.Text = String.Empty;
            labelLinkedAmountPenalty.Text = String.Empty;
            numPartAmount.Enabled = false;
            btnLinkTransactionToSuit.Enabled = false;
            btnRemovePaymentLink.Enabled = false;
            cbSuitFio.Items.Clear();
            cbSuitFio.Enabled = false;
        }

        /// <summary>
        /// Fills the payer box from the presenter's suit defendants. Items are added in list order,
        /// so an index found in suitDefendants is also the combo index; it relies on ClearInfoPanel
        /// having emptied the combo first.
        /// </summary>
        private void FillDefendants(Int64 physicalpersonId)
        {
            var suitDefendants = _presenter.GetSuitDefendants();
            if (suitDefendants != null && suitDefendants.Count > 0)
            {
                foreach (var suitDefendant in suitDefendants)
                {
                    cbSuitFio.Items.Add(new Common.PhysicalPerson(suitDefendant));
                }

                // Prefers the payment's own person, then the owner, then the first entry; e.g. no
                // match and no owner selects index 0.
                int selIndex = suitDefendants.FindIndex(_i => _i.Id.Equals(physicalpersonId));
                if (selIndex < 0)
                    selIndex = suitDefendants.FindIndex(_i => _i.is_owner);
                cbSuitFio.SelectedIndex = (selIndex < 0) ? 0 : selIndex;
                cbSuitFio.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the link panel: suit totals whenever a suit is selected, and the amount, payer
        /// and buttons only when a payment row is selected too.
        /// </summary>
        private void UpdateControlPanel()
        {
            ClearInfoPanel();

            if (_presenter.SelectedSuit == null) return;
            // The three totals are the presenter's linked amounts for the "debt", "duty" and
            // "penalty" keys, formatted as currency.
            labelLinkedAmount.Text = _presenter.GetLinkedOverheadsPaymentsAmount("debt").ToString("C");
            labelLinkedAmountDuty.Text = _presenter.GetLinkedOverheadsPaymentsAmount("duty").ToString("C");
            // The caption is reset on every call because a scope-4 payment replaces it with its
            // service name below.
            label4.Text = "Привязано оплат накладных на сумму:";
            labelLinkedAmountPenalty.Text = _presenter.GetLinkedOverheadsPaymentsAmount("penalty").ToString("C");
            if (dlvPayments.SelectedItem == null) return;
            var transaction = (JB.DebPayment) dlvPayments.SelectedItem.RowObject;
            if (transaction == null) return;
            FillDefendants(transaction.physicalperson_id);
            if (transaction.scopeid_id.Equals(4L))
                label4.Text = String.Format("Привязано «{0}» на сумму:", transaction.service_name);
            // Each scope maps to its own suit balance: scope 1 the main balance, scope 2 the
            // penalty balance, scope 4 the expense balance for the payment's service; any other
            // scope gets 0.
            var partAmount = _presenter.GetLinkedPaymentsAmount(transaction);
            decimal suitMaxAmount =
                (transaction.scopeid_id.Equals(1L)) ? _presenter.SelectedSuit.Balance :
                (transaction.scopeid_id.Equals(2L)) ? _presenter.SelectedSuit.penalty_balance :
                (transaction.scopeid_id.Equals(4L)) ? _presenter.GetSuitOverheadBalance(transaction.service_id) : 0;
            // Proposes the smaller of the payment's free amount and that balance, e.g. free 1500
            // and balance 1200 gives 1200.
            numPartAmount.Value = Math.Min(transaction.free_amount, (transaction.scopeid_id.Equals(4L)) ? suitMaxAmount : suitMaxAmount);
            // Linking is allowed only for a positive proposed amount, a transaction type other
            // than 2, and a payment date strictly after the suit's scan date (for a new suit) or
            // after the presenter's BegOfMonth of that date (for an existing suit).
            numPartAmount.Enabled =
                numPartAmount.Value > 0 &&
                transaction.transaction_type_id != 2 &&
                transaction.payment_date > (_presenter.SelectedSuit.IsNewSuit
                    ? _presenter.SelectedSuit.ScanPaymentsFromDate
                    : _presenter.BegOfMonth(_presenter.SelectedSuit.ScanPaymentsFromDate));
            btnLinkTransactionToSuit.Enabled = numPartAmount.Enabled;
            // Removal is offered when the payment's suit_ids text contains the selected suit id as
            // text.
            btnRemovePaymentLink.Enabled = ((transaction != null) && !string.IsNullOrEmpty(transaction.suit_ids) && (transaction.suit_ids.Contains(_presenter.SelectedSuit.SuitId.ToString())));
            cbSuitFio.Enabled = numPartAmount.Enabled;
        }

        /// <summary>
        /// Shows a text sprite over the list that is invisible until 900 ms, fades in over 900 ms,
        /// starts fading out at 2500 ms and is gone at 3500 ms.
        /// </summary>
        private void ShowAnimatedHint(ObjectListView control, string str)
        {
            _listAnimation = new Infrastructure.Library.UI.AnimatedDecoration(control);
            var animation = _listAnimation.Animation;
            Sprite sprite = new TextSprite(str, new Font("Tahoma", 18), Color.Blue, Color.Azure, Color.Gray, 1.0f);
            sprite.Opacity = 0f;
            sprite.FixedLocation = Locators.SpriteAligned(Corner.MiddleCenter);
            sprite.Add(900, 900, Effects.Fade(0f, 1f));
            sprite.Add(2500, 1000, Effects.Fade(1f, 0f));
            animation.Add(0, sprite);
            animation.Start();
        }

         /// <summary>
         /// Row colours depend on the selected suit, so rows are left unformatted when no suit is
         /// selected.
         /// </summary>
         private void dlvPayments_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (_presenter.SelectedSuit != null)
                FormatPaymentRow(e.Item, _presenter.SelectedSuit.SuitId);
        }

        /// <summary>
        /// Green marks a payment linked to the selected suit, orange one linked to some other suit,
        /// white an unlinked one; type-2 transactions also get dark red text.
        /// </summary>
        private void FormatPaymentRow(OLVListItem row, Int64 selectedSuitId)
        {
            var transaction = (JB.DebPayment) row.RowObject;
            if (transaction == null) return;

            row.BackColor =
                !string.IsNullOrEmpty(transaction.suit_ids)
                ? (transaction.suit_ids.Contains(selectedSuitId.ToString())
                ? Color.LightGreen // Платеж привязан к ЭТОМУ ИСКУ
                : Color.Orange) // Платеж привязан но НЕ ИСКУ
                : row.BackColor = Color.White;

            if (transaction.transaction_type_id == 2)
                row.ForeColor = Color.DarkRed;
        }

        private void dlvPayments_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlPanel();
        }

        /// <summary>
        /// Removes the link between the selected payment and the selected suit after the same
        /// suit-id check the button uses and a user confirmation.
        /// </summary>
        private void btnRemovePaymentLink_Click(object sender, EventArgs e)
        {
            if ((dlvPayments.SelectedItem == null) || (_presenter.SelectedSuit == null)) return;
            var transaction = (JB.DebPayment)dlvPayments.SelectedItem.RowObject;
            var sSuitId = _presenter.SelectedSuit.SuitId.ToString();
            if ((string.IsNullOrEmpty(transaction.suit_ids)) || (!transaction.suit_ids.Contains(sSuitId))) return;
            if (Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowQuestion(string.Format("Удалить привязку выбранной оплаты к иску с внутренним номером {0}?", sSuitId)) != DialogResult.Yes) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _presenter.RemoveSuitLink(transaction);
                // The suit row is refreshed with a fresh copy from the presenter, since its
                // balances change with the link.
                _suitListView.RefreshItem(_presenter.SelectedSuit, _presenter.GetSuit(_presenter.SelectedSuit.SuitId));

                // The payment is fetched again and replaces the old row at the same position, so
                // the list shows updated free and linked amounts without a full reload.
                var server_tr = _presenter.GetPayment(transaction);

                Cursor.Current = Cursors.Default;
                if (server_tr != null)
                {
                    var curIndex = dlvPayments.SelectedItem.Index;
                    var objects = (List<DebPayment>) dlvPayments.Objects;
                    objects.Remove((DebPayment) dlvPayments.SelectedItem.RowObject);
                    objects.Insert(curIndex, server_tr);
                    dlvPayments.ClearObjects();
                    dlvPayments.Objects = objects;
                    ActivateRowFromObject(server_tr);
                    UpdateControlPanel();
                    ShowAnimatedHint(dlvPayments, "Привязка оплаты к иску удалена");
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Links part of the selected payment to the selected suit. The checks run in order: amount
        /// above zero, not above the payment's free amount, not above the matching suit balance,
        /// payer chosen.
        /// </summary>
        private void btnLinkTransactionToSuit_Click(object sender, EventArgs e)
        {
            if (dlvPayments.SelectedItem == null) return;
            if (_presenter.SelectedSuit == null || _presenter.SelectedSuit == null) return;
            var transaction = (JB.DebPayment)dlvPayments.SelectedItem.RowObject;
            if (transaction == null) return;
            Common.PhysicalPerson physicalPerson;
            // Read before linking, so the confirmation shows the amount linked before this
            // operation.
            var linkedAmount = _presenter.GetLinkedPaymentsAmount(transaction);
            if (numPartAmount.Value <= 0)
            {
                Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation(@"Сумма привязки должна быть больше 0!");
                return;
            }
            if (numPartAmount.Value > transaction.free_amount)
            {
                Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation(@"Введённая сумма больше, чем сумма транзакции!");
                return;
            }

            // Scopes other than 1, 2 and 4 leave the balance at 0, so any positive amount is
            // rejected below; e.g. free 1500, balance 1200 and 1300 entered passes the free check
            // but fails this one.
            decimal mainBalance = 0;
            switch (transaction.scopeid_id)
            {
                case 1:
                    mainBalance = _presenter.SelectedSuit.Balance;
                    break;
                case 2:
                    mainBalance = _presenter.SelectedSuit.penalty_balance;
                    break;
                case 4:
                    mainBalance = _presenter.GetSuitOverheadBalance(transaction.service_id);
                    break;
            }
            if (numPartAmount.Value > mainBalance)
            {
                Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation(@"Введённая сумма больше, баланс иска!");
                return;
            }

            if (cbSuitFio.SelectedIndex < 0)
            {
                Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowCancel("Не указан плательщик!", Infrastructure.Components.ButtonsSet.Ok);
                if (cbSuitFio.Enabled)
                {
                    cbSuitFio.Focus();
                    cbSuitFio.Select();
                }
                return;
            }
            physicalPerson = (Common.PhysicalPerson)cbSuitFio.SelectedItem;
            if (physicalPerson == null)
            {
                Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowWarning("Не указан плательщик, внутренняя ошибка!", Infrastructure.Components.ButtonsSet.Ok);
                return;
            }
            
            if (Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowQuestion(String.Format("Выполнить привязку оплаты на {0:C} к иску с внутренним номером {1}?{2}Сумма привязанных к иску оплат составляет {3:C}",
                                          numPartAmount.Value, _presenter.SelectedSuit.SuitId, Environment.NewLine, linkedAmount)) != DialogResult.Yes) return;
            try
            {
                // The chosen payer's id is sent with the amount; the row and suit refresh below
                // mirror the removal handler.
                _presenter.LinkPaymentToSuit(transaction, numPartAmount.Value, physicalPerson.Id);
                _suitListView.RefreshItem(_presenter.SelectedSuit, _presenter.GetSuit(_presenter.SelectedSuit.SuitId));

                var server_transaction = _presenter.GetPayment(transaction);
                Cursor.Current = Cursors.Default;
                if (server_transaction != null)
                {
                    var curIndex = dlvPayments.SelectedItem.Index;
                    var objects = (List<DebPayment>) dlvPayments.Objects;
                    objects.Remove((DebPayment) dlvPayments.SelectedItem.RowObject);
                    objects.Insert(curIndex, server_transaction);
                    dlvPayments.ClearObjects();
                    dlvPayments.Objects = objects;
                    ActivateRowFromObject(server_transaction);
                    UpdateControlPanel();
                    ShowAnimatedHint(dlvPayments, "Привязка оплаты к иску выполнена");
                }
            }
            catch (Exception ex)
            {
                Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Finds the list item for a model object and scrolls to, focuses and selects it; nothing
        /// happens for an empty list or an object not shown.
        /// </summary>
        private void ActivateRowFromObject(JB.DebPayment _transaction)
        {
            if ((dlvPayments.Items.Count > 0) && (_transaction != null))
            {
                var os = (List<JB.DebPayment>) dlvPayments.Objects;
                var item = dlvPayments.ModelToItem(_transaction);
                var ii = (item != null) ? item.Index : -1;
                if (ii >= 0)
                {
                    dlvPayments.Select();
                    dlvPayments.Focus();
                    dlvPayments.TopItem = dlvPayments.Items[ii];
                    dlvPayments.Items[ii].Focused = true;
                    dlvPayments.Items[ii].Selected = true;
                }
            }
        }

        private void FilterList(ObjectListView dataListView, string s)
        {
            DoFilter(dataListView, s, 0);
        }

        /// <summary>
        /// Only match kind 0 (contains) is used here. Empty text yields a null filter, which clears
        /// both the highlight renderer and the list filter.
        /// </summary>
        private void DoFilter(ObjectListView olv, string txt, int matchKind)
        {
            TextMatchFilter filter = null;
            if (!String.IsNullOrEmpty(txt))
                switch (matchKind)
                {
                    case 0: // Contains
                        filter = TextMatchFilter.Contains(olv, txt);
                        break;
                    case 1: // Prefix (starts with)
                        filter = TextMatchFilter.Prefix(olv, txt);
                        break;
                    case 2: // Regex 
                        filter = TextMatchFilter.Regex(olv, txt);
                        break;
                }
            // The highlight renderer uses the same filter, so matching text is marked in the
            // visible cells.
            if (filter == null)
                olv.DefaultRenderer = null;
            else
                olv.DefaultRenderer = new HighlightTextRenderer(filter);

            var htr = olv.GetColumn(0).Renderer as HighlightTextRenderer;
            if (htr != null)
                htr.Filter = filter;

            var timer = new Stopwatch();
            timer.Start();
            olv.AdditionalFilter = filter;
            timer.Stop();
        }
        
        private void textBoxPaymentFilterData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSearchPayments.PerformClick();
        }

        /// <summary>
        /// The clear button is enabled only when a non-empty filter was applied.
        /// </summary>
        private void btnSearchPayments_Click(object sender, EventArgs e)
        {
            FilterList(dlvPayments, textBoxPaymentFilterData.Text);
            btnClearFilterPayments.Enabled = !String.IsNullOrEmpty(textBoxPaymentFilterData.Text);
        }

        /// <summary>
        /// Drops the list filter and the search text and returns focus to the list.
        /// </summary>
        private void btnClearFilterPayments_Click(object sender, EventArgs e)
        {
            textBoxPaymentFilterData.Text = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            dlvPayments.AdditionalFilter = null;
            Cursor.Current = Cursors.Default;
            dlvPayments.Focus();
            btnClearFilterPayments.Enabled = false;
        }

        /// <summary>
        /// Money columns: zero shows blank, values under 1000 use N2, larger ones use grouping,
        /// e.g. 512.5 gives "512.50" and 12345.6 gives "12,345.60" under a culture with comma
        /// grouping. The "0,0.00" pattern alone would show 5 as "05.00". The cast requires the cell
        /// value to be a boxed decimal.
        /// </summary>
        private void dlvPayments_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex.Equals(col_freeamount.Index) || e.ColumnIndex.Equals(col_linkedAmountPart.Index) ||
                e.ColumnIndex.Equals(col_paymentamount.Index) || e.ColumnIndex.Equals(col_transactiongroupamount.Index))
            {
                var val = (decimal) e.CellValue;
                e.SubItem.Text = Equals(e.CellValue, 0.0M) ? String.Empty : val < 1000 ? val.ToString("N2") : val.ToString("0,0.00");
            }
        }

        #endregion Конструкторы

        /// <summary>
        /// The presenter belongs to this view and is disposed with it, together with the designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The presenter is built and injected by the object builder before OnLoad; the setter also
        /// gives it a reference back to this view.
        /// </summary>
        [CreateNew]
        public Payment2SuitLinkViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
