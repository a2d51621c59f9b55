/*
 * Presenter that shows the debit-type view for an account when a "DebitTypeViewOpen" event
 * arrives, and returns to the account editor by firing "AccountEditorOpen" with an account. Its
 * service properties are filled in by dependency injection when the presenter is built.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountDebitTypeView
{
    public class AccountDebitTypeViewPresenter : Presenter<IAccountDebitTypeView>
    {
        /// <summary>
        /// The handler is run on the user interface thread, so it can call the view directly.
        /// </summary>
        [EventSubscription("DebitTypeViewOpen", ThreadOption.UserInterface)]
        public void OpenAccountDebitTypeForm(object sender, EventArgs<Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber> args)
        {
            var account = args.Data;

            // A null account is ignored and the view is left unchanged.
            if (account != null)
            {
                this.View.ShowDebitTypeView(account);
            }
        }
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IDebitTypeService GetDebitTypeService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void GoBack(Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber account)
        {
            // The topic is looked up by name in the work item's event topics, so the name must
            // match the editor's subscription.
            var accountOpenReturnTopic = base.WorkItem.EventTopics["AccountEditorOpen"];

            // Global scope with no target work item lets subscribers in any work item receive the
            // event.
            accountOpenReturnTopic.Fire(
                this,
                new EventArgs<Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber>(account),
                null,
                PublicationScope.Global
            );
        }

        /// <summary>
        /// Closes the view the same way OnCloseView does.
        /// </summary>
        public void Exit()
        {
            this.CloseView();
        }
    }
}
