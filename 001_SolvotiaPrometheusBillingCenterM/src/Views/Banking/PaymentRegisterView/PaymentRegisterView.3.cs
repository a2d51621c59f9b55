/*
 * Validates a payment register and its payments before saving, exports the register's payment list
 * to Excel, and lets the user record payments against court decisions. In the court-decision flow,
 * an account from accountPicker or a hit from the search dialog feeds dlvWSuits_GetSuits. Picking
 * a row (double-click or Enter) sets wSuit, loads the payers and turns on the debt, duty and
 * penalty boxes. Enter on those boxes fills the sum, then the date is chosen, and btSuitPay_Click
 * posts the payment through the presenter and adds the returned groups to lvPayments. The shared
 * fields wSuit, seek, strSearch and SuitPaymentDate carry state between these handlers, and
 * InitSuitPaymentForm resets them for the next entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using BrightIdeasSoftware;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.UI.Notice;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    public partial class PaymentRegisterView : Infrastructure.Interface.PrometheusView, IPaymentRegisterView
    {
        /// <summary>
        /// Суды ищутся по выбранному адресу только на вкладках поиска после первой
        /// </summary>
        private bool seek;
        /// <summary>
        /// Строка последнего поиска иска
        /// </summary>
        private string strSearch = string.Empty;
        /// <summary>
        /// Holds the search dialog only while btSuitPay-independent searching runs in
        /// btSearch_Click; it is created there and set back to null before that handler returns.
        /// </summary>
        private SearchSuitForm SearchForm;
        /// <summary>
        /// Дата оплаты по решению суда, выбранная последней
        /// </summary>
        private DateTime SuitPaymentDate;


        /// <summary>
        /// Enter moves focus straight to cbPaymentType; the '-' and default cases leave the key as
        /// typed.
        /// </summary>
        private void nudPaymentAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    {
                        cbPaymentType.Focus();

                        break;
                    }
                case ',':
                case '.':
                    {
                        // Both ',' and '.' are rewritten to the current culture's decimal
                        // separator when that separator is one character, so either key types a
                        // valid decimal point; with a ',' culture, typing '.' yields ','.
                        if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Count<char>() == 1)
                        {
                            e.KeyChar = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                        }
                        break;
                    }
                case '-':
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing one abort message and
        /// returning false; true means every check passed.
        /// </summary>
        private bool ValidatePaymentRegisterSave()
        {
            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            // Payment-order date, number and amount are checked only for payment ways that are not
            // the cash register; cash-register registers skip straight to the register-date check.
            if (!_paymentRegister.PaymentWay.IsCashRegister)
            {
                // The allowed window is strictly after the last charge date and strictly before
                // one day plus two months after it. For a last charge on the final day of month M,
                // this admits the first day of M+1 through the last day of M+2, which is the range
                // the message prints.
                if (dtPaymentOrderDate.Value.Date <= lastChargeDate || dtPaymentOrderDate.Value.Date >= lastChargeDate.AddDays(1).AddMonths(2))
                {
                    MessageBoxConstant.AddAbort("реестра оплат", String.Format("Дата платежного поручения должна быть внутри периода '{0}' - '{1}' (даты последнего начисления - 2 следующих месяца)", lastChargeDate.ToShortDateString(), lastChargeDate.AddDays(1).AddMonths(2).AddDays(-1).ToShortDateString()));
                    return false;
                }
                if (tbPaymentOrderNumber.Text.Trim().Length < 1)
                {
                    MessageBoxConstant.AddAbort("реестра оплат", "Укажите Номер платежного поручения ");
                    return false;
                }
                // The amount must be at least 0.01, so zero and negative amounts are both
                // rejected.
                if (numPaymentOrderAmount.Value < new decimal(0.01))
                {
                    MessageBoxConstant.AddAbort("реестра оплат", "Сумма платежного поручения должна быть больше 0");
                    return false;
                }
            }
            // Same window rule as the payment-order date, applied to the register date for every
            // payment way.
            if (dtRegisterDate.Value.Date <= lastChargeDate || dtRegisterDate.Value.Date >= lastChargeDate.AddDays(1).AddMonths(2))
            {
                MessageBoxConstant.AddAbort("реестра оплат", String.Format("Дата реестра оплат должна быть внутри периода '{0}' - '{1}' (даты последнего начисления - 2 следующих месяца)", lastChargeDate.ToShortDateString(), lastChargeDate.AddDays(1).AddMonths(2).AddDays(-1).ToShortDateString()));
                return false;
            }
            if (cbRegisterPaymentWay.SelectedIndex < 0)
            {
                MessageBoxConstant.AddAbort("реестра оплат", String.Format("Укажите {0} для реестра оплат",labelRegisterPaymentWay.Text));
                return false;
            }
            if (cbSanctionType.SelectedIndex < 0)
            {
                MessageBoxConstant.AddAbort("реестра оплат", String.Format("Укажите {0} для реестра оплат",labelSanctionType.Text));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that a new payment fits the register: same heat region as the payments already
        /// listed, a payment date after the last charge, a charge month within two months, and a
        /// distribution that adds up to the amount.
        /// </summary>
        private bool ValidatePaymentSave()
        {
            // Only the first listed group is compared, so every payment added through this check
            // shares that group's heat region.
            if (lvPayments.Items.Count > 0)
            {
                var firstGroup = lvPayments.Objects.Cast<PaymentGroup>().First();
                // When the stored account's heat region is still marked new, the account is
                // reloaded by its full number and written back into the group, so the Id
                // comparison below uses the loaded region.
                if (firstGroup.AccountFullNumber.HeatRegion.IsNew)
                {
                   firstGroup.AccountFullNumber = _presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber(firstGroup.AccountFullNumber.FullNumber);
                }
                var accountNumber = firstGroup.AccountFullNumber;
                if (accountNumber.HeatRegion.Id != billPaymentAccountPicker.CurrentHeatRegion.Id)
                {
                    MessageBoxConstant.AddAbort("оплаты", "Нельзя добавлять оплаты с разными тепловыми районами! \nВ реестре: " + GetHeatRegionNameById(accountNumber.HeatRegion.Id) + "\nВ оплате: " + billPaymentAccountPicker.CurrentHeatRegion.HeatregionName);
                    return false;
                }
            }

            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            // This compares the date part alone, not the time of day.
            if (dtPaymentDate.Value.Date <= lastChargeDate)
            {
                MessageBoxConstant.AddAbort("оплаты", @"Дата оплаты должна быть больше даты последнего начисления (" + lastChargeDate.ToShortDateString() + ")");
                return false;
            }
            // The limit is the last day of the month two months after the last charge.
            // AddMonths(2) lands on day d of that month, and adding DaysInMonth minus d moves it
            // to the month's end; for a 30-day month reached on the 15th, 15 days are added,
            // giving the 30th.
            if (dtPaymentChargeDateMonth.Value.Date > lastChargeDate.AddMonths(2).AddDays(DateTime.DaysInMonth(lastChargeDate.AddMonths(2).Year, lastChargeDate.AddMonths(2).Month) - lastChargeDate.AddMonths(2).Day))
            {
                MessageBoxConstant.AddAbort("оплаты", String.Format("Период оплаты не должен превышать дату последнего начисления на два месяца (< '{0}')",lastChargeDate.AddMonths(2).AddDays(DateTime.DaysInMonth(lastChargeDate.AddMonths(2).Year, lastChargeDate.AddMonths(2).Month) - lastChargeDate.AddMonths(2).Day).ToShortDateString()));
                return false;
            }
            // The per-service distribution must equal the amount exactly. An empty distribution
            // sums to 0, so it fails for any non-zero amount.
            Decimal originalDistributionSum = _paymentDistributions.Payments.Sum(payment => payment.Value);
            if (originalDistributionSum == numPaymentAmount.Value)
            {
                return true;
            }
            else
            {
                MessageBoxConstant.AddAbort("оплаты", "Неверное распределение. Сумма оплат по услугам не равна сумме платежа");
                return false;
            }
        }

        /// <summary>
        /// Rejects text that does not parse as a decimal and a zero amount, returning focus to the
        /// amount field in either case; negative values pass this check.
        /// </summary>
        private bool ValidatePaymentDistribution()
        {
            if (!Decimal.TryParse(this.numPaymentAmount.Text, out _))
            {
                MessageBoxConstant.ValidationAbort("Распределение оплаты прервано.", new List<string> { "Неверный формат суммы", });
                this.numPaymentAmount.Focus();
                return false;
            }
            if (this.numPaymentAmount.Value == 0)
            {
                MessageBoxConstant.ValidationAbort("Распределение оплаты прервано.", new List<string> { "Сумма не может равняться нулю", });
                this.numPaymentAmount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the default export file name from the register's number, short date, the heat
        /// region name that the bank service returns for the register Id, and the payment way name
        /// in lower case.
        /// </summary>
        private string RegisterFileNameGenerate()
        {
            var heatRegionName = _presenter.GetBankService.GetPaymentRegisterHeatRegionName(_paymentRegister.Id);
            return string.Format("Реестр оплат №{0} от {1} {2}. Способ оплаты - {3}", _paymentRegister.Number, _paymentRegister.Date.ToShortDateString(), heatRegionName, _paymentRegister.PaymentWay.Name.ToLower());
        }

        /// <summary>
        /// An empty list stops the export with a message. Otherwise, once the save dialog returns
        /// OK, the visible list is copied into a fresh DataSet held in _ds and handed to the
        /// presenter's Excel export.
        /// </summary>
        private void btnSaveRegisterInExcel_Click(object sender, EventArgs e)
        {
            if (this.lvPayments.Items.Count == 0)
            {
                MessageBoxConstant.ValidationAbort("", new List<string> { string.Format("{0}Реестр оплат пуст и не будет сохранен", "\n\r") });
                return;
            }
            saveFileDialog.Filter = "Файлы excel|*.xlsx";
            saveFileDialog.Title = "Сохраняем реестр оплат";
            saveFileDialog.FileName = RegisterFileNameGenerate();
            var otv = saveFileDialog.ShowDialog();
            if (otv == DialogResult.OK)
            {
                using (new WaitCursorArea())
                {
                    string fileName = saveFileDialog.FileName;
                    var row = new List<Object>();
                    _ds = new DataSet();
                    _ds.Tables.Add(new DataTable());
                    // One DataColumn per list header, named by the header text. Only the column
                    // named "columnAmount" is typed decimal, and all other columns are strings.
                    foreach (ColumnHeader column in lvPayments.Columns)
                    {
                        _ds.Tables[0].Columns.Add(new DataColumn { ColumnName = column.Text, DataType = column.Name == "columnAmount" ? typeof(decimal) : typeof(string) });
                    }
                    // Rows take the subitem texts in column order; for the decimal column, the
                    // DataTable converts the text when the row is added.
                    foreach (ListViewItem item in lvPayments.Items)
                    {
                        row.Clear();
                        row.AddRange(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(lvItemSubItem => lvItemSubItem.Text).Cast<Object>());
                        _ds.Tables[0].Rows.Add(row.ToArray());
                    }
                    _presenter.ExportToExcel(fileName, _ds, true, new string[0], false);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    MessageBoxConstant.ExportToFileComplete(fileName);
                }
            }
        }

        /// <summary>
        /// The distribution button is enabled only when the text parses as a decimal greater than
        /// zero; zero, negative or unparsable text disables it.
        /// </summary>
        private void numPaymentAmount_ValueChanged(object sender, EventArgs e)
        {
            Decimal value;
            buttonGetPaymentDistribution.Enabled = Decimal.TryParse(numPaymentAmount.Text, out value) && Decimal.Parse(numPaymentAmount.Text) > 0;
        }

        #region Информация о решениях суда
        // Информация о решениях суда вводится последовательно по набору однотипных формуляров
        // Отделение 1.

        public void accountPickerAccountIdSelectedHandler(object sender, EventArgs e)
        {
            // Passing true resets the entry controls but keeps the address just chosen in the
            // picker, and does not move focus to the search box.
            InitSuitPaymentForm(true);
            // Suits for the new account are loaded only while seek is set; suit Id 0 makes
            // dlvWSuits_GetSuits select the first row.
            if (seek)
                dlvWSuits_GetSuits(accountPicker.AccountFullNumber.AccountId, 0);
        }
        /// <summary>
        /// seek is true for every search tab after the first, which is what enables the
        /// address-driven load above.
        /// </summary>
        private void tcSearching_SelectedIndexChanged(object sender, EventArgs e)
        {
            seek = (tcSearching.SelectedIndex > 0);
        }

        /// <summary>
        /// Loads the working suits of the account, limited to the heat region from settings. When
        /// the list is non-empty, it enables the suit group, then scrolls to, selects and focuses
        /// the row for suitId. An empty result leaves gbSuits as it was.
        /// </summary>
        private void dlvWSuits_GetSuits(long accountId, long suitId)
        {
            int idx = 0;
            dlvWSuits.ClearObjects();
            dlvWSuits.Objects = _presenter.GetWorkingSuitsByAccountId(accountId, _presenter.GetSettingService.GetHeatRegion().Id);
            if (dlvWSuits.Items.Count > 0)
            {
                gbSuits.Enabled = true;
                // idx stays 0 when suitId is 0 or no loaded suit has that Id, so the first row is
                // selected instead.
                if (suitId != 0)
                {
                    foreach (WSuit wSuit in dlvWSuits.Objects)
                    {
                        if (wSuit.suit_id == suitId)
                        {
                            idx = dlvWSuits.Items[dlvWSuits.IndexOf(wSuit)].Index;
                            break;
                        }
                    }         
                }
                ListViewItem lvItem = dlvWSuits.Items[idx];
                dlvWSuits.TopItem = lvItem;
                lvItem.Focused = true;
                lvItem.Selected = true;
                dlvWSuits.Select();
                dlvWSuits.Focus();
            }
        }


        /// <summary>
        /// Searches court decisions by the trimmed text; empty text and text equal to watEtalon are
        /// ignored.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            tbSearch.Text = tbSearch.Text.Trim();
            if (tbSearch.Text != string.Empty && tbSearch.Text != watEtalon)
            {
                // The search string is kept so btSuitPay_Click can put it back into the search box
                // after a payment is saved.
                strSearch = tbSearch.Text;

                SearchForm = new SearchSuitForm() { PaymentPreseter = this._presenter, SearchParameter = tbSearch.Text };
                // Count is read before the dialog is shown; zero hits show a warning and reselect
                // the search text instead of opening an empty dialog.
                if (SearchForm.Count != 0)
                {
                    SearchForm.ShowDialog();
                    if (SearchForm.DialogResult == DialogResult.OK)
                    {
                        // seek is cleared around the picker assignment so that, if the assignment
                        // raises accountPickerAccountIdSelectedHandler, that handler does not load
                        // the list; the call below loads it and selects the found suit. seek is
                        // left true afterwards.
                        seek = false;
                        accountPicker.SetByAccountId = SearchForm.AccountId;
                        dlvWSuits_GetSuits(SearchForm.AccountId, SearchForm.SuitId);
                        seek = true;
                    }
                }
                else
                {
                    Informant.ShowWarning("Поиск решений суда", string.Format("Решения суда с вхождением строки '{0}' - не найдены.", SearchForm.SearchParameter));
                    tbSearch.Focus();
                    tbSearch.SelectAll();
                }
                SearchForm = null;
            }
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Tab both run the search; btSearch_Click ignores its EventArgs, so null is
            // passed.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                btSearch_Click(sender, null);
            }
        }


        private void btnCreateNewSuitPayment_Click(object sender, EventArgs e)
        {
            InitSuitPaymentForm();
        }


        /// <summary>
        /// Returns the court-decision panel to its starting state: it clears wSuit, the sum, the
        /// payer list, the component boxes and the suit list, and disables the dependent groups.
        /// </summary>
        private void InitSuitPaymentForm(bool changeAddress = false)
        {
            PrintLegendAction(null);

            wSuit = null;
            tbPaymentSum.Value = 0;

            cbSuitFio.Text = "";

            this.lbSelectedSuit.Text = "Решение не выбрано.";
            gbPayment.Enabled = false;

            // SuitPaymentDate still holds the default DateTime (year 1) until a date is confirmed
            // in dtSuitPaymentDate_KeyDown, so the register date is used until then.
            dtSuitPaymentDate.Value = (SuitPaymentDate.Year == 1) ? dtRegisterDate.Value : SuitPaymentDate;
            gbFIO.Enabled = false;

            cbDebt.Checked = false;
            cbDuty.Checked = false;
            cbPenalty.Checked = false;

            gbParams.Enabled = false;
            gbPay.Enabled = false;

            dlvWSuits.Objects = null;
            gbSuits.Enabled = false;

            // Without an address change, the picker goes back to its default address and focus
            // moves to the search box, ready for the next search.
            if (!changeAddress)
            {
                accountPicker.SelectDefaultAddress(); // только если ввод решений между адресами
                tbSearch.Focus();
            }
            tbSearch.Text = "";
            cbSuitFio.Items.Clear();
        }

        /// <summary>
        /// Hiding the view switches back to the payments tab, so it reopens there.
        /// </summary>
        private void PaymentRegisterView_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                tabPaymentContainer.SelectTab("tabpagePayments");
            }
        }

        /// <summary>
        /// The court-decision tab works only for a saved register dated after the last charge date;
        /// otherwise its controls are disabled and nothing else happens.
        /// </summary>
        private void tabPaymentContainer_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean _enabled = (_paymentRegister.IsNew == false) & (_paymentRegister.Date > _presenter.GetSettingService.GetLastChargeDate);
            SetTabSuitPaymentEnabled(_enabled);
            if (!_enabled)
            {
                return;
            }
            TabControl tc = sender as TabControl;
            if (tc == null)
            {
                return;
            }
            // On tab 1 with no suit chosen, the panel is reset so entry starts from a search.
            if (tc.SelectedIndex == 1)
            {
                if (wSuit == null)
                {
                    InitSuitPaymentForm();
                }
            }
        }

        /// <summary>
        /// Sets the payment group, suit group and search tabs to one enabled state; when disabling,
        /// it first returns the search tabs to the name-search page.
        /// </summary>
        private void SetTabSuitPaymentEnabled(Boolean _enabled)
        {
            if (!_enabled)
            {
                tcSearching.SelectTab("tabPage_SearchForName");
            }
            gbPay.Enabled = _enabled;
            gbSuits.Enabled = _enabled;
            tcSearching.Enabled = _enabled;
        }

        #endregion

        #region Информация о решениях суда. Отделение 2

        /// <summary>
        /// An accountId of -1 (the default) fills cbSuitFio with the suit's defendants; any other
        /// value fills cbPaymentAccountName instead. The combo stays disabled when the presenter
        /// returns null.
        /// </summary>
        private void FillDefendants(long suitId, DateTime chPeriod, long accountId = -1)
        {
            ComboBox cb = (accountId == -1) ? cbSuitFio : cbPaymentAccountName;
            cb.Items.Clear();
            cb.Enabled = false;
            var _list = _presenter.GetSuitDefendants(suitId, chPeriod, accountId);
            if (_list != null)
            {
                foreach (var item in _list)
                {
                    cb.Items.Add(new PhysicalPerson(item));
                }
                // The first defendant flagged is_owner is preselected; otherwise index 0 is.
                int idx = _list.FindIndex(_i => _i.is_owner);
                cb.SelectedIndex = (idx >= 0) ? idx : 0;
                cb.Enabled = true;
            }
        }


        /// <summary>
        /// A new selection clears any suit chosen earlier and disables the payment groups, so a
        /// suit is taken up again only through dlvWSuits_DoubleClick or Enter.
        /// </summary>
        private void dlvWSuits_SelectedIndexChanged(object sender, EventArgs e)
        {
            wSuit = (dlvWSuits.SelectedItem != null) ? (WSuit)dlvWSuits.SelectedItem.RowObject : null;
            if (wSuit != null)
            {
                this.lbSelectedSuit.Text = "Решение не выбрано.";
                wSuit = null;
                tbPaymentSum.Value = 0;
                gbPayment.Enabled = false;

                this.cbDebt.Checked = false;
                this.cbDuty.Checked = false;
                this.cbPenalty.Checked = false;

                this.gbParams.Enabled = false;
                this.gbPay.Enabled = false;
            }
        }

        /// <summary>
        /// The row colour comes from the presenter, based on the suit's suit_is_old flag.
        /// </summary>
        private void dlvWSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            e.Item.BackColor = _presenter.SetBackgroundColor(((WSuit)e.Item.RowObject).suit_is_old);
        }

        /// <summary>
        /// Enter and Tab act like a double-click on the selected row.
        /// </summary>
        private void dlvWSuits_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                dlvWSuits_DoubleClick(sender, null);
            }
        }

        /// <summary>
        /// Picks the selected suit for payment, fills its payers and sets up the component boxes;
        /// focus then goes to the first enabled box.
        /// </summary>
        private void dlvWSuits_DoubleClick(object sender, EventArgs e)
        {
            wSuit = (dlvWSuits.SelectedItem != null) ? (WSuit)dlvWSuits.SelectedItem.RowObject : null;
            if (wSuit == null)
            {
                Informant.ShowCancel("Непредвиденная ошибка выбора решения! Повторите операцию поиска.");
                tbPaymentSum.Focus(); tbPaymentSum.Select();
                return;
            }
            // A suit with a balance of zero or less is reported as fully paid, and the panel stays
            // disabled.
            if (wSuit.suit_balance <= 0)
            {
                Informant.ShowWarning(string.Format("Заявление с решением от '{0}' - оплачено полностью!", wSuit.suit_date_decision.ToString("d", System.Globalization.CultureInfo.CreateSpecificCulture("ru-RU"))));
                return;
            }
            // Payers are loaded for the suit as of its period end, into cbSuitFio because no
            // account Id is passed.
            FillDefendants(wSuit.suit_id, wSuit.suit_period_end);
            // Shows the writ number when there is one, otherwise the decision date in
            // invariant-culture short form.
            this.lbSelectedSuit.Text = string.Format("Выбрано решение: {0}", (wSuit.writ_number.Length == 0) ? "от " + wSuit.suit_date_decision.ToString("d", System.Globalization.CultureInfo.InvariantCulture) : "№ " + wSuit.writ_number);
            gbPay.Enabled = true;

            gbFIO.Enabled = true;

            this.gbParams.Enabled = true;

            // Each component box is checked only when that balance is positive; the next step then
            // enables only checked boxes, so a paid-off component cannot be ticked.
            this.cbDebt.Checked = wSuit.suit_debt_balance > 0;
            this.cbDuty.Checked = wSuit.suit_duty_balance > 0;
            this.cbPenalty.Checked = wSuit.suit_penalty_balance > 0;


            this.cbDebt.Enabled = this.cbDebt.Checked;
            this.cbDuty.Enabled = this.cbDuty.Checked;
            this.cbPenalty.Enabled = this.cbPenalty.Checked;

            gbParams.Select();

            // Focus goes to duty first, then penalty, then debt, whichever is enabled first.
            if (cbDuty.Enabled)
            {
                cbDuty.Focus();
                return;
            }
            if (cbPenalty.Enabled)
            {
                cbPenalty.Focus();
                return;
            }
            if (cbDebt.Enabled)
            {
                cbDebt.Focus();
                return;
            }



        }

        /// <summary>
        /// Enter on a component box recomputes the sum from the checked components. Balances of
        /// zero or less count as 0, so with debt 100 and duty 20 checked and penalty unchecked, the
        /// sum is 120.
        /// </summary>
        private void cb_keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && wSuit != null)
            {
                tbPaymentSum.Value = (cbDebt.Checked ? (wSuit.suit_debt_balance <= 0 ? 0 : wSuit.suit_debt_balance) : 0) +
                                     (cbDuty.Checked ? (wSuit.suit_duty_balance <= 0 ? 0 : wSuit.suit_duty_balance) : 0) +
                                     (cbPenalty.Checked ? (wSuit.suit_penalty_balance <= 0 ? 0 : wSuit.suit_penalty_balance) : 0);
                // The payment group opens only for a non-zero sum.
                gbPayment.Enabled = (tbPaymentSum.Value != 0);

                // Focus moves to the next tab stop inside gbParams without wrapping. When there is
                // none and the sum is non-zero, it goes to the payment date.
                if (!gbParams.SelectNextControl(
                    (Control)sender, true, true, false, false) && tbPaymentSum.Value != 0)
                {
                    dtSuitPaymentDate.Select();
                    dtSuitPaymentDate.Focus();
                }
            }
        }

        /// <summary>
        /// Enter posts the payment only when the sum is positive.
        /// </summary>
        private void tbPaymentSum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && tbPaymentSum.Value > 0)
            {
                btSuitPay_Click(sender, null);
            }
        }

        /// <summary>
        /// The pay button follows the sum: enabled above zero, disabled at zero or below.
        /// </summary>
        private void tbPaymentSum_ValueChanged(object sender, EventArgs e)
        {
            this.btSuitPay.Enabled = (tbPaymentSum.Value > 0);
        }

        /// <summary>
        /// A null legend shows the default waiting text. Otherwise the legend's text is shown, and
        /// an empty text leaves the label unchanged; controls pass their Tag as the legend.
        /// </summary>
        private void PrintLegendAction(Object legend)
        {
            if (legend == null)
            {
                label_legendAction.Text = "Ожидается поиск нового решения";
                return;
            }
            if (!string.IsNullOrEmpty(legend.ToString()))
            {
                label_legendAction.Text = legend.ToString();
            }
        }

        /// <summary>
        /// Highlights the focused component box and shows its Tag as the legend; cb_Leave restores
        /// the transparent background.
        /// </summary>
        private void cb_Enter(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null)
            {
                return;
            }
            cb.BackColor = Color.LightSkyBlue;
            PrintLegendAction(cb.Tag);
        }

        private void cb_Leave(object sender, EventArgs e)
        {
            (sender as CheckBox).BackColor = Color.Transparent;
        }

        private void tbPaymentSum_Enter(object sender, EventArgs e)
        {
            PrintLegendAction(tbPaymentSum.Tag);
            // Selecting the whole value lets typed digits replace the sum instead of appending to
            // it.
            tbPaymentSum.Select(0, tbPaymentSum.Text.Length);
        }

        private void dtSuitPaymentDate_Enter(object sender, EventArgs e)
        {
            PrintLegendAction(dtSuitPaymentDate.Tag);
        }


        /// <summary>
        /// Enter or Tab confirms the date only when the sum is positive; with a zero sum the key
        /// does nothing.
        /// </summary>
        private void dtSuitPaymentDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (tbPaymentSum.Value > 0)
                {
                    // The confirmed date is remembered in SuitPaymentDate, so InitSuitPaymentForm
                    // offers it for the next payment instead of the register date.
                    if (dtSuitPaymentDate.Value != SuitPaymentDate)
                        SuitPaymentDate = dtSuitPaymentDate.Value;
                    tbPaymentSum.Enabled = true;
                    tbPaymentSum.Select();
                    tbPaymentSum.Focus();
                }
            }
        }

        /// <summary>
        /// Posts one court-decision payment. The finally block refreshes statistics on every exit,
        /// including the early returns and exceptions, and any exception is shown to the user
        /// instead of propagating.
        /// </summary>
        private void btSuitPay_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is posted when no suit is chosen.
                if (wSuit == null)
                {
                    return;
                }
                decimal sum = tbPaymentSum.Value;
                if (sum <= 0 || tbPaymentSum.Text == "")
                {
                    Informant.ShowCancel("Сумма оплаты должна быть положительной!");
                    tbPaymentSum.Focus();
                    tbPaymentSum.Select();
                    return;
                }
                // A payer must be selected in cbSuitFio before posting.
                if (cbSuitFio.SelectedIndex < 0)
                {
                    Informant.ShowCancel("Не указан плательщик!");
                    if (cbSuitFio.Enabled)
                    {
                        cbSuitFio.Focus();
                        cbSuitFio.Select();
                    }
                    return;
                }
                var defendant = (PhysicalPerson)cbSuitFio.SelectedItem;
                if (defendant == null)
                {
                    Informant.ShowWarning("Не указан плательщик, внутренняя ошибка!");
                    return;
                }
                List<PaymentGroup> _groups;
                // The presenter posts the payment with the chosen components and returns the
                // created payment groups through _groups. The list is updated only when the call
                // returns true.
                if (_presenter.AddPaymentWithExecutoryProcess(this._paymentRegister.Id,
                                                          dtSuitPaymentDate.Value, wSuit.suit_id,
                                                          defendant.Id, tbPaymentSum.Value, cbDebt.Checked,
                                                          cbDuty.Checked, cbPenalty.Checked, out _groups))
                {
                    // BeginUpdate and EndUpdate batch the additions into one redraw of lvPayments.
                    lvPayments.BeginUpdate();
                    foreach (PaymentGroup pg in _groups)
                    {
                        Scope prevScope = _scopes.Find(s => s.Id == pg.Scope.Id);
                        //используем просчитанную перед этим область платежа
                        //чтобы не считать её два раза в репозитории и в сервисе
                        pg.Scope = prevScope;
                        lvPayments.AddObject(pg);
                    }
                    lvPayments.EndUpdate();

                    MessageBoxConstant.AddCompleted("оплаты");

                    // After a successful post the panel is reset, and the last search string is
                    // put back and selected so the next search can reuse or overwrite it;
                    // strSearch is then cleared.
                    InitSuitPaymentForm();
                    if (strSearch != string.Empty)
                    {
                        tbSearch.Text = strSearch;
                        tbSearch.SelectAll();
                        strSearch = "";
                    }

                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            finally
            {
                FillStatistic();
            }

        }

        /// <summary>
        /// Shows the suit list's Tag as the legend when the list gains focus.
        /// </summary>
        private void dlvWSuits_Enter(object sender, EventArgs e)
        {
            ObjectListView dlv = sender as ObjectListView;
            if (dlv == null)
            {
                return;
            }
            PrintLegendAction(dlv.Tag);
        }


        /// <summary>
        /// Shows the search box's Tag as the legend.
        /// </summary>
        private void tbSearch_Enter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            PrintLegendAction(tb.Tag);
            // Text equal to watEtalon is cleared on entry and restyled in black 9-point type;
            // btSearch_Click also refuses to search for that text.
            if (tbSearch.Text == watEtalon)
            {
                tbSearch.Text = "";
                tbSearch.ForeColor = Color.Black;
                tbSearch.Font = new Font("Microsoft Sans Serif", 9F);
            }
        }

        #endregion







    }
}
