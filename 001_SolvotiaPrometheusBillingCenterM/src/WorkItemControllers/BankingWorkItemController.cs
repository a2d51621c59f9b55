/*
 * Builds the banking work area. When run, it first lets the base controller run, then registers
 * service implementations under their interfaces, then registers the banking views under ids made
 * from "TypeName|caption" strings. It also listens for the PaymentRegisterOpen event. The handler
 * checks the current user's view access through the IAdminService that AddServices put into
 * WorkItem.Services. If access is allowed, it asks the action catalog to run
 * ShowPaymentRegisterEditor with the event's payment register.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Penalty;
using AccountService = Solvotia.Prometheus.BillingCenterModule.Services.AccountService;

namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
    public class BankingWorkItemController : WorkItemController
    {
        #region Overrides
        public override void Run()
        {
            // Обязательно должен быть вызват базовый метод
            base.Run();
            // Registration order is fixed here: services first, then views.
            AddServices();
            AddViews();
        }
        #endregion Overrides

        #region Assistants

        /// <summary>
        /// Each call registers a concrete class under the interface that callers will request from
        /// the work item. The IAdminService entry must stay an AdminService, because
        /// IsAllowedAccessToView casts the lookup result back to that class.
        /// </summary>
        private void AddServices()
        {
            AddService<AccountNumberService, IAccountNumberService>();
            AddService<AccountService, IAccountService>();
            AddService<AdminService, IAdminService>();
            AddService<RegisterService, IRegisterService>();
            AddService<ServiceService, IServiceService>();
            AddService<BankService, IBankService>();
            AddService<CalculationService, ICalculationService>();
            AddService<ExcelService, IExcelService>();
            AddService<PenaltyService, IPenaltyService>();
            AddService<RecalculationService, IRecalculationService>();
            AddService<ReportService, IReportService>();
            AddService<SettingService, ISettingService>();
            // The Jurist namespaces are not imported in this file, so both suit service types are
            // written with their namespace paths.
            AddService<Infrastructure.Library.Services.Jurist.SuitService, Infrastructure.Interface.Services.Jurist.ISuitService>();
            AddService<UtilityService, IUtilityService>();
            AddService<QuotaService, IQuotaService>();
            AddService<CompanyObjectService, ICompanyObjectService>();
            AddService<UIDataSourceService, IUiDataSourceService>();
        }

        /// <summary>
        /// Each string has the form "TypeName|caption". The private AddView below turns it into a
        /// view id through ViewNames.ViewId before the view type is registered.
        /// </summary>
        private void AddViews()
        {
            AddView<RegistersView>("RegistersView|Журнал перерасчетов");
            AddView<RecalculationByFactorView>("RecalculationByFactorView|Перерасчёты по коэффициенту");
            AddView<RecalculationByFactorEditorView>("RecalculationByFactorEditorView|Перерасчеты по коэффициенту (редактор)");
            AddView<CalculationView>("CalculationView|Начисления");
            AddView<Payment2SuitLinkView>("Payment2SuitLinkView|Привязка оплат к искам");
            AddView<PaymentRegisterJournalView>("PaymentRegisterJournalView|Журнал реестров оплат");
            // This string must stay identical to the one in OnPaymentRegisterOpen. Both go through
            // ViewNames.ViewId, and the handler's access check relies on getting the same id that
            // was registered here.
            AddView<PaymentRegisterView>("PaymentRegisterView|Реестр оплат");
            AddView<PenaltyRegisterView>("PenaltyRegisterView|Начисление пени");
            AddView<RecalculationView>("RecalculationView|Автоматические перерасчеты");
            AddView<SelectionChargeRegistersView>("SelectionChargeRegistersView|Выбор реестра начислений");
        }

        /// <summary>
        /// Inside this class, AddView calls bind to this private method rather than the inherited
        /// one, so every registration string is turned into an id first.
        /// </summary>
        private void AddView<T>(string viewName)
        {
            string viewId = ViewNames.ViewId(viewName);
            // The base. prefix is required; without it the call would resolve to this same method
            // and recurse without end.
            base.AddView<T>(viewId);
        }

        /// <summary>
        /// Returns true only when an admin service is found and it grants View-role access for the
        /// given id. Every other case denies. Callers pass an id already built by ViewNames.ViewId,
        /// not the raw "TypeName|caption" string.
        /// </summary>
        private bool IsAllowedAccessToView(string viewName)
        {
            bool allowed = false;

            // Проверка доступа...
            AdminService adminService = (AdminService)WorkItem.Services.Get<IAdminService>();
            // The lookup result is cast directly to AdminService, so a registered IAdminService of
            // another class throws InvalidCastException. A null result passes the cast, skips this
            // block and leaves access denied.
            if (adminService != null)
            {
                // The second argument is an empty string and the role type is fixed to View.
                allowed = adminService.IsAllowedAccessToView(viewName, "", ERoleType.View);
            }

            return allowed;
        }
        #endregion Assistants


        #region Events
        /// <summary>
        /// Открытие реестра платежей
        /// </summary>
        [EventSubscription("PaymentRegisterOpen", ThreadOption.UserInterface)]
        public void OnPaymentRegisterOpen(object sender, EventArgs<PaymentRegister> args)
        {
            // The id is built from the same literal used at registration. When access is denied,
            // the handler returns without opening anything or telling the user.
            if (!IsAllowedAccessToView(ViewNames.ViewId("PaymentRegisterView|Реестр оплат"))) return;

            // The event broker calls this handler on the UI thread, as ThreadOption.UserInterface
            // requests. The payment register carried in args.Data is passed on as the action's
            // argument.
            IActionCatalogService ACS = WorkItem.Services.Get<IActionCatalogService>();
            ACS.Execute("ShowPaymentRegisterEditor", WorkItem, this, args.Data);
        }
        #endregion Events
    }
}
