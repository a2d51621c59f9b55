/*
 * Handles the collector agency contract period view for an account: a global event opens the view,
 * and GoBack hands control to the account editor through another global event. Exit and
 * OnCloseView both close the view. The service properties are filled by property injection when
 * the presenter is built.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView
{
    public class CollectorAgencyContractPeriodViewPresenter : Presenter<ICollectorAgencyContractPeriodView>
    {
        /// <summary>
        /// ThreadOption.UserInterface makes the handler run on the UI thread, so it can call into
        /// the view.
        /// </summary>
        [EventSubscription("CollectorAgencyContractPeriodViewOpen", ThreadOption = ThreadOption.UserInterface)]
        public void OpenCollectorAgencyContractPeriodForm(object sender, EventArgs<AccountFullNumber> args)
        {
            var account = args.Data;

            // A missing account payload is ignored, so the view is never shown without an account.
            if (account != null)
            {
                View.ShowCollectorAgencyContractPeriod(account);
            }

        }
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IDebitContractService GetDebitContractService { get; set; }
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }

        public void Exit()
        {
            this.CloseView();
        }

        public void GoBack(AccountFullNumber account)

        {
            // Firing with global scope reaches AccountEditorOpen subscribers in any work item;
            // this view is not closed here.
            EventTopic et = WorkItem.EventTopics["AccountEditorOpen"];
            et.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }
    }
}
