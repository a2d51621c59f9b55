/*
 * Reads and writes lawsuit data for SuitService through named jurist commands from
 * GetJuristCommand, filled with parameters built by the NVcall helpers and run through the base
 * class readers. Most readers map rows with GetJuristObjectFromDataReader. The defendant, owner
 * and registration readers then enrich each row whose Id is not -1 with the record returned by
 * GetPhysicalPerson. The single-item lookups for punishment and court decision types reload the
 * whole type list and filter it in memory, and GetSuitCourtDecision relies on both. Each query or
 * execution runs inside a try block whose catch passes the exception to ShowError and returns
 * null, false, an empty list or whatever was built so far.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using NVcall = Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

using SuitDefCollection = System.Collections.Generic.List<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist.SuitDefendant>;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    /// <summary>
    /// Сервис предоставляющий доступ к данным связанным с исковыми заявлениями
    /// </summary>
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        /// <summary>
        /// Возвращает список замен ответчиков для конкретного физического лица по его ID
        /// </summary>
        /// <param name="physicalpersonId">ID физического лица</param>
        /// <returns></returns>
        public List<Substitution> GetSubstitutionsByPhysicalpersonId(long physicalpersonId)
        {
            // The query returns flat rows, one per log entry, and this list groups them on two
            // levels: substitutions by substitution_id, then replaced persons by
            // drop_physicalperson_id, with each row adding one log.
            var substitutions = new List<Substitution>();
            var cmd = GetJuristCommand("get_substitution_by_physicalperson");
            // This empty table is only a non-null starting value and is replaced by the executed
            // result below.
            var result = new System.Data.DataTable("substitutions");
            cmd.Parameters.Add(NVcall.SqlParameters.AddPhysicalPersonId(physicalpersonId));
            try
            {
                result = ExecuteDataTable(cmd);
                // Every column is cast directly, so a NULL (DBNull) in any of them throws
                // InvalidCastException. The catch then returns the substitutions grouped from the
                // earlier rows, without the failing row.
                foreach (var row in result.Rows)
                {
                    var _tempSt = new Substitution
                    {
                        SubstitutionId = (long)((System.Data.DataRow)row)["substitution_id"],
                        PhysicalpersonId = (long)((System.Data.DataRow)row)["physicalperson_id"],
                        EventUser = (string)((System.Data.DataRow)row)["event_user"],
                        EventDate = (DateTime)((System.Data.DataRow)row)["event_date"],
                        Substitutions = new List<PhysicalpersonSubstitution>()
                    };
                    // When this substitution_id was already seen, the existing entry replaces the
                    // new one, so event user and date come from the first row with that id and
                    // later rows only add children. Example: rows (10, drop 5), (10, drop 5), (10,
                    // drop 7) give one substitution with two replaced persons, holding two logs
                    // and one log.
                    var idx = substitutions.FindIndex(sbt => sbt.SubstitutionId == _tempSt.SubstitutionId);
                    if (idx >= 0) _tempSt = substitutions[idx];

                    var _tempPs = new PhysicalpersonSubstitution
                    {
                        SubstitutionId = (long)((System.Data.DataRow)row)["substitution_id"],
                        DropPhysicalpersonId = (long)((System.Data.DataRow)row)["drop_physicalperson_id"],
                        FIO = (string)((System.Data.DataRow)row)["physicalperson"],
                        SubstitutionLogs = new List<SubstitutionLog>()
                    };
                    // This is the same lookup one level down. Persons are matched only within the
                    // current substitution, so one drop person under two substitutions appears
                    // once under each.
                    var idx2 = _tempSt.Substitutions.FindIndex(sbt => sbt.DropPhysicalpersonId == _tempPs.DropPhysicalpersonId);
                    if (idx2 >= 0) _tempPs = _tempSt.Substitutions[idx2];
                    // Each row adds exactly one log, so the total number of logs across the tree
                    // equals the number of rows read.
                    _tempPs.SubstitutionLogs.Add(new SubstitutionLog
                    {
                        SubstitutionLogId = (long)((System.Data.DataRow)row)["substitution_log_id"],
                        SubstitutionRecId = (long)((System.Data.DataRow)row)["substitution_rec_id"],
                        SubstitutionRecDescription = (string)((System.Data.DataRow)row)["substitution_rec_description"],
                        SubstitutionType = (string)((System.Data.DataRow)row)["substitution_type_description"],
                        SubstitutionRoute = (string)((System.Data.DataRow)row)["substitution_route"]
                    });
                    // Found entries are written back at their index and new ones are appended, so
                    // each key appears once per level. FindIndex scans linearly, which makes the
                    // grouping quadratic in the row count.
                    if (idx2 >= 0)
                        _tempSt.Substitutions[idx2] = _tempPs;
                    else
                        _tempSt.Substitutions.Add(_tempPs);
                    if (idx >= 0)
                        substitutions[idx] = _tempSt;
                    else
                        substitutions.Add(_tempSt);
                }
            }
            catch (Exception ex)
            {
                // The error is only reported, and the method still returns the possibly partial
                // list.
                ShowError(ex);
            }
            // An empty list means no rows were returned, or the first row already failed.
            return substitutions;
        }
        /// <summary>
        /// Возвращает всех ответчиков по лицевому счету
        /// </summary>
        /// <param name="accountId">Внутренний ключ лицевого счета</param>
        /// <param name="endDate">Дата, на которую возвращаются данные</param>
        /// <param name="byPart">Возвращать информацию с учетом доли</param>
        /// <returns></returns>
        public IEnumerable<SuitDefendant> GetAccountDefendants(long accountId, DateTime endDate, bool byPart = false)
        {
            // The byPart flag selects between two different procedures rather than being sent as a
            // parameter.
            var cmd = GetJuristCommand(byPart ? "get_account_defendants_by_part" : "get_account_defendants");
            cmd.Parameters.Add(NVcall.SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(NVcall.SqlParameters.AddDate(endDate));
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitDefendant>);
                // An empty result gives null rather than an empty sequence, and so does an
                // exception, so callers must check for null.
                if (result.Count == 0) return null;
                foreach (var rec in result)
                {
                    // если ID=-1, то информация о физическом лице не заполнена в справочнике
                    if (rec.Id == -1) continue;
                    // Each defendant with a real Id costs a separate GetPhysicalPerson lookup.
                    // When that lookup returns null, the defendant keeps only the fields mapped
                    // from its row.
                    var pPerson = GetPhysicalPerson(rec.Id);
                    if (pPerson == null) continue;
                    rec.InheritWithPhysicalperson(pPerson);
                }
                // Skipped rows (Id -1 or no person found) stay in the returned list, just without
                // enrichment.
                return result;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает информацию по конкретному ответчику по лицевому счету по физическому лицу
        /// </summary>
        /// <param name="accountId">Внутренний ключ лицевого счета</param>
        /// <param name="physicalPersonId">Внутренний ключ физического лица</param>
        /// <param name="endDate">Дата, на которую возвращаются данные</param>
        /// <param name="usePart">Учитывать информацию по доле</param>
        /// <returns></returns>
        public SuitDefendant GetAccountDefendantByPhysicalPerson(long accountId, long physicalPersonId, DateTime endDate, bool usePart = false)
        {
            var cmd = GetJuristCommand("get_account_defendant_by_pysicalperson");
            cmd.Parameters.Add(NVcall.SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(NVcall.SqlParameters.AddPhysicalPersonId(physicalPersonId));
            cmd.Parameters.Add(NVcall.SqlParameters.AddDate(endDate));
            // Unlike GetAccountDefendants, the share flag here is passed as a parameter to a
            // single procedure.
            cmd.Parameters.Add(NVcall.SqlParameters.AddBooleanValue(usePart));
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitDefendant>);
                // Only exactly one row counts as a match: zero rows or several rows both give
                // null. Enrichment uses the physicalPersonId argument rather than the row's Id,
                // and passes the lookup result without checking it for null.
                if (result.Count == 1)
                    result[0].InheritWithPhysicalperson(GetPhysicalPerson(physicalPersonId));
                return result.Count == 1 ? result[0] : null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает общую информацию об исках по конкретному физическому лицу
        /// </summary>
        /// <param name="physicalPersonId">ID физического лица</param>
        /// <returns></returns>
        public IEnumerable<WSuit> GetSuitsByPhysicalpersonId(long physicalPersonId)
        {
            var cmd = GetJuristCommand("get_suits_by_physicalperson_id");
            cmd.Parameters.Add(NVcall.SqlParameters.AddPhysicalPersonId(physicalPersonId));
            try
            {
                // This reader uses the dedicated WSuit mapper instead of the generic one. The
                // sequence is returned as is, so an empty result stays empty, unlike the defendant
                // readers; only an exception gives null.
                return GetObjectsFromDataReader(cmd, GetWSuitFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает список всех ответчиков по конкретному иску
        /// </summary>
        /// <param name="suitId">ID записи иска</param>
        /// <returns></returns>
        public IEnumerable<SuitDefendant> GetSuitDefendants(long suitId)
        {
            var cmd = GetJuristCommand("get_suit_defendants");
            cmd.Parameters.Add(NVcall.SqlParameters.AddSuitId(suitId));
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitDefendant>);
                // As in GetAccountDefendants, an empty result gives null rather than an empty
                // sequence.
                if (result.Count == 0) return null;
                foreach (var rec in result)
                {
                    // если ID=-1, то информация о физическом лице не заполнена в справочнике
                    if (rec.Id == -1) continue;
                    // This is one person lookup per defendant. Rows with Id -1, or with no person
                    // found, are kept unenriched.
                    var pPerson = GetPhysicalPerson(rec.Id);
                    if (pPerson == null) continue;
                    rec.InheritWithPhysicalperson(pPerson);
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Обновляет список ответчиков по иску или исполнительному листу
        /// </summary>
        /// <param name="suitId">ID иска</param>
        /// <param name="defList">Список, содержащий ID всех физических лиц, их доли и сведения об опеках</param>
        /// <param name="writId">ID исполнительного листа (-1, если не указывается)</param>
        /// <param name="mode">Режим добавления</param>
        public bool ApplySuitDefendants(long suitId, SuitDefCollection defList, long writId = -1, DefendentApplyMode mode = DefendentApplyMode.edamBySuit)
        {
            // The result stays false unless the procedure returns a boolean.
            bool result = false;
            var cmd = GetJuristCommand("apply_suit_defendants");
            // The four arrays are projected from defList in the same order, so index i in each
            // describes the same defendant: person Id, share numerator, share denominator and
            // guardianships as text. A null defList makes Select throw here, before the try block,
            // so that exception reaches the caller. writId goes through the same AddSuitId helper
            // as suitId, with -1 as its default, and mode is sent as its integer value.
            cmd.Parameters.AddRange(new object[] {
                    NVcall.SqlParameters.AddSuitId(suitId),
                    new Npgsql.NpgsqlParameter
                    {
                        ParameterName = "p_physicalpersonids",
                        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Bigint,
                        Value = defList.Select(item => item.Id).ToArray(),
                    },
                    new Npgsql.NpgsqlParameter
                    {
                        ParameterName = "p_numerator_property",
                        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Integer,
                        Value = defList.Select(item => item.numerator_property).ToArray(),
                    },
                    new Npgsql.NpgsqlParameter
                    {
                        ParameterName = "p_denominator_property",
                        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Integer,
                        Value = defList.Select(item => item.denominator_property).ToArray(),
                    },
                    new Npgsql.NpgsqlParameter
                    {
                        ParameterName = "p_guardianships",
                        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Text,
                        Value = defList.Select(item => item.guardianships_array_as_str).ToArray(),
                    },
                    NVcall.SqlParameters.AddSuitId(writId),
                    NVcall.SqlParameters.AddNaturalNumber((int)mode),
            });
            try
            {
                // A null scalar leaves false. A value that cannot be unboxed to bool throws, is
                // caught, and also leaves false.
                object ret = ExecuteScalar(cmd);
                if (ret != null) result = (bool)ret;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return result;
        }
        
        /// <summary>
        /// Возвращает историю владельцев лицевого счета
        /// </summary>
        /// <param name="accountId">ID лицевого счета</param>
        /// <returns></returns>
        public IEnumerable<AccountOwner> GetAccountOwnersHistory(long accountId)
        {
            var cmd = GetJuristCommand("get_account_owners_history");
            cmd.Parameters.Add(NVcall.SqlParameters.AddAccountId(accountId));
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<AccountOwner>);
                // An empty history gives null; an exception gives null too.
                if (result.Count == 0) return null;
                foreach (var rec in result)
                {
                    // если ID=-1, то информация о физическом лице не заполнена в справочнике
                    if (rec.Id != -1)
                    {
                        // Only rows with a real Id trigger a person lookup. Rows with Id -1 are
                        // still returned, unenriched.
                        var pPerson = GetPhysicalPerson(rec.Id);
                        if (pPerson != null) rec.InheritWithPhysicalperson(pPerson);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Возвращает историю зарегистрированных в жилье лиц
        /// </summary>
        /// <param name="accountId">ID лицевого счета</param>
        /// <returns></returns>
        public IEnumerable<AccountRegistration> GetAccountRegistrationsHistory(long accountId)
        {
            var cmd = GetJuristCommand("get_account_registrations_history");
            cmd.Parameters.Add(NVcall.SqlParameters.AddAccountId(accountId));
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<AccountRegistration>);
                // An empty history gives null, the same as for owners.
                if (result.Count == 0) return null;
                foreach (var rec in result)
                {
                    // если ID=-1, то информация о физическом лице не заполнена в справочнике
                    if (rec.Id != -1)
                    {
                        // This follows the owner history pattern: one lookup per row with a real
                        // Id, and no enrichment when the lookup returns null.
                        var pPerson = GetPhysicalPerson(rec.Id);
                        if (pPerson != null) rec.InheritWithPhysicalperson(pPerson);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Возвращает список типов наказаний
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PunishmentType> GetPunishmentTypes()
        {
            try
            {
                // The command is built and run inside the try. An empty table stays an empty
                // sequence; only an exception gives null.
                return GetObjectsFromDataReader(GetJuristCommand("get_punishment_types"), GetJuristObjectFromDataReader<PunishmentType>);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает тип наказания
        /// </summary>
        /// <param name="id">ID типа наказания</param>
        /// <returns></returns>
        public PunishmentType GetPunishmentType(long id)
        {
            // The full type list is reloaded from the database on every call; nothing is cached.
            var items = GetPunishmentTypes();
            // This never returns null. If loading fails or no item has the id, a new
            // PunishmentType is returned. Example: asking for id 4 when types 1 to 3 exist gives a
            // fresh default object.
            if(items != null)
                return items.Where(item=>item.punishment_type_id==id).FirstOrDefault() ?? new PunishmentType();
            return new PunishmentType();
        }
        /// <summary>
        /// Возвращает список типов судебных решений
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CourtDecisionType> GetCourtDecisionTypes()
        {
            try
            {
                return GetObjectsFromDataReader(GetJuristCommand("get_court_decision_types"), GetJuristObjectFromDataReader<CourtDecisionType>);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает тип судебного решения
        /// </summary>
        /// <param name="id">Внутренний ID типа судебного решения</param>
        /// <returns></returns>
        public CourtDecisionType GetCourtDecisionType(long id)
        {
           // As with punishment types, every call reloads the whole list.
           var items = GetCourtDecisionTypes();
            // An unknown id, or a failed load, gives a new default CourtDecisionType instead of
            // null.
            if(items != null)
                return items.Where(item=>item.decision_type_id==id).FirstOrDefault() ?? new CourtDecisionType();
            return new CourtDecisionType();
        }
        /// <summary>
        /// Возвращает судебное решение по иску
        /// </summary>
        /// <param name="id">Внутренний идентификатор</param>
        /// <param name="currentItem">Вернуть текущее состояние</param>
        /// <returns></returns>
        public SuitCourtDecision GetSuitCourtDecision(long id,bool currentItem = false)
        {
            // The result stays null when no row comes back or an exception occurs.
            SuitCourtDecision result = null;
            var cmd = GetJuristCommand("get_suit_court_decision");
            cmd.Parameters.Add(NVcall.SqlParameters.AddId(id));
            // The boolean is added only when true, so a false call sends the id alone.
            if(currentItem)cmd.Parameters.Add(NVcall.SqlParameters.AddBooleanValue(currentItem));
            try
            {
                // If several rows come back, only the first is used.
                var ret = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitCourtDecision>);
                if (ret!=null && ret.Count!=0) {
                    result = ret[0];
                    // Each lookup reloads its full type list, so one decision costs three queries.
                    // Neither lookup returns null, so both fields are always set once a decision
                    // is found, with default objects for unknown ids.
                    result.decision_punishment_type = GetPunishmentType(result.decision_punishment_type_id);
                    result.decision_type = GetCourtDecisionType(result.decision_type_id);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return result;
        }

        /// <summary>
        /// Возвращает список типов долговых обязательств для отметки об их списании
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DebtWrittenOffType> GetDebtWrittenOffTypes()
        {
            try
            {
                // An empty table stays empty; an exception gives null.
                return GetObjectsFromDataReader(GetJuristCommand("get_debt_written_off_types"), GetJuristObjectFromDataReader<DebtWrittenOffType>);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает список типов оспаривания
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AppealAgainstType> GetAppealAgainstTypes()
        {
            try
            {
                // The same pattern applies: an empty result stays empty, and only an exception
                // gives null.
                return GetObjectsFromDataReader(GetJuristCommand("get_appeal_against_types"), GetJuristObjectFromDataReader<AppealAgainstType>);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает события исполнительного производства
        /// </summary>
        /// <param name="enforcementId">Идентификатор исполнительного производства</param>
        /// <returns></returns>
        public List<SuitHistory> GetEnforcementProceedingHistories(long enforcementId)
        {
            Npgsql.NpgsqlCommand cmd = GetJuristCommand("enforcement_history_get");
            // The enforcement id is sent through the AddSuitId helper.
            cmd.Parameters.Add(NVcall.SqlParameters.AddSuitId(enforcementId));
            try
            {
                var ret = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitHistory>);
                // An empty or null result gives null. ToList turns the mapped sequence into the
                // declared List type.
                return ret != null ? (ret.Count > 0 ? ret.ToList() : null) : null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Возвращает список доступных суммарных состояний иска в системе
        /// </summary>
        /// <param name="fromExecutionWritOnly">Учитывать только те статусы, которые привязаны к исполнительному листу</param>
        /// <returns></returns>
        public IEnumerable<SuitState> GetSuitsStates(bool fromExecutionWritOnly = false)
        {
            var cmd = GetJuristCommand("get_suit_states");
            // The flag is added only when true, so a default call sends no parameters.
            if(fromExecutionWritOnly)
                cmd.Parameters.Add(NVcall.SqlParameters.AddBooleanValue(fromExecutionWritOnly));
            try
            {
                return GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitState>);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Unlike the other readers in this class, a failure here returns an empty list
                // rather than null.
                return new List<SuitState>();
            }
        }
    } // end class SuitService
} // end namespace
