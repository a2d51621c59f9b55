/*
 * Resolves views named by strings of the form "ViewClassName|Title". ViewId and ViewTitle split
 * such a string at the first "|" and work on the string alone. ViewTitleByViewId looks a name up
 * in a fixed catalog of view classes and titles. The catalog is defined in CreateFullViewsList, is
 * built on the first read of FullViewsList, and is then reused for the rest of the process. To
 * give a new view a proper title, add an entry to that catalog.
 */
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Представления программы. Представление обозначается строкой "ИмяКлассаПредставления|Заголовок".
    /// </summary>
    public static class ViewNames
    {
        /// <summary>
        /// Null until FullViewsList is first read. After that it holds the single list instance
        /// that every caller receives.
        /// </summary>
        private static List<ViewClassInfo> _fullViewsList;

        /// <summary>
        /// Все представления модулей: полное имя класса и заголовок.
        /// </summary>
        public static List<ViewClassInfo> FullViewsList
        {
            // Builds the catalog on first access and returns the same instance from then on. The
            // list is mutable, so entries a caller adds or removes change what later lookups see.
            get { return _fullViewsList ?? (_fullViewsList = CreateFullViewsList()); }
        }

        /// <summary>
        /// Имя представления: часть строки до "|" (вся строка, если "|" нет).
        /// </summary>
        public static string ViewId(string viewConstName)
        {
            // Uses the first "|" only. Examples: "Foo.BarView|Title" gives "Foo.BarView";
            // "Foo.BarView" with no separator comes back whole; "|Title" gives the empty string. A
            // null argument throws NullReferenceException from IndexOf.
            int separator = viewConstName.IndexOf('|');
            return separator < 0 ? viewConstName : viewConstName.Substring(0, separator);
        }

        /// <summary>
        /// Заголовок представления: часть строки после "|" (пустая строка, если "|" нет).
        /// </summary>
        public static string ViewTitle(string viewConstName)
        {
            int separator = viewConstName.IndexOf('|');
            // Everything after the first "|" is the title, including any further "|". Examples:
            // "Foo|Bar" gives "Bar", "Foo|A|B" gives "A|B", and "Foo|" gives the empty string. A
            // string with no "|" also gives the empty string, not the input.
            return separator < 0 ? string.Empty : viewConstName.Substring(separator + 1);
        }

        /// <summary>
        /// Заголовок представления по его имени; для неизвестного имени - само имя.
        /// </summary>
        public static string ViewTitleByViewId(string viewId)
        {
            // Linear search in list order using C# string equality, which is ordinal. Names must
            // match exactly, including case, and if a name appeared twice the earlier entry would
            // win. This may also be the access that builds the catalog.
            ViewClassInfo info = FullViewsList.FirstOrDefault(item => item.Name == viewId);
            // Returns the id itself when no entry matches, and also when the matching entry has a
            // null or empty DetailsName. For a non-null id the result is never null.
            return info == null || string.IsNullOrEmpty(info.DetailsName) ? viewId : info.DetailsName;
        }

        /// <summary>
        /// Only FullViewsList calls this, and it caches the result. Each call would build a fresh
        /// list of new ViewClassInfo objects.
        /// </summary>
        private static List<ViewClassInfo> CreateFullViewsList()
        {
            // Each entry pairs a fully qualified view class name with its Russian caption. The
            // class name is not always a repeat of the folder before it: the penalty register,
            // bank export, plea parameter and report list entries end in a class named differently
            // from that folder. So copy the exact type name when adding an entry rather than
            // deriving it. Entries cover the billing center module, the jurist module and the
            // shared UI suit list. A view missing here gets its own id back as its title from
            // ViewTitleByViewId.
            return new List<ViewClassInfo>
            {
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountAdditionalInfoView.AccountAdditionalInfoView", "Дополнительные атрибуты"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountDebitTypeView.AccountDebitTypeView", "Дебиторская задолженность"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView.AccountEditorView", "Редактор ЛС"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView.ApartmentOwnersView", "Собственники"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonSameAccountView.ChangeAccountPersonSameAccountView", "Смена ФИО отв. кв.съемщика"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonView.ChangeAccountPersonView", "Смена отв. кв.съемщика"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView.CollectorAgencyContractPeriodView", "Долг в коллекторском агентстве"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterEditView.CounterEditView", "ИПУ"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView.CounterGroupEditView", "Групповые счетчики"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView.DebitContractView", "Соглашение о рассрочке"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ManualRecalculationView.ManualRecalculationView", "Ручной перерасчет"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView.NewAccountView", "Новый ЛС"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.OwnershipformView.OwnershipformView", "Форма собственности"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView.RegistrationView", "Регистрация"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ServiceUsageVolumesView.ServiceUsageVolumesView", "Объемы потребления услуг"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesAndUtilitiesEditorView.ServicesAndUtilitiesEditorView", "Услуги и Благоустройства"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesTriggerView.ServicesTriggerView", "Массовое отключение/включение услуг"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Account.SquareEditorView.SquareEditorView", "Площади"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView.ChargeDateView", "Закрытие периодов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView.UsersOperationsView", "Отчеты о действиях пользователей"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView.UsersView", "Пользователи, права доступа"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView.CalculationView", "Начисления"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView.Payment2SuitLinkView", "Привязка оплат к искам"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView.PaymentRegisterJournalView", "Журнал реестров оплат"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView.PaymentRegisterView", "Реестр оплат"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister.PenaltyRegisterView", "Начисление пени"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorEditorView.RecalculationByFactorEditorView", "Перерасчеты по коэффициенту (редактор)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorView.RecalculationByFactorView", "Перерасчёты по коэффициенту"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationView.RecalculationView", "Автоматические перерасчеты"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView.RegistersView", "Журнал перерасчетов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView.ReturnTransactionGroupView", "Возврат оплаты"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView.SelectionChargeRegistersView", "Выбор реестра начислений"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView.CounterInstallationView", "Редактор услуги «Установка ОДПУ»"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView.CounterMeterView", "Массовый редактор показаний счетчиков"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView.HouseServiceView", "Общедомовые услуги"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView.PublicHouseCounterDetailsView", "Редактор общедомовых счетчиков"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView.PublicHouseCounterView", "ОДПУ"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.AccountsWithoutDebtView.AccountsWithoutDebtView", "Приложение №4. Список абонентов, оплативших дебиторскую задолженность, либо заключивших соглашение о рассрочке платежа для восстановления социальной выплаты"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView.SbExportView", "Банк. Экспорт данных"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView.CounterRegistrationImportView", "Счётчики - Импорт показаний"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView.CountersRegisterExportView", "Счётчики - Экспорт реестра ИПУ"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.Exchange1CView.Exchange1CView", "Обмен данными 1С"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView.ExchangeSocTeacherByAddAgreementView", "Обмен с ОСЗН, педагоги. В соответствии с дополнительным соглашением №1 от 31.12.2013"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialAssignView.ExchangeSocialAssignView", "Загрузка назначенных соцвыплат (SZN)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialExportAccountView.ExchangeSocialExportAccountView", "Выгрузка абонентов для соцзащиты (SZA)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialPaymentView.ExchangeSocialPaymentView", "Загрузка оплаченых соцвыплат (SZP, приложение №9)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialSubsidyView.ExchangeSocialSubsidyView", "Льготники с 10.2015"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView.ExchangeView", "Обмен данными"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExportQuotaTypeChangesView.ExportQuotaTypeChangesView", "Приложение  № 3. Список граждан у которых изменилась периодичность оплаты для услуги"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAccountView.ImportAccountView", "Импорт лицевых с автоплатежом"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView.ImportAutodialView", "Обработка файла автодозвона населению"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.ObtainSubsidyView", "Социальные субсидии"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView.OsznExchangeView", "Приложение №2 (SZS)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView.OutCompanyAccountDebitView", "Загрузка долгов абонентов сторонних организаций"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView.SbImportView", "Банк. Импорт данных"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SocialRecipientWith3YearDebtView.SocialRecipientWith3YearDebtView", "Приложение № 5 (SZD). Список получателей соцвыплаты, имеющих задолженность за услуги отопления и горячего водоснабжения"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.GisExchange.ExchangeByTemplateView.ExchangeByTemplateView", "ГИС ЖКХ: Обмен данными через шаблоны"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView.AddQuotaElectricView", "Нормативы-электричество"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView.AddQuotaView", "Нормативы"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.AddressEditView.AddressEditView", "Редактор адресов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.AddressHouseDetailView.AddressHouseDetailView", "Редактор описания дома"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.ApplicationVersionView.ApplicationVersionView", "История версий ИС «Прометей»"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView.ArchivalServicesView", "Архивные услуги"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView.BillSettingsView", "Настройки отчетов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.CompanyObjectLinkView.CompanyObjectLinkView", "Группы адресов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView.DebitTypeView", "Типы дебиторской задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.DocumentView.DocumentView", "Нормативные документы/акты"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView.HeatingSeasonView", "Отопительные сезоны"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView.HouseRegionTempValuesView", "Температурные параметры окружающей среды"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView.PaymentWayView", "Способы оплат"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView.PhysicalPersonView", "Физ. лица"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView.ProductionCalendarView", "График рабочих и праздничных дней"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.RateView.RateView", "Тарифы"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView.RefinancingRatesView", "Ставки рефинансирования ЦБ"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountExtractionView.AccountExtractionView", "Выписка из лицевого счета"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountSocialNotInPeriodView.AccountSocialNotInPeriodView", "Отчет об абонентах не получавших соцвыплату за период"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView.BillView", "Квитанция"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.BoilerRoomView.BoilerRoomView", "Отчет по котельным"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentByMonthView.ChargePaymentByMonthView", "Отчет по форме Администрации ЗАТО г. Фокино"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView.ChargePaymentView", "Отчет о начислении и оплатам"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.CollectorAgencyWarningsView.CollectorAgencyWarningsView", "Квитанции для коллекторского агентства"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.CurrentYearRecalcMonthDetalizationView.CurrentYearRecalcMonthDetalizationView", "Перерасчеты текущего периода: расшифровка по месяцам"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView.CustomReportView", "Генератор отчетов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView.DatabaseJobView", "Процедуры обработки БД"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebitContractPaymentView.DebitContractPaymentView", "Отчет по соглашениям о рассрочке"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtAbsenceInformationView.DebtAbsenceInformationView", "Справка о незадолженности"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.Debtor4gvsView.Debtor4gvsView", "Предупреждения для принудительного отключения услуги"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorAggView.DebtorAggView", "Отчет о дебиторской задолженности (сводный)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorEmployeesView.DebtorEmployeesView", "Отчет о дебиторской задолженности сотрудников"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView.DebtorInventoryView", "Инвентаризация расчетов по дебиторской задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorTypeBaseView.DebtorTypeBaseView", "Отчет о изменении дебиторской задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorView.DebtorView", "Отчет о дебиторской задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView.DeptWarningsView", "Предупреждения"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView.FineView", "Квитанция и Предупреждения по Пене"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatCounterView.FlatCounterView", "Отчеты по ИПУ"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatEmptyView.FlatEmptyView", "Отчет по незаселенному жилому фонду"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.FundsObtainPlanView.FundsObtainPlanView", "План сбора денежных средств"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.HeatingView.HeatingView", "Отчеты по отоплению"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.HigherQuotaCalculationView.HigherQuotaCalculationView", "Отчет о применении повышающих коэффициентов к нормативам потребления услуг по МО"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCommonEstateSquareView.HouseCommonEstateSquareView", "Отчет о площади мест общего пользования"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterFactorView.HouseCounterFactorView", "Отчёты по ОПУ (расчет коэффициента)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterView.HouseCounterView", "Отчеты по ОПУ"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.HousePassportView.HousePassportView", "Электронный паспорт дома"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView.InquiryChargePaymentView", "Справка о начислении и оплатах"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.ManageCompanyRerportView.ManageCompanyRerportView", "Отчеты по наличию услуг и Управляющим компаниям"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView.NormToSetInNewMonthView", "Нормативы для установки в новом месяце"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAccumulationView.PaymentAccumulationView", "Отчёты об уровне сборов платежей"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView.PaymentAggView", "Сводный отчет по оплатам"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentView.PaymentView", "Отчет об оплатах"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.PhysicalPersonAndPersonalDataView.PhysicalPersonAndPersonalDataView", "Отчет о физ. лицах и персональных данных"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.QuotaView.QuotaView", "Отчет о начислении по нормативам"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView.RegisterRecalculationView", "Реестр перерасчетов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportList.ReportListView", "Список"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView.ReportTemplateEditorView", "Форма «Редактор отчётов» - в разработке"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.SelectorMeetingProtocolView.SelectorMeetingProtocolView", "Отчет к протоколу селекторного совещания"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView.ServiceNoChargeView", "Отчет по лс, для которых не производятся начисления"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.SewageQuantityView.SewageQuantityView", "Водоотведение (Количество. ХВС + ГВС)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.SharePenaltyReportView.SharePenaltyReportView", "Информация о списании пени по акции"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView.SocialChargePaymentView", "Отчет по соцвыплатам (факсограммы 28, 36)"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView.TransactionRegisterView", "Журнал документов"),
                new ViewClassInfo("Solvotia.Prometheus.BillingCenterModule.Views.Report.TrialBalanceView.TrialBalanceView", "Оборотно-сальдовая ведомость"),
                new ViewClassInfo("Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListView", "Единый реестр исков"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.BatchPleaView.BatchPleaView", "Массовая печать исковых пакетов"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.CombiningIndividualDataView.CombiningIndividualDataView", "Объединение данных физлиц"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.CourtOrderView.CourtOrderView", "Форма печати судебного приказа"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView.CreateSuitManualView", "Формирование исков (ручной режим)"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView.DebitStructAnalyzeView", "Структура задолженности по счету"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView.DebtByLawsuitInfoView", "Информация о дебеторской задолженности с учётом исковой работы"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView.DebtWorkReportView", "Анализ дебеторской задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.DebtWriteoffView.DebtWriteoffView", "Списание дебиторской задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView.DebtorDetailsView", "Информация о задолженности на лицевом счёте"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.DebtorsView.DebtorsView", "Список должников"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView.EnforcementProceedingsRegisterView", "Печать заявлений «о возбуждении исполнительного производства»"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView.ExecDocVerificationView", "Сверка исполнительных производств ОСП"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView.JuristEditorSettingsView", "Настройки модуля «Юрист»"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView.PaymentsBySanctionTypeReportView", "Информация о поступлении денежных средств по исполнительным листам"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.PleaView.PleaView", "Исковой пакет документов"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.PleaView.PrePrintManualValuesView", "Параметры для изменения"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView.RequestTakingEvidenceView", "Ходатайство об истребовании доказательств"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView.ReservationToCourtView", "Карантин лицевых счетов"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView.ReturnWithoutPerformingReportView", "Реестр актов о невозможности взыскания задолженности"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView.SuitDelayReportView", "Информация о движении записей исков"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView.SuitPaymentsReportView", "Отчет по оплатам исков"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.SuitRegistryView.SuitRegistryView", "Реестр исков"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.SuitView.SuitView", "Информация о исковом документе"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportView", "Отчет по исковой работе"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.WorkDeskView.WorkDeskView", "Перечень исковых заявлений с истекшими сроками обработки"),
                new ViewClassInfo("Solvotia.Prometheus.JuristModule.Views.WriteoffDocumentView.WriteoffDocumentView", "Реестры на списание")
            };
        }
    }
}
