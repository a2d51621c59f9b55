/*
 * Gathers the address, company, setting and account-number lookups a UI needs behind one
 * IUiDataSourceService object. Nearly every member is a one-line pass-through to one of four
 * injected services and returns that service's result unchanged, so behaviour, validation and
 * error handling live in those services. The only values produced here are two fixed root names, a
 * fixed setting key, and a source id taken from the heat region's Id. The class holds no state of
 * its own beyond the four service references, and those must be injected before any member that
 * uses them is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Members are grouped in regions under interface names. The property each member calls, not
    /// the region it sits in, decides which service does the work.
    /// </summary>
    public class UIDataSourceService : IUiDataSourceService 
    {
        /// <summary>
        /// Each [ServiceDependency] property is set by the CompositeUI object builder when the
        /// container creates this service. Until then it is null, and any member that uses it
        /// throws NullReferenceException.
        /// </summary>
        [ServiceDependency]
        public IAccountNumberService ServiceAccountNumber { get; set; }
        /// <summary>
        /// Serves the address lookups and address parameter periods, and also the two company
        /// object type members near the end of the class.
        /// </summary>
        [ServiceDependency]
        public IAddressObjectService ServiceAddressObject { get; set; }
        /// <summary>
        /// Used only by the company panel members: GetCompany, GetCompanyByAddress,
        /// GetCompanyObject and both GetSubCompanyObject overloads.
        /// </summary>
        [ServiceDependency]
        public ICompanyObjectService ServiceCompanyObject { get; set; }
        /// <summary>
        /// The most used dependency. Settings, heat regions, service groups, charge dates and a few
        /// address and account operations all go through it.
        /// </summary>
        [ServiceDependency]
        public ISettingService ServiceSettingService { get; set; }

        #region IPrometheusSettingService Members

        /// <summary>
        /// Read from the setting service on every access with no caching here, so two reads return
        /// whatever that service holds at each moment.
        /// </summary>
        public DateTime GetStartPrometheus
        {
            get
            {
                return ServiceSettingService.GetStartPrometheus;
            }
        }

        /// <summary>
        /// Takes no argument, so the value it records is chosen inside the setting service, not by
        /// the caller.
        /// </summary>
        public void SetStartPrometheus()
        {
            ServiceSettingService.SetStartPrometheus();
        }

        /// <summary>
        /// Returns the setting service's string for the given period unchanged; nothing here turns
        /// it into a pass or fail result, so callers interpret it themselves.
        /// </summary>
        public String VerificationPeriodForPrometheus(DateTime periodStart, DateTime periodEnd)
        {
            return ServiceSettingService.VerificationPeriodForPrometheus(periodStart, periodEnd);
        }

        public String DefaultAddress
        {
            get
            {
                // Reads the setting keyed defaultAddress through the same lookup that
                // GetNewSettingValueInLastDateByCurrentHeatRegion exposes, so passing that key
                // there gives the same value.
                return
                    ServiceSettingService.GetNewSettingValueInLastDateByCurrentHeatRegion("defaultAddress");
            }
        }

        public String GetFolder4Documents
        {
            get
            {
                return ServiceSettingService.GetFolder4Documents;
            }
        }

        public String RootAddress
        {
            // A fixed literal, not a stored setting. It does not follow SetHeatRegion or any
            // database value, so changing the root region means changing code.
            get { return "Приморский край"; }
        }

        public String RootCompany
        {
            get
            {
                // Held as a local constant and returned as is; like RootAddress it ignores
                // settings and the heat region.
                const string str = "Компания-пример";
                return str;
            }
        }


        #endregion
        #region IAddressPanelService Members

        /// <summary>
        /// Looks up one address by its string form. Whatever comes back for an unknown string is
        /// decided by the address service.
        /// </summary>
        public Address GetAddress(String address)
        {
            return ServiceAddressObject.GetAddress(address);
        }
        /// <summary>
        /// Получение адреса по идентификатору лицевого счета
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public Address GetAddressByAccount(long accountId)
        {
            return ServiceAddressObject.GetAddressByAccount(accountId);
        }

        public Address GetAddressByImportednumber(string importednumber)
        {
            return ServiceAddressObject.GetAddressByImportednumber(importednumber);
        }

        /// <summary>
        /// GetAddressObject and GetSubAddress both take a parent string but call different address
        /// service methods; this class does not relate their results.
        /// </summary>
        public IEnumerable<Address> GetAddressObject(String parent)
        {
            return ServiceAddressObject.GetAddressObject(parent);
        }

        public IEnumerable<Address> GetSubAddress(String parent)
        {
            return ServiceAddressObject.GetSubAddress(parent);
        }

        /// <summary>
        /// Although grouped with the address members, the top-level addresses come from the setting
        /// service, which receives the source id, level and isAll flag as given.
        /// </summary>
        public IEnumerable<Address> GetAddressTops(long sourceId, Int32 addressObjectLevel, bool isAll)
        {
            return ServiceSettingService.GetAddressTops(sourceId, addressObjectLevel, isAll);
        }

        /// <summary>
        /// Also served by the setting service rather than the address one; the returned string is
        /// passed through for the caller to show or test.
        /// </summary>
        public String ValidateCharge(String address, String addressObject, DateTime month)
        {
            return ServiceSettingService.ValidateCharge(address, addressObject, month);
        }

        /// <summary>
        /// This overload returns plain strings. The three-argument overload below returns a List of
        /// Address objects and also takes a source id and an isAll flag.
        /// </summary>
        public IEnumerable<string> GetSubAddressObject(String parent)
        {
            return ServiceAddressObject.GetSubAddressObject(parent);
        }

        /// <summary>
        /// Получение списка объектов адресного хранилища на сервере базы данных.
        /// </summary>
        /// <param name="parent">Родитель</param>
        /// <param name="sourceId"></param>
        /// <param name="isAll"></param>
        /// <returns></returns>
        public List<Address> GetSubAddressObject(string parent, long sourceId, bool isAll)
        {
            return ServiceAddressObject.GetSubAddressObject(parent, sourceId, isAll);
        }

        public List<AddressParameterType> GetAddressParameterTypes()
        {
            return ServiceAddressObject.GetAddressParameterTypes();
        }
        public List<HouseAdministrationType> GetHouseAdministrationTypes()
        {
            return ServiceAddressObject.GetHouseAdministrationTypes();
        }

        public AddressParameterType GetAddressParameterType(long id)
        {
            return ServiceAddressObject.GetAddressParameterType(id);
        }

        public List<AddressParameterPeriod> GetAddressParameterPeriods(long accountId, string address, long typeId)
        {
            return ServiceAddressObject.GetAddressParameterPeriods(accountId, address, typeId);
        }

        /// <summary>
        /// Save and delete both return the address service's string result, which is the only
        /// report the caller gets of how the write went.
        /// </summary>
        public string SaveAddressParameterPeriod(AddressParameterPeriod period)
        {
            return ServiceAddressObject.SaveAddressParameterPeriod(period);
        }

        public string DeleteAddressParameterPeriod(AddressParameterPeriod period)
        {
            return ServiceAddressObject.DeleteAddressParameterPeriod(period);
        }

        #endregion

        #region ICompanyPanelService Members

        public CompanyObject GetCompany(String company)
        {
            return ServiceCompanyObject.GetCompany(company);
        }

        public CompanyObject GetCompanyByAddress(string address)
        {
            return ServiceCompanyObject.GetCompany(address);
        }

        public IEnumerable<CompanyObject> GetCompanyObject(String parent)
        {
            return ServiceCompanyObject.GetCompanyObject(parent);
        }

        public List<CompanyObject> GetSubCompanyObject(String parent)
        {
            return ServiceCompanyObject.GetSubCompanyObject(parent);
        }

        public IEnumerable<CompanyObject> GetSubCompanyObject(String parent, Int16 level)
        {
            return ServiceCompanyObject.GetSubCompanyObject(parent, level);
        }

        #endregion
        #region ISettingService Members

        public DateTime GetLastChargeDate
        {
            get
            {
                return ServiceSettingService.GetLastChargeDate;
            }
        }

        public string PaymentEmailRecipient
        {
            get
            {
                return ServiceSettingService.PaymentEmailRecipient;
            }
        }

        /// <summary>
        /// Takes the region explicitly, unlike GetLastChargeDate, which takes no region argument.
        /// </summary>
        public DateTime GetLastChargeDateByHeatRegion(HeatRegion heatRegion)
        {
            return ServiceSettingService.GetLastChargeDateByHeatRegion(heatRegion);
        }

        public string GetDataBaseVersion()
        {
            return ServiceSettingService.GetDataBaseVersion();
        }

        public string GetCurrentDbName()
        {
            return ServiceSettingService.GetCurrentDbName();
        }

        /// <summary>
        /// The source id is the Id of the region GetHeatRegion returns, read again on each call. If
        /// that call returns null, this line throws NullReferenceException.
        /// </summary>
        public long GetSourceId()
        {
            return ServiceSettingService.GetHeatRegion().Id;
        }

        /// <summary>
        /// Hands the region to the setting service. Region-related members here, such as
        /// GetSourceId and GetHeatRegion, take no region argument and read through that same
        /// service.
        /// </summary>
        public void SetHeatRegion(HeatRegion r)
        {
            ServiceSettingService.SetHeatRegion(r);
        }

        public HeatRegion GetHeatRegion()
        {
            return ServiceSettingService.GetHeatRegion();
        }

        /// <summary>
        /// This overload passes a service group to the setting service's GetHeatRegion instead of
        /// calling it with no argument.
        /// </summary>
        public HeatRegion GetHeatRegion(ServiceGroup serviceGroup)
        {
            return ServiceSettingService.GetHeatRegion(serviceGroup);
        }

        public List<HeatRegion> GetHeatRegionList()
        {
            return ServiceSettingService.GetHeatRegionList();
        }

        public ServiceGroup GetServiceGroup(long sourceId, long serviceGroupId)
        {
            return ServiceSettingService.GetServiceGroup(sourceId, serviceGroupId);
        }

        public List<ServiceGroup> GetServiceGroupList(long sourceId)
        {
            return ServiceSettingService.GetServiceGroupList(sourceId);
        }

        public String GetNewSettingValueInLastDateByCurrentHeatRegion(String nameShort)
        {
            return ServiceSettingService.GetNewSettingValueInLastDateByCurrentHeatRegion(nameShort);
        }

        public String GetSettingValueByDate(String nameShort, DateTime getDate)
        {
            return ServiceSettingService.GetSettingValueByDate(nameShort, getDate);
        }

        /// <summary>
        /// The only member here that returns a raw DataTable instead of entity objects; its column
        /// layout is defined by the setting service.
        /// </summary>
        public DataTable SettingValueGet(long sourceId, String nameShort, DateTime valueDate, long serviceGroupId)
        {
            return ServiceSettingService.SettingValueGet(sourceId, nameShort, valueDate, serviceGroupId);
        }

        /// <summary>
        /// Save and delete return the setting service's string result unchanged as their only
        /// report of the outcome.
        /// </summary>
        public String SaveSetingValue(SettingValue settingValue)
        {
            return ServiceSettingService.SaveSetingValue(settingValue);
        }

        public string DeleteSetingValue(SettingValue settingValue)
        {
            return ServiceSettingService.DeleteSetingValue(settingValue);
        }

        public List<SettingType> GetSetingTypes(HeatRegion heatRegion, ServiceGroup serviceGroup, SettingCategory settingCategory)
        {
            return ServiceSettingService.GetSetingTypes(heatRegion, serviceGroup, settingCategory);
        }

        public List<SettingValue> GetSetingValues(SettingType settingType)
        {
            return ServiceSettingService.GetSetingValues(settingType);
        }

        public List<SettingValueType> GetSetingValueTypes()
        {
            return ServiceSettingService.GetSetingValueTypes();
        }

        public List<SettingCategory> GetSettingCategoryList()
        {
            return ServiceSettingService.GetSettingCategoryList();
        }

        /// <summary>
        /// Although it sits in the settings region, this moves accounts between two addresses
        /// through the setting service and returns its string result.
        /// </summary>
        public string MoveAccountsBetweenTwoAddresses(string firstAddress, string secondAddress)
        {
            return ServiceSettingService.MoveAccountsBetweenTwoAddresses(firstAddress, secondAddress);
        }

        public void LogEvents(string name, AccountFullNumber fullnumber)
        {
            ServiceSettingService.LogEvents(name, fullnumber);
        }

        #endregion

        #region IAccountNumberService Members

        /// <summary>
        /// Both list lookups delegate to the account number service; the second also forwards a
        /// source id alongside the account id.
        /// </summary>
        public List<AccountFullNumber> GetListAccountFullNumberByAccountId(long accountId)
        {
            return ServiceAccountNumber.GetListAccountFullNumberByAccountId(accountId);
        }
        public List<AccountFullNumber> GetListAccountFullNumberByAccountSourceId(long accountId, long sourceId)
        {
            return ServiceAccountNumber.GetListAccountFullNumberByAccountSourceId(accountId,sourceId);
        }

        /// <summary>
        /// All six arguments are forwarded in the same order, including isfullfio, whose effect is
        /// decided by the account number service.
        /// </summary>
        public AccountFullNumber GetAccountFullNumber_ByObtainNumberAndFio(string obtainNumberId, string importedNumber, string surname,
            string name, string middlename,
            bool isfullfio)
        {
            return ServiceAccountNumber.GetAccountFullNumber_ByObtainNumberAndFio(obtainNumberId, importedNumber, surname, name, middlename, isfullfio);
        }

        /// <summary>
        /// Получение полных номеров счетов(полный подномер,полный лицевой)
        /// </summary>
        /// <param name="fullNumber"></param>
        /// <returns></returns>
        public AccountFullNumber GetAccountFullNumberByFullNumber(string fullNumber)
        {
            return ServiceAccountNumber.GetAccountFullNumberByFullNumber(fullNumber);
        }

        /// <summary>
        /// Works on the formatted form of the full number and forwards to a separate method from
        /// GetAccountFullNumberByFullNumber.
        /// </summary>
        public AccountFullNumber GetAccountFullNumberByFullNumberFormated(string fullNumberFormated)
        {
            return ServiceAccountNumber.GetAccountFullNumberByFullNumberFormated(fullNumberFormated);
        }

        #region IAddressPanelService Members

           /// <summary>
        /// Получение списка счетов по адресу
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<AccountFullNumber> GetListAccountFullNumberByAddress(string address)
        {
            return ServiceAccountNumber.GetListAccountFullNumberByAddress(address);
        }
        /// <summary>
        /// The use_old default of false is bound at each call site from the static type the caller
        /// uses. A call made through the interface takes the interface's default, not this one.
        /// </summary>
        public List<FlatLodger> GetListAccountFullNumberByPhysicalPerson(PhysicalPerson physicalPerson, bool use_old = false)
        {
            return ServiceAccountNumber.GetListAccountFullNumberByPhysicalPerson(physicalPerson, use_old);
        }

        public List<FlatLodger> GetFlatLodgers(string address)
        {
            return ServiceAccountNumber.GetFlatLodgers(address);
        }

        /// <summary>
        /// Returns the account number service's string as the only report of how the update went.
        /// </summary>
        public string UpdateFlatLodger(FlatLodger flatLodger)
        {
            return ServiceAccountNumber.UpdateFlatLodger(flatLodger);
        }

        /// <summary>
        /// Получение полных номеров счетов по импортированному номеру
        /// </summary>
        /// <param name="importedNumber"></param>
        /// <returns></returns>
        public List<AccountFullNumber> GetListAccountFullNumberByImportedNumber(string importedNumber)
        {
            return ServiceAccountNumber.GetListAccountFullNumberByImportedNumber(importedNumber);
        }

        /// <summary>
        /// Получение списка счетов по номеру лицевого ЖЭУ.
        /// </summary>
        /// <param name="gkhNumber"></param>
        /// <returns></returns>
        public List<AccountFullNumber> GetListAccountFullNumberByGkhNumber(string gkhNumber)
        {
            return ServiceAccountNumber.GetListAccountFullNumberByGkhNumber(gkhNumber);
        }

        /// <summary>
        /// The single and list forms for an account id go to separate methods; this class does not
        /// build the single result from the list.
        /// </summary>
        public FlatLodger GetFlatLodgerByAccountId(long accountId)
        {
            return ServiceAccountNumber.GetFlatLodgerByAccountId(accountId);
        }

        public List<FlatLodger> GetFlatLodgersByAccountId(long accountId)
        {
            return ServiceAccountNumber.GetFlatLodgersByAccountId(accountId);
        }


        #endregion

        /// <summary>
        /// A property that reads straight from the setting service on each access.
        /// </summary>
        public List<HeatRegion> GetHeatRegionsListTopAddress
        {
            get { return ServiceSettingService.GetHeatRegionsListTopAddress; }
        }

        /// <summary>
        /// Returns nothing, so a failure inside the setting service can only reach the caller as an
        /// exception.
        /// </summary>
        public void DsUpdateAddress(FiltersGroup filtersGroup)
        {
            ServiceSettingService.DsUpdateAddress(filtersGroup);
        }

        /// <summary>
        /// Reads a property of the address object service and returns it from a method; no copy of
        /// the list is made in this method.
        /// </summary>
        public List<CompanyObjectType> GetCompanyObjectTypes()
        {
            return ServiceAddressObject.GetCompanyObjectTypes;
        }

        public List<CompanyObject> GetCompanyObjectByType(CompanyObjectType companyObjectType, 
            HeatRegion heatRegion)
        {
            return ServiceAddressObject.GetCompanyObjectByType(companyObjectType, heatRegion);
        }

        /// <summary>
        /// Starts the setting service's own update. Neither a result nor an error value reaches the
        /// caller here.
        /// </summary>
        public void UpdateHeatRegionList()
        {
            ServiceSettingService.UpdateHeatRegionList();
        }

        public DateTime GetFlatCounterRegistrationDatePermit()
        {
            return ServiceSettingService.GetFlatCounterRegistrationDatePermit();
        }
        /// <summary>
        /// The phone string is passed exactly as given; this class does no normalisation of the
        /// number.
        /// </summary>
        public FlatLodger GetFlatLodgerByPhone(String phoneNumber)
        {
            return ServiceAccountNumber.GetFlatLodgerByPhone(phoneNumber);
        }


        #endregion
    }
}
