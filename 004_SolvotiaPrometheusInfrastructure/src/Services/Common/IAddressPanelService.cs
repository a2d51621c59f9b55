using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Интерфейс операций для адресной панели
    /// </summary>
    public interface IAddressPanelService
    {
        #region Свойства

        /// <summary>
        /// Значение корневого адреса
        /// </summary>
        string DefaultAddress { get; }

        /// <summary>
        /// Значение корневого адреса  
        /// </summary>
        string RootAddress { get; }
        /// <summary>
        /// Значение корневой компании
        /// </summary>
        string RootCompany { get; }

        #endregion

        /// <summary>
        /// Получение адреса
        /// </summary>
        /// <param name="address">адрес текст</param>
        /// <returns>адрес объект</returns>           
        Address GetAddress(string address);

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
        /// Получение списка подчиненных адресов для указанного родителя 
        /// </summary>
        /// <param name="parent">родительский адрес</param>
        /// <returns>список подчиненных адресов</returns>
        IEnumerable<Address> GetSubAddress(String parent);

        /// <summary>
        /// Получение списка в адресного объекта по родителю
        /// </summary>
        /// <param name="parent">родительский адрес</param>
        /// <returns>список подчиненных адресов</returns>
        IEnumerable<Address> GetAddressObject(String parent);

        /// <summary>
        /// Отдает список адресов, подчиненных указанному
        /// </summary>
        /// <param name="parent">родительский адрес</param>
        /// <returns>подчиненные адреса</returns>
        IEnumerable<string> GetSubAddressObject(string parent);

        /// <summary>
        /// Отдает список адресов по родителю
        /// </summary>
        /// <param name="parent">родитель</param>
        /// <returns>список</returns>
        List<Address> GetSubAddressObject(String parent, Int64 sourceId, Boolean isAll);

        /// <summary>
        /// Отдает id источника адреса, напр. прометей или АИСТ АРМ
        /// </summary>
        /// <returns>id источника адреса</returns>
        Int64 GetSourceId();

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
        List<CompanyObjectType> GetCompanyObjectTypes();
        /// <summary>
        /// Отдает объекты компаний по типу обеъкта
        /// </summary>
        /// <param name="companyObjectType">тип объекта</param>
        /// <param name="heatRegion">регион услуг</param>
        /// <returns>список объектов</returns>
        List<CompanyObject> GetCompanyObjectByType(CompanyObjectType companyObjectType, HeatRegion heatRegion);
        /// <summary>
        /// Получение компании по адресу
        /// </summary>
        /// <param name="company">поле компания</param>
        /// <returns>компания</returns>
        CompanyObject GetCompany(string company);
    }
}
