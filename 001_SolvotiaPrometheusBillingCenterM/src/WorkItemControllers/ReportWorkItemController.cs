/*
 * Sets up the reporting part of the billing module inside a Composite UI Application Block
 * WorkItem. Run first hands sixteen service implementations to the base controller. It then adds
 * each report view under an id that ViewNames.ViewId builds from a "ClassName|caption" string. The
 * class also listens for the AccountEditorOpen event topic: when the topic fires, menu rights for
 * the account editor are checked through the admin service, and the editor is opened through the
 * action catalog only if those rights allow it. Adding views involves no rights check in this
 * class.
 */
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountExtractionView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountSocialNotInPeriodView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.BoilerRoomView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentByMonthView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.CollectorAgencyWarningsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.CurrentYearRecalcMonthDetalizationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebitContractPaymentView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtAbsenceInformationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.Debtor4gvsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorAggView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorEmployeesView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorTypeBaseView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatCounterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatEmptyView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.FundsObtainPlanView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HeatingView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HigherQuotaCalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCommonEstateSquareView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterFactorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HousePassportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ManageCompanyRerportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAccumulationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.PhysicalPersonAndPersonalDataView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.QuotaView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportList;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.SelectorMeetingProtocolView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.SewageQuantityView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.SharePenaltyReportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.TrialBalanceView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
  /// <summary>
  /// Its members rely on WorkItem, AddService and the generic AddView inherited from
  /// WorkItemController; Run is the override that performs all registration.
  /// </summary>
  public class ReportWorkItemController : WorkItemController
  {
    /// <summary>
    /// Services are added before views, so if building or adding a view looks up one of these
    /// services, that service is already present. Swapping the two calls would lose that guarantee.
    /// </summary>
    public override void Run()
    {
      AddServices();
      AddViews();
    }

    /// <summary>
    /// Each call names the implementation class first and the interface it is listed under second;
    /// to add a service, add one more pair here. IAdminService and IActionCatalogService are not
    /// among the sixteen, yet both are fetched later from WorkItem.Services, so the WorkItem must
    /// supply them by the time the event handler runs.
    /// </summary>
    private void AddServices()
    {
      AddService<AccountService, IAccountService>();
      AddService<ReportService, IReportService>();
      AddService<AddressObjectService, IAddressObjectService>();
      AddService<CompanyObjectService, ICompanyObjectService>();
      AddService<ReportTemplateService, IReportTemplateService>();
      AddService<SettingService, ISettingService>();
      AddService<ServiceService, IServiceService>();
      AddService<RegisterService, IRegisterService>();
      AddService<BankService, IBankService>();
      AddService<CounterService, ICounterService>();
      AddService<UIDataSourceService, IUiDataSourceService>();
      AddService<CalculationService, ICalculationService>();
      AddService<DebitContractService, IDebitContractService>();
      AddService<DocumentService, IDocumentService>();
      AddService<DebitTypeService, IDebitTypeService>();
      AddService<QuotaService, IQuotaService>();
    }

    /// <summary>
    /// Every string has the shape "ClassName|caption". In each entry here, the part before the bar
    /// matches the type argument and the part after it is the Russian caption, and the whole string
    /// goes to the private AddView below. No access rights are consulted here, so a view is added
    /// whether or not the user may later open it.
    /// </summary>
    private void AddViews()
    {
      // квитанция
      AddView<BillView>("BillView|Квитанция");
      // Предупреждения для принудительного отключения услуги
      AddView<Debtor4gvsView>("Debtor4gvsView|Предупреждения для принудительного отключения услуги");
      // квитанция и Предупреждения по Пене
      AddView<FineView>("FineView|Квитанция и Предупреждения по Пене");
      //список
      AddView<ReportListView>("ReportListView|Список");
      // Оборотно-сальдовая ведомость
      AddView<TrialBalanceView>("TrialBalanceView|Оборотно-сальдовая ведомость");
      //  Отчеты по отоплению
      AddView<HeatingView>("HeatingView|Отчеты по отоплению");
      // Отчет о площади мест общего пользования
      AddView<HouseCommonEstateSquareView>("HouseCommonEstateSquareView|Отчет о площади мест общего пользования");

      // отчет по котельным
      AddView<BoilerRoomView>("BoilerRoomView|Отчет по котельным");
      // Выписка из лицевого счета
      AddView<AccountExtractionView>("AccountExtractionView|Выписка из лицевого счета");
      // Реестр перерасчетов
      AddView<RegisterRecalculationView>("RegisterRecalculationView|Реестр перерасчетов");
      // Перерасчеты текущего периода: расшифровка по месяцам
      AddView<CurrentYearRecalcMonthDetalizationView>("CurrentYearRecalcMonthDetalizationView|Перерасчеты текущего периода: расшифровка по месяцам");

      // Caption: report on physical persons and their personal data.
      AddView<PhysicalPersonAndPersonalDataView>("PhysicalPersonAndPersonalDataView|Отчет о физ. лицах и персональных данных");
      // Предупреждения
      AddView<DeptWarningsView>("DeptWarningsView|Предупреждения");
     
      //  пакет предупреждений о задолженности по оплате ЖКУ и протоколов по форме 1.7 Приказа №6 для КА  
      AddView<CollectorAgencyWarningsView>("CollectorAgencyWarningsView|Квитанции для коллекторского агентства");
      // Отчет о дебиторской задолженности
      AddView<DebtorView>("DebtorView|Отчет о дебиторской задолженности");
      // Отчет о дебиторской задолженности (сводный)
      AddView<DebtorAggView>("DebtorAggView|Отчет о дебиторской задолженности (сводный)");
			// Отчет о дебиторской задолженности сотрудников
			AddView<DebtorEmployeesView>("DebtorEmployeesView|Отчет о дебиторской задолженности сотрудников");
      // Отчет о изменении дебиторской задолженности
      AddView<DebtorTypeBaseView>("DebtorTypeBaseView|Отчет о изменении дебиторской задолженности");

      // план сбора денежных средств
      AddView<FundsObtainPlanView>("FundsObtainPlanView|План сбора денежных средств");
      // "Отчет о начислении по нормативам"
      AddView<QuotaView>("QuotaView|Отчет о начислении по нормативам");
      // Отчет о применении повышающих коэффициентов к нормативам потребления услуг по МО
      AddView<HigherQuotaCalculationView>("HigherQuotaCalculationView|Отчет о применении повышающих коэффициентов к нормативам потребления услуг по МО");

      // Отчет о начислении и оплатам
      AddView<ChargePaymentView>("ChargePaymentView|Отчет о начислении и оплатам");
      // Отчёт об уровне сборов платежей единый
      AddView<PaymentAccumulationView>("PaymentAccumulationView|Отчёты об уровне сборов платежей");


      //Реестр "Отчеты по ИПУ" ReportsMeteringDevicesPersonal 
      AddView<FlatCounterView>("FlatCounterView|Отчеты по ИПУ");
      // Отчет по незаселенному жилому фонду
      AddView<FlatEmptyView>("FlatEmptyView|Отчет по незаселенному жилому фонду");
      // Отчеты по ОПУ
      AddView<HouseCounterView>("HouseCounterView|Отчеты по ОПУ");
      // Отчёты по ОПУ (расчет коэффициента)
      AddView<HouseCounterFactorView>("HouseCounterFactorView|Отчёты по ОПУ (расчет коэффициента)");
      // Форма «Редактор отчётов» - в разработке
      AddView<ReportTemplateEditorView>("ReportTemplateEditorView|Форма «Редактор отчётов» - в разработке");
      //Отчет об оплатах
      AddView<PaymentView>("PaymentView|Отчет об оплатах");
      //отчет "Инвентаризация расчетов по дебиторской задолженности"
      AddView<DebtorInventoryView>("DebtorInventoryView|Инвентаризация расчетов по дебиторской задолженности");
      // Справка о начислении и оплатах
      AddView<InquiryChargePaymentView>("InquiryChargePaymentView|Справка о начислении и оплатах");
      // Caption: report on subscribers who received no social payment during a period.
      AddView<AccountSocialNotInPeriodView>("AccountSocialNotInPeriodView|Отчет об абонентах не получавших соцвыплату за период");
      //Отчет "к протоколу селекторного совешания"
      AddView<SelectorMeetingProtocolView>("SelectorMeetingProtocolView|Отчет к протоколу селекторного совещания");
      //Отчет по договорам о рассрочке
      AddView<DebitContractPaymentView>("DebitContractPaymentView|Отчет по соглашениям о рассрочке");
      // Отчет по лс для которых не производятся начисления
      AddView<ServiceNoChargeView>("ServiceNoChargeView|Отчет по лс, для которых не производятся начисления");
      // Отчет по наличию услуг и упр компаниям
      AddView<ManageCompanyRerportView>("ManageCompanyRerportView|Отчеты по наличию услуг и Управляющим компаниям");
      // Отчет по форме Администрации
      AddView<ChargePaymentByMonthView>("ChargePaymentByMonthView|Отчет по форме Администрации ЗАТО г. Фокино");
      
      // Отчет сводный по оплатам
      AddView<PaymentAggView>("PaymentAggView|Сводный отчет по оплатам");

      // Отчет нормативы для установки в новом месяце
      AddView<NormToSetInNewMonthView>("NormToSetInNewMonthView|Нормативы для установки в новом месяце");

      // Генератор отчетов
      AddView<CustomReportView>("CustomReportView|Генератор отчетов");

      // Отчет по процедурам обработки
      AddView<DatabaseJobView>("DatabaseJobView|Процедуры обработки БД");
     
      // Справка о незадолженности
      AddView<DebtAbsenceInformationView>("DebtAbsenceInformationView|Справка о незадолженности");

			// Водоотведение (Количество. ХВС + ГВС)
			AddView<SewageQuantityView>("SewageQuantityView|Водоотведение (Количество. ХВС + ГВС)");

			// Caption: electronic house passport.
			AddView<HousePassportView>("HousePassportView|Электронный паспорт дома");

      // Отчет по соцвыплатам
			AddView<SocialChargePaymentView>("SocialChargePaymentView|Отчет по соцвыплатам (факсограммы 28, 36)");

			// Caption: document journal, although the class is TransactionRegisterView.
			AddView<TransactionRegisterView>("TransactionRegisterView|Журнал документов");
      // Caption: information on penalties written off under a promotion.
      AddView<SharePenaltyReportView>("SharePenaltyReportView|Информация о списании пени по акции");
    }

    /// <summary>
    /// Shares its name with the base class's generic AddView, but takes the readable
    /// "ClassName|caption" text and converts it with ViewNames.ViewId before forwarding it. For
    /// example, AddView&lt;FineView&gt;("FineView|Квитанция и Предупреждения по Пене") becomes
    /// base.AddView&lt;FineView&gt;(ViewNames.ViewId("FineView|Квитанция и Предупреждения по
    /// Пене")). T has no constraint here, so any type argument compiles at this level.
    /// </summary>
    private void AddView<T>(string viewName)
    {
      // viewName is passed on without any check, so a null or bar-less string reaches
      // ViewNames.ViewId as it is.
      var viewId = ViewNames.ViewId(viewName);
      // The base. prefix sends the call to WorkItemController. Without it, if ViewId returns a
      // string, overload resolution would pick this private method again and the call would
      // recurse.
      base.AddView<T>(viewId);
    }

    /// <summary>
    /// Answers whether menu-type role rights allow the view with the given id. The answer starts as
    /// false, so a missing admin service means access is denied, not granted.
    /// </summary>
    private bool IsAllowedAccessToView(string viewName)
    {
      var result = false;
      // The cast requires the registered IAdminService to be an AdminService: any other
      // implementation throws InvalidCastException here, while a missing service leaves null and
      // the check is skipped.
      var service = (AdminService)WorkItem.Services.Get<IAdminService>();
      if (service != null)
      {
        // The service's answer is returned unchanged; ERoleType.Menu asks about menu rights rather
        // than any other role type.
        result = service.IsAllowedAccessToView(viewName, "", ERoleType.Menu);
      }

      return result;
    }

    #region Обработка событий
    /// <summary>
    /// The CAB event broker calls this method whenever the AccountEditorOpen topic is fired.
    /// ThreadOption.UserInterface makes it run on the UI thread, so it can open a form even when
    /// the event was fired from a worker thread. args.Data carries the account to open.
    /// </summary>
    [EventSubscription("AccountEditorOpen", ThreadOption.UserInterface)]
    public void OnAccountEditorOpen(object sender, EventArgs<AccountFullNumber> args)
    {
      // The id is made by the same ViewNames.ViewId conversion used for the report views. On
      // refusal the handler returns quietly: no editor opens and this code shows no message.
      if (!IsAllowedAccessToView(ViewNames.ViewId("AccountEditorView|Редактор ЛС")))
      {
        return;
      }
      // Its result is used without a null check, so the action catalog service must be available
      // from the WorkItem before this event fires.
      var catalog = WorkItem.Services.Get<IActionCatalogService>();
      // Runs the action registered as ShowAccountEditorViewEditor, with the WorkItem as context,
      // this controller as caller and the account as target. The editor is not among the views
      // added in AddViews, and in this class it is reached only through this action name.
      catalog.Execute("ShowAccountEditorViewEditor", WorkItem, this, args.Data);

    }
    #endregion
  }
}
