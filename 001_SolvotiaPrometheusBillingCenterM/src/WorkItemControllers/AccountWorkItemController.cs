/*
 * Sets up the account part of the billing module. Run registers the services the views use, then
 * registers each account-related view under an id built from a "Name|caption" string. The rest of
 * the class listens on the event broker for "...Open" topics. Each handler first asks the admin
 * service whether an account user may open the matching view and, if so, runs a named command from
 * the action catalog with the event's payload. The same "Name|caption" strings link registration
 * and the access check, so a view's string must match in both places.
 */
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonSameAccountView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterEditView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ServiceUsageVolumesView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.SquareEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesTriggerView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ManualRecalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesAndUtilitiesEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.OwnershipformView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountDebitTypeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountAdditionalInfoView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RateView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
    public class AccountWorkItemController : WorkItemController
    {
        /// <summary>
        /// Services go in before views, so they are already in the WorkItem when the views and
        /// their presenters are added. The admin service registered here is also the one
        /// IsAllowedAccessToView later looks up.
        /// </summary>
        public override void Run()
        {
            AddServices();
            AddViews();
        }

        /// <summary>
        /// Each call pairs a concrete class with the interface it is registered under, and the
        /// module fetches it by that interface. For example,
        /// WorkItem.Services.Get&lt;IAdminService&gt;() returns the AdminService added here.
        /// </summary>
        private void AddServices()
        {
            AddService<RegisterService, IRegisterService>();
            AddService<QuotaService, IQuotaService>();            
            AddService<RateService, IRateService>();
            AddService<UtilityService, IUtilityService>();            
            AddService<AddressObjectService, IAddressObjectService>();
            AddService<AccountService, IAccountService>();
            AddService<CompanyObjectService, ICompanyObjectService>();
            AddService<ServiceService, IServiceService>();                     
            AddService<PhysicalPersonService, IPhysicalPersonService>();
            AddService<BankService, IBankService>();
            AddService<ReportService, IReportService>();
            AddService<CounterService, ICounterService>();
            AddService<DebitTypeService, IDebitTypeService>();
            AddService<DocumentService, IDocumentService>();
            AddService<DebitContractService, IDebitContractService>();           
            AddService<UIDataSourceService, IUiDataSourceService>();
            AddService<ServiceGroupService, IServiceGroupService>();
            AddService<SettingService, ISettingService>();
            // IsAllowedAccessToView casts the IAdminService it finds to AdminService, so this
            // registration must keep using that concrete class.
            AddService<AdminService, IAdminService>();
            AddService<CalculationService, ICalculationService>();
        }
        
        /// <summary>
        /// Each argument has the form "ViewName|caption", with the view type name before the bar
        /// and a Russian caption after it. The handlers below rebuild the id from the very same
        /// string, so changing either part here without changing the matching handler makes the
        /// access check ask about a different id.
        /// </summary>
        private void AddViews()
        {           
            AddView<BillView>("BillView|Квитанция");
            AddView<RegistrationView>("RegistrationView|Регистрация");
            AddView<NewAccountView>("NewAccountView|Новый ЛС");
            AddView<SquareEditorView>("SquareEditorView|Площади");
            AddView<CounterEditView>("CounterEditView|ИПУ");  
            AddView<CounterGroupEditView>("CounterGroupEditView|Групповые счетчики");         
            AddView<ServiceUsageVolumesView>("ServiceUsageVolumesView|Объемы потребления услуг");
            AddView<AccountEditorView>("AccountEditorView|Редактор ЛС");
            AddView<ServicesTriggerView>("ServicesTriggerView|Массовое отключение/включение услуг");           
            AddView<ServicesAndUtilitiesEditorView>("ServicesAndUtilitiesEditorView|Услуги и Благоустройства");
            AddView<ChangeAccountPersonView>("ChangeAccountPersonView|Смена отв. кв.съемщика");
            AddView<ChangeAccountPersonSameAccountView>("ChangeAccountPersonSameAccountView|Смена ФИО отв. кв.съемщика");
            AddView<ManualRecalculationView>("ManualRecalculationView|Ручной перерасчет");
            AddView<AccountDebitTypeView>("AccountDebitTypeView|Дебиторская задолженность");
            AddView<DebitContractView>("DebitContractView|Соглашение о рассрочке");
            AddView<OwnershipformView>("OwnershipformView|Форма собственности");
            AddView<CollectorAgencyContractPeriodView>("CollectorAgencyContractPeriodView|Долг в коллекторском агентстве");
            AddView<AccountAdditionalInfoView>("AccountAdditionalInfoView|Дополнительные атрибуты");
            AddView<TransactionRegisterView>("TransactionRegisterView|Журнал документов");
            AddView<ReturnTransactionGroupView>("ReturnTransactionGroupView|Возврат оплаты");
            AddView<ApartmentOwnersView>("ApartmentOwnersView|Собственники");
        }

        /// <summary>
        /// Hides the base AddView&lt;T&gt; so that callers pass the readable "Name|caption" string.
        /// ViewNames.ViewId turns that string into the id the base class registers the view under,
        /// which is the same id the event handlers check.
        /// </summary>
        private void AddView<T>(string viewName)
        {
            var viewId = ViewNames.ViewId(viewName);
            base.AddView<T>(viewId);
        }

        /// <summary>
        /// Takes a view id, as produced by ViewNames.ViewId, and asks AdminService whether the
        /// AccountUser role may open it, passing an empty string as the second argument. Access
        /// starts as false, so when no IAdminService is found in the WorkItem the view is refused
        /// rather than opened.
        /// </summary>
        private bool IsAllowedAccessToView(string viewName)
        {
            var allowed = false;

            // The direct cast needs the registered IAdminService to be an AdminService. Any other
            // implementation would make the cast throw InvalidCastException before the null check
            // is reached; a null result passes the cast and is caught by the check.
            var adminService = (AdminService)WorkItem.Services.Get<IAdminService>();
            if (adminService != null)
            {
                allowed = adminService.IsAllowedAccessToView(viewName, "", ERoleType.AccountUser);
            }

            return allowed;
        }

        #region EventSubscriptions
        /// <summary>
        /// Every handler in this region follows one pattern. The EventBroker calls it for the named
        /// topic, and ThreadOption.UserInterface moves the call onto the UI thread. The access
        /// check then runs, and on success the action catalog command is executed with the
        /// WorkItem, this controller and the event payload. A refused check returns silently, with
        /// no message to the user.
        /// </summary>
        [EventSubscription("AccountEditorOpen", ThreadOption.UserInterface)]
        public void OnAccountEditorOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            // ViewNames.ViewId is called again on each event instead of reusing a stored id, so
            // the id checked comes from the literal string in this line.
            if (!IsAllowedAccessToView(ViewNames.ViewId("AccountEditorView|Редактор ЛС")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            // args.Data is the AccountFullNumber sent with the event, and the command receives it
            // unchanged as its argument.
            cmdSrv.Execute("ShowAccountEditorViewEditor", WorkItem, this, args.Data);
        }

        [EventSubscription("AccountSquareOpen", ThreadOption.UserInterface)]
        public void OnAccountSquareOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            // This string must match the one given to AddView for SquareEditorView, so that the
            // checked id is the registered one.
            if (!IsAllowedAccessToView(ViewNames.ViewId("SquareEditorView|Площади")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowAccountSquareViewEditor", WorkItem, this, args.Data);
        }

        [EventSubscription("ChangeAccountPersonOpen", ThreadOption.UserInterface)]
        public void OnChangeAccountPersonOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("ChangeAccountPersonView|Смена отв. кв.съемщика")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowChangeAccountPersonView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// This handler and the one above check different view ids and run different commands, so
        /// rights to the two person-change views are granted separately.
        /// </summary>
        [EventSubscription("ChangeAccountPersonSameAccountOpen", ThreadOption.UserInterface)]
        public void OnChangeAccountPersonSameAccountOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("ChangeAccountPersonSameAccountView|Смена ФИО отв. кв.съемщика")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowChangeAccountPersonSameAccountView", WorkItem, this, args.Data);
        }

        [EventSubscription("CounterEditOpen", ThreadOption.UserInterface)]
        public void OnCounterEditOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("CounterEditView|ИПУ")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowCounterEditView", WorkItem, this, args.Data);
        }

        [EventSubscription("ServiceUsageVolumesOpen", ThreadOption.UserInterface)]
        public void OnServiceUsageVolumesOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("ServiceUsageVolumesView|Объемы потребления услуг")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowServiceUsageVolumesView", WorkItem, this, args.Data);
        }

        [EventSubscription("AccountRegistrationOpen", ThreadOption.UserInterface)]
        public void OnAccountRegistrationOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("RegistrationView|Регистрация")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowAccountRegistrationViewEditor", WorkItem, this, args.Data);
        }

        /// <summary>
        /// The method name differs from the topic. The EventBroker matches on the topic string in
        /// the attribute, not on the method name.
        /// </summary>
        [EventSubscription("TransactionRegisterOpen", ThreadOption.UserInterface)]
        public void OnOpenTransactionRegisterOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("TransactionRegisterView|Журнал документов")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowTransactionRegisterView", WorkItem, this, args.Data);
        }
        
        /// <summary>
        /// Unlike the account handlers, this topic carries a TransactionJournal, which is passed to
        /// the command as is.
        /// </summary>
        [EventSubscription("ReturnTransactionGroupViewOpen", ThreadOption.UserInterface)]
        public void OnReturnTransactionGroupViewOpen(object sender, EventArgs<TransactionJournal> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("ReturnTransactionGroupView|Возврат оплаты")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowReturnTransactionGroupView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// BillView comes from the report views namespace but is registered and guarded in this
        /// account controller.
        /// </summary>
        [EventSubscription("BillOpen", ThreadOption.UserInterface)]
        public void OnBillOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("BillView|Квитанция")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowBillView", WorkItem, this, args.Data);
        }

        [EventSubscription("ServicesAndUtilitiesOpen", ThreadOption.UserInterface)]
        public void OnServicesAndUtilitiesOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("ServicesAndUtilitiesEditorView|Услуги и Благоустройства")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowServicesAndUtilitiesViewEditor", WorkItem, this, args.Data);
        }

        /// <summary>
        /// The payload here is a RecalculationRegisterDetails object rather than an account number.
        /// </summary>
        [EventSubscription("ManualRecalculationOpen", ThreadOption.UserInterface)]
        public void OnManualRecalculationOpen(object sender, EventArgs<RecalculationRegisterDetails> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("ManualRecalculationView|Ручной перерасчет")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowManualRecalculationView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// InquiryChargePaymentView is not among the views added in AddViews. This controller only
        /// checks access to its id and leaves showing it to the command.
        /// </summary>
        [EventSubscription("InquiryChargePaymentOpen", ThreadOption.UserInterface)]
        public void OnInquiryChargePaymentOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("InquiryChargePaymentView|Справка о начислении и оплатах")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowInquiryChargePaymentView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// The topic sends a plain System.EventArgs, so there is no Data to unwrap and the args
        /// object itself is handed to the command.
        /// </summary>
        [EventSubscription("PhysicalPersonViewOpen", ThreadOption.UserInterface)]
        public void OnPhysicalPersonViewtOpen(object sender, System.EventArgs args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("PhysicalPersonView|Физ. лица")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowPhysicalPersonView", WorkItem, this, args);
        }

        [EventSubscription("OwnershipformViewOpen", ThreadOption.UserInterface)]
        public void OnOwnershipformViewOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            // This handler and the DebitContractView and CollectorAgencyContractPeriodView ones
            // below differ only in view id and command name. Adding another account view means
            // adding a matching AddView line and a handler of this shape.
            if (!IsAllowedAccessToView(ViewNames.ViewId("OwnershipformView|Форма собственности")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowOwnershipformView", WorkItem, this, args.Data);
        }

        [EventSubscription("DebitContractViewOpen", ThreadOption.UserInterface)]
        public void OnDebitContractViewOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("DebitContractView|Соглашение о рассрочке")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowDebitContractView", WorkItem, this, args.Data);
        }

        [EventSubscription("CollectorAgencyContractPeriodViewOpen", ThreadOption.UserInterface)]
        public void OnCollectorAgencyContractPeriodViewOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("CollectorAgencyContractPeriodView|Долг в коллекторском агентстве")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowCollectorAgencyContractPeriodView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// The id checked here is built from "DebitTypeView|...", not from the AccountDebitTypeView
        /// string registered in AddViews, so its access right is separate from that view's.
        /// </summary>
        [EventSubscription("DebitTypeViewOpen", ThreadOption.UserInterface)]
        public void OnDebitTypeViewOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("DebitTypeView|Типы дебиторской задолженности")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowDebitTypeView", WorkItem, this, args.Data);
        }

        [EventSubscription("AccountAdditionalInfoViewOpen", ThreadOption.UserInterface)]
        public void OnAccountAdditionalInfoViewOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            // This topic name ends in "ViewOpen", while several earlier topics end in just "Open".
            // Publishers must use the exact string given in the attribute.
            if (!IsAllowedAccessToView(ViewNames.ViewId("AccountAdditionalInfoView|Дополнительные атрибуты")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowAccountAdditionalInfoView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// Like the inquiry and physical person handlers, this one checks an id for a view that
        /// AddViews here does not register.
        /// </summary>
        [EventSubscription("DebtAbsenceInformationViewOpen", ThreadOption.UserInterface)]
        public void OnDebtAbsenceInformationOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("DebtAbsenceInformationView|Справка о незадолженности")))
            {
                return;
            }

            var cmdSrv = WorkItem.Services.Get<IActionCatalogService>();
            cmdSrv.Execute("ShowDebtAbsenceInformationView", WorkItem, this, args.Data);
        }

        #endregion
    }
}
