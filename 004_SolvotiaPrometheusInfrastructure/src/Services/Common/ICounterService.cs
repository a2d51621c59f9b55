namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter;

    /// <summary>
    /// Предоставляет доступ к коллекции счетчиков, применяемых на предприятии
    /// </summary>
    public interface ICounterService
    {
        /// <summary>
        /// Получает регистрацию счетчика по id
        /// </summary>
        CounterRegistration GetCounterRegistration(long counterId);

        /// <summary>
        /// Получает детали домового счетчика
        /// </summary>
        List<HouseCounterDetail> GetHouseCounterDetail(HouseCounter counterId);

        /// <summary> Сохранить детали домового счетчика </summary>
        string SaveHouseCounterDetail(HouseCounterDetail counterDetail);

        /// <summary> Удалить детали домового счетчика </summary>
        string DeleteHouseCounterDetail(HouseCounterDetail counterDetail);

        /// <summary>
        /// Получает по id тип счетчика
        /// </summary>
        /// <param name="counterTypeId">id типа счетчика</param>
        CounterType GetCounterType(long counterTypeId);

        /// <summary>
        /// Возвращает коллекцию типов счетчиков, применяемых на предприятии
        /// </summary>
        IEnumerable<CounterType> GetCounterTypes(bool isHouseCounter);

        /// <summary>
        /// Возвращает регистрации счетчика по id
        /// </summary>
        /// <param name="counterId"> Идентификатор счетчика </param>
        IEnumerable<CounterRegistration> GetCounterRegistrations(long counterId);


        /// <summary>
        /// Все счетчики квартиры
        /// </summary>
        /// <param name="accountId">id лицевого счета</param>
        IEnumerable<FlatCounter> GetFlatCounters(long accountId);


        /// <summary>Установка прямого счетчика в квартиру .</summary>
        string AddFlatCounter(FlatCounter flatCounter, double initValue);


        /// <summary> Установка счетчика GROUP_PART </summary>
        string AddGroupPartCounter(FlatCounter groupCounter, FlatCounter partCounter);
        /// <summary>
        /// Обновляет информацию о счетчике
        /// </summary>
        /// <param name="counter">счетчик</param>
        string UpdateCounter(Counter counter);

        /// <summary>
        /// Обновляет информацию о показании счетчика
        /// </summary>
        string UpdateCounterRegistration(CounterRegistration counterRegistartion);

        /// <summary>
        /// Добавляет информацию о показании счетчика
        /// </summary>
        string AddCounterRegistration(CounterRegistration counterRegistartion);

        /// <summary>
        /// Добавляет информацию о показании счетчика
        /// </summary>
        DataTable AddCounterRegistrationWeb(List<CounterRegistrationWeb> list, string note);

        /// <summary>
        /// Удаляет запись показания счетчика
        /// </summary>
        string DeleteCounterRegistration(CounterRegistration counterRegistartion);


        /// <summary>
        /// Определяет домовые счетчики по дому и услуге
        /// </summary>
        /// <param name="address">адрес</param>
        /// <param name="serviceId">услуга  </param>
        /// <param name="isOpenCounters">По всем счетчикам или открытым </param>
        List<HouseCounter> GetHouseCountersByService(string address, long serviceId, bool isOpenCounters);

        /// <summary> Определяет индивидуальные групповые счетчики по дому и услуге </summary>
        /// <param name="address">адрес</param>
        /// <param name="serviceId">услуга  </param>
        List<FlatCounter> GetGroupBaseCounters(string address, long serviceId);

        /// <summary> Определяет индивидуальные частичные счетчики по дому и услуге </summary>
        /// <param name="baseCounter">Базовый счетчик</param>
        List<FlatCounter> GetGroupPartCounters(FlatCounter baseCounter);

        /// <summary> Определяет домовые счетчики по дому и услуге </summary>
        /// <param name="houseServiceId">id cвязки адреса и услуги  </param>
        HouseCounter GetHouseCounterByHouseServiceId(long houseServiceId);

        /// <summary>
        /// Обновляет домовой счетчик выбранной планировки 
        /// </summary>
        /// <param name="houseCounter">счетчик домовой</param>
        string UpdateHouseCounter(HouseCounter houseCounter);

        /// <summary>
        /// Добавляет домовой счетчик
        /// </summary>
        /// <param name="address">адрес</param>
        /// <param name="service">услуга</param>
        /// <param name="counter">счетчик</param>
        /// <param name="initValue">начальное показание</param>
        string AddHouseCounter(string address, Service service, Counter counter, double initValue);

        /// <summary>
        /// Проверка добавления показания счетчика
        ///- Контроль на кол-во знаков
        ///- Контроль превышение максимально возможного значения 
        /// </summary>
        /// <param name="counterId">id счетчика</param>
        /// <param name="value">Добавляемое значение</param>
        /// <param name="factor">кэффициент</param>
        string VerifyCounterRegistrationValue(long counterId, decimal value, int factor);

        /// <summary> Делает по id недействующей запись об квартирном счетчике </summary>
        /// <param name="flatCounterId">id записи об квартирном счетчике</param>
        DataTable DeleteFlatCounter(long flatCounterId);


        /// <summary>
        /// Делает по id недействующей запись об домовом счетчике 
        /// </summary>
        /// <param name="houseServiceId">id cвязки адреса и услуги</param>
        IEnumerable<string> DeleteHouseCounter(long houseServiceId);

        /// <summary> Закрытие индивидуального счетчика     </summary>
        long CloseFlatCounter(FlatCounter flatCounter, DateTime dateClose);

        /// <summary>
        /// When onlyAnalyse is true, the call only analyses from startDate without applying
        /// changes. The string carries the result.
        /// </summary>
        string UpdateQuotatypeByHouseCounter(
             HouseCounter houseCounter
           , DateTime startDate
           , bool onlyAnalyse);


        #region OpenHeatCalculate

        /// <summary>
        /// Takes an installation and a house counter and returns the installation that is loaded.
        /// </summary>
        CounterInstallation GetCounterInstallation(
              CounterInstallation counterInstallation
            , HouseCounter houseCounter);

        /// <summary>
        /// Returns the detail rows of one installation.
        /// </summary>
        List<CounterInstallationDetail> GetCounterInstallationDetail(
            CounterInstallation counterInstallation);

        /// <summary>
        /// Returns an error message or an empty string.
        /// </summary>
        string SaveCounterInstallation(
            CounterInstallation counterInstallation);

        /// <summary>
        /// Deletes the installation and returns a message string.
        /// </summary>
        string DeleteCounterInstallation(
            CounterInstallation counterInstallation);

        /// <summary>
        /// Runs the calculation for the installation. Its result can be removed per month with
        /// DeleteCalculateCounterInstallation.
        /// </summary>
        string CalculateCounterInstallation(
            CounterInstallation counterInstallation);

        /// <summary>
        /// Removes only the calculation for the given month.
        /// </summary>
        string DeleteCalculateCounterInstallation(
              CounterInstallation counterInstallation
            , DateTime month);

        /// <summary>
        /// Replaces the extra amount on one installation detail row with the given amount.
        /// </summary>
        string ChangeAmountExtra2CounterInstallationCharge(
              CounterInstallationDetail counterInstallationDetail
            , decimal amount);


        /// <summary>
        /// The address is passed as a string and the service as an id. The new period starts at
        /// value.
        /// </summary>
        string AddNewInitialPeriod(string addPeriodsAddress, long addPeriodsService, DateTime value);
        #endregion OpenHeatCalculate

        /// <summary>
        /// Tells the caller whether the interactive option can be set for this house counter.
        /// </summary>
        bool GetCanCheckInteractiveSet(long houseCounterId);
        #region OpenHeatCalculate
        /// <summary>
        /// Runs the calculation for one house counter and returns a message string.
        /// </summary>
        string OpenHeatCalculate(HouseCounter houseCounter);
        /// <summary>
        /// Returns the calculation for each account, filtered by the given filters group.
        /// </summary>
        DataTable GetCalculation4OpenHeatByAccount(FiltersGroup filtersGroup);
        /// <summary>
        /// Uses the same filters as the per-account call, but returns a string instead of a table.
        /// </summary>
        string GetCalculation4OpenHeatByHouse(FiltersGroup filtersGroup);
        #endregion OpenHeatCalculate
    }
}
