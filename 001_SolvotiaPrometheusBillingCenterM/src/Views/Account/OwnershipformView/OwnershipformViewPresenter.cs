/*
 * Opens the ownership form for an account and hands control back to the account editor. A
 * UI-thread subscription to the "OwnershipformViewOpen" topic shows the view for the delivered
 * account. GoBack publishes that account on the global "AccountEditorOpen" topic, and Exit closes
 * the view.
 */
using System;

using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.OwnershipformView
{
    public class OwnershipformViewPresenter : Presenter<IOwnershipformView>
    {
        /// <summary>
        /// The handler is marshalled to the UI thread because it touches the view.
        /// </summary>
        [EventSubscription("OwnershipformViewOpen", ThreadOption = ThreadOption.UserInterface)]
        public void OpenOwnershipformForm(Object sender, EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;

            // A null account leaves the view hidden and raises no error.
            if (account != null)
                View.ShowView(account);
        }

        #region External services
        // Свойства для внедрения сервисов


        /// <summary>
        ///  Внедрение сервиса записей о платежных документах
        /// </summary>
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }

        /// <summary>
        ///  Внедрение сервиса лицевых счетов
        /// </summary>
        [Dependency]
        public IAccountService GetAccountService { get; set; }

        /// <summary>
        /// Сервис для пикера лицевых счетов
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Сервис настроек
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        #endregion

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
            // The topic is looked up by its string name, so this must match the subscriber's name
            // exactly.
            EventTopic ev = WorkItem.EventTopics["AccountEditorOpen"];
            // Global scope reaches subscribers in any work item; the account is passed on as
            // given, even if null.
            ev.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }
        public void Exit()
        {
            // Closes without firing any topic, so no editor is reopened.
            CloseView();
        }
    }
}
