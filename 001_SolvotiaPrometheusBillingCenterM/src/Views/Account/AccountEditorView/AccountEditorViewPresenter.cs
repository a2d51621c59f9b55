/*
 * Turns user actions in the account editor into requests to open related account screens, and
 * shows the editor when the "AccountEditorOpen" topic is published. Most screens follow one path:
 * a public method wraps an AccountFullNumber in EventArgs, and an overload taking those args asks
 * the admin service whether the BillingCenterAdmin role may reach a view id. Only then does it
 * raise an event whose topic the broker delivers to subscribers elsewhere. The owners screen is
 * instead shown directly in a workspace, and OnChildViewOpen fires any root topic by name. Every
 * gated method reads GetAdminService, so it must be injected before they run.
 */
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.JuristModule.Interface;

using System;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView
{
    /// <summary>
    /// The presenter drives an IAccountEditorView; the View and WorkItem it uses come from the
    /// Presenter base class.
    /// </summary>
    public class AccountEditorViewPresenter : Presenter<IAccountEditorView>
    {
        /// <summary>
        /// Subscribers are matched by the topic string in EventPublication, not by the C# event
        /// name; for example DebtAbsenceInformationOpen goes out on topic
        /// "DebtAbsenceInformationViewOpen", so changing one of these strings disconnects the
        /// screen that listens for it.
        /// </summary>
        [EventPublication("AccountSquareOpen")]
        public event EventHandler<EventArgs<AccountFullNumber>> AccountSquareOpen;

        [EventPublication("ChangeAccountPersonOpen")]
        public event EventHandler<EventArgs<AccountFullNumber>> ChangeAccountPersonOpen;
        
        [EventPublication("ChangeAccountPersonSameAccountOpen")]
        public event EventHandler<EventArgs<AccountFullNumber>> ChangeAccountPersonSameAccountOpen;

        [EventPublication("AccountRegistrationOpen")]
        public event EventHandler<EventArgs<AccountFullNumber>> AccountRegistrationOpen;

        [EventPublication("BillOpen")]//Квитанция
        public event EventHandler<EventArgs<AccountFullNumber>> BillOpen;

        [EventPublication("ServicesAndUtilitiesOpen")]//Услуги и благоустройства
        public event EventHandler<EventArgs<AccountFullNumber>> ServicesAndUtilitiesOpen;

        [EventPublication("InquiryChargePaymentOpen")]
        public event EventHandler<EventArgs<AccountFullNumber>> InquiryChargePaymentOpen;

        [EventPublication("DebtAbsenceInformationViewOpen")]
        public event EventHandler<EventArgs<AccountFullNumber>> DebtAbsenceInformationOpen;
        
        [EventPublication("CounterEditOpen")]//Индивидуальные приборы учета
        public event EventHandler<EventArgs<AccountFullNumber>> CounterEditOpen;

        [EventPublication("ServiceUsageVolumesOpen")]//Объемы потребления услуг
        public event EventHandler<EventArgs<AccountFullNumber>> ServiceUsageVolumesOpen;

        [EventPublication("DebitContractViewOpen")]//Соглашение о рассрочке
        public event EventHandler<EventArgs<AccountFullNumber>> DebitContractOpen;

        [EventPublication("OwnershipformViewOpen")]//Форма собственности
        public event EventHandler<EventArgs<AccountFullNumber>> AccountOwnershipformOpen;

        [EventPublication("CollectorAgencyContractPeriodViewOpen")]//Долг в коллекторском агентстве
        public event EventHandler<EventArgs<AccountFullNumber>> CollectorAgencyContractPeriodOpen;

        [EventPublication("DebitTypeViewOpen")]//Типы дебиторской задолженности
        public event EventHandler<EventArgs<AccountFullNumber>> DebitTypeOpen;

        [EventPublication("AccountAdditionalInfoViewOpen")]//Дополнительная информация
        public event EventHandler<EventArgs<AccountFullNumber>> AccountAdditionalInfoOpen;

        [EventPublication("TransactionRegisterOpen")]//Журнал документов
        public event EventHandler<EventArgs<AccountFullNumber>> TransactionRegisterOpen;

        /// <summary>
        /// ThreadOption.UserInterface makes the broker run this handler on the UI thread, so it may
        /// touch the view's controls even when the topic is fired from another thread.
        /// </summary>
        [EventSubscription("AccountEditorOpen", ThreadOption.UserInterface)]
        public void OpenAccountEditorForm(object sender, EventArgs<AccountFullNumber> args)
        {
            var account = args.Data;
            // An event that carries no account data is ignored and the editor is not shown.
            if (account != null)
            {
                base.View.ShowAccountEditor(account);
            }
        }


        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        
        /// <summary>
        /// Properties marked Dependency are filled by ObjectBuilder when the presenter is built;
        /// they stay null if the presenter is created any other way.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ICounterService GetCounterService { get; set; }

        [Dependency]
        public IDebitContractService GetDebitContractService { get; set; }

        [Dependency]
        public IUtilityService GetUtilityService { get; set; }

        [Dependency]
        public IPhysicalPersonService GetPhysicalPersonService { get; set; }

        [Dependency]
        public IRateService GetRateService { get; set; }

        [Dependency]
        public IDebitTypeService GetDebitTypeService { get; set; }

        /// <summary>
        /// Every gated open method calls this first; a false answer ends the method silently, so no
        /// event is raised and this class shows the user no message.
        /// </summary>
        [Dependency]
        public IAdminService GetAdminService { get; set; }

        [Dependency]
        public IDocumentService GetDocumentService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void Exit()
        {
            this.CloseView();
        }

        /// <summary>
        /// Bill opening goes through the same gate via OnReportBillOpen; both are public, so
        /// callers may pass either an account or ready-made args.
        /// </summary>
        public void OnBill(AccountFullNumber account)
        {
            OnReportBillOpen(new EventArgs<AccountFullNumber>(account));
        }

        public void OnReportBillOpen(EventArgs<AccountFullNumber> e)
        {
            // Each gate passes an empty string and BillingCenterAdmin, varying only the view id,
            // so adding a screen means repeating this call with that screen's id.
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("BillView|Квитанция"), "", ERoleType.BillingCenterAdmin))
                return;

            // With no subscriber the event field is null and nothing opens; the check keeps the
            // raise from throwing NullReferenceException.
            if (BillOpen != null)
                BillOpen(this, e);
        }

        public void OnServicesAndUtilitiesOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ServicesAndUtilitiesEditorView|Услуги и Благоустройства"), "", ERoleType.BillingCenterAdmin))
                return;

            if (ServicesAndUtilitiesOpen != null)
                ServicesAndUtilitiesOpen(this, e);
        }

        public void OnServicesAndUtilitiesOpen(AccountFullNumber account)
        {
            // Overload resolution picks the args version because the argument is EventArgs rather
            // than AccountFullNumber; without that distinct type this call would recurse into
            // itself.
            OnServicesAndUtilitiesOpen(new EventArgs<AccountFullNumber>(account));
        }

        public void OnAccountRegistrationOpen(AccountFullNumber account)
        {
            OnAccountRegistrationOpen(new EventArgs<AccountFullNumber>(account));
        }

        /// <summary>
        /// Unlike the gated methods, this one performs no access check and needs no declared event:
        /// it looks up a topic on the root work item by the given name and fires it directly.
        /// </summary>
        public void OnChildViewOpen(AccountFullNumber account, string eventTopicName)
        {
            var eventTopic = this.WorkItem.RootWorkItem.EventTopics[eventTopicName];
            // PublicationScope.Global delivers to subscribers in every work item rather than only
            // this one; the args carry the account together with the string "AccountEditorOpen".
            eventTopic.Fire(this, new EventArgs<AccountFullNumber>(account, "AccountEditorOpen"), null, PublicationScope.Global);
        }

        /// <summary>
        /// Checks access and builds the args inline instead of forwarding to an args overload, so
        /// it has no overridable protected counterpart.
        /// </summary>
        public void OnTransactionRegisterOpen(AccountFullNumber account)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("TransactionRegisterView|Журнал документов"), "", ERoleType.BillingCenterAdmin))
                return;

            var e = new EventArgs<AccountFullNumber>(account);
            if (TransactionRegisterOpen != null)
                TransactionRegisterOpen(this, e);
        }

        /// <summary>
        /// The owners screen bypasses the broker: after the same kind of access check it takes a
        /// view registered in this work item's Items and shows it itself.
        /// </summary>
        public void OnApartmentOwnersViewOpen(AccountFullNumber account)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ApartmentOwnersView|Собственники"), "", ERoleType.BillingCenterAdmin))
                return;
            
            var ownersView = (ApartmentOwnersView.ApartmentOwnersView)base.WorkItem.Items.Get(ViewNames.ViewId("ApartmentOwnersView|Собственники"));

            // When the work item holds nothing under that id the lookup gives null and the screen
            // simply does not open.
            if (ownersView == null)
                return;


            // The account and the editor's view id are set before Show so the owners view has both
            // when displayed; the same registered instance is fetched each time, so every call
            // overwrites the values left by the previous one.
            ownersView.CurrentAccount = account;
            ownersView.Tag = ViewNames.ViewId("AccountEditorView|Редактор ЛС");
            base.WorkItem.Workspaces["ContentWorkspace"].Show(ownersView);
        }

        public void OnAccountRegistrationOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("RegistrationView|Регистрация"), "", ERoleType.BillingCenterAdmin))
                return;

            if (AccountRegistrationOpen != null)
                AccountRegistrationOpen(this, e);
        }

        public void OnAccountSquareOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("SquareEditorView|Площади"), "", ERoleType.BillingCenterAdmin))
                return;

            if (AccountSquareOpen != null)
                AccountSquareOpen(this, e);
        }

        public void OnAccountSquareOpen(AccountFullNumber account)
        {
            OnAccountSquareOpen(new EventArgs<AccountFullNumber>(account));
        }

        /// <summary>
        /// The args overloads from here on are protected virtual, so a subclass can change or skip
        /// the gate while the public account overloads still route through it.
        /// </summary>
        protected virtual void OnChangeAccountPersonOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ChangeAccountPersonView|Смена отв. кв.съемщика"), "", ERoleType.BillingCenterAdmin))
                return;

            if (ChangeAccountPersonOpen != null)
                ChangeAccountPersonOpen(this, e);
        }

        public void OnChangeAccountPersonOpen(AccountFullNumber account)
        {
            OnChangeAccountPersonOpen(new EventArgs<AccountFullNumber>(account));
        }

        /// <summary>
        /// Kept apart from OnChangeAccountPersonOpen: it checks a different view id and raises a
        /// different topic, so access to the two screens is decided independently.
        /// </summary>
        protected virtual void OnChangeAccountPersonSameAccountOpen(EventArgs<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ChangeAccountPersonSameAccountView|Смена ФИО отв. кв.съемщика"), "", ERoleType.BillingCenterAdmin))
                return;

            if (ChangeAccountPersonSameAccountOpen != null)
                ChangeAccountPersonSameAccountOpen(this, e);
        }

        public void OnChangeAccountPersonSameAccountOpen(AccountFullNumber account)
        {
            OnChangeAccountPersonSameAccountOpen(new EventArgs<AccountFullNumber>(account));
        }

        protected virtual void OnCounterEditOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("CounterEditView|ИПУ"), "", ERoleType.BillingCenterAdmin))
                return;

            if (CounterEditOpen != null)
                CounterEditOpen(this, e);
        }

        public void OnCounterEditOpen(AccountFullNumber account)
        {
            OnCounterEditOpen(new EventArgs<AccountFullNumber>(account));
        }

        protected virtual void OnDebitContractOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("DebitContractView|Соглашение о рассрочке"), "", ERoleType.BillingCenterAdmin))
                return;

            if (DebitContractOpen != null)
                DebitContractOpen(this, e);
        }

        protected virtual void OnAccountOwnershipformOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("OwnershipformView|Форма собственности"), "", ERoleType.BillingCenterAdmin))
                return;

            if (AccountOwnershipformOpen != null)
                AccountOwnershipformOpen(this, e);
        }

        public void OnDebitContractOpen(AccountFullNumber account)
        {
            OnDebitContractOpen(new EventArgs<AccountFullNumber>(account));
        }

        public void OnAccountOwnershipformOpen(AccountFullNumber account)
        {
            OnAccountOwnershipformOpen(new EventArgs<AccountFullNumber>(account));
        }

        protected virtual void OnCollectorAgencyContractPeriodOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("CollectorAgencyContractPeriodView|Долг в коллекторском агентстве"), "", ERoleType.BillingCenterAdmin))
                return;

            if (CollectorAgencyContractPeriodOpen != null)
                CollectorAgencyContractPeriodOpen(this, e);
        }

        public void OnCollectorAgencyContractPeriodOpen(AccountFullNumber account)
        {
            this.OnCollectorAgencyContractPeriodOpen(new EventArgs<AccountFullNumber>(account));
        }

        protected virtual void OnDebitTypeOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("DebitTypeView|Типы дебиторской задолженности"), "", ERoleType.BillingCenterAdmin))
                return;

            if (DebitTypeOpen != null)
                DebitTypeOpen(this, e);
        }

        public void OnDebitTypeOpen(AccountFullNumber account)
        {
            this.OnDebitTypeOpen(new EventArgs<AccountFullNumber>(account));
        }

        /// <summary>
        /// The args reach subscribers unchanged, so the AccountFullNumber given to the public
        /// overload below is exactly what the target screen receives on topic
        /// "ServiceUsageVolumesOpen".
        /// </summary>
        protected virtual void OnServiceUsageVolumesOpen(EventArgs<AccountFullNumber> e)
        {
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ServiceUsageVolumesView|Объемы потребления услуг"), "", ERoleType.BillingCenterAdmin))
                return;

            if (ServiceUsageVolumesOpen != null)
                ServiceUsageVolumesOpen(this, e);
        }

        public void OnServiceUsageVolumesOpen(AccountFullNumber account)
        {
            OnServiceUsageVolumesOpen(new EventArgs<AccountFullNumber>(account));
        }
    }
}
