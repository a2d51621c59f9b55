/*
 * Creates a personal account for a flat or private house. On load the presenter's services are
 * wired into the address panel and the form is reset. The create button then checks the address,
 * surname and areas, and asks for confirmation. It saves the physical person, then the account
 * together with its first period. On success the form is cleared and the services and utilities
 * view opens for the new account's number. Every service comes through _presenter, so the
 * Presenter setter must run before OnLoad.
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
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView
{
    /// <summary>
    /// A new account on a flat or a private house for a new account holder, opened on the day
    /// after the last charge date; its services and utilities are entered next.
    /// </summary>
    [SmartPart]
    public partial class NewAccountView : PrometheusView, INewAccountView
    {
        /// <summary>
        /// Set only through the Presenter setter; every service this view calls is reached through
        /// it.
        /// </summary>
        private NewAccountViewPresenter _presenter;

        public NewAccountView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [CreateNew] makes ObjectBuilder build a fresh presenter for each view; the setter links
        /// the presenter back to this view.
        /// </summary>
        [CreateNew]
        public NewAccountViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The address panel gets its services here, before ClearForm fills the form.
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            // Runs before ClearForm assigns dtPeriodStart.Value.
            dtPeriodStart.ControlDateTimeLimitSet();
            ClearForm();
        }

        /// <summary>
        /// The account opens on the day after the last charge date, the date from which the
        /// listed services are valid.
        /// </summary>
        private void ClearForm()
        {
            tbSurname.Text = tbName.Text = tbMiddleName.Text = tbImportedNumber.Text = tbNote.Text = string.Empty;
            numSquare.Value = numLivingSquare.Value = numCornerRoomSquare.Value = 0;
            chbIsPhysicalPerson.Checked = true;
            var lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            // When the last charge date is below Base.DatePeriodMax, the account starts the next
            // day, e.g. 31 January gives 1 February; otherwise it starts today.
            dtPeriodStart.Value = lastChargeDate < Base.DatePeriodMax ? lastChargeDate.AddDays(1) : DateTime.Today;
            lvServices.Items.Clear();
            foreach (var service in _presenter.GetServices())
            {
                lvServices.Items.Add(service.ToString());
            }
        }

        private void btnCreateAccount_Click(object sender, EventArgs e)
        {
            var validationStrings = new List<string>();
            // All failed checks are collected, so the user sees every problem in one message
            // instead of one per attempt.
            if (!addressPanel.IsFlatOrPrivateHouseSelected)
            {
                validationStrings.Add("Не выбрана квартира или частный дом");
            }
            if (string.IsNullOrEmpty(tbSurname.Text.Trim()))
            {
                validationStrings.Add(string.Format("Не указана '{0}'", lblSurname.Text));
            }
            // Equal areas pass; only a living area larger than the total area is rejected.
            if (numLivingSquare.Value > numSquare.Value)
            {
                validationStrings.Add(string.Format("'{0}' не должна превышать '{1}'", lblLivingSquare.Text, lblSquare.Text));
            }
            if (validationStrings.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("создания лицевого счета", validationStrings);
                return;
            }
            if (!MessageBoxConstant.CreateConfirm(string.Empty, string.Format("лицевой счет по адресу {0}", addressPanel.SelectedText)))
            {
                return;
            }

            // The holder is saved first: the service answers "OK;" with the new person's id.
            var person = new PhysicalPerson { Surname = tbSurname.Text.Trim(), Name = tbName.Text.Trim(), MiddleName = tbMiddleName.Text.Trim() };
            var personResult = _presenter.GetPhysicalPersonService.SavePhysicalPerson(person);
            long personId;
            // For example, "OK;57" gives personId 57. Any other answer, such as an error text, is
            // shown and stops before the account is built.
            if (!personResult.StartsWith("OK;") || !long.TryParse(personResult.Substring(3), out personId))
            {
                MessageBoxConstant.AddAbort("физ. лица", personResult);
                return;
            }

            var account = new Infrastructure.Interface.BusinessEntities.Common.Account
            {
                PhysicalPersonId = personId,
                AddressObjectId = addressPanel.SelectedAddress.AddressObject,
                ImportedNumber = tbImportedNumber.Text.Trim(),
                IsPhysicalPerson = chbIsPhysicalPerson.Checked,
                Note = tbNote.Text
            };
            var accountPeriod = new AccountPeriod
            {
                Square = numSquare.Value,
                LivingSquare = numLivingSquare.Value,
                CornerRoomSquare = numCornerRoomSquare.Value,
                PeriodStartDate = dtPeriodStart.Value.Date
            };
            // The service answers the new account's id, or the reason it was not created.
            var result = _presenter.GetAccountService.AddAccount(account, accountPeriod);
            long accountId;
            // A parsed id of zero or less counts as failure, the same as text that does not parse;
            // the text is shown as the reason.
            if (!long.TryParse(result, out accountId) || accountId <= 0)
            {
                MessageBoxConstant.AddAbort("лицевого счета", result);
                return;
            }
            MessageBoxConstant.AddCompleted("лицевого счета");
            // The form is reset for the next account before the services view opens.
            ClearForm();
            // When the service returns no full number for the new id, the services view is not
            // opened.
            var accountFullNumber = _presenter.GetAccountNumberService.GetListAccountFullNumberByAccountId(accountId).FirstOrDefault();
            if (accountFullNumber != null)
            {
                _presenter.OnServicesAndUtilitiesOpen(accountFullNumber);
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
