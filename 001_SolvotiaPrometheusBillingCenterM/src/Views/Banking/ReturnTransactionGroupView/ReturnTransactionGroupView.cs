/*
 * Shows one received payment group together with its register, its member transactions and how it
 * affects debt and suit records. It lets the user return the payment, transfer it to another
 * account or re-split it, and then hands the operation to the bank service.
 * ShowReturnedTransactionGroup only stores the ids and starts a one-shot timer, and the timer's
 * tick does the loading through the presenter's services. The operation radio buttons drive
 * SetOperationMode, which toggles the account picker, the Go button and the editable list of new
 * payment parts; the cell-edit handlers on that list check each part as it is typed. btGo_Click
 * re-checks the whole list, builds the parts to send and calls the bank service, then hides the
 * view and opens the sender account's transaction register. The presenter has to be injected
 * before the control loads, because OnLoad and most handlers reach their services through it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.ComponentModel;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using BrightIdeasSoftware;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView
{
    /// <summary>
    /// Smart part view for returning, transferring or modifying one payment group. Its state lives
    /// in the private fields below and in the rows of olvNewGroups. Most event handlers read
    /// _paymentGroup and _operationMode, so the group has to be loaded by timFill_Tick before the
    /// operation controls are used.
    /// </summary>
    [SmartPart]
    public class ReturnTransactionGroupView : PrometheusView, IReturnTransactionGroupView
    {
        #region Класс ReturnTransactionGroupView

        /// <summary>
        /// Only builds the designer controls. Data arrives later through the Presenter setter and
        /// ShowReturnedTransactionGroup.
        /// </summary>
        public ReturnTransactionGroupView()
        {
            InitializeComponent();
        }

        #endregion

        #region Freedom of actions

        /// <summary>
        /// Group id stored by ShowReturnedTransactionGroup and read by timFill_Tick when it fetches
        /// the group from the bank service.
        /// </summary>
        private long _paymentGroupId;
        /// <summary>
        /// Register id stored alongside the group id; timFill_Tick uses it to fill the register
        /// fields.
        /// </summary>
        private long _paymentRegisterId;
        /// <summary>
        /// Stays null until timFill_Tick loads it. SetOperationMode and ActivateGbNewGroupMembers
        /// check for null, so switching modes before loading falls back to _lcm and leaves the
        /// parts list empty.
        /// </summary>
        private PaymentGroup _paymentGroup;
        /// <summary>
        /// Scope choices offered by the scope combo box when a part is edited. GetScopes refills
        /// the list at the end of each load, and before that load it is empty.
        /// </summary>
        private List<Scope> _scopes = new List<Scope>();
        /// <summary>
        /// Current operation, set only by SetOperationMode. Validation in btGo_Click and in the
        /// cell handlers, the service call and the final message all branch on it.
        /// </summary>
        private OperationMode _operationMode;
        /// <summary>
        /// First day of the month of the last charge date, set in OnLoad. No payment part may have
        /// a month later than this.
        /// </summary>
        private DateTime _lcm;
        /// <summary>
        /// Injected through the Presenter setter. All bank, suit and settings service calls go
        /// through this field.
        /// </summary>
        private ImportAccountViewPresenter _presenter;
        //переменная для просмотра одной записи из списка составных частей группы-платежа
        private ReturnPaymentItem _paymentItem = new ReturnPaymentItem();

        #endregion

        #region Controller events

        /// <summary>
        /// The presenter is told the view is ready before the base load runs. After that the
        /// operation buttons get their mode tags and look, the account picker is wired to the
        /// presenter's service, and the last charge month is read from settings.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            // Only radio buttons inside the operation group box are touched; any other control in
            // that box is skipped by the type test.
            foreach (Control c in gbOperation.Controls)
            {
                if (c is RadioButton == false)
                    continue;
                RadioButton rb = (RadioButton)c;
                rb.FlatAppearance.BorderSize = 1;
                rb.FlatAppearance.CheckedBackColor = InformantColor.colCheckBoxCheckedBackColor;
                // The designer gives these buttons string tags, and this switch replaces them with
                // OperationMode values by TabIndex (0 Return, 1 Send, 2 Modify).
                // Operation_CheckedChanged casts Tag straight to OperationMode, so it depends on
                // this step having run.
                switch (rb.TabIndex)
                {
                    case 0:
                        rb.Tag = OperationMode.enOpReturnOnly;
                        break;
                    case 1:
                        rb.Tag = OperationMode.enOpSend;
                        break;
                    case 2:
                        rb.Tag = OperationMode.enOpModify;
                        break;
                }
            }
            // The picker does not pop up its account list by itself. Picking an account enables Go
            // through AccountIdSelectedHandler, and clearing the address resets the parts through
            // AddressChanged.
            accountPicker.IsAccountListAutoShow = false;
            accountPicker.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker.AccountFullNumberSelected += this.AccountIdSelectedHandler;
            accountPicker.AddressChanged += this.AddressChanged;
            accountPicker.SetAccountNumberFocus();
            _lcm = _presenter.GetSettingService.GetLastChargeDate;
            // Truncates to the first day of the month so month comparisons ignore the day; a last
            // charge date on the 17th becomes the 1st of that month.
            _lcm = new DateTime(_lcm.Year, _lcm.Month,  1);
        }

        /// <summary>
        /// Only reacts when the picker has no valid account (id 0 or below). Go is then disabled,
        /// and in transfer mode the parts list is rebuilt as one full-amount row, because the old
        /// parts were tied to a recipient that is no longer chosen.
        /// </summary>
        private void AddressChanged(object sender, EventArgs e)
        {
            if (accountPicker.AccountId <= 0)
            {
                btGo.Enabled = false;
                if (rbOpSend.Checked)
                {
                    ActivateGbNewGroupMembers(_operationMode != OperationMode.enOpReturnOnly);
                }
            }
        }

        /// <summary>
        /// Go is enabled only for a real account that differs from the sender's account, so a
        /// transfer to the same account can't be started from the button.
        /// </summary>
        private void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            btGo.Enabled = accountPicker.AccountId > 0 && accountPicker.AccountId != _paymentGroup.AccountFullNumber.AccountId;
        }

        /// <summary>
        /// Applies a mode to the controls. Return disables the picker, enables Go and hides the
        /// parts list. Transfer enables the picker but leaves Go off until AccountIdSelectedHandler
        /// sees a recipient. Modify keeps the picker disabled and enables Go. In every branch the
        /// seed part's month is set to the group's charge period, or to _lcm when no group is
        /// loaded yet.
        /// </summary>
        private void SetOperationMode(OperationMode operationMode)
        {
            _operationMode = operationMode;
            switch (operationMode)
            {
                case OperationMode.enOpReturnOnly:
                    accountPicker.SelectDefaultAddress();
                    accountPicker.Enabled = false;
                    _paymentItem.payment_month = _paymentGroup != null ? _paymentGroup.ChargePeriod : _lcm;
                    btGo.Enabled = true;
                    ActivateGbNewGroupMembers(false);
                    break;
                case OperationMode.enOpSend:
                case OperationMode.enOpModify:
                    accountPicker.SelectDefaultAddress();
                    accountPicker.Enabled = operationMode.Equals(OperationMode.enOpSend);
                    btGo.Enabled = operationMode.Equals(OperationMode.enOpModify);
                    _paymentItem.payment_month = _paymentGroup != null ? _paymentGroup.ChargePeriod : _lcm;
                    ActivateGbNewGroupMembers(true);
                    break;
            }
        }

        /// <summary>
        /// Resizes the bottom panel (200 when active, 100 otherwise), moves the radio buttons to
        /// match and clears the parts list. When a group is loaded it rebuilds _paymentItem as one
        /// part with the group's scope, the current month, the full group amount and suit id -1 (no
        /// suit). When the list is active it shows that single part, so a fresh split always starts
        /// at the whole amount.
        /// </summary>
        private void ActivateGbNewGroupMembers(bool setActive)
        {
            pnBottom.Height = setActive ? 200 : 100;
            RebuilRadioButtons(setActive);
            olvNewGroups.ClearObjects();
            gbNewGroupMembers.Visible = setActive;
            if (_paymentGroup == null)
            {
                return;
            }
            _paymentItem = new ReturnPaymentItem(_paymentGroup.Scope, _paymentItem.payment_month, _paymentGroup.Amount, -1);
            if (setActive)
            {
                List<ReturnPaymentItem> objects = new List<ReturnPaymentItem>();
                objects.Add(_paymentItem);
                olvNewGroups.Objects = objects;
                SetOlvNewGroupsButtonsEnabled();
            }
        }

        /// <summary>
        /// Lays out the three operation buttons for the panel height chosen by
        /// ActivateGbNewGroupMembers. Row 0 of each table is the compact layout and row 1 the tall
        /// one, indexed by the button's TabIndex.
        /// </summary>
        private void RebuilRadioButtons(bool setActive)
        {
            // Example: when the list is active, idx is 1, so each button becomes 58 high and the
            // tops are 14, 74 and 134, matching the designer positions. When it is inactive, the
            // buttons become 26 high at tops 14, 41 and 68. This depends on TabIndex being 0..2
            // and on gbOperation holding only radio buttons, since the foreach casts every
            // control.
            int[,] rbTops = new int[2, 3] 
            { { 14, 41, 68 }
            , { 14, 74, 134 } };
            int[] rbHeights = new int[2] { 26, 58 };
            int idx = setActive ? 1 : 0;
            foreach (RadioButton rb in gbOperation.Controls)
            {
                rb.Height = rbHeights[idx];
                rb.Top = rbTops[idx, rb.TabIndex];
            }
        }

        /// <summary>
        /// Entry point for showing a group. It clears the previous data, stores the two ids and
        /// starts timFill, so the actual loading runs on the next timer tick (400 ms interval)
        /// instead of inside this call.
        /// </summary>
        public void ShowReturnedTransactionGroup(TransactionJournal transactionJournal)
        {
            ClearForm();
            this._paymentGroupId = transactionJournal.TransactionGroupID;
            this._paymentRegisterId = transactionJournal.TransactionRegister.Id;
            timFill.Enabled = true;
        }

        /// <summary>
        /// One-shot loader. The timer is stopped first so the tick runs once per
        /// ShowReturnedTransactionGroup call. If the group or its full scope can't be fetched, it
        /// returns early and leaves the form as ClearForm left it.
        /// </summary>
        private void timFill_Tick(object sender, EventArgs e)
        {
            
            timFill.Enabled = false;
            _paymentGroup = _presenter.GetBankService.GetPaymentGroup(_paymentGroupId);
            if (_paymentGroup == null)
            {
                return;
            }
            // The group's scope is fetched again by its id and stored on the group, which gives
            // the seed part, the scope text box and the row colouring a full Scope object.
            Scope scope = _presenter.GetBankService.GetScope(_paymentGroup.Scope.Id);
            if (scope == null)
            {
                return;
            }
            _paymentGroup.Scope = scope;
            tbTgScope.Text = _paymentGroup.Scope.Name;
            // Seeds the part used in return mode: the group's scope, charge period and full
            // amount, with suit id -1.
            _paymentItem = new ReturnPaymentItem(_paymentGroup.Scope, _paymentGroup.ChargePeriod, _paymentGroup.Amount, -1);
            tbTgId.Text = _paymentGroup.Id.ToString();
            tbTgDate.Text = _paymentGroup.Date.ToLongDateString();
            tbTgFIO.Text = _paymentGroup.Fio;
            tbTgAccNumber.Text = this._paymentGroup.AccountFullNumber.FullNumberFormatted;
            tbTgAccAddres.Text = this._paymentGroup.AccountFullNumber.AddressObjectId;
            // The custom format groups thousands and always shows two decimals followed by the
            // fixed currency suffix; the separators come from the current culture.
            tbTgAmount.Text = this._paymentGroup.Amount.ToString("0,0.00 руб");
            tbTgTargetMonth.Text = this._paymentGroup.ChargePeriod.ToString("y");
            // Register details are optional. When the register can't be fetched, its four fields
            // stay empty.
            PaymentRegister paymentRegister = _presenter.GetBankService.GetPaymentRegister(_paymentRegisterId);
            if (paymentRegister != null)
            {
                tbTRegNumber.Text = paymentRegister.Number.ToString();
                tbTRegDate.Text = paymentRegister.Date.ToLongDateString();
                tbTRegSType.Text = paymentRegister.SanctionType.Description;
                // The bank field shows the payment way, followed by the payment order number in
                // parentheses when an order with a non-empty number exists; otherwise only the
                // payment way and a trailing space are shown.
                tbTRegWay.Text = string.Format("{0} {1}", 
                    paymentRegister.PaymentWay.ToString(), 
                    (paymentRegister.PaymentOrder == null ? string.Empty : string.IsNullOrEmpty(paymentRegister.PaymentOrder.Number) ? string.Empty : string.Format("({0})", paymentRegister.PaymentOrder.Number)));
            }
            bool executionStatus = false;
            // Each of the three lists is filled only when the service reports success. A failed
            // call leaves the list as ClearForm emptied it.
            List<Transaction> groupMembers = _presenter.GetBankService.GetGroupTransactions(this._paymentGroup.Id, out executionStatus);
            if ((executionStatus) && (groupMembers != null))
            {
                dlvGroupMembers.BeginUpdate();
                dlvGroupMembers.Objects = groupMembers;
                dlvGroupMembers.Refresh();
                dlvGroupMembers.EndUpdate();
            }
            DataTable groupDebtInfluences = _presenter.GetBankService.GetTransactionGroupDebtInfluences(this._paymentGroup.Id, out executionStatus);
            // An empty table is not assigned, so DataSource stays null from ClearForm;
            // GetSuitInfluencesCnt then counts 0 and btGo_Click asks no confirmation.
            if ((executionStatus) && (groupDebtInfluences.Rows.Count > 0))
            {
                dlvGroupDebtInfluences.BeginUpdate();
                dlvGroupDebtInfluences.DataSource = groupDebtInfluences;
                dlvGroupDebtInfluences.Refresh();
                dlvGroupDebtInfluences.EndUpdate();
            }
            DataTable groupSuitInfluences = _presenter.GetBankService.GetTransactionGroupSuitInfluences(this._paymentGroup.Id, out executionStatus);
            if ((executionStatus) && (groupSuitInfluences.Rows.Count > 0))
            {
                dlvGroupSuitInfluences.BeginUpdate();
                dlvGroupSuitInfluences.DataSource = groupSuitInfluences;
                dlvGroupSuitInfluences.Refresh();
                dlvGroupSuitInfluences.EndUpdate();
            }
            // Refreshes the seed part's month from the group's charge period. The scope list is
            // loaded last, so the scope editor has choices only after a successful load.
            if (_paymentGroup != null)
            {
                _paymentItem.payment_month = _paymentGroup.ChargePeriod;
            }
            _scopes = GetScopes();
        }

        /// <summary>
        /// Builds the scope choices for new parts. Off-balance scopes are dropped, and so is the
        /// one scope whose lower-cased name equals the fixed text; the remaining scopes keep the
        /// service's order.
        /// </summary>
        private List<Scope> GetScopes()
        {
            List<Scope> retScopes = new List<Scope>();
            bool executionStatus = true;
            List<Scope> scopes = _presenter.GetBankService.GetScopes();
            if ((executionStatus) && (scopes.Count > 0))
            {
                foreach (Scope sc in scopes)
                {
                    if (sc.IsOffBalance ||
                        sc.Name.ToLower().Equals("социальные выплаты"))
                        continue;
                    retScopes.Add(sc);
                }
            }
            return retScopes;
        }

        /// <summary>
        /// Empties every read-only field and the three lists before a new group is loaded. Checking
        /// the return button at the end can raise Operation_CheckedChanged, which switches the view
        /// back to return mode.
        /// </summary>
        private void ClearForm()
        {
            this.tbTgId.Text = string.Empty;
            this.tbTgDate.Text = string.Empty;
            this.tbTgFIO.Text = string.Empty;
            this.tbTgAccNumber.Text = string.Empty;
            this.tbTgAccAddres.Text = string.Empty;
            this.tbTgAmount.Text = string.Empty;
            this.tbTgTargetMonth.Text = string.Empty;
            this.tbTRegNumber.Text = string.Empty;
            this.tbTRegDate.Text = string.Empty;
            this.tbTRegSType.Text = string.Empty;
            this.tbTRegWay.Text = string.Empty;
            this.dlvGroupMembers.Items.Clear();
            this.dlvGroupDebtInfluences.DataSource = null;
            this.dlvGroupDebtInfluences.Items.Clear();
            this.dlvGroupSuitInfluences.DataSource = null;
            this.dlvGroupSuitInfluences.Items.Clear();
            this.rbOpReturn.Checked = true;
        }

        /// <summary>
        /// Row formatter shared by the three group lists through the designer.
        /// </summary>
        private void dlvGroup_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            if (sender is ObjectListView ||
                (sender is DataListView && ((Control)sender).Name.Equals("dlvGroupSuitInfluences") == false))
            {
                return;
            }
            DataRowView row = (DataRowView)e.Model;
            bool suitIsOld = (bool)row.Row["suit_is_old"];
            e.Item.SubItems[0].BackColor = suitIsOld ? InformantColor.colOldSuitBackColor : InformantColor.colDefault;
        }

        /// <summary>
        /// Cell formatter shared by the three group lists, chosen by the column's aspect name.
        /// </summary>
        private void dlvGroup_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            switch (e.Column.AspectName)
            {
                // In the suit id column, suits whose suit_is_old flag is false get the warning
                // colours and a bold font. These are the same rows that GetSuitInfluencesCnt
                // counts for the confirmation in btGo_Click.
                case "suit_id":
                    DataRowView row = (DataRowView)e.Model;
                    bool suitIsOld = (bool)row.Row["suit_is_old"];
                    if (suitIsOld == false)
                    {
                        e.Item.SubItems[0].BackColor = InformantColor.colWarningDataBackColor;
                        e.Item.SubItems[0].ForeColor = InformantColor.colWarningDataForeColor;
                        e.Item.SubItems[0].Font = new Font(e.Item.Font, FontStyle.Bold);
                    }
                    break;
                case "amount":
                case "debt":
                case "suit_sum":
                case "suit_balance":
                case "suit_debt_balance":
                case "suit_duty_balance":
                case "suit_penalty_balance":
                    decimal val = (decimal)e.CellValue;
                    // Zero is shown as blank. Values below 1000 use N2 and larger ones use
                    // "0,0.00", because the custom format always shows at least two integer
                    // digits: 5 would become "05.00" with it but "5.00" with N2, while 1234.5
                    // becomes "1,234.50" with the custom format.
                    e.SubItem.Text = e.CellValue.Equals(decimal.Zero) ? string.Empty : (val < 1000 ? val.ToString("N2") : val.ToString("0,0.00"));
                    break;
            }
        }

        /// <summary>
        /// Fires for both the button being unchecked and the one being checked. Only the newly
        /// checked button changes the mode, while both update their text colour.
        /// </summary>
        private void Operation_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null || sender is RadioButton == false)
                return;
            RadioButton rb = (RadioButton)sender;
            rb.ForeColor = rb.Checked ? InformantColor.colCheckBoxCheckedForeColor : InformantColor.colForeDefault;
            if (rb.Checked)
            {
                SetOperationMode((OperationMode)rb.Tag);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure: suit confirmation, then
        /// the split rules (not in return mode), then the note, then non-zero parts. Only after all
        /// of them pass does it build the list of parts and send it.
        /// </summary>
        private void btGo_Click(object sender, EventArgs e)
        {
            // Suits counted here are those not flagged old. If any exist, the user has to confirm,
            // because the return changes their starting balance.
            int sicnt = this.GetSuitInfluencesCnt();
            if (sicnt > 0)
            {
                string question = string.Format("Имеются претензионные документы ({1}), на начальный баланс которых повлияет возврат данного платежа!{0}{0}Выполнить возврат?",
                    Environment.NewLine, sicnt);
                DialogResult userChoise = Informant.ShowQuestion("ВНИМАНИЕ!", question);
                if (userChoise == DialogResult.No)
                    return;
            }
            // Transfer and modify send the edited parts, so the parts must add up exactly to the
            // payment. Example: a 1500 payment split as 1000 + 400 gives 1400 and is rejected;
            // 1000 + 500 passes. CellEditValidating only stops totals that exceed the payment, so
            // a total that falls short is caught here.
            if (!_operationMode.Equals(OperationMode.enOpReturnOnly))
            {
                List<ReturnPaymentItem> newGroups = (List<ReturnPaymentItem>)olvNewGroups.Objects;
                decimal retSum = newGroups.Sum(i => i.payment_amount);
                if (retSum != _paymentGroup.Amount)
                {
                    string question = string.Format("Итог по всем позициям должен быть равен сумме возвращаемой оплаты!{0}Введено: {1}{0}Сумма платежа: {2}",
                            Environment.NewLine, retSum, _paymentGroup.Amount);
                    Informant.ShowWarning("ВНИМАНИЕ!", question);
                    return;
                }
                // Every part needs a scope, and its month must be no later than both the payment
                // date and the last charge month.
                if (newGroups.Exists(i => i.payment_scope == null))
                {
                    Informant.ShowWarning("ВНИМАНИЕ!", "Не указано назначение в одной из составляющих платежа!");
                    return;
                }
                if (newGroups.Exists(i => i.payment_month > _paymentGroup.Date))
                {
                    Informant.ShowCancel("Период оплаты должен быть равен или меньше даты поступления платежа!");
                    return;
                }
                if (newGroups.Exists(i => i.payment_month > _lcm))
                {
                    Informant.ShowCancel("Период оплаты должен быть равен или меньше последнего месяца начислений!");
                    return;
                }
                // A transfer needs a recipient account, and it must differ from the sender's
                // account.
                if (_operationMode == OperationMode.enOpSend && accountPicker.AccountId <= 0)
                {
                    Informant.ShowCancel("Не указан лицевой счёт получателя!");
                    return;
                }
                if (_operationMode == OperationMode.enOpSend)
                {
                    if (accountPicker.AccountId.Equals(_paymentGroup.AccountFullNumber.AccountId))
                    {
                        Informant.ShowCancel("Лицевой счёт получателя не должен совпадать с лицевым счётом отправителя!");
                        return;
                    }
                }
            }

            // The note must have at least 10 characters; tbNote allows at most 150. An empty note
            // and a short note get different messages, so 7 characters gets the "too short" text.
            if (string.IsNullOrEmpty(tbNote.Text) || tbNote.TextLength < 10)
            {
                Informant.ShowCancel(string.IsNullOrEmpty(tbNote.Text) 
                    ? "Укажите основание операции!" 
                    : "Слишком короткий текст основания операции!");
                return;
            }

            // Zero-amount parts are rejected only here. btAddGroup_Click can create one when the
            // earlier parts already cover the full amount.
            if (!_operationMode.Equals(OperationMode.enOpReturnOnly))
            {
                if (((List<ReturnPaymentItem>)olvNewGroups.Objects).Exists(i => i.payment_amount == decimal.Zero))
                {
                    Informant.ShowCancel("Ни одна из составлющих платёж не должна быть равна «0» нулю!");
                    return;
                }
            } 
            // Return mode sends only the seed part (full amount, charge period, no suit). The
            // other modes send a copy of the rows currently in the list.
            List<ReturnPaymentItem> retList = new List<ReturnPaymentItem>();
            if (_operationMode.Equals(OperationMode.enOpReturnOnly))
            {
                retList.Add(this._paymentItem);
            }
            else
            {
                retList.AddRange(((List<ReturnPaymentItem>)olvNewGroups.Objects).ToArray());
            }
            this.ReturnTransactionGroup(retList);
        }

        /// <summary>
        /// The recipient account id goes to the service only for a transfer; other modes pass -1.
        /// On success the user sees the message for the current mode, the view is hidden and the
        /// sender account's register is opened. On failure nothing changes here and the view stays
        /// open.
        /// </summary>
        private void ReturnTransactionGroup(List<ReturnPaymentItem> retList)
        {
            if (this._presenter.GetBankService.ReturnTransactionGroup(this._paymentGroup.Id, _operationMode, retList, tbNote.Text,
                _operationMode.Equals(OperationMode.enOpSend) ? accountPicker.AccountId : -1))
            {
                string informantMessage 
                    = _operationMode == OperationMode.enOpSend 
                    ? "Перевод платежа выполнен." 
                    : _operationMode == OperationMode.enOpModify
                    ? "Модификация платежа выполнена."
                    : "Возврат платежа выполнен."
                    ;
                Informant.ShowApply(informantMessage);
                HideView();
                this._presenter.OpenTransactionRegister(_paymentGroup.AccountFullNumber);
            }
        }

        /// <summary>
        /// Counts suit influence rows whose suit_is_old flag is false. Three rows with one old suit
        /// give 2, and a missing or empty table gives 0.
        /// </summary>
        private int GetSuitInfluencesCnt()
        {
            int retVal = 0;
            DataTable dt = (DataTable)dlvGroupSuitInfluences.DataSource;
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if ((bool)row["suit_is_old"] == false)
                        retVal++;
                }
            }
            return retVal;
        }

        private void btIformation_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualRefundView);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Clear is enabled whenever the list has rows. Remove needs a selected row and at least
        /// two rows, so the last part can't be removed and the list never becomes empty through
        /// this button.
        /// </summary>
        private void SetOlvNewGroupsButtonsEnabled()
        {
            btClearGroups.Enabled = olvNewGroups.Items.Count > 0;
            btRemGroup.Enabled = olvNewGroups.SelectedIndex >= 0 && olvNewGroups.Items.Count > 1;
        }

        /// <summary>
        /// Formats the parts list: suit id -1 shows as blank, and the amount uses the same
        /// zero-blank and below-1000 rule as dlvGroup_FormatCell.
        /// </summary>
        private void olvNewGroups_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == col_payment_suit_id.Index)
            {
                e.SubItem.Text = ((long)e.CellValue).Equals(-1) ? string.Empty : e.CellValue.ToString();
            }
            else if (e.ColumnIndex == col_payment_amount.Index)
            {
                decimal payment_amount = (decimal)e.CellValue;
                e.SubItem.Text = ((decimal)e.CellValue).Equals(decimal.Zero) ? string.Empty : (payment_amount < 1000 ? payment_amount.ToString("N2") : payment_amount.ToString("0,0.00"));
            }
        }

        /// <summary>
        /// Clearing means reapplying the current split mode. SetOperationMode then goes through
        /// ActivateGbNewGroupMembers, which replaces all parts with one full-amount part.
        /// </summary>
        private void btClearGroups_Click(object sender, EventArgs e)
        {
            SetOperationMode(rbOpSend.Checked ? OperationMode.enOpSend : OperationMode.enOpModify);
        }

        /// <summary>
        /// Adds a part that takes the rest of the payment, then selects it and opens its first
        /// column for editing. The list is rebuilt from a copy, not changed in place.
        /// </summary>
        private void btAddGroup_Click(object sender, EventArgs e)
        {
            List<ReturnPaymentItem> objects = new List<ReturnPaymentItem>();
            objects.AddRange(((List<ReturnPaymentItem>)olvNewGroups.Objects).ToArray());
            // Example: a 1500 payment with parts already totalling 1000 gets a new part of 500. It
            // takes the group's scope and the seed part's month, with no suit.
            ReturnPaymentItem newItem = new ReturnPaymentItem(_paymentGroup.Scope, _paymentItem.payment_month, _paymentGroup.Amount - objects.Sum(i => i.payment_amount), -1);
            objects.Add(newItem);
            olvNewGroups.BeginUpdate();
            olvNewGroups.ClearObjects();
            olvNewGroups.Objects = objects;
            olvNewGroups.EndUpdate();

            // The new part is found again after the rebind, so its row can be focused and selected
            // and the scope editor (column 0) opened on it straight away.
            int newIdx = ((List<ReturnPaymentItem>)olvNewGroups.Objects).FindIndex(i => i.Equals(newItem));
            if (newIdx >= 0)
            {
                olvNewGroups.Items[newIdx].Focused = true;
                olvNewGroups.Items[newIdx].Selected = true;
                olvNewGroups.StartCellEdit(olvNewGroups.SelectedItem, 0);
            }
            SetOlvNewGroupsButtonsEnabled();
        }

        /// <summary>
        /// Removes the selected part by rebinding a copy without it. SetOlvNewGroupsButtonsEnabled
        /// only enables this button when a row is selected and at least two rows exist.
        /// </summary>
        private void btRemGroup_Click(object sender, EventArgs e)
        {
            List<ReturnPaymentItem> objects = new List<ReturnPaymentItem>();
            objects.AddRange(((List<ReturnPaymentItem>)olvNewGroups.Objects).ToArray());
            objects.Remove((ReturnPaymentItem)olvNewGroups.SelectedItem.RowObject);
            olvNewGroups.BeginUpdate();
            olvNewGroups.ClearObjects();
            olvNewGroups.Objects = objects;
            olvNewGroups.EndUpdate();
            SetOlvNewGroupsButtonsEnabled();
        }

        /// <summary>
        /// Builds and shows a modal picker listing the account's working suits. The form nests the
        /// list in plWSuit, plWSuit in plFill and plFill in the form, and the key and double-click
        /// handlers rely on that three-level parent chain to reach the form. An empty or null list
        /// shows nothing.
        /// </summary>
        private void OpenSuitChooseForm(List<WSuit> wSuits, long suitId)
        {
            if (wSuits == null || wSuits.Count <= 0)
            {
                return ;
            }

            // The width follows the primary screen but is capped at 1280: a 1024-wide screen gives
            // 1024, and a 1920-wide one gives 1280.
            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            int width = resolution.Width;

            // форма для показа документов
            Form frmSuitChoose = new Form
                                     {
                                         Name = "SuitChooseForm",
                                         FormBorderStyle = FormBorderStyle.SizableToolWindow,
                                         Text = "Укажите претензионный документ из списка (кл.Enter) или закройте окно, если нет привязки (кл.Esc):",
                                         KeyPreview = true,
                                         StartPosition = FormStartPosition.CenterScreen,
                                         ShowIcon = false,
                                         ShowInTaskbar = false,
                                         Height = 300,
                                         Width = width < 1280 ? width : 1280
                                     };
            frmSuitChoose.Deactivate += cf_Deactivate;

            // form content
            var plFill = new Panel
                                                    {
                                                        Parent = frmSuitChoose,
                                                        Dock = DockStyle.Fill,
                                                        TabIndex = 0
                                                    };
            var plWSuit = new Panel
                                                    {
                                                        Parent = plFill,
                                                        Dock = DockStyle.Fill,
                                                        TabIndex = 0
                                                    };
            // panel for SUIT-CHOISE control
            var plControlTS = new Panel
                                                        {
                                                            Parent = plFill,
                                                            Dock = DockStyle.Bottom,
                                                            Height = 30,
                                                            TabIndex = 1
                                                        };
            // Read-only single-select details list whose FormatRow and FormatCell events are
            // handled below; its columns are bound by aspect names of the suit objects.
            var dlvWSuits = new DataListView
                                               {
                                                   Parent = plWSuit,
                                                   AlternateRowBackColor = Color.White,
                                                   AutoArrange = false,
                                                   BackColor = Color.WhiteSmoke,
                                                   Cursor = Cursors.Hand,
                                                   Dock = DockStyle.Fill,
                                                   FullRowSelect = true,
                                                   GridLines = true,
                                                   MultiSelect = false,
                                                   Name = "dlvWSuits",
                                                   SelectAllOnControlA = false,
                                                   ShowCommandMenuOnRightClick = false,
                                                   ShowGroups = false,
                                                   SortGroupItemsByPrimaryColumn = false,
                                                   TabIndex = 0,
                                                   Tag = "",
                                                   TintSortColumn = true,
                                                   UseCellFormatEvents = true,
                                                   UseCompatibleStateImageBehavior = false,
                                                   UseFiltering = false,
                                                   UseOverlays = false,
                                                   View = View.Details
                                               };
            ((ISupportInitialize)dlvWSuits).BeginInit();
            // dlv columns
            OLVColumn lcWritNumber = new OLVColumn
                                         {
                                             Name = "writ_number",
                                             AspectName = "writ_number",
                                             IsEditable = false,
                                             Text = "Номер делопроизводства",
                                             Width = 85
                                         };

            OLVColumn lcWsiteDateDecision = new OLVColumn
                                                {
                                                    Name = "suit_date_decision",
                                                    AspectName = "suit_date_decision",
                                                    AspectToStringFormat = "{0:d}",
                                                    HeaderTextAlign = HorizontalAlignment.Center,
                                                    IsEditable = false,
                                                    Text = "Дата решения",
                                                    TextAlign = HorizontalAlignment.Center,
                                                    Width = 90
                                                };

            OLVColumn lcSuitPeriodStart = new OLVColumn
                                              {
                                                  Name = "suit_period_start",
                                                  AspectName = "suit_period_start",
                                                  AspectToStringFormat = "{0:d}",
                                                  HeaderTextAlign = HorizontalAlignment.Center,
                                                  IsEditable = false,
                                                  Text = "Нач. месяц",
                                                  TextAlign = HorizontalAlignment.Center,
                                                  Width = 90
                                              };
            OLVColumn lcSuitPeriodEnd = new OLVColumn
                                            {
                                                Name = "suit_period_end",
                                                AspectName = "suit_period_end",
                                                AspectToStringFormat = "{0:d}",
                                                HeaderTextAlign = HorizontalAlignment.Center,
                                                IsEditable = false,
                                                Text = "Кон. месяц",
                                                TextAlign = HorizontalAlignment.Center,
                                                Width = 90
                                            };
            OLVColumn lcSuitSum = new OLVColumn
                                      {
                                          Name = "suit_sum",
                                          AspectName = "suit_sum",
                                          HeaderTextAlign = HorizontalAlignment.Right,
                                          IsEditable = false,
                                          Text = "Сумма по решению",
                                          TextAlign = HorizontalAlignment.Right,
                                          Width = 80
                                      };
            OLVColumn lcSuitBalance = new OLVColumn
                                          {
                                              Name = "suit_balance",
                                              AspectName = "suit_balance",
                                              HeaderTextAlign = HorizontalAlignment.Right,
                                              IsEditable = false,
                                              Text = "Остаток задолженности",
                                              TextAlign = HorizontalAlignment.Right,
                                              Width = 80
                                          };
            OLVColumn lcSuitDebtBalance = new OLVColumn
                                              {
                                                  Name = "suit_debt_balance",
                                                  AspectName = "suit_debt_balance",
                                                  HeaderTextAlign = HorizontalAlignment.Right,
                                                  IsEditable = false,
                                                  Text = "Долг реализация",
                                                  TextAlign = HorizontalAlignment.Right,
                                                  Width = 80
                                              };
            OLVColumn lcSuitDutyBalance = new OLVColumn
                                              {
                                                  Name = "suit_duty_balance",
                                                  AspectName = "suit_duty_balance",
                                                  HeaderTextAlign = HorizontalAlignment.Right,
                                                  IsEditable = false,
                                                  Text = "Долг судебные расходы",
                                                  TextAlign = HorizontalAlignment.Right,
                                                  Width = 80
                                              };
            OLVColumn lcSuitPenaltyBalance = new OLVColumn
                                                 {
                                                     Name = "suit_penalty_balance",
                                                     AspectName = "suit_penalty_balance",
                                                     HeaderTextAlign = HorizontalAlignment.Right,
                                                     IsEditable = false,
                                                     Text = "Долг Пеня",
                                                     TextAlign = HorizontalAlignment.Right,
                                                     Width = 80
                                                 };
            OLVColumn lcSuitType = new OLVColumn
                                       {
                                           Name = "suit_type",
                                           AspectName = "suit_type",
                                           IsEditable = false,
                                           Text = "Тип заявления",
                                           Width = 150
                                       };
            OLVColumn lcSuitState = new OLVColumn
                                        {
                                            Name = "suit_state",
                                            AspectName = "suit_state",
                                            IsEditable = false,
                                            Text = "Статус",
                                            Width = 250
                                        };
            OLVColumn lcSuitCommentary = new OLVColumn
                                             {
                                                 Name = "suit_commentary",
                                                 AspectName = "suit_commentary",
                                                 IsEditable = false,
                                                 Text = "Комментарий к иску",
                                                 Width = 250
                                             };
            // Column order here sets the on-screen order; each column reads the same-named member
            // of the suit object through its aspect name.
            dlvWSuits.Columns.AddRange(new ColumnHeader[]
                                                           {
                                                               lcWritNumber,
                                                               lcWsiteDateDecision,
                                                               lcSuitPeriodStart,
                                                               lcSuitPeriodEnd,
                                                               lcSuitSum,
                                                               lcSuitBalance,
                                                               lcSuitDebtBalance,
                                                               lcSuitDutyBalance,
                                                               lcSuitPenaltyBalance,
                                                               lcSuitType,
                                                               lcSuitState,
                                                               lcSuitCommentary
                                                           });
            dlvWSuits.FormatRow += dlvWSuits_FormatRow;
            dlvWSuits.FormatCell += dlvWSuits_FormatCell;
            dlvWSuits.DoubleClick += dlvWSuits_DoubleClick;
            dlvWSuits.KeyDown += dlvWSuits_KeyDown;
            ((ISupportInitialize)dlvWSuits).EndInit();
            
            // заполнение списка документов
            dlvWSuits.Objects = wSuits;

            // чистка иска
            if (suitId > 0)
                {
                // показывать кнопку очистки
                plControlTS.Visible = true;
                plWSuit.Refresh();

                // Shown only when the part already has a suit. The button carries its form in Tag,
                // so chButton_Click can close that form and reset the part to no suit. Left is the
                // panel width minus 160, which puts the 150-wide button near the right edge.
                Button btWSButton = new Button{
                                                  Parent = plControlTS, 
                                                  Text = string.Format("Очистить выбор ({0})", suitId),
                                                  Width = 150,
                                                  Anchor = AnchorStyles.Bottom|AnchorStyles.Right,
                                                  Top = 4,
                                                  Left = plControlTS.Width - 160,
                                                  Tag = frmSuitChoose
                                              };
                btWSButton.Click += chButton_Click;
            }
            else
            {
                plControlTS.Visible = false;
            }

            // курсор на выбранный документ или на первую строчку
            if (wSuits != null && wSuits.Count > 0)
            {
                // Preselects the part's current suit, or the first row when the suit is not in the
                // list (including the -1 of an unlinked part).
                int idx = wSuits.FindIndex(s => s.suit_id == suitId);
                idx = idx >= 0 ? idx : 0;
                dlvWSuits.Items[idx].Focused = true;
                dlvWSuits.Items[idx].Selected = true;
            }

            // показ формы выбора иска
            frmSuitChoose.ShowDialog(Application.OpenForms[0]);
            dlvWSuits.Focus();
            dlvWSuits.Select();
        }

        /// <summary>
        /// Closes the picker and unlinks the selected part from any suit by storing -1.
        /// </summary>
        private void chButton_Click(object sender, EventArgs e)
        {
            ((Form)((Button)sender).Tag).Close();
            ChooseSuit(null);
            return;
        }

        /// <summary>
        /// Writes the chosen suit id (or -1 for null) straight into the part behind the selected
        /// row and redraws that row. Nothing happens when no row is selected.
        /// </summary>
        private void ChooseSuit(WSuit chSuit)
        {
            if (olvNewGroups.SelectedItem == null)
                return;
            ((ReturnPaymentItem)olvNewGroups.SelectedItem.RowObject).payment_suit_id = chSuit == null ? -1 : chSuit.suit_id;
            olvNewGroups.RefreshItem(olvNewGroups.SelectedItem);
        }

        private void cf_Deactivate(object sender, EventArgs e)
        {
            if (sender is Form)
                return;
            var caf = (Form)sender;
            caf.Close();
            return ;
        }

        private void dlvWSuits_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the picker and leaves the part unchanged. Enter stores the selected
            // suit and then closes it. The triple Parent step goes from the list through the two
            // panels to the form built in OpenSuitChooseForm.
            if (e.KeyData == Keys.Escape)
            {
                ((Form)((DataListView)sender).Parent.Parent.Parent).Close();
                return ;
            }
            if (e.KeyData == Keys.Return)
            {
                ChooseSuit((WSuit)((DataListView)sender).SelectedItem.RowObject);
                ((Form)((DataListView)sender).Parent.Parent.Parent).Close();
            }
            return ;
        }

        /// <summary>
        /// Double-click picks the highlighted suit in the same way as Enter.
        /// </summary>
        private void dlvWSuits_DoubleClick(object sender, EventArgs e)
        {
            ChooseSuit((WSuit)((DataListView)sender).SelectedItem.RowObject);
            ((Form)((DataListView)sender).Parent.Parent.Parent).Close();
        }

        /// <summary>
        /// The row background comes from the suit service, chosen by the suit's old flag.
        /// </summary>
        private void dlvWSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            var suit = (WSuit)e.Item.RowObject;
            if (suit == null)
                return ;

            e.Item.BackColor = _presenter.SuitService.GetBackgroundColor(suit.suit_is_old);
        }

        private void dlvWSuits_FormatCell(object sender, FormatCellEventArgs e)
        {

            if (e.ColumnIndex == suit_debt_balance.Index ||
                e.ColumnIndex == suit_duty_balance.Index ||
                e.ColumnIndex == suit_penalty_balance.Index)
            {
                var suit = (WSuit)e.Model;
                if (suit == null)
                    return ;

                e.SubItem.ForeColor = _presenter.SuitService.GetForeColor(e.ColumnIndex == suit_debt_balance.Index
                                                                              ? suit.suit_debt_balance
                                                                              : e.ColumnIndex ==
                                                                                suit_duty_balance.Index
                                                                                    ? suit.suit_duty_balance
                                                                                    : suit.suit_penalty_balance);
            }

            // Whatever the column, a cell whose trimmed text equals one of three fixed texts is
            // shown blank.
            string value = e.SubItem.Text;
            value = value.Trim();
            if (value == "01.01.0001" || value == "01.01.1982" || value == "0,00")
            {
                e.SubItem.Text = "";
            }
        }



        /// <summary>
        /// Creates the editor for a part's cell, chosen by the column header text, so renaming a
        /// header in the designer silently disables that editor. A row without a part cancels
        /// editing.
        /// </summary>
        private void olvNewGroups_CellEditStarting(object sender, CellEditEventArgs e)
        {
            ReturnPaymentItem payment_item = (ReturnPaymentItem)e.RowObject;
            if (payment_item == null)
            {
                e.Cancel = true;
                return;
            }
            switch (e.Column.Text)
            {
                case "Назначение":
                    {
                        // Drop-down-only list of the filtered scopes, opened at once so the user
                        // picks with one click.
                        ComboBox cbScope = new ComboBox
                                           {
                                               Bounds = e.CellBounds,
                                               DropDownStyle = ComboBoxStyle.DropDownList,
                                               Parent = olvNewGroups
                                           };
                        cbScope.Items.AddRange(_scopes.ToArray());
                        // FindString looks for the item whose displayed text starts with the
                        // cell's current text; when nothing matches, no item is preselected.
                        int index = cbScope.FindString(e.Value.ToString());
                        e.Control = cbScope;
                        cbScope.DroppedDown = true;
                        if (index >= 0)
                        {
                            cbScope.SelectedIndex = index;
                        }
                    }
                    break;
                case "Сумма":
                    {
                        // The amount is limited to 0..1,000,000 with two decimals.
                        // CellEditValidating checks the total against the payment.
                        NumericEdit neAmount = new NumericEdit
                                               {
                                                   Bounds = e.CellBounds,
                                                   Parent = olvNewGroups,
                                                   DecimalPlaces = 2,
                                                   Maximum = 1000000M,
                                                   Minimum = 0,
                                                   Value = payment_item.payment_amount
                                               };
                        e.Control = neAmount;
                    }
                    break;
                case "Период":
                    {
                        // In transfer mode the month can only be edited once a different recipient
                        // account is chosen, because validation needs that account's service
                        // group.
                        if (_operationMode.Equals(OperationMode.enOpSend))
                        {
                            if (accountPicker.AccountId <= 0 || accountPicker.AccountId == _paymentGroup.AccountFullNumber.AccountId)
                            {
                                Informant.ShowWarning("Предварительно укажите адрес получателя!");
                                e.Cancel = true;
                                olvNewGroups.CancelCellEdit();
                                return;
                            }
                        }
                        // The month picker shows month and year and uses up/down arrows, so only
                        // the month and year are meant to change.
                        DateTimePicker dpPayment_month = new DateTimePicker
                                                     {
                                                         Bounds = e.CellBounds,
                                                         Parent = olvNewGroups,
                                                         Format = DateTimePickerFormat.Custom,
                                                         CustomFormat = "MMMM yyyy",
                                                         ShowUpDown = true,
                                                         Value = payment_item.payment_month
                                                     };
                        e.Control = dpPayment_month;
                    }
                    break;
                // The suit id is never edited in place. The column opens the suit picker and the
                // edit is always cancelled afterwards; ChooseSuit stores the result directly in
                // the part.
                case "ID иска":
                    // указать претензионный документ, на который распространяется платеж
                    if (_operationMode.Equals(OperationMode.enOpSend)
                        && (accountPicker.AccountId <= 0 || accountPicker.AccountId == _paymentGroup.AccountFullNumber.AccountId))
                    {
                        Informant.ShowWarning("Предварительно укажите адрес получателя!");
                    }
                    else
                    {
                        // получить список документов для аккаунта
                        AccountFullNumber accountFullNumber 
                            = this._operationMode.Equals(OperationMode.enOpSend) 
                            ? accountPicker.AccountFullNumber 
                            : this._paymentGroup.AccountFullNumber;
                        // The wait cursor is reset on both the success and error paths before any
                        // message is shown.
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            var wSuits = _presenter.SuitService.GetWorkingSuitsByAccountId(accountFullNumber.AccountId,
                                                                                       accountFullNumber.HeatRegion.Id,
                                                                                       false);
                            Cursor.Current = Cursors.Default;
                            if ((wSuits != null) && (wSuits.Count() > 0))
                            {
                                // вывод списка документов
                                OpenSuitChooseForm(wSuits.ToList(), payment_item.payment_suit_id);
                            }
                            else
                            {
                                // нет документов
                                Informant.ShowInformation("Указанный адрес не имеет претензионных документов.");
                            }
                        }
                        catch (Exception ex)
                        {
                            Cursor.Current = Cursors.Default;
                            // The error report carries the view name and a query text that
                            // includes the account and heat region ids used, to help reproduce the
                            // failure.
                            Informant.ShowError(ex, "developer@mail.example", "ReturnTransactionGroupView",
                                                string.Format("SELECT * FROM jurist.get_working_suits({0}, {1})",
                                                              accountFullNumber.AccountId,
                                                              accountFullNumber.HeatRegion.Id));
                        }
                    }
                    e.Cancel = true;
                    olvNewGroups.CancelCellEdit();
                    break;
            }
        }

        private void olvNewGroups_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Copies the editor's value into the part object itself, so btGo_Click and
            // CellEditValidating see the edit without a rebind. Each branch checks both the
            // control type and the column, so an editor only writes to its own field.
            if (!e.Cancel)
            {
                ReturnPaymentItem payment_item = (ReturnPaymentItem)e.RowObject;
                if (e.Control is ComboBox && e.Column == col_payment_scope_name)
                {
                    if (((ComboBox)e.Control).SelectedIndex >= 0)
                    {
                        e.NewValue = (Scope)((ComboBox)e.Control).SelectedItem;
                        Scope scope = (Scope)e.NewValue;
                        payment_item.payment_scope = scope;
                    }
                    else
                    {
                        // Leaving the scope combo box with nothing selected cancels the edit and
                        // keeps the old scope.
                        e.Cancel = true;
                    }
                }
                else if (e.Control is NumericEdit && e.Column == col_payment_amount)
                {
                    e.NewValue = ((NumericEdit)e.Control).Value;
                    payment_item.payment_amount = (decimal)e.NewValue;
                }
                else if (e.Control is DateTimePicker && e.Column == col_payment_month)
                {
                    e.NewValue = ((DateTimePicker)e.Control).Value;
                    payment_item.payment_month = (DateTime)e.NewValue;
                }
            }
            // The row is redrawn and the editor created in CellEditStarting is disposed whether or
            // not the edit was accepted.
            olvNewGroups.RefreshItem(e.ListViewItem);
            if (e.Control != null) e.Control.Dispose();
        }

        /// <summary>
        /// Rejects an edit by restoring the editor's old value and cancelling. It only runs when
        /// the value actually changed.
        /// </summary>
        private void olvNewGroups_CellEditValidating(object sender, CellEditEventArgs e)
        {
            if (!e.Cancel)
            {
                ReturnPaymentItem payment_item = (ReturnPaymentItem)e.RowObject;
                if (e.Control is NumericEdit && e.Column == col_payment_amount && payment_item.payment_amount != ((NumericEdit)e.Control).Value)
                {

                    List<ReturnPaymentItem> retList = (List<ReturnPaymentItem>)olvNewGroups.Objects;
                    // Sums every other part. Example: with a 1500 payment and other parts
                    // totalling 1000, entering 600 gives 1600 and is refused, while 500 is
                    // accepted.
                    decimal restSum = retList.Where(i => !i.Equals(e.RowObject)).Sum(i => i.payment_amount);
                    if (((NumericEdit)e.Control).Value + restSum > _paymentGroup.Amount)
                    {
                        Informant.ShowWarning("Не корректный ввод:", string.Format("Итог по всем позициям не должен превышать общую сумму платежа!{0}Введено: {1}{0}Сумма платежа: {2}",
                            Environment.NewLine, ((NumericEdit)e.Control).Value + restSum, _paymentGroup.Amount));
                        ((NumericEdit)e.Control).Value = payment_item.payment_amount;
                        e.NewValue = e.Value;
                        e.Cancel = true;
                        return;
                    }
                }
                else if (e.Control is DateTimePicker && e.Column == col_payment_month && payment_item.payment_month != ((DateTimePicker)e.Control).Value)
                {
                    DateTime newDate = ((DateTimePicker)e.Control).Value;
                    if (_operationMode.Equals(OperationMode.enOpSend))
                    {
                        // A transfer month can only be checked once the picker's account has a
                        // positive service group id, because that id chooses the start date below.
                        if (accountPicker.AccountFullNumber == null || accountPicker.AccountFullNumber.ServiceGroupId <= 0)
                        {
                            Informant.ShowWarning("При переводе на другой лицевой счёт, следует указать тепловой район!");
                            ((DateTimePicker)e.Control).Value = payment_item.payment_month;
                            e.NewValue = e.Value;
                            e.Cancel = true;
                            olvNewGroups.CancelCellEdit();
                            return;
                        }
                    }
                    // The earliest allowed month depends on the service group: in modify mode the
                    // sender's, otherwise the picker's account.
                    DateTime serviceGroupStartPrometheusDebt = _presenter.GetBankService.GetStartPrometheusDebt(_operationMode == OperationMode.enOpModify
                        ? _paymentGroup.AccountFullNumber.ServiceGroupId
                        : accountPicker.AccountFullNumber.ServiceGroupId);
                    // A month is accepted only if it is no earlier than that start and no later
                    // than both the payment date and the last charge month.
                    if (newDate < serviceGroupStartPrometheusDebt || newDate > _paymentGroup.Date || newDate > _lcm)
                    {
                        Informant.ShowWarning("Не корректный ввод:", string.Format("Период оплаты должен быть равен или меньше даты поступления платежа!{0} А также не должен быть раньше начала учёта в ИС Прометей!", Environment.NewLine));
                        ((DateTimePicker)e.Control).Value = payment_item.payment_month;
                        e.NewValue = e.Value;
                        e.Cancel = true;
                    }
                }
            }
        }

        private void olvNewGroups_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            ReturnPaymentItem item = (ReturnPaymentItem)e.Model;
            // The background is picked by exact scope name. Three names have their own colours and
            // every other scope gets the default payment colour.
            switch (item.payment_scope.Name)
            {
                case "Реализация":
                    e.Item.BackColor = InformantColor.colPayment;
                    break;
                case "Судебные накладные расходы":
                    e.Item.BackColor = InformantColor.colCalculation;
                    break;
                case "Пеня":
                    e.Item.BackColor = InformantColor.colOtherCalculation;
                    break;
                default:
                    e.Item.BackColor = InformantColor.colOtherPayment;
                    break;
            }
        }

        /// <summary>
        /// Button state is refreshed only while the parts list is in use.
        /// </summary>
        private void olvNewGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_operationMode.Equals(OperationMode.enOpReturnOnly))
            {
                this.SetOlvNewGroupsButtonsEnabled();
            }
        }

        #endregion


        /// <summary>
        /// Disposes the presenter along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != _presenter) _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container that owns the designer components, including timFill, so they are disposed
        /// with the view.
        /// </summary>
        private IContainer components = null;
        private Label labelTitle;
        private Button btHide;
        private Panel pnReturnTransactionGroupView;
        private GroupBox pnPaymentGroupInfo;
        /// <summary>
        /// One-shot loader timer with a 400 ms interval. It is started by
        /// ShowReturnedTransactionGroup and stopped at the start of its own tick.
        /// </summary>
        private Timer timFill;
        private TextBox tbTgId;
        private Label lbTgId;
        private Label lbTgDate;
        private TextBox tbTgDate;
        private TextBox tbTgFIO;
        private Label lbTgFIO;
        private TextBox tbTgAccNumber;
        private GroupBox gbLine01;
        private Label lbTgAccNumber;
        private TextBox tbTgAccAddres;
        private Label lbTgAccAddres;
        private GroupBox gbLine02;
        private TextBox tbTgTargetMonth;
        private Label lbTgTargetMonth;
        private TextBox tbTgAmount;
        private Label lbTgAmount;
        private GroupBox gbLine03;
        private TextBox tbTRegDate;
        private Label lbTRegDate;
        private TextBox tbTRegNumber;
        private Label lbTRegNumber;
        private TextBox tbTRegSType;
        private Label lbTRegSType;
        private TextBox tbTRegWay;
        private Label lbTRegWay;
        private GroupBox gbGroupMembers;
        private DataListView dlvGroupMembers;
        private OLVColumn cServiceName;
        private OLVColumn cAmount;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbGroupDebtInfluences;
        private DataListView dlvGroupDebtInfluences;
        private OLVColumn colDIMonth;
        private OLVColumn colAmount;
        private OLVColumn coldebt;
        private GroupBox gbGroupSuitInfluences;
        private DataListView dlvGroupSuitInfluences;
        private OLVColumn writ_number;
        private OLVColumn suit_date_decision;
        private OLVColumn suit_period_start;
        private OLVColumn suit_period_end;
        private OLVColumn suit_sum;
        private OLVColumn suit_balance;
        private OLVColumn suit_debt_balance;
        private OLVColumn suit_duty_balance;
        private OLVColumn suit_penalty_balance;
        private OLVColumn suit_type;
        private OLVColumn suit_state;
        private OLVColumn suit_address_str;
        private OLVColumn amount;
        private OLVColumn suit_id;
        private Panel pnTop;
        private Panel pnBottom;
        /// <summary>
        /// Holds the three mode buttons. RebuilRadioButtons expects it to contain radio buttons
        /// only.
        /// </summary>
        private GroupBox gbOperation;
        private RadioButton rbOpModify;
        private RadioButton rbOpSend;
        private RadioButton rbOpReturn;
        private AccountPicker accountPicker;
        private Button btGo;
        private Button btInformation;
        private TextBox tbTgScope;
        private Label lbTgScope;
        private TextBox tbNote;
        private Label lbNote;
        private GroupBox gbNewGroupMembers;
        private Panel pnNewGroups;
        /// <summary>
        /// Editable list of new payment parts. Cells open on double-click, and Tab moves the edit
        /// to the next row.
        /// </summary>
        private DataListView olvNewGroups;
        private OLVColumn col_payment_scope_name;
        private OLVColumn col_payment_amount;
        private Panel pnButtons;
        private Button btRemGroup;
        private Button btAddGroup;
        private Button btClearGroups;
        private OLVColumn col_payment_month;
        private OLVColumn col_payment_suit_id;

        #region InitializeComponent

        /// <summary>
        /// Designer layout. The radio buttons start in the tall layout that RebuilRadioButtons uses
        /// for the active list, Go starts disabled, the note is capped at 150 characters and
        /// timFill is set to 400 ms. Handlers are wired here, so names such as the column texts
        /// used in CellEditStarting must stay in step with this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelTitle = new Label();
            this.btHide = new Button();
            this.pnReturnTransactionGroupView = new Panel();
            this.pnTop = new Panel();
            this.pnPaymentGroupInfo = new GroupBox();
            this.tbTgScope = new TextBox();
            this.lbTgScope = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gbGroupDebtInfluences = new GroupBox();
            this.dlvGroupDebtInfluences = new DataListView();
            this.colDIMonth = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.colAmount = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.coldebt = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.gbGroupMembers = new GroupBox();
            this.dlvGroupMembers = new DataListView();
            this.cServiceName = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.cAmount = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.gbGroupSuitInfluences = new GroupBox();
            this.dlvGroupSuitInfluences = new DataListView();
            this.suit_id = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.amount = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.writ_number = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_date_decision = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_period_start = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_period_end = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_sum = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_balance = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_debt_balance = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_duty_balance = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_penalty_balance = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_type = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_state = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.suit_address_str = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.tbTRegWay = new TextBox();
            this.lbTRegWay = new Label();
            this.tbTRegSType = new TextBox();
            this.lbTRegSType = new Label();
            this.tbTRegDate = new TextBox();
            this.lbTRegDate = new Label();
            this.tbTRegNumber = new TextBox();
            this.lbTRegNumber = new Label();
            this.gbLine03 = new GroupBox();
            this.tbTgTargetMonth = new TextBox();
            this.lbTgTargetMonth = new Label();
            this.tbTgAmount = new TextBox();
            this.lbTgAmount = new Label();
            this.gbLine02 = new GroupBox();
            this.tbTgAccAddres = new TextBox();
            this.lbTgAccAddres = new Label();
            this.tbTgAccNumber = new TextBox();
            this.tbTgFIO = new TextBox();
            this.lbTgFIO = new Label();
            this.gbLine01 = new GroupBox();
            this.tbTgDate = new TextBox();
            this.lbTgDate = new Label();
            this.tbTgId = new TextBox();
            this.lbTgAccNumber = new Label();
            this.lbTgId = new Label();
            this.pnBottom = new Panel();
            this.gbNewGroupMembers = new GroupBox();
            this.pnNewGroups = new Panel();
            this.olvNewGroups = new DataListView();
            this.col_payment_scope_name = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.col_payment_amount = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.col_payment_month = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.col_payment_suit_id = ((BrightIdeasSoftware.OLVColumn)(new OLVColumn()));
            this.pnButtons = new Panel();
            this.btClearGroups = new Button();
            this.btRemGroup = new Button();
            this.btAddGroup = new Button();
            this.tbNote = new TextBox();
            this.lbNote = new Label();
            this.btInformation = new Button();
            this.btGo = new Button();
            this.accountPicker = new AccountPicker();
            this.gbOperation = new GroupBox();
            this.rbOpModify = new RadioButton();
            this.rbOpSend = new RadioButton();
            this.rbOpReturn = new RadioButton();
            this.timFill = new Timer(this.components);
            this.pnReturnTransactionGroupView.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnPaymentGroupInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbGroupDebtInfluences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvGroupDebtInfluences)).BeginInit();
            this.gbGroupMembers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvGroupMembers)).BeginInit();
            this.gbGroupSuitInfluences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvGroupSuitInfluences)).BeginInit();
            this.pnBottom.SuspendLayout();
            this.gbNewGroupMembers.SuspendLayout();
            this.pnNewGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvNewGroups)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.gbOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Margin = new Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(149, 22);
            this.labelTitle.TabIndex = 13;
            this.labelTitle.Text = "Возврат оплаты";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btHide.Cursor = Cursors.Hand;
            this.btHide.Location = new System.Drawing.Point(724, 169);
            this.btHide.Margin = new Padding(1);
            this.btHide.Name = "btHide";
            this.btHide.Size = new Size(101, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "О&тмена";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new EventHandler(this.btHide_Click);
            // 
            // pnReturnTransactionGroupView
            // 
            this.pnReturnTransactionGroupView.Controls.Add(this.pnTop);
            this.pnReturnTransactionGroupView.Controls.Add(this.pnBottom);
            this.pnReturnTransactionGroupView.Dock = DockStyle.Fill;
            this.pnReturnTransactionGroupView.Location = new Point(0, 22);
            this.pnReturnTransactionGroupView.Name = "pnReturnTransactionGroupView";
            this.pnReturnTransactionGroupView.Size = new Size(938, 495);
            this.pnReturnTransactionGroupView.TabIndex = 18;
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.pnPaymentGroupInfo);
            this.pnTop.Dock = DockStyle.Fill;
            this.pnTop.Location = new Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new Size(938, 295);
            this.pnTop.TabIndex = 20;
            // 
            // pnPaymentGroupInfo
            // 
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgScope);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgScope);
            this.pnPaymentGroupInfo.Controls.Add(this.tableLayoutPanel1);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTRegWay);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTRegWay);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTRegSType);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTRegSType);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTRegDate);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTRegDate);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTRegNumber);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTRegNumber);
            this.pnPaymentGroupInfo.Controls.Add(this.gbLine03);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgTargetMonth);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgTargetMonth);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgAmount);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgAmount);
            this.pnPaymentGroupInfo.Controls.Add(this.gbLine02);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgAccAddres);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgAccAddres);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgAccNumber);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgFIO);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgFIO);
            this.pnPaymentGroupInfo.Controls.Add(this.gbLine01);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgDate);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgDate);
            this.pnPaymentGroupInfo.Controls.Add(this.tbTgId);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgAccNumber);
            this.pnPaymentGroupInfo.Controls.Add(this.lbTgId);
            this.pnPaymentGroupInfo.Dock = DockStyle.Fill;
            this.pnPaymentGroupInfo.Location = new Point(0, 0);
            this.pnPaymentGroupInfo.Name = "pnPaymentGroupInfo";
            this.pnPaymentGroupInfo.Size = new Size(938, 295);
            this.pnPaymentGroupInfo.TabIndex = 18;
            this.pnPaymentGroupInfo.TabStop = false;
            this.pnPaymentGroupInfo.Text = " Информация ";
            // 
            // tbTgScope
            // 
            this.tbTgScope.BackColor = Color.WhiteSmoke;
            this.tbTgScope.Location = new Point(801, 114);
            this.tbTgScope.Name = "tbTgScope";
            this.tbTgScope.ReadOnly = true;
            this.tbTgScope.Size = new Size(131, 20);
            this.tbTgScope.TabIndex = 38;
            this.tbTgScope.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTgScope
            // 
            this.lbTgScope.AutoSize = true;
            this.lbTgScope.Location = new Point(731, 118);
            this.lbTgScope.Name = "lbTgScope";
            this.lbTgScope.Size = new Size(71, 13);
            this.lbTgScope.TabIndex = 37;
            this.lbTgScope.Text = "Назначение:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.gbGroupDebtInfluences, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbGroupMembers, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbGroupSuitInfluences, 2, 0);
            this.tableLayoutPanel1.Location = new Point(3, 133);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(932, 159);
            this.tableLayoutPanel1.TabIndex = 36;
            // 
            // gbGroupDebtInfluences
            // 
            this.gbGroupDebtInfluences.Controls.Add(this.dlvGroupDebtInfluences);
            this.gbGroupDebtInfluences.Dock = DockStyle.Fill;
            this.gbGroupDebtInfluences.Location = new Point(303, 3);
            this.gbGroupDebtInfluences.Name = "gbGroupDebtInfluences";
            this.gbGroupDebtInfluences.Size = new Size(294, 153);
            this.gbGroupDebtInfluences.TabIndex = 1;
            this.gbGroupDebtInfluences.TabStop = false;
            this.gbGroupDebtInfluences.Text = " Участие в структуре ДЗ: ";
            // 
            // dlvGroupDebtInfluences
            // 
            ((ObjectListView)this.dlvGroupDebtInfluences).AllColumns.Add(this.colDIMonth);
            ((ObjectListView)this.dlvGroupDebtInfluences).AllColumns.Add(this.colAmount);
            ((ObjectListView)this.dlvGroupDebtInfluences).AllColumns.Add(this.coldebt);
            this.dlvGroupDebtInfluences.AlternateRowBackColor = Color.White;
            this.dlvGroupDebtInfluences.AutoArrange = false;
            this.dlvGroupDebtInfluences.BackColor = Color.WhiteSmoke;
            this.dlvGroupDebtInfluences.CellEditUseWholeCell = false;
            ((ListView)this.dlvGroupDebtInfluences).Columns.AddRange(new ColumnHeader[] {
            this.colDIMonth,
            this.colAmount,
            this.coldebt});
            this.dlvGroupDebtInfluences.Cursor = Cursors.Default;
            this.dlvGroupDebtInfluences.DataSource = null;
            this.dlvGroupDebtInfluences.Dock = DockStyle.Fill;
            this.dlvGroupDebtInfluences.EmptyListMsg = "Нет участия";
            this.dlvGroupDebtInfluences.FullRowSelect = true;
            this.dlvGroupDebtInfluences.GridLines = true;
            this.dlvGroupDebtInfluences.HeaderWordWrap = true;
            this.dlvGroupDebtInfluences.HideSelection = false;
            this.dlvGroupDebtInfluences.Location = new Point(3, 16);
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelColumns = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelGroupBy = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelLockGroupingOn = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelSelectColumns = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelSortAscending = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelSortDescending = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelTurnOffGroups = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelUnlockGroupingOn = "";
            ((ObjectListView)this.dlvGroupDebtInfluences).MenuLabelUnsort = "";
            this.dlvGroupDebtInfluences.MultiSelect = false;
            this.dlvGroupDebtInfluences.Name = "dlvGroupDebtInfluences";
            this.dlvGroupDebtInfluences.OverlayText.Text = "";
            this.dlvGroupDebtInfluences.SelectAllOnControlA = false;
            this.dlvGroupDebtInfluences.ShowCommandMenuOnRightClick = true;
            this.dlvGroupDebtInfluences.ShowGroups = false;
            this.dlvGroupDebtInfluences.ShowItemToolTips = true;
            this.dlvGroupDebtInfluences.Size = new Size(288, 134);
            this.dlvGroupDebtInfluences.TabIndex = 1;
            this.dlvGroupDebtInfluences.UseCellFormatEvents = true;
            this.dlvGroupDebtInfluences.UseCompatibleStateImageBehavior = false;
            this.dlvGroupDebtInfluences.UseOverlays = false;
            this.dlvGroupDebtInfluences.View = View.Details;
            this.dlvGroupDebtInfluences.FormatCell += new EventHandler<FormatCellEventArgs>(this.dlvGroup_FormatCell);
            this.dlvGroupDebtInfluences.FormatRow += new EventHandler<FormatRowEventArgs>(this.dlvGroup_FormatRow);
            // 
            // colDIMonth
            // 
            this.colDIMonth.AspectName = "target_month";
            this.colDIMonth.AspectToStringFormat = "{0:y}";
            this.colDIMonth.HeaderTextAlign = HorizontalAlignment.Center;
            this.colDIMonth.IsEditable = false;
            this.colDIMonth.Searchable = false;
            this.colDIMonth.Sortable = false;
            this.colDIMonth.Text = "Период";
            this.colDIMonth.UseFiltering = false;
            this.colDIMonth.Width = 100;
            // 
            // colAmount
            // 
            this.colAmount.AspectName = "amount";
            this.colAmount.AspectToStringFormat = "{0:0,0.00}";
            this.colAmount.HeaderTextAlign = HorizontalAlignment.Center;
            this.colAmount.IsEditable = false;
            this.colAmount.Searchable = false;
            this.colAmount.Sortable = false;
            this.colAmount.Text = "Сумма оплат";
            this.colAmount.TextAlign = HorizontalAlignment.Right;
            this.colAmount.UseFiltering = false;
            this.colAmount.Width = 77;
            // 
            // coldebt
            // 
            this.coldebt.AspectName = "debt";
            this.coldebt.AspectToStringFormat = "{0:0,0.00}";
            this.coldebt.HeaderTextAlign = HorizontalAlignment.Right;
            this.coldebt.Text = "ДЗ до ввода оплаты";
            this.coldebt.TextAlign = HorizontalAlignment.Right;
            this.coldebt.Width = 83;
            this.coldebt.WordWrap = true;
            // 
            // gbGroupMembers
            // 
            this.gbGroupMembers.Controls.Add(this.dlvGroupMembers);
            this.gbGroupMembers.Dock = DockStyle.Fill;
            this.gbGroupMembers.Location = new Point(3, 3);
            this.gbGroupMembers.Name = "gbGroupMembers";
            this.gbGroupMembers.Size = new Size(294, 153);
            this.gbGroupMembers.TabIndex = 0;
            this.gbGroupMembers.TabStop = false;
            this.gbGroupMembers.Text = " Состав платежа: ";
            // 
            // dlvGroupMembers
            // 
            ((ObjectListView)this.dlvGroupMembers).AllColumns.Add(this.cServiceName);
            ((ObjectListView)this.dlvGroupMembers).AllColumns.Add(this.cAmount);
            this.dlvGroupMembers.AlternateRowBackColor = Color.White;
            this.dlvGroupMembers.AutoArrange = false;
            this.dlvGroupMembers.BackColor = Color.WhiteSmoke;
            this.dlvGroupMembers.CellEditUseWholeCell = false;
            ((ListView)this.dlvGroupMembers).Columns.AddRange(new ColumnHeader[] {
            this.cServiceName,
            this.cAmount});
            this.dlvGroupMembers.Cursor = Cursors.Default;
            this.dlvGroupMembers.DataSource = null;
            this.dlvGroupMembers.Dock = DockStyle.Fill;
            this.dlvGroupMembers.EmptyListMsg = "Нет услуг";
            this.dlvGroupMembers.FullRowSelect = true;
            this.dlvGroupMembers.GridLines = true;
            this.dlvGroupMembers.HeaderWordWrap = true;
            this.dlvGroupMembers.HideSelection = false;
            this.dlvGroupMembers.Location = new Point(3, 16);
            ((ObjectListView)this.dlvGroupMembers).MenuLabelColumns = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelGroupBy = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelLockGroupingOn = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelSelectColumns = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelSortAscending = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelSortDescending = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelTurnOffGroups = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelUnlockGroupingOn = "";
            ((ObjectListView)this.dlvGroupMembers).MenuLabelUnsort = "";
            this.dlvGroupMembers.MultiSelect = false;
            this.dlvGroupMembers.Name = "dlvGroupMembers";
            this.dlvGroupMembers.OverlayText.Text = "";
            this.dlvGroupMembers.SelectAllOnControlA = false;
            this.dlvGroupMembers.ShowCommandMenuOnRightClick = true;
            this.dlvGroupMembers.ShowGroups = false;
            this.dlvGroupMembers.ShowItemToolTips = true;
            this.dlvGroupMembers.Size = new Size(288, 134);
            this.dlvGroupMembers.TabIndex = 0;
            this.dlvGroupMembers.UseCellFormatEvents = true;
            this.dlvGroupMembers.UseCompatibleStateImageBehavior = false;
            this.dlvGroupMembers.UseOverlays = false;
            this.dlvGroupMembers.View = View.Details;
            this.dlvGroupMembers.FormatCell += new EventHandler<FormatCellEventArgs>(this.dlvGroup_FormatCell);
            this.dlvGroupMembers.FormatRow += new EventHandler<FormatRowEventArgs>(this.dlvGroup_FormatRow);
            // 
            // cServiceName
            // 
            this.cServiceName.AspectName = "Service.Name";
            this.cServiceName.HeaderTextAlign = HorizontalAlignment.Center;
            this.cServiceName.IsEditable = false;
            this.cServiceName.Searchable = false;
            this.cServiceName.Sortable = false;
            this.cServiceName.Text = "Услуга";
            this.cServiceName.UseFiltering = false;
            this.cServiceName.Width = 190;
            // 
            // cAmount
            // 
            this.cAmount.AspectName = "Amount";
            this.cAmount.AspectToStringFormat = "{0:0,0.00}";
            this.cAmount.HeaderTextAlign = HorizontalAlignment.Center;
            this.cAmount.IsEditable = false;
            this.cAmount.Searchable = false;
            this.cAmount.Sortable = false;
            this.cAmount.Text = "Сумма";
            this.cAmount.TextAlign = HorizontalAlignment.Right;
            this.cAmount.UseFiltering = false;
            this.cAmount.Width = 93;
            // 
            // gbGroupSuitInfluences
            // 
            this.gbGroupSuitInfluences.Controls.Add(this.dlvGroupSuitInfluences);
            this.gbGroupSuitInfluences.Dock = DockStyle.Fill;
            this.gbGroupSuitInfluences.Location = new Point(603, 3);
            this.gbGroupSuitInfluences.Name = "gbGroupSuitInfluences";
            this.gbGroupSuitInfluences.Size = new Size(326, 153);
            this.gbGroupSuitInfluences.TabIndex = 2;
            this.gbGroupSuitInfluences.TabStop = false;
            this.gbGroupSuitInfluences.Text = " Зависимые документы: ";
            // 
            // dlvGroupSuitInfluences
            // 
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_id);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.amount);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.writ_number);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_date_decision);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_period_start);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_period_end);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_sum);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_balance);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_debt_balance);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_duty_balance);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_penalty_balance);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_type);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_state);
            ((ObjectListView)this.dlvGroupSuitInfluences).AllColumns.Add(this.suit_address_str);
            this.dlvGroupSuitInfluences.AlternateRowBackColor = Color.White;
            this.dlvGroupSuitInfluences.AutoArrange = false;
            this.dlvGroupSuitInfluences.BackColor = Color.WhiteSmoke;
            this.dlvGroupSuitInfluences.CellEditUseWholeCell = false;
            ((ListView)this.dlvGroupSuitInfluences).Columns.AddRange(new ColumnHeader[] {
            this.suit_id,
            this.amount,
            this.writ_number,
            this.suit_date_decision,
            this.suit_period_start,
            this.suit_period_end,
            this.suit_sum,
            this.suit_balance,
            this.suit_debt_balance,
            this.suit_duty_balance,
            this.suit_penalty_balance,
            this.suit_type,
            this.suit_state,
            this.suit_address_str});
            this.dlvGroupSuitInfluences.Cursor = Cursors.Default;
            this.dlvGroupSuitInfluences.DataSource = null;
            this.dlvGroupSuitInfluences.Dock = DockStyle.Fill;
            this.dlvGroupSuitInfluences.EmptyListMsg = "Документы не найдены";
            this.dlvGroupSuitInfluences.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.dlvGroupSuitInfluences.FullRowSelect = true;
            this.dlvGroupSuitInfluences.GridLines = true;
            this.dlvGroupSuitInfluences.HeaderWordWrap = true;
            this.dlvGroupSuitInfluences.HideSelection = false;
            this.dlvGroupSuitInfluences.Location = new Point(3, 16);
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelColumns = "Колонки";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelGroupBy = "Группировать по \'{0}\'";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelSelectColumns = "Выбрать колонки...";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelTurnOffGroups = "Выключить группы";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            ((ObjectListView)this.dlvGroupSuitInfluences).MenuLabelUnsort = "Убрать сортировку";
            this.dlvGroupSuitInfluences.MultiSelect = false;
            this.dlvGroupSuitInfluences.Name = "dlvGroupSuitInfluences";
            this.dlvGroupSuitInfluences.OverlayText.Text = "";
            this.dlvGroupSuitInfluences.SelectAllOnControlA = false;
            this.dlvGroupSuitInfluences.ShowCommandMenuOnRightClick = true;
            this.dlvGroupSuitInfluences.ShowGroups = false;
            this.dlvGroupSuitInfluences.ShowItemToolTips = true;
            this.dlvGroupSuitInfluences.Size = new Size(320, 134);
            this.dlvGroupSuitInfluences.TabIndex = 2;
            this.dlvGroupSuitInfluences.Tag = "";
            this.dlvGroupSuitInfluences.UseCellFormatEvents = true;
            this.dlvGroupSuitInfluences.UseCompatibleStateImageBehavior = false;
            this.dlvGroupSuitInfluences.UseOverlays = false;
            this.dlvGroupSuitInfluences.View = View.Details;
            this.dlvGroupSuitInfluences.FormatCell += new EventHandler<FormatCellEventArgs>(this.dlvGroup_FormatCell);
            this.dlvGroupSuitInfluences.FormatRow += new EventHandler<FormatRowEventArgs>(this.dlvGroup_FormatRow);
            // 
            // suit_id
            // 
            this.suit_id.AspectName = "suit_id";
            this.suit_id.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_id.Text = "ID документа";
            this.suit_id.TextAlign = HorizontalAlignment.Center;
            this.suit_id.Width = 50;
            // 
            // amount
            // 
            this.amount.AspectName = "amount";
            this.amount.AspectToStringFormat = "{0:0,0.00}";
            this.amount.HeaderTextAlign = HorizontalAlignment.Center;
            this.amount.Text = "Сумма зависимости";
            this.amount.TextAlign = HorizontalAlignment.Center;
            this.amount.Width = 70;
            this.amount.WordWrap = true;
            // 
            // writ_number
            // 
            this.writ_number.AspectName = "writ_number";
            this.writ_number.HeaderTextAlign = HorizontalAlignment.Center;
            this.writ_number.IsEditable = false;
            this.writ_number.Text = "Номер делопроизводства";
            this.writ_number.TextAlign = HorizontalAlignment.Center;
            this.writ_number.Width = 85;
            // 
            // suit_date_decision
            // 
            this.suit_date_decision.AspectName = "suit_date_decision";
            this.suit_date_decision.AspectToStringFormat = "{0:d}";
            this.suit_date_decision.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_date_decision.Text = "Дата решения";
            this.suit_date_decision.TextAlign = HorizontalAlignment.Center;
            this.suit_date_decision.Width = 90;
            // 
            // suit_period_start
            // 
            this.suit_period_start.AspectName = "suit_period_start";
            this.suit_period_start.AspectToStringFormat = "{0:y}";
            this.suit_period_start.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_period_start.IsEditable = false;
            this.suit_period_start.Text = "Нач. месяц";
            this.suit_period_start.TextAlign = HorizontalAlignment.Center;
            this.suit_period_start.Width = 90;
            // 
            // suit_period_end
            // 
            this.suit_period_end.AspectName = "suit_period_end";
            this.suit_period_end.AspectToStringFormat = "{0:y}";
            this.suit_period_end.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_period_end.Text = "Кон. месяц";
            this.suit_period_end.TextAlign = HorizontalAlignment.Center;
            this.suit_period_end.Width = 90;
            // 
            // suit_sum
            // 
            this.suit_sum.AspectName = "suit_sum";
            this.suit_sum.AspectToStringFormat = "{0:0,0.00}";
            this.suit_sum.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_sum.Text = "Сумма по решению";
            this.suit_sum.TextAlign = HorizontalAlignment.Right;
            this.suit_sum.Width = 80;
            // 
            // suit_balance
            // 
            this.suit_balance.AspectName = "suit_balance";
            this.suit_balance.AspectToStringFormat = "{0:0,0.00}";
            this.suit_balance.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_balance.Text = "Остаток задолженности";
            this.suit_balance.TextAlign = HorizontalAlignment.Right;
            this.suit_balance.Width = 80;
            // 
            // suit_debt_balance
            // 
            this.suit_debt_balance.AspectName = "suit_debt_balance";
            this.suit_debt_balance.AspectToStringFormat = "{0:0,0.00}";
            this.suit_debt_balance.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_debt_balance.Text = "Долг реализация";
            this.suit_debt_balance.TextAlign = HorizontalAlignment.Right;
            this.suit_debt_balance.Width = 80;
            // 
            // suit_duty_balance
            // 
            this.suit_duty_balance.AspectName = "suit_duty_balance";
            this.suit_duty_balance.AspectToStringFormat = "{0:0,0.00}";
            this.suit_duty_balance.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_duty_balance.Text = "Долг судебные расходы";
            this.suit_duty_balance.TextAlign = HorizontalAlignment.Right;
            this.suit_duty_balance.Width = 80;
            // 
            // suit_penalty_balance
            // 
            this.suit_penalty_balance.AspectName = "suit_penalty_balance";
            this.suit_penalty_balance.AspectToStringFormat = "{0:0,0.00}";
            this.suit_penalty_balance.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_penalty_balance.Text = "Долг Пеня";
            this.suit_penalty_balance.TextAlign = HorizontalAlignment.Right;
            this.suit_penalty_balance.Width = 80;
            // 
            // suit_type
            // 
            this.suit_type.AspectName = "suit_type";
            this.suit_type.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_type.Text = "Тип заявления";
            this.suit_type.Width = 150;
            // 
            // suit_state
            // 
            this.suit_state.AspectName = "suit_state";
            this.suit_state.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_state.Text = "Статус";
            this.suit_state.Width = 250;
            // 
            // suit_address_str
            // 
            this.suit_address_str.AspectName = "suit_address_str";
            this.suit_address_str.HeaderTextAlign = HorizontalAlignment.Center;
            this.suit_address_str.Text = "Адрес претензии";
            this.suit_address_str.Width = 250;
            // 
            // tbTRegWay
            // 
            this.tbTRegWay.BackColor = Color.WhiteSmoke;
            this.tbTRegWay.Location = new Point(508, 114);
            this.tbTRegWay.Name = "tbTRegWay";
            this.tbTRegWay.ReadOnly = true;
            this.tbTRegWay.Size = new Size(208, 20);
            this.tbTRegWay.TabIndex = 35;
            // 
            // lbTRegWay
            // 
            this.lbTRegWay.AutoSize = true;
            this.lbTRegWay.Location = new Point(467, 117);
            this.lbTRegWay.Name = "lbTRegWay";
            this.lbTRegWay.Size = new Size(35, 13);
            this.lbTRegWay.TabIndex = 34;
            this.lbTRegWay.Text = "Банк:";
            // 
            // tbTRegSType
            // 
            this.tbTRegSType.BackColor = Color.WhiteSmoke;
            this.tbTRegSType.Location = new Point(679, 19);
            this.tbTRegSType.Name = "tbTRegSType";
            this.tbTRegSType.ReadOnly = true;
            this.tbTRegSType.Size = new Size(253, 20);
            this.tbTRegSType.TabIndex = 33;
            this.tbTRegSType.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTRegSType
            // 
            this.lbTRegSType.AutoSize = true;
            this.lbTRegSType.Location = new Point(648, 22);
            this.lbTRegSType.Name = "lbTRegSType";
            this.lbTRegSType.Size = new Size(29, 13);
            this.lbTRegSType.TabIndex = 32;
            this.lbTRegSType.Text = "Вид:";
            // 
            // tbTRegDate
            // 
            this.tbTRegDate.BackColor = Color.WhiteSmoke;
            this.tbTRegDate.Location = new Point(531, 19);
            this.tbTRegDate.Name = "tbTRegDate";
            this.tbTRegDate.ReadOnly = true;
            this.tbTRegDate.Size = new Size(110, 20);
            this.tbTRegDate.TabIndex = 31;
            this.tbTRegDate.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTRegDate
            // 
            this.lbTRegDate.AutoSize = true;
            this.lbTRegDate.Location = new Point(449, 22);
            this.lbTRegDate.Name = "lbTRegDate";
            this.lbTRegDate.Size = new Size(80, 13);
            this.lbTRegDate.TabIndex = 30;
            this.lbTRegDate.Text = "Дата реестра:";
            // 
            // tbTRegNumber
            // 
            this.tbTRegNumber.BackColor = Color.WhiteSmoke;
            this.tbTRegNumber.Location = new Point(381, 19);
            this.tbTRegNumber.Name = "tbTRegNumber";
            this.tbTRegNumber.ReadOnly = true;
            this.tbTRegNumber.Size = new Size(60, 20);
            this.tbTRegNumber.TabIndex = 28;
            this.tbTRegNumber.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTRegNumber
            // 
            this.lbTRegNumber.AutoSize = true;
            this.lbTRegNumber.Location = new Point(318, 22);
            this.lbTRegNumber.Name = "lbTRegNumber";
            this.lbTRegNumber.Size = new Size(57, 13);
            this.lbTRegNumber.TabIndex = 29;
            this.lbTRegNumber.Text = "Реестр №";
            // 
            // gbLine03
            // 
            this.gbLine03.Location = new Point(310, 7);
            this.gbLine03.Name = "gbLine03";
            this.gbLine03.Size = new Size(2, 35);
            this.gbLine03.TabIndex = 24;
            this.gbLine03.TabStop = false;
            // 
            // tbTgTargetMonth
            // 
            this.tbTgTargetMonth.BackColor = Color.WhiteSmoke;
            this.tbTgTargetMonth.Location = new Point(331, 114);
            this.tbTgTargetMonth.Name = "tbTgTargetMonth";
            this.tbTgTargetMonth.ReadOnly = true;
            this.tbTgTargetMonth.Size = new Size(120, 20);
            this.tbTgTargetMonth.TabIndex = 27;
            this.tbTgTargetMonth.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTgTargetMonth
            // 
            this.lbTgTargetMonth.AutoSize = true;
            this.lbTgTargetMonth.Location = new Point(210, 117);
            this.lbTgTargetMonth.Name = "lbTgTargetMonth";
            this.lbTgTargetMonth.Size = new Size(115, 13);
            this.lbTgTargetMonth.TabIndex = 26;
            this.lbTgTargetMonth.Text = "Период платежа (за):";
            // 
            // tbTgAmount
            // 
            this.tbTgAmount.BackColor = Color.WhiteSmoke;
            this.tbTgAmount.Location = new Point(76, 114);
            this.tbTgAmount.Name = "tbTgAmount";
            this.tbTgAmount.ReadOnly = true;
            this.tbTgAmount.Size = new Size(120, 20);
            this.tbTgAmount.TabIndex = 25;
            this.tbTgAmount.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTgAmount
            // 
            this.lbTgAmount.AutoSize = true;
            this.lbTgAmount.Location = new Point(21, 117);
            this.lbTgAmount.Name = "lbTgAmount";
            this.lbTgAmount.Size = new Size(44, 13);
            this.lbTgAmount.TabIndex = 24;
            this.lbTgAmount.Text = "Сумма:";
            // 
            // gbLine02
            // 
            this.gbLine02.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gbLine02.Location = new Point(6, 103);
            this.gbLine02.Name = "gbLine02";
            this.gbLine02.Size = new Size(926, 5);
            this.gbLine02.TabIndex = 23;
            this.gbLine02.TabStop = false;
            // 
            // tbTgAccAddres
            // 
            this.tbTgAccAddres.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbTgAccAddres.BackColor = Color.WhiteSmoke;
            this.tbTgAccAddres.Location = new Point(259, 54);
            this.tbTgAccAddres.Name = "tbTgAccAddres";
            this.tbTgAccAddres.ReadOnly = true;
            this.tbTgAccAddres.Size = new Size(673, 20);
            this.tbTgAccAddres.TabIndex = 22;
            // 
            // lbTgAccAddres
            // 
            this.lbTgAccAddres.AutoSize = true;
            this.lbTgAccAddres.Location = new Point(213, 57);
            this.lbTgAccAddres.Name = "lbTgAccAddres";
            this.lbTgAccAddres.Size = new Size(41, 13);
            this.lbTgAccAddres.TabIndex = 21;
            this.lbTgAccAddres.Text = "Адрес:";
            // 
            // tbTgAccNumber
            // 
            this.tbTgAccNumber.BackColor = Color.WhiteSmoke;
            this.tbTgAccNumber.Location = new Point(76, 54);
            this.tbTgAccNumber.Name = "tbTgAccNumber";
            this.tbTgAccNumber.ReadOnly = true;
            this.tbTgAccNumber.Size = new Size(120, 20);
            this.tbTgAccNumber.TabIndex = 20;
            this.tbTgAccNumber.TextAlign = HorizontalAlignment.Center;
            // 
            // tbTgFIO
            // 
            this.tbTgFIO.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbTgFIO.BackColor = Color.WhiteSmoke;
            this.tbTgFIO.Location = new Point(76, 80);
            this.tbTgFIO.Name = "tbTgFIO";
            this.tbTgFIO.ReadOnly = true;
            this.tbTgFIO.Size = new Size(856, 20);
            this.tbTgFIO.TabIndex = 4;
            // 
            // lbTgFIO
            // 
            this.lbTgFIO.AutoSize = true;
            this.lbTgFIO.Location = new Point(16, 83);
            this.lbTgFIO.Name = "lbTgFIO";
            this.lbTgFIO.Size = new Size(37, 13);
            this.lbTgFIO.TabIndex = 3;
            this.lbTgFIO.Text = "ФИО:";
            // 
            // gbLine01
            // 
            this.gbLine01.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gbLine01.Location = new Point(6, 43);
            this.gbLine01.Name = "gbLine01";
            this.gbLine01.Size = new Size(926, 5);
            this.gbLine01.TabIndex = 3;
            this.gbLine01.TabStop = false;
            // 
            // tbTgDate
            // 
            this.tbTgDate.BackColor = Color.WhiteSmoke;
            this.tbTgDate.Location = new Point(189, 19);
            this.tbTgDate.Name = "tbTgDate";
            this.tbTgDate.ReadOnly = true;
            this.tbTgDate.Size = new Size(110, 20);
            this.tbTgDate.TabIndex = 2;
            this.tbTgDate.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTgDate
            // 
            this.lbTgDate.AutoSize = true;
            this.lbTgDate.Location = new Point(107, 22);
            this.lbTgDate.Name = "lbTgDate";
            this.lbTgDate.Size = new Size(76, 13);
            this.lbTgDate.TabIndex = 1;
            this.lbTgDate.Text = "Дата оплаты:";
            // 
            // tbTgId
            // 
            this.tbTgId.BackColor = Color.WhiteSmoke;
            this.tbTgId.Location = new Point(40, 19);
            this.tbTgId.Name = "tbTgId";
            this.tbTgId.ReadOnly = true;
            this.tbTgId.Size = new Size(60, 20);
            this.tbTgId.TabIndex = 0;
            this.tbTgId.TextAlign = HorizontalAlignment.Center;
            // 
            // lbTgAccNumber
            // 
            this.lbTgAccNumber.AutoSize = true;
            this.lbTgAccNumber.Location = new Point(16, 57);
            this.lbTgAccNumber.Name = "lbTgAccNumber";
            this.lbTgAccNumber.Size = new Size(54, 13);
            this.lbTgAccNumber.TabIndex = 19;
            this.lbTgAccNumber.Text = "Лицевой:";
            // 
            // lbTgId
            // 
            this.lbTgId.AutoSize = true;
            this.lbTgId.Location = new Point(16, 22);
            this.lbTgId.Name = "lbTgId";
            this.lbTgId.Size = new Size(18, 13);
            this.lbTgId.TabIndex = 0;
            this.lbTgId.Text = "ID";
            // 
            // pnBottom
            // 
            this.pnBottom.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnBottom.Controls.Add(this.gbNewGroupMembers);
            this.pnBottom.Controls.Add(this.tbNote);
            this.pnBottom.Controls.Add(this.lbNote);
            this.pnBottom.Controls.Add(this.btInformation);
            this.pnBottom.Controls.Add(this.btGo);
            this.pnBottom.Controls.Add(this.btHide);
            this.pnBottom.Controls.Add(this.accountPicker);
            this.pnBottom.Controls.Add(this.gbOperation);
            this.pnBottom.Dock = DockStyle.Bottom;
            this.pnBottom.Location = new Point(0, 295);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new Size(938, 200);
            this.pnBottom.TabIndex = 19;
            // 
            // gbNewGroupMembers
            // 
            this.gbNewGroupMembers.Controls.Add(this.pnNewGroups);
            this.gbNewGroupMembers.Controls.Add(this.pnButtons);
            this.gbNewGroupMembers.Location = new Point(203, 31);
            this.gbNewGroupMembers.Name = "gbNewGroupMembers";
            this.gbNewGroupMembers.Size = new Size(726, 134);
            this.gbNewGroupMembers.TabIndex = 22;
            this.gbNewGroupMembers.TabStop = false;
            this.gbNewGroupMembers.Text = " Состав платежа: ";
            // 
            // pnNewGroups
            // 
            this.pnNewGroups.Controls.Add(this.olvNewGroups);
            this.pnNewGroups.Dock = DockStyle.Fill;
            this.pnNewGroups.Location = new Point(97, 16);
            this.pnNewGroups.Name = "pnNewGroups";
            this.pnNewGroups.Size = new Size(626, 115);
            this.pnNewGroups.TabIndex = 3;
            // 
            // olvNewGroups
            // 
            ((ObjectListView)this.olvNewGroups).AllColumns.Add(this.col_payment_scope_name);
            ((ObjectListView)this.olvNewGroups).AllColumns.Add(this.col_payment_amount);
            ((ObjectListView)this.olvNewGroups).AllColumns.Add(this.col_payment_month);
            ((ObjectListView)this.olvNewGroups).AllColumns.Add(this.col_payment_suit_id);
            this.olvNewGroups.AlternateRowBackColor = Color.White;
            this.olvNewGroups.BackColor = Color.WhiteSmoke;
            this.olvNewGroups.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvNewGroups.CellEditTabChangesRows = true;
            this.olvNewGroups.CellEditUseWholeCell = false;
            ((ListView)this.olvNewGroups).Columns.AddRange(new ColumnHeader[] {
            this.col_payment_scope_name,
            this.col_payment_amount,
            this.col_payment_month,
            this.col_payment_suit_id});
            this.olvNewGroups.Cursor = Cursors.Default;
            this.olvNewGroups.DataSource = null;
            this.olvNewGroups.Dock = DockStyle.Fill;
            this.olvNewGroups.EmptyListMsg = "Укажите платёж!";
            this.olvNewGroups.FullRowSelect = true;
            this.olvNewGroups.GridLines = true;
            this.olvNewGroups.HideSelection = false;
            this.olvNewGroups.Location = new Point(0, 0);
            ((ObjectListView)this.olvNewGroups).MenuLabelColumns = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelGroupBy = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelLockGroupingOn = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelSelectColumns = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelSortAscending = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelSortDescending = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelTurnOffGroups = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelUnlockGroupingOn = "";
            ((ObjectListView)this.olvNewGroups).MenuLabelUnsort = "";
            this.olvNewGroups.MultiSelect = false;
            this.olvNewGroups.Name = "olvNewGroups";
            this.olvNewGroups.OverlayText.Text = "";
            this.olvNewGroups.SelectAllOnControlA = false;
            this.olvNewGroups.ShowCommandMenuOnRightClick = true;
            this.olvNewGroups.ShowGroups = false;
            this.olvNewGroups.ShowItemCountOnGroups = true;
            this.olvNewGroups.Size = new Size(626, 115);
            this.olvNewGroups.SortGroupItemsByPrimaryColumn = false;
            this.olvNewGroups.TabIndex = 1;
            this.olvNewGroups.TintSortColumn = true;
            this.olvNewGroups.UseCellFormatEvents = true;
            this.olvNewGroups.UseCompatibleStateImageBehavior = false;
            this.olvNewGroups.UseHotItem = true;
            this.olvNewGroups.UseOverlays = false;
            this.olvNewGroups.UseTranslucentHotItem = true;
            this.olvNewGroups.UseTranslucentSelection = true;
            this.olvNewGroups.View = View.Details;
            this.olvNewGroups.CellEditFinishing += new CellEditEventHandler(this.olvNewGroups_CellEditFinishing);
            this.olvNewGroups.CellEditStarting += new CellEditEventHandler(this.olvNewGroups_CellEditStarting);
            this.olvNewGroups.CellEditValidating += new CellEditEventHandler(this.olvNewGroups_CellEditValidating);
            this.olvNewGroups.FormatCell += new EventHandler<FormatCellEventArgs>(this.olvNewGroups_FormatCell);
            this.olvNewGroups.FormatRow += new EventHandler<FormatRowEventArgs>(this.olvNewGroups_FormatRow);
            this.olvNewGroups.SelectedIndexChanged += new EventHandler(this.olvNewGroups_SelectedIndexChanged);
            // 
            // col_payment_scope_name
            // 
            this.col_payment_scope_name.AspectName = "payment_scope.Name";
            this.col_payment_scope_name.HeaderTextAlign = HorizontalAlignment.Center;
            this.col_payment_scope_name.Searchable = false;
            this.col_payment_scope_name.Sortable = false;
            this.col_payment_scope_name.Text = "Назначение";
            this.col_payment_scope_name.UseFiltering = false;
            this.col_payment_scope_name.Width = 190;
            // 
            // col_payment_amount
            // 
            this.col_payment_amount.AspectName = "payment_amount";
            this.col_payment_amount.AspectToStringFormat = "{0:0,0.00}";
            this.col_payment_amount.HeaderTextAlign = HorizontalAlignment.Center;
            this.col_payment_amount.Searchable = false;
            this.col_payment_amount.Sortable = false;
            this.col_payment_amount.Text = "Сумма";
            this.col_payment_amount.TextAlign = HorizontalAlignment.Right;
            this.col_payment_amount.UseFiltering = false;
            this.col_payment_amount.Width = 110;
            // 
            // col_payment_month
            // 
            this.col_payment_month.AspectName = "payment_month";
            this.col_payment_month.AspectToStringFormat = "{0:y}";
            this.col_payment_month.HeaderTextAlign = HorizontalAlignment.Center;
            this.col_payment_month.Text = "Период";
            this.col_payment_month.Width = 180;
            // 
            // col_payment_suit_id
            // 
            this.col_payment_suit_id.AspectName = "payment_suit_id";
            this.col_payment_suit_id.HeaderTextAlign = HorizontalAlignment.Center;
            this.col_payment_suit_id.Text = "ID иска";
            this.col_payment_suit_id.TextAlign = HorizontalAlignment.Center;
            this.col_payment_suit_id.Width = 110;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btClearGroups);
            this.pnButtons.Controls.Add(this.btRemGroup);
            this.pnButtons.Controls.Add(this.btAddGroup);
            this.pnButtons.Dock = DockStyle.Left;
            this.pnButtons.Location = new Point(3, 16);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(94, 115);
            this.pnButtons.TabIndex = 2;
            // 
            // btClearGroups
            // 
            this.btClearGroups.Cursor = Cursors.Hand;
            this.btClearGroups.FlatAppearance.BorderSize = 0;
            this.btClearGroups.Location = new Point(3, 77);
            this.btClearGroups.Name = "btClearGroups";
            this.btClearGroups.Size = new Size(88, 35);
            this.btClearGroups.TabIndex = 14;
            this.btClearGroups.Text = "Очистить";
            this.btClearGroups.UseVisualStyleBackColor = true;
            this.btClearGroups.Click += new EventHandler(this.btClearGroups_Click);
            // 
            // btRemGroup
            // 
            this.btRemGroup.Cursor = Cursors.Hand;
            this.btRemGroup.FlatAppearance.BorderSize = 0;
            this.btRemGroup.Location = new Point(3, 40);
            this.btRemGroup.Name = "btRemGroup";
            this.btRemGroup.Size = new Size(88, 35);
            this.btRemGroup.TabIndex = 13;
            this.btRemGroup.Text = "Удалить";
            this.btRemGroup.UseVisualStyleBackColor = true;
            this.btRemGroup.Click += new EventHandler(this.btRemGroup_Click);
            // 
            // btAddGroup
            // 
            this.btAddGroup.Cursor = Cursors.Hand;
            this.btAddGroup.FlatAppearance.BorderSize = 0;
            this.btAddGroup.Location = new Point(3, 3);
            this.btAddGroup.Name = "btAddGroup";
            this.btAddGroup.Size = new Size(88, 35);
            this.btAddGroup.TabIndex = 12;
            this.btAddGroup.Text = "Добавить";
            this.btAddGroup.UseVisualStyleBackColor = true;
            this.btAddGroup.Click += new EventHandler(this.btAddGroup_Click);
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tbNote.BackColor = Color.WhiteSmoke;
            this.tbNote.Location = new Point(253, 171);
            this.tbNote.MaxLength = 150;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new Size(364, 20);
            this.tbNote.TabIndex = 21;
            // 
            // lbNote
            // 
            this.lbNote.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new Point(203, 166);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new Size(40, 26);
            this.lbNote.TabIndex = 20;
            this.lbNote.Text = "Осно-\r\nвание:";
            // 
            // btInformation
            // 
            this.btInformation.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btInformation.Cursor = Cursors.Hand;
            this.btInformation.Location = new System.Drawing.Point(827, 169);
            this.btInformation.Margin = new Padding(1);
            this.btInformation.Name = "btInformation";
            this.btInformation.Size = new Size(101, 23);
            this.btInformation.TabIndex = 17;
            this.btInformation.Text = "Инфо&рмация";
            this.btInformation.UseVisualStyleBackColor = true;
            this.btInformation.Click += new EventHandler(this.btIformation_Click);
            // 
            // btGo
            // 
            this.btGo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btGo.Cursor = Cursors.Hand;
            this.btGo.Enabled = false;
            this.btGo.Location = new System.Drawing.Point(621, 169);
            this.btGo.Margin = new Padding(1);
            this.btGo.Name = "btGo";
            this.btGo.Size = new Size(101, 23);
            this.btGo.TabIndex = 2;
            this.btGo.Text = "В&ыполнить";
            this.btGo.UseVisualStyleBackColor = true;
            this.btGo.Click += new EventHandler(this.btGo_Click);
            // 
            // accountPicker
            // 
            this.accountPicker.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.accountPicker.IsAccountIdVisible = true;
            this.accountPicker.IsAddressPanelInSecondLine = false;
            this.accountPicker.IsAutoShowAddressStripHouse = true;
            this.accountPicker.IsDisplayAllAddress = false;
            this.accountPicker.IsDisplayAllFlatAddress = false;
            this.accountPicker.IsFillByAccountId = true;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = true;
            this.accountPicker.Location = new Point(203, 8);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new Size(727, 26);
            this.accountPicker.TabIndex = 0;
            // 
            // gbOperation
            // 
            this.gbOperation.Controls.Add(this.rbOpModify);
            this.gbOperation.Controls.Add(this.rbOpSend);
            this.gbOperation.Controls.Add(this.rbOpReturn);
            this.gbOperation.Dock = DockStyle.Left;
            this.gbOperation.Location = new Point(0, 0);
            this.gbOperation.Name = "gbOperation";
            this.gbOperation.Size = new Size(196, 200);
            this.gbOperation.TabIndex = 0;
            this.gbOperation.TabStop = false;
            this.gbOperation.Text = " Выберите операцию: ";
            // 
            // rbOpModify
            // 
            this.rbOpModify.Appearance = Appearance.Button;
            this.rbOpModify.Cursor = Cursors.Hand;
            this.rbOpModify.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.rbOpModify.FlatStyle = FlatStyle.Flat;
            this.rbOpModify.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rbOpModify.Location = new Point(7, 134);
            this.rbOpModify.Name = "rbOpModify";
            this.rbOpModify.Size = new Size(183, 58);
            this.rbOpModify.TabIndex = 2;
            this.rbOpModify.Tag = "2";
            this.rbOpModify.Text = "Изменить платеж";
            this.rbOpModify.TextAlign = ContentAlignment.MiddleCenter;
            this.rbOpModify.UseVisualStyleBackColor = true;
            this.rbOpModify.CheckedChanged += new EventHandler(this.Operation_CheckedChanged);
            // 
            // rbOpSend
            // 
            this.rbOpSend.Appearance = Appearance.Button;
            this.rbOpSend.Cursor = Cursors.Hand;
            this.rbOpSend.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.rbOpSend.FlatStyle = FlatStyle.Flat;
            this.rbOpSend.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rbOpSend.Location = new Point(7, 74);
            this.rbOpSend.Name = "rbOpSend";
            this.rbOpSend.Size = new Size(183, 58);
            this.rbOpSend.TabIndex = 1;
            this.rbOpSend.Tag = "1";
            this.rbOpSend.Text = "Перевод";
            this.rbOpSend.TextAlign = ContentAlignment.MiddleCenter;
            this.rbOpSend.UseVisualStyleBackColor = true;
            this.rbOpSend.CheckedChanged += new EventHandler(this.Operation_CheckedChanged);
            // 
            // rbOpReturn
            // 
            this.rbOpReturn.Appearance = Appearance.Button;
            this.rbOpReturn.Cursor = Cursors.Hand;
            this.rbOpReturn.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.rbOpReturn.FlatStyle = FlatStyle.Flat;
            this.rbOpReturn.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rbOpReturn.Location = new Point(7, 14);
            this.rbOpReturn.Name = "rbOpReturn";
            this.rbOpReturn.Size = new Size(183, 58);
            this.rbOpReturn.TabIndex = 0;
            this.rbOpReturn.Tag = "0";
            this.rbOpReturn.Text = "Возврат";
            this.rbOpReturn.TextAlign = ContentAlignment.MiddleCenter;
            this.rbOpReturn.UseVisualStyleBackColor = true;
            this.rbOpReturn.CheckedChanged += new EventHandler(this.Operation_CheckedChanged);
            // 
            // timFill
            // 
            this.timFill.Interval = 400;
            this.timFill.Tick += new EventHandler(this.timFill_Tick);
            // 
            // ReturnTransactionGroupView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnReturnTransactionGroupView);
            this.Controls.Add(this.labelTitle);
            this.IsServiceView = true;
            this.Name = "ReturnTransactionGroupView";
            this.Size = new Size(938, 517);
            this.ViewTitle = "Возврат оплаты";
            this.pnReturnTransactionGroupView.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            this.pnPaymentGroupInfo.ResumeLayout(false);
            this.pnPaymentGroupInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbGroupDebtInfluences.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvGroupDebtInfluences)).EndInit();
            this.gbGroupMembers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvGroupMembers)).EndInit();
            this.gbGroupSuitInfluences.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvGroupSuitInfluences)).EndInit();
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.gbNewGroupMembers.ResumeLayout(false);
            this.pnNewGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvNewGroups)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.gbOperation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// ObjectBuilder supplies a newly created presenter through this write-only property. The
        /// setter links the presenter back to this view, which OnLoad needs before it calls
        /// OnViewReady.
        /// </summary>
        [CreateNew]
        public ImportAccountViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
