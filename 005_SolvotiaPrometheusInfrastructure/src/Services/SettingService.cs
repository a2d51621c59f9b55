/*
 * Reads and writes settings, heat regions, service groups and address tops through PostgreSQL
 * stored procedures, using base class helpers to build and run the commands. Most methods create a
 * command for a named procedure, attach parameters and execute it; on an exception they call
 * ShowError and return a fallback such as an empty string, an empty list, DateTime.Now or a
 * HeatRegion with Id -1. SetHeatRegion chooses the current heat region, which
 * GetSettingValueByDate, GetLastChargeDate and UpdateHeatRegionList then read, so it must run
 * first. The region list is loaded once and cached until UpdateHeatRegionList clears it.
 * SetStartPrometheus sets the lower bound that VerificationPeriodForPrometheus checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using NpgsqlTypes;

namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    public class SettingService : BasePrometheusService, ISettingService
    {
        /// <summary>
        /// Cached result of GetHeatRegionList. Null means not loaded yet, and UpdateHeatRegionList
        /// resets it to null to force a reload.
        /// </summary>
        private List<HeatRegion> _heatRegionList = null;
        /// <summary>
        /// Region that setting lookups and last-charge queries run for. It is null until
        /// SetHeatRegion is called.
        /// </summary>
        private HeatRegion _currentHeatRegion;
        /// <summary>
        /// Lower bound for VerificationPeriodForPrometheus. It stays DateTime.MinValue until
        /// SetStartPrometheus runs, so no period start is rejected for being too early before then.
        /// </summary>
        private DateTime _startPrometheus;
        /// <summary>
        /// Holds one clone of a heat region per address top, built by SetHeatRegion.
        /// </summary>
        private List<HeatRegion> _heatRegionsListTopAddress = null;
        /// <summary>
        /// Filled lazily by GetFolder4Documents. A null or empty result is not kept, so the setting
        /// is queried again on the next read.
        /// </summary>
        private string _folder4Documents = null;

        /// <summary>
        /// Загрузить в базу список населенных пунктов и улиц, которые требуется добавить
        /// </summary>
        /// <param name="filtersGroup"></param>
        public void DsUpdateAddress(FiltersGroup filtersGroup)
        {
            // There is no catch here, so database errors reach the caller instead of going to
            // ShowError.
            NpgsqlCommand cmd = GetStoredProcCommand("olap.dsupdate_address");

            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(filtersGroup.Address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Получить версию базы данных
        /// </summary>
        /// <returns></returns>
        public string GetDataBaseVersion()
        {
            NpgsqlCommand cmd = GetStoredProcCommand("version.getdatabaseversion");

            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Получить имя текущей БД
        /// </summary>
        /// <returns></returns>
        public string GetCurrentDbName()
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.get_current_db_name");

            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Queries the procedure on every read and leaves _startPrometheus untouched. On failure it
        /// shows the error and returns the current time.
        /// </summary>
        public DateTime GetStartPrometheus
        {
            get
            {
                NpgsqlCommand cmd = GetStoredProcCommand("version.get_start_prometheus");

                try
                {
                    return (DateTime)ExecuteScalar(cmd);
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                    return DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Получить список объектов адреса
        /// </summary>
        /// <param name="sourceId"></param>
        /// <param name="addressObjectLevel"></param>
        /// <param name="isAll"></param>
        /// <returns></returns>
        public IEnumerable<Address> GetAddressTops(long sourceId, int addressObjectLevel, bool isAll)
        {
            // SetHeatRegion calls this with sourceId 0 and level 1 to fetch the entry it uses as
            // the all-addresses top, and with each region's Id and level 2 for that region's own
            // tops.
            NpgsqlCommand cmd = GetStoredProcCommand("getaddressobject_tops");

            cmd.Parameters.Add(Constants.SqlParameters.AddHeatRegionId(sourceId));
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_addressObjectLevel",
                NpgsqlDbType = NpgsqlDbType.Integer,
                Value = addressObjectLevel
            });
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_all",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = isAll
            });
            try
            {
                return GetObjectsFromDataReader(cmd, new ConvertFromDataReader<Address>(Address.GetAddressFromDataReader), true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // An error gives an empty list instead of an exception.
                return new List<Address>();
            }
        }

        /// <summary>
        /// Этот список необходим для редактирования обязательных полей
        /// </summary>
        public List<HeatRegion> GetHeatRegionsListTopAddress
        {
            // Null until SetHeatRegion has run.
            get { return _heatRegionsListTopAddress; }
        }

        /// <summary>
        /// Stores r as the current region, then rebuilds _heatRegionsListTopAddress and may replace
        /// the current region with one of the clones built from r's region. It also loads the heat
        /// region cache through GetHeatRegionList.
        /// </summary>
        public void SetHeatRegion(HeatRegion r)
        {
            _currentHeatRegion = r;

            _heatRegionsListTopAddress = new List<HeatRegion>();

            // The first row becomes a shared all-addresses top with SubItemsCount forced to 0.
            // First throws InvalidOperationException when no rows come back; because
            // GetAddressTops returns an empty list on errors, a failed query also ends here.
            Address allAddresses = GetAddressTops(0, 1, false).ToList().First();
            allAddresses.SubItemsCount = 0;

            foreach (HeatRegion hr in GetHeatRegionList())
            {
                var addressObjectList = GetAddressTops(hr.Id, 2, false).ToList();
                // Regions with two or more tops also get the all-addresses entry. Tops A and B
                // yield clones for A, B and all; a region with no tops yields no clones.
                if (addressObjectList.Count() > 1) addressObjectList.Add(allAddresses);

                foreach (var addressTop in addressObjectList)
                {
                    HeatRegion heatRegion = (HeatRegion)hr.Clone();
                    // True only when the region has exactly one top, since with two or more the
                    // appended all-addresses entry makes the count at least three.
                    heatRegion.IsAllInOneAddress = addressObjectList.Count() == 1;
                    heatRegion.AddressTop = addressTop;
                    _heatRegionsListTopAddress.Add(heatRegion);

                    // For the selected region, the clone whose top has the largest SubItemsCount
                    // (at least 0) becomes current. With counts 5, 12 and 0 for the all entry, the
                    // top with 12 wins. On ties the later clone wins, so tops counting 0 and 0
                    // make the all entry current. If r matches no region, r stays current as
                    // passed.
                    if (r.Id == heatRegion.Id)
                    {
                        long max = Math.Max(addressObjectList.Select(a => a.SubItemsCount).Max(), 0);
                        if (max == heatRegion.AddressTop.SubItemsCount)
                            _currentHeatRegion = heatRegion;
                    }
                }
            }
        }

        /// <summary>
        /// Caches the start date for VerificationPeriodForPrometheus. On failure the current time
        /// is used, so any period starting earlier is then rejected.
        /// </summary>
        public void SetStartPrometheus()
        {
            NpgsqlCommand cmd = GetStoredProcCommand("version.get_start_prometheus");

            try
            {
                _startPrometheus = (DateTime)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                _startPrometheus = DateTime.Now;
            }
        }

        /// <summary>
        /// Returns an empty string when _startPrometheus &lt;= periodStart &lt;= periodEnd &lt;=
        /// Base.DatePeriodMax, otherwise a message naming that range. A period starting one day
        /// before the start date, or ending before it begins, gets the message.
        /// </summary>
        public string VerificationPeriodForPrometheus(DateTime periodStart, DateTime periodEnd)
        {
            if (periodStart < _startPrometheus || periodStart > periodEnd || periodEnd > Base.DatePeriodMax)
            {
                string message = "Ошибочный период. Он должен находится внутри интервала {0} - {1}";
                return string.Format(message,
                    _startPrometheus.ToShortDateString(), Base.DatePeriodMax.ToShortDateString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Путь к папке для Excel-документов
        /// </summary>
        public string GetFolder4Documents
        {
            get
            {
                // GetSettingValueByDate reads _currentHeatRegion, so a region must be set before
                // the first read.
                if (String.IsNullOrEmpty(_folder4Documents))
                    _folder4Documents = GetSettingValueByDate("PathFolder4Documents", DateTime.Now);
                return _folder4Documents;
            }
        }

        public HeatRegion GetHeatRegion()
        {
            return _currentHeatRegion;
        }

        /// <summary>
        /// Requires a current region, because its AddressTop lists are cleared before the cache is
        /// reloaded. _heatRegionsListTopAddress and the fields of the current region object are
        /// left as they were.
        /// </summary>
        public void UpdateHeatRegionList()
        {
            _heatRegionList = null;
            _currentHeatRegion.AddressTop.SubAddressList = new List<Address>();
            _currentHeatRegion.AddressTop.SubAddressListDisplayAll = new List<Address>();
            GetHeatRegionList();
        }

        public DateTime GetFlatCounterRegistrationDatePermit()
        {
            // Uses the current region object's own LastChargeDate, not the reloaded list that
            // GetLastChargeDate consults, and adds Base.FlatCounterRegistrationPermit days to it.
            return GetHeatRegion().LastChargeDate.AddDays(Base.FlatCounterRegistrationPermit);
        }

        public List<HeatRegion> GetHeatRegionList()
        {
            // Loaded once. A failed load caches an empty list, which later calls return without
            // retrying until UpdateHeatRegionList clears the cache.
            if (_heatRegionList == null)
            {
                try
                {
                    NpgsqlCommand cmd = GetStoredProcCommand("settings.getHeatRegionList");
                    _heatRegionList = GetObjectsFromDataReaderL(cmd, new ConvertFromDataReader<HeatRegion>(HeatRegion.GetObjFromDataReader));
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                    _heatRegionList = new List<HeatRegion>();
                }
            }
            return _heatRegionList;
        }

        public DateTime GetLastChargeDate
        {
            get
            {
                // Looks the current region up by Id in the cached list, so after
                // UpdateHeatRegionList it reflects the fresh load rather than the stored object's
                // fields.
                return GetLastChargeDateByHeatRegion(_currentHeatRegion);
            }
        }

        private string _paymentEmailRecipient { get; set; }
        /// <summary>
        /// Получить Email получателя сообщений по майлбоксам
        /// </summary>
        /// <returns></returns>
        public string PaymentEmailRecipient
        {
            get
            {
                // Queried on every read for the current region and the current date. A null result
                // comes back as an empty string.
                _paymentEmailRecipient = GetSettingValueByDate("LiteBoxEmailRecipient", DateTime.Now);
                return _paymentEmailRecipient ?? string.Empty;
            }
        }

        public DateTime GetLastChargeDateByHeatRegion(HeatRegion heatRegion)
        {
            // Makes sure _heatRegionList is loaded before the lookup.
            GetHeatRegionList();
            if (_heatRegionList.Count < 0)
                return Base.DatePeriodMax;
            // A region whose Id is not in the list maps to Base.DatePeriodMax, the same value
            // returned when it is found with no match.
            var hr = _heatRegionList.Find(h => h.Id == heatRegion.Id);
            if (hr != null)
                return hr.LastChargeDate;
            else
                return Base.DatePeriodMax;
        }

        public HeatRegion GetHeatRegion(ServiceGroup serviceGroup)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.getHeatRegion_byServiceGroup");

            cmd.Parameters.Add(Constants.SqlParameters.AddServiceGroupId(serviceGroup));

            try
            {
                List<HeatRegion> hrs = GetObjectsFromDataReaderL(cmd, new ConvertFromDataReader<HeatRegion>(HeatRegion.GetObjFromDataReader));
                // Only the first returned row is used. No rows or an error give a HeatRegion with
                // Id -1.
                return hrs != null && hrs.Count > 0 ? hrs[0] : new HeatRegion(-1);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new HeatRegion(-1);
            }
        }

        public ServiceGroup GetServiceGroup(long sourceId, long serviceGroupId)
        {
            var sgList = GetServiceGroupList(sourceId);
            // An unknown serviceGroupId, or an empty list after a failed query, yields a
            // default-constructed ServiceGroup rather than null.
            if (sgList.Count > 0 && sgList.Exists(sg => sg.Id == serviceGroupId))
                return sgList.Find(sg => sg.Id == serviceGroupId);
            else
                return new ServiceGroup();
        }

        public List<ServiceGroup> GetServiceGroupList(long sourceId)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("public.GetServiceGroups");

            cmd.Parameters.Add(Constants.SqlParameters.AddHeatRegionId(sourceId));
            try
            {
                return GetObjectsFromDataReaderList(cmd, new ConvertFromDataReader<ServiceGroup>(ServiceGroup.GetObjFromDataReader));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<ServiceGroup>();
            }
        }

        /// <summary>
        /// Получить текущее значение настройки
        /// </summary>
        public string GetSettingValueByDate(string nameShort, DateTime getDate)
        {
            // The parameters are the setting name, the current region's Id and the date, so
            // _currentHeatRegion must be set first. An error gives an empty string.
            NpgsqlCommand cmd = GetStoredProcCommand("settings.get_setting_current");

            cmd.Parameters.Add(Constants.SqlParameters.AddNameShort(nameShort));
            cmd.Parameters.Add(Constants.SqlParameters.AddHeatRegionId(_currentHeatRegion.Id));
            cmd.Parameters.Add(Constants.SqlParameters.AddDate(getDate));

            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        public string GetNewSettingValueInLastDateByCurrentHeatRegion(string nameShort)
        {
            return GetSettingValueByDate(nameShort, DateTime.Now);
        }

        /// <summary>
        /// Unlike GetSettingValueByDate, the region and service group come from the caller, and the
        /// whole result set is returned as a table, which is empty on error.
        /// </summary>
        public DataTable SettingValueGet(long sourceId, string nameShort, DateTime valueDate, long serviceGroupId)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.setting_get");

            cmd.Parameters.Add(Constants.SqlParameters.AddHeatRegionId(sourceId));
            cmd.Parameters.Add(Constants.SqlParameters.AddNameShort(nameShort));
            cmd.Parameters.Add(Constants.SqlParameters.AddDate(valueDate));
            cmd.Parameters.Add(Constants.SqlParameters.AddServiceGroupId(serviceGroupId));

            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Перенос лицевых между адресами
        /// </summary>
        public string MoveAccountsBetweenTwoAddresses(string firstAddress, string secondAddress)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.move_accounts_between_two_addresses");
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_firstaddress",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = firstAddress
            });
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_secondaddress",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = secondAddress
            });
            try
            {
                // Returns the procedure's text result. On error the exception message is returned
                // instead, so failures come back as text rather than as exceptions.
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public List<SettingCategory> GetSettingCategoryList()
        {
            try
            {
                NpgsqlCommand cmd = GetStoredProcCommand("settings.get_setting_categorys");
                return GetObjectsFromDataReaderList(cmd, new ConvertFromDataReader<SettingCategory>(SettingCategory.GetObjFromDataReader));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<SettingCategory>();
            }
        }

        public List<SettingType> GetSetingTypes(HeatRegion heatRegion, ServiceGroup serviceGroup, SettingCategory settingCategory)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.get_setting_type");
            cmd.Parameters.Add(Constants.SqlParameters.AddHeatRegionId(heatRegion));
            cmd.Parameters.Add(Constants.SqlParameters.AddServiceGroupId(serviceGroup));
            // The category Id is sent as text.
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_categoryid",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = settingCategory.SettingCategoryId
            });

            try
            {
                return GetObjectsFromDataReaderList(cmd, new ConvertFromDataReader<SettingType>(SettingType.GetObjFromDataReader));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<SettingType>();
            }
        }

        public List<SettingValue> GetSetingValues(SettingType settingType)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.get_setting_values");
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_settingid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = settingType.SettingId
            });

            try
            {
                return GetObjectsFromDataReaderList(cmd, new ConvertFromDataReader<SettingValue>(SettingValue.GetObjFromDataReader));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<SettingValue>();
            }
        }

        public List<SettingValueType> GetSetingValueTypes()
        {
            try
            {
                NpgsqlCommand cmd = GetStoredProcCommand("settings.get_setting_value_types");
                return GetObjectsFromDataReaderList(cmd, new ConvertFromDataReader<SettingValueType>(SettingValueType.GetObjFromDataReader));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<SettingValueType>();
            }
        }

        /// <summary>
        /// Sends the value's Id, start date and text, plus its setting type's Id and region Id.
        /// Returns the procedure's reply, or the exception message on failure.
        /// </summary>
        public string SaveSetingValue(SettingValue settingValue)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("settings.save_setting_value");

            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_valueid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = settingValue.Id
            });
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_valuedate",
                NpgsqlDbType = NpgsqlDbType.Date,
                Value = settingValue.StartDate
            });
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_value",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = settingValue.Value
            });
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_typeid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = settingValue.SettingType.SettingId
            });
            // The region comes from the value's setting type, not from the current region.
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_sourceid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = settingValue.SettingType.HeatRegion.Id
            });

            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public string DeleteSetingValue(SettingValue settingValue)
        {
            // Identifies the value by its Id and its setting type's region. The result is returned
            // the same way as in SaveSetingValue.
            NpgsqlCommand cmd = GetStoredProcCommand("settings.delete_setting_value");

            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_valueid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = settingValue.Id
            });
            cmd.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_sourceid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = settingValue.SettingType.HeatRegion.Id
            });

            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns an error text when the result has no columns, a warning prefix followed by each
        /// row's first column when rows come back, and an empty string when there are none. An
        /// exception also gives an empty string after ShowError, so callers cannot tell it apart
        /// from a check that returned no rows.
        /// </summary>
        public string ValidateCharge(string address, string addressObject, DateTime month)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("calculations.validate_set_transaction");

            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressObject));
            cmd.Parameters.Add(Constants.SqlParameters.AddDateMonth(month));

            try
            {
                DataTable dt = ExecuteDataTable(cmd);
                if (dt.Columns.Count < 1)
                    return "Произошла ошибка выполнения функции проверки в базе данных";
                else if (dt.Rows.Count > 0)
                {
                    // Each row adds a CR-LF and its first column, so two rows give the prefix
                    // followed by two lines.
                    return dt.Rows.Cast<DataRow>().Aggregate("Возможны ошибки в начислении домов (требуется переначислить) ", (current, row) => current + string.Format("\r\n{0}", row.ItemArray[0]));
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        public void LogEvents(string name, AccountFullNumber accountFullNumber)
        {
            // The event name, account Id and service group Id are sent. Execution failures are
            // shown and not rethrown.
            NpgsqlCommand cmd = GetStoredProcCommand("public.log_events");

            cmd.Parameters.Add(Constants.SqlParameters.AddNameText(name));
            cmd.Parameters.Add(Constants.SqlParameters.AddAccountId(accountFullNumber.AccountId));
            cmd.Parameters.Add(Constants.SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try
            {
                ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
    }
}
