using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Audit;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Реопределение для всех лицевых счетов
    /// </summary>
    public interface IAccountService
    {
        /// <summary>
        /// Получение данных об периодах лицевого счета
        /// 
        /// </summary>
        /// <param name="id">лицевой счет</param>
        /// <returns>периоды лицевого счета</returns>
        List<AccountPeriod> GetAccountPeriods(Int64 id);
        /// <summary>
        /// Получение лицевого счета 
        /// 
        /// </summary>
        /// <param name="id">идентификатор лицевого счета</param>
        /// <returns>лицевой счет или null</returns>
        Account GetAccountById(Int64 id);

        /// <summary>
        /// Получение лицевого счета 
        /// 
        /// </summary>
        /// <param name="account">лицевого счета исходные данные</param>
        /// <returns>полный лицевой счет или null</returns>
        Account GetAccount(Account account);

        /// <summary>
        /// Получение списка периодов лицевого счета 
        /// 
        /// </summary>
        /// <param name="account">лицевой счет</param>
        void FillAccountPeriodsForAccount(Account account);

        /// <summary>
        /// Отдает дату проводки периода лицвого счета
        /// </summary>
        /// <param name="accountPeriod">лицевой счет</param>        
        /// <returns>дата проводки</returns>
        DateTime GetTransactionRegisterDateAccountPeriod(AccountPeriod accountPeriod);

        /// <summary>
        /// Получение акта перерасчёта по его id
        /// </summary>
        /// <param name="id">id акта перерасчёта</param>
        /// <returns></returns>
        RecalculationAct GetRecalculationFactorActById(Int64 id);

        /// <summary>
        /// Получение адресного пространства для акта
        /// </summary>
        /// <param name="recalculationAct">акт перерасчётов</param>
        void FillRecalculationActByAddressObjects(RecalculationAct recalculationAct);

        #region Регистрация

        /// <summary>
        /// Получение видов регистраций
        /// </summary>
        /// <returns>список видов регистраций</returns>
        IEnumerable<RegistrationType> GetRegistrationTypes();

        /// <summary>
        /// Возвращает тип регистрации по его идентификатору
        /// </summary>
        /// <param name="registrationTypeId">Идентификатор типа регистрации</param>
        /// <returns>тип регистрации</returns>        
        RegistrationType GetRegistrationTypeById(Int64 registrationTypeId);

        /// <summary>
        /// добавление регистрации ( расширенный вариант)
        /// </summary>
        /// <param name="registration">регистрация</param>
        /// <returns>сообщения о операции добавления</returns>
        DataTable AddRegistration(Registration registration);

        /// <summary>
        /// обновление регистрации (расширенный вариант)
        /// </summary>
        /// <param name="registration">регистрация</param>
        /// <returns>сообщения о операции обновления</returns>
        DataTable UpdateRegistration(Registration registration);

        /// <summary>
        /// удаление регистрации
        /// </summary>
        /// <param name="registration">регистрация</param>
        /// <returns>сообщения о операции удаления</returns>
        string DeleteRegistration(Registration registration);

        /// <summary>
        /// Закритие всех открытых регистрации (снять с регся) физ лица, который умер.
        /// </summary>
        /// <param name="physicalPerson">физ лицо</param>
        /// <param name="deathDate">дата смерти</param>
        /// <param name="savedDocument">сохраненный документ, без даты</param>        
        /// <returns>сообщение о операции</returns>
        DataTable CloseRegistration4Death(PhysicalPerson physicalPerson, DateTime deathDate, DocumentPeriod savedDocument);
        #endregion

        #region Состояние услуг

        /// <summary>
        /// Получение списка состояний для услуг
        /// </summary>
        /// <param name="filtersGroup">фильтра для услуг</param>
        /// <param name="forAdd">для добавления</param>
        /// <returns>список состояний для услуг</returns>        
        List<AccountServicePeriod> GetAccountServiceStatus(FiltersGroup filtersGroup, Boolean forAdd); 
        
        #endregion

        #region Формы собственности

        /// <summary>
        /// Получение списка форм собственности
        /// </summary>
        /// <returns>список форм собственности</returns>
        IEnumerable<OwnershipForm> GetOwnershipForms();

        /// <summary>
        /// Получение пдля указанного Id формы собственности 
        /// </summary>
        /// <param name="id">Id формы собственности</param>
        /// <returns>форма собственности</returns>
        OwnershipForm GetOwnershipForm(long id);

        #endregion

        /// <summary>
        /// Получение id лицевого счета по фио и номеру
        /// </summary>                
        /// <param name="fullNumber">полный номер лицевого счета</param>
        /// <param name="importednumber">импортированный номер</param>
        /// <param name="fio">ФИО</param>
        /// <returns>id счета или 0</returns>
        Int64 GetAccountIdByNumberFio(String fullNumber, String importednumber, String fio);

        /// <summary>
        /// Получение детальной информации по услугам лицевого счете
        /// </summary>
        /// <param name="account">лицевой счет</param>
        void FillAccountServiceDetailsForAccount(Account account);

        /// <summary>
        /// Удаление периода услуги
        /// </summary>
        /// <param name="accountServicePeriodId">id периода услуги для удаления</param>
        /// <returns>сообщение</returns>
        string DeleteAccountServicePeriod(Int64 accountServicePeriodId);

        /// <summary>
        /// Удаление периода удобства
        /// </summary>
        /// <param name="accountUtility">удобство лицевого счета</param>
        /// <returns>сообщение</returns>
        string DeleteAccountUtilityPeriod(AccountUtility accountUtility);

        /// <summary>
        /// Удаление лицевого счета
        /// </summary>
        /// <param name="accountId">id лицевого счета для удаления</param>
        void DeleteAccount(Int64 accountId);

        /// <summary>
        /// Сохранение периода ШК с указанием состояния
        /// - открытие/закрытие
        /// </summary>
        /// <param name="accountServicePeriod">период ШК</param>
        /// <returns>сообщение</returns>
        string UpdateAccountServicePeriod(AccountServicePeriod accountServicePeriod);

        /// <summary>
        /// Получение списка зарегистрированных физических лиц для лицевого счета
        /// </summary>
        /// <param name="accountId">id лицевого счета</param>
        /// <returns>список регистраций</returns>
        IEnumerable<Registration> GetRegisteredPhysiscalPersons(long accountId);

        /// <summary>
        /// Сохранение регистрации
        /// </summary>
        /// <param name="registration">регистрация</param>        
        void SaveRegistration(Registration registration);

        /// <summary>
        /// Получение списка деталей услуги по лицеовму счету по услуге
        /// </summary>
        /// <param name="accountId">id лицевого счета</param>
        /// <param name="accountServicePeriodId">id периода услуги</param>
        /// <returns>список деталей услуги</returns>
        IEnumerable<AccountServicePeriod> GetAccountServiceDetails(long accountId, long accountServicePeriodId);

        /// <summary>
        /// Получение истории периода для услуги
        /// </summary>
        /// <param name="servicePeriod">период услуги</param>
        /// <returns></returns>
        List<AuditPeriodHistory> GetPeriodHistoryAccountService(AccountServicePeriod servicePeriod);

        /// <summary>
        /// Получение истории для площади
        /// </summary>
        /// <param name="accountFullNumber">полный номер лицевого счета</param>
        /// <returns></returns>
        List<AuditPeriodHistory> GetPeriodHistoryAccountSquare(AccountFullNumber accountFullNumber);

        /// <summary>
        /// Получение истории для произвольного параметра адреса
        /// </summary>
        /// <param name="address">адрес</param>
        /// <returns></returns>
        List<AuditPeriodHistory> GetPeriodHistoryAddressParameter(Address address); 

        /// <summary>
        /// Получение списка идентификаторов ШК услуг для лицевого счета (без учета периодов)
        /// </summary>
        /// <param name="accountId">лицевой счет</param>
        /// <returns>список ШК услуг</returns>
        List<Int64> GetServiceIdList4Account(long accountId);

        #region Отчет агрегации

        /// <summary>
        /// Returns the report as plain lines of text for one account and one service over the range
        /// from datastart to dataend. The interface does not order the two dates, so callers should
        /// pass them in the intended order themselves.
        /// </summary>
        List<string> GetAggReport(Account account, Service service, DateTime datastart, DateTime dataend);
        /// <summary>
        /// Deletes one account period by its id and returns an Int64 result rather than a message
        /// string. This differs from the other delete methods in this interface that return text,
        /// so callers must read the number, not a message.
        /// </summary>
        Int64 DeleteAccountPeriod(Int64 accountPeriodId); 
        #endregion

        /// <summary>
        /// Получение списка лицевых счетов для указанных физ лиц
        /// </summary>
        /// <param name="person">физ лицо</param>
        /// <returns>список лицевых счетов</returns>
        IEnumerable<Registration> GetRegistrationsByPhysicalPerson(PhysicalPerson person);

        /// <summary>
        /// Возвращает список всех Объёмов административного строения
        /// </summary>
        /// <returns>Список сфер</returns>
        IEnumerable<Scope> GetScopes();

        /// <summary>
        /// Возвращает сферу по её ид
        /// </summary>
        /// <param name="scopeId">Ид сферы</param>
        /// <returns>Сфера</returns>
        Scope GetScopeById(Int64 scopeId);

        /// <summary>
        /// Произвести смену плательщика существующего лицевого счета
        /// </summary>
        /// <param name="oldaccountid">старый лицевой счет</param>
        /// <param name="physicalpersonid">новый плательщик</param>
        /// <param name="square">общая площадь</param>
        /// <param name="livingSquare">жилая площадь</param>
        /// <param name="datestart">дата смены</param>
        /// <param name="note">причина смены</param>
        /// <param name="registrationIds">Идентификаторы регистрации</param>
        /// <param name="document">документ</param>
        /// <returns>Id созданного лицевого счета или -1</returns>
        long ChangeAccountPerson(long oldaccountid, long physicalpersonid, decimal square, decimal livingSquare, DateTime datestart, string note, long[] registrationIds, DocumentPeriod document);

        /// <summary>
        /// Выполняет отменить смену плательщика существующего лицевого счета
        /// </summary>
        /// <param name="accountId">лицевой сделать которого необходимо сделать активным</param>
        /// <param name="date">дату</param>
        /// <returns>сообщение о операции</returns>
        string RollbackChangeAccountPerson(long accountId, DateTime date);

        /// <summary>
        /// Выполнить закрытие лицевого счета
        /// </summary>
        /// <param name="accountId">лицевой счет</param>
        /// <param name="date">дата закрытия</param>
        string CloseAccount(long accountId, DateTime date);

        /// <summary>
        /// Метод добавления ЛС
        /// </summary>
        /// <param name="account">ЛС</param>
        /// <param name="accountPeriod">период ЛС</param>        
        /// <returns>сообщение</returns>
        string AddAccount(Account account, AccountPeriod accountPeriod);

        /// <summary>
        /// Метод обновления ссылки плательщика на реального
        /// </summary>
        /// <param name="accountid">лицевой счет</param>
        /// <param name="oldPhysicalPersonId">старый id плательщика</param>
        /// <param name="newPhysicalPersonId">новый id плательщика</param>
        void UpdateAccountPhysicalPerson(Int64 accountid, Int64 oldPhysicalPersonId, Int64 newPhysicalPersonId);

        /// <summary>
        /// Обновить ссылку на параметр "Физздасть"
        /// </summary>
        /// <param name="accountid">лицевой счет</param>
        /// <param name="isPhysicalPerson">Признак наличия ЛС в выборке физ лиц</param>        
        void UpdateAccountIsPhysicalPerson(Int64 accountid, Boolean isPhysicalPerson);

        /// <summary>
        /// Обновить ссылку на способ начисления социальной нормы и выполнить перерасчет
        /// </summary>
        /// <param name="accountId">лицевой счет</param>
        /// <param name="dateChange">дата изменения</param>
        /// <param name="socialPaymentWay">способ начисления</param>
        string UpdateAccountSocialPaymentWay(Int64 accountId, DateTime dateChange, Int64 socialPaymentWay);

        /// <summary>
        /// Отдает все существующие лицевые счета
        /// </summary>
        /// <returns>лицевые счета</returns>
        IEnumerable<Account> GetAccounts();

        /// <summary>
        /// Получение списка ЛС по адресу на дату
        /// </summary>
        /// <param name="address">адрес</param>
        /// <param name="addressGroup">группа</param>
        /// <param name="date">дата</param>
        /// <returns>список ЛС</returns>
        List<FlatLodger> GetAccountsByAddressObject(Address address, CompanyObject addressGroup, DateTime date);

        /// <summary>
        /// Получить список возможных ошибок при смене ЛС
        /// </summary>
        /// <param name="accountId">лицево счет</param>
        /// <param name="dateChange">дата смены</param>
        /// <returns>ошибки</returns>
        IEnumerable<string> GetErrorsChangeAccountPersonPossible(long accountId, DateTime dateChange);

        /// <summary>
        /// Получить действующие услуги по ЛС
        /// </summary>
        /// <param name="accountId">0 лс</param>
        /// <returns>данные</returns>
        DataTable GetActiveService4Account(Int64 accountId);

        /// <summary>
        /// Перстроить долговую структуру уже после загрузки периодов
        /// </summary>
        /// <param name="accountId">ид ЛС</param>
        void RebuildDebitStructure(long accountId);

        /// <summary>
        /// Обновить долговую структуру
        /// </summary>
        /// <param name="accountFullNumber">лицевая модель</param>
        void UpdateDebitStructure(AccountFullNumber accountFullNumber);

        /// <summary>
        /// Получение форм собственности
        /// </summary>
        /// <param name="accountFullNumber">лицевый счет</param>
        /// <returns>список</returns>
        List<AccountOwnershipformPeriod> GetAccountOwnershipformPeriods(AccountFullNumber accountFullNumber);

        /// <summary>
        /// Добавить период формы собственности для ЛС
        /// </summary>
        /// <param name="period">период</param>
        /// <returns>сообщение о операции</returns>
        string AddAccountOwnershipformPeriod(AccountOwnershipformPeriod period);

        /// <summary>
        /// Удалить период формы собственности для ЛС
        /// </summary>
        /// <param name="period">период</param>
        /// <returns>сообщение о операции</returns>
        string DeleteAccountOwnershipformPeriod(AccountOwnershipformPeriod period);

        /// <summary>
        /// Получение списка дополнительных параметров
        /// </summary>
        /// <returns>список параметров</returns>
        List<AccountAdditionalParameter> GetAccountAdditionalParameters();

        /// <summary>
        /// Получение списка значений дополнительных параметров
        /// </summary>
        /// <param name="accountFullNumber">лицевой счет</param>
        /// <returns>список значений</returns>
        List<AccountAdditionalValue> GetAccountAdditionalValues(AccountFullNumber accountFullNumber);

        /// <summary>
        /// Добавить значение для дополнительного параметра ЛС
        /// </summary>
        /// <param name="additionalValue">дополнительный параметр</param>
        /// <returns>сообщение о операции</returns>
        string AddAccountAdditionalValue(AccountAdditionalValue additionalValue);

        /// <summary>
        /// Удалить значение для дополнительного параметра ЛС
        /// </summary>
        /// <param name="additionalValue">дополнительный параметр</param>
        /// <returns>сообщение о операции</returns>
        string DeleteAccountAdditionalValue(AccountAdditionalValue additionalValue);

        /// <summary>
        /// Получение перечня услуг лицевого счета с объемами по типам
        /// </summary>
        /// <param name="accountId">идентификатор лицевого счета</param>
        /// <param name="serviceGroupId">Id группы услуг</param>        
        /// <returns>список ШК по л.сч.</returns>
        DataTable GetVolumeServiceList(Int64 accountId, Int64 serviceGroupId);
        
        /// <summary>
        /// Получение списка объемов потребления
        /// </summary>
        /// <param name="accountId">идентификатор лицевого счета</param>
        /// <param name="serviceId">ШК усуги</param>
        /// <param name="serviceGroupId">id группы услуг</param>
        /// <returns>список объемов по типам</returns>
        IEnumerable<ServiceUsageVolume> GetServiceUsageVolumes(Int64 accountId, Int64 serviceId, Int64 serviceGroupId);

        /// <summary>
        /// Метод добавления объема услуги
        /// </summary>
        /// <param name="serviceUsageVolume">объём услуги</param>
        /// <param name="transactionRegister">транзакция</param>        
        ServiceUsageVolume AddServiceUsageVolume(ServiceUsageVolume serviceUsageVolume, Int64 transactionRegister);

        /// <summary>
        /// Метод обновления объема услуги
        /// </summary>
        /// <param name="serviceUsageVolume">объём услуги</param>
        /// <param name="transactionRegister">транзакция</param>
        ServiceUsageVolume UpdateServiceUsageVolume(ServiceUsageVolume serviceUsageVolume, Int64 transactionRegister);

        /// <summary>
        /// Метод удаления объема услуги
        /// </summary>
        /// <param name="serviceUsageVolume">объём услуги</param>        
        /// <returns>1 - удачно, 0 - неудачно</returns>
        Int64 DeleteServiceUsageVolume(ServiceUsageVolume serviceUsageVolume);

        #region ApartmentOwners
        
        /// <summary>
        /// Список всех собственников по адресу аккаунта
        /// </summary>
        /// <param name="ownId">id собствнника исключаемого из списка</param>
        /// <param name="account">аккаунт</param>
        /// <param name="physicalpersonId">Физ личо</param>
        /// <param name="ppService">физическому лицу </param>
        /// <param name="dcService">сервис документам</param>
        /// <param name="stService">сервис настроек</param>
        /// <returns>список собственников</returns>
        List<ApartmentOwner> ApartmentOwnersGet(Int64 ownId, AccountFullNumber account, Int64 physicalpersonId, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService);

        /// <summary>
        /// Список всех собственников по адресу аккаунта
        /// </summary>
        /// <param name="account">аккаунт</param>
        /// <param name="ppService">физическому лицу </param>
        /// <param name="dcService">сервис документам</param>
        /// <param name="stService">сервис настроек</param>
        /// <returns>список собственников</returns>
        List<ApartmentOwner> ApartmentOwnersGet(AccountFullNumber account, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService);

        /// <summary>
        /// Собственника квартиры
        /// </summary>
        /// <param name="ownId">id собстевника</param>
        /// <param name="ppService">физическому лицу </param>
        /// <param name="dcService">сервис документам</param>
        /// <param name="stService">сервис настроек</param>
        /// <returns>Собственник квартиры</returns>
        ApartmentOwner ApartmentOwnerGet(Int64 ownId, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService);

        /// <summary>
        /// Список собственных квартир для lightComboBox
        /// </summary>
        /// <param name="physicalpersonId">id собстевника</param>
        /// <param name="ppService">физическому лицу </param>
        /// <param name="dcService">сервис документам</param>
        /// <param name="stService">сервис настроек</param>
        /// <returns>Список собственных квартир</returns>
        List<ApartmentOwner> ApartmentsGetByOwner(Int64 physicalpersonId, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService );

        /// <summary>
        /// Сохранение документа для собственности
        /// </summary>
        /// <param name="dcService">сервис по документам</param>
        /// <param name="stService">сервис по настройкам</param>
        /// <param name="document">документ для собственности</param>
        /// <returns>примененный документ для собственности</returns>
        DocumentPeriod ApartmentOwnerDocumentApply(IDocumentService dcService, ISettingService stService, DocumentPeriod document);

        /// <summary>
        /// Добавление/Модификация собственности
        /// </summary>
        /// <param name="apartmentOwner">собственность</param>        
        /// <param name="ppService">физическому лицу </param>
        /// <param name="dcService">сервис по документам</param>
        /// <param name="stService">сервис по настройкам</param>
        /// <returns></returns>
        ApartmentOwner ApartmentOwnerApply(ApartmentOwner apartmentOwner, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService);

        /// <summary>
        ///  Удаление собственности
        /// </summary>
        /// <param name="ownerId">собственность</param>
        bool ApartmentOwnerDrop(Int64 ownerId);

        /// <summary>
        /// Сушествует ли собственность
        /// </summary>
        /// <param name="startDate">дата начала</param>
        /// <param name="endDate">Дата окончания</param>
        /// <param name="accountId">Ид ЛС</param>
        /// <param name="physicalpersonId">Физ лицо</param>
        /// <returns>true- существует, false- еще нет</returns>
        Boolean ApartmentOwnerExists(DateTime startDate, DateTime? endDate, Int64 accountId = -1, Int64 physicalpersonId = -1);


        /// <summary> 
        /// Верификация владевльцев
        /// </summary>
        /// <param name="lOwners">Владельцы</param>
        /// <returns>сообшение об ошибках</returns>
        string ApartmentOwnersVerifi(List<ApartmentOwnerSmall> lOwners);
        #endregion
        
        #region Guardianship

        /// <summary>
        /// Список опек
        /// </summary>
        /// <param name="physicalpersonId">Физ лицо</param>
        /// <param name="ppService">физическому лицу </param>
        /// <param name="actualyDay">Актульность данных на определенный день</param>
        /// <param name="onlyCustody"> только опека </param>
        /// <returns>Список опек</returns>
        List<PhysicalpersonGuardianship> GuardianshipGet(Int64 physicalpersonId, IPhysicalPersonService ppService,  DateTime? actualyDay = null, Boolean onlyCustody = false );

        /// <summary>
        ///  Удаление опеки
        /// </summary>
        /// <param name="guardId">опека</param>
        bool GuardianshipDrop(Int64 guardId);

        /// <summary>
        /// Добавление/Модификация опеки
        /// </summary>
        /// <param name="physicalpersonId">id физ лица</param>
        /// <param name="item">опека</param>        
        /// <param name="ppService">физическому лицу </param>
        /// <param name="ok">результат работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns></returns>        
        PhysicalpersonGuardianship GuardianshipApply(Int64 physicalpersonId, PhysicalpersonGuardianship item, IPhysicalPersonService ppService, out bool ok);

        #endregion
        /// <summary>
        /// Returns ownerships for one physical person as an untyped DataTable, so callers read
        /// columns by name. useAll defaults to false, so a call that omits it gets the narrower
        /// set.
        /// </summary>
        DataTable OwnershipsGet(Int64 physicalpersonId, Boolean useAll = false); 
        
    }
}
