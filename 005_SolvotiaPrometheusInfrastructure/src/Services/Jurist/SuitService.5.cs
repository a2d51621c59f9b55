using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    /// <summary>
    /// Сервис работы с судебными делами.
    /// </summary>
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        /// <summary>
        /// Корректирует запись в истории дела.
        /// </summary>
        /// <param name="suitHistory"> Корректируемая запись в истории дела. </param>
        /// <param name="giveAccess"> На корректировку записи дела имеется право только у сотрудника подразделения.
        ///                          Если параметр = true, право игнорируется. </param>
        /// <param name="isAutomaticaly"> Выполняется ли закрытие записи автоматически. </param>
        /// <returns> Корректированная запись в истории дела. </returns>
        public SuitHistory ApplySuitHistory(SuitHistory suitHistory, bool giveAccess = false, bool isAutomaticaly = false)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("apply_suit_history");
            sqlCommand.Parameters.Add(SqlParameters.AddTextValue(suitHistory.parsing_string));
            sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(giveAccess));
            sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(isAutomaticaly));
            try
            {
                var suitHistories = GetObjectsFromDataReader<SuitHistory>(sqlCommand, GetJuristObjectFromDataReader<SuitHistory>, true);
                // Only the first returned row is used; an empty or null result gives null, the
                // same as an exception caught below.
                return suitHistories != null && suitHistories.Any() ? suitHistories[0] : null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Корректирует запись в истории дела.
        /// </summary>
        /// <param name="suitHistory"> Корректируемая запись в истории дела. </param>
        /// <param name="documentPeriod"> Регламентированный период для акта и исполнительного листа. </param>
        /// <returns> Корректированная запись в истории дела. </returns>
        public SuitHistory ApplySuitHistory(SuitHistory suitHistory, DocumentPeriod documentPeriod)
        {
            SuitHistory result = null;
            // Enforcement-proceeding rows are saved through their own procedure; if it reports no
            // change, null is returned even though no error occurred.
            if (suitHistory.history_is_enforcement_proceeding)
            {
                var isChanged = false;
                var enforcementProceeding = ApplyEnforcementProceeding(new EnforcementProceeding(suitHistory), out isChanged);
                if (isChanged && enforcementProceeding != null)
                {
                    result = enforcementProceeding.ToHistory();
                }
            }
            else
            {
                //запись в историю дела
                NpgsqlCommand sqlCommand = GetJuristCommand("apply_suit_history");
                // The period name is added to the comment only when the record is new, so saving
                // again does not repeat it; a newline separates it from any earlier text.
                if (documentPeriod != null && suitHistory.is_new && !String.IsNullOrEmpty(documentPeriod.Name))
                {
                    suitHistory.history_comment = String.Format("{0}{1}{2}", suitHistory.history_comment, (String.IsNullOrEmpty(suitHistory.history_comment) ? String.Empty : Environment.NewLine), documentPeriod);
                }
                sqlCommand.Parameters.Add(SqlParameters.AddTextValue(suitHistory.parsing_string));
                sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(false));
                sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(false));
                // The period id is sent only when a period is given, so the procedure is called
                // with three or four arguments.
                if (documentPeriod != null)
                {
                    sqlCommand.Parameters.Add(SqlParameters.AddNumberBigint(documentPeriod.Id));
                }
                try
                {
                    var suitHistories = GetObjectsFromDataReader<SuitHistory>(sqlCommand, GetJuristObjectFromDataReader<SuitHistory>, true);
                    if (suitHistories != null && suitHistories.Count > 0)
                    {
                        result = suitHistories[0];
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Получить историю дела.
        /// </summary>
        /// <param name="suitId"> Ид. дела. </param>
        /// <param name="toWrit"> Только по исполнительному листу. </param>
        /// <returns> История дела. </returns>
        public IEnumerable<SuitHistory> GetSuitHistories(long suitId, bool toWrit = false)
        {
            List<SuitHistory> suitHistories = new List<SuitHistory>();
            NpgsqlCommand sqlCommand = GetJuristCommand(!toWrit ? "get_suit_histories" : "get_writ_histories");
            sqlCommand.Parameters.Add(SqlParameters.AddSuitId(suitId));

            try
            {
                var histories = GetObjectsFromDataReader<SuitHistory>(sqlCommand, GetJuristObjectFromDataReader<SuitHistory>, true);
                if (histories != null)
                {
                    foreach (var history in histories)
                    {
                        // Enforcement-proceeding rows are swapped for the full proceeding object;
                        // a proceeding that already has defendants bound is left out of this list.
                        if (history.history_is_enforcement_proceeding)
                        {
                            var enforcementProceeding = GetEnforcementProceeding(history.history_id);//при getSuitHistory не нужно что бы приходили выплаты и ответчики

                            if (enforcementProceeding != null
                                && enforcementProceeding.proceeding_defendantes == null
                                )//это говорит о том что выплаты и ответчик к нему еще не привязан
                                suitHistories.Add(enforcementProceeding.ToHistory());
                        }
                        else
                        {
                            suitHistories.Add(history);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return suitHistories;
        }

        /// <summary>
        /// Получить исполнительные листы по делу.
        /// </summary>
        /// <param name="suitId"> Ид. дела. </param>
        /// <param name="all"> Без отбора по дате актуализации. </param>
        /// <returns> Коллекция исполнительных листов по делу. </returns>
        public IEnumerable<WritOfExecutory> GetSuitExecutionWrits(long suitId, bool all = false)
        {
            var sqlCommand = GetJuristCommand("get_suit_execution_writs");
            sqlCommand.Parameters.Add(SqlParameters.AddSuitId(suitId));
            // The flag is added only when set, so the procedure gets one argument in the default
            // case and applies its own date filter.
            if (all) sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(all));
            try
            {
                var execRits = GetObjectsFromDataReader<WritOfExecutory>(sqlCommand, GetJuristObjectFromDataReader<WritOfExecutory>, true);
                if (execRits != null)
                {
                    var suitStates = GetSuitsStates(false).ToList();
                    foreach (var writOfExecutory in execRits)
                    {
                        writOfExecutory.writ_state = suitStates.Find(_s => _s.suit_state_id == writOfExecutory.writ_state_id);

                        // Flagged as unchanged after loading, so later edits can be told apart
                        // from the state read from the database.
                        writOfExecutory.is_changed = false;
                        // Defendants, the court decision and the writ histories are read
                        // separately for each writ, so the number of database calls grows with the
                        // number of writs in the suit.
                        var dbSuitDefendants = GetSuitDefendants(writOfExecutory.suit_id);
                        if (dbSuitDefendants != null)
                        {
                            var suitCourtDecision = GetSuitCourtDecision(writOfExecutory.suit_id, true);
                            if (suitCourtDecision != null)
                            {
                                // Under solidarity recovery every defendant of the suit is liable
                                // for the whole sum, so the writ carries all of them; otherwise
                                // only the defendants bound to this writ id are kept.
                                if (suitCourtDecision.decision_punishment_type.punishment_type_str_id == "solidarity")
                                { //в случае если исполнительный лист был выдан по солидарному взысканию необходимо выгружать всех связанных по иску ответчиков
                                    writOfExecutory.writ_defendants = dbSuitDefendants.ToList();
                                }
                                else
                                {
                                    var defendants = dbSuitDefendants.Where(_d => _d.writ_id == writOfExecutory.writ_id);
                                    if (defendants != null)
                                        writOfExecutory.writ_defendants = defendants.ToList();
                                }
                            }

                            // The writ id is passed in the suit id position together with toWrit,
                            // which switches to the procedure that returns histories by writ.
                            var writHistories = GetSuitHistories(writOfExecutory.writ_id, true);
                            if (writHistories != null)
                            {
                                writOfExecutory.writ_histories = writHistories.ToList();
                            }
                        }
                    }
                    return execRits;
                }
                return null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Корректирует исполнительный лист в истории дела.
        /// </summary>
        /// <param name="exWrit"> Корректируемая запись в истории дела. </param>
        /// <param name="giveAccess"> На корректировку записи имеется права только у сотрудника подразделения.
        ///                          Если параметр = true, право игнорируется. </param>
        /// <param name="isAutomaticaly"> Выполняется ли корректировки автоматически </param>
        /// <returns> Корректированная запись. </returns>
        public WritOfExecutory ApplyWritOfExecutory(WritOfExecutory exWrit, bool giveAccess = false, bool isAutomaticaly = false)
        {
            var rit = new ReadOnlyCollection<WritOfExecutory>(new List<WritOfExecutory>());
            WritOfExecutory result = new WritOfExecutory();
            NpgsqlCommand sqlCommand = GetJuristCommand("apply_writ_of_execution");
            sqlCommand.Parameters.Add(SqlParameters.AddTextValue(exWrit.parsing_string));
            sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(giveAccess));
            sqlCommand.Parameters.Add(SqlParameters.AddBooleanValue(isAutomaticaly));
            // The transaction is opened on the command's own connection before any call, so the
            // writ row, the defendant rebinding and every history row below commit or roll back as
            // one unit.
            NpgsqlTransaction nt = sqlCommand.Connection.BeginTransaction(IsolationLevel.Snapshot);

            try
            {
                rit = GetObjectsFromDataReader<WritOfExecutory>(sqlCommand, GetJuristObjectFromDataReader<WritOfExecutory>, true);
                if (rit != null && (rit.Count != 0))
                {//запись исполнительного лиса
                    // The id produced by the database is copied into the submitted writ before
                    // defendants and histories are linked, because both use it as their foreign
                    // key.
                    exWrit.writ_id = rit[0].writ_id;
                    if (ApplySuitDefendants(exWrit.suit_id, exWrit.writ_defendants, exWrit.writ_id, DefendentApplyMode.edamByWrit))
                    {//перепривязка ответчиков к записи исполнительного листа
                        var dbSuitDefendants = GetSuitDefendants(exWrit.suit_id);
                        // Only the defendants bound to this writ are put back into the result;
                        // other defendants of the same suit are left out.
                        if (dbSuitDefendants != null && dbSuitDefendants.Count() != 0) //востановление ответчиков в возвращаемый объект
                            rit[0].writ_defendants = dbSuitDefendants.Where(_sd => _sd.writ_id == exWrit.writ_id).ToList();
                     }
                    // Each history row is tied to the new writ id before saving; if any single row
                    // fails to save, the whole writ is rolled back and the method returns null
                    // rather than a partly linked writ.
                    foreach (var history in exWrit.writ_histories)
                    {//привязка записей в истории дела
                        history.history_writ_id = exWrit.writ_id;
                        // Histories pass through the overload that takes a document period, so
                        // enforcement-proceeding rows go through the proceeding path and the
                        // period name is added to the comment of new rows.
                        var newhistory = ApplySuitHistory(history, new DocumentPeriod(exWrit.document_period_id));
                        if (newhistory != null)
                            rit[0].writ_histories.Add(newhistory);
                        else
                        {
                            rit = null;
                            break;
                        }
                    }
                    if (rit != null)
                    {
                        // The finished writ is read back with all set, so it is returned with its
                        // state, defendants and histories filled from the database instead of from
                        // the submitted object.
                        var writs = GetSuitExecutionWrits(rit[0].suit_id, true).ToList();
                        result = writs.Find(_w => _w.writ_id == rit[0].writ_id);
                        nt.Commit();//все нормально возвращаем сформированный лист
                    }
                    else nt.Rollback();
                }
                else
                {
                    rit = null;
                    nt.Rollback();
                }
            }
            catch (Exception ex)
            {
                nt.Rollback();
                ShowError(ex);
            }
            // rit is null on every failure path, including a failed history row; result alone is
            // not enough here, since it starts as a new empty writ rather than null.
            if (rit == null)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Отменить привязку исполнительного листа к судебному делу.
        /// </summary>
        /// <param name="suitId"> Ид. дела. </param>
        /// <param name="writId"> Ид. исполнительного листа. </param>
        /// <returns> Результат отмены. </returns>
        public bool DropWrit(long suitId, long writId = -1)
        {
            var result = false;
            var sqlCommand = GetJuristCommand("drop_writ");
            try
            {
                sqlCommand.Parameters.AddRange(new[] { 
                                                        SqlParameters.AddSuitId(suitId),
                                                        SqlParameters.AddSuitId(writId)
                });
                // A null result from the procedure would throw on this cast and end up in the
                // catch, giving false.
                result = (bool)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return result;
        }

        /// <summary>
        /// Проверка наличия документа по судебным делам.
        /// </summary>
        /// <param name="suitId"> Ид. дела. </param>
        /// <param name="writId"> Ид. исполнительного листа. </param>
        /// <returns> true - в документе имеется хотябы одна связь по делам </returns>
        public bool DocumentExist(long suitId, long writId = -1)
        {
            // Starts at true so that a failed query reports the document as present, which is the
            // more cautious answer for the callers.
            var result = true;
            // Only the writ filter is built into the SQL text and both values go in as parameters;
            // a writ id of zero or less checks the whole suit.
            NpgsqlCommand sqlCommand = GetSqlStringCommand(String.Format("SELECT EXISTS(SELECT TRUE FROM jurist.writeoff_document_suit_link WHERE (sdocument_suit_id = @suit_id){0});",
                                                                         (writId <= 0 ? String.Empty : " AND (sdocument_writ_id = @writ_id)")));
            sqlCommand.Parameters.Add(new NpgsqlParameter("suit_id", suitId));
            if (writId > 0)
                sqlCommand.Parameters.Add(new NpgsqlParameter("writ_id", writId));
            try
            {
                result = (bool)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return result;
        }

        /// <summary>
        /// Устанавливает связь между документом и долгами и корректирует суммы долгов.
        /// </summary>
        /// <param name="writeoffDocument">Документ Списания</param>
        /// <param name="periodStart">Начало периода</param>
        /// <param name="periodEnd">Конец периода</param>
        /// <param name="accountFullnumbers">Лицевые счета  </param>
        /// <param name="amounts">Суммы списаний  </param>
        public string SaveWriteoffDocumentDebtLinks(DocumentPeriod writeoffDocument, DateTime periodStart, DateTime periodEnd, string[] accountFullnumbers, decimal[] amounts)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("save_writeoff_document_debt_links");
            // The account numbers and amounts are sent as two separate arrays, so the procedure
            // pairs them by position; both must be the same length and in the same order.
            sqlCommand.Parameters.AddRange(new[] {SqlParameters.AddId(writeoffDocument.Id),
                                                  SqlParameters.AddDatePeriodStart(periodStart),
                                                  SqlParameters.AddDatePeriodEnd(periodEnd),
                                                  SqlParameters.AddAccountFullNumbers(accountFullnumbers),
												  SqlParameters.AddAmounts(amounts)});
            try
            {
                // The procedure's text is returned to the caller; on error the exception message
                // comes back the same way, so a caller cannot tell a database message from an
                // exception by type alone.
                return (string)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Возвращает список документов Документы актов сверки и Требования об оплате задолжннастей (договоров)
        /// </summary>
        /// <param name="filtersGroup">Группа фильтров для периода доступен только период (из интерфейса может передаваться)</param>
        /// <returns>Таблица:: writeoff_document_id; writeoff_document_name; writeoff_document_start_date; writeoff_document_end_date</returns>
        public DataTable GetWriteoffDocumentsByFilters(FiltersGroup filtersGroup)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("get_writeoff_documents_by_filters");
            sqlCommand.Parameters.AddRange(new[] {
                                                  SqlParameters.AddDocumentTypeId(filtersGroup.DocumentType),
                                                  SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart),
                                                  SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd)
            });
            try
            {
                return ExecuteDataTable(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Устанавливает связь между документом и приказом на выписку из ЕГРП
        /// </summary>
        /// <param name="writeoffDocumentOrderLink">Связь документа и приказа</param>
        public string SaveWriteoffDocumentOrderLink(WriteoffDocumentOrderLink writeoffDocumentOrderLink)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("save_writeoff_document_order_link");
            sqlCommand.Parameters.AddRange(new[] {SqlParameters.AddId(writeoffDocumentOrderLink.Id),
                                                  SqlParameters.AddWriteoffDocumentId(writeoffDocumentOrderLink.WriteoffDocument),
                                                  SqlParameters.AddWriteoffOrderId(writeoffDocumentOrderLink.WriteoffOrder)});
            try
            {
                return (string)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Удаляет перечень писей документа списания и долга
        /// </summary>
        /// <param name="writeoffDocumentDebtLinkIds">Ид-ры записей</param>
        public string DeleteWriteoffDocumentDebtLinks(Int64[] writeoffDocumentDebtLinkIds)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("delete_writeoff_document_debt_links");
            sqlCommand.Parameters.Add(SqlParameters.AddIds(writeoffDocumentDebtLinkIds));
            try
            {
                return (string)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Удаляет связь между документом и приказом на выписку из ЕГРП
        /// </summary>
        /// <param name="writeoffDocumentOrderLink">Связь документа и приказа</param>
        public string DeleteWriteoffDocumentOrderLink(WriteoffDocumentOrderLink writeoffDocumentOrderLink)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("delete_writeoff_document_order_link");
            sqlCommand.Parameters.Add(SqlParameters.AddId(writeoffDocumentOrderLink.Id));
            try
            {
                return (string)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Производит списание
        /// </summary>
        /// <param name="writeoffOrder">Приказ о списании</param>
        public DataTable AddDebtWriteoff(DocumentPeriod writeoffOrder)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("add_debt_writeoff");
            sqlCommand.Parameters.Add(SqlParameters.AddId(writeoffOrder.Id));
            try
            {
				return ExecuteDataTable(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        #region Истории дел

        /// <summary>
        /// Получить историю дел.
        /// </summary>
        /// <param name="suitId"> Ид. дела. </param>
        /// <returns> История дел. </returns>
        public IEnumerable<SuitTransactionGroup> GetSuitTransactionGroups(long suitId)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("get_suit_transaction_groups");
            sqlCommand.Parameters.Add(SqlParameters.AddSuitId(suitId));

            try
            {
                return GetObjectsFromDataReader<SuitTransactionGroup>(sqlCommand, GetJuristObjectFromDataReader<SuitTransactionGroup>, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Обновить историю дела.
        /// </summary>
        /// <param name="physicalPersonId"> Ид. персоны. </param>
        /// <param name="suitTransactions"> Ид. операций. </param>
        /// <param name="scopeName"> Название экземпляра. </param>
        public void UpdateSuitTransactionGroup(long physicalPersonId, long[] suitTransactions, string scopeName)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("update_suit_transaction_groups");
            sqlCommand.Parameters.Add(SqlParameters.AddTextValue(scopeName));
            // The suit transaction ids go as a bigint array, so the whole group is updated in one
            // procedure call; the scope name is added first and stays the first argument.
            sqlCommand.Parameters.AddRange(new[] { SqlParameters.AddPhysicalPersonId(physicalPersonId),
                                                   new NpgsqlParameter(){ParameterName = "p_suit_transactions_ids",
                                                                         NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Bigint,
                                                                         Value = suitTransactions} });

            try
            {
                ExecuteNonQuery(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Удалить историю дела.
        /// </summary>
        /// <param name="suitTransactions"> Ид. групп операций. </param>
        /// <param name="scopeName"> Название экземпляра. </param>
        public void DeleteSuitTransactionGroup(long[] suitTransactions, string scopeName)
        {
            NpgsqlCommand sqlCommand = GetJuristCommand("delete_suit_transaction_groups");

            sqlCommand.Parameters.AddRange(new[] { SqlParameters.AddTextValue(scopeName),
                                                   new NpgsqlParameter(){ParameterName = "p_suit_transactions_ids",
                                                                         NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Bigint,
                                                                         Value = suitTransactions}});

            try
            {
                ExecuteNonQuery(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Создание производственного/статического иска по выписке по исполнительному производству
        /// </summary>
        /// <returns>Ид созданного иска</returns>
        public long CreateSuitByWritStatement(long suitId, DateTime newEndPeriod)
        {
            var result = (long)-1;
            NpgsqlCommand sqlCommand = GetJuristCommand("create_suit_by_writ_statement");

            try
            {
                sqlCommand.Parameters.Add(SqlParameters.AddSuitId(suitId));
                // The new period end is moved to the end of its month before sending, so any day
                // in a month gives the same period.
                sqlCommand.Parameters.Add(SqlParameters.AddDate(EndOfMonth(newEndPeriod)));

                var objres = ExecuteScalar(sqlCommand);
                // -1 means no id: either the procedure returned nothing or an error was caught and
                // shown.
                result = objres == null ? -1 : (long)objres;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return result;
        }

        /// <summary>
        /// Возвращение исполнительного производства на статус "Авто".
        /// </summary>
        /// <param name="suitId">Ид.иска по выписке по исполнительному производству</param>
        /// <returns>Ид. Исполнительного производства</returns>
        public long ReturnWritBySuitStatement(long suitId)
        {
            var result = (long)-1;
            NpgsqlCommand sqlCommand = GetJuristCommand("return_writ_by_suit_statement");

            try
            {
                sqlCommand.Parameters.Add(SqlParameters.AddSuitId(suitId));

                var objres = ExecuteScalar(sqlCommand);
                // The same -1 convention as above covers both an empty result and an error.
                result = objres == null ? -1 : (long)objres;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return result;
        }
    }
}
