using System               ;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Провайдер регистров [8850]
    /// </summary>
    public interface IRegisterService
    {
        /// <summary>
        /// Получение списка транзакций по заданному ключу[8850]
        /// </summary>
        /// <param name="transactionRegisterId">id записи ведомости пачки</param>
        List<Payment> GetTransactions(long transactionRegisterId);

        /// <summary>
        /// Метод для удаления всех данных реестра перерасчётов [8850]
        /// </summary>
        /// <param name="transactionRegisterId">Идентификатор реестра</param>
        void DeleteRecalculationRegister(long transactionRegisterId);

        /// <summary>
        /// Метод получения реестра [8850]
        /// </summary>
        TransactionRegister GetTransactionRegister(long id);

        /// <summary>
        /// Метод получения всех реестров по типу [8850]
        /// </summary>
        /// <param name="registerTypeId">ID типа реестра</param>
        IEnumerable<TransactionRegister> GetTransactionRegistersByType(long registerTypeId);

        /// <summary>
        /// Метод добавления дополнительного периода на услугу по лицевому счету[8850]
        /// </summary>
        /// <param name="asp">Экземпляр объекта accountServicePeriod</param>
        string AddAccountServicePeriod(AccountServicePeriod asp);

        /// <summary>
        /// Метод закрытия дополнительного периода услуги по лицевому счету[8850]
        /// </summary>
        /// <param name="asp">Экземпляр объекта accountServicePeriod</param>
        string CloseAccountServicePeriod(AccountServicePeriod asp);

        /// <summary>
        /// Метод создания перерасчета по площади на ЛС[8850]
        /// </summary>
        /// <param name="accountPeriod">Экземпляр объекта AccountPeriod</param>
        string AddRecalculationBySquare(AccountPeriod accountPeriod);

        /// <summary>
        /// Метод получения списка возможных причин перерасчёта[8850]
        /// </summary>
        List<RecalculationReason> GetRecalculationReasons();

        /// <summary>
        /// Метод удаления акта перерасчета[8850]
        /// </summary>
        /// <param name="recalculationActId">Id акта перерасчета</param>
        string DeleteRecalculationFactorAct(long recalculationActId);

        /// <summary>
        /// Метод сохранения акта перерасчета[8850]
        /// </summary>
        /// <param name="recalculationAct">Экземпляр объекта RecalculationAct</param>
        /// <param name="company">Экземпляр объекта CompanyObject</param>
        string SaveRecalculationFactorAct(RecalculationAct recalculationAct, CompanyObject company);

        /// <summary>
        /// Метод удаления адресов из акта перерасчета[8850]
        /// </summary>
        /// <param name="recalcActid">Id акта перерасчета</param>
        string DeleteAddressesFromRecalculationFactorAct(long recalcActid);

        /// <summary>
        /// Метод добавления адреса в акт перерасчета[8850]
        /// </summary>
        /// <param name="recalcActid">Id акта перерасчета</param>
        /// <param name="address">Адрес</param>
        string AddAddressToRecalculationFactorAct(long recalcActid, string address);

        /// <summary>
        /// Метод получения списка актов перерасчётов новым способом перерасчета[8850]
        /// </summary>
        /// <param name="filterByParametersGroup">Фильтр</param>
        /// <param name="act">Экземпляр объекта RecalculationAct</param>
        List<RecalculationAct> GetRecalculationFactorActs(bool filterByParametersGroup, RecalculationAct act);

        /// <summary>
        /// Метод получения причины перерасчёта[8850]
        /// </summary>
        /// <param name="id">Id причины перерасчета</param>
        RecalculationReason GetRecalculationReason(long id);

        /// <summary>
        /// Метод получения типа перерасчёта[8850]
        /// </summary>
        /// <param name="id">Id типа перерасчета</param>
        RecalculationType GetRecalculationType(long id);

        /// <summary>
        /// Метод получения списка типов перерасчётов[8850]
        /// </summary>
        List<RecalculationType> GetRecalculationTypes();

        /// <summary>
        /// Метод получения вида реестра[8850]
        /// </summary>
        /// <param name="transactionRegisterTypeId">ID вида реестра</param>
        TransactionRegisterType GetTransactionRegisterType(long transactionRegisterTypeId);

        /// <summary>
        /// Метод получения всех видов реестра[8850]
        /// </summary>
        IEnumerable<TransactionRegisterType> GetTransactionRegisterTypes();

        /// <summary>
        /// Метод получения результирующего списка перерасчетов (Применить фильтр)[8850]
        /// </summary>
        /// <param name="filterByParametersGroup">Параметры фильтра</param>
        /// <param name="heatRegion">Филиал</param>
        /// <param name="recalculationType">Тип перерасчёта</param>
        /// <param name="recalculationReason">Причина перерасчёта</param>
        /// <param name="periodStart">Месяц с</param>
        /// <param name="periodEnd">Месяц по</param>
        /// <param name="isAct">Флаг акта</param>
        /// <param name="isIndividual">Флаг индивидуальных начислений</param>
        /// <param name="isSystem">Флаг системы</param>
        /// <param name="transactionRegisterNumber">Номер реестра</param>
        /// <param name="transactionRegisterId">Id реестра(перерасчета)</param>
        List<RecalculationRegisterDetails> GetRecalculationRegisterDetailsByFilter(bool filterByParametersGroup, HeatRegion heatRegion, 
                                                   RecalculationType recalculationType, RecalculationReason recalculationReason, 
                                                   DateTime periodStart, DateTime periodEnd,
                                                   bool isAct, bool isIndividual, bool isSystem, 
                                                   int transactionRegisterNumber, long transactionRegisterId);

        /// <summary>
        /// Метод для обновления реестра При редактировании перерасчета по факту[8850]
        /// </summary>
        string UpdateRecalculationRegisterDetails(TransactionRegister register, RecalculationReason newReason);

        /// <summary>
        /// Метод для сохранения перерасчета по факту [8850]
        /// </summary>
        /// <param name="register">экземпляр объекта TransactionRegister</param>
        /// <param name="registerDetails">экземпляр объекта RecalculationRegisterDetails</param>
        long AddRecalculationManualRegister(TransactionRegister register, RecalculationRegisterDetails registerDetails);

        /// <summary>
        /// Метод для сохранения оплат[8850]
        /// </summary>
        /// <param name="paymentRegister"> Объект типа PaymentRegister</param>
        PaymentRegister SavePaymentRegister(PaymentRegister paymentRegister);

        /// <summary>
        /// Метод для сохранения оплат при надбавки/скидке[8850]
        /// </summary>
        /// <param name="paymentRegister">Объект типа PaymentRegister</param>
        /// <param name="heatRegion">Объект типа HeatRegion</param>
        string AddPaymentsForDiscountFromMileria(PaymentRegister paymentRegister, HeatRegion heatRegion);

        /// <summary>
        /// Метод для для добавления реестров[8850]
        /// </summary>
        /// <param name="paymentRegister">Объект типа PaymentRegister</param>
        string AddPaymentRegister(PaymentRegister paymentRegister);

        /// <summary>
        /// Метод для добавления реестра[8850]
        /// </summary>
        /// <param name="transactionRegisterTypeId">Id типа реестра</param>
        /// <param name="number">Номер реестра</param>
        /// <param name="date">Дата реестра</param>
        /// <param name="note">Примечание</param>
        long AddTransactionRegister(long transactionRegisterTypeId, Int32 number, DateTime date, string note);

        /// <summary>
        /// Метод для получения следующего номера реестра[8850]
        /// </summary>
        /// <param name="transactionRegisterTypeId">Id типа реестра</param>
        long GetNextTransactionRegisterNumber(long transactionRegisterTypeId);

        /// <summary>
        /// Метод удаления реестра начислений[8850]
        /// </summary>
        /// <param name="transactionRegisterId">Id реестра</param>
        /// <param name="ok">Успех ?</param>
        void DeleteChargeRegister(long transactionRegisterId, out bool ok);

        /// <summary>
        /// Метод получения платёжного поручения[8850]
        /// </summary>
        /// <param name="id">ID ПП</param>
        PaymentOrder GetPaymentOrder(long id);

        /// <summary>
        /// Метод получения платёжных поручений[8850]
        /// </summary>
        List<PaymentOrder> GetPaymentOrders(FiltersGroup filtersGroup);

        /// <summary>
        /// Метод для проверки налачисленности ЛС [8850]
        /// </summary>
        /// <param name="accountId">Первичный ключ ЛС</param>
        long GetExistsChargeHouse4Account(long accountId);

        /// <summary>
        /// Метод для добавления перерасчёта на тепловое потребление на содержание общего имущества [8850]
        /// </summary>
        string AddRecalculation4HeatYearAverage();

        /// <summary>
        /// Метод для удаления перерасчёта на тепловое потребление на содержание общего имущества [8850]
        /// </summary>
        string DeleteRecalculation4HeatYearAverage();
    }
}
