/*
 * Reads and writes the jurist module's settings through named commands built by GetJuristCommand,
 * and turns the result rows into settings entities with GetObjectsFromDataReader. The lookup
 * readers (value types, subcategories, subcategory templates, categories) return new lists, which
 * are empty when nothing is read or the read fails. Errors go to ShowError and are not thrown. The
 * value readers link each row to a value type and a subcategory taken from fresh lookup reads,
 * then clear its history. The per-source category overload calls GetSettingValues once per kept
 * category, so one request fans out into many database calls. ApplySettingCategory writes inside a
 * transaction opened on the command's connection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Linq;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        #region Настройки
        /// <summary>
        /// Возвращает значения параметров для справочника разделов настроек
        /// </summary>
        /// <returns>Возвращает значения параметров для справочника разделов настроек</returns>
        public List<JuristSettingValueType> GetJuristSettingValueTypes()
        {
            // Starts as an empty list, so callers get an empty list rather than null when no rows
            // come back or the read fails.
            List<JuristSettingValueType> lst = new List<JuristSettingValueType>();



            // The command carries no parameters, so the whole set of value types is read.
            NpgsqlCommand com = GetJuristCommand("module_setting_value_types_get");
            try
            {
                // The generic reader maps each row to a JuristSettingValueType, and any exception
                // from the read lands in the catch below.
                ReadOnlyCollection<JuristSettingValueType> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingValueType>);

                if (Items != null && Items.Count > 0)
                {
                    // ToList copies the rows into a mutable list, so callers can change it without
                    // touching the read-only collection.
                    lst = Items.ToList();
                }
            }
            catch (Exception e)
            {
                // The error is reported and swallowed. lst is assigned only after a successful
                // read, so the method returns the empty list from the start.
                ShowError(e);
            }
            return lst;
        }

        /// <summary>
        /// Возвращает подкатегории разделов настроек
        /// </summary>
        public List<JuristSettingValueSubCategory> GetJuristSettingValueSubCategories()
        {
            List<JuristSettingValueSubCategory> lst = new List<JuristSettingValueSubCategory>();



            // Also has no parameters: every subcategory is returned, and GetSettingValues uses
            // them to set each value's SubCategory.
            NpgsqlCommand com = GetJuristCommand("module_setting_subcategories_get");
            try
            {
                ReadOnlyCollection<JuristSettingValueSubCategory> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingValueSubCategory>);

                if (Items != null && Items.Count > 0)
                {
                    lst = Items.ToList();
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }
            return lst;
        }

        /// <summary>
        /// Returns the templates of one subcategory, chosen by its string identifier, with the same
        /// empty-on-failure result as the other readers.
        /// </summary>
        public List<JuristSettingValueSubCategoryTemplates> GetSubCategoryTemplates(string subCategoryStrId)
        {
            List<JuristSettingValueSubCategoryTemplates> lst = new List<JuristSettingValueSubCategoryTemplates>();



            NpgsqlCommand com = GetJuristCommand("module_setting_subcategory_templates_get");

            // The identifier is the only parameter. It is added before the try, so a failure while
            // adding it is not passed to ShowError.
            com.Parameters.Add(SqlParameters.AddValueText(subCategoryStrId));
            try
            {
                ReadOnlyCollection<JuristSettingValueSubCategoryTemplates> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingValueSubCategoryTemplates>);

                if (Items != null && Items.Count > 0)
                {
                    lst = Items.ToList();
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return lst;
        }

        /// <summary>
        /// Возвращает категории параметров модуля "Процессуалист"
        /// </summary>
        /// <returns>Возвращает категории параметров модуля "Процессуалист"</returns>
        public List<JuristSettingCategory> GetJuristSettingCategories()
        {
            List<JuristSettingCategory> lst = new List<JuristSettingCategory>();



            NpgsqlCommand com = GetJuristCommand("module_setting_categories_get");
            // Only a developer user sends the extra true flag. For other users the command runs
            // with no parameter at all.
            if (CurrentUser.IsDeveloper)
                com.Parameters.Add(SqlParameters.AddBooleanValue(true));

            try
            {
                ReadOnlyCollection<JuristSettingCategory> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingCategory>);

                if (Items != null && Items.Count > 0)
                {
                    lst = Items.ToList();
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }
            return lst;
        }

        /// <param name="sourceId">id источника (дело/персонал)</param>
        /// <param name="strId">Опциональный параметр для выбора категории по ее системному имени</param>
        /// <returns>Возвращает категории параметров модуля и значения параметров для данного дела</returns>
        public List<JuristSettingCategory> GetJuristSettingCategories(long sourceId, string strId = "", string subCategory = "")
        {
            // Builds the categories together with their values for one source. A failed category
            // read gives an empty result.
            var lst = new List<JuristSettingCategory>();
            // Reuses the parameterless read, so the developer flag also applies here.
            var cats = GetJuristSettingCategories();
            if (cats != null && cats.Count > 0)
            {
                // A null or empty strId keeps every category. Otherwise only categories whose
                // msc_str_id matches exactly (ordinal, case-sensitive) are kept, so a name that
                // matches nothing gives an empty list.
                if (!string.IsNullOrEmpty(strId))
                {
                    cats = cats.Where(I => I.msc_str_id == strId).ToList();
                }
                foreach (var cat in cats)
                {
                    // Each kept category costs at least one more database call, with
                    // multyDefaultOnly left at its default of true.
                    var values = GetSettingValues(cat.msc_id, sourceId, subCategory);
                    if (values != null && values.Count > 0)
                        cat.Values.AddRange(values.ToArray());
                    // A category is added even when it has no values, so the result lists every
                    // kept category.
                    lst.Add(cat);
                }
            }

            return lst;
        }
        /// <summary>
        /// Удаляет категорию параметров модуля "Процессуалист" по id
        /// </summary>
        /// <param name="scId">id категории параметров модуля "Процессуалист"</param>
        /// <returns>Возвращает результат удаления</returns>
        public bool DropSettingCategory(long scId)
        {
            bool ok = false;
            // The category id is the only parameter. Success is read from the single scalar the
            // command returns.
            NpgsqlCommand com = GetJuristCommand("module_setting_category_drop");
            com.Parameters.Add(SqlParameters.AddId(scId));

            try
            {
                Object result = ExecuteScalar(com);
                // A null scalar gives false. A scalar that is not a bool, such as a database null,
                // fails the cast, is reported in the catch and also leaves false.
                ok = result != null && (bool)result;
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return ok;
        }

        /// <summary>
        /// Метод добавляет или изменяет запись в таблице категорий параметров
        /// </summary>
        /// <param name="scItem">Вносимая запись</param>
        /// <param name="ok">Флаг удачного добавления</param>
        public JuristSettingCategory ApplySettingCategory(JuristSettingCategory scItem, out bool ok)
        {
            ReadOnlyCollection<JuristSettingCategory> lst = new ReadOnlyCollection<JuristSettingCategory>(new List<JuristSettingCategory>());
            // If the read below throws, this fresh empty category is returned, so callers should
            // check ok rather than the returned object.
            JuristSettingCategory scResult = new JuristSettingCategory();
            ok = false;

            NpgsqlCommand com = GetJuristCommand("module_setting_category_apply");
            // Parameters are positional, so this order (id, string id, sort index, caption,
            // description, use-panel flag, hidden flag) must match what the command expects.
            com.Parameters.Add(SqlParameters.AddId(scItem.msc_id));
            com.Parameters.Add(SqlParameters.AddValueText(scItem.msc_str_id));
            com.Parameters.Add(SqlParameters.AddNumberInt32(scItem.msc_sort_index));
            com.Parameters.Add(SqlParameters.AddValueText(scItem.msc_caption));
            com.Parameters.Add(SqlParameters.AddValueText(scItem.msc_description));
            com.Parameters.Add(SqlParameters.AddBooleanValue(scItem.msc_use_panel));
            com.Parameters.Add(SqlParameters.AddBooleanValue(scItem.msc_is_hidden));

            // Opened at Snapshot isolation on the command's own connection. This happens before
            // the try, so a failure to begin the transaction is not caught here.
            NpgsqlTransaction tr = com.Connection.BeginTransaction(System.Data.IsolationLevel.Snapshot);

            try
            {
                lst = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingCategory>);
                // The first returned row is taken as the stored category. When no row comes back
                // the result is null, yet ok still becomes true after the commit.
                if (lst != null && lst.Count > 0)
                    scResult = lst[0];
                else
                    scResult = null;
                // ok is set only after the commit succeeds. If the commit throws, scResult may
                // already hold the row or null while ok stays false.
                tr.Commit();
                ok = true;
            }
            catch (Exception e)
            {
                // Rolls back on any failure in the read or the commit before reporting it.
                tr.Rollback();
                ShowError(e);
            }
            return scResult;
        }

        /// <summary>
        /// метод возвращает значения параметрв модуля по категории параметров и id дела, а также (опционально) подкатегории
        /// </summary>
        /// <param name="categoryId">id категории параметров</param>
        /// <param name="sourceId">id источника (дело/персонал)</param>
        /// <param name="subCategory">Опциональный параметр - строковый идентификатор подкатегории</param>
        /// <returns>Возвращает список параметров модуля</returns>
        public List<JuristSettingValue> GetSettingValues(long categoryId, long sourceId, string subCategory = "", bool multyDefaultOnly = true)
        {
            List<JuristSettingValue> lst = new List<JuristSettingValue>();

            NpgsqlCommand com = GetJuristCommand("module_setting_values_get");
            com.Parameters.Add(SqlParameters.AddId(categoryId));
            // sourceId is passed through AddHeatRegionId and refers to the case or staff source.
            com.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));

            // The subcategory and multyDefaultOnly are sent together, and only when subCategory is
            // not empty, so multyDefaultOnly has no effect without a subcategory.
            if (!string.IsNullOrEmpty(subCategory))
            {
                com.Parameters.Add(SqlParameters.AddTextValue(subCategory));
                com.Parameters.Add(SqlParameters.AddBooleanValue(multyDefaultOnly));
            }

            try
            {
                ReadOnlyCollection<JuristSettingValue> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingValue>);

                if (Items != null && Items.Count > 0)
                {
                    // The two lookups are read again on every call that returns rows, which adds
                    // two database calls each time.
                    var valueTypes = GetJuristSettingValueTypes();
                    var subTypes = GetJuristSettingValueSubCategories();
                    // Linking happens only when both lookups are non-empty. Otherwise the raw rows
                    // are returned with no ValueType or SubCategory set and no HistoryClear.
                    if (valueTypes != null && valueTypes.Count > 0 && subTypes != null && subTypes.Count > 0)
                    {
                        foreach (JuristSettingValue item in Items)
                        {
                            // FirstOrDefault leaves ValueType null when no value type matches
                            // msv_type. Likewise SubCategory is null when no subcategory id
                            // matches.
                            item.ValueType = valueTypes.FirstOrDefault(dr => dr.msvt_type.Equals(item.msv_type));
                            item.SubCategory = subTypes.FirstOrDefault(dr => dr.mssc_id.Equals(item.msv_sub_category));
                            // Called after both assignments, so whatever history the item keeps
                            // starts from its loaded and linked state.
                            item.HistoryClear();
                            lst.Add(item);
                        }
                    }
                    else
                    {
                        lst = Items.ToList();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception during linking returns only the items added to lst before it.
                ShowError(e);
            }
            return lst;
        }

        /// <summary>
        /// метод возвращает значения параметрв модуля по категории параметров и id дела
        /// </summary>
        /// <param name="categoryId">systemName категории параметров</param>
        /// <param name="sourceId">id источника (дело/персонал)</param>
        public List<JuristSettingValue> GetSettingValues(string categoryId, long sourceId)
        {
            List<JuristSettingValue> lst = new List<JuristSettingValue>();

            // Selects the category by its system name through a different command. Here sourceId
            // comes first and the name second, the reverse of the id overload's order, and there
            // is no subcategory filter.
            NpgsqlCommand com = GetJuristCommand("module_values_get");
            com.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            com.Parameters.Add(SqlParameters.AddTextValue(categoryId));
            try
            {
                ReadOnlyCollection<JuristSettingValue> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingValue>);

                if (Items != null && Items.Count > 0)
                {
                    var valueTypes = GetJuristSettingValueTypes();
                    var subTypes = GetJuristSettingValueSubCategories();
                    if (valueTypes != null && valueTypes.Count > 0 && subTypes != null && subTypes.Count > 0)
                    {
                        foreach (JuristSettingValue item in Items)
                        {
                            // Linked the same way as in the id overload: a missing value type or
                            // subcategory leaves null.
                            item.ValueType = valueTypes.FirstOrDefault(dr => dr.msvt_type.Equals(item.msv_type));
                            item.SubCategory = subTypes.FirstOrDefault(dr => dr.mssc_id.Equals(item.msv_sub_category));
                            item.HistoryClear();
                            lst.Add(item);
                        }
                    }
                    else
                    {
                        lst = Items.ToList();
                    }
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }
            return lst;
        }

        /// <summary>
        /// Возвращает шаблоны значений настроек для записей процессуала
        /// </summary>
        public List<JuristSettingValue> GetSettingValueTemplates(long sourceId, bool isPart, string suitType)
        {
            List<JuristSettingValue> lst = new List<JuristSettingValue>();

            // Sends three parameters in fixed order: source id, the isPart flag and the suit type
            // text.
            NpgsqlCommand com = GetJuristCommand("module_setting_value_templates_get");
            com.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            com.Parameters.Add(SqlParameters.AddBooleanValue(isPart));
            com.Parameters.Add(SqlParameters.AddTextValue(suitType));
            try
            {
                ReadOnlyCollection<JuristSettingValue> Items = GetObjectsFromDataReader(com, GetJuristObjectFromDataReader<JuristSettingValue>);

                if (Items != null && Items.Count > 0)
                {
                    var valueTypes = GetJuristSettingValueTypes();
                    var subTypes = GetJuristSettingValueSubCategories();
                    if (valueTypes != null && valueTypes.Count > 0 && subTypes != null && subTypes.Count > 0)
                    {
                        foreach (JuristSettingValue item in Items)
                        {
                            // Templates are linked to value types and subcategories like ordinary
                            // values, and also get their history cleared.
                            item.ValueType = valueTypes.FirstOrDefault(dr => dr.msvt_type.Equals(item.msv_type));
                            item.SubCategory = subTypes.FirstOrDefault(dr => dr.mssc_id.Equals(item.msv_sub_category));
                            item.HistoryClear();
                            lst.Add(item);
                        }
                    }
                    else
                    {
                        lst = Items.ToList();
                    }
                }
            }
            catch (Exception e)
            {
                // As in the other value readers, a failure partway through linking returns a
                // partial list rather than an empty one.
                ShowError(e);
            }
            return lst;
        }
        #endregion
    }
}
