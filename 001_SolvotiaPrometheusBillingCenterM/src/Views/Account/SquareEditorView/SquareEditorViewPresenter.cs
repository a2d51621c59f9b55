/*
 * Links a view that shows an account's square data with the surrounding account editor through CAB
 * event topics. When the "AccountSquareOpen" topic fires, the presenter passes the account to its
 * view. GoBack sends the account back out on "AccountEditorOpen". Exit and OnCloseView both end in
 * CloseView.
 */
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using System;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.SquareEditorView
{
    public class SquareEditorViewPresenter : Presenter<ISquareEditorView>
    {
        #region Properties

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

        #endregion
        
        #region Public Methods

        /// <summary>
        /// The handler runs on the UI thread because it touches the view directly.
        /// </summary>
        [EventSubscription("AccountSquareOpen", ThreadOption.UserInterface)]
        public void OpenAccountSquareForm(object sender, EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;
            // An event carrying a null account is ignored, and the view keeps what it already
            // shows.
            if(account != null)
            {
                View.ShowAccountSquare(account);
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public void Exit()
        {
            CloseView();
        }

        public void GoBack(AccountFullNumber account)
        {
            // The topic is looked up by name, so the string must match the editor's subscription
            // exactly.
            EventTopic topic = WorkItem.EventTopics["AccountEditorOpen"];
            // Global scope delivers the account to subscribers in any work item, not only this
            // one. This view is not closed here.
            topic.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }

        #endregion

        /// <summary>
        /// Closing from the view side takes the same CloseView path as Exit.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
