/*
 * Reads and updates house or district temperature values in the database, and turns each result
 * row into an entity through that entity's static reader method. Reads and updates go through
 * stored procedures; the list of temperature names comes from a literal SQL query. Each method
 * builds a command, adds its parameters, runs the command inside a try block, and on any exception
 * calls ShowError and returns an empty list. A caller therefore cannot tell a database failure
 * from a query that found no rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис температур дома/района
    /// </summary>
    public sealed class HouseRegionTempValuesService : BasePrometheusService, IHouseRegionTempValuesService
    {
        /// <summary>
        /// Получение температуры дома/района
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="periodstart">Начало периода</param>
        /// <param name="periodend">Конец периода</param>
        /// <param name="tempType">Тип температуры</param>
        /// <returns>Список температур дома/района</returns>
        public List<TempValues> GetTempValues(string address, DateTime periodstart, DateTime periodend, string tempType)
        {
            var query = GetStoredProcCommand("odpu_get_temp_values_info");

            query.Parameters.Add(SqlParameters.AddAddress(address));
            query.Parameters.Add(SqlParameters.AddDatePeriodStart(periodstart));
            query.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodend));
            // The temperature type goes in as a generic text value, after the address and the two
            // period bounds.
            query.Parameters.Add(SqlParameters.AddTextValue(tempType));

            try
            {
                // The return sits inside the try, so an exception while reading or mapping rows
                // gives an empty list, never a partly filled one.
                return GetObjectsFromDataReaderL(query, TempValues.GetObjFromDataReader);
            }
            catch (Exception dbException)
            {
                ShowError(dbException);
                return new List<TempValues>();
            }
        }

        /// <summary>
        /// Получение наименований температур дома/района
        /// </summary>
        /// <returns>Список наименований температур</returns>
        public List<TempValuesRefValues> GetTempValuesNames()
        {
            // This query has no parameters. It keeps the quantity types whose sq_replacer is one
            // of the two fixed markers and orders them by sq_type_id descending, so the highest id
            // comes first.
            var query = GetSqlStringCommand(
                                        @"select * from odpu_service_quantity_type
                                                where sq_replacer in ('$t_fd$', '$t_nv_r$')
                                                order by sq_type_id desc;");

            try
            {
                return GetObjectsFromDataReaderL(query, TempValuesRefValues.GetObjFromDataReader);
            }
            catch (Exception dbException)
            {
                ShowError(dbException);
                return new List<TempValuesRefValues>();
            }
        }

        /// <summary>
        /// Сохранение значения температуры
        /// </summary>
        /// <param name="currentSelectedValue">Выбранная температура</param>
        /// <returns></returns>
        public List<TempValues> SaveValue(TempValues currentSelectedValue)
        {
            var query = GetStoredProcCommand("update_odpu_tv");

            query.Parameters.Add(SqlParameters.AddAddress(currentSelectedValue.Address));
            query.Parameters.Add(SqlParameters.AddDatePeriodStart(currentSelectedValue.PeriodStartDate));
            query.Parameters.Add(SqlParameters.AddDatePeriodEnd(currentSelectedValue.PeriodEndDate));
            // The current Value and NewValue both go through AddValue, so only their order here
            // tells them apart: Value first, then NewValue.
            query.Parameters.Add(SqlParameters.AddValue(currentSelectedValue.Value));
            query.Parameters.Add(SqlParameters.AddValue(currentSelectedValue.NewValue));
            query.Parameters.Add(SqlParameters.AddTextValue(currentSelectedValue.Abbr));

            try
            {
                // The update procedure's result set is mapped with the same reader as
                // GetTempValues, so its rows come back as TempValues.
                return GetObjectsFromDataReaderL(query, TempValues.GetObjFromDataReader);
            }
            catch (Exception dbException)
            {
                // On failure the caller also gets an empty list, and cannot tell from it whether
                // the update took effect.
                ShowError(dbException);
                return new List<TempValues>();
            }
        }
    }
}
