using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Интерфейс операций для адресных объектов
    /// </summary>
    public interface IAddressObjectService
    {
        #region Адреса для счетчиков ШК
        /// <summary>
        /// Получение списка адресов для указанных счетчиков ШК
        /// </summary>
        /// <param name="houseServiceId"></param>
        /// <returns></returns>
        List<HouseServiceAddress> GetAddress4HouseCounter(Int64 houseServiceId);
        /// <summary>
        /// Сохранение указанного для адреса счетчика ШК
        /// </summary>
        /// <param name="houseServiceAddress">адрес объекта для счетчика ШК</param>
        void SaveAddress4HouseCounter(HouseServiceAddress houseServiceAddress);

        /// <summary>
        /// Удаление указанной услуги по id услуги
        /// </summary>
        /// <param name="houseServiceAddress">адрес для услуги на счетчике ШК</param>
        void DeleteAddressByHouseServiceId(HouseServiceAddress houseServiceAddress); 
        #endregion

        /// <summary>
        /// Получение адреса
        /// </summary>
        /// <param name="address">адрес текст</param>
        /// <returns>адрес объект</returns>           
        Address GetAddress(String address);

        /// <summary>
        /// Получение адресного реквизита для лицевого счета
        /// </summary>
        /// <param name="accountId">идентификатор лицевого счета</param>
        /// <returns>адрес удовлетворяющий лицевому счету</returns>
        Address GetAddressByAccount(Int64 accountId);

        /// <summary>
        /// Получение адресного реквизита по "импортированному" идентификатору лицевого счета
        /// </summary>
        /// <param name="importednumber">импортированный идентификатор лицевого счета</param>
        /// <returns>адресный реквизит удовлетворяющий идентификатору лц</returns>
        Address GetAddressByImportednumber(String importednumber);

        /// <summary>
        /// Получение списка в адресного объекта
        /// </summary>
        /// <param name="parent">родительский адрес</param>
        /// <returns>список подчиненных адресов</returns>
        IEnumerable<Address> GetAddressObject(String parent);

        /// <summary>
        /// Отдает список адресов, подчиненных указанному
        /// </summary>
        /// <param name="parent">родительский адрес</param>
        /// <returns>подчиненные адреса</returns>
        IEnumerable<string> GetSubAddressObject(String parent);

        /// <summary>
        /// Отдает список адресов по родителю
        /// </summary>
        /// <param name="parent">родитель</param>
        /// <returns>список</returns>
        List<Address>GetSubAddressObject(String parent, Int64 sourceId, Boolean isAll);
        /// <summary>
        /// Отдает список адресов, подчиненных указанному 
        /// </summary>
        /// <param name="parent">родительский адрес</param>
        /// <returns>список</returns>
        List<Address> GetSubAddress(String parent);
        /// <summary>
        /// Получение адреса по идентификатору
        /// </summary>
        /// <param name="addressId">текст адреса</param>
        /// <returns>адрес</returns>
        Address GetAddressByAddressObject(string addressId);

        /// <summary>
        /// Получение полного наименования адреса по псевдониму
        /// </summary>
        /// <param name="alias">псевдоним адреса</param>
        /// <returns>полный адрес</returns>
        string GetAddressObjectByAlias(String alias, String aliasType);

        /// <summary>
        /// Добавить элемент в справочник адресов
        /// </summary>
        /// <param name="address">адрес</param>
        /// <returns>данные сохраненного адреса</returns>
        Address AddAddressObject(Address address);

        /// <summary>
        /// Получение типа объекта адреса по идентификатору
        /// </summary>        
        /// <param name="addressObjectTypeId">Идентификатор типа объекта адреса</param>
        /// <returns>тип объекта адреса</returns>
        AddressObjectType GetAddressObjectTypeById(Int64 addressObjectTypeId);

        /// <summary>
        /// Получение потомков типа объекта адреса (уровень + incrementLevel)
        /// </summary>
        /// <param name="addressObjectTypeId">id объекта адреса</param>
        /// <param name="incrementLevel">инкремент уровня</param>
        /// <returns></returns>
        List<AddressObjectType> GetAddressObjectLevelTypesOfType(Int64 addressObjectTypeId, int incrementLevel);

        /// <summary>
        /// Получение списка потомков указанного адреса, его удаление и удаление с адреса родителя
        /// </summary>
        /// <param name="address">адрес</param>
        /// <returns>список ошибок или ok</returns>
        List<ErrorObjectFromDb> DeleteAddressObject(Address address);

        /// <summary>
        /// Получение дополнительных характеристик для типа сооружения
        /// </summary>
        /// <param name="filtersGroup">набор фильтров для поиска характеристик</param>
        /// <returns>список характеристик сооружения</returns>
        List<AddressHouseDetail> GetAddressHouseDetails(FiltersGroup filtersGroup);

        /// <summary>
        /// Добавление дополнительной характеристики для типа сооружения
        /// </summary>
        /// <param name="addressHouseDetail">дополнительная характеристика</param>
        /// <returns>сообщение</returns>
        string AddAddressHouseDetail(AddressHouseDetail addressHouseDetail);

        /// <summary>
        /// Удаление дополнительной характеристики для типа сооружения
        /// </summary>
        /// <param name="addressHouseDetail">дополнительная характеристика</param>
        /// <returns>сообщение</returns>
        string DeleteAddressHouseDetail(AddressHouseDetail addressHouseDetail);

        /// <summary>
        /// Получение адреса в варианте для печати
        /// </summary>
        /// <param name="address">адрес</param>
        /// <returns>сообщение с ошибкой или ок</returns>
        string GetAddress2Print(Address address);

        /// <summary>
        /// Сохренение адреса в варианте для печати
        /// </summary>
        /// <param name="address">адрес</param>
        /// <returns>сообщение о операции</returns>
        string SaveAddress2Print(Address address);

        /// <summary>
        /// Получение типов способов управления домом
        /// </summary>
        /// <returns>список типов способа управления домом</returns>
        List<HouseAdministrationType> GetHouseAdministrationTypes();

        /// <summary>
        /// Получение типов параметров
        /// </summary>        
        /// <returns>список типов параметров</returns>
        List<AddressParameterType> GetAddressParameterTypes();

        /// <summary>
        /// Получение типа параметра по id
        /// </summary>
        /// <param name="id">id типа параметра</param>
        /// <returns>тип параметра</returns>
        AddressParameterType GetAddressParameterType(Int64 id);

        /// <summary>
        /// Получение периодов параметра для адреса и типа параметра
        /// </summary>
        /// <param name="accountId">0, нет лс</param>
        /// <param name="address">адрес</param>
        /// <param name="typeId">тип</param>
        /// <returns>список периодов</returns>
        List<AddressParameterPeriod> GetAddressParameterPeriods(Int64 accountId, String address, Int64 typeId);

        /// <summary>
        /// Сохранить период параметра
        /// </summary>
        /// <param name="period">период параметра</param>
        /// <returns>сообщение о операции</returns>
        string SaveAddressParameterPeriod(AddressParameterPeriod period);
        /// <summary>
        /// Удалить период параметра
        /// </summary>
        /// <param name="period">период параметра</param>
        /// <returns>сообщение о операции</returns>
        string DeleteAddressParameterPeriod(AddressParameterPeriod period);

        /// <summary>
        /// Отдает тип объекта УК
        /// </summary>        
        /// <returns>список типов</returns>
        List<CompanyObjectType> GetCompanyObjectTypes { get; }
        /// <summary>
        /// Отдает объекты компаний по типу обеъкта
        /// </summary>
        /// <param name="companyObjectType">тип объекта</param>
        /// <param name="heatRegion">регион услуг</param>
        /// <returns>список объектов</returns>
        List<CompanyObject> GetCompanyObjectByType(CompanyObjectType companyObjectType, HeatRegion heatRegion);
        /// <summary>
        /// Отдает список материалов
        /// </summary>
        /// <returns>список материалов</returns>
        List<MaterialType> GetMaterialType();
        /// <summary>
        /// Метод отдает список материалов
        /// </summary>
        /// <param name="isWallOfHouse">в том числе для выбора стен</param>
        /// <returns>список материалов</returns>
        List<MaterialType> GetMaterialType(bool isWallOfHouse);
    }
}
