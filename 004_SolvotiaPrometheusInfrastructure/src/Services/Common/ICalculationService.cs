namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    

    /// <summary>
    /// Сервис "Расчетный блок"
    /// </summary>
    public interface ICalculationService
    {
        /// <summary> Возвращает описатель реестра начислений по его id </summary>
        /// id реестра начислений
        ChargeRegister GetChargeRegister(long id);

        /// <summary> Возвращает все реестры начислений </summary>
        List<ChargeRegister> GetChargeRegisters();

        /// <summary> Добавить реестр начислений в базу </summary>
        ChargeRegister AddChargeRegister(ChargeRegister chargeRegister, DateTime dateCreate);

        /// <summary> Получить список услуг группы услуг в рамках реестра начислений </summary>
        /// хранимая процедура charge.get_register_services
        DataTable GetChargeRegisterSerivices(ChargeRegister chargeRegister);

        /// <summary> Привязать услугу за отчетный месяц к реестру начислений </summary>
        /// хранимая процедура charge.mind_register_service
        /// <param name="chargeRegister">реестр начислений</param>
        /// <param name="service">услуга</param>
        /// <param name="actNumber">номер акта</param>
        string SaveActNumberChargeRegister(ChargeRegister chargeRegister, Service service, string actNumber);

        /// <summary> Убрать привязку услуги за отчетный месяц к реестру начислений </summary>
        /// хранимая процедура charge.unmind_register_service
        /// <param name="chargeRegister">реестр начислений</param>
        string DeleteActNumberChargeRegister(ChargeRegister chargeRegister);

        /// <summary>
        /// Creates charges in the given register for an address object or an address group.
        /// onlyElectro limits the run to electricity services.
        /// </summary>
        string AddCharge(
              long transactionRegisterId
            , string addressObject
            , string addressGroup
            , bool onlyElectro);

        /// <summary>
        /// Undoes what AddCharge does for the same register, address and onlyElectro selection,
        /// removing both the charges and the recalculations.
        /// </summary>
        string DeleteChargeAndRecalculation(
              long transactionRegisterId
            , string addressObject
            , string addressGroup
            , bool onlyElectro);

        /// <summary>
        /// Returns the calculations for a date range, narrowed by address object and object path.
        /// </summary>
        DataTable GetCalculations(
              DateTime periodStartDate
            , DateTime periodEndDate
            , string addressObject
            , string pathObject
            , bool onlyElectro);

        /// <summary>
        /// Each Validate method checks one address or address group for one month and returns the
        /// problem rows.
        /// </summary>
        DataTable ValidateOpuRegistrationEmpty(
              string address
            , string addressGroup
            , DateTime monthDate);

        DataTable ValidateOpuRegistrationSpare(
              string address
            , string addressGroup
            , DateTime monthDate);

        DataTable ValidateCalculatedQuotaRecalculationLink(
              string address
            , string addressGroup
            , DateTime monthDate);

        DataTable ValidateCalculatedHeatingSeason(
              string address
            , string addressGroup
            , DateTime monthDate);
    }
}
