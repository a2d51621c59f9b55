namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    /// <summary>
    /// Предоставляет доступ к объектам компании
    /// </summary>
    public interface ICompanyObjectService : ICompanyPanelService
    {
        #region CompanyObjectMethods
        /// <summary>
        /// Добавляет объект компании
        /// </summary>
        /// <param name="companyObject">Объект компании</param>
        /// <returns>Возвращает сообщение об ошибке или пустую строку</returns>
        string AddCompanyObject(CompanyObject companyObject);

        /// <summary>
        /// Обновляет инфу об объекте компании
        /// </summary>
        /// <param name="companyObject">Объект компании</param>
        /// <returns>Возвращает сообщение об ошибке или пустую строку</returns>
        string UpdateCompanyObject(CompanyObject companyObject);

        /// <summary>
        /// Удаляет объект компании
        /// </summary>
        /// <param name="companyObject">Объект компании</param>
        /// <returns>Возвращает сообщение об ошибке или пустую строку</returns>
        string DeleteCompanyObject(CompanyObject companyObject);

        /// <summary>
        /// Возвращает коллекцию объектов компании по заданному типу
        /// </summary>
        List<CompanyObject> GetCompanyObjectByType(CompanyObjectType companyObjectType, HeatRegion heatRegion);

        /// <summary> Возвращает коллекцию свободных объектов компании    </summary>
        DataTable GetFreeAddress4CompanyObject(CompanyObjectType companyObjectType, HeatRegion heatRegion);

        /// <summary>
        /// Возвращает коллекцию объектов компании, рассчитанных по
        /// одному и тому же адресу
        /// </summary>
        DataTable GetDuplicateAddress4CompanyObject(CompanyObjectType companyObjectType, HeatRegion heatRegion);

        /// <summary>Производит обратную транслитерацию латинских букв в кириллицу</summary>
        string ReverseConversion(string inputString);

        /// <summary> Производит транслитерацию кириллицы латинские буквы</summary>
        /// <param name="inputString">Входная строка для конвертации</param>
        string DirectConversion(string inputString);
        #endregion CompanyObjectMethods

        #region CompanyObjectAddressLinkMethods
        /// <summary>
        /// Записывает в список все адреса, привязанные к объекту компании
        /// </summary>
        List<CompanyObjectAddressLink> GetAddressByCompanyObject(CompanyObject companyObject);

        /// <summary>
        /// Записывает в список все адреса с привязкой к нему типа объекта компании, к которому принадлежит объект компании
        /// </summary>
        List<Address> GetAddressByAdressgroup(string addressGroup, bool withFlat);

        /// <summary>
        /// Сохраняет привязку адреса к объекту компании
        /// </summary>
        string SaveCompanyObjectAddressLink(CompanyObjectAddressLink companyObjectAddressLink);

        /// <summary>
        /// Удаляет привязку адреса к объекту компании
        /// </summary>
        string DeleteCompanyObjectAddressLink(CompanyObjectAddressLink companyObjectAddressLink);
        #endregion CompanyObjectAddressLinkMethods

        #region CompanyObjectTypeMethods
        /// <summary>
        /// Возвращает коллекцию типов объектов компании
        /// </summary>
        List<CompanyObjectType> GetCompanyObjectTypes();

        /// <summary>
        /// Заполняет комбобокс типами объектов компании по фидеру
        /// </summary>
        void FillComboBoxByObjectType(ComboBox cb, string CompanyObjectTypeAlias, HeatRegion heatRegion);

        /// <summary>
        /// Заполняет список с флажками типами объектов компании по фидеру
        /// </summary>
        void FillCheckedListBoxByObjectType(CheckedListBox cb, string CompanyObjectTypeAlias, HeatRegion heatRegion);
        #endregion CompanyObjectTypeMethods

        #region AddressToCompanyObjectLink_Service
        /// <summary>
        /// Takes the company object as a string code, not as an entity.
        /// </summary>
        List<string> GetHouseListByCompanyObject(string companyObject);

        /// <summary>
        /// Saves a link between an address and a service for a company object. It returns a message
        /// string.
        /// </summary>
        string SaveCompanyObjectAddressLinkService(AddressToCompanyObjectLink_Service addressToCompanyObjectLinkService);


        /// <summary>
        /// Lists the address and service links for a company object.
        /// </summary>
        List<AddressToCompanyObjectLink_Service> GetCompanyObjectAddressLinkService(CompanyObject companyObject);


        /// <summary>
        /// Deletes one address and service link and returns a message string.
        /// </summary>
        string DeleteCompanyObjectAddressLinkService(AddressToCompanyObjectLink_Service addressToCompanyObjectLinkService);
        #endregion

    }
}
