namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    /// <summary>
    /// Сервис "Банковский блок"
    /// </summary>
    public interface IBankService :IBasePrometheusService
    {
        #region PaymentWayMethods
        /// <summary>
        /// Возвращает коллекцию Способов оплаты
        /// </summary>
        ReadOnlyCollection<PaymentWay> PaymentWays { get; }

        /// <summary>
        /// Возвращает Способ оплаты по Id
        /// </summary>
        /// <param name="id">Id Способа оплаты</param>
        PaymentWay GetPaymentWay(long id);

        /// <summary>
        /// Сохраняет Способ оплаты
        /// </summary>
        /// <param name="paymentWay">Способ оплаты</param>
        /// <returns> Возвращает сообщение об ошибке или пустую строку </returns>
        string SavePaymentWay(PaymentWay paymentWay);

        /// <summary>
        /// Удаляет Способ оплаты
        /// </summary>
        /// <param name="paymentWay"> Способ оплаты</param>
        string DeletePaymentWay(PaymentWay paymentWay);

        /// <summary>
        /// Возвращает SelfBankPaymentWay_Id
        /// </summary>
        long GetSbPaymentWayId();
        #endregion

        #region PaymentMethods
        /// <summary>
        /// Возвращает коллекцию начислений в группе
        /// </summary>
        ReadOnlyCollection<Payment> GetPayments(PaymentGroup group);

        /// <summary>
        /// Возвращает коллекцию начислений в реестре
        /// </summary>
        /// <param name="register">Реестр начислений</param>
        /// <returns>Список начислений</returns>
        ReadOnlyCollection<Payment> GetPayments(PaymentRegister register);

        /// <summary> Возвращаает коллекцию начислений в реестре  </summary>
        /// <param name="transactionRegisterId">id реестра начислений</param>
        ReadOnlyCollection<Payment> GetPayments(long transactionRegisterId);

        /// <summary>
        /// Загружает зависимости начисления
        /// </summary>
        /// <param name="payment">Начисление</param>
        void LoadDependency(Payment payment);
        #endregion

        #region PaymentGroupMethods
        /// <summary>
        /// Возвращает группу начислений по id
        /// </summary>
        /// <param name="id">id группы</param>
        PaymentGroup GetPaymentGroup(long id);

        /// <summary>
        /// Получает группу начислений
        /// </summary>
        /// <param name="paymentGroup">Группа начислений</param>
        void GetPaymentGroup(PaymentGroup paymentGroup);

        /// <summary>
        /// Возвращает коллекцию в зависимости от реестра
        /// </summary>
        /// <param name="transactionRegisterId">id реестра начислений</param>
        ReadOnlyCollection<PaymentGroup> GetPaymentGroups(long transactionRegisterId);

        /// <summary>
        /// Возвращает коллекцию в зависимости от реестра
        /// </summary>
        /// <param name="paymentRegister">Реестр начислений</param>
        ReadOnlyCollection<PaymentGroup> GetPaymentGroups(PaymentRegister paymentRegister);

        /// <summary>
        /// Загружает зависимости группы оплат
        /// </summary>
        /// <param name="paymentGroup">Группа оплат</param>
        void LoadDependency(PaymentGroup paymentGroup);

        /// <summary>
        /// Сохраняет группу платежей и привязывает к реестру
        /// </summary>
        /// <param name="paymentGroup">Группа платежей</param>
        /// <param name="paymentRegister"> реестр начислений</param>
        void SavePaymentGroup(PaymentGroup paymentGroup, PaymentRegister paymentRegister);
        #endregion

        #region PaymentRegister
        /// <summary>
        /// Получает Реестр начислений по Id
        /// </summary>
        /// <param name="id">Идентификатор реестра начислений</param>
        PaymentRegister GetPaymentRegister(long id);

        /// <summary> Суммарная сумма всех начислений в реестре      </summary>
        decimal GetPaymentRegisterAmount(long transactionRegisterId);

        /// <summary>
        /// Takes the same register id as GetPaymentRegisterAmount. It returns the heat region name
        /// of that register as a string rather than as a HeatRegion entity.
        /// </summary>
        string GetPaymentRegisterHeatRegionName(long transactionRegisterId);
        /// <summary>
        /// Takes a register id, like GetPaymentRegisterAmount, but is a separate call. Do not
        /// assume the two totals are equal for the same register.
        /// </summary>
        decimal GetAmountInTransaction(long transactionRegisterId);

        /// <summary>
        /// Получает Реестр начислений
        /// </summary>
        /// <param name="paymentRegister">Реестр начислений</param>
        void GetPaymentRegister(PaymentRegister paymentRegister);

        /// <summary>
        /// Загружает Реестр начислений 
        /// </summary>
        /// <param name="paymentRegister">Реестр начислений</param>
        void LoadDependency(PaymentRegister paymentRegister);

        /// <summary>
        /// Возвращает коллекцию реестров начислений
        /// </summary>
        /// <param name="periodStart">Дата выписки с</param>
        /// <param name="periodEnd"> Дата выписки по</param>
        /// <param name="paymentWay">Способ начислений</param>
        /// <param name="heatRegion">Район теплоснабжения</param>
        /// <param name="transactionRegisterNumber">Номер реестра начислений</param>
        /// <param name="transactionRegisterId">id реестра начислений</param>
        /// <returns>Возвращает коллекцию реестров начислений</returns>
        /// <remarks>
        /// periodStart, periodEnd - обязательные поля для заполнения, все остальные условия являются необязательными
        /// </remarks>
        List<PaymentRegister> GetPaymentRegisters(DateTime periodStart, DateTime periodEnd, long paymentWay, long heatRegion, int transactionRegisterNumber, long transactionRegisterId);

        /// <summary>
        /// Добавляет начисления с оплатами в БД
        /// </summary>
        /// <param name="paymentList">Список начислений</param>
        /// <param name="registerDate">Дата реестра начислений</param>
        /// <param name="regNote">Описание реестра начислений</param>
        /// <param name="paymentWayId">Способ начителения</param>
        string addPayments(List<PaymentData> paymentList
                         , DateTime registerDate
                         , string regNote
                         , long paymentWayId);

        /// <summary>
        /// Добавляет начисления с оплатами в БД
        /// По старой логики: мы получаем все данные и заного их прочитываем
        /// </summary>
        void addPayments(List<PaymentData> paymentList
                         , DateTime registerDate
                         , long transactionRegisterId);

        /// <summary>
        /// Records a uuid with its result and message against one transaction group, for the
        /// account given by its full number. The string return follows the interface's pattern of
        /// returning an error message.
        /// </summary>
        string SavePaymentOfdUuid4TransactionGroupId(string accountFullNumber
                                                   , long transactionGroupId
                                                   , Guid uuid
                                                   , string result
                                                   , string message);

        /// <summary>
        /// обертка над PaymentAddTransaction
        /// </summary>
        long addTransaction(long transactionTypeId
                          , long accountId
                          , long serviceId
                          , long serviceGroupId
                          , long transactionRegisterId
                          , long transactionGroupId
                          , long scopeId
                          , DateTime date
                          , decimal amount);

        /// <summary>
        /// Creates a transaction group and returns its id. Pass that id as transactionGroupId to
        /// addTransaction, so the group must exist before its transactions are added. Note the
        /// separate charge period, posting date and actual date (date_fact).
        /// </summary>
        long addTransactionGroup(long transacrionRegisterId
                               , long accountId
                               , long scopeId
                               , DateTime chargePeriod
                               , DateTime date
                               , decimal amount
                               , DateTime date_fact);

        /// <summary>
        /// По старой логики: мы получаем все данные и заного их прочитываем
        /// </summary>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        void rebuildDebitStructureByAccount(long accountId);

        /// <summary> Удаляет реестр начислений </summary>
        /// <param name="paymentRegister">реестр</param>
        void DeletePaymentRegister(PaymentRegister paymentRegister);

        #endregion

        #region PaymentDistribution
        /// <summary> Возвращает распределение суммы начислений   
        /// для вычитания данный метод нужно вызвать два раза -
        /// один раз со значением положительным а второй со отрицательным </summary>
        PaymentDistribution GetPaymentDistribution(
                                  AccountFullNumber accountFullNumber
                                , List<Service> serviceList
                                , long scopeId        
                                , DateTime chargePeriod
                                , decimal paymentAmount);


        /// <summary>
        /// Добавить начисление
        /// <param name="paymentDistribution">распределения суммы начислений для одного лицевого счета</param>
        /// <param name="paymentRegisterId">Реестр начислений куда будут привязана оплата</param>
        /// <param name="chargePeriod">Период начислений</param>
        /// <param name="paymentDate">Дата начисления</param>
        /// <param name="paymentDateFact">Фактическая дата платежа</param>
        /// </summary>
        long SavePayment(PaymentDistribution paymentDistribution
                            , long paymentRegisterId
                            , DateTime chargePeriod
                            , DateTime paymentDate
                            , DateTime paymentDateFact
                            , long onlineClosetTransactionId
                            , string qualitySurveyRating
                            , Dictionary<long, decimal> Transactions = null);



        /// <summary>
        /// Удаляет начисление
        /// </summary>
        /// <param name="id"> Идентификатор начисления</param>
        string DeletePayment(long id);
        #endregion

        #region Transactions

        /// <summary>
        /// Проверка возможности возврата ранее списанных сумм
        /// </summary>
        /// <param name="accountFullNumber">полный номер лицевого счета</param>
        /// <param name="service">услуга</param>
        /// <param name="month">месяц за услугу</param>
        /// <param name="amount">сумма</param>
        string OffbalanceReturnPossible(
            AccountFullNumber accountFullNumber
            , Service service
            , DateTime month
            , decimal amount
            , long scopeId);

        /// <summary>
        /// Проверка возможности определения баланса за период, амнистия + списания по недопоставке.
        /// </summary>
        /// <param name="accountFullNumber">полный номер лицевого счета</param>
        /// <param name="service">услуга</param>
        /// <param name="periodStart">месяц с</param>
        /// <param name="periodEnd">месяц по</param>
        /// <param name="amount">сумма</param>
        string OffbalanceWriteoffRecalcPossible(
            AccountFullNumber accountFullNumber
            , Service service
            , DateTime periodStart
            , DateTime periodEnd
            , decimal amount);



        /// <summary>
        /// Добавление списания
        /// </summary>
        /// <param name="transactionRegisterId">Идентификатор реестра начислений, в который добавляется списание</param>
        /// <param name="accountFullNumber">номер лицевого счета</param>
        /// <param name="service">услуга</param> 
        /// <param name="scopeId">change_scope_id</param>
        /// <param name="date">месяц за услугу</param>
        /// <param name="amount">сумма</param>
        string AddTransactionForOffbalanceRecalculation(
              long transactionRegisterId
            , AccountFullNumber accountFullNumber
            , Service service
            , long scopeId
            , DateTime date
            , decimal amount);


        /// <summary>
        /// Добавление транзакции (Возврат ранее списанных сумм)
        /// </summary>
        /// <param name="transactionRegisterId">Реестр начислений</param>
        /// <param name="accountFullNumber">Лицевой счет</param>
        /// <param name="service">Услуга</param>
        /// <param name="scopeId">Change_scope_id</param>
        /// <param name="date">месяц за услугу</param>
        ///<param name="amount">сумма</param> 
        string AddTransactionForOffbalanceReturnRecalculation(
              long transactionRegisterId
            , AccountFullNumber accountFullNumber
            , Service service
            , long scopeId
            , DateTime date
            , decimal amount);
        /// <summary>
        /// Добавление транзакции (Ручной перерасчет)
        /// </summary>
        /// <param name="transactionRegisterId">Реестр начислений(должен быть открыт)</param>
        /// <param name="accountId">Лицевой счет</param>
        /// <param name="serviceGroupId">Группа услуг</param>
        /// <param name="serviceId">Услуга</param>
        /// <param name="scopeId">id области действия</param>
        /// <param name="date">месяц за услугу</param>
        /// <param name="amount">сумма перерасчета</param> 
        long AddManualRecalculation(
              long transactionRegisterId
            , long accountId
            , long serviceGroupId
            , long serviceId
            , long scopeId
            , DateTime date
            , decimal amount);

        /// <summary>
        /// delete transaction by register
        /// </summary>
        /// <param name="transactionRegisterId">Реестр начислений</param> 
        void DeleteManualRecalculation(long transactionRegisterId);
        /// <param name="transactionId">id начисления</param>
        string DeleteTransaction(long transactionId);

        #endregion




        #region Субсидии
        /// <summary>
        /// Posts a subsidy payment with two amount and recalculation pairs into the given
        /// transaction register. It returns a message string instead of an id.
        /// </summary>
        string AddPaymentSocialCharge(
              long accountid
            , long transactionregisterid
            , long socialPaymentWayId
            , DateTime date
            , DateTime chargedate
            , decimal amount1
            , decimal recalculatin1
            , decimal amount2
            , decimal recalculatin2);

        /// <summary>
        /// Removes imported subsidy data selected by period start, file name and heat region
        /// together. All three narrow what is deleted.
        /// </summary>
        void DeleteObtainSubsidyMonth(
              DateTime periodStartDate
            , string  filename
            , HeatRegion heatRegion);

        /// <summary>
        /// Returns the file names of subsidy imports as an untyped DataTable. The columns are set
        /// by the implementation.
        /// </summary>
        DataTable GetSubsidyFileNames();

        /// <summary>
        /// Returns the file names of subsidy payment imports. These are kept apart from
        /// GetSubsidyFileNames and GetSubsidyChargeFileNames.
        /// </summary>
        DataTable GetSubsidyPaymentFileNames();

        /// <summary>
        /// Returns the file names of subsidy charge imports, as a separate list from the payment
        /// files.
        /// </summary>
        DataTable GetSubsidyChargeFileNames();

        /// <summary>
        /// Searches links by account number (lchet), full name and address. The limit argument caps
        /// the number of rows returned.
        /// </summary>
        DataTable GetObtainSubsidyLinkOld(
             string lchet
           , string fio
           , string address
           , int limit);

        /// <summary>
        /// Looks up detail for one subsidy row, identified by file, period, row index and the
        /// amounts read from it. accountIdFined and isFirst are passed through unchanged to the
        /// lookup.
        /// </summary>
        DataTable GetSubsidyServiceDetail(
               string fileName
           , DateTime periodStartDate
           , string lchet
           , string serviceName
           , decimal basechargeforsubsidy
           , decimal subsidy
           , decimal subsidyrecalculation
           , int rowIndex
           , string fio
           , string address
           , long accountIdFined
           , bool isFirst
           , HeatRegion heatRegion);

        /// <summary>
        /// Returns every link between an imported subsidy service and an internal service, with no
        /// filter.
        /// </summary>
        DataTable GetObtainSubsidyServiceLink();

        /// <summary>
        /// Returns the service links that are current for one heat region in the given month.
        /// </summary>
        DataTable GetOsznTeacherCurrentServiceLinks(
            HeatRegion heatregion, DateTime monthDate);

        /// <summary>
        /// Saves a link between an imported service and an internal service, identified by
        /// osznTeacherServiceLinkId. It returns a message string.
        /// </summary>
        string SaveOsznTeacherServiceLink(
            long osznTeacherServiceLinkId
            , Service obtainService
            , Service service);

        /// <summary>
        /// Deletes a link by its id and returns a message string.
        /// </summary>
        string DeleteOsznTeacherServiceLink(
           long osznTeacherServiceLinkId);

        /// <summary>
        /// Deletes one subsidy link by id. There is no return value, so failures cannot be reported
        /// through a result.
        /// </summary>
        void DeleteObtainSubsidyLink(long obtainsubsidyId);

        /// <summary>
        /// Maps an imported service, given by id and name, to an internal service id, and returns a
        /// long.
        /// </summary>
        long AddObtainSubsidyServiceLink(
              long obtainServiceId         
            , string obtainServiceName  
            , long serviceId);

        /// <summary>
        /// Takes the imported service id, not the id of the link row. Returns a long.
        /// </summary>
        long DeleteObtainSubsidyServiceLink(long obtainServiceId);

        /// <summary>
        /// The result depends on the date as well as on the account and the service.
        /// </summary>
        long GetAccountServiceSourceId(long accountId, long serviceId, DateTime date);
        #endregion
        #region OSZNFileVerification
        /// <summary>
        /// procedure names the database routine to run against the file. filedate is passed as a
        /// string, not as a DateTime.
        /// </summary>
        void OSZNFileVerification(string procedure,string filename, string filedate);

        /// <summary>
        /// Uses the same procedure, filename and filedate inputs as OSZNFileVerification, but
        /// returns the rows as a DataTable.
        /// </summary>
        DataTable OSZNFileVerificationGetData(string procedure, string filename, string filedate);
        #endregion OSZNFileVerification

        #region QualitySurveys

        /// <summary>
        /// Attaches a rating to a transaction group. SavePayment also accepts a
        /// qualitySurveyRating.
        /// </summary>
        void AddQualitySurvey(long transactionGroupId, string qualityRating);

        #endregion QualitySurveys




        #region Экспорт по банковской коллекции

       

        /// <summary>
        /// Returns the bank objects from which the requisites for the exports below are chosen.
        /// </summary>
        List<BankObject> GetListBankObject();
        /// <summary>
        /// Requisites are selected per bank object and heat region. Each export method takes one of
        /// these entries.
        /// </summary>
        List<ServiceGroupBankRequisites> GetListServiceGroupBankRequisites(BankObject bankObject, HeatRegion heatRegion);
        /// <summary>
        /// Each export returns the file content as lines of text. useImportedNumber switches which
        /// account number is written.
        /// </summary>
        IEnumerable<string> GetPrimBankExport(
            ServiceGroupBankRequisites serviceGroupBankRequisites
            , DateTime periodstart
            , bool useImportedNumber);

        /// <summary>
        /// The Sberbank export formats are separate methods, each keeping its own layout. Add a new
        /// method for a new format instead of changing an existing one.
        /// </summary>
        IEnumerable<string> GetSberBankExport201301(
              ServiceGroupBankRequisites serviceGroupBankRequisites
            , DateTime periodstart
            , bool isIncludeLastCharge
            , bool useImportedNumber);

        /// <summary>
        /// Has the same parameters as GetSberBankExport201301.
        /// </summary>
        IEnumerable<string> GetExportCharge2oorc(
              ServiceGroupBankRequisites serviceGroupBankRequisites
            , DateTime periodstart
            , bool isIncludeLastCharge
            , bool useImportedNumber);

        /// <summary>
        /// Takes a month instead of a period start, plus a flag for heating billed by suppliers.
        /// </summary>
        IEnumerable<string> GetSberBankExport201802(
              ServiceGroupBankRequisites serviceGroupBankRequisites
            , DateTime month
            , bool isIncludeLastCharge
            , bool isHeatingBySuppliers);

        /// <summary>
        /// Has the same parameters as GetSberBankExport201802 but produces a separate format.
        /// </summary>
        IEnumerable<string> GetSberBankExport202011(
              ServiceGroupBankRequisites serviceGroupBankRequisites
            , DateTime month
            , bool isIncludeLastCharge
            , bool isHeatingBySuppliers);

        /// <summary>
        /// Meter (IPU) export. It takes only the requisites, with no period.
        /// </summary>
        IEnumerable<string> GetSberBankIpuExport202001(
              ServiceGroupBankRequisites serviceGroupBankRequisites);

        /// <summary>
        /// useHeaders controls whether a header line is written.
        /// </summary>
        IEnumerable<string> GetSberBankIpuExport202005(
              ServiceGroupBankRequisites serviceGroupBankRequisites
            , bool useHeaders); 

        /// <summary>
        /// Has the same parameters as the Sberbank exports apart from isHeatingBySuppliers.
        /// </summary>
        IEnumerable<string> GetVtbExport202010(
              ServiceGroupBankRequisites serviceGroupBankRequisites
            , DateTime month
            , bool isIncludeLastCharge);
        
        /// <summary>
        /// Not tied to bank requisites or a period. Only the header flag is passed in.
        /// </summary>
        IEnumerable<string> GetCapitalRepairFundExport(
            bool useHeaders);


        #endregion

        /// <summary>
        /// Overwrites the charge period of one transaction group with setToDate.
        /// </summary>
        void UpdateChargeperiodToDate(long transactioGroupId, DateTime setToDate);

        #region SubsidyService

        /// <summary>
        /// Получить список
        /// </summary>
        List<SubsidyService> GetSubsidyServices();

        /// <summary>
        /// Удаляет
        /// </summary>
        /// <param name="subsidyService">услуга субсидии</param>
        string DeleteSubsidyService(SubsidyService subsidyService);

        /// <summary>
        /// filename is stored together with the subsidy service being added.
        /// </summary>
        string AddSubsidyService(SubsidyService subsidyService, string filename);
        #endregion SubsidyService

        #region Subsidy

        /// <summary>
        /// Returns a Subsidy object, which the caller should use instead of the argument it passed
        /// in.
        /// </summary>
        Subsidy AddSubsidy(Subsidy subsidy);

        /// <summary>
        /// добавляет субсидию в таблицу
        /// </summary>
        /// <returns>добавленная субсидия</returns>
        List<Subsidy> AddSubsidyList(string fileToString, string fileName, DateTime fileDate);

        /// <summary>
        /// Удаляет
        /// </summary>
        /// <param name="fileName">имя файла</param>
        string DeleteSubsidyByFile(string fileName);

        /// <summary>
        /// Получить список
        /// </summary>
        /// <param name="fileName">имя файла</param>
        List<Subsidy> GetSubsidyByFile(string fileName);

        /// <summary>
        /// Получить список
        /// </summary>
        DataTable GetSubsidyFiles();

        /// <summary>
        /// Returns an error message or an empty string, like the other string-returning save
        /// methods.
        /// </summary>
        string UpdateSubsidy(Subsidy subsidy);

        /// <summary>
        /// Selects rows by file name and file date. dateShear is a separate cutoff date.
        /// </summary>
        DataTable GetSubsidy4Export(string fileName, DateTime fileDate, DateTime dateShear);

        #endregion Subsidy

        #region 1C Exchange
        #region Service1C
        /// <summary>
        /// Lists the mappings of services for the 1C exchange.
        /// </summary>
        List<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.Service1C> GetService1C();
        string DeleteService1C(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.Service1C service1C);
        string AddService1C(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.Service1C service1C);
        #endregion
        #region CompanyObject1C
        /// <summary>
        /// Lists the mappings of company objects for the 1C exchange.
        /// </summary>
        List<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.CompanyObject1C> GetCompanyObject1C();
        string DeleteCompanyObject1C(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.CompanyObject1C companyObject1C);
        string AddCompanyObject1C(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.CompanyObject1C companyObject1C);
        #endregion

        #endregion 1C Exchange

        #region Court, PaymentWithExecutoryProcess

        /// <summary>
        /// Splits one payment under a suit across debt, duty and penalty, depending on the three
        /// flags. The groups that were created are returned through out. The bool reports success.
        /// </summary>
        bool AddPaymentWithExecutoryProcess(long transactionregistryId, DateTime paymentDate, long suitId, long physicalpersonId
                        , decimal amount
                        , bool useDebt
                        , bool useDuty
                        , bool usePenalty
                        , out List<PaymentGroup> groups);

        #endregion Court, PaymentWithExecutoryProcess

        #region AddTransaction

        /// <summary>
        /// Lists the transaction types, whose ids are used by addTransaction and
        /// GetTransactionsJournal.
        /// </summary>
        List<TransactionType> GetTransactionTypes();

        TransactionType GetTransactionType(long transactionTypeId);

        /// <summary>
        /// Lists the scopes, whose ids are passed as scopeId throughout this interface.
        /// </summary>
        List<Scope> GetScopes();

        Scope GetScope(long scopeId);

        /// <summary>
        /// ok reports whether the lookup succeeded. Check it before treating an empty list as
        /// meaning no services.
        /// </summary>
        List<Service> GetServicesByAccountId(long accountId, out bool ok);
        Service GetService(long serviceId);

        /// <summary>
        /// typeIds and scopeIds filter on several values at once. Passing null for viewMonth leaves
        /// the month unrestricted.
        /// </summary>
        List<TransactionJournal> GetTransactionsJournal(long accountId, long serviceGroupId, long[] typeIds
            , long[] scopeIds, long serviceId, DateTime? viewMonth, string groupType);

        #endregion AddTransaction

        #region ReturnTransaction

        /// <summary>
        /// Returns the receipt records for one transaction group.
        /// </summary>
        List<Payment4Ofd> GetPayment4Ofds(long transactionGroupId);
        /// <summary>
        /// ok reports whether the lookup succeeded, separately from the contents of the list.
        /// </summary>
        List<Transaction> GetGroupTransactions(long transactionGroupId, out bool ok);

        /// <summary>
        /// Shows which debts the group affects. Check ok before using the table.
        /// </summary>
        DataTable GetTransactionGroupDebtInfluences(long transactionGroupId, out bool ok);
        /// <summary>
        /// Shows which suits the group affects. Check ok before using the table.
        /// </summary>
        DataTable GetTransactionGroupSuitInfluences(long transactionGroupId, out bool ok);

        /// <summary>
        /// recipientAccountId receives the returned amounts when retMode moves them to another
        /// account. retList selects the items to return.
        /// </summary>
        bool ReturnTransactionGroup(long transactionGroupId, OperationMode retMode,
                          List<ReturnPaymentItem> retList,  string note,
                          long recipientAccountId);
        #endregion ReturnTransaction
        /// <summary>
        /// Returns the start date of debt for one service group.
        /// </summary>
        DateTime GetStartPrometheusDebt(long serviceGroupId);
        #region TransferDebtsBetweenAccounts
        /// <summary>
        /// Moves debts from oldAccountId to newAccountId as of dateTransfer. It returns a message
        /// string.
        /// </summary>
        string TransferDebtsBetweenAccounts(long oldAccountId, long newAccountId,
            DateTime dateTransfer, string noteTransfer);
        #endregion TransferDebtsBetweenAccounts

        #region TransferBetweenAccounts

        /// <summary>
        /// Lists the transactions that can be transferred for an account, as of changeDate.
        /// </summary>
        List<TransferTransaction> GetTransferTransactions(AccountFullNumber accountFullNumber, DateTime changeDate);
        /// <summary>
        /// Transfers only the transactions listed in transactionIds. The bool reports the outcome.
        /// </summary>
        bool TransferTransactions(long oldAccountId, long newAccountId, DateTime ttDate, long[] transactionIds);
        #endregion TransferBetweenAccounts

        /// <summary>
        /// Возвращает список начислений с учетом перерасчета или списания по недопоставке.
        /// </summary>
        /// <param name="filters">Параметры поиска.</param>
        /// <returns>Список начислений.</returns>
        List<ChargeWithRecalculation> GetChargeWithRecalculations(FiltersGroup filters);
    }
}
