/*
 * Wraps stored procedures for the jurist part of a desktop client. They fix and delete records of
 * a summary register of enforcement proceedings, link suits or defendants to a register record,
 * prepare export lines for it, read its documents and save enforcement proceedings. Each public
 * method builds a command with GetJuristCommand, adds parameters through SqlParameters or a typed
 * Npgsql array, runs it, and enriches the returned rows from reference lists such as sanction
 * types, statuses and physical persons. Exceptions raised while a command runs are passed to
 * ShowError instead of being rethrown; the caller gets a default value, and sometimes an ok flag
 * or a Boolean result. Several methods show a wait cursor while the database works and restore the
 * default cursor on both the success and the error path.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    using System;
    using System.Windows.Forms;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.Services.Jurist;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;
    using Constants;
    using Npgsql;
    using NpgsqlTypes;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Common;
    using System.Linq;



    public partial class SuitService : BasePrometheusService, ISuitService
    {

        #region 'Enforcment Proceedings Register'
        /// <summary>
        /// Sends the register record id, a transfer date and a direction flag to the fix procedure
        /// and returns the first row it gives back, completed with its status and a short performer
        /// name. The method returns null when no row comes back. ok becomes true once the call and
        /// enrichment finish, even when the result is null, so callers must check both. On an
        /// exception ok stays false and the returned record may be the blank one created below or a
        /// partly filled row.
        /// </summary>
        public EnforcementProceedingsRegister FixEnforcementProceedingsRegister(EnforcementProceedingsRegister regItem, DateTime dateTransafer, Boolean direction, out Boolean ok)
        {
            // This empty collection is only a placeholder; the reader result replaces it before it
            // is read.
            var result = new ReadOnlyCollection<EnforcementProceedingsRegister>(new List<EnforcementProceedingsRegister>());
            EnforcementProceedingsRegister rEpr = new EnforcementProceedingsRegister();
            ok = false;

            DbCommand cmd = GetJuristCommand("enforcement_proceedings_register_fix");

            cmd.Parameters.Add(SqlParameters.AddId(regItem.epr_id));
            cmd.Parameters.Add(SqlParameters.AddDate(dateTransafer));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(direction));

            // The wait cursor is set before the try and reset in both branches, so an exception
            // still restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceedingsRegister>, true);

                if ((result != null) && (result.Count != 0))
                {
                    rEpr = result[0];
                    // The status list is filtered by both the record's status id and its type id.
                    // Only the first entry is attached, and the status is left as read when the
                    // list is empty.
                    List<EnforcementProceedingsRegisterStatus> eprStatuses = GetEnforcementProceedingsRegisterStatuses(rEpr.epr_status_id, rEpr.epr_type_id, false);
                    List<SanctionType> sanctionTypes = GetSanctionTypes(false);

                    if ((eprStatuses != null) && (eprStatuses.Count > 0))
                    {
                        rEpr.epr_status = eprStatuses[0];
                    }

                    // The performer is found by matching sanction type ids against the record's
                    // epr_type_id; with no match the short name is left as the reader set it.
                    SanctionType st = sanctionTypes.FirstOrDefault(I => I.Id.Equals(rEpr.epr_type_id));
                    if (st != null)
                    {
                        // Maps the sanction type description to a short name. Two descriptions get
                        // fixed abbreviations, the bank description is copied as is, and any other
                        // description yields "ERR", so an unexpected reference entry shows up as
                        // ERR instead of failing.
                        switch (st.Description)
                        {
                            case "Пенсионный фонд РФ":
                                rEpr.epr_short_name = "ПФР";
                                break;
                            case "Конкретный перечень судебных приставов":
                                rEpr.epr_short_name = "ССП";
                                break;
                            case "Банк":
                                rEpr.epr_short_name = st.Description;
                                break;
                            default:
                                rEpr.epr_short_name = "ERR";
                                break;
                        }

                        
                    }
                    
                }
                else
                {
                    // An empty result makes the method return null while still reporting ok as
                    // true below.
                    rEpr = null;
                }

                ok = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ShowError(ex);
            }

            return rEpr;
        }


        /// <summary>
        /// удалить запись из сводного реестра исп. производств
        /// </summary>
        /// <param name="regId">Id записи сводного реестра</param>
        /// <returns>true - успешно, false - нет</returns>
        public Boolean DropEnforcementProceedingsRegister(Int64 regId)
        {
            Boolean ok = false;

            DbCommand cmd = GetJuristCommand("enforcement_proceedings_register_drop");

            cmd.Parameters.Add(SqlParameters.AddId(regId));

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The scalar result is cast straight to Boolean. A null result leaves ok false,
                // and a non-Boolean value throws inside the try and is reported through ShowError,
                // so the method again returns false.
                object k = ExecuteScalar(cmd);
                if (k != null)
                {
                    ok = (Boolean) k;
                }

                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {

                Cursor.Current = Cursors.Default;
                ShowError(ex);

            }

            return ok;
        }

        /// <summary>
        /// удаление связи иск-СД
        /// </summary>
        /// <param name="suitLink">сущность связи иск-св. акт</param>
        public Boolean DropEnforcementProceedingsSuitLink(EnforcementProceedingsSuitLink suitLink)
        {
            Boolean result = false;

            DbCommand cmd = GetJuristCommand("enforcement_proceedings_suit_link_drop");

            // The four ids are sent in this order: register id, suit id, writ id and physical
            // person id, with the last three all added through AddSuitId. Unlike the register
            // methods, this one does not change the cursor.
            cmd.Parameters.Add(SqlParameters.AddId(suitLink.link_register_id));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitLink.link_suit_id));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitLink.link_writ_id));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitLink.link_physicalperson_id));

            try
            {
                // Same result handling as the register delete: null gives false, otherwise the
                // returned Boolean is the outcome.
                object k = ExecuteScalar(cmd);
                if (k != null)
                {
                    result = (Boolean) k;
                }

            }
            catch (Exception ex)
            {

                ShowError(ex);

            }


            return result;
        }


        /// <summary>
        /// связывание коллекции СД с данным ИП
        /// </summary>
        /// <param name="regId">Id записи в свобдном реестре</param>
        /// <param name="suitIds"> коллекия Id исков</param>
        /// <returns>true - все удачно</returns>
        public Boolean LinkSuitCollectionToEnforcementRegistry(Int64 regId, Int64[] suitIds)
        {
            Boolean result = false;

            DbCommand cmd = GetJuristCommand("enforcement_proceedings_suits_link_apply");

            cmd.Parameters.Add(SqlParameters.AddId(regId));
            // The suit ids travel as a single bigint array parameter named p_suits_ids, so the
            // whole collection is linked in one database call rather than one call per suit.
            cmd.Parameters.Add(new NpgsqlParameter {ParameterName = "p_suits_ids", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Bigint, Value = suitIds});

            try
            {
                object k = ExecuteScalar(cmd);
                if (k != null)
                {
                    result = (Boolean) k;
                }
            }
            catch (Exception ex)
            {

                ShowError(ex);

            }


            return result;
        }


        /// <summary>
        /// Links selected defendants to a register record in one call. Each item is turned into a
        /// string by its parser_str(regId), so the register id reaches the procedure only inside
        /// those strings. A null list is sent as an empty array and the procedure is still called.
        /// Returns the procedure's Boolean, or false on a null result or an exception.
        /// </summary>
        public Boolean LinkDefendantsCollectionToEnforcementRegistry(Int64 regId,
            List<SuitDefendantToSelect> items)
        {
            Boolean result = false;
            String[] parsed = items == null ? new string[0] : items.Select(item => item.parser_str(regId)).ToArray();

            DbCommand cmd = GetJuristCommand("enforcement_proceedings_suits_link_by_defendant_apply");
            cmd.Parameters.Add(new NpgsqlParameter {ParameterName = "p_data", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Varchar, Value = parsed});

            try
            {
                object k = ExecuteScalar(cmd);
                if (k != null)
                {
                    result = (Boolean) k;
                }
            }
            catch (Exception ex)
            {

                ShowError(ex);

            }


            return result;
        }

        /// <summary>
        /// подготовка запроса данных для запроса в Сбербанк
        /// </summary>
        /// <param name="registerId">Id записи сводного реестра</param>
        /// <param name="ok">результат операции успешно/нет</param>
        /// <returns>массив строк для выгрузки</returns>
        public List<String> PrepareRequestSbEdEnforcementProceedings(Int64 registerId, out Boolean ok)
        {
            List<String> result = new List<string>();
            ok = false;

            DbCommand cmd = GetJuristCommand("enforcement_proceedings_prepare_request_sbed");

            // The register id is added with the AddHeatRegionId helper rather than AddId.
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(registerId));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Lines from the procedure are copied into a new list, so the caller always gets a
                // non-null list. A null result leaves that list empty while ok still becomes true;
                // on an exception ok stays false.
                List<string> fromDb = ExecuteString(cmd);
                if (fromDb != null)
                {
                    result.AddRange(fromDb.ToArray());
                }
                ok = true;

                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {

                Cursor.Current = Cursors.Default;
                ShowError(ex);

            }


            return result;
        }


        /// <summary>
        /// подготовка запроса данных для запроса в Сбербанк
        /// </summary>
        /// <param name="registerId">Id записи сводного реестра</param>
        /// <param name="ok">результат операции успешно/нет</param>
        /// <returns>массив строк для выгрузки</returns>
        public List<String> PrepareRecoverySbEdEnforcementProceedings(Int64 registerId, out Boolean ok)
        {
            List<String> result = new List<string>();
            ok = false;

            // Calls the recovery variant of the preparation procedure, with the same parameter and
            // result handling as PrepareRequestSbEdEnforcementProceedings.
            DbCommand cmd = GetJuristCommand("enforcement_proceedings_prepare_recovery_sbed");

            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(registerId));

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                List<String> fromDb = ExecuteString(cmd);
                if (fromDb != null)
                {
                    result.AddRange(fromDb.ToArray());
                }
                ok = true;
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {

                Cursor.Current = Cursors.Default;
                ShowError(ex);

            }

            return result;
        }


        #endregion 'Enforcment Proceedings Register'

        #region 'Enforcment Document'


        /// <summary>
        /// Runs the documents query with the full key of one document (register, suit, writ,
        /// physical person, link and exchange status ids) and returns the first row, with its
        /// defendant and exchange status attached. Returns null when nothing comes back or an
        /// exception is reported. There is no cursor change and no success flag, so null is the
        /// only failure signal.
        /// </summary>
        public EnforcementProceedingDocument EnforcementProceedingDocumentModify(Int64 regId, EnforcementProceedingDocument epdDocument)
        {
            // Uses the same procedure as GetEnforcementProceedingDocuments, but with six
            // parameters instead of three.
            DbCommand cmd = GetJuristCommand("enforcement_proceedings_register_documents_get");

            cmd.Parameters.Add(SqlParameters.AddId(regId));
            cmd.Parameters.Add(SqlParameters.AddSuitId(epdDocument.suit_id));
            cmd.Parameters.Add(SqlParameters.AddId(epdDocument.writ_id));
            cmd.Parameters.Add(SqlParameters.AddPhysicalPersonId(epdDocument.physicalperson_id));
            cmd.Parameters.Add(SqlParameters.AddId(epdDocument.link_id));
            cmd.Parameters.Add(SqlParameters.AddId(epdDocument.doc_exchange_status_id));
            
            EnforcementProceedingDocument epdDoc = null;
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceedingDocument>, true);
                if ((result != null) && (result.Count > 0))
                {
                    
                    // Exchange statuses are loaded only when a row exists, so that
                    // doc_exchange_status_id can be resolved to its entry.
                    List<EDExchangeStatus> statuses = GetEDExchangeStatuses(false);

                    epdDoc = result[0];
                    // The defendant is looked up only for a positive person id; zero or negative
                    // ids leave it unset.
                    if (epdDoc.physicalperson_id > 0)
                    {
                        epdDoc.defendant = GetPhysicalPerson(epdDoc.physicalperson_id);
                    }

                    if ((statuses != null) && (statuses.Count > 0))
                    {
                         // FirstOrDefault leaves doc_exchange_status null when no status has that
                         // id.
                         epdDoc.doc_exchange_status = statuses.FirstOrDefault(item => item.id.Equals(epdDoc.doc_exchange_status_id));
                    }
                    
                }
            }
            catch (Exception ex)
            {

                ShowError(ex);

            }

            return epdDoc;
        }  

        /// <summary>
        /// получение справочника документов по ИП
        /// </summary>
        /// <param name="regId">Id реестра ИП</param>
        /// <param name="suitId">-1 - все</param>
        /// <param name="writId">-1 - все</param>
        /// <returns>коллекция документов</returns>
        public List<EnforcementProceedingDocument> GetEnforcementProceedingDocuments(out Boolean ok, Int64 regId, Int64 suitId = -1, Int64 writId = -1)
        {
            // The list is created up front, so the method never returns null; on an exception it
            // comes back empty with ok false.
            var epdDocuments = new List<EnforcementProceedingDocument>();
            ok = false;
            DbCommand cmd = GetJuristCommand("enforcement_proceedings_register_documents_get");

            // The -1 defaults are sent to the procedure unchanged, and writId also goes through
            // AddSuitId.
            cmd.Parameters.Add(SqlParameters.AddId(regId));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            cmd.Parameters.Add(SqlParameters.AddSuitId(writId));

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var result = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceedingDocument>, true);
                if ((result != null) && (result.Count != 0))
                {
                    // Statuses are read once for the whole result, while GetPhysicalPerson is
                    // called once for every row with a positive person id, so 50 such rows mean 50
                    // extra lookups.
                    List<EDExchangeStatus> statuses = GetEDExchangeStatuses(false);


                    foreach (var item in result)
                    {
                        if (item.physicalperson_id > 0)
                        {
                            item.defendant = GetPhysicalPerson(item.physicalperson_id);
                        }

                        if ((statuses != null) && (statuses.Count > 0))
                        {
                            item.doc_exchange_status = statuses.FirstOrDefault(item1 => item1.id.Equals(item.doc_exchange_status_id));
                        }
                    }

                   // Only the enriched rows reach the returned list; an empty result leaves it
                   // empty and ok still true.
                   epdDocuments.AddRange(result.ToArray());
                }
                Cursor.Current = Cursors.Default;

                ok = true;

            }
            catch (Exception ex)
            {

                Cursor.Current = Cursors.Default;
                ShowError(ex);

            }


            return epdDocuments;
        }
        #endregion 'Enforcment Document'


        #region 'Enforcment Proceedings'
        /// <summary>
        /// Reads the defendants of one enforcement proceeding and completes each with its physical
        /// person data. Returns null when the query gives no rows or an exception is reported. It
        /// returns an empty list when rows exist but all are skipped, because rows with Id -1 and
        /// rows whose person lookup returns null are dropped. ApplyEnforcementProceeding assigns
        /// this result directly, so its defendants may be null.
        /// </summary>
        private List<SuitDefendant> GetEnforcementProceedingDefendants(Int64 enforcementId)
        {
            var result = new List<SuitDefendant>();

            DbCommand cmd = GetJuristCommand("enforcement_proceeding_defendants_get");

            cmd.Parameters.Add(SqlParameters.AddId(enforcementId));
            try
            {
                var fromDB = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SuitDefendant>, true);
                if (fromDB.Count == 0)
                {
                    return null;
                }

                foreach (var item1 in fromDB)
                {
                    if (item1.Id != -1)
                    {
                        var item = GetPhysicalPerson(item1.Id);
                        if (item != null)
                        {
                            item1.InheritWithPhysicalperson(item);
                            result.Add(item1);
                        }
                        
                        
                    }
                }
             
              
                
                
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }

            return result;

        }

        /// <summary>
        /// сохранения и обновления исп.производства
        /// </summary>
        /// <param name="enpItem">ссылка на объект</param>
        /// <param name="ok">результат операции успешно/нет</param>
        public EnforcementProceeding ApplyEnforcementProceeding(EnforcementProceeding enpItem, out Boolean ok)
        {
            // Saves a proceeding through the apply procedure and returns the stored row with its
            // state, performer and defendants reloaded. ok is true whenever the call finishes
            // without an exception, even if no row came back and the result is null.
            ok = false;
            EnforcementProceeding result = null;

            DbCommand cmd = GetJuristCommand("enforcement_proceeding_apply");

            cmd.Parameters.Add(SqlParameters.AddId(enpItem.proceeding_id));
            cmd.Parameters.Add(SqlParameters.AddDate(enpItem.proceeding_date_change));
            cmd.Parameters.Add(SqlParameters.AddDate(enpItem.proceeding_date_transfer));
            cmd.Parameters.Add(SqlParameters.AddSuitId(enpItem.proceeding_suit_id));
            cmd.Parameters.Add(SqlParameters.AddSuitId(enpItem.proceeding_writ_id));
            cmd.Parameters.Add(SqlParameters.AddSuitStateId(enpItem.proceeding_state_id));
            cmd.Parameters.Add(SqlParameters.AddId(enpItem.proceeding_performer_id));
            cmd.Parameters.Add(SqlParameters.AddDebt(enpItem.proceeding_debt));
            cmd.Parameters.Add(SqlParameters.AddPenalty(enpItem.proceeding_penalty));
            cmd.Parameters.Add(SqlParameters.AddDuty(enpItem.proceeding_duty));
            cmd.Parameters.Add(SqlParameters.AddComment(enpItem.proceeding_comment));
            // Twelve parameters are always sent. The two defendant arrays below are added only
            // when there is at least one defendant, so a proceeding without defendants sends just
            // twelve.
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(enpItem.proceeding_removed));

            if (enpItem.proceeding_defendantes != null)
            {
                if (enpItem.proceeding_defendantes.Count > 0)
                {
                    // Two parallel arrays go out in the same order: defendant ids, then person
                    // ids. A defendant whose physicalperson_id is 0 sends its Id instead, so a
                    // defendant with physicalperson_id 0 and Id 57 contributes 57 to the second
                    // array.
                    cmd.Parameters.Add(SqlParameters.AddIds(enpItem.proceeding_defendantes.Select(sd => sd.defendant_id).ToArray()));
                    cmd.Parameters.Add(SqlParameters.AddIds(enpItem.proceeding_defendantes.Select(sd => sd.physicalperson_id.Equals(0) ? sd.Id : sd.physicalperson_id).ToArray()));
                }
            }

            try
            {
                var item = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<EnforcementProceeding>, true);
                if ((item != null) && (item.Count != 0))
                {
                    result = item[0];

                    // State is matched by suit_state_id and performer by sanction type id. Each is
                    // left as read when its list is empty and becomes null when no entry matches.
                    var suitsStates = GetSuitsStates(false);
                    if ((suitsStates != null) && (suitsStates.Count() > 0))
                    {
                        result.proceeding_state =
                            suitsStates.FirstOrDefault(item1 => item1.suit_state_id.Equals(result.proceeding_state_id));
                    }

                    var statuses = GetSanctionTypes(false);
                    if ((statuses != null) && (statuses.Count() > 0))
                    {
                        result.proceeding_performer =
                            statuses.FirstOrDefault(item1 => item1.Id.Equals(result.proceeding_performer_id));
                    }

                    // The defendants are reread from the database rather than taken from enpItem,
                    // so the result reflects what the procedure stored; this call can return null.
                    result.proceeding_defendantes = GetEnforcementProceedingDefendants(result.proceeding_id);

                }
                ok = true;

            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return result;

        }

        #endregion 'Enforcment Proceedings'
    }

}
