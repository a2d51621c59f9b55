/*
 * Holds Russian display text used by reports: two builders for filter-validation errors, grouping
 * option labels in Filters and report titles in Reports. The labels are public static fields
 * without readonly, so any code can reassign them at runtime, and every later reader then sees the
 * new text. Each error message ends with CRLF, so several can be concatenated with one message per
 * line.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
    public static  class Filters
    {
        /// <summary>
        /// Разделитель ошибок при выборе фильтров
        /// </summary>
        private const string ErrorSeparator = "\r\n";

        /// <summary>
        /// Сообщение об ошибке в случае, если фильтр не был выбран
        /// </summary>
        public static string GetErrorTextIfFilterNotSelect(string controlName)
        {
            // The placeholders appear out of order: {1} places the control name and {0} the
            // separator at the end. For "Period" the result is "Не выбранно значение фильтра
            // 'Period'" followed by CRLF.
            return string.Format("Не выбранно значение фильтра '{1}'{0}", ErrorSeparator, controlName);
        }

        /// <summary>
        /// Сообщение об ошибке в случае, если начало периода больше, чем окончание
        /// </summary>
        public static string GetErrorTextIfDateReplaced()
        {
            // The text says the start of the period must be earlier than its end; a space comes
            // before the CRLF, unlike the other message.
            return
                string.Format("Неправильно выбран период, начало периода должно быть меньше окончания периода {0}", ErrorSeparator);
        }

        #region группировка факт. дебиторки

        /// <summary>
        /// Label for grouping actual receivables by debt type.
        /// </summary>
        public static string GroupByDebtorType = "по типу задолженности";

        #endregion

        #region групировка

        /// <summary>
        /// The labels read, in order: total, total with sub-grouping by personal accounts, no
        /// grouping, and by accounts and services with the fiscalization result. They continue
        /// through personal accounts, houses, boilers, address groups, wells, municipalities, walk
        /// routes, services, registers, payment orders, payment ways, payment periods,
        /// recalculation reasons and quota type.
        /// </summary>
        public static string GroupTotal = "итоговая";
        public static string GroupTotalByAccount = "итоговая (субгруппировка по лицевым)";
        public static string GroupNothing = "без группировки";
        public static string GroupByAccountServiceOfd = "по лицевым и услугам, результат фискализации";
        public static string GroupByAccount = "по лицевым счетам";
        public static string GroupByAccountSuitInc = "по лицевым счетам, включить исполнительное производство";
        public static string GroupByDistributionByDebtor = "по услугам (распределение оплат по дебиторке)";
        public static string GroupByAccountSubGroupByHouse = "по лицевым счетам, субгруппировка по дому";
        public static string GroupByHouseService = "по домам и услугам";
        public static string GroupByAccountAndService = "по лицевым счетам и по услуге";
        public static string GroupByAccountAndServiceSuitInc = "по лицевым счетам, поуслужно, включить исп. производство";
        public static string GroupByBoiler = "по котельным";
        public static string GroupByAddressGroup = "по группам адресов";
        public static string GroupByBoiler1C = "по котельным 1С";
        public static string GroupByWaterWell = "по скважинам";
        public static string GroupByMunicipality = "по муниципальным образованиям";
        public static string GroupByAddressPathTotal = "по маршрутам обхода (сводный)";
        public static string GroupByBoilerAndService = "по котельным и услугам";
        public static string GroupByBoilerAndPeriod = "по котельным и периодам";
        /// <summary>
        /// Boiler, service, quota type and rate; the next two labels add the personal account or
        /// the quota amount.
        /// </summary>
        public static string GroupByBoilerServiceQuotatypeRate = "по котельным, услуге, типу норматива, тарифу";
        public static string GroupByBoilerServiceQuotatypeRateAccount =
            "по котельным, услуге, типу норматива, тарифу, лицевому";

        public static string GroupByBoilerServiceQuotatypeQuotaRate =
            "по котельным, услуге, типу норматива, величине норматива, тарифу";

        public static string GroupByAddressPlace = "по населенным пунктам";
        public static string GroupByAddressStreet = "по улицам";
        public static string GroupByAddressHouse = "по домам";
        public static string GroupByService = "по услугам";
        public static string GroupByServiceTotal = "по услугам (суммарная)";
        public static string GroupByRegister = "по реестрам";
        public static string GroupByRegisterAndService = "по реестрам, по услужно";
        public static string GroupByRegisterAndPaymentOrderAndService = "по реестрам, платежным поручениям, услугам";
        public static string GroupByRegisterAndPaymentOrderAndServiceAndBoiler = "по реестрам, платежным поручениям, " +
                                                                                 "услугам, котельным";
        public static string GroupByPaymentWayAndService = "по способам оплаты и услугам";
        public static string GroupByPaymentWayAndAddressGroup = "по способам оплаты и группам адресов";
        public static string GroupByPaymentWay4Account = "по способам оплаты в разрезе лицевых";
        public static string GroupByPaymentPeriod = "по периодам оплат";
        public static string GroupByRecalculationReason = "по причинам перерасчета";
        public static string GroupByRecalculationReasonAttachment2 = "по причинам перерасчета (приложение 2)";
        public static string GroupByQuotaType = "по типу норматива";

        /// <summary>
        /// Unlike its neighbours, the value is the same text as the field name rather than Russian
        /// display text.
        /// </summary>
        public static string registerrecalculation_culpable = "registerrecalculation_culpable";
        /// <summary>
        /// Label for payment discrepancies compared with the turnover sheet.
        /// </summary>
        public static string GroupPaymentDifferenceByAccount = "расхождения оплат в сравнении с обороткой";
        public static string GroupByDate = "по дате";

        /// <summary>
        /// Labels read: by area, by kind, by register number, and summary by ТР.
        /// </summary>
        public static string GroupByTransactionTypeName = "по области";
        public static string GroupByScopeName = "по виду";
        public static string GroupByTransactionRegister = "по номеру реестра";
        public static string GroupByHeatregion = "Сводный по ТР";

        #endregion
    }
    /// <summary>
    /// Report titles shown to users, covering warnings, heating, payments and contracts, meters,
    /// receivables, service availability, charges by quotas, recalculations and user actions.
    /// </summary>
    public static class Reports
    {
        #region Отчеты
        public static string DeptWarnings = "Предупреждения";
        
        /// <summary>
        /// The \" escapes put literal double quotes into the title text.
        /// </summary>
        public static string HeatingByQuotaType = "Отчет по фактической отапливаемой площади КГУП \"Теплоресурс\"";
        public static string HeatingBySquare = "Отчет по площадям (отопление)";
        public static string HeatingByDelayedPayment7 = "Отчет по отложенному платежу, 7 мес.";
        public static string HeatingByDelayedPayment12 = "Отчет по отложенному платежу, 12 мес.";

        public static string Payments = "Отчет по оплатам";
        public static string PaymentsMonth = "Отчет об оплатах активных договоров за месяц";
        public static string ContractDissolution = "Уведомления о расторжении договора";
        /// <summary>
        /// Holds the same text as DeptWarnings, so a comparison by value cannot tell the two apart.
        /// </summary>
        public static string Warning = "Предупреждения";
        public static string Contracts = "Отчет о договорах";
        public static string ContractsOverdue = "Отчет о договорах (неоплаченных вовремя)";

        /// <summary>
        /// Meter list titles: houses with ОДПУ, ИПУ, closed ИПУ whose service was moved to the
        /// quota automatically, and detailed and summary reports on control readings.
        /// </summary>
        public static string CounterRegistration4Odpu = "Перечень счетчиков для домов с ОДПУ";
        public static string CounterRegistration4Ipu = "Перечень ИПУ";
        public static string IpuAutoClosedBy354DecisionList = "Закрытые ИПУ, услуга автоматически переведена на норматив";
        public static string CounterRegistration4IpuByAccountFill = "Отчет по снятию контрольных показаний";
        public static string CounterRegistration4IpuByAccountFillAgr = "Сводный отчет по снятию контрольных показаний";

        public static string DebtorTypeBaseMonth = "Отчет по приросту ДЗ по категории \"Население\"";
        /// <summary>
        /// The title is built by joining two literals and reads as growth of receivables for the
        /// population category since the start of the calendar year.
        /// </summary>
        public static string DebtorTypeBaseYear = "Отчет по приросту ДЗ по категории \"Население\" с "+
        "начала календарного года";
        public static string DebtorTypeBaseAggregate = "Отчет по приросту ДЗ по категории \"Население\" сводный по месяцам";

        /// <summary>
        /// Receivables titles: general, structure by periods, with off-balance items, by debt type,
        /// and employee debt in plain and comparative forms.
        /// </summary>
        public static string DebtorReport = "Отчет о дебиторской задолженности";
        public static string DebtorStructureReport = "Структура дебиторской задолженности по периодам (сводная).";
        public static string DebtorReportWithOffBalance = "Отчет о дебиторской задолженности (с забалансом)";
        public static string DebtorTypeReport = "Отчет по Типам деб. задолженности (по оборотке)";
        public static string DebtorEmployees = "Отчет по задолженности работников КГУП";
        public static string DebtorEmployeesAgr = "Отчет по задолженности работников КГУП (сравнительный по ТР)";
        public static string DebtorEmployeesAgrAddress = "Отчет по задолженности работников КГУП (сравнительный)";
        public static string ManagerCompanyConsumptionOdn = "Отчет по УК, в разрезе ОДН услуг (потребление)";

        public static string ServicesAvailabilityByHeatregion = "Отчет по наличию услуг по ТР(УК), Приложение №1"; 
        public static string ServicesAvailabilityByAccount = "Отчет по наличию услуг по Лицевым";
        public static string ServicesAvailabilityManageCompanyDebt = "Ведомость задолженности по услугам для УК";

        /// <summary>
        /// Titles for the cumulative collection level, conscientious payers, charges by quotas
        /// (plain, with an increasing factor, and citizen count) and current-period recalculations
        /// by month.
        /// </summary>
        public static string PaymentAccumulation = "Накопительный отчёт об уровне сборов платежей";
        public static string HonestAccountByPayment = "Добросовестные плательщики";
        public static string ChargeByQuotas = "Отчет о начислении по нормативам";
        public static string ChargeByQuotasIncreasingFactor = "Отчет о начислении по нормативам с учетом пов. коэффициента";
        public static string ChargeByQuotasRegistration = "Отчет о количестве граждан";
        public static string CurrentYearRecalc4Month = "Перерасчеты текущего периода: расшифровка по месяцам";
        public static string CurrentYearRecalc4MonthExceed = "Перерасчеты текущего периода: расшифровка по месяцам, превышения";
        
        /// <summary>
        /// Titles for the detailed and summary reports of user actions.
        /// </summary>
        public static string GetUsersOperations = "Отчет о действиях пользователей";
        public static string GetUsersOperationsAgregate = "Отчет о действиях пользователей(сводный)";

        #endregion
    }
}
