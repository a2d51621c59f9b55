/*
 * Reads and edits program settings: database name and version, heat regions and service groups,
 * setting categories, types, values and value types, last charge dates and the documents folder.
 * Several read-only properties carry Get prefixes, and the save, delete, move and validate calls
 * return strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    public interface ISettingService
    {
        void DsUpdateAddress(FiltersGroup filtersGroup);

        string GetDataBaseVersion();

        string GetCurrentDbName();

        /// <summary>
        /// A read-only property even though it is named like a method; SetStartPrometheus is
        /// declared separately.
        /// </summary>
        DateTime GetStartPrometheus { get; }

        void SetHeatRegion(HeatRegion r);

        void SetStartPrometheus();

        string VerificationPeriodForPrometheus(DateTime periodStart, DateTime periodEnd);

        string GetFolder4Documents { get; }

        DateTime GetLastChargeDate { get; }

        string PaymentEmailRecipient { get; }

        DateTime GetLastChargeDateByHeatRegion(HeatRegion heatRegion);

        /// <summary>
        /// The parameterless overload and the ServiceGroup overload each return a single
        /// HeatRegion.
        /// </summary>
        HeatRegion GetHeatRegion();

        HeatRegion GetHeatRegion(ServiceGroup serviceGroup);

        List<HeatRegion> GetHeatRegionList();

        List<HeatRegion> GetHeatRegionsListTopAddress { get; }
        /// <summary>
        /// Получение группы услуг
        /// </summary>
        /// <param name="sourceId">идентификатор источника начислений</param>
        /// <param name="serviceGroupId">идентификатор группы услуг</param>
        /// <returns>объект класса ServiceGroup с заполненными свойствами</returns>
        ServiceGroup GetServiceGroup(long serviceGroupId, long sourceId);

        /// <summary>
        /// Получение списка групп услуг для текущего источника начислений
        /// </summary>
        /// <param name="sourceId">источник начислений</param>
        List<ServiceGroup> GetServiceGroupList(long sourceId);

        /// <summary>
        /// Takes a short setting name; GetSettingValueByDate takes the same name plus a date.
        /// </summary>
        string GetNewSettingValueInLastDateByCurrentHeatRegion(string nameShort);

        string GetSettingValueByDate(string nameShort, DateTime getDate);

        /// <summary>
        /// The arguments are source id, short name, date, then service group id, and the result is
        /// a DataTable.
        /// </summary>
        DataTable SettingValueGet(long sourceId, string nameShort, DateTime valueDate, long serviceGroupId);

        /// <summary>
        /// addressObjectLevel is an int and isAll a flag; results come as an IEnumerable, not a
        /// List.
        /// </summary>
        IEnumerable<Address> GetAddressTops(long sourceId, int addressObjectLevel, bool isAll);

        string MoveAccountsBetweenTwoAddresses(string firstAddress, string secondAddress);
        List<SettingCategory> GetSettingCategoryList();

        /// <summary>
        /// Five members here are spelled with "Seting", and callers must use that spelling as
        /// written.
        /// </summary>
        List<SettingType> GetSetingTypes(HeatRegion heatRegion, ServiceGroup serviceGroup, SettingCategory settingCategory);

        List<SettingValue> GetSetingValues(SettingType settingType);

        String SaveSetingValue(SettingValue settingValue);

        String DeleteSetingValue(SettingValue settingValue);

        List<SettingValueType> GetSetingValueTypes();

        /// <summary>
        /// Takes an address and an address object as strings plus a month, and returns a string.
        /// </summary>
        String ValidateCharge(String address, String addressObject, DateTime month);

        void LogEvents(string name, AccountFullNumber fullNumber);

        void UpdateHeatRegionList();

        /// <summary>
        /// Дата с которой разрешено вводить новые показания по квартирным приборам учета
        /// </summary>
        DateTime GetFlatCounterRegistrationDatePermit();
    }
}
