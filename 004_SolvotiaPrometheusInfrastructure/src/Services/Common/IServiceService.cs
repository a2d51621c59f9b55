/*
 * Declares service lookups by id, house service, source, account and month, plus edits to archival
 * services and house service periods. Lookups return Service objects or sequences, while every
 * write operation returns a string.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Service Interface
    /// </summary>
    public interface IServiceService
    {
        List<String> GetActiveServicesByMonth(DateTime month);

        Service GetServiceByHouseServiceId(long houseServiceId);

        Service GetServiceByServiceId(long serviceId);

        /// <summary>
        /// Returns nothing; a Service instance is its only argument.
        /// </summary>
        void GetService(Service service);
        
        List<Service> GetServicesOdnByBaseService(Service service);

        /// <summary>
        /// Because isHouseService defaults to null, a call with one argument or none binds here;
        /// passing isUsed selects the two-parameter overload.
        /// </summary>
        IEnumerable<Service> GetServiceses(Boolean? isHouseService = null);

        IEnumerable<Service> GetServiceses(Boolean? isHouseService, bool isUsed);

        IEnumerable<Service> GetFlatServices(bool isUsed);

        IEnumerable<Service> GetHouseServices(bool isUsed);
        
        /// <summary>
        /// date is nullable, so callers may pass null instead of a specific day.
        /// </summary>
        IEnumerable<Service> GetServicesBySourceId(long sourceId, DateTime? date);

        IEnumerable<Service> GetServicesOfAccount(long accountId);

        List<Service> GetAccountFullNumberServices(AccountFullNumber accountFullNumber);

        List<ArchivalService> GetArchivalServices(string address, Service service);

        /// <summary>
        /// Delete Archival Services
        /// </summary>
        /// <param name="id">Archival Service Id</param>
        /// <returns>Result</returns>
        string DeleteArchivalService(long id);

        /// <summary>
        /// Add Archival Service
        /// </summary>
        /// <param name="archivalService"></param>
        /// <returns></returns>
        string SaveArchivalService(ArchivalService archivalService);

        /// <summary>
        /// Update Archival Service
        /// </summary>
        /// <param name="archivalService"></param>
        /// <returns></returns>
        string UpdateArchivalService(ArchivalService archivalService);
        
        List<HouseServicePeriod> GetHouseServicePeriod(string address, HeatRegion heatRegion);
        
        string AddHouseService(HouseServicePeriod houseServicePeriod);
        
        string UpdateHouseServiceComment(HouseServicePeriod houseServicePeriod);

        string DeleteHouseService(HouseServicePeriod houseServicePeriod);

        /// <summary>
        /// Works from an Account and a period start. FixHouseServiceForFlat below takes no
        /// arguments, so its scope is fixed entirely inside the implementation.
        /// </summary>
        string AddHouseServiceForFlat(Account account, DateTime periodStart);

        string FixHouseServiceForFlat();

        /// <summary>
        /// Returns a string for one account, service and period, with isAverage as an extra switch.
        /// </summary>
        string GetVerificationServiceHasCounter(AccountFullNumber fullNumber, Service service, DateTime periodStart, DateTime periodEnd, bool isAverage);

    }
}
