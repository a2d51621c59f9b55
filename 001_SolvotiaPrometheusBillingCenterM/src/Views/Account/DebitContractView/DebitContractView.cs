/*
 * Shows the installment agreements of the account chosen in the account picker and lets the user
 * add, edit or delete them through the presenter's debit contract service. Picking an account or
 * changing the address rebuilds the agreement list, and selecting a row loads that agreement and
 * its payment plan into the editors. The field _debitContract is the one agreement the editors
 * show. It is replaced by a list selection or a fresh NewDebitContract, and ValidateContract
 * writes the editor values back into it before a save. StateEditContract and StateFormLock are
 * called after every reload to decide which editors and buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView
{
    /// <summary>
    /// Installment agreements of one account: the list with the payment plan of the selected one,
    /// a new agreement, its change while it is not charged, and its removal.
    /// </summary>
    [SmartPart]
    public partial class DebitContractView : PrometheusView, IDebitContractView
    {
        /// <summary>
        /// Set through the injected Presenter property before OnLoad runs; every service call in
        /// the view goes through it.
        /// </summary>
        private DebitContractViewPresenter _presenter;
        /// <summary>
        /// Starts as an empty agreement until the first list fill, selection or new-agreement click
        /// replaces it.
        /// </summary>
        private DebitContract _debitContract = new DebitContract();

        public DebitContractView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object builder creates a fresh presenter here, and the setter links it back to this
        /// view.
        /// </summary>
        [CreateNew]
        public DebitContractViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Only a positive AccountId preselects an account; the auto-show flag is off just for the
        /// assignment and restored afterwards.
        /// </summary>
        public void ShowDebitContractView(AccountFullNumber account)
        {
            if (account.AccountId > 0)
            {
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before the base load and before the picker
            // asks it for its service.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            // Both events go to the same handler, so choosing an account and changing its address
            // each reload the agreement list.
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountIdSelectedHandler;
            foreach (var picker in new[] { dtCreateDate, dtPlanStartDate, dtPlanEndDate, dtFirstPaymentMonth, dtFactEndDate })
            {
                picker.ControlDateTimeLimitSet();
            }
            // The form starts locked with no account chosen; only a picked account enables the
            // New, Back and person buttons.
            StateFormLock();
            accountPicker1.SetAccountNumberFocus();
        }

        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // The catch does not rethrow, so the cursor is reset after both success and error.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FillDebitContractList();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        private void FillDebitContractList()
        {
            // The list is rebuilt from the service each time; with no account chosen it stays
            // empty and falls through to the blank, locked state.
            lvContracts.Items.Clear();
            if (accountPicker1.AccountId > 0)
            {
                foreach (var debitContract in _presenter.GetDebitContractService.GetDebitContractsForAccount(accountPicker1.AccountFullNumber))
                {
                    var item = lvContracts.Items.Add(debitContract.Number);
                    item.SubItems.Add(debitContract.CreateDate.ToShortDateString());
                    item.SubItems.Add(debitContract.ContractAmount.ToString("N2"));
                    item.SubItems.Add(debitContract.PrePayment.ToString("N2"));
                    item.SubItems.Add(debitContract.PlanStartDate.ToShortDateString());
                    item.SubItems.Add(debitContract.PlanEndDate.ToShortDateString());
                    // Open agreements carry DatePeriodMax as their closing date, so the
                    // display-limit helper formats this column instead of a plain short date.
                    item.SubItems.Add(Base.GetShortDateByDispayLimit(debitContract.FactEndDate));
                    item.Tag = debitContract;
                }
            }
            // Selecting the first row raises lvContracts_SelectedIndexChanged, which loads that
            // agreement and sets the edit state. This also happens after a save or delete, so the
            // first row is shown, not necessarily the one just changed.
            if (lvContracts.Items.Count > 0)
            {
                lvContracts.Items[0].Selected = true;
            }
            else
            {
                _debitContract = NewDebitContract();
                FillDebitContract();
                StateFormLock();
            }
        }

        /// <summary>
        /// A new agreement is dated today and stays open until it is closed.
        /// </summary>
        private DebitContract NewDebitContract()
        {
            // The first payment month is the first day of the current month, so a date on the 17th
            // gives the 1st of that month.
            var today = DateTime.Today;
            return new DebitContract
            {
                AccountFullNumber = accountPicker1.AccountFullNumber,
                CreateDate = today,
                PlanStartDate = today,
                PlanEndDate = today,
                FirstPaymentMonth = new DateTime(today.Year, today.Month, 1),
                FactEndDate = Base.DatePeriodMax
            };
        }

        private void FillDebitContract()
        {
            tbNumber.Text = _debitContract.Number;
            dtCreateDate.Value = _debitContract.CreateDate;
            numContractAmount.Value = _debitContract.ContractAmount;
            numPrePayment.Value = _debitContract.PrePayment;
            dtPlanStartDate.Value = _debitContract.PlanStartDate;
            dtPlanEndDate.Value = _debitContract.PlanEndDate;
            dtFirstPaymentMonth.Value = _debitContract.FirstPaymentMonth;
            dtFactEndDate.Value = _debitContract.FactEndDate;
            tbCreateComment.Text = _debitContract.CreateComment;
            tbFactEndComment.Text = _debitContract.FactEndComment;

            lvPlans.Items.Clear();
            // A new agreement has no stored plan, so the service is not asked and the plan list
            // stays empty.
            if (_debitContract.IsNew)
            {
                return;
            }
            foreach (var plan in _presenter.GetDebitContractService.GetDebitContractPlans(_debitContract))
            {
                var item = lvPlans.Items.Add(plan.PlanDate.ToShortDateString());
                item.SubItems.Add(plan.PlanAmount.ToString("N2"));
                item.SubItems.Add(plan.FactAmount.ToString("N2"));
            }
        }

        private void lvContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires with no selection while the selection moves between rows; that
            // briefly loads a blank locked agreement, which the next event replaces.
            if (lvContracts.SelectedItems.Count > 0)
            {
                _debitContract = (DebitContract)lvContracts.SelectedItems[0].Tag;
                FillDebitContract();
                StateEditContract();
            }
            else
            {
                _debitContract = NewDebitContract();
                FillDebitContract();
                StateFormLock();
            }
        }

        private void btnNewContract_Click(object sender, EventArgs e)
        {
            _debitContract = NewDebitContract();
            FillDebitContract();
            StateEditContract();
            tbNumber.Focus();
        }

        private void btnSaveContract_Click(object sender, EventArgs e)
        {
            // ValidateContract both checks the editors and, only on success, copies them into
            // _debitContract.
            if (!ValidateContract())
            {
                return;
            }
            var result = _presenter.GetDebitContractService.SaveDebitContract(_debitContract);
            // A null or empty result means success; any other string is the service's error text
            // and is shown to the user.
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.AddCompleted("соглашения");
                FillDebitContractList();
            }
            else
            {
                MessageBoxConstant.AddAbort("соглашения", result);
            }
        }

        private bool ValidateContract()
        {
            // All failures are collected so they can be reported in one message; a blank number
            // and a zero amount give two lines.
            var validationStrings = new List<string>();
            if (string.IsNullOrEmpty(tbNumber.Text.Trim()))
            {
                validationStrings.Add(string.Format("Не указан '{0}'", lblNumber.Text));
            }
            if (numContractAmount.Value <= 0)
            {
                validationStrings.Add(string.Format("'{0}' должна быть > 0", lblContractAmount.Text));
            }
            // A prepayment equal to the contract amount passes; only a larger one is rejected.
            if (numPrePayment.Value > numContractAmount.Value)
            {
                validationStrings.Add(string.Format("'{0}' не должна превышать '{1}'", lblPrePayment.Text, lblContractAmount.Text));
            }
            // Only the date parts are compared, and equal start and end dates pass, as in a new
            // agreement.
            if (dtPlanEndDate.Value.Date < dtPlanStartDate.Value.Date)
            {
                validationStrings.Add("Окончание рассрочки раньше её начала");
            }
            if (validationStrings.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("сохранения соглашения", validationStrings);
                return false;
            }
            // Disabled editors are copied too; they still hold the values loaded from the
            // agreement, so those values are unchanged.
            _debitContract.AccountFullNumber = accountPicker1.AccountFullNumber;
            _debitContract.Number = tbNumber.Text.Trim();
            _debitContract.CreateDate = dtCreateDate.Value.Date;
            _debitContract.ContractAmount = numContractAmount.Value;
            _debitContract.PrePayment = numPrePayment.Value;
            _debitContract.PlanStartDate = dtPlanStartDate.Value.Date;
            _debitContract.PlanEndDate = dtPlanEndDate.Value.Date;
            _debitContract.FirstPaymentMonth = dtFirstPaymentMonth.Value.Date;
            _debitContract.FactEndDate = dtFactEndDate.Value.Date;
            _debitContract.CreateComment = tbCreateComment.Text;
            _debitContract.FactEndComment = tbFactEndComment.Text;
            return true;
        }

        private void btnDeleteContract_Click(object sender, EventArgs e)
        {
            // New agreements return before the confirmation prompt, because the check
            // short-circuits.
            if (_debitContract.IsNew || !MessageBoxConstant.DeleteConfirm(string.Format("соглашение № {0}", _debitContract.Number)))
            {
                return;
            }
            var result = _presenter.GetDebitContractService.DeleteDebitContract(_debitContract);
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteCompleted("соглашения");
                FillDebitContractList();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("соглашения", result);
            }
        }

        /// <summary>
        /// The terms of an agreement change only while it is new or saved after the last charge
        /// date; its closing can be set at any time.
        /// </summary>
        private void StateEditContract()
        {
            // Version is compared with the last charge date, so an agreement saved after the
            // latest charge keeps its terms editable.
            var isTermsEditable = _debitContract.IsNew || _debitContract.Version > _presenter.GetSettingService.GetLastChargeDate;
            tbNumber.Enabled = dtCreateDate.Enabled = numContractAmount.Enabled = numPrePayment.Enabled = isTermsEditable;
            dtPlanStartDate.Enabled = dtPlanEndDate.Enabled = dtFirstPaymentMonth.Enabled = tbCreateComment.Enabled = isTermsEditable;
            // Closing date and comment are only available for stored agreements.
            dtFactEndDate.Enabled = tbFactEndComment.Enabled = !_debitContract.IsNew;
            btnSaveContract.Enabled = btnNewContract.Enabled = true;
            // Delete needs a stored agreement whose terms are still editable, the same condition
            // that enables the terms.
            btnDeleteContract.Enabled = !_debitContract.IsNew && isTermsEditable;
        }

        private void StateFormLock()
        {
            tbNumber.Enabled = dtCreateDate.Enabled = numContractAmount.Enabled = numPrePayment.Enabled = false;
            dtPlanStartDate.Enabled = dtPlanEndDate.Enabled = dtFirstPaymentMonth.Enabled = tbCreateComment.Enabled = false;
            dtFactEndDate.Enabled = tbFactEndComment.Enabled = false;
            btnSaveContract.Enabled = btnDeleteContract.Enabled = false;
            // These three buttons depend only on whether an account is chosen, not on the
            // agreement.
            btnNewContract.Enabled = btnBack.Enabled = btnPhysicalPerson.Enabled = accountPicker1.AccountId > 0;
        }

        private void btnPhysicalPerson_Click(object sender, EventArgs e)
        {
            _presenter.OpenPhysicalPersonView(accountPicker1.AccountFullNumber);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The account is passed back only when one is chosen; the view hides either way.
            if (accountPicker1.AccountId > 0)
            {
                _presenter.GoBack(accountPicker1.AccountFullNumber);
            }
            HideView();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        protected override void HideView()
        {
            // Resets the picker and clears both lists before hiding, so the next display starts
            // without the old account's agreements.
            accountPicker1.SelectDefaultAddress();
            lvContracts.Items.Clear();
            lvPlans.Items.Clear();
            base.HideView();
        }
    }
}
