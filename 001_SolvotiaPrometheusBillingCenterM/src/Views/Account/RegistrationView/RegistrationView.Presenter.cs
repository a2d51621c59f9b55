/*
 * Presenter for the account registration view. It shows the view when an "AccountRegistrationOpen"
 * event carries an account, and it fires "AccountEditorOpen" to return to the editor. It also
 * reads region settings. The type-3 registration duration comes from a "year;month;day" setting,
 * is parsed once and cached in Duration, and is then reused both for the display text and for
 * computing an end date.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView
{
    public class RegistrationViewPresenter : Presenter<IRegistrationView>
    {
        /// <summary>
        /// Holds the parsed year, month and day. It is null until the first read and is never
        /// reset, so a later change to the setting is not picked up by this presenter instance.
        /// </summary>
        private int[] Duration = null;

        [Dependency]
        public IDocumentService GetDocumentService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IPhysicalPersonService GetPhysicalPersonService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        /// <summary>
        /// Runs on the UI thread because it touches the view. A null payload is
        /// ignored.
        /// </summary>
        [EventSubscription("AccountRegistrationOpen", ThreadOption = ThreadOption.UserInterface)]
        public void OpenAccountRegistrationForm(object sender, EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;
            if (account != null)
            {
                View.ShowAccountRegistration(account);
            }
        }

        public void Exit()
        {
            this.CloseView();
        }

        public void GoBack(AccountFullNumber account)
        {
            EventTopic eventTopic = base.WorkItem.EventTopics["AccountEditorOpen"];
            // Global scope delivers the event to subscribers in any work item, not only this
            // presenter's own.
            eventTopic.Fire(this, new Infrastructure.Interface.EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }

        public string DefaultAddressCompany
        {
            get
            {
                return this.GetSettingService.GetNewSettingValueInLastDateByCurrentHeatRegion("defaultAddressCompany");
            }
        }

        private int[] GetDurationRegistrationType3()
        {
            if (Duration==null)
            {
                // The setting must split into at least three parts, or the indexing below throws.
                // A part that fails to parse stays 0, so "1;x;5" gives {1, 0, 5}.
                var s = this.GetSettingService.GetNewSettingValueInLastDateByCurrentHeatRegion("DurationRegistrationType3_YearMonthDay").Split(';');
                int year;
                int.TryParse(s[0], out year);
                int month;
                int.TryParse(s[1], out month);
                int day;
                int.TryParse(s[2], out day);
                Duration = new int[] { year, month, day };
            }
            return Duration;
        }

        public string GetDurationRegistrationType3ToString()
        {
            var duration = GetDurationRegistrationType3();
            return String.Format("Допустимый период: лет - {0}, месяцев - {1}, дней - {2}", duration[0], duration[1], duration[2]);
        }

        public DateTime DateStartPlusDurationRegistrationType3(DateTime dateStart)
        {
            var duration = GetDurationRegistrationType3();

            // Years are added first, then months, then days. For example, 2020-02-29 with {1, 0,
            // 1} becomes 2021-02-28 and then 2021-03-01.
            var da = dateStart.AddYears(duration[0]);

            return da.AddMonths(duration[1]).AddDays(duration[2]);
        }
    }
}
