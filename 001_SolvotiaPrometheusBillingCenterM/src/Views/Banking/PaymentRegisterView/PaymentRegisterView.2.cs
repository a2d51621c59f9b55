/*
 * Drives the payment register screen: it loads a register with its payment order and lookup lists
 * into the editors, lists the register's payment groups, and adds, updates or deletes single
 * payments through the presenter's bank service. FillPaymentRegister fills the lookup combos
 * first, then the register fields, then the payment list via FillPaymentList, and ends by
 * resetting the payment editor with ClearPaymentDetails. The fields _paymentRegister,
 * _paymentGroup, _scopes and _paymentDistributions are shared state: the editor always works on
 * _paymentGroup, which ClearPaymentDetails replaces with a fresh instance after each save or
 * delete. StateEditPayment and StateEditRegisterAndPaymentOrder enable controls based on whether
 * the register and group are new and whether the register date is after the last charge date.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Notice;
using System.Collections.ObjectModel;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Library.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    public partial class PaymentRegisterView : PrometheusView, IPaymentRegisterView
    {

        private void btnPaymentDelete_Click(object sender, EventArgs e)
        {
            string res = string.Empty;

            // The selection count is taken before any row is removed, so it can be compared with
            // the skipped count after the loop.
            int selected = lvPayments.SelectedObjects.Count;
            int skipped = 0;
            if (selected > 0 && MessageBoxConstant.DeleteConfirm())
            {
                lvPayments.BeginUpdate();
                string skippedFiscalizedString = string.Empty;
                using (WaitCursorArea wca = new WaitCursorArea())
                {
                    // Stops at the first service message or exception, so later selected rows stay
                    // undeleted, and res keeps that message so the summary below is not shown.
                    foreach (PaymentGroup pg in lvPayments.SelectedObjects)
                    {
                        // Groups whose IsNotGuuid is false are not sent for deletion; they are
                        // added to a warning text and counted as skipped.
                        if (!pg.IsNotGuuid)
                        {
                            skippedFiscalizedString = string.Format("{0}{1}{2}",
                                (string.IsNullOrEmpty(skippedFiscalizedString)
                                    ? "Следующие платежи фискализированы и запрещены к удалению:"
                                    : skippedFiscalizedString),
                                Environment.NewLine,
                                string.Format("{0}, {1}  {2}", pg.AccountFullNumber.FullNumberFormatted, pg.Fio,
                                    pg.Amount.ToString()));
                            skipped++;
                            continue;
                        }
                        // Rows without an account or with a non-positive account id are passed
                        // over silently and are not counted as skipped.
                        if (pg.AccountFullNumber != null && pg.AccountFullNumber.AccountId > 0)
                        {
                            try
                            {
                                res = _presenter.GetBankService.DeletePayment(pg.Id);
                                // An empty string from DeletePayment means success; any other text
                                // is the reason the service refused.
                                if (string.IsNullOrEmpty(res))
                                {
                                    lvPayments.RemoveObject(pg);
                                }
                                else
                                {
                                    Informant.ShowWarning(res);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                res = ex.Message;
                                Informant.ShowError(ex);
                                break;
                            }
                        }
                    }
                }
                // The summary is shown only when no refusal or error occurred. For example, 3
                // selected with 1 skipped gives 1 ≠ 3 and a completion message listing the skipped
                // row; 3 selected with 3 skipped gives the cancel message instead.
                if (string.IsNullOrEmpty(res))
                {
                    if (skipped != selected)
                    {
                        ClearPaymentDetails();
                        FillStatistic();
                        StateEditPayment();
                        // The singular/plural word ending is chosen by whether exactly one row was
                        // selected.
                        Informant.ShowApply("Удаление оплат", skipped.Equals(0)
                             ? string.Format("Удаление оплат{0} завершено.", (selected.Equals(1) ? "ы" : ""))
                             : string.Format("Удаление оплат завершено с пропуском:{0}{1}", Environment.NewLine,
                                skippedFiscalizedString));
                    }
                    else
                    {
                        Informant.ShowCancel("Удаление оплат не выполнено", skippedFiscalizedString);
                    }
                }

                lvPayments.EndUpdate();
            }
        }
        /// <summary>
        /// Returns a "not found" message containing the id when no region matches. The whole list
        /// is scanned without stopping, so if several regions share the id, the last one wins.
        /// </summary>
        private string GetHeatRegionNameById(long heatRegionId)
        {
            var res = "Не найден тепловой район с кодом(sourceid): " + heatRegionId;
            foreach (HeatRegion hr in _presenter.GetSettingService.GetHeatRegionList())
            {
                if (hr.Id == heatRegionId)
                {
                    res = hr.HeatregionName;
                }
            }

            return res;
        }
        private void btnPaymentAdd_Click(object sender, EventArgs e)
        {
            
            // Both dates are checked against the register date; the charge month is checked first.
            // A failing picker is reset to the register date and nothing is saved.
            var chargeDateMonthIsBigger = dtPaymentChargeDateMonth.Value > _paymentRegister.Date;
            var chargeDateIsBigger = dtPaymentDate.Value > _paymentRegister.Date;
            if (chargeDateMonthIsBigger)
            {
                Informant.ShowInformation("Добавление оплаты",
                    string.Format("Некорректно установлен целевой месяц оплаты. {0}{1}", Environment.NewLine,
                        "Целевой месяц оплаты не может быть больше даты реестра."));
                dtPaymentChargeDateMonth.Value = _paymentRegister.Date;
                return;
            }
            if (chargeDateIsBigger)
            {
                Informant.ShowInformation("Добавление оплаты",
                    string.Format("Некорректно установлена дата оплаты. {0}{1}", Environment.NewLine,
                        "Дата оплаты не может быть больше даты реестра."));
                dtPaymentDate.Value = _paymentRegister.Date;
                return;
            }

            Scope scope = (Scope)cbPaymentType.SelectedItem;
            
            _paymentGroup.AccountFullNumber = billPaymentAccountPicker.AccountFullNumber;
            // When the name combo has no entries, the name comes from the current lodger of the
            // picked account.
            _paymentGroup.Fio = cbPaymentAccountName.Items.Count == 0 ? billPaymentAccountPicker.GetCurrentFlatLodger.Fio : cbPaymentAccountName.Text;

            _paymentGroup.ChargePeriod = dtPaymentChargeDateMonth.Value;
            _paymentGroup.Date = dtPaymentDate.Value;
            _paymentGroup.DateFact = dtPaymentDate.Value;
            _paymentGroup.Amount = numPaymentAmount.Value;
            _paymentGroup.Raiting = "";
            // The scope instance is taken from _scopes and shared between the group and the
            // distributions, so both refer to the same object.
            _paymentGroup.Scope = _paymentDistributions.Scope = _scopes.Find(s => s.Id == scope.Id);

            long res;
            bool isNewOrDelete;
            using (WaitCursorArea wca = new WaitCursorArea())
            {
                if (!ValidatePaymentSave())
                {
                    return;
                }

                // Both conditions are evaluated (non-short-circuit &); only the first character of
                // the chosen survey item is stored as the rating.
                if (_isQualitySurveyDisplay & cbQualitySurvey.Enabled)
                {
                    _paymentGroup.Raiting = cbQualitySurvey.SelectedItem.ToString().Substring(0, 1);
                }

                res = _presenter.SavePayment(_paymentDistributions, _paymentRegister, _paymentGroup);
                // A negative id from SavePayment means the save failed; the editor keeps its
                // values so the user can retry.
                if (res < 0)
                {
                    MessageBoxConstant.AddAbort("оплаты", "причина не установалена ");
                    return;
                }
                // IsNew is read before the returned id is written into the group, so the choice
                // between adding a row and only refreshing one reflects the state before saving.
                isNewOrDelete = _paymentGroup.IsNew;
                _paymentGroup.Id = res;
                if (isNewOrDelete)
                {
                    lvPayments.BeginUpdate();
                    lvPayments.AddObject(_paymentGroup);
                    lvPayments.EndUpdate();
                }
                lvPayments.RefreshObject(_paymentGroup);
                FillStatistic();
                lvPayments.SelectedObject = _paymentGroup;
                lvPayments.SelectedItem.EnsureVisible();
                StateEditPayment();
            }
            MessageBoxConstant.AddCompleted("оплаты");
            ClearPaymentDetails();
            btnPaymentNew.Focus();
        }
        /// <summary>
        /// The account picker is editable only for a new payment in a saved register dated after
        /// the last charge date. All other payment inputs also require a picked account with a
        /// positive id.
        /// </summary>
        private void StateEditPayment()
        {
            billPaymentAccountPicker.Enabled = !_paymentRegister.IsNew && _paymentGroup.IsNew && _paymentRegister.Date > _presenter.GetSettingService.GetLastChargeDate;
            bool canEdit = billPaymentAccountPicker.Enabled && billPaymentAccountPicker.AccountFullNumber.AccountId > 0;
            cbPaymentAccountIdNewOnly.Enabled = canEdit;
            numPaymentAmount.Enabled = canEdit;
            dtPaymentChargeDateMonth.Enabled = canEdit;
            cbPaymentType.Enabled = canEdit;
            dtPaymentDate.Enabled = canEdit;
            cbQualitySurvey.Enabled = canEdit;
            cbAutoSetPaymentAmount.Enabled = canEdit;
            cbPaymentAccountIdNewOnly.Enabled = canEdit;
            cbPaymentAccountName.Enabled = canEdit;
            gbChangePaymentControls.Enabled = canEdit;
            // gbChangePaymentControls was just set to canEdit, so the distribution list is enabled
            // for existing payments or when editing is allowed.
            lvDistributedPayments.Enabled = !_paymentGroup.IsNew || gbChangePaymentControls.Enabled;
            buttonGetPaymentDistribution.Enabled = canEdit;
            // Delete needs an existing payment in an existing register past the last charge date,
            // with a valid account.
            btnPaymentDelete.Enabled =
                !_paymentRegister.IsNew && !_paymentGroup.IsNew &&
                _paymentRegister.Date > _presenter.GetSettingService.GetLastChargeDate &&
                billPaymentAccountPicker.AccountFullNumber.AccountId > 0;
        }

        private void StateEditRegisterAndPaymentOrder()
        {
            // empty marks an unsaved register. canEdit holds while the register date is after the
            // last charge date, so registers in closed periods become read-only.
            bool empty = _paymentRegister.IsNew;
            bool emptyOrder = _paymentRegister.PaymentOrder.IsNew;
            bool canEdit = _paymentRegister.Date > _presenter.GetSettingService.GetLastChargeDate;
            bool canEditCustomControls = !_paymentRegister.IsNew && _paymentRegister.Date > _presenter.GetSettingService.GetLastChargeDate;

            tbPaymentOrderNumber.Enabled = emptyOrder || canEdit;
            dtPaymentOrderDate.Enabled = emptyOrder || canEdit;
            numPaymentOrderAmount.Enabled = emptyOrder || canEdit;
            tbPaymentOrderTarget.Enabled = emptyOrder || canEdit;

            dtRegisterDate.Enabled = empty || canEdit;
            numRegisterPlanAmount.Enabled = empty || canEdit;
            tbRegisterNote.Enabled = empty || canEdit;
            // The register number can be typed only before the register is first saved.
            tbRegisterNumber.Enabled = empty;
            cbSanctionType.Enabled = empty || canEdit;
            cbRegisterPaymentWay.Enabled = empty || canEdit;
            btnSaveRegister.Enabled = canEdit;
            btnSaveRegisterInExcel.Enabled = !empty;
            gbPaymentAccountControls.Enabled = canEditCustomControls;
            gbPaymentEditControls.Enabled = canEditCustomControls;
            lvDistributedPayments.Enabled = !_paymentGroup.IsNew || gbChangePaymentControls.Enabled;
            btnPaymentNew.Enabled = !empty && canEdit;
            cbPaymentAccountIdNewOnly.Enabled = cbAutoSetPaymentAmount.Enabled = btnPaymentNew.Enabled;

            SetTabSuitPaymentEnabled(!empty && canEdit);

            // A register whose note contains the refund phrase has its transaction, payment order
            // and payment tab areas disabled, whatever the other flags say.
            bgTransactionRegister.Enabled = !tbRegisterNote.Text.Contains("Возврат оплаты");
            gbPaymentOrder.Enabled = bgTransactionRegister.Enabled;
            
            tabPaymentContainer.Enabled = bgTransactionRegister.Enabled;
        }

        public void FillPaymentWays()
        {
            // Ways are loaded only once; later calls only reset the selection to the first item.
            if (cbRegisterPaymentWay.Items.Count == 0)
            {
                ReadOnlyCollection<PaymentWay> pws = _presenter.GetBankService.PaymentWays;

                foreach (PaymentWay paymentWay in pws)
                {
                    cbRegisterPaymentWay.Items.Add(paymentWay);
                }
            }
            if (cbRegisterPaymentWay.Items.Count > 0)
            {
                cbRegisterPaymentWay.SelectedItem = cbRegisterPaymentWay.Items[0];
            }
        }

        public void FillSanctionTypes()
        {
            if (cbSanctionType.Items.Count == 0)
            {
                IEnumerable<SanctionType> types = _presenter.GetSanctionTypes();

                // If the presenter returns null, the combo stays empty and no item is selected.
                if (types == null)
                {
                    return;
                }

                cbSanctionType.Items.AddRange(types.ToArray());
            }
            if (cbSanctionType.Items.Count > 0)
            {
                cbSanctionType.SelectedItem = cbSanctionType.Items[0];
            }
        }
        /// <summary>
        /// Заполнение джанров для реестра, кроме Фонда
        /// </summary> 
        private void FillScopes()
        {
            // _scopes keeps the full list, so lookups by id elsewhere still find every scope. The
            // combo gets all but ids 4 and 5. Loading repeats only while _scopes is empty.
            if (_scopes.Count == 0)
            {
                cbPaymentType.Items.Clear();
                _scopes = _presenter.GetAccountService.GetScopes().ToList();
                object[] arr = _scopes.FindAll(scope => scope.Id != 4 && scope.Id != 5).ToArray();
                cbPaymentType.Items.AddRange(arr);
            }
            if (cbPaymentType.Items.Count > 0)
            {
                cbPaymentType.SelectedItem = cbPaymentType.Items[0];
            }
        }


        /// <summary>
        /// Заполнение текущего реестра
        /// </summary>
        /// <param name="paymentRegister"></param>
        public void FillPaymentRegister(PaymentRegister paymentRegister)
        {
            using (WaitCursorArea wca = new WaitCursorArea())
            {
                // Lookups are filled before the register, because the branches below select items
                // in these combos.
                FillPaymentWays();
                FillSanctionTypes();
                FillScopes();

                // A null argument opens a blank new register.
                _paymentRegister = paymentRegister ?? new PaymentRegister();
                // An existing payment order is reloaded by id, so the full order record replaces
                // the one attached to the register.
                if (!_paymentRegister.PaymentOrder.IsNew)
                {
                    _paymentRegister.PaymentOrder =
                        _presenter.GetRegisterService.GetPaymentOrder(_paymentRegister.PaymentOrder.Id);
                }

                btnSaveRegisterInExcel.Enabled = !_paymentRegister.IsNew;

                dtRegisterDate.Value = _paymentRegister.Date;
                tbRegisterNote.Text = _paymentRegister.Note;
                tbRegisterNumber.Text = _paymentRegister.Number.ToString();
                numRegisterPlanAmount.Value = _paymentRegister.AmountExpected;
                numTotalAmount.Value = _paymentRegister.Amount;
                // Deficit is expected minus actual, e.g. 1000 − 750 = 250. A negative value means
                // the register is overpaid.
                numRegisterAmountDeficit.Value = _paymentRegister.AmountExpected - _paymentRegister.Amount;

                dtPaymentOrderDate.Value = _paymentRegister.PaymentOrder.Date;
                numPaymentOrderAmount.Value = _paymentRegister.PaymentOrder.Amount;
                tbPaymentOrderNumber.Text = _paymentRegister.PaymentOrder.Number;
                tbPaymentOrderTarget.Text = _paymentRegister.PaymentOrder.Target;

                StateEditRegisterAndPaymentOrder();

                if (_paymentRegister.IsNew)
                {
                    // New registers select the first entries, which requires both combos to be
                    // non-empty at this point.
                    cbRegisterPaymentWay.SelectedItem = cbRegisterPaymentWay.Items[0];
                    cbSanctionType.SelectedItem = cbSanctionType.Items[0];
                    dtRegisterDate.Focus();
                }
                else
                {
                    cbRegisterPaymentWay.SelectedItem = _paymentRegister.PaymentWay;
                    cbSanctionType.SelectedItem = _paymentRegister.SanctionType;
                    billPaymentAccountPicker.Focus();
                }
                FillPaymentList();
                ClearPaymentDetails();
            }
        }

        private void FillStatistic()
        {
            // The label's Tag holds a format string whose {0} receives the row count.
            lblAccCnt.Text = string.Format(lblAccCnt.Tag.ToString(), lvPayments.Items.Count);
            // Totals are recomputed only for a non-empty list; with no rows the previously shown
            // amounts stay as they are.
            if (lvPayments.Items.Count > 0)
            {
                numTotalAmount.Value = lvPayments.Objects.Cast<PaymentGroup>().Sum(obj => obj.Amount);
                numRegisterAmountDeficit.Value = _paymentRegister.AmountExpected - numTotalAmount.Value;
            }
        }

        /// <summary>
        /// Заполнение списка с оплатами в нижней части формы
        /// </summary>
        private void FillPaymentList()
        {

            IsImportOfd = _paymentRegister.PaymentWay.IsImportOfd;
            // The payment date editor is clamped so it never starts later than the register date.
            if (_paymentRegister.Date < dtPaymentDate.Value)
            {
                dtPaymentDate.Value = _paymentRegister.Date;
            }

            lvPayments.ClearObjects();
            // A new register has no stored payments, so the list stays empty.
            if (_paymentRegister.IsNew)
            {
                return;
            }

            using (WaitCursorArea wca = new WaitCursorArea())
            {
                lvPayments.Refresh();
                lvPayments.BeginUpdate();

                List<PaymentGroup> pgs = _presenter.GetBankService.GetPaymentGroups(_paymentRegister).ToList();
                foreach (PaymentGroup pg in pgs)
                {
                    // Each group's scope is replaced with the matching instance from _scopes; Find
                    // returns null when no id matches.
                    pg.Scope = _scopes.Find(s => s.Id == pg.Scope.Id);
                }
                if (lvPayments.Items.Count > 0)
                {
                    lvPayments.EnsureVisible(lvPayments.Items.Count - 1);
                }
                // Assigning Objects replaces the whole list content in one step.
                lvPayments.Objects = pgs;

                lvPayments.EndUpdate();
                btnPaymentNew.Focus();

                if (lvPayments.Items.Count > 0)
                {
                    lvPayments.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }

                lvPayments.ResumeLayout();
                lvPayments.EndUpdate();
                FillStatistic();
                // The value taken from the payment way is overwritten here: the import button
                // shows only if at least one group's status passes CheckResultOfdForImport.
                IsImportOfd = pgs.Any(paymentGroup => CheckResultOfdForImport(paymentGroup.GroupUuidResultStatus));
                btnImport2Ofd.Visible = IsImportOfd;
                btnCheckOfd.Visible = pgs.Any(paymentGroup => CheckResultOfdForGetStatus(paymentGroup.GroupUuidResultStatus));

            }
        }

        /// <summary>
        /// Получить подробности по счету
        /// </summary>
        private void FillPaymentDetails()
        {
            // Loads the selected group into the editors. The charge month is set before
            // FillDefendants, which receives it along with the lodger's account id.
            billPaymentAccountPicker.AccountFullNumber = _paymentGroup.AccountFullNumber;
            Scope scope = _scopes.Find(s => s.Id == _paymentGroup.Scope.Id);
            dtPaymentChargeDateMonth.Value = _paymentGroup.ChargePeriod;
            FillDefendants(Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.InvalidId, dtPaymentChargeDateMonth.Value, billPaymentAccountPicker.GetCurrentFlatLodger.AccountId);
            numPaymentAmount.Value = _paymentGroup.Amount;
            dtPaymentDate.Value = _paymentGroup.Date;

            labelPaymentDateFact.Text = labelPaymentDateFact.Tag + _paymentGroup.DateFactToString;

            // The scope's position among the combo's Scope items is used; a scope excluded from
            // the combo gives −1, which clears the selection.
            cbPaymentType.SelectedIndex = cbPaymentType.Items.OfType<Scope>().ToList().IndexOf(scope);
            cbQualitySurvey.SelectedIndex = Solvotia.Prometheus.Infrastructure.Interface.Constants.RatingConst.FindIndexInList(_paymentGroup.Raiting);
            ShowPaymentsByPaymentGroup(_paymentGroup);

            //Если есть выделенный элемент, то устанавливаем фокус на ListView с оплатами (чтобы было видно, какая опл. выбрана)
            if (_isSetFocusInList)
            {
                // This branch assumes the list has a selected item; SelectedItems[0] would fail
                // otherwise.
                lvPayments.SelectedItems[0].Focused = true;
                lvPayments.Focus();
            }
            else
            {
                numPaymentAmount.Focus();
            }
        }   
        private void ClearPaymentDetails()
        {
            // A fresh PaymentGroup makes the next save an insert rather than an update.
            _paymentGroup = new PaymentGroup();
            numPaymentAmount.Text = string.Empty;
            billPaymentAccountPicker.SelectDefaultAddress();

            cbPaymentAccountName.Items.Clear();
            cbPaymentAccountName.Enabled = false;
            // Requires the payment type combo to hold at least one item, which FillScopes
            // provides.
            cbPaymentType.SelectedItem = cbPaymentType.Items[0];

            lvDistributedPayments.Items.Clear();
            btnPaymentSave.Enabled = false;
            labelPaymentDateFact.Text = labelPaymentDateFact.Tag.ToString();
        }

        /// <summary>
        /// Окно по изменению платежей - заполнить список с оплатами, сбросить или обновить его
        /// </summary>
        /// <returns></returns>
        private bool ChangePaymentServiceFillView()
        {

            // Returns false when no distribution has been computed, leaving both controls
            // unchanged.
            if (_paymentDistributions == null)
            {
                return false;
            }

            lvDistributedPayments.Items.Clear();
            cbChangePaymentService.Items.Clear();
            // Each service gives one row: its distributed payment, its name, its charge and its
            // balance, amounts with two decimals. The row Tag holds the Service so handlers can
            // recover it.
            foreach (Service element in _paymentDistributions.Services)
            {
                decimal charge = _paymentDistributions.Charges[element];
                decimal payment = _paymentDistributions.Payments[element];
                decimal balance = _paymentDistributions.TotalBalances[element];

                var item = lvDistributedPayments.Items.Add(payment.ToString("F2"));
                item.SubItems.Add(element.Name);
                item.SubItems.Add(charge.ToString("F2"));
                item.SubItems.Add(balance.ToString("F2"));
                item.Tag = element;

                cbChangePaymentService.Items.Add(element);

                // The service whose id matches _service becomes the selected entry; if none
                // matches, nothing is selected.
                if (element.Id.Equals(_service.Id))
                {
                    cbChangePaymentService.SelectedItem = element;
                }
            }
            // The distributions object is kept in the list Tag for later use.
            lvDistributedPayments.Tag = _paymentDistributions;
            return true;
        }

        private void ShowPaymentsByPaymentGroup(PaymentGroup paymentGroup)
        {
            lvDistributedPayments.SuspendLayout();
            lvDistributedPayments.Items.Clear();

            foreach (Payment payment in _presenter.GetBankService.GetPayments(paymentGroup))
            {
                ListViewItem item = lvDistributedPayments.Items.Add(payment.Amount.ToString("F2"));
                // Duty-scope payments are labelled with the overhead name looked up by the
                // payment's service id. Other payments use the matching service from _services, or
                // a blank Service when none is found.
                if (payment.Scope.IsDuty)
                {
                    OverheadType ovt = _presenter.GetOverhead(payment.Service.Id);
                    item.SubItems.Add(ovt.ovt_name);
                }
                else
                {
                    Service service = _services.Find(s => s.Id == payment.Service.Id) ?? new Service();
                    // Payments in scope id 2 always show Service.PenaltyName instead of the
                    // service name.
                    item.SubItems.Add(payment.Scope.Id == 2 ? Service.PenaltyName : service.Name);
                }
            }
            lvDistributedPayments.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvDistributedPayments.ResumeLayout();
        }

        
        private void SetAccountPickerFocus()
        {
            // The imported-number field gets focus only when it is visible and the new-only
            // checkbox is unchecked; otherwise the regular account number field does.
            if (!cbPaymentAccountIdNewOnly.Checked && billPaymentAccountPicker.IsImportedNumberVisible)
            {
                billPaymentAccountPicker.SetAccountImportedNumberFocus();
            }
            else
            {
                billPaymentAccountPicker.SetAccountNumberFocus();
            }
        }

        private void accountPicker1_AccountFullNumberSelected(object sender, EventArgs e)
        {
            // For a new payment, picking an account resets the survey to its first option; an
            // existing payment keeps its stored rating.
            if (cbQualitySurvey.Items.Count > 0 && _paymentGroup.IsNew)
            {
                cbQualitySurvey.SelectedIndex = 0;
            }
        }

       
        private void cbQualitySurvey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by Enter; it moves focus on to the charge
            // month picker.
            if (e.KeyChar == 13)
            {
                dtPaymentChargeDateMonth.Focus();
            }
        }

        private void buttonGetPaymentDistribution_Click(object sender, EventArgs e)
        {
            // The distribution starts only when validation passes.
            if (ValidatePaymentDistribution())
            {
                StartPaymentDistribution();
            }
        }
    }

}
