/*
 * Sets up the meter and building-counter work area. Run registers service implementations under
 * their interfaces, then registers the counter views, each under an id that ViewNames.ViewId
 * derives from a "TypeName|caption" string. Three handlers, for PublicHouseCounterOpen,
 * PublicHouseCounterDetailsOpen and CounterInstallationOpen, each receive a HouseCounter payload.
 * Each handler checks the user's View-role access through the registered IAdminService. If access
 * is granted, it asks the action catalog to run the matching Show action with that counter.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
    public class CountersWorkItemController : WorkItemController
    {

        #region Overrides
        /// <summary>
        /// Services are registered before views.
        /// </summary>
        public override void Run()
        {
            AddServices();
            AddViews();
        }
        #endregion Overrides

        #region Assistants

        /// <summary>
        /// IAdminService must be registered as AdminService, because IsAllowedAccessToView casts
        /// the lookup result to that class.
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
            AddService<DebitContractService, IDebitContractService>();
            AddService<ExchangeService, IExchangeService>();
            AddService<CalculationService, ICalculationService>();
            AddService<AdminService, IAdminService>();
        }

        /// <summary>
        /// The PublicHouseCounterView and CounterInstallationView strings are repeated verbatim in
        /// the event handlers. They must stay identical, or the access check would use a different
        /// id than the one this registration produced.
        /// </summary>
        private void AddViews()
        {
            AddView<CounterMeterView>("CounterMeterView|Массовый редактор показаний счетчиков");
            AddView<PublicHouseCounterView>("PublicHouseCounterView|ОДПУ");
            AddView<PublicHouseCounterDetailsView>("PublicHouseCounterDetailsView|Редактор общедомовых счетчиков");
            AddView<HouseServiceView>("HouseServiceView|Общедомовые услуги");
            AddView<CounterInstallationView>("CounterInstallationView|Редактор услуги «Установка ОДПУ»");
        }

        /// <summary>
        /// Calls to AddView in this class resolve here, not to the inherited method, so every view
        /// is registered under its converted id. The base. prefix keeps the call below from
        /// invoking this method again.
        /// </summary>
        private void AddView<T>(string viewName)
        {
            string viewId = ViewNames.ViewId(viewName);
            base.AddView<T>(viewId);
        }

        /// <summary>
        /// Denies by default. The result is true only if an AdminService is found and it grants
        /// View access to the given view id.
        /// </summary>
        private bool IsAllowedAccessToView(string viewName)
        {
            bool allowed = false;

            // Проверка доступа...
            AdminService adminService = (AdminService)WorkItem.Services.Get<IAdminService>();
            // A null lookup skips the check and returns false. A non-null service of another class
            // has already failed at the cast above.
            if (adminService != null)
            {
                allowed = adminService.IsAllowedAccessToView(viewName, "", ERoleType.View);
            }

            return allowed;
        }
        #endregion

        #region Events
        /// <summary>
        /// Открытие представления <see cref="PublicHouseCounterView"/>.
        /// </summary>
        [EventSubscription("PublicHouseCounterOpen", ThreadOption.UserInterface)]
        public void OnPublicHouseCounterOpen(object sender, EventArgs<HouseCounter> args)
        {
            // Denied users get no message; the handler simply returns.
            if (!IsAllowedAccessToView(ViewNames.ViewId("PublicHouseCounterView|ОДПУ"))) return;

            IActionCatalogService ACS = WorkItem.Services.Get<IActionCatalogService>();
            // The HouseCounter in args.Data is passed on as the action's argument. The broker
            // delivers this call on the UI thread.
            ACS.Execute("ShowPublicHouseCounterView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// Открытие представления <see cref="PublicHouseCounterDetailsView"/>.
        /// </summary>
        [EventSubscription("PublicHouseCounterDetailsOpen", ThreadOption.UserInterface)]
        public void OnPublicHouseCounterDetailsOpen(object sender, EventArgs<HouseCounter> args)
        {
            // Access here is decided by the PublicHouseCounterView id, the same id
            // OnPublicHouseCounterOpen checks. The id of PublicHouseCounterDetailsView is not
            // consulted, so rights on the ОДПУ view decide whether the details editor opens.
            if (!IsAllowedAccessToView(ViewNames.ViewId("PublicHouseCounterView|ОДПУ"))) return;

            IActionCatalogService ACS = WorkItem.Services.Get<IActionCatalogService>();
            ACS.Execute("ShowPublicHouseCounterDetailsView", WorkItem, this, args.Data);
        }

        /// <summary>
        /// Открытие представления <see cref="CounterInstallationView"/>.
        /// </summary>
        [EventSubscription("CounterInstallationOpen", ThreadOption.UserInterface)]
        public void OnCounterInstallationOpen(object sender, EventArgs<HouseCounter> args)
        {
            // This handler checks against the installation editor's own id, built from the same
            // string used in AddViews.
            if (!IsAllowedAccessToView(ViewNames.ViewId("CounterInstallationView|Редактор услуги «Установка ОДПУ»"))) return;

            IActionCatalogService ACS = WorkItem.Services.Get<IActionCatalogService>();
            ACS.Execute("ShowCounterInstallationView", WorkItem, this, args.Data);
        }

        #endregion
    }
}
