/*
 * Drives the physical-person view through CompositeUI events. A global
 * "PhysicalPersonViewSetAccount" publication brings in either an account number or a physical
 * person, along with the name of the view that opened it. Both are handed to the view. Going back
 * reads that stored parent name. The apartment owners view is shown and refreshed directly, and
 * any other parent gets an event topic fired under its name. The parent name therefore has to
 * arrive through the subscription before GoToBackView runs. The injected services are not used in
 * this file.
 */
using System;
using System.Data.SqlTypes;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
    public class PhysicalPersonViewPresenter : Presenter<IPhysicalPersonView>
    {

        /// <summary>
        /// Runs on the UI thread because it updates the view directly. One handler serves both
        /// payload types, told apart by their runtime generic argument.
        /// </summary>
        [EventSubscription("PhysicalPersonViewSetAccount", ThreadOption.UserInterface)]
        public void OnPhysicalPersonView(object sender, EventArgs args)
        {

            if (args is EventArgs<AccountFullNumber>)
            {
                var eventArgs = (EventArgs<AccountFullNumber>)args;
                AccountFullNumber account = eventArgs.Data;
                // The parent name is stored even when the payload is null, so navigation back
                // still knows its target.
                View.SetParentViewName(eventArgs.ParentViewName);
                if (account != null)
                {
                    View.SetAccountFullNumber(account);
                }
            }

            if (args is EventArgs<PhysicalPerson>)
            {
                var eventArgs = (EventArgs<PhysicalPerson>)args;
                PhysicalPerson physicalPerson = eventArgs.Data;
                View.SetParentViewName(eventArgs.ParentViewName);
                if (physicalPerson != null)
                {
                    View.SetPhysicalPerson(physicalPerson);
                }
            }

            
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        
        public override void OnCloseView()
        {
            
            // Closing is handed straight to the base presenter's CloseView.
            CloseView();
        }

        /// <summary>
        /// Получение сервиса его открытия из этой области видимости
        /// </summary>
        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency] 
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency] 
        public ISettingService GetSettingService { get; set; }

        [Dependency] 
        public IPhysicalPersonService GetPhysicalPersonService { get; set; }

        [Dependency] 
        public IAccountService GetAccountService { get; set; }

        [Dependency] 
        public IDocumentService GetDocumentService { get; set; }

        [Dependency] 
        public ISuitService GetSuittService { get; set; }

        public void GoToBackView(AccountFullNumber accountFullNumber)
        {

            var viewName = View.GetParentViewName();

            

            // Names are compared through ViewNames.ViewId, not as raw strings. An empty name skips
            // this branch and goes to the event path.
            if (!string.IsNullOrEmpty(viewName)&&ViewNames.ViewId(viewName).Equals(ViewNames.ViewId("ApartmentOwnersView|Собственники")))
            {
                RefreshApartmentOwnersView();
            }
            else
            {
                EventTopic eventTopic = WorkItem.EventTopics[View.GetParentViewName()];
                // The topic name is the parent view's own name. A null account publishes null
                // args, so subscribers get no account.
                eventTopic.Fire(this, accountFullNumber == null ? null : new EventArgs<AccountFullNumber>(accountFullNumber), null, PublicationScope.Global);
            }
            
        }

        private void RefreshApartmentOwnersView()
        {
            var physicalPerson= View.GetPhysicalPerson();
            // This reuses the owners view instance already registered in WorkItem.Items under the
            // same id, instead of firing an event.
            var apartmentOwnersView =(Views.Account.ApartmentOwnersView.IApartmentOwnersView)WorkItem.Items.Get(ViewNames.ViewId("ApartmentOwnersView|Собственники"));
            // The view is shown in ContentWorkspace first, then refreshed with the person
            // currently held by this view.
            WorkItem.Workspaces["ContentWorkspace"].Show(apartmentOwnersView);
            apartmentOwnersView.RefreshCurrentOwner(physicalPerson);
            
        }

        public void GoToAccountEditor(AccountFullNumber accountFullNumber)
        {
            EventTopic eventTopicImport = WorkItem.EventTopics["AccountEditorOpen"];
            // This follows the same null-to-null-args rule as GoToBackView, with the fixed
            // "AccountEditorOpen" topic.
            eventTopicImport.Fire(this, accountFullNumber == null ? null : new EventArgs<AccountFullNumber>(accountFullNumber), null, PublicationScope.Global);
        }

    }
}
