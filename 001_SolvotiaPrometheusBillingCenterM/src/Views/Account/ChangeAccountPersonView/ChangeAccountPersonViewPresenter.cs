/*
 * Presenter for the screen that changes the person on an account, coordinated through its CAB
 * WorkItem. A globally published event hands it an AccountFullNumber, which it forwards to the
 * view. From there the user can leave in one of three ways: close the view, return to the account
 * editor by firing another event topic, or jump to the apartment owners view after an access
 * check. Most services are injected on build. The suit service is instead looked up or created on
 * demand in the WorkItem.
 */
#region Usings

using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonView
{
    public class ChangeAccountPersonViewPresenter : Presenter<IChangeAccountPersonView>
    {
        #region methods for get services

        /// <summary>
        /// Looks up ISuitService and, if none is registered, adds a new SuitService to the
        /// WorkItem's services and reads it back, so later calls find the registered instance.
        /// </summary>
        public ISuitService GetSuitService
        {
            get
            {
                var s = WorkItem.Services.Get<ISuitService>();

                if (s == null)
                {
                    WorkItem.Services.AddNew<SuitService, ISuitService>();

                    s = WorkItem.Services.Get<ISuitService>();
                }

                return s;
            }
        }             

        /// <summary>
        /// Dependency properties are filled when the presenter is built through ObjectBuilder;
        /// until then they hold null.
        /// </summary>
        [Dependency]
        public IReportService GetReportService
        {
            get;
            set;
        }

        [Dependency]
        public IDocumentService GetDocumentService
        {
            get;
            set;
        }

        [Dependency]
        public IServiceGroupService GetServiceGroupService
        {
            get;
            set;
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService
        {
            get;
            set;
        }

        [Dependency]
        public IAccountService GetAccountService
        {
            get;
            set;
        }

        [Dependency]
        public ICounterService GetCounterService
        {
            get;
            set;
        }

        [Dependency]
        public IServiceService GetServiceService
        {
            get;
            set;
        }

        [Dependency]
        public ISettingService GetSettingService
        {
            get;
            set;
        }

        [Dependency]
        public IBankService GetBankService
        {
            get;
            set;
        }

        [Dependency]
        public IRegisterService GetRegisterService
        {
            get;
            set;
        }

        [Dependency]
        public IPhysicalPersonService GetPhysicalPersonService
        {
            get;
            set;
        }

        [Dependency]
        public IAdminService GetAdminService
        {
            get;
            set;
        }
        
        #endregion
        
        #region event handler

        /// <summary>
        /// UserInterface threading marshals the handler onto the UI thread so it can touch the
        /// view's controls; a null account is ignored and the view is left unchanged.
        /// </summary>
        [EventSubscription("ChangeAccountPersonOpen", ThreadOption.UserInterface)]
        public void OpenChangeAccountPersonForm(object sender, EventArgs<AccountFullNumber> args)
        {
            // Получить выбранный лицевой счет
            var account = args.Data;

            if (account != null)
            {                
                View.ShowChangeAccountPerson(account);
            }
        }

        #endregion

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Both this override and Exit end in the same CloseView call.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }


        public void Exit()
        {
            CloseView();
        }

        /// <summary>
        /// Publishes the account on the global AccountEditorOpen topic; this method does not close
        /// the current view itself.
        /// </summary>
        public void GoBack(AccountFullNumber account)
        {
            var topic = WorkItem.EventTopics["AccountEditorOpen"];
            topic.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }

        public void OpenApartmentOwnersView(AccountFullNumber account)
        {
            // Returns silently, with no message, when the current user lacks Edit rights on the
            // owners view.
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ApartmentOwnersView|Собственники"), "", ERoleType.Edit)) return;

            // The owners view must already exist as a WorkItem item under this id; if the lookup
            // returns null nothing happens, while an item of another type would make the cast
            // throw.
            var mainView = (ApartmentOwnersView.ApartmentOwnersView)WorkItem.Items.Get(ViewNames.ViewId("ApartmentOwnersView|Собственники"));

            if (mainView == null) return;

            mainView.CurrentAccount = account;
            // Tag receives the account editor's view id rather than this view's id.
            mainView.Tag = ViewNames.ViewId("AccountEditorView|Редактор ЛС");

            var workSpaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();

            // This view is closed in whichever workspace holds it before the owners view is shown
            // in the content workspace; if no workspace contains it, only the show happens.
            var wpCurrent = workSpaceLocator.FindContainingWorkspace(WorkItem, View);
            if (wpCurrent != null)
            {
                wpCurrent.Close(View);
            }         

            WorkItem.Workspaces["ContentWorkspace"].Show(mainView);
        }

    }
}
