/*
 * Drives the account additional-info view inside a CompositeUI WorkItem. An account arrives
 * through the event broker and is handed to the view for display. Going back publishes that
 * account on the editor-opening topic for other subscribers, while exit closes the view. Services
 * reach the presenter by property injection.
 */
using System;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountAdditionalInfoView
{
    public class AccountAdditionalInfoViewPresenter : Presenter<IAccountAdditionalInfoView>
    {
        #region Открытие формы

        /// <summary>
        /// Runs on the UI thread because it calls into the view; a null account returns early, so
        /// the view is left as it was.
        /// </summary>
        [EventSubscription("AccountAdditionalInfoViewSetAccount", ThreadOption = ThreadOption.UserInterface)]
        public void AccountAdditionalInfoOpenForm(object sender, EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;
            if (account == null) return;
            View.ShowAccountAdditionalInfoView(account);
        }
        #endregion

        #region Сервисы
        /// <summary>
        /// ObjectBuilder sets these when it builds the presenter, so they are null before
        /// injection.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService
        {
            get;
            set;
        }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        #endregion

        #region Обработчики событий
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void GoBack(AccountFullNumber account)
        {
            EventTopic eventTopicAccountEditorOpen = WorkItem.EventTopics["AccountEditorOpen"];

            // Global scope lets subscribers outside this WorkItem receive the account.
            eventTopicAccountEditorOpen.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }

        public void Exit()
        {
            CloseView();
        }
        #endregion
    }
}
