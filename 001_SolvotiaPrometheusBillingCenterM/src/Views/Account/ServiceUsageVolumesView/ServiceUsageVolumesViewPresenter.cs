/*
 * Presents the service usage volumes for one account and connects that view to the rest of the
 * application through named event topics. An account arrives with the "ServiceUsageVolumesOpen"
 * event and is handed to the view to show. Going back fires "AccountEditorOpen" with an account,
 * so another screen can open it. The dependency properties are filled by ObjectBuilder when the
 * presenter is built.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServiceUsageVolumesView
{
    using System;
    using System.Windows.Forms;
    using Interface;
    using Infrastructure.Interface;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.ObjectBuilder;
    using Infrastructure.Interface.Services;
    using Infrastructure.Interface.Services.Common;
    using Infrastructure.Interface.BusinessEntities.Common;

    public class ServiceUsageVolumesViewPresenter : Presenter<IServiceUsageVolumesView>
    {
        /// <summary>
        /// Runs on the UI thread; if the event carries a null account, the view is not asked to
        /// show anything.
        /// </summary>
        [EventSubscription("ServiceUsageVolumesOpen", ThreadOption.UserInterface)]
        public void OpenServiceUsageVolumesOpenForm(object sender, Infrastructure.Interface.EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;
            if (account != null)
            {
                View.ShowServiceUsageVolumes(account);
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// ObjectBuilder sets each property marked with Dependency when it builds the presenter.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public IRateService GetRateService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void Exit()
        {
            CloseView();
        }

        /// <summary>
        /// Fires with global scope, so subscribers outside this work item also receive the account.
        /// </summary>
        public void GoBack(AccountFullNumber account)
        {
            // The topic is looked up by name on each call, so the string must match the
            // subscriber's EventSubscription name exactly.
            EventTopic eventTopic = WorkItem.EventTopics["AccountEditorOpen"];
            eventTopic.Fire(this, new Infrastructure.Interface.EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }
    }
}
