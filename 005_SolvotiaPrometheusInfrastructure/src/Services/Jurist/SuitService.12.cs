/*
 * Runs jurist-schema database routines that check a suit, pick defendants, export reports, process
 * debtor lists, read penalty register intervals and build passport text. Each public method gets a
 * command from GetJuristCommand, adds its parameters and executes it. Exceptions raised during
 * execution are caught and passed to ShowError. The caller then gets either an out flag or a
 * fallback value (an empty collection, null, a default date pair or an error text). Most methods
 * set the shared Cursor.Current to the wait cursor while the query runs and reset it to the
 * default on both the normal and the exception path. The person and defendant passport lookups
 * share one private query method and pass -1 for whichever id does not apply.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Npgsql;

using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    /// <summary>
    /// Реализация интерфейса ISuitService
    /// </summary>
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        /// <summary>
        /// Проверка заявления перед добавлением в реестр
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="periodBegin"></param>
        /// <param name="periodEnd"></param>
        /// <param name="physicalId"></param>
        /// <param name="numerator"></param>
        /// <param name="denominator"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public bool CheckSuit(long accountId, DateTime periodBegin, DateTime periodEnd, long physicalId, long numerator, long denominator, out string err)
        {
            // The result stays false unless the routine returns a non-null value, so a null result
            // and a caught exception both count as a failed check.
            bool retVal = false;

            // err is cleared first so an out value always exists, even when the query yields
            // nothing or throws.
            err = String.Empty;

            DbCommand dbCommand = GetJuristCommand("check_for_suit");

            dbCommand.Parameters.Add(SqlParameters.AddAccountId(accountId));
            dbCommand.Parameters.Add(SqlParameters.AddDatePeriodStart(periodBegin));
            dbCommand.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            dbCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalId));
            dbCommand.Parameters.Add(SqlParameters.AddLongCode(numerator));
            dbCommand.Parameters.Add(SqlParameters.AddLongCode(denominator));

            try
            {
                object val = ExecuteScalar(dbCommand);
                if (val != null)
                {
                    // The routine's text is both the message and the verdict: an empty string
                    // gives true with err empty, while any non-empty text gives false and leaves
                    // that text in err for the caller to show.
                    err = (String)val;
                    retVal = String.IsNullOrEmpty(err);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return retVal;
        }

        private readonly Color _colorOldSuitBgColor = Color.BurlyWood;
        private readonly Color _colorNewSuitBgColor = Color.WhiteSmoke;
        private readonly Color _colorSubValColor = Color.Red;
        private readonly Color _colorDecValColor = Color.Black;

        /// <summary>
        /// Получить список без дубликатов ответчиков из списка судебных актов
        /// </summary>
        /// <param name="suitIds"></param>
        /// <returns></returns>
        public List<SuitDefendantToSelect> GetSuitDefendantToSelectFromSuitList(long[] suitIds, out bool ok)
        {
            // The list starts empty so callers never receive null; on failure they get this empty
            // list and can tell it apart from a genuinely empty result only through ok.
            List<SuitDefendantToSelect> sdtsRetVal = new List<SuitDefendantToSelect>();

            ok = false;

            ReadOnlyCollection<SuitDefendantToSelect> Defendants;
            DbCommand dbCommand = GetJuristCommand("get_suit_defendants_to_choose");

            dbCommand.Parameters.Add(SqlParameters.AddLongArray(suitIds));
            try
            {
                Defendants = this.GetObjectsFromDataReader(dbCommand, GetJuristObjectFromDataReader<SuitDefendantToSelect>, true);
                // ok becomes true whenever the reader helper returns a collection, including an
                // empty one, so a suit list with no defendants still reports success.
                if (Defendants != null)
                {
                    ok = true;
                    sdtsRetVal = Defendants.ToList();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return sdtsRetVal;
        }

        /// <summary>
        /// Выгрузить судебные акты по номеру
        /// </summary>
        /// <param name="suitId"></param>
        public DataTable CourtOrderReport(long suitId, out bool ok)
        {
            // ok is true only for a non-null table with at least one row; an empty table is still
            // returned but with ok false, and an exception returns null.
            ok = false;
            NpgsqlCommand dbCommand = GetJuristCommand("court_order_report");
            dbCommand.Parameters.Add(SqlParameters.AddSuitId(suitId));
            try
            {
                // The wait cursor covers only the query; the catch block resets it too, so a
                // failing query does not leave the UI showing it.
                Cursor.Current = Cursors.WaitCursor;

                DataTable DT = ExecuteDataTable(dbCommand, null, true);
                ok = DT != null && DT.Rows.Count != 0;

                Cursor.Current = Cursors.Default;

                return DT;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Вывести построчно текущую задолженность по должникам из списка
        /// </summary>
        /// <param name="data"></param>
        public string[] ShowCurrentDebtOfDebtorsList(string[] data, out bool ok)
        {
            // Unlike the report methods, ok here depends on the table having at least one column,
            // not on it having rows, so a zero-row result gives ok true and an empty array.
            ok = false;
            NpgsqlCommand dbCommand = GetJuristCommand("processing_show_current_debt_of_debtors_list");
            dbCommand.Parameters.Add(SqlParameters.AddStringArray(data));
            // A zero-length array is the value returned when there are no rows or an exception is
            // caught.
            string[] retVal = new string[0];
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable DT = ExecuteDataTable(dbCommand, null, false);
                ok = DT != null && DT.Columns.Count > 0;
                if (DT.Rows.Count != 0)
                {
                    // The array grows from zero to the row count and is then filled in row order;
                    // for example, three rows yield three strings with row 0 first.
                    Array.Resize(ref retVal, DT.Rows.Count);
                    int i = 0;
                    foreach (DataRow DTRow in DT.Rows)
                    {
                        // Only the first column is read, located through its name, and each value
                        // must be a string for the cast to succeed.
                        retVal[i++] = (String)DTRow[DT.Columns[0].ColumnName];
                    }
                }

                Cursor.Current = Cursors.Default;

                return retVal;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            }
            return retVal;
        }


        /// <summary>
        /// Найти адрес по должников по их kladr_id
        /// </summary>
        /// <param name="data"></param>
        public DataTable AddressesSearchOfDebtorsList(string[] data, out bool ok)
        {
            // Same pattern as the court order report: rows are required for ok, and null comes
            // back only after an exception.
            ok = false;
            NpgsqlCommand dbCommand = GetJuristCommand("processing_addresses_search_of_debtors_list");
            dbCommand.Parameters.Add(SqlParameters.AddStringArray(data));
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable DT = ExecuteDataTable(dbCommand, null, true);
                ok = DT != null && DT.Rows.Count != 0;

                Cursor.Current = Cursors.Default;

                return DT;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
                return null;
            }
        }


        /// <summary>
        /// Выгрузка консолидированного отчета по просрочки заявлений
        /// </summary>
        /// <param name="actualDate"></param>
        /// <param name="regionId"></param>
        /// <param name="address"></param>
        /// <param name="ok"></param>
        /// <returns>TabularData.SourceTable</returns>
        public DataTable SuitDelayConsolidatedReport(DateTime actualDate, long regionId, string address, out bool ok)
        {
            // ok here requires at least one row, so an empty consolidated report is reported as
            // unsuccessful even though the table is returned.
            ok = false;
            NpgsqlCommand dbCommand = GetJuristCommand("get_suit_records_delay_consolidated");
            dbCommand.Parameters.Add(SqlParameters.AddDate(actualDate)); //дата отчета
            dbCommand.Parameters.Add(SqlParameters.AddHeatRegionId(regionId)); //район теплоснабжения
            dbCommand.Parameters.Add(SqlParameters.AddValueText(address)); //адрес - шаблон поиска

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable DT = ExecuteDataTable(dbCommand, null, true);
                ok = DT != null && DT.Rows.Count != 0;

                Cursor.Current = Cursors.Default;

                return DT;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Выгрузка детализированного отчета по просрочки заявлений
        /// </summary>
        /// <param name="actualDate"></param>
        /// <param name="regionId"></param>
        /// <param name="address"></param>
        /// <param name="usePeriods"></param>
        /// <param name="useStatus"></param>
        /// <param name="ok"></param>
        /// <returns>DataTable</returns>
        public DataTable SuitDelayDetailedReport(DateTime actualDate, long regionId, string address, bool[] usePeriods, string[] useStatus, out bool ok)
        {
            // The period flags and status strings are passed to the routine as whole arrays.
            ok = false;
            NpgsqlCommand dbCommand = GetJuristCommand("get_suit_records_delay_detailed");
            dbCommand.Parameters.Add(SqlParameters.AddDate(actualDate));//дата отчета
            dbCommand.Parameters.Add(SqlParameters.AddHeatRegionId(regionId));//район теплоснабжения
            dbCommand.Parameters.Add(SqlParameters.AddValueText(address));//адрес - шаблон поиска
            dbCommand.Parameters.Add(SqlParameters.AddBooleanArray(usePeriods));//таблица признаков фильтрации по периоду просрочки
            dbCommand.Parameters.Add(SqlParameters.AddStringArray(useStatus));//таблица статусов заявлений

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable DT = ExecuteDataTable(dbCommand, null, true);
                // Unlike the consolidated report, ok is true for any non-null table, so a detailed
                // report with zero rows still counts as success.
                ok = DT != null;

                Cursor.Current = Cursors.Default;

                return DT;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Получение интервала дат для реестров пени по судебному акту
        /// </summary>
        /// <param name="suit_id"></param>
        public Dictionary<string, DateTime> GetPenaltyRegistersIntervalBySuit(long suit_id)
        {
            // Both keys start at the current time, and that pair is what the caller gets when the
            // query throws or returns no rows.
            Dictionary<string, DateTime> error = new Dictionary<string, DateTime>();
            error.Add("first", DateTime.Now);
            error.Add("last", DateTime.Now); //возвращаемое значение в случае ошибки

            NpgsqlCommand dbCommand = GetJuristCommand("penalty_interval_by_suit_get");
            dbCommand.Parameters.Add(SqlParameters.AddSuitId(suit_id));
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable DT = this.ExecuteDataTable(dbCommand, null, true);
                if (DT != null && DT.Rows.Count > 0)
                {
                    // Only the first row is read; if a cast here throws, the catch keeps the
                    // current time for any key not yet overwritten.
                    error["first"] = (DateTime)DT.Rows[0]["period_begin"];
                    error["last"] = (DateTime)DT.Rows[0]["period_end"];
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            }
            return error;
        }

        /// <summary>
        /// Получение таблицы с интервалами дат для реестров пени по судебному акту
        /// </summary>
        /// <param name="suit_id"></param>
        public DataTable GetPenaltyRegistersIntervalTableBySuit(long suit_id)
        {
            // This calls the same routine as GetPenaltyRegistersIntervalBySuit but returns every
            // row unchanged and does not change the cursor; an exception gives null.
            NpgsqlCommand dbCommand = GetJuristCommand("penalty_interval_by_suit_get");
            dbCommand.Parameters.Add(SqlParameters.AddSuitId(suit_id));
            try
            {
                return this.ExecuteDataTable(dbCommand, null, true);
            }
            catch (Exception e)
            {
                ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Selector returning a defendant's defendant_id.
        /// </summary>
        private static long GetDefendantId(SuitDefendant sd) { return sd.defendant_id; }

        /// <summary>
        /// A zero physicalperson_id means the defendant has no linked person, so the record's own
        /// Id is used instead; e.g. physicalperson_id 0 and Id 17 gives 17, while physicalperson_id
        /// 5 gives 5.
        /// </summary>
        private static long GetPersonId(SuitDefendant sd) { return sd.physicalperson_id.Equals(0L) ? sd.Id : sd.physicalperson_id; }
        
        private string GetPhysicalpersonPassport(long physicalpersonId, long defendantId)
        {
            // This marker text is the result when the query throws or returns null, so callers
            // always get a displayable string.
            string info = "[Ошибка]";

            DbCommand dbCommand = this.GetJuristCommand("get_physicalperson_passport");
            dbCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));
            // Both ids are added with the same person-id factory; the public wrappers pass -1 for
            // the id that does not apply.
            dbCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(defendantId));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                object val = this.ExecuteScalar(dbCommand);

                Cursor.Current = Cursors.Default;

                if (val != null)
                {
                    info = (String)val;
                }

                return info;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                this.ShowError(ex);
                return info;
            }
        }

        /// <summary>
        /// Looks up by physical person, with -1 in the defendant position.
        /// </summary>
        public string GetPhysicalpersonPassport(long physicalpersonId)
        {
            return GetPhysicalpersonPassport(physicalpersonId, -1);
        }
        /// <summary>
        /// Looks up by defendant, with -1 in the person position.
        /// </summary>
        public string GetDefendantPassport(long defendantId)
        {
            return GetPhysicalpersonPassport(-1, defendantId);
        }

        /// <summary>
        /// Selector returning an OverheadTurns item's balance.
        /// </summary>
        private static decimal GetBalance(OverheadTurns item) { return item.balance; }
    }
}
