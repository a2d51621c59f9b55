/*
 * Wraps the jurist stored procedures that save and delete a module setting value and that read and
 * save incoming enforcement proceedings register entries together with their statuses. Most
 * methods build a command with GetJuristCommand, add parameters in a fixed order, and map the
 * returned rows with GetObjectsFromDataReader. They then attach lookup data (value types,
 * sub-categories, statuses, sanction types) fetched by other service methods. Exceptions are
 * caught and passed to ShowError, so callers see a default return value or a false out flag
 * instead of an exception. RefreshEnforcementProceedingsRegister reuses the register query, and
 * the save method repeats the list query's short-name mapping.
 */
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    /// <summary>
    /// Сервис для процделуры судебной защиты
    /// </summary>
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        #region JuristSettingValue

        /// <summary>
        /// Сохранить изменения параметра
        /// </summary>
        /// <param name="svItem">Параметр</param>
        /// <param name="ok">Результат</param>
        /// <returns>Сохранённый параметр</returns>
        public JuristSettingValue ApplySettingValue(JuristSettingValue svItem, out bool ok)
        {
            var svList = new List<JuristSettingValue>().AsReadOnly();
            // Starts as an empty object rather than null: if the call throws before a row is read,
            // this empty object is returned with ok false.
            var sv = new JuristSettingValue();
            // Becomes true only after the procedure call and the enrichment finish without an
            // exception.
            ok = false;
            var cmd = GetJuristCommand(@"module_setting_value_apply");
            // Values are added in a fixed order, and several share one helper: AddId twice,
            // AddBooleanValue twice and AddValueText five times. Keep this order when adding or
            // moving a value.
            cmd.Parameters.Add(SqlParameters.AddId(svItem.msv_id));
            cmd.Parameters.Add(SqlParameters.AddId(svItem.msv_msc_id));
            cmd.Parameters.Add(SqlParameters.AddTypeText(svItem.msv_type));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(svItem.msv_source_id));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(svItem.msv_is_default));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(svItem.msv_is_many));
            cmd.Parameters.Add(SqlParameters.AddValueText(svItem.msv_sub_category));
            cmd.Parameters.Add(SqlParameters.AddValueText(svItem.msv_title));
            cmd.Parameters.Add(SqlParameters.AddValueText(svItem.msv_value));
            cmd.Parameters.Add(SqlParameters.AddValueText(svItem.msv_description));
            cmd.Parameters.Add(SqlParameters.AddValueText(svItem.msv_slave_value));
            try
            {
                // The procedure returns the saved row, and only the first row is used.
                svList = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<JuristSettingValue>);
                if (svList != null && svList.Count > 0)
                {
                    sv = svList[0];
                    // Both lookup lists are fetched again on every save. If either is null or
                    // empty, the row is returned without ValueType or SubCategory and without
                    // HistoryClear.
                    var tList = GetJuristSettingValueTypes();
                    var scList = GetJuristSettingValueSubCategories();
                    if (tList != null && tList.Count > 0 && scList != null && scList.Count > 0)
                    {
                        // FirstOrDefault leaves ValueType null when no type matches msv_type. The
                        // same holds for SubCategory on the next line.
                        sv.ValueType = tList.FirstOrDefault(item => item.msvt_type.Equals(sv.msv_type));
                        sv.SubCategory = scList.FirstOrDefault(item => item.mssc_id.Equals(sv.msv_sub_category));
                        // Runs after the two lookup assignments, so the cleared history also
                        // covers them.
                        sv.HistoryClear();
                    }
                }
                else
                {
                    // When no row comes back, the result is null while ok is still set to true
                    // below, so callers must check both the return value and ok.
                    sv = null;
                }
                ok = true;
            }
            catch (Exception ex)
            {
                // After an exception ok stays false. The returned value is either the empty object
                // or the row read before the failure, possibly only partly enriched.
                ShowError(ex, null);
            }
            return sv;
        }

        /// <summary>
        /// Удалить информацию  о параметре из базы данных
        /// </summary>
        /// <param name="svId">Идентификатор параметра</param>
        /// <returns>Результат</returns>
        public bool DropSettingValue(long svId)
        {
            bool ok = false;
            var cmd = GetJuristCommand(@"module_setting_value_drop");
            cmd.Parameters.Add(SqlParameters.AddId(svId));
            try
            {
                // A null result leaves ok false. A non-null value that is not a bool, for example
                // DBNull, throws InvalidCastException at the cast, which is caught below and also
                // gives false.
                var dbObj = ExecuteScalar(cmd);
                if (dbObj != null)
                {
                    ok = (bool)dbObj;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
            return ok;
        }

        #endregion JuristSettingValue

        #region EnforcementProceedings

        /// <summary>
        /// Получить статусы входящих регистраций исполнительных производств
        /// </summary>
        /// <param name="statusId">Статус входящей регистрации по-умолчанию (использовать -1, если получаются все статусы)</param>
        /// <param name="regTypeId">Тип исполнительного документа</param>
        /// <param name="getNext">Получать только доступные методы перехода</param>
        /// <returns>Массив статусов</returns>
        public List<EnforcementProceedingsRegisterStatus> GetEnforcementProceedingsRegisterStatuses(long statusId = -1L, long regTypeId = -1L, bool getNext = true)
        {
            var list = new List<EnforcementProceedingsRegisterStatus>();
            var cmd = GetJuristCommand(@"enforcement_proceedings_register_status_get");
            // The defaults of -1 for both identifiers are passed through unchanged, as the
            // parameter description for statusId asks when all statuses are wanted.
            cmd.Parameters.Add(SqlParameters.AddId(statusId));
            cmd.Parameters.Add(SqlParameters.AddId(regTypeId));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(getNext));
            try
            {
                // An exception here or an empty result leaves the fresh empty list, so the method
                // never returns null.
                var items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceedingsRegisterStatus>);
                if (items != null && items.Count > 0)
                {
                    // The rows are copied into a new List so the caller gets a mutable list.
                    list = items.ToList();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
            return list;
        }

        /// <summary>
        /// Получить данные для печати
        /// </summary>
        /// <param name="registerId">Идентификатор реестра</param>
        /// <returns>Список параметров</returns>
        public List<JuristSettingValue> GetEnforcementRegisterPrintValues(long registerId)
        {
            var list = new List<JuristSettingValue>();
            var cmd = GetJuristCommand(@"enforcement_proceedings_register_print_values_get");
            cmd.Parameters.Add(SqlParameters.AddId(registerId));
            try
            {
                var items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<JuristSettingValue>);
                if (items != null && items.Count > 0)
                {
                    // Type and sub-category lookups are loaded once and applied to every row.
                    var tList = GetJuristSettingValueTypes();
                    var scList = GetJuristSettingValueSubCategories();
                    if (tList != null && tList.Count > 0 && scList != null && scList.Count > 0)
                    {
                        foreach (var item in items)
                        {
                            item.ValueType = tList.FirstOrDefault(tItem => tItem.msvt_type.Equals(item.msv_type));
                            item.SubCategory = scList.FirstOrDefault(scItem => scItem.mssc_id.Equals(item.msv_sub_category));
                            // HistoryClear is called only on this enriched path. Rows returned by
                            // the else branch keep whatever history the reader left.
                            item.HistoryClear();
                            list.Add(item);
                        }
                    }
                    else
                    {
                        // Without both lookups, the rows are returned unchanged, with ValueType
                        // and SubCategory unset.
                        list = items.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
            return list;
        }

        /// <summary>
        /// Получить входящие регистрации исполнительных производств
        /// </summary>
        /// <param name="sourceId">Идентификатор источника</param>
        /// <param name="statusId">Идентификатор статуса входящей регистраций</param>
        /// <param name="createDateBegin">Дата начала загрузки (включительно)</param>
        /// <param name="createDateEnd">Дата конца загрузки (включительно)</param>
        /// <param name="registerId">Идентификатор записи в реестре</param>
        /// <returns>Список записей в реестре</returns>
        public List<EnforcementProceedingsRegister> GetEnforcementProceedingsRegisters(long sourceId, long statusId, DateTime createDateBegin, DateTime
             createDateEnd, long registerId = -1L)
        {
            var list = new List<EnforcementProceedingsRegister>();
            var cmd = GetJuristCommand(@"enforcement_proceedings_registers_get");

            // Source and status are passed through their own helpers. Both dates go through
            // AddCreateDate, begin first, so their order decides which is the lower bound.
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            cmd.Parameters.Add(SqlParameters.AddSuitStateId(statusId));
            cmd.Parameters.Add(SqlParameters.AddCreateDate(createDateBegin));
            cmd.Parameters.Add(SqlParameters.AddCreateDate(createDateEnd));
            // The default of -1 is passed when no single record is requested.
            cmd.Parameters.Add(SqlParameters.AddId(registerId));

            try
            {
                var items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceedingsRegister>);
                if (items != null && items.Count > 0)
                {
                    // Sanction types are loaded once for the whole result, not per row.
                    var sanctions = GetSanctionTypes(false);
                    if (sanctions != null && sanctions.Count() > 0)
                    {
                        List<EnforcementProceedingsRegisterStatus> stList;
                        SanctionType sanction;
                        foreach (var item in items)
                        {
                            // Statuses are fetched once per row with getNext false, so a result of
                            // N rows costs N extra queries.
                            stList = GetEnforcementProceedingsRegisterStatuses(item.epr_status_id, item.epr_type_id, false);
                            if (stList != null && stList.Count > 0)
                            {
                                // The row's own status is picked by id. If none matches,
                                // epr_status is set to null.
                                item.epr_status = stList.FirstOrDefault(I => I.status_id.Equals(item.epr_status_id));
                            }
                            // The register's type id is matched against the sanction type Id.
                            sanction = sanctions.FirstOrDefault(I => I.Id.Equals(item.epr_type_id));
                            if (sanction != null)
                            {
                                // Each known sanction description maps to a short label, and
                                // "Банк" keeps its full description. Any other description, such
                                // as a newly added sanction type, gets "ERR". When no sanction
                                // matches, epr_short_name is left as read from the database.
                                switch (sanction.Description)
                                {
                                    case @"Пенсионный фонд РФ":
                                        item.epr_short_name = "ПФР";
                                        break;

                                    case @"Банк":
                                        item.epr_short_name = sanction.Description;
                                        break;

                                    case @"Конкретный перечень судебных приставов":
                                        item.epr_short_name = "ССП";
                                        break;

                                    case @"По месту работы должника":
                                        item.epr_short_name = "ПМР";
                                        break;

                                    default:
                                        item.epr_short_name = "ERR";
                                        break;
                                }
                            }
                            // Every row is added, whether or not a status or sanction was found.
                            list.Add(item);
                        }
                    }
                    else
                    {
                        // Without sanction types, rows are returned with no status or short name
                        // filled in.
                        list = items.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
            return list;
        }

        /// <summary>
        /// Обновить информацию о входящей регистрации исполнительного производства в БД
        /// </summary>
        /// <param name="regItem">Текущее состояние записи (с представлением)</param>
        /// <param name="ok">Результат операции</param>
        /// <returns>Информация о входящей регистрации исполнительного производстваов</returns>
        public EnforcementProceedingsRegister RefreshEnforcementProceedingsRegister(EnforcementProceedingsRegister regItem, out bool ok)
        {
            ok = false;
            EnforcementProceedingsRegister item = null;
            // The identifier selects the single row, in the status it has now in the database.
            var items = GetEnforcementProceedingsRegisters(regItem.epr_source_id, regItem.epr_status_id,
                regItem.epr_date, regItem.epr_date, regItem.epr_id);
            // ok is true only when a row is found. Because the list query swallows exceptions and
            // returns an empty list, a database error here also gives ok false and a null result.
            if (items != null && items.Count > 0)
            {
                ok = true;
                item = items[0];
            }
            return item;
        }

        /// <summary>
        /// Сохранить изменения в входящей регистрации исполнительного производства
        /// </summary>
        /// <param name="regItem">Запись для сохранения</param>
        /// <param name="ok">Результат операции</param>
        /// <returns>Сохранённая запись</returns>
        public EnforcementProceedingsRegister ApplyEnforcementProceedingsRegister(EnforcementProceedingsRegister
            regItem, out bool ok)
        {
            var regList = new List<EnforcementProceedingsRegister>().AsReadOnly();
            var reg = new EnforcementProceedingsRegister();
            ok = false;
            var cmd = GetJuristCommand(@"enforcement_proceedings_register_apply");
            // The status id also goes through AddId, so the first two values are distinguished
            // only by order.
            cmd.Parameters.Add(SqlParameters.AddId(regItem.epr_id));
            cmd.Parameters.Add(SqlParameters.AddId(regItem.epr_status_id));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(regItem.epr_source_id));
            cmd.Parameters.Add(SqlParameters.AddValueText(regItem.epr_comment));
            cmd.Parameters.Add(SqlParameters.AddId(regItem.epr_type_id));
            cmd.Parameters.Add(SqlParameters.AddTextValue(regItem.epr_outgoing_number));
            // Comment, outgoing number and outgoing date are sent as well. The procedure's
            // returned row, not regItem, is what the caller receives.
            cmd.Parameters.Add(SqlParameters.AddDate(regItem.epr_outgoing_date));
            try
            {
                regList = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceedingsRegister>);
                if (regList != null && regList.Count > 0)
                {
                    reg = regList[0];
                    // The status is fetched with getNext false, and the first returned element is
                    // taken directly rather than matched by id as the list query does.
                    var stList = GetEnforcementProceedingsRegisterStatuses(reg.epr_status_id, reg.epr_type_id, false);
                    if (stList != null && stList.Count > 0)
                    {
                        reg.epr_status = stList[0];
                    }
                    // Sanction types are reloaded on every save.
                    var sanctions = GetSanctionTypes(false);
                    if (sanctions != null && sanctions.Count() > 0)
                    {
                        var sanction = sanctions.FirstOrDefault(i => i.Id.Equals(reg.epr_type_id));
                        if (sanction != null)
                        {
                            // This mapping duplicates the one in
                            // GetEnforcementProceedingsRegisters. Change both together, or the
                            // list and a saved record will show different short names.
                            switch (sanction.Description)
                            {
                                case @"Пенсионный фонд РФ":
                                    reg.epr_short_name = "ПФР";
                                    break;

                                case @"Банк":
                                    reg.epr_short_name = sanction.Description;
                                    break;

                                case @"Конкретный перечень судебных приставов":
                                    reg.epr_short_name = "ССП";
                                    break;

                                case @"По месту работы должника":
                                    reg.epr_short_name = "ПМР";
                                    break;

                                default:
                                    reg.epr_short_name = "ERR";
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // No returned row gives null while ok is still set to true below.
                    reg = null;
                }
                ok = true;
            }
            catch (Exception ex)
            {
                // After an exception ok stays false, and reg may be the empty object created above
                // or the partly enriched row.
                ShowError(ex, null);
            }
            return reg;
        }

        #endregion EnforcementProceedings
    }
}
