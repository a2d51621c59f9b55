using System;
using System.Collections.Generic;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// ServiceGroup Service
    /// </summary>
    public interface IServiceGroupService
    {
        /// <summary>
        /// List ServiceGroupIds for collect sourceid from Service
        /// </summary>
        /// <param name="sourceid">sourceid</param>
        /// <param name="datefrom">datefrom</param>
        /// <returns></returns>
        List<long> GetSourceServiceGroupIds(long sourceid, DateTime datefrom);

        /// <summary>
        /// List ServiceGroupIds for collect sourceid from Service
        /// </summary>
        /// <param name="sourceid">sourceid</param>
        /// <param name="serviceIdsFilter">serviceIdsFilter</param>
        /// <param name="datefrom">datefrom</param>
        /// <returns></returns>
        List<long> GetSourceServiceGroupIds(long sourceid, long[] serviceIdsFilter, DateTime datefrom);

        /// <summary>
        /// Get transaction source data for sigle-heat consolidated payments
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        List<long> GetTransactionRegisterSourceIds(long id);

        /// <summary>
        /// Get service group list by heat region
        /// </summary>
        /// <param name="id">id of heat region</param>
        /// <returns>data table of service group</returns>
        DataTable ServiceGroupListByHeatRegion(long id);

        /// <summary>
        /// Get service group list
        /// </summary>
        /// <returns>data table of service group</returns>
        DataTable ServiceGroupList();

        /// <summary>
        /// Finds the service group that held the service for the charge source within the period
        /// from dStart to dEnd; a history of archival services is needed because the group
        /// assignment can change over time.
        /// </summary>
        long ArchivalServiceGetServiceGroupId(long serviceId, DateTime dStart, DateTime dEnd, long sourceId);


        /// <summary>
        /// Получение таблицы связей исключения адресов и источников начислений
        /// </summary>
        /// <param name="sourceId">Ид-р источника начислений</param>
        /// <returns>Таблицу</returns>
        DataTable GetExclusionAddressSourceLinks(long sourceId);

        /// <summary>
        /// Добавление связи исключения адресов и источников начислений
        /// </summary>
        /// <param name="sourceId">Ид-р источника начислений</param>
        /// <param name="address">Адрес</param>
        /// <returns>Сообщение об ошибке</returns>
        string AddExclusionAddressSourceLink(long sourceId, string address);

        /// <summary>
        /// Удаление связи исключения адресов и источников начислений
        /// </summary>
        /// <param name="exclusionAddressSourceId">Ид-р исключения</param>
        /// <returns>Сообщение об ошибке</returns>
        string DeleteExclusionAddressSourceLink(long exclusionAddressSourceId);
    }
}
