/*
 * Loads and saves enforcement proceedings, overhead cost types, overhead cost amounts and per-suit
 * overhead turnover through jurist stored procedures. Each method builds a command with
 * GetJuristCommand, adds its parameters, and maps the returned rows to entities with
 * GetObjectsFromDataReader, or reads one value with ExecuteScalar. Database work sits inside try
 * blocks, so an exception there goes to ShowError and the method returns a fallback such as null,
 * false, zero, an empty list or an empty string; callers must check the result rather than catch.
 * Proceeding readers resolve the state and performer objects by matching ids against the full
 * state and sanction-type lists, then load defendants with a separate query. Both public
 * overhead-type readers delegate to one private method that supplies defaults for missing filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    public partial class SuitService : BasePrometheusService, ISuitService, IBasePrometheusService
    {

        public EnforcementProceeding GetEnforcementProceeding(long id, bool currentItem = false, bool fromSuit = true)
        {
            // Stays null when the procedure returns no rows or the read fails, so callers must
            // check for null.
            EnforcementProceeding result = null;

            var cmd = GetJuristCommand("enforcement_proceeding_get");
            cmd.Parameters.Add(SqlParameters.AddId(id));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(currentItem));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(fromSuit));
            try
            {
                var proceedings = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceeding>, true);

                if (proceedings != null && proceedings.Count > 0)
                {
                    // Only the first row is used; any further rows for the same id are ignored.
                    result = proceedings[0];

                    // The complete state list is loaded and searched in memory; if it is null or
                    // empty, proceeding_state keeps whatever the row mapping put there.
                    var states = GetSuitsStates(false);
                    if (states != null && states.Count() > 0)
                        result.proceeding_state = states.FirstOrDefault(item => item.suit_state_id.Equals(result.proceeding_state_id));

                    var sanctions = GetSanctionTypes(false);
                    if (sanctions != null && sanctions.Count() > 0)
                        result.proceeding_performer = sanctions.FirstOrDefault(item => item.Id.Equals(result.proceeding_performer_id));

                    // Defendants come from a separate database call keyed by proceeding_id, after
                    // the lookups are filled.
                    result.proceeding_defendantes = GetEnforcementProceedingDefendants(result.proceeding_id);
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        public List<EnforcementProceeding> GetEnforcementProceedings(long suitId, bool currentItem = false)
        {
            // Starts as an empty list, so the method never returns null: no rows or a failed read
            // both give an empty list.
            var result = new List<EnforcementProceeding>();

            var cmd = GetJuristCommand("enforcement_proceedings_get");
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(currentItem));
            try
            {
                var proceedings = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceeding>, true);

                if (proceedings != null && proceedings.Count > 0)
                {
                    // The state and sanction lists are fetched once, before the loop, and reused
                    // for every proceeding; the defendants query inside the loop still runs once
                    // per proceeding.
                    var states = GetSuitsStates(false);
                    var sanctions = GetSanctionTypes(false);

                    foreach (var item in proceedings)
                    {
                        // The null or empty check runs for every item; when the lookup list is
                        // missing, those items keep the values set by the row mapping.
                        if (states != null && states.Count() > 0)
                            item.proceeding_state = states.FirstOrDefault(it => it.suit_state_id.Equals(item.proceeding_state_id));

                        if (sanctions!=null && sanctions.Count()>0)
                            item.proceeding_performer = sanctions.FirstOrDefault(it => it.Id.Equals(item.proceeding_performer_id));

                        item.proceeding_defendantes = GetEnforcementProceedingDefendants(item.proceeding_id);

                        result.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// The out flag ok is true only when the report table has at least one row, so an empty
        /// report and a failed one both report false. The returned table can still be non-null with
        /// zero rows.
        /// </summary>
        public DataTable EnforcementProceedingsReport(long[] parameters, bool fix, DateTime dateTransfer,out bool ok)
        {
            ok = false;
            DataTable result = null;

            var cmd = GetJuristCommand("enforcement_proceedings_register_report");
            cmd.Parameters.Add(SqlParameters.AddBigintArray(parameters, "p_parameters_id"));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(fix));
            cmd.Parameters.Add(SqlParameters.AddDate(dateTransfer));
            try
            {
                // Shows the wait cursor while the report runs; both the normal path and the catch
                // block set it back to Default.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                result = ExecuteDataTable(cmd, null, true);

                // For example, a table with 3 rows gives ok = true and a table with 0 rows gives
                // ok = false, but the empty table is still returned.
                ok = result != null && result.Rows.Count > 0;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                // On failure the result is null and ok remains false from the first assignment.
                result = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Получение типов накладных расходов
        /// </summary>
        private List<OverheadType> OverheadTypesGetAll(long? heatRegionId, DateTime? dateBegin, decimal? debtAndPenalty, string suitType = "all")
        {
            // Returns null, not an empty list, when no types match or the read fails.
            List<OverheadType> result = null;

            var cmd = GetJuristCommand("overhead_types_get");
            // Missing filters are replaced with defaults: region -1, the current date and zero
            // debt. OverheadTypesGet() with no arguments therefore sends (-1, "all", now, 0).
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(!heatRegionId.HasValue ? -1 : heatRegionId.Value));
            cmd.Parameters.Add(SqlParameters.AddTextValue(suitType));
            cmd.Parameters.Add(SqlParameters.AddDate(dateBegin.HasValue ? dateBegin.Value : DateTime.Now));
            cmd.Parameters.Add(SqlParameters.AddDebt(debtAndPenalty.HasValue ? debtAndPenalty.Value : 0.0m));
            try
            {
                var items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<OverheadType>, true);
                if (items != null && items.Count > 0)
                {
                    result = new List<OverheadType>();

                    foreach (var item in items)
                    {
                        // HistoryClear is called on each loaded item before it is added to the
                        // result.
                        item.HistoryClear();

                        result.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Получение типов накладных расходов с учетом типа иска и размера задолженности
        /// </summary>
        /// <param name="heatRegionId">теплорайон</param>
        /// <param name="dateBegin">дата внесения данных в действие</param>
        /// <param name="debtAndPenalty">задолженность и пени</param>
        /// <param name="suitType">тип иска</param>
        public List<OverheadType> OverheadTypesGet(long heatRegionId, DateTime dateBegin, decimal debtAndPenalty, string suitType)
        {
            return OverheadTypesGetAll(heatRegionId, dateBegin, debtAndPenalty, suitType);
        }


        /// <summary>
        /// Получение всех типов накладных расходов
        /// </summary>
        public List<OverheadType> OverheadTypesGet()
        {
            // Passes no filters, so the defaults in OverheadTypesGetAll apply and suitType stays
            // "all".
            return OverheadTypesGetAll(null, null, null);
        }

        /// <summary>
        /// Добавление или изменение типа накладных расходов.
        /// </summary>
        /// <param name="item">запись для изменнения или вставки</param>
        /// <param name="ok">признак успешного сохранения</param>
        public OverheadType OverheadTypeApply(OverheadType item,out bool ok)
        {
            // ok is set to true only after the procedure returns a row; an empty result or an
            // exception leaves it false.
            ok = false;

            var result = new OverheadType();
            var cmd = GetJuristCommand("overhead_type_apply");
            // item is read here, outside the try block, so a null item throws
            // NullReferenceException to the caller instead of going to ShowError.
            cmd.Parameters.Add(SqlParameters.AddId(item.ovt_id));
            cmd.Parameters.Add(SqlParameters.AddNameShort(item.ovt_name));
            cmd.Parameters.Add(SqlParameters.AddTextValue(item.ovt_out_string));
            cmd.Parameters.Add(SqlParameters.AddDescriptionText(item.ovt_description));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(item.ovt_is_system));
            try
            {
                var results = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<OverheadType>, true);
                if (results != null && results.Count > 0)
                {
                    // The saved record comes back as the procedure's first row, so the returned
                    // object can be a different instance from the item that was passed in.
                    result = results[0];
                    result.HistoryClear();

                    ok = true;
                }
                else result = null;


            }
            catch (Exception e)
            {
                result = null;
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Удаление типа накладных расходов.
        /// </summary>
        /// <param name="ovtId">Id удаляемого типа</param>
        public bool OverheadTypeDrop(long ovtId)
        {
            var result = false;

            var cmd = GetJuristCommand("overhead_type_drop");
            cmd.Parameters.Add(SqlParameters.AddId(ovtId));
            try
            {
                // The scalar is cast straight to bool. If it is DBNull, the cast throws, ShowError
                // reports it, and the method returns false.
                var obj = ExecuteScalar(cmd);
                if (obj != null)
                {
                    result = (bool)obj;
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }


        /// <summary>
        /// Получение размера накладных расходов относящихся к определенному типу.
        /// Если теплорайон не задан, то возвращается результат без учета теплорайонов
        /// Если дата начала действия не задана, то возвратится результат с учетом текущей даты
        /// </summary>
        /// <param name="ovtId">Тип накладных расходов.</param>
        /// <param name="dateBegin">Дата внесения данных в действие</param>
        /// <param name="heatregionId">Теплорайон</param>
        /// <param name="suitType">Тип иска</param>
        public List<OverheadCosts> OverheadCostsGet(long ovtId, DateTime? dateBegin, long? heatregionId,string suitType="all")
        {
            // Returns null when nothing matches or the read fails.
            List<OverheadCosts> result = null;

            var cmd = GetJuristCommand("overhead_costs_get");
            cmd.Parameters.Add(SqlParameters.AddId(ovtId));
            // A missing date becomes the current date and a missing heat region becomes -1, as the
            // summary describes.
            cmd.Parameters.Add(SqlParameters.AddSuitDateBegin(!dateBegin.HasValue ? DateTime.Now : dateBegin.Value));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(!heatregionId.HasValue ? -1 : heatregionId.Value));
            cmd.Parameters.Add(SqlParameters.AddSuitType(suitType));
            try
            {
                var Items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<OverheadCosts>, true);
                if (Items != null && Items.Count > 0)
                {
                    result = new List<OverheadCosts>();
                    result.AddRange(Items.ToArray());
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }


        /// <summary>
        /// Добавление или изменение размера накладных расходов.
        /// </summary>
        /// <param name="Item">запись для изменнения или вставки</param>
        public OverheadCosts OverheadCostApply(OverheadCosts Item)
        {
            // Returns the first row sent back by the procedure, or null when it sends no rows or
            // throws; there is no separate success flag.
            OverheadCosts result = null;

            var cmd = GetJuristCommand("overhead_cost_apply");
            cmd.Parameters.Add(SqlParameters.AddId(Item.ovc_id));
            cmd.Parameters.Add(SqlParameters.AddId(Item.ovc_ovt_id));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(Item.ovc_heatregion_id));
            cmd.Parameters.Add(SqlParameters.AddTextValue(Item.ovc_suit_type));
            cmd.Parameters.Add(SqlParameters.AddAmount(Item.ovc_suit_percent));
            cmd.Parameters.Add(SqlParameters.AddAmount(Item.ovc_writ_percent));
            cmd.Parameters.Add(SqlParameters.AddDate(Item.ovc_date_begin));
            cmd.Parameters.Add(SqlParameters.AddAmount(Item.ovc_value));
            try
            {
                var Items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<OverheadCosts>, true);
                if (Items != null && Items.Count > 0)
                {
                    result = Items[0];
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Удаление записи из таблицы SuitOverheadCosts.
        /// </summary>
        /// <param name="ovcId">идентификатор затраты</param>
        public bool OverheadCostsDrop(long ovcId)
        {
            var result = false;

            var cmd = GetJuristCommand("overhead_cost_drop");
            cmd.Parameters.Add(SqlParameters.AddId(ovcId));
            try
            {
                // Same contract as OverheadTypeDrop: true only when the procedure returns true;
                // null, DBNull or an exception give false.
                var obj=ExecuteScalar(cmd);
                if (obj != null)
                {
                    result = (bool) obj;
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Получение остатка на конец месяца по суммам упл.расходов
        /// </summary>
        /// <param name="suitId">Ид иска</param>
        /// <param name="ovtId">Ид типа расходов, если не положительное, то вернется суммарный остаток</param>
        public decimal SuitOverheadBalanceNowGet(long suitId, long ovtId=-1)
        {
            var result = 0.0m;

            var cmd = GetJuristCommand("suit_overheads_turn_get");
            // The account id is always -1; only the suit id varies. SuitOverheadTrunsGet uses the
            // same procedure.
            cmd.Parameters.Add(SqlParameters.AddAccountId(-1));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            try
            {
                var Items =GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<OverheadTurns>,true);

                if(Items!=null && Items.Count>0)
                {
                    // Example: rows with ovt_id 1, 2 and 3 and balances 100, 250 and -50. ovtId 2
                    // gives 250, ovtId 7 gives 0 because no row matches, and ovtId -1 or 0 gives
                    // the sum 300.
                    if(ovtId>0)
                    {
                        var item = Items.FirstOrDefault(it => it.ovt_id.Equals(ovtId));

                        if (item != null) result = item.balance;
                    }
                    else
                        result = Items.Sum(it => it.balance);
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Получение оборотов по структурам
        /// </summary>
        /// <param name="suitId">Ид иска</param>
        /// <param name="ovtId">Ид типа расходов, если не положительное, то вернутся все структуры</param>
        public  List<OverheadTurns> SuitOverheadTrunsGet(long suitId, long ovtId = -1)
        {
            // Always returns a list: empty on no rows, an unmatched ovtId or an error; one element
            // when a positive ovtId matches; otherwise all rows.
            var result = new List<OverheadTurns>();

            var cmd = GetJuristCommand("suit_overheads_turn_get");
            cmd.Parameters.Add(SqlParameters.AddAccountId(-1));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            try
            {
                var Items = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<OverheadTurns>, true);

                if (Items != null && Items.Count > 0)
                {
                    if (ovtId > 0)
                    {
                        // Only the first row with the matching ovt_id is kept, even if the
                        // procedure returns several.
                        var item = Items.FirstOrDefault(it => it.ovt_id.Equals(ovtId));

                        if (item != null) result.Add(item);
                    }
                    else
                    {
                        result.AddRange(Items.ToArray());
                    }
                }
                
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }

        /// <summary>
        /// Получение декларативной части иска
        /// </summary>
        /// <param name="suitId">Ид иска</param>
        public string GetSuitDeclarativePart(long suitId)
        {
            // Stays empty when the scalar is null or the call fails. A DBNull value makes the
            // string cast throw, and the exception is handled by ShowError.
            var result = string.Empty;

            var cmd = GetJuristCommand("suit_declarative_part_get");
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));

            try
            {
                var obj = ExecuteScalar(cmd);
                if (obj != null)
                {
                    result = (string) obj;
                }

            }
            catch (Exception e)
            {
                ShowError(e);
            }

            return result;
        }
    }
}
