/*
 * Sets up the reference-data work area. Run first runs the base controller, then registers the
 * reference services under their interfaces, and finally registers the reference views. Each view
 * goes under an id that ViewNames.ViewId builds from a "TypeName|caption" string. The class
 * subscribes to no events and checks no access itself. Its whole job is this ordered registration
 * into the work item.
 */
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddressEditView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddressHouseDetailView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ApplicationVersionView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.CompanyObjectLinkView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.DocumentView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RateView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using SuitService = Solvotia.Prometheus.Infrastructure.Library.Services.Jurist.SuitService;


namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
    public class ReferencesWorkItemController : WorkItemController
    {
        #region Overrides
        public override void Run()
        {
            // Обязательно должен быть вызван базовый метод
            base.Run();
            // Services are registered before views, after the base Run has finished.
            AddServices();
            AddViews();
        }
        #endregion Overrides

        #region Assistants

        /// <summary>
        /// Each call registers a concrete class under the interface that views and other code
        /// request from the work item's services.
        /// </summary>
        private void AddServices()
        {
            AddService<AddressObjectService, IAddressObjectService>();
            AddService<CompanyObjectService, ICompanyObjectService>();
            AddService<AccountService, IAccountService>();
            AddService<ServiceService, IServiceService>();
            AddService<RegisterService, IRegisterService>();
            AddService<BankService, IBankService>();
            AddService<UtilityService, IUtilityService>();
            AddService<QuotaService, IQuotaService>();
            AddService<HouseRegionTempValuesService, IHouseRegionTempValuesService>();
            AddService<RateService, IRateService>();
            AddService<DebitTypeService, IDebitTypeService>();
            AddService<DocumentService, IDocumentService>();
            AddService<PhysicalPersonService, IPhysicalPersonService>();
            AddService<UIDataSourceService, IUiDataSourceService>();
            AddService<ServiceGroupService, IServiceGroupService>();
            AddService<ReportService, IReportService>();
            AddService<SettingService, ISettingService>();
            // SuitService is the using alias for the Jurist library class. The interface is still
            // written with its namespace path, although the Jurist interface namespace is imported
            // too.
            AddService<SuitService, Infrastructure.Interface.Services.Jurist.ISuitService>();
        }

        /// <summary>
        /// Each string is turned into a view id by the private AddView below before the type is
        /// registered. The text after "|" is the caption part, and it goes to ViewNames.ViewId
        /// together with the type name.
        /// </summary>
        private void AddViews()
        {
            AddView<PaymentWayView>("PaymentWayView|Способы оплат");
            AddView<RefinancingRatesView>("RefinancingRatesView|Ставки рефинансирования ЦБ");
            AddView<HouseRegionTempValuesView>("HouseRegionTempValuesView|Температурные параметры окружающей среды");
            AddView<RateView>("RateView|Тарифы");
            AddView<AddQuotaView>("AddQuotaView|Нормативы");
            AddView<HeatingSeasonView>("HeatingSeasonView|Отопительные сезоны");
            AddView<AddQuotaElectricView>("AddQuotaElectricView|Нормативы-электричество");
            AddView<DebitTypeView>("DebitTypeView|Типы дебиторской задолженности");
            AddView<CompanyObjectLinkView>("CompanyObjectLinkView|Группы адресов");
            AddView<PhysicalPersonView>("PhysicalPersonView|Физ. лица");
            AddView<ArchivalServicesView>("ArchivalServicesView|Архивные услуги");
            AddView<ApplicationVersionView>("ApplicationVersionView|История версий ИС «Прометей»");
            AddView<AddressEditView>("AddressEditView|Редактор адресов");
            AddView<BillSettingsView>("BillSettingsView|Настройки отчетов");
            AddView<AddressHouseDetailView>("AddressHouseDetailView|Редактор описания дома");
            AddView<DocumentView>("DocumentView|Нормативные документы/акты");
        }

        /// <summary>
        /// For calls made inside this class, this method hides the inherited AddView, so every view
        /// is registered under its converted id.
        /// </summary>
        private void AddView<T>(string viewName)
        {
            string viewId = ViewNames.ViewId(viewName);
            // The base. prefix is needed to reach the inherited registration; a plain AddView call
            // here would recurse into this method.
            base.AddView<T>(viewId);
        }

        #endregion
    }
}
