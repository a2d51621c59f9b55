/*
 * Shows and edits, for the account chosen in the picker, two lists of dated periods: services with
 * their quota types, and utilities. On load the view gets its presenter's services and fills the
 * service, utility and quota type lookups. It also hooks the picker's account and address events,
 * and each of those events refills both lists. The add buttons check the new-period inputs, send a
 * new period, reset the inputs and refill one list. The delete buttons remove the period kept in
 * the selected row's Tag, and StateEdit keeps the buttons in step with the chosen account and the
 * list selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesAndUtilitiesEditorView
{
    /// <summary>
    /// The service periods and the utilities (amenities) of one account: the lists, a new period
    /// of each, and the removal of a selected one.
    /// </summary>
    [SmartPart]
    public partial class ServicesAndUtilitiesEditorView : PrometheusView, IServicesAndUtilitiesEditorView
    {
        /// <summary>
        /// Set through the Presenter property before the view loads; every handler below reads its
        /// services from it.
        /// </summary>
        private ServicesAndUtilitiesEditorViewPresenter _presenter;
        /// <summary>
        /// Starts empty so a lookup made before load finds no names instead of failing. OnLoad
        /// replaces it with all quota types, which FillServices uses to name each period's quota
        /// type.
        /// </summary>
        private List<QuotaType> _quotaTypes = new List<QuotaType>();

        public ServicesAndUtilitiesEditorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and passes it here. The setter also
        /// gives the presenter its view, so from then on each refers to the other.
        /// </summary>
        [CreateNew]
        public ServicesAndUtilitiesEditorViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public void ShowServicesAndUtilities(AccountFullNumber account)
        {
            // Account ids of zero or less are ignored, and the picker keeps its current account.
            // Auto-show is off only while the account is assigned and is switched back on right
            // after.
            if (account.AccountId > 0)
            {
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is made ready before any of its services are read below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountIdSelectedHandler;
            // The limits are set before ClearNewPeriods writes dates into these same pickers.
            foreach (var picker in new[] { dtServiceStart, dtServiceEnd, dtUtilityStart, dtUtilityEnd })
            {
                picker.ControlDateTimeLimitSet();
            }
            // The lookups and quota types load before any list is filled, because FillServices and
            // FillUtilities take their names from cbService, cbUtility and _quotaTypes.
            cbService.Items.AddRange(_presenter.GetServiceService.GetFlatServices(false).ToArray());
            cbUtility.Items.AddRange(_presenter.GetUtilityService.GetUtilities().ToArray());
            _quotaTypes = _presenter.GetQuotaService.GetQuotaTypes().ToList();
            ClearNewPeriods();
            accountPicker1.SetAccountNumberFocus();
        }

        /// <summary>
        /// Both account selection and address change land here and refill both lists. An exception
        /// in either fill is shown to the user and not rethrown; if FillServices fails,
        /// FillUtilities is skipped. The wait cursor is reset on both paths.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FillServices();
                FillUtilities();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        private void FillServices()
        {
            // Cleared first, so with no account (id zero or less) the list stays empty. The second
            // argument is passed as 0L as it stands.
            lvServices.Items.Clear();
            if (accountPicker1.AccountId > 0)
            {
                foreach (var period in _presenter.GetAccountService.GetAccountServiceDetails(accountPicker1.AccountId, 0L))
                {
                    // The periods carry only the ids of their service and quota type: the names are those of the lists.
                    var item = lvServices.Items.Add(NameOf(cbService.Items.Cast<Service>(), period.Service));
                    item.SubItems.Add(NameOf(_quotaTypes, period.QuotaType));
                    item.SubItems.Add(period.Status);
                    item.SubItems.Add(period.PeriodStartDate.ToShortDateString());
                    item.SubItems.Add(Base.GetShortDateByDispayLimit(period.PeriodEndDate));
                    item.SubItems.Add(period.ChangeComment);
                    // The row keeps its period so that btnDeleteService_Click can read its Id
                    // back.
                    item.Tag = period;
                }
            }
            // The refill drops any selection, so the delete button is disabled again until a row
            // is picked.
            StateEdit();
        }

        private void FillUtilities()
        {
            lvUtilities.Items.Clear();
            if (accountPicker1.AccountId > 0)
            {
                foreach (var accountUtility in _presenter.GetUtilityService.GetAccountUtilities(accountPicker1.AccountId))
                {
                    var item = lvUtilities.Items.Add(NameOf(cbUtility.Items.Cast<Utility>(), accountUtility.Utility));
                    item.SubItems.Add(accountUtility.PeriodStartDate.ToShortDateString());
                    item.SubItems.Add(Base.GetShortDateByDispayLimit(accountUtility.PeriodEndDate));
                    item.SubItems.Add(accountUtility.ChangeComment);
                    // Kept for btnDeleteUtility_Click, which passes this object whole.
                    item.Tag = accountUtility;
                }
            }
            StateEdit();
        }

        /// <summary>
        /// Returns the display text of the list entry whose Id matches item's, or item's own text
        /// when the list has no such entry. Example: the list holds an entry with Id 7 and the
        /// period's service has Id 7, so the list entry's text is shown. Service, Utility and
        /// QuotaType lists all come in as BusinessObject sequences.
        /// </summary>
        private static string NameOf(IEnumerable<BusinessObject> named, BusinessObject item)
        {
            return (named.FirstOrDefault(known => known.Id == item.Id) ?? item).ToString();
        }

        /// <summary>
        /// A new period starts on the day after the last charge date (today while nothing is
        /// charged) and has no end.
        /// </summary>
        private void ClearNewPeriods()
        {
            // Example: a last charge date of 31 January gives 1 February as the start in both
            // pickers. A date at or beyond Base.DatePeriodMax falls back to today. The service and
            // utility inputs are always reset together.
            var lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            dtServiceStart.Value = dtUtilityStart.Value = lastChargeDate < Base.DatePeriodMax ? lastChargeDate.AddDays(1) : DateTime.Today;
            dtServiceEnd.Value = dtUtilityEnd.Value = Base.DatePeriodMax;
            tbServiceComment.Text = tbUtilityComment.Text = string.Empty;
        }

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Quota types depend on the service, so the old ones are always dropped. A single
            // quota type is chosen for the user; with several the user picks one, and with none
            // the add check reports it.
            cbQuotaType.Items.Clear();
            if (cbService.SelectedItem != null)
            {
                cbQuotaType.Items.AddRange(_presenter.GetQuotaService.GetQuotaTypesToService((Service)cbService.SelectedItem).ToArray());
                if (cbQuotaType.Items.Count == 1)
                {
                    cbQuotaType.SelectedIndex = 0;
                }
            }
        }

        private void btnAddService_Click(object sender, EventArgs e)
        {
            // All failed checks are gathered and shown in one message before anything is sent.
            // Dates are compared without the time of day, so a one-day period with equal start and
            // end passes.
            var validationStrings = new List<string>();
            if (cbService.SelectedItem == null)
            {
                validationStrings.Add("Не выбрана услуга");
            }
            if (cbQuotaType.SelectedItem == null)
            {
                validationStrings.Add("Не выбран тип норматива");
            }
            if (dtServiceEnd.Value.Date < dtServiceStart.Value.Date)
            {
                validationStrings.Add("Окончание периода раньше его начала");
            }
            if (validationStrings.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("добавления периода услуги", validationStrings);
                return;
            }
            // The heat region comes from settings, not from the account; the active flag and the
            // comment go as entered.
            var period = new AccountServicePeriod
            {
                AccountFullNumber = accountPicker1.AccountFullNumber,
                HeatRegion = _presenter.GetSettingService.GetHeatRegion(),
                Service = (Service)cbService.SelectedItem,
                QuotaType = (QuotaType)cbQuotaType.SelectedItem,
                IsActive = chbServiceActive.Checked,
                PeriodStartDate = dtServiceStart.Value.Date,
                PeriodEndDate = dtServiceEnd.Value.Date,
                ChangeComment = tbServiceComment.Text
            };
            // Whatever the register service returns is handed to the message as is. The inputs are
            // reset and the list refilled after it in every case, while the chosen service and
            // quota type stay selected.
            var result = _presenter.GetRegisterService.AddAccountServicePeriod(period);
            MessageBoxConstant.AddCompleted("периода услуги", result);
            ClearNewPeriods();
            FillServices();
        }

        private void btnDeleteService_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when a row is selected, and only the first selected row
            // is deleted.
            if (lvServices.SelectedItems.Count == 0 || !MessageBoxConstant.DeleteConfirm("период услуги"))
            {
                return;
            }
            var result = _presenter.GetAccountService.DeleteAccountServicePeriod(((AccountServicePeriod)lvServices.SelectedItems[0].Tag).Id);
            // A null or empty result means the period was deleted. Any other text is the reason
            // shown to the user, and the list is left unchanged.
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteCompleted("периода услуги");
                FillServices();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("периода услуги", result);
            }
        }

        private void btnAddUtility_Click(object sender, EventArgs e)
        {
            // No quota type is needed here; the same date check as for services applies.
            var validationStrings = new List<string>();
            if (cbUtility.SelectedItem == null)
            {
                validationStrings.Add("Не выбрано благоустройство");
            }
            if (dtUtilityEnd.Value.Date < dtUtilityStart.Value.Date)
            {
                validationStrings.Add("Окончание периода раньше его начала");
            }
            if (validationStrings.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("добавления благоустройства", validationStrings);
                return;
            }
            var accountUtility = new AccountUtility
            {
                AccountId = accountPicker1.AccountId,
                Utility = (Utility)cbUtility.SelectedItem,
                PeriodStartDate = dtUtilityStart.Value.Date,
                PeriodEndDate = dtUtilityEnd.Value.Date,
                ChangeComment = tbUtilityComment.Text
            };
            // The service returns the new record's id, or -1 when it was not added.
            if (_presenter.GetUtilityService.AddAccountUtility(accountUtility) > 0)
            {
                // The inputs are reset and the list refilled only on success; on failure the
                // inputs stay for another attempt.
                MessageBoxConstant.AddCompleted("благоустройства");
                ClearNewPeriods();
                FillUtilities();
            }
            else
            {
                MessageBoxConstant.AddAbort("благоустройства", string.Empty);
            }
        }

        private void btnDeleteUtility_Click(object sender, EventArgs e)
        {
            if (lvUtilities.SelectedItems.Count == 0 || !MessageBoxConstant.DeleteConfirm("благоустройство"))
            {
                return;
            }
            // Unlike the service period, the whole utility record is passed, not its Id. The
            // result follows the same rule: empty means deleted.
            var result = _presenter.GetAccountService.DeleteAccountUtilityPeriod((AccountUtility)lvUtilities.SelectedItems[0].Tag);
            if (string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteCompleted("благоустройства");
                FillUtilities();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("благоустройства", result);
            }
        }

        private void lvPeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            StateEdit();
        }

        /// <summary>
        /// Without an account, the add and back buttons are off. A delete button needs both an
        /// account and a selected row in its own list.
        /// </summary>
        private void StateEdit()
        {
            var isAccount = accountPicker1.AccountId > 0;
            btnBack.Enabled = btnAddService.Enabled = btnAddUtility.Enabled = isAccount;
            btnDeleteService.Enabled = isAccount && lvServices.SelectedItems.Count > 0;
            btnDeleteUtility.Enabled = isAccount && lvUtilities.SelectedItems.Count > 0;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The presenter goes back with the account only when one is chosen; the view hides
            // either way.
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

        /// <summary>
        /// Resets the picker and empties both lists before the base class hides the view, so no old
        /// rows remain when it is shown again.
        /// </summary>
        protected override void HideView()
        {
            accountPicker1.SelectDefaultAddress();
            lvServices.Items.Clear();
            lvUtilities.Items.Clear();
            base.HideView();
        }
    }
}
