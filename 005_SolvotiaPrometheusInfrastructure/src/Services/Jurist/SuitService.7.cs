/*
 * Reads and writes the legal-case data behind this partial class through PostgreSQL routines:
 * judicial sectors of a suit, uploaded expense files and their rows, bailiff lists, executive
 * documents, account debt structure, and matching and export reports. Most methods build an
 * NpgsqlCommand with GetJuristCommand, add their arguments, run it through a base-class helper,
 * and map rows through GetJuristObjectFromDataReader or return a DataTable. Any exception is
 * passed to ShowError rather than rethrown, and the method then returns an empty list, null or
 * false. Where there is an out ok flag, it tells a failed call apart from one that legitimately
 * found nothing. Methods that set the wait cursor reset it on both the success and the catch path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

using Npgsql;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data;
using System.Data.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using System.Collections;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        /// <summary>
        /// Returns the suit's sectors, each with its sector type and, when it has a judge id, its
        /// judge attached. The result is a fresh list that is empty on error or when either lookup
        /// returns nothing.
        /// </summary>
        public IEnumerable<Interface.BusinessEntities.Jurist.JudicialSector> GetJudicialSectorsBySuitId(long suitId, long sectorTypeId = -1)
        {
            List<Interface.BusinessEntities.Jurist.JudicialSector> _result = new List<Interface.BusinessEntities.Jurist.JudicialSector>();

            NpgsqlCommand _commandVersion = GetJuristCommand("judicial_sector_get_by_suit");
            _commandVersion.Parameters.Add(SqlParameters.AddSuitId(suitId));
            // The type filter is sent only for positive ids, so the default of -1 (or 0) asks for
            // every sector of the suit.
            if (sectorTypeId > 0)
            {
                _commandVersion.Parameters.Add(SqlParameters.AddNumberBigint(sectorTypeId));
            }

            try

            {
                // Each row is mapped by the shared generic reader-to-object converter;
                // GetObjectsFromDataReader drives the reader and calls it per row.
                BasePrometheusService.ConvertFromDataReader<Interface.BusinessEntities.Jurist.JudicialSector> convertMethod = new BasePrometheusService.ConvertFromDataReader<Interface.BusinessEntities.Jurist.JudicialSector>(GetJuristObjectFromDataReader<Interface.BusinessEntities.Jurist.JudicialSector>);
                var _values = GetObjectsFromDataReader<Interface.BusinessEntities.Jurist.JudicialSector>(_commandVersion, convertMethod);
                // The full sector-type list is fetched once per call and searched in memory for
                // every sector, rather than queried once per row.
                var _judicialSectorTypes = GetJudicialSectorTypes();



                // If no sector types come back, the method returns an empty list even when sectors
                // were found.
                if (_values != null && _values.Count > 0 && _judicialSectorTypes != null && _judicialSectorTypes.Count() > 0)
                {
                    foreach (var _item in _values)
                    {
                        // First throws if a sector's type id has no match; the catch below then
                        // shows the error, and the caller receives only the sectors added before
                        // that one.
                        _item.judicialSectorType = _judicialSectorTypes.First(_st => _st.jst_id == _item.js_type_id);

                        if (_item.js_judge_id > 0)
                        {
                            // Judges are fetched once per sector that has a judge id. When the
                            // lookup returns nothing, the judge property is left unset and the
                            // sector is still added.
                            var _judges = GetJudges(_item.js_judge_id);
                            if (_judges != null && _judges.Count() > 0)
                            {
                                _item.judge = _judges.First(_js => _js.judge_id == _item.js_judge_id);
                            }
                        }

                        _result.Add(_item);
                    }
                }
            }

            catch (Exception exc)
            {
                // The exception is only shown, so the caller cannot tell a failure from "no
                // sectors"; whatever was added before the throw is returned.
                ShowError(exc);
            }
            return _result;
        }

        /// <summary>
        /// Yields the first sector of the filtered list, or null when there is none. Errors also
        /// give null, because the called method returns an empty list on failure. With sectorTypeId
        /// of 0 or less, no type filter is sent, so this is simply the first sector of the suit.
        /// </summary>
        public Interface.BusinessEntities.Jurist.JudicialSector GetOneJudicialSectorBySuitId(long suitId, long sectorTypeId)
        {
            var _values = GetJudicialSectorsBySuitId(suitId, sectorTypeId);
            if (_values != null && _values.Count() > 0)
            {
                return _values.ToArray()[0];
            }
            return null;
        }

        /// <summary>
        /// The hash text and the getData flag are passed straight to the routine; the rows are
        /// mapped to EdvFile objects.
        /// </summary>
        public List<EdvFile> GetEdvFiles(out bool ok, string fileMD5 = "", bool getData = false)
        {
            ok = false;
            List<EdvFile> _result = new List<EdvFile>();
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_file_get");
            _commandVersion.Parameters.Add(SqlParameters.AddCodeText(fileMD5));
            _commandVersion.Parameters.Add(SqlParameters.AddBooleanValue(getData));
            try
            {
                BasePrometheusService.ConvertFromDataReader<EdvFile> convertMethod = new BasePrometheusService.ConvertFromDataReader<EdvFile>(GetJuristObjectFromDataReader<EdvFile>);
                var _values = GetObjectsFromDataReader<EdvFile>(_commandVersion, convertMethod);
                if (_values != null && _values.Count > 0)
                    _result = _values.ToList();
                // ok becomes true as soon as the query succeeds, including when it returns zero
                // files; it stays false only when an exception was caught.
                ok = true;
            }

            catch (Exception exc)
            {
                ShowError(exc);
            }
            return _result;
        }

        /// <summary>
        /// Stores a file under its MD5 with its name and data as a string array. Returns the
        /// routine's boolean answer, or false when the scalar is null or anything fails.
        /// </summary>
        public bool AddEdvFile(EdvFile edvFile)
        {
            bool _result = false;
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_file_add");
            // edvFile is dereferenced before the try, so passing null throws to the caller instead
            // of going through ShowError; the same holds in the other methods that read edv_md5 or
            // heatRegion.Id ahead of their try.
            _commandVersion.Parameters.Add(SqlParameters.AddCodeText(edvFile.edv_md5));
            _commandVersion.Parameters.Add(SqlParameters.AddNameText(edvFile.edv_name) );
            _commandVersion.Parameters.Add(SqlParameters.AddStringArray(edvFile.edv_data));

            try
            {
                // The WinForms wait cursor is shown only while the command runs and is reset on
                // both paths, so a failure does not leave it stuck.
                Cursor.Current = Cursors.WaitCursor;
                var _scalarResult = base.ExecuteScalar(_commandVersion);
                // A null scalar yields false; any other value must be a boxed bool, otherwise the
                // cast throws and the catch path returns false.
                _result = _scalarResult != null ? (bool)_scalarResult : false;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }
            return _result;
        }

        /// <summary>
        /// Removes the file identified only by its MD5. The result follows the same scalar-to-bool
        /// rule as AddEdvFile.
        /// </summary>
        public bool DeleteEdvFile(EdvFile edvFile)
        {
            bool _result = false;
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_file_drop");
            _commandVersion.Parameters.Add(SqlParameters.AddCodeText(edvFile.edv_md5));

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var _scalarResult = base.ExecuteScalar(_commandVersion);
                _result = _scalarResult != null ? (bool)_scalarResult : false;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }
            return _result;
        }


        /// <summary>
        /// Получение списка приставов по файлу
        /// </summary>
        /// <param name="edvFile">файл с расходами</param>
        /// <param name="ok">признак успешного выполнения</param>
        /// <returns>список ВСЕХ приставов по файлу</returns>
        public List<string> GetFileBailiffs(EdvFile edvFile, out bool ok)
        {
            List<string> _result = new List<string>();
            ok = false;
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_file_bailiffs_get");
            _commandVersion.Parameters.Add(SqlParameters.AddCodeText(edvFile.edv_md5));

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var _execResult = base.ExecuteString(_commandVersion);
                // A null string result leaves the list empty, yet ok still becomes true, because
                // only an exception marks failure.
                if (_execResult != null)
                {
                    _result.AddRange(_execResult.ToArray());
                }
                ok = true;
                Cursor.Current = Cursors.Default;

            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Получение списка приставов по региону
        /// </summary>
        public List<string> GetHeatregionBailiffs(Interface.BusinessEntities.Common.HeatRegion heatRegion, out bool ok)
        {
            List<string> _result = new List<string>();
            ok = false;
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_heatregion_bailiffs_get");
            // Same flow as GetFileBailiffs, but keyed by the region id instead of a file hash.
            _commandVersion.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion.Id));

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var _execResult = base.ExecuteString(_commandVersion);
                if (_execResult != null)
                    _result.AddRange(_execResult.ToArray());
                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Обновление списка приставов по региону
        /// </summary>
        /// <remarks>Если параметр createNew = true, то каждый пристав будет записываться в виде отдельной строки, в противном случае - все приставы будут записаны одной строкой</remarks>
        public bool HeatregionBailiffsUpdate(string bailiffs, Interface.BusinessEntities.Common.HeatRegion heatRegion, bool createNew = true)
        {
            bool _result = false;
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_heatregion_bailiffs_update");
            _commandVersion.Parameters.Add(SqlParameters.AddCodeText(bailiffs));
            _commandVersion.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion.Id));
            _commandVersion.Parameters.Add(SqlParameters.AddBooleanValue(createNew));

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var _execResult = base.ExecuteScalar(_commandVersion);
                // A null result yields false; a non-bool value makes the cast throw, and the catch
                // then returns false.
                _result = _execResult != null ? (bool)_execResult : false;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Fetches the file's data rows as EdvData. The search and ignoreManual flags go to the
        /// routine unchanged, and this method does no filtering of its own.
        /// </summary>
        public List<EdvData> GetEdvData(EdvFile edvFile, bool search, out bool ok, bool ignoreManual = false)
        {
            ok = false;
            var _result = new List<EdvData>();

            NpgsqlCommand getEdvDataCommand = GetJuristCommand("edv_data_get");
            getEdvDataCommand.Parameters.Add(SqlParameters.AddCodeText(edvFile.edv_md5));
            getEdvDataCommand.Parameters.Add(SqlParameters.AddBooleanValue(search));
            getEdvDataCommand.Parameters.Add(SqlParameters.AddBooleanValue(ignoreManual));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ConvertFromDataReader<EdvData> _convertMethod = new ConvertFromDataReader<EdvData>(GetJuristObjectFromDataReader<EdvData>);
                var gedvResult = GetObjectsFromDataReader<EdvData>(getEdvDataCommand, _convertMethod);
                if (gedvResult != null && gedvResult.Count > 0)
                {
                    // Rows are copied into the result list that was created up front, so a
                    // successful call with no rows returns an empty list with ok true.
                    _result.AddRange(gedvResult.ToArray());
                }

                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Looks up one executive document by id and type text, keeping only the first row if
        /// several are returned.
        /// </summary>
        public ExecutiveDoc GetExecutiveDocument(Int64 docId, string docType, out bool ok)
        {
            ExecutiveDoc _result = null;
            ok = false;

            NpgsqlCommand _commandVerion = GetJuristCommand("executive_document_get");
            _commandVerion.Parameters.Add(SqlParameters.AddId(docId));
            _commandVerion.Parameters.Add(SqlParameters.AddTypeText(docType));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ConvertFromDataReader<ExecutiveDoc> _convertMethod = new ConvertFromDataReader<ExecutiveDoc>(GetJuristObjectFromDataReader<ExecutiveDoc>);
                var _values = GetObjectsFromDataReader<ExecutiveDoc>(_commandVerion, _convertMethod);
                if (_values != null && _values.Count > 0)
                {
                    _result = _values[0];
                }

                // A missing document returns null with ok true, while an error returns null with
                // ok false; callers must check ok to tell the two cases apart.
                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Passes a free-text condition and a file hash to the search routine and returns every
        /// matching document, or an empty list when nothing matches or an error occurs.
        /// </summary>
        public List<ExecutiveDoc> FindExecutiveDocument(string condition, string md5, out bool ok)
        {
            ok = false;
            List<ExecutiveDoc> _result = new List<ExecutiveDoc>();

            NpgsqlCommand _commandVerion = GetJuristCommand("executive_document_find");
            _commandVerion.Parameters.Add(SqlParameters.AddTextValue(condition));
            _commandVerion.Parameters.Add(SqlParameters.AddTextValue(md5));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ConvertFromDataReader<ExecutiveDoc> _convertMethod = new ConvertFromDataReader<ExecutiveDoc>(GetJuristObjectFromDataReader<ExecutiveDoc>);
                var _values = GetObjectsFromDataReader<ExecutiveDoc>(_commandVerion, _convertMethod);
                if (_values != null && _values.Count > 0)
                {
                    _result = _values.ToList();
                }

                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Only the first returned row is used. null with ok true means the account produced no
        /// rows; null with ok false means the query failed.
        /// </summary>
        public AccountDebtStructure GetAccountDebtStructure(Int64 accountId, out bool ok)
        {
            AccountDebtStructure _result = null;
            ok = false;

            NpgsqlCommand _commandVerion = GetJuristCommand("get_account_debt_structure");
            _commandVerion.Parameters.Add(SqlParameters.AddAccountId(accountId));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ConvertFromDataReader<AccountDebtStructure> _convertMethod = new ConvertFromDataReader<AccountDebtStructure>(GetJuristObjectFromDataReader<AccountDebtStructure>);
                var _values = GetObjectsFromDataReader<AccountDebtStructure>(_commandVerion, _convertMethod);
                if (_values != null && _values.Count > 0)
                {
                    _result = _values[0];
                }

                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        /// <summary>
        /// Sends the row id, suit id, writ id and partial-payment value to the apply routine, and
        /// returns the first row it sends back as EdvData. The result is null if the routine
        /// returns nothing or the call fails.
        /// </summary>
        public EdvData ApplyEdvData(EdvData edvData, out bool ok)
        {
            ok = false;
            EdvData _result = null;
            NpgsqlCommand _commandVersion = GetJuristCommand("edv_data_apply");

            _commandVersion.Parameters.Add(SqlParameters.AddId(edvData.id));
            _commandVersion.Parameters.Add(SqlParameters.AddSuitId(edvData.suit_id));
            _commandVersion.Parameters.Add(SqlParameters.AddSuitId(edvData.writ_id));
            _commandVersion.Parameters.Add(SqlParameters.AddValue(edvData.partial_payment));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ConvertFromDataReader<EdvData> _convertMethod = new ConvertFromDataReader<EdvData>(GetJuristObjectFromDataReader<EdvData>);
                var _values = GetObjectsFromDataReader<EdvData>(_commandVersion, _convertMethod);

                if (_values != null && _values.Count > 0)
                {
                    _result = _values.ToArray()[0];
                }

                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            return _result;
        }

        public DataTable GetFailVerificationSuits(EdvFile edvFile, out bool ok, Int64 regionId = -1)
        {
            ok = false;

            NpgsqlCommand _commandversion = GetJuristCommand("edv_fail_verification_suits_get");
            // Both parameters are added in one AddRange call; a regionId of -1 is passed through
            // as is.
            _commandversion.Parameters.AddRange(
                new NpgsqlParameter[] { SqlParameters.AddTextValue(edvFile.edv_md5), SqlParameters.AddHeatRegionId(regionId) }
                );

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var table = base.ExecuteDataTable(_commandversion);
                // An empty result is reported to the user as an information message with the row
                // count, but it still counts as success.
                if (table != null && table.Rows.Count == 0)
                {
                    Interface.BusinessEntities.Admin.Informant.ShowInformation(string.Format("Количество полученных строк {0}", table.Rows.Count.ToString()));
                }

                // ok depends only on receiving a table at all; its row count does not matter.
                ok = table != null;
                Cursor.Current = Cursors.Default;

                return table;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
            }

            // This is reached only after an exception, because the success path returns inside the
            // try.
            return null;
        }

        /// <summary>
        /// Выгрузка обработанных данных файла расходов
        /// </summary>
        public string[] EdvDataExport(EdvFile edvFile, Int64 heatRegionId, out bool ok)
        {
            // Starts as a zero-length array so that a failure before any rows are read still
            // returns a non-null array.
            string[] _result = new string[0];
            ok = false;

            try
            {

                // Unlike the earlier methods, the command is built inside the try, so a null
                // edvFile is caught and shown rather than thrown to the caller.
                NpgsqlCommand _commandVersion = GetJuristCommand("edv_data_export");
                _commandVersion.Parameters.Add(SqlParameters.AddTextValue(edvFile.edv_md5));
                _commandVersion.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegionId));

                Cursor.Current = Cursors.WaitCursor;

                DataTable dt = base.ExecuteDataTable(_commandVersion);
                // ok is set before the rows are read, so it only records that a table with at
                // least one column came back.
                ok = dt != null && dt.Columns.Count > 0;

                if (!dt.Rows.Count.Equals(0))
                {
                    // The array is grown from length 0 to the row count. For example, 3 rows give
                    // an array of length 3, filled at indices 0, 1 and 2.
                    Array.Resize(ref _result, dt.Rows.Count);
                    int idx = 0;

                    // выгружаем первый столбец
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Only the first column of each row is exported, and it must be a string;
                        // a value of any other type makes the cast throw.
                        _result[idx++] = (string)dr.ItemArray[0];
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);
                // The array is returned as it stood when the exception happened. If the throw came
                // during the loop, it has its full length, with the entries not yet filled left
                // null.
                return _result;
            }

            return _result;
        }

        /// <summary>
        /// Runs the matching validation for one file, bailiff and region, and returns the routine's
        /// table renamed to "Report".
        /// </summary>
        public DataTable EdvMatchingValidation(EdvFile edvFile, string ballif, Int64 heatRegionId, out bool ok)
        {
            ok = false;

            try
            {
                NpgsqlCommand _commandVersion = GetJuristCommand("edv_matching_validation");
                _commandVersion.Parameters.Add(SqlParameters.AddTextValue(edvFile.edv_md5));
                _commandVersion.Parameters.Add(SqlParameters.AddTextValue(ballif));
                _commandVersion.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegionId));

                Cursor.Current = Cursors.WaitCursor;

                DataTable _result = base.ExecuteDataTable(_commandVersion);
                // If the helper returns null, null is returned and ok stays false. Otherwise ok is
                // true only when the table has at least one column.
                if (_result != null)
                {
                    ok = _result.Columns.Count > 0;
                    _result.TableName = "Report";
                }

                Cursor.Current = Cursors.Default;

                return _result;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);

                // On failure the caller receives an empty table named "Report" rather than null,
                // and ok stays false.
                return new DataTable("Report");
            }

        }

        public DataTable EdvMatchingReport(EdvFile edvFile, string ballif, bool ignoreEmpty, Int64 heatRegionId, out bool ok)
        {
            ok = false;

            try
            {
                NpgsqlCommand commandVersion = GetJuristCommand("edv_matching_report");
                commandVersion.Parameters.Add(SqlParameters.AddTextValue(edvFile.edv_md5));
                commandVersion.Parameters.Add(SqlParameters.AddTextValue(ballif));
                // Same flow as EdvMatchingValidation, with the extra ignoreEmpty flag passed to
                // the report routine in third position. The null, ok and "Report" naming rules and
                // the empty table on error are the same.
                commandVersion.Parameters.Add(SqlParameters.AddBooleanValue(ignoreEmpty));
                commandVersion.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegionId));

                Cursor.Current = Cursors.WaitCursor;

                DataTable _result = base.ExecuteDataTable(commandVersion);
                if (_result != null)
                {
                    ok = _result.Columns.Count > 0;
                    _result.TableName = "Report";
                }

                Cursor.Current = Cursors.Default;

                return _result;
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                ShowError(exc);

                return new DataTable("Report");
            }
        }
    }
}
