/*
 * Lists and edits the registrations of the account chosen in the account picker. Choosing an
 * account or an address rebuilds both the list and the choice of people. Selecting a row loads
 * that registration into the detail controls, and the New button starts an unsaved one.
 * _registration is the record those controls show and the one that save and delete act on;
 * ValidateRegistration copies the controls into it just before the service call.
 * StateEditRegistration and StateFormLock decide which controls are enabled, and Back returns to
 * the account editor for the chosen account.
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

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView
{
    /// <summary>
    /// Registrations of the people of one account: the list, and a new registration or the end of
    /// a saved one. A temporary absence ends after the duration set in the settings.
    /// </summary>
    [SmartPart]
    public partial class RegistrationView : PrometheusView, IRegistrationView
    {
        private RegistrationViewPresenter _presenter;
        /// <summary>
        /// The record shown in the details. It is replaced by a new Registration or by a list row's
        /// Tag, and it is written from the controls only in ValidateRegistration.
        /// </summary>
        private Registration _registration = new Registration();
        /// <summary>
        /// The people of the current account. Registrations are matched to these same objects, so
        /// cbPhysicalPerson.SelectedItem finds them by reference.
        /// </summary>
        private List<PhysicalPerson> _physicalPersons = new List<PhysicalPerson>();

        public RegistrationView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public RegistrationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Accounts with an id of zero or less are ignored. Auto-show is switched off only while
        /// the account is assigned, then restored.
        /// </summary>
        public void ShowAccountRegistration(AccountFullNumber account)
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
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            // Both events go to one handler, so an address change also reloads the list; with no
            // account it locks the form.
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountIdSelectedHandler;
            dtPeriodStart.ControlDateTimeLimitSet();
            dtPeriodEnd.ControlDateTimeLimitSet();
            // Types are loaded once. The list rows and FillRegistration match against these items
            // by Id.
            cbRegistrationType.Items.AddRange(_presenter.GetAccountService.GetRegistrationTypes().ToArray());
            // Everything except the picker stays locked until an account is chosen.
            StateFormLock();
            accountPicker1.SetAccountNumberFocus();
        }

        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The old record is dropped before reloading, so a record from the previous
                // account cannot be saved under the new one.
                _registration = new Registration();
                FillRegistrationList();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            // Runs after the catch as well, so the cursor is restored even when loading fails.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The people of the account fill both the names in the list and the choice for a new
        /// registration.
        /// </summary>
        private void FillRegistrationList()
        {
            lvRegistrations.Items.Clear();
            cbPhysicalPerson.Items.Clear();
            // With no account, the list and the person choice stay empty.
            if (accountPicker1.AccountId <= 0)
            {
                StateFormLock();
                return;
            }
            _physicalPersons = _presenter.GetPhysicalPersonService.GetPhysicalPerson4Account(accountPicker1.AccountId);
            cbPhysicalPerson.Items.AddRange(_physicalPersons.ToArray());
            foreach (var registration in _presenter.GetAccountService.GetRegisteredPhysiscalPersons(accountPicker1.AccountId))
            {
                // The account's own person object is preferred so the combo box can select it. A
                // person not found there falls back to the registration's own object.
                var person = _physicalPersons.Find(p => p.Id == registration.PhysicalPerson.Id) ?? registration.PhysicalPerson;
                var registrationType = cbRegistrationType.Items.Cast<RegistrationType>().FirstOrDefault(t => t.Id == registration.RegistrationType.Id) ?? registration.RegistrationType;
                var item = lvRegistrations.Items.Add(person.ToString());
                item.SubItems.Add(registrationType.ToString());
                item.SubItems.Add(registration.PeriodStartDate.ToShortDateString());
                item.SubItems.Add(Base.GetShortDateByDispayLimit(registration.PeriodEndDate));
                item.SubItems.Add(registration.Note);
                // The row carries its registration, so selecting the row hands that same object to
                // _registration.
                item.Tag = registration;
            }
            if (lvRegistrations.Items.Count > 0)
            {
                // Selecting the row raises SelectedIndexChanged, which fills the details and
                // enables editing.
                lvRegistrations.Items[0].Selected = true;
            }
            else
            {
                // With no rows, the details show whatever _registration holds and the form stays
                // locked.
                FillRegistration();
                StateFormLock();
            }
        }

        private void FillRegistration()
        {
            // Find returns null when the person is not among the account's people, which leaves
            // the combo box without a selection.
            cbPhysicalPerson.SelectedItem = _physicalPersons.Find(p => p.Id == _registration.PhysicalPerson.Id);
            cbRegistrationType.SelectedItem = cbRegistrationType.Items.Cast<RegistrationType>().FirstOrDefault(t => t.Id == _registration.RegistrationType.Id);
            // The start is set before the end because a changed start raises
            // dtPeriodStart_ValueChanged, which may recompute the end. The next line then puts
            // back the registration's own end.
            dtPeriodStart.Value = _registration.PeriodStartDate;
            dtPeriodEnd.Value = _registration.PeriodEndDate;
            tbNote.Text = _registration.Note;
        }

        private void lvRegistrations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection also occurs while rows are cleared; it resets to a new record and
            // locks the form.
            if (lvRegistrations.SelectedItems.Count > 0)
            {
                _registration = (Registration)lvRegistrations.SelectedItems[0].Tag;
                FillRegistration();
                StateEditRegistration();
            }
            else
            {
                _registration = new Registration();
                FillRegistration();
                StateFormLock();
            }
        }

        private void btnNewRegistration_Click(object sender, EventArgs e)
        {
            // Starts an unsaved record for the chosen account; IsNew then unlocks person, type and
            // start.
            _registration = new Registration { AccountId = accountPicker1.AccountId };
            FillRegistration();
            StateEditRegistration();
            cbPhysicalPerson.Focus();
        }

        /// <summary>
        /// A temporary absence gets its end from the start and the allowed duration.
        /// </summary>
        private void cbRegistrationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a new temporary absence, moving the start, e.g. to 10 March, moves the end to
            // the presenter's date computed from 10 March. A saved registration keeps its stored
            // end, and only the duration text is shown.
            var isTemporaryAbsent = cbRegistrationType.SelectedItem != null &&
                                    ((RegistrationType)cbRegistrationType.SelectedItem).Id == RegistrationType.TemporaryAbsent;
            lblDuration.Text = isTemporaryAbsent ? _presenter.GetDurationRegistrationType3ToString() : string.Empty;
            if (isTemporaryAbsent && _registration.IsNew)
            {
                dtPeriodEnd.Value = _presenter.DateStartPlusDurationRegistrationType3(dtPeriodStart.Value);
            }
        }

        private void dtPeriodStart_ValueChanged(object sender, EventArgs e)
        {
            // A change of start reruns the type handler, so the computed end follows the start.
            cbRegistrationType_SelectedIndexChanged(sender, e);
        }

        private void btnSaveRegistration_Click(object sender, EventArgs e)
        {
            if (!ValidateRegistration())
            {
                return;
            }
            // IsNew picks between adding and updating; both return a table that is read below.
            var result = _registration.IsNew
                             ? _presenter.GetAccountService.AddRegistration(_registration)
                             : _presenter.GetAccountService.UpdateRegistration(_registration);
            // A result without columns means the database function failed; otherwise a text in
            // the second column of the first row is the reason shown to the user.
            if (result.Columns.Count < 2)
            {
                MessageBoxConstant.AddAbort("регистрации", "Произошла ошибка в функции сохранения регистрации в базе данных");
            }
            else if (result.Rows.Count > 0 && !string.IsNullOrEmpty(result.Rows[0][1].ToString()))
            {
                MessageBoxConstant.AddAbort("регистрации", result.Rows[0][1].ToString());
            }
            else
            {
                MessageBoxConstant.AddCompleted("регистрации");
                // The reload shows the saved state and selects the first row again.
                FillRegistrationList();
            }
        }

        private bool ValidateRegistration()
        {
            var validationStrings = new List<string>();
            if (cbPhysicalPerson.SelectedItem == null)
            {
                validationStrings.Add(string.Format("Не указано '{0}'", lblPhysicalPerson.Text));
            }
            if (cbRegistrationType.SelectedItem == null)
            {
                validationStrings.Add(string.Format("Не указан '{0}'", lblRegistrationType.Text));
            }
            // An end equal to the start passes. The duration limit is checked only when the dates
            // are in order, so at most one date message appears.
            if (dtPeriodEnd.Value.Date < dtPeriodStart.Value.Date)
            {
                validationStrings.Add("Окончание регистрации раньше её начала");
            }
            else if (cbRegistrationType.SelectedItem != null &&
                     ((RegistrationType)cbRegistrationType.SelectedItem).Id == RegistrationType.TemporaryAbsent &&
                     dtPeriodEnd.Value.Date > _presenter.DateStartPlusDurationRegistrationType3(dtPeriodStart.Value.Date))
            {
                // The duration text itself serves as the message when the end passes the allowed
                // limit.
                validationStrings.Add(_presenter.GetDurationRegistrationType3ToString());
            }
            if (validationStrings.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("сохранения регистрации", validationStrings);
                return false;
            }
            // Reached only after validation passes, so a rejected save leaves _registration
            // unchanged.
            _registration.AccountId = accountPicker1.AccountId;
            _registration.PhysicalPerson = (PhysicalPerson)cbPhysicalPerson.SelectedItem;
            _registration.RegistrationType = (RegistrationType)cbRegistrationType.SelectedItem;
            _registration.PeriodStartDate = dtPeriodStart.Value.Date;
            _registration.PeriodEndDate = dtPeriodEnd.Value.Date;
            _registration.Note = tbNote.Text;
            return true;
        }

        private void btnDeleteRegistration_Click(object sender, EventArgs e)
        {
            // An unsaved record has nothing to delete. A saved one is deleted only after the user
            // confirms.
            if (_registration.IsNew || !MessageBoxConstant.DeleteConfirm("регистрацию"))
            {
                return;
            }
            var result = _presenter.GetAccountService.DeleteRegistration(_registration);
            // An empty answer means the delete succeeded; any text is the reason it failed.
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteCompleted("регистрации");
                FillRegistrationList();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("регистрации", result);
            }
        }

        /// <summary>
        /// A saved registration keeps its person, type and start; only its end and note change.
        /// </summary>
        private void StateEditRegistration()
        {
            cbPhysicalPerson.Enabled = cbRegistrationType.Enabled = dtPeriodStart.Enabled = _registration.IsNew;
            dtPeriodEnd.Enabled = tbNote.Enabled = btnSaveRegistration.Enabled = true;
            btnDeleteRegistration.Enabled = !_registration.IsNew;
            btnNewRegistration.Enabled = true;
        }

        private void StateFormLock()
        {
            cbPhysicalPerson.Enabled = cbRegistrationType.Enabled = dtPeriodStart.Enabled = dtPeriodEnd.Enabled = tbNote.Enabled = false;
            btnSaveRegistration.Enabled = btnDeleteRegistration.Enabled = false;
            // New and Back are enabled only when an account is chosen.
            btnNewRegistration.Enabled = btnBack.Enabled = accountPicker1.AccountId > 0;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The account editor is opened only for a chosen account; the view hides either way.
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
            // The picker is reset and the list cleared before hiding, so the view reopens without
            // the previous account's registrations.
            accountPicker1.SelectDefaultAddress();
            lvRegistrations.Items.Clear();
            base.HideView();
        }
    }
}
