/*
 * Presenter for the counter edit form, wired up through CompositeUI events. A "CounterEditOpen"
 * event carrying an account number makes the view show that account's counters. GoBack hands the
 * same account number to the account editor by firing "AccountEditorOpen". Exit closes the view.
 * The container fills in the service properties when it builds the presenter.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using EventArgs = Solvotia.Prometheus.Infrastructure.Interface.EventArgs<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber>;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterEditView
{
    public class CounterEditViewPresenter : Presenter<ICounterEditView>
    {
        /// <summary>
        /// UserInterface marshals the handler onto the UI thread, so it can call the view whichever
        /// thread published the event.
        /// </summary>
        [EventSubscription("CounterEditOpen", ThreadOption.UserInterface)]
        public void OpenCounterEditOpenForm(object sender, EventArgs args)
        {
            var account = args.Data;
            // A null account is ignored and the form stays unchanged.
            if (account != null)
            {
                View.ShowCounterEdit(account);
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        /// <summary>
        /// ObjectBuilder sets each property marked with this attribute when it builds the
        /// presenter.
        /// </summary>
        [Dependency]
        public Infrastructure.Interface.Services.Common.IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.Common.IRegisterService GetRegisterService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.Common.IAccountService GetAccountService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.ISettingService GetSettingService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.Common.IServiceService GetServiceService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.Common.ICounterService GetCounterService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.Common.IQuotaService GetQuotaService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.Common.ICalculationService GetCalculationService { get; set; }
        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void Exit()
        {
            CloseView();
        }
        public void GoBack(AccountFullNumber account)
        {
            var topic = WorkItem.EventTopics["AccountEditorOpen"];
            // Global scope delivers the event to subscribers in every work item, not only this
            // one.
            topic.Fire(this, new EventArgs(account), null, PublicationScope.Global);
        }
    }
}
