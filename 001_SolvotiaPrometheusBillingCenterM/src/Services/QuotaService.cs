/*
 * Runs PostgreSQL stored procedures through Npgsql commands to read, save and delete quotas,
 * electric quotas, quota types and heating seasons. Every method follows one pattern: get a
 * command from GetStoredProcCommand, add parameters built by the SqlParameters helpers, then
 * execute inside a try. The catch passes the exception to ShowError and returns a fallback: the
 * exception text for save, delete and close calls, an empty list or a new QuotaType for reads, and
 * nothing for DeleteQuotaElectric. Parameters are added before the try, so a null argument or null
 * nested entity throws straight to the caller. The only state kept between calls is the table
 * cached by GetQuotaTypesToService.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Npgsql;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

using SqlParameters = Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters;
using DataRow = System.Data.DataRow;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис нормативов.
    /// </summary>
    public sealed class QuotaService : BasePrometheusService, IQuotaService
    {
        #region Fields
        /// <summary>
        /// Cache of every row returned by the procedure that GetQuotaTypesToService runs: column 0
        /// is the type id, column 1 the service id and column 2 the type name. It starts empty and
        /// is replaced by the first call that finds it with no rows. If the procedure itself
        /// returns no rows, the procedure runs again on every call.
        /// </summary>
        private DataTable _quotaTypesToService = new DataTable();
        #endregion //Fields

        #region Public Methods

        /// <summary>
        /// Удаление норматива.
        /// </summary>
        /// <param name="quota">Норматив.</param>
        public string DeleteQuota(Quota quota)
        {
            var cmd = GetStoredProcCommand("DeleteQuotaSafe");
            cmd.Parameters.Add(SqlParameters.AddQuotaId(quota.Id));

            // The procedure's scalar is cast to string and returned as is. Any exception,
            // including a failed cast of a non-string result, is reported through ShowError and
            // its Message is returned instead, so the caller gets a string on both paths and can
            // tell them apart only by its content.
            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Удаление норматива.
        /// </summary>
        /// <param name="quota">Норматив.</param>
        public void DeleteQuotaElectric(QuotaElectric quota)
        {
            var cmd = GetStoredProcCommand("public.DeleteQuotaElectric");
            cmd.Parameters.Add(SqlParameters.AddQuotaId(quota.Id));

            // Nothing is returned, so a failed delete is visible only through ShowError.
            try { ExecuteNonQuery(cmd); }
            catch (Exception ex) { ShowError(ex); }
        }

        /// <summary>
        /// Получить список нормативов по параметрам.
        /// </summary>
        /// <param name="filter">Параметры выборки.</param>
        /// <returns>Список нормативов.</returns>
        public List<Quota> GetQuotas(FiltersGroup filter)
        {
            // The filter's address, service, period bounds and context are passed straight
            // through, and no narrowing happens on this side.
            var cmd = GetStoredProcCommand("public.Get_Quotas");
            cmd.Parameters.Add(SqlParameters.AddAddress(filter.Address));
            cmd.Parameters.Add(SqlParameters.AddService(filter.Service));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(filter.PeriodStart));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(filter.PeriodEnd));
            cmd.Parameters.Add(SqlParameters.AddContext(filter.Context));

            // On failure an empty list is returned, so callers cannot tell an error from a period
            // with no quotas.
            try { return GetObjectsFromDataReaderL(cmd, Quota.GetObjFromDataReader); }
            catch (Exception ex) { ShowError(ex); return new List<Quota>(); }
        }

        /// <summary>
        /// Получить список нормативов по параметрам.
        /// </summary>
        /// <param name="address">Адрес.</param>
        /// <param name="utility">Энергоноситель.</param>
        /// <param name="service">Услуга.</param>
        /// <param name="heatRegion">Регион.</param>
        /// <param name="startDate">Дата.</param>
        /// <returns>Список нормативов.</returns>
        public IEnumerable<QuotaElectric> GetElectricQuotas(string address,
                                                            Utility utility,
                                                            Service service,
                                                            HeatRegion heatRegion,
                                                            DateTime startDate,
                                                            DateTime endDate)
        {
            var cmd = GetStoredProcCommand("public.GetElectricQuotas");
            cmd.Parameters.Add(SqlParameters.AddAddress(address));
            // utility.Id is read here, outside the try, so a null utility throws
            // NullReferenceException to the caller instead of reaching ShowError.
            cmd.Parameters.Add(SqlParameters.AddUtilityId(utility.Id));
            cmd.Parameters.Add(SqlParameters.AddService(service));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(startDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(endDate));

            try { return GetObjectsFromDataReader(cmd, QuotaElectric.GetObjFromDataReader, true); }
            catch (Exception ex) { ShowError(ex); return new List<QuotaElectric>(); }
        }

        /// <summary>
        /// Получить список типов нормативов.
        /// </summary>
        /// <returns>Список типов нормативов.</returns>
        public IEnumerable<QuotaType> GetQuotaTypes()
        {
            NpgsqlCommand cmd = GetStoredProcCommand("getQuotaTypes");
            // The same procedure that GetQuotaType calls with a real id is called here with 0, and
            // every row it returns is mapped to a QuotaType.
            cmd.Parameters.Add(SqlParameters.AddId(0));

            try { return GetObjectsFromDataReaderList(cmd, QuotaType.GetObjFromDataReader); }
            catch (Exception ex) { ShowError(ex); return new List<QuotaType>(); }
        }

        /// <summary>
        /// Получить тип норматива
        /// </summary>
        /// <returns>Тип норматива.</returns>
        public QuotaType GetQuotaType(long quotaTypeId)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("getQuotaTypes");
            cmd.Parameters.Add(SqlParameters.AddId(quotaTypeId));

            try
            {
                var list = GetObjectsFromDataReaderList(cmd, QuotaType.GetObjFromDataReader);
                // Only the first row is used. No row or an exception yields a new QuotaType rather
                // than null, so callers always receive an object.
                return list.Count > 0 ? list[0] : new QuotaType();
            }
            catch (Exception ex) { ShowError(ex); return new QuotaType(); }
        }

        /// <summary>
        /// Получить список типов нормативов для конкретной услуги.
        /// </summary>
        /// <returns>Список типов нормативов.</returns>
        public List<QuotaType> GetQuotaTypesToService(Service service)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("public.GetQuotaTypesToService");
            // The command carries a newly built Service instead of the argument. The caller's
            // service is applied only by the in-memory filter below, which lets one cached table
            // answer for every service.
            cmd.Parameters.Add(SqlParameters.AddService(new Service()));

            try
            {
                // The command is built on every call but executed only while the cache is empty,
                // so quota types added to the database after the first load are not seen by this
                // instance.
                if (_quotaTypesToService.Rows.Count <= 0)
                {
                    _quotaTypesToService = ExecuteDataTable(cmd, null, true);
                }

                var retList = new List<QuotaType>();
                foreach (DataRow row in _quotaTypesToService.Rows)
                {
                    // Column 1 is converted through its string form and compared with service.Id.
                    // For a row (5, 12, "Heating") and service.Id 12, the loop adds a QuotaType
                    // with id 5 named "Heating". A null in column 1 becomes an empty string,
                    // Convert.ToInt64 throws FormatException, and the catch returns an empty list
                    // for the whole call.
                    if (Convert.ToInt64(row[1].ToString()) == service.Id)
                    {
                        var type = new QuotaType(Convert.ToInt64(row[0]));
                        type.Name = Convert.ToString(row[2]);
                        retList.Add(type);
                    }
                }
                return retList;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<QuotaType>();
            }
        }

        /// <summary>
        /// Сохранить норматив.
        /// </summary>
        /// <param name="quota">Норматив.</param>
        public string SaveQuota(Quota quota)
        {
            // All parameters are built before the try, so a null QuotaType, Utility, Service or
            // HeatRegion on the quota throws to the caller rather than being reported by
            // ShowError.
            NpgsqlCommand cmd = GetStoredProcCommand("public.save_quota");
            cmd.Parameters.Add(SqlParameters.AddQuotaId(quota.Id));
            cmd.Parameters.Add(SqlParameters.AddAddress(quota.Address));
            cmd.Parameters.Add(SqlParameters.AddQuotaTypeId(quota.QuotaType.Id));
            cmd.Parameters.Add(SqlParameters.AddUtilityId(quota.Utility.Id));
            cmd.Parameters.Add(SqlParameters.AddService(quota.Service.Id));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(quota.HeatRegion.Id));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(quota.StartDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(quota.EndDate));
            cmd.Parameters.Add(SqlParameters.AddQuantity(quota.Quantity));
            cmd.Parameters.Add(SqlParameters.AddIncreasingFactor(quota.IncreasingFactor));
            cmd.Parameters.Add(SqlParameters.AddQuantityHigher(quota.QuantityHigher));
            cmd.Parameters.Add(SqlParameters.AddQuantityJuridical(quota.QuantityJuridical));
            cmd.Parameters.Add(SqlParameters.AddQuantity4Odn(quota.Quantity4ColdForHeatWaterOdn));
            cmd.Parameters.Add(SqlParameters.AddQuantityFloors(quota.QuantityFloors));
            cmd.Parameters.Add(SqlParameters.AddMaterialType(quota.MaterialType));
            cmd.Parameters.Add(SqlParameters.AddNote(quota.Note));
            // The calculate flag is always sent as false from this method.
            cmd.Parameters.Add(SqlParameters.AddIsCalculate(false));

            // Returns the procedure's string result or, on failure, the exception message, as
            // DeleteQuota does.
            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Сохранить норматив.
        /// </summary>
        /// <param name="quota">Норматив.</param>
        public string SaveQuotaElectric(QuotaElectric quota)
        {
            // Electric quotas send _flat_count and _reg_count ranges in place of the type,
            // service, region and building fields that SaveQuota sends.
            NpgsqlCommand cmd = GetStoredProcCommand("public.save_quota_electric");
            cmd.Parameters.Add(SqlParameters.AddQuotaId(quota.Id));
            cmd.Parameters.Add(SqlParameters.AddQuotaId(quota.ServiceGroupId));
            cmd.Parameters.Add(SqlParameters.AddAddress(quota.Address));
            cmd.Parameters.Add(SqlParameters.AddUtilityId(quota.Utility.Id));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(quota.StartDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(quota.EndDate));
            // The four range bounds are built inline as Bigint parameters rather than through
            // SqlParameters helpers. They sit between the period dates and the quantities in the
            // parameter collection.
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_flat_count_min",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = quota.FlatCountMin,
            });
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_flat_count_max",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = quota.FlatCountMax,
            });
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_reg_count_min",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = quota.RegCountMin,
            });
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_reg_count_max",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = quota.RegCountMax,
            });
            
            cmd.Parameters.Add(SqlParameters.AddQuantity(quota.Quantity));
            cmd.Parameters.Add(SqlParameters.AddIncreasingFactor(quota.IncreasingFactor));
            cmd.Parameters.Add(SqlParameters.AddQuantityHigher(quota.QuantityHigher));

            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Сохранить период отопительного сезона.
        /// </summary>
        /// <param name="heatingSeason">Отопительныый сезон.</param>
        public string SaveHeatingSeason(HeatingSeason heatingSeason)
        {
            // A heating season is sent with its Id, an address, an address group, start and end
            // dates and a note. Its members are read before the try, so a null heatingSeason
            // throws to the caller.
            NpgsqlCommand cmd = GetStoredProcCommand("public.save_heating_season");
            cmd.Parameters.Add(SqlParameters.AddId(heatingSeason.Id));
            cmd.Parameters.Add(SqlParameters.AddAddress(heatingSeason.Address));
            cmd.Parameters.Add(SqlParameters.AddAddressGroup(heatingSeason.AddressGroup));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(heatingSeason.PeriodStartDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(heatingSeason.PeriodEndDate));
            cmd.Parameters.Add(SqlParameters.AddNote(heatingSeason.Note));

            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Удаление отопительного сезона.
        /// </summary>
        /// <param name="heatingSeason">Отопительныый сезон.</param>
        public string DeleteHeatingSeason(HeatingSeason heatingSeason)
        {
            // Deletion is by Id only. The procedure's text result or the exception message is
            // returned.
            NpgsqlCommand cmd = GetStoredProcCommand("public.delete_heating_season");
            cmd.Parameters.Add(SqlParameters.AddId(heatingSeason.Id));

            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Закрыть отопительный сезон
        /// </summary>
        /// <param name="filtersGroup">Период и адрес закрытия отопительного периода.</param>
        public string CloseHeatingSeason(FiltersGroup filtersGroup)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("public.close_heating_seasons");
            cmd.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            cmd.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // Closing takes a single date, not a period, and sends the filter's Comment as the
            // note.
            cmd.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));
            cmd.Parameters.Add(SqlParameters.AddNote(filtersGroup.Comment));

            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Получить список отопительных сезонов
        /// </summary>
        /// <param name="filtersGroup">Период и адрес выборки.</param>
        public List<HeatingSeason> GetHeatingSeasons(FiltersGroup filtersGroup)
        {
            // The filter's address, address group and period bounds are passed as is. Date and
            // Comment, which CloseHeatingSeason uses, are not sent here.
            NpgsqlCommand cmd = GetStoredProcCommand("public.get_heating_seasons");
            cmd.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            cmd.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));

            try
            {
                var data = GetObjectsFromDataReaderL(cmd, HeatingSeason.GetObjFromDataReader);
                // An empty result is swapped for a fresh empty list and a non-empty one is
                // returned as read, so the caller gets an empty list both here and on an
                // exception.
                return data.Count < 1 ? new List<HeatingSeason>() : data;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<HeatingSeason>();
            }
        }

        #endregion //Methods
    }
}
