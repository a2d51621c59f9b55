/*
 * Moves an account to a new responsible holder, driven by the account picker. On load, and
 * whenever the picker selects an account or changes address, FillAccount reloads the current
 * holder, the candidate holders, the squares and the current registrations from the presenter's
 * services. It enables the inputs only when an account is chosen. The change button validates
 * locally and through the account service, asks for confirmation, then selects the new account and
 * opens its owners view. Rollback undoes the change for the chosen date and reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonView
{
    /// <summary>
    /// A new account holder: the account is closed on the chosen date and a new account opens
    /// for the new holder with the chosen registrations; its owners are entered next. The last
    /// change can be rolled back.
    /// </summary>
    [SmartPart]
    public partial class ChangeAccountPersonView : PrometheusView, IChangeAccountPersonView
    {
        /// <summary>
        /// Assigned by the injected Presenter property; OnLoad dereferences it first, so injection
        /// must happen before the view loads.
        /// </summary>
        private ChangeAccountPersonViewPresenter _presenter;
        /// <summary>
        /// Starts at -1 and is set by FillAccount to the selected account's holder, who is then
        /// left out of the candidate list.
        /// </summary>
        private long _currentPersonId = -1;

        public ChangeAccountPersonView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public ChangeAccountPersonViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its back-reference to this view.
                _presenter.View = this;
            }
        }

        public void ShowChangeAccountPerson(AccountFullNumber account)
        {
            // Ids of zero or less leave the picker unchanged.
            if (account.AccountId > 0)
            {
                // Auto-show is off only while the number is assigned from code and is switched
                // back on right after.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load and before any service below is read through the
            // presenter.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The picker gets its service before its events are wired and before the first
            // FillAccount.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            // An address change reloads the form the same way as an account selection.
            accountPicker1.AddressChanged += AccountIdSelectedHandler;
            // The limits are applied before today's date is assigned.
            dtDateStart.ControlDateTimeLimitSet();
            dtDateStart.Value = DateTime.Today;
            FillAccount();
            accountPicker1.SetAccountNumberFocus();
        }

        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // A failure shows an error instead of propagating, and the cursor is restored in both
            // cases.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FillAccount();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The new holder is one of the account's people; the squares come from the account's
        /// current period and the registrations in effect are offered to move.
        /// </summary>
        private void FillAccount()
        {
            // Everything is cleared first, so with no account the form ends up empty and disabled.
            cbNewPerson.Items.Clear();
            lvRegistrations.Items.Clear();
            tbCurrentPerson.Text = tbNote.Text = string.Empty;
            numSquare.Value = numLivingSquare.Value = 0;
            var isAccount = accountPicker1.AccountId > 0;
            if (isAccount)
            {
                _currentPersonId = _presenter.GetAccountService.GetAccountById(accountPicker1.AccountId).PhysicalPersonId;
                var persons = _presenter.GetPhysicalPersonService.GetPhysicalPerson4Account(accountPicker1.AccountId);
                tbCurrentPerson.Text = _presenter.GetPhysicalPersonService.GetPhysicalPerson(_currentPersonId).ToString();
                // For example, people 5, 7 and 9 with holder 7 leave 5 and 9 as choices.
                cbNewPerson.Items.AddRange(persons.Where(p => p.Id != _currentPersonId).ToArray());
                // Only the first period is used; with none, both squares stay 0.
                var accountPeriod = _presenter.GetAccountService.GetAccountPeriods(accountPicker1.AccountId).FirstOrDefault();
                if (accountPeriod != null)
                {
                    numSquare.Value = accountPeriod.Square;
                    numLivingSquare.Value = accountPeriod.LivingSquare;
                }
                foreach (var registration in _presenter.GetAccountService.GetRegisteredPhysiscalPersons(accountPicker1.AccountId))
                {
                    // Inclusive bounds against the current time, not the chosen start date.
                    if (registration.PeriodStartDate <= DateTime.Now && registration.PeriodEndDate >= DateTime.Now)
                    {
                        // Prefers the account's own person object and falls back to the one in the
                        // registration.
                        var person = persons.Find(p => p.Id == registration.PhysicalPerson.Id) ?? registration.PhysicalPerson;
                        var item = lvRegistrations.Items.Add(person.ToString());
                        item.SubItems.Add(registration.PeriodStartDate.ToShortDateString());
                        // Every current registration starts checked, and its Tag keeps the
                        // Registration object for btnChange_Click.
                        item.Checked = true;
                        item.Tag = registration;
                    }
                }
            }
            cbNewPerson.Enabled = numSquare.Enabled = numLivingSquare.Enabled = lvRegistrations.Enabled = tbNote.Enabled = isAccount;
            btnChange.Enabled = btnRollback.Enabled = btnBack.Enabled = isAccount;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // All problems are collected so they are shown together in one message.
            var validationStrings = new List<string>();
            if (cbNewPerson.SelectedItem == null)
            {
                validationStrings.Add(string.Format("Не указан '{0}'", lblNewPerson.Text));
            }
            // For example, 60 living over 50 total is rejected; equal values pass.
            if (numLivingSquare.Value > numSquare.Value)
            {
                validationStrings.Add(string.Format("'{0}' не должна превышать '{1}'", lblLivingSquare.Text, lblSquare.Text));
            }
            // The database names what keeps the holder from changing on that date.
            validationStrings.AddRange(_presenter.GetAccountService.GetErrorsChangeAccountPersonPossible(accountPicker1.AccountId, dtDateStart.Value.Date));
            if (validationStrings.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("смены отв. квартиросъемщика", validationStrings);
                return;
            }
            if (!MessageBoxConstant.ChangeConfirm(tbCurrentPerson.Text, cbNewPerson.SelectedItem.ToString()))
            {
                return;
            }
            // Only checked rows move, identified by the Registration ids kept in Tag.
            var registrationIds = lvRegistrations.CheckedItems.Cast<ListViewItem>().Select(item => ((Registration)item.Tag).Id).ToArray();
            var newAccountId = _presenter.GetAccountService.ChangeAccountPerson(accountPicker1.AccountId, ((PhysicalPerson)cbNewPerson.SelectedItem).Id,
                numSquare.Value, numLivingSquare.Value, dtDateStart.Value.Date, tbNote.Text, registrationIds, new DocumentPeriod());
            // The service has shown its own message when the change failed.
            if (newAccountId <= 0)
            {
                return;
            }
            MessageBoxConstant.ChangeCompleted("отв. квартиросъемщика");
            // The new account is found by its id, and its owners are entered next.
            accountPicker1.SetByAccountId = newAccountId;
            _presenter.OpenApartmentOwnersView(accountPicker1.AccountFullNumber);
        }

        private void btnRollback_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm(string.Format("смену отв. квартиросъемщика на {0}", dtDateStart.Value.ToShortDateString())))
            {
                return;
            }
            // A null or empty result means success; any other text is the reason, shown to the
            // user.
            var result = _presenter.GetAccountService.RollbackChangeAccountPerson(accountPicker1.AccountId, dtDateStart.Value.Date);
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteCompleted("смены отв. квартиросъемщика");
                // The account rolled back to is found again at the address: the new one is gone.
                accountPicker1.SelectedText = accountPicker1.SelectedText;
                FillAccount();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("смены отв. квартиросъемщика", result);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // GoBack is called only when an account is selected, but the view hides either way.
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
            // Resets the picker and clears the list so the next display starts from the default
            // address.
            accountPicker1.SelectDefaultAddress();
            lvRegistrations.Items.Clear();
            base.HideView();
        }

    }
}
