/*
 * Sets up the data-exchange work area. Run registers the import, export and social-payment service
 * implementations under their interfaces, then registers the exchange views, each under an id that
 * ViewNames.ViewId builds from a "TypeName|caption" string. The class subscribes to no events and
 * performs no access checks of its own. All it does is register types into its work item, services
 * first so that they are in place before any view is added.
 */
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.AccountsWithoutDebtView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.Exchange1CView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExportQuotaTypeChangesView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAccountView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SocialRecipientWith3YearDebtView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialSubsidyView;
using Solvotia.Prometheus.BillingCenterModule.Views.GisExchange.ExchangeByTemplateView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialPaymentView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialAssignView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialExportAccountView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Import;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using AccountService = Solvotia.Prometheus.BillingCenterModule.Services.AccountService;
using AddressObjectService = Solvotia.Prometheus.BillingCenterModule.Services.AddressObjectService;
using Solvotia.Prometheus.Infrastructure.Library.Services.Import;

namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
    /// <summary>
    /// Holds no fields of its own; its only state is what the registration calls place in the work
    /// item.
    /// </summary>
    public class ExchangeWorkItemController : WorkItemController
    {
        /// <summary>
        /// Registration order is fixed here: services first, then views.
        /// </summary>
        public override void Run()
        {
            AddServices();
            AddViews();
        }

        /// <summary>
        /// Each pair registers a concrete class under the interface that callers will request from
        /// the work item's services. AccountService and AddressObjectService are named through
        /// using aliases. As a result they resolve to the module's own BillingCenterModule.Services
        /// classes, even though Infrastructure.Library.Services is imported as well.
        /// </summary>
        private void AddServices()
        {
            AddService<AccountNumberService, IAccountNumberService>();
            AddService<AccountService, IAccountService>();
            AddService<AddressObjectService, IAddressObjectService>();
            AddService<RegisterService, IRegisterService>();
            AddService<ServiceService, IServiceService>();
            AddService<BankService, IBankService>();
            AddService<CalculationService, ICalculationService>();
            AddService<CompanyObjectService, ICompanyObjectService>();
            AddService<CounterService, ICounterService>();
            // The CSV import service comes from the Library.Services.Import namespace imported at
            // the top, alongside its interface from Interface.Services.Import.
            AddService<CSVImportService, ICSVImportService>();
            AddService<ExchangeService, IExchangeService>();
            AddService<MySqlService, IMySqlService>();
            AddService<PhysicalPersonService, IPhysicalPersonService>();
            AddService<QuotaService, IQuotaService>();
            AddService<ReportService, IReportService>();
            AddService<SettingService, ISettingService>();
            AddService<SocialPaymentService, ISocialPaymentService>();
            AddService<TextEncodingService, ITextEncodingService>();
            AddService<UIDataSourceService, IUiDataSourceService>();
            AddService<DebitContractService, IDebitContractService>();
        }

        /// <summary>
        /// Each string is passed whole to ViewNames.ViewId, and the resulting id is what the view
        /// is registered under. Any code that later looks a view up by id has to build it from
        /// exactly the same string.
        /// </summary>
        private void AddViews()
        {
            AddView<AccountsWithoutDebtView>("AccountsWithoutDebtView|Приложение №4. Список абонентов, оплативших дебиторскую задолженность, либо заключивших соглашение о рассрочке платежа для восстановления социальной выплаты");
            AddView<CounterRegistrationImportView>("CounterRegistrationImportView|Счётчики - Импорт показаний");
            AddView<CountersRegisterExportView>("CountersRegisterExportView|Счётчики - Экспорт реестра ИПУ");
            AddView<Exchange1CView>("Exchange1CView|Обмен данными 1С");
            AddView<ImportAutodialView>("ImportAutodialView|Обработка файла автодозвона населению");
            AddView<ExchangeSocialAssignView>("ExchangeSocialAssignView|Загрузка назначенных соцвыплат (SZN)");
            AddView<ExchangeSocialExportAccountView>("ExchangeSocialExportAccountView|Выгрузка абонентов для соцзащиты (SZA)");
            AddView<ExchangeSocialPaymentView>("ExchangeSocialPaymentView|Загрузка оплаченых соцвыплат (SZP, приложение №9)");
            AddView<ExchangeSocialSubsidyView>("ExchangeSocialSubsidyView|Льготники с 10.2015");
            AddView<ExchangeSocTeacherByAddAgreementView>("ExchangeSocTeacherByAddAgreementView|Обмен с ОСЗН, педагоги. В соответствии с дополнительным соглашением №1 от 31.12.2013");
            AddView<ExchangeView>("ExchangeView|Обмен данными");
            AddView<ExportQuotaTypeChangesView>("ExportQuotaTypeChangesView|Приложение  № 3. Список граждан у которых изменилась периодичность оплаты для услуги");
            // This view lives in the GisExchange namespace rather than Exchange, but it is
            // registered here together with the rest of the exchange views.
            AddView<ExchangeByTemplateView>("ExchangeByTemplateView|ГИС ЖКХ: Обмен данными через шаблоны");
            AddView<ImportAccountView>("ImportAccountView|Импорт лицевых с автоплатежом");
            AddView<ObtainSubsidyView>("ObtainSubsidyView|Социальные субсидии");
            AddView<OsznExchangeView>("OsznExchangeView|Приложение №2 (SZS)");
            AddView<OutCompanyAccountDebitView>("OutCompanyAccountDebitView|Загрузка долгов абонентов сторонних организаций");
            AddView<SbExportView>("SbExportView|Банк. Экспорт данных");
            AddView<SbImportView>("SbImportView|Банк. Импорт данных");
            AddView<SocialRecipientWith3YearDebtView>("SocialRecipientWith3YearDebtView|Приложение № 5 (SZD). Список получателей соцвыплаты, имеющих задолженность за услуги отопления и горячего водоснабжения");
        }

        /// <summary>
        /// For calls made inside this class, this method hides the inherited AddView, so each
        /// "TypeName|caption" string is converted to an id before registration.
        /// </summary>
        private void AddView<T>(string viewName)
        {
            string viewId = ViewNames.ViewId(viewName);
            // The base. prefix is what reaches the inherited registration; without it the call
            // would bind to this method again and never return.
            base.AddView<T>(viewId);
        }
    }
}
