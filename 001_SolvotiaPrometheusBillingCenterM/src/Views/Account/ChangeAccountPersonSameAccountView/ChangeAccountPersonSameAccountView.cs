/*
 * Replaces the full name of an account's responsible person, keeping the former person in the
 * account's history up to a chosen date. The presenter, injected through the Presenter setter,
 * supplies the account, physical person and setting services used throughout. OnLoad wires the
 * account picker and calls FillPerson. FillPerson runs again on every account or address change
 * and after each successful change or rollback, so _currentPerson always holds the saved person
 * that btnChange_Click compares against. A change first asks the service to rename the person. It
 * then writes a history record, and relinks the account only when the service answered a different
 * person id.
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

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonSameAccountView
{
    /// <summary>
    /// A new full name of the account holder on the same account. The former holder stays in the
    /// account's history up to the chosen date, and the last change can be rolled back.
    /// </summary>
    [SmartPart]
    public partial class ChangeAccountPersonSameAccountView : PrometheusView, IChangeAccountPersonSameAccountView
    {
        private ChangeAccountPersonSameAccountViewPresenter _presenter;
        /// <summary>
        /// Starts as an empty person so the name comparison in btnChange_Click has an object before
        /// any account is loaded; FillPerson replaces it.
        /// </summary>
        private PhysicalPerson _currentPerson = new PhysicalPerson();

        public ChangeAccountPersonSameAccountView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public ChangeAccountPersonSameAccountViewPresenter Presenter
        {
            set
            {
                // The back-reference must be set before OnLoad, which calls into _presenter
                // immediately.
                _presenter = value;
                _presenter.View = this;
            }
        }

        public void ShowChangeAccountPersonSameAccount(AccountFullNumber account)
        {
            // A non-positive account id leaves the picker unchanged.
            if (account.AccountId > 0)
            {
                // List auto-show is off only for the assignment and is then set to true, not
                // restored to any earlier value.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The service is assigned and the handlers attached before FillPerson, which reads
            // accountPicker1.AccountId.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountIdSelectedHandler;
            dtValidTillDate.ControlDateTimeLimitSet();
            FillPerson();
            accountPicker1.SetAccountNumberFocus();
        }

        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FillPerson();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the current holder with the name fields filled from it, and the holders before.
        /// </summary>
        private void FillPerson()
        {
            lvHistory.Items.Clear();
            var isAccount = accountPicker1.AccountId > 0;
            // With an account, two lookups run: the account by id, then the person by the
            // account's PhysicalPersonId. Without one, a blank person clears the name fields.
            _currentPerson = isAccount
                                 ? _presenter.GetPhysicalPersonService.GetPhysicalPerson(_presenter.GetAccountService.GetAccountById(accountPicker1.AccountId).PhysicalPersonId)
                                 : new PhysicalPerson();
            tbCurrentPerson.Text = isAccount ? _currentPerson.ToString() : string.Empty;
            tbSurname.Text = _currentPerson.Surname;
            tbName.Text = _currentPerson.Name;
            tbMiddleName.Text = _currentPerson.MiddleName;
            tbComment.Text = string.Empty;
            // The date resets to the last charge date from settings on every refill, discarding
            // any earlier choice.
            dtValidTillDate.Value = _presenter.GetSettingService.GetLastChargeDate;
            if (isAccount)
            {
                foreach (var history in _presenter.GetPhysicalPersonService.GetPhysicalPersonHistory(accountPicker1.AccountId))
                {
                    var item = lvHistory.Items.Add(history.PhysicalPerson.ToString());
                    item.SubItems.Add(Base.GetShortDateByDispayLimit(history.ValidtillDate));
                    item.SubItems.Add(Base.GetShortDateByDispayLimit(history.ChangeDate));
                    item.SubItems.Add(history.ChangebyUser);
                    item.SubItems.Add(history.ChangeComment);
                    item.Tag = history;
                }
            }
            // Editing and Back work only with an account picked. Rollback depends only on history
            // rows, which are never loaded without an account.
            tbSurname.Enabled = tbName.Enabled = tbMiddleName.Enabled = tbComment.Enabled = dtValidTillDate.Enabled = isAccount;
            btnChange.Enabled = btnBack.Enabled = isAccount;
            btnRollback.Enabled = lvHistory.Items.Count > 0;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            var validationStrings = new List<string>();
            // Only the surname is required; name and middle name may stay empty.
            if (string.IsNullOrEmpty(tbSurname.Text.Trim()))
            {
                validationStrings.Add(string.Format("Не указана '{0}'", lblSurname.Text));
            }
            // Input is trimmed but the stored values are not, and the comparison is
            // case-sensitive. For example, " X " against a stored "X" counts as unchanged.
            if (tbSurname.Text.Trim() == _currentPerson.Surname && tbName.Text.Trim() == _currentPerson.Name && tbMiddleName.Text.Trim() == _currentPerson.MiddleName)
            {
                validationStrings.Add("ФИО не изменены");
            }
            if (validationStrings.Count > 0)
            {
                // All collected messages are shown together, and nothing is saved.
                MessageBoxConstant.ValidationAbort("смены ФИО", validationStrings);
                return;
            }
            if (!MessageBoxConstant.ChangeConfirm(tbCurrentPerson.Text, string.Format("{0} {1} {2}", tbSurname.Text.Trim(), tbName.Text.Trim(), tbMiddleName.Text.Trim())))
            {
                return;
            }
            // The service answers the id of the person holding the new name, or 0 when it failed.
            var newPersonId = _presenter.GetPhysicalPersonService.UpdatePhysicalPerson_FullName(_currentPerson.Id, tbSurname.Text.Trim(), tbName.Text.Trim(), tbMiddleName.Text.Trim());
            if (newPersonId == 0)
            {
                MessageBoxConstant.ChangeAbort("ФИО", string.Empty);
                return;
            }
            // The history keeps the person object loaded before the change (FillPerson has not run
            // yet), with the time part of the chosen date removed.
            var history = new PhysicalPersonHistory
            {
                PhysicalPerson = _currentPerson,
                AccountId = accountPicker1.AccountId,
                ValidtillDate = dtValidTillDate.Value.Date,
                ChangeComment = tbComment.Text
            };
            // Relinking runs only after the history write succeeds and the id differs. With
            // current id 15, an answer of 15 leaves the account as is, while 42 calls
            // UpdateAccountPhysicalPerson(account, 15, 42).
            if (_presenter.GetPhysicalPersonService.AddPhysicalPersonHistory(history) && newPersonId != _currentPerson.Id)
            {
                _presenter.GetAccountService.UpdateAccountPhysicalPerson(accountPicker1.AccountId, _currentPerson.Id, newPersonId);
            }
            MessageBoxConstant.ChangeCompleted("ФИО");
            FillPerson();
        }

        private void btnRollback_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm("последнюю смену ФИО"))
            {
                return;
            }
            var result = _presenter.GetPhysicalPersonService.RollbackPhysicalPersonHistory(accountPicker1.AccountId);
            // A null or empty result means the rollback succeeded; any other text is the error
            // shown to the user.
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteCompleted("смены ФИО");
                FillPerson();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("смены ФИО", result);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The editor is reopened only when an account is picked, but the view hides in both
            // cases.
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
            // The picker is reset and the history cleared before hiding, so the next showing
            // starts without the previous account's rows.
            accountPicker1.SelectDefaultAddress();
            lvHistory.Items.Clear();
            base.HideView();
        }
    }
}
