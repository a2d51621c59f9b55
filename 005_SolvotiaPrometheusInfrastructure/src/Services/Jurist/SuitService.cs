/*
 * Loads and updates court-suit records by calling stored functions in the "jurist" PostgreSQL
 * schema and turning their rows into business objects. Commands come from GetJuristCommand, and
 * rows are mapped either by hand-written readers with fixed column names or by the reflection
 * mapper GetJuristObjectFromDataReader, which matches columns to private fields. The data methods
 * catch their own exceptions, pass them to ShowError, and return a fallback value. Depending on
 * the method, that fallback is null, false or an empty list. The class is partial and builds on
 * the command and execution helpers of BasePrometheusService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    public partial class SuitService : BasePrometheusService, ISuitService
    {
        #region Private fields

        private const long FirstScopeId = 1;
        private const bool IsPaidPeriod = false;
        /// <summary>
        /// Schema prefix that GetJuristCommand puts in front of every function name, and the schema
        /// that GetAllStateDelays queries directly.
        /// </summary>
        private const string PsqlModuleName = "jurist";

        #endregion

        /// <summary>
        /// Writes one column value into a private instance field of T. The field can be matched
        /// three ways, all compared in upper case so that case is ignored: the compiler backing
        /// field "&lt;name&gt;k__BackingField" of an auto-property, an underscore-prefixed field
        /// "_name", or a field with exactly the column name. For example, column "suit_id" matches
        /// a field "_Suit_Id". Only fields declared on T and those inherited as non-private are
        /// searched, because private fields of base classes are not returned by GetFields.
        /// </summary>
        private static void SetValue<T>(object obj, string nameField, object value)
        {
            // The three spellings of the person-id column are routed to the Id of the
            // BusinessObject base when the target is a PhysicalPerson, so no field search happens
            // for them. For any other target type, these columns fall through to the normal
            // reflection lookup below.
            if (nameField == "physicalpersonid" || nameField == "physicalperson_id" || nameField == "physical_person_id")
            {
                if (obj is Interface.BusinessEntities.Common.PhysicalPerson)
                {
                    (((obj as Interface.BusinessEntities.Common.PhysicalPerson) as BusinessObject).Id) = (long)value;
                    return;
                }
            }
            Type t = typeof(T);
            FieldInfo[] fis = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
            for (int idx = 0; idx < fis.Length; idx++)
            {
                //ignore case
                if (fis[idx].Name.ToUpper() == string.Format("<{0}>k__BackingField", nameField).ToUpper() || fis[idx].Name.ToUpper() == string.Format("_{0}", nameField).ToUpper() ||
                        fis[idx].Name.ToUpper() == nameField.ToUpper())
                {
                    // A database NULL leaves the field at whatever value the constructor gave it,
                    // so a missing value does not overwrite a default.
                    if (value != DBNull.Value)
                    {
                        fis[idx].SetValue(obj, value);
                    }
                    // The search stops at the first matching field even when nothing was written,
                    // so later fields with a similar name are never set.
                    break;
                }
            }
        }

        /// <summary>
        /// Creates T through its parameterless constructor, so T must have one, and feeds every
        /// column of the current row to SetValue. Columns that match no field are silently ignored,
        /// and fields with no matching column keep their defaults.
        /// </summary>
        private static T GetJuristObjectFromDataReader<T>(IDataReader dr)
        {
            var obj = Activator.CreateInstance<T>();
            for (int index = 0; index < dr.FieldCount; index++)
            {
                SetValue<T>(obj, dr.GetName(index), dr[index]);
            }
            return obj;
        }

        /// <summary>
        /// Drops the day and the time of day, giving midnight on the 1st of the same month.
        /// </summary>
        public DateTime BegOfMonth(DateTime value)
        {
            return new DateTime(value.Year, value.Month, 1);
        }

        public DateTime EndOfMonth(DateTime value)
        {
            // Goes to the 1st, moves forward one month and steps back one day, so any day in April
            // gives the 30th. A February in a leap year gives the 29th. The result is at midnight,
            // so times later on the last day fall after it.
            return new DateTime(value.Year, value.Month, 1).AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Qualifies the function with the schema, e.g. "get_small_account" becomes
        /// "jurist.get_small_account".
        /// </summary>
        private NpgsqlCommand GetJuristCommand(string funcName)
        {
            return GetStoredProcCommand(PsqlModuleName + "." + funcName);
        }

        /// <summary>
        /// Only the first row is used. No row, or an exception after ShowError, yields null.
        /// </summary>
        public SmallAccount GetAccountByFullnumber(string fullNumber)
        {
            var cmd = GetJuristCommand("get_small_account");
            cmd.Parameters.AddRange(new[] { SqlParameters.AddAccountFullNumber(fullNumber) });
            try
            {
                using (var table = ExecuteDataTable(cmd))
                {
                    return (table.Rows.Count == 0) ? null : SmallAccount.GetFromDataRow(table.Rows[0]); 
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Same single-row pattern as GetAccountByFullnumber: null when the suit has no court row
        /// or the call fails.
        /// </summary>
        public SCInfo GetCourtOnSuitInfo(long suitId)
        {
            var cmd = GetJuristCommand("get_suit_court_info");
            cmd.Parameters.AddRange(new[] { SqlParameters.AddSuitId(suitId) });
            try
            {
                using (var table = ExecuteDataTable(cmd))
                {
                    return (table.Rows.Count == 0) ? null : SCInfo.GetFromDataRow(table.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Same single-row pattern. Callers must handle null both for no row and for an error.
        /// </summary>
        public SOInfo GetOtherSuitInfo(long suitId)
        {
            var cmd = GetJuristCommand("get_suit_other_info");
            cmd.Parameters.AddRange(new[] {SqlParameters.AddSuitId(suitId)});
            try
            {
                using (var table = ExecuteDataTable(cmd))
                {
                    return (table.Rows.Count == 0) ? null : SOInfo.GetFromDataRow(table.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// The result starts as false. It stays false when the function returns a null scalar or
        /// when any exception is raised and shown, so false does not tell "not written off" apart
        /// from a failure.
        /// </summary>
        public bool ThisDocumentIsDidWriteOff(long suitId, long writId = -1)
        {
            var document_is_did_write_off = false;
            var cmd = GetJuristCommand("this_document_is_did_writeoff");
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            cmd.Parameters.Add(SqlParameters.AddSuitId(writId));
            try
            {
                var res = ExecuteScalar(cmd);
                if (res != null)
                {
                    document_is_did_write_off = (bool)res;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return document_is_did_write_off;
        }

        /// <summary>
        /// The attribute name travels in the description-text parameter and its value in the
        /// comment parameter. The function's boolean reply is returned, and the method returns
        /// false if the call or the cast fails.
        /// </summary>
        public bool UpdateSuitAttributeValue(long suitId, string attributeName, string attributeValue)
        {
            var cmd = GetJuristCommand("update_suit_attribute_value");
            var res = false;
            try
            {
                cmd.Parameters.AddRange(new[] { SqlParameters.AddSuitId(suitId), 
                                                SqlParameters.AddDescriptionText(attributeName),
                                                SqlParameters.AddComment(attributeValue)
                                                });
                res = (bool)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return res;
        }

        /// <summary>
        /// Reads the suit_states_delay relation with plain SQL instead of a stored function. Its
        /// column list must keep the names that GetStateDelayFromDataReader expects.
        /// </summary>
        public IEnumerable<StateDelay> GetAllStateDelays()
        {
            var qstr = string.Format("SELECT create_time, suitid, current_suit_state_id, current_suit_state_name, acc_id, acc_number, person_id, fio, address, debt_amount FROM {0}.suit_states_delay", PsqlModuleName);
            var cmd = GetSqlStringCommand(qstr);
            try
            {
                return GetObjectsFromDataReader(cmd, GetStateDelayFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Every column is cast directly, so a NULL in any of them throws. GetAllStateDelays then
        /// catches the exception and returns null for the whole set.
        /// </summary>
        private static StateDelay GetStateDelayFromDataReader(IDataReader reader)
        {
            return new StateDelay
            {
                CreateTime = (DateTime)reader["create_time"],
                CurrentSuitStateId = (long)reader["current_suit_state_id"],
                SuitId = (long)reader["suitid"],
                CurrentSuitStateName = (string)reader["current_suit_state_name"],
                AccountId = (long)reader["acc_id"],
                AccountNumber = (string)reader["acc_number"],
                PersonId = (long)reader["person_id"],
                Fio = (string)reader["fio"],
                Address = (string)reader["address"],
                DebtAmount = (decimal)reader["debt_amount"]
            };
        }

        /// <summary>
        /// Returns null on error, so an empty result and a failure look different to the caller.
        /// </summary>
        public IList<Suit> GetSuitByAccountId(long accountId)
        {
            var cmd = GetJuristCommand("get_suits");
            cmd.Parameters.AddRange(new[] {SqlParameters.AddAccountId(accountId)});
            try
            {
                return GetObjectsFromDataReader(cmd, GetSuitFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// The free-text search parameter is passed in the comment parameter. Rows are mapped
        /// reflectively, so the column names returned must match the private fields of SSuit.
        /// </summary>
        public IEnumerable<SSuit> GetWorkingSuitsByParameter(string parameter, long heatReggionId)
        {
            var cmd = GetJuristCommand("find_account_by_suit_param");
            cmd.Parameters.AddRange(new[] { SqlParameters.AddComment(parameter), 
                                            SqlParameters.AddHeatRegionId(heatReggionId), });
            try
            {
                return GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SSuit>);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Never returns null. When the reader result is null or holds no rows, and on any error, a
        /// new empty list is returned. Otherwise the result is copied into a List&lt;SSuit&gt;.
        /// </summary>
        public List<SSuit> GetSuitsByAddress(string address, long heatRegionId, long judge_area_id, bool created_only = true)
        {
            var cmd = GetJuristCommand("get_suits_by_address");
            cmd.Parameters.Add(SqlParameters.AddAddress(address));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegionId));
            cmd.Parameters.Add(SqlParameters.AddId(judge_area_id));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(created_only));
            try
            {
                var list = GetObjectsFromDataReader(cmd, GetJuristObjectFromDataReader<SSuit>);
                if (list != null && list.Count > 0)
                {
                    return list.ToList();
                }
                return new List<SSuit>();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<SSuit>();
            }
        }

        /// <summary>
        /// Returns null when loading fails, after the error has been shown.
        /// </summary>
        public IEnumerable<WSuit> GetWorkingSuitsByAccountId(long accountId, long heatReggionId, bool deleted)
        {
            Cursor.Current = Cursors.WaitCursor;
            var cmd = GetJuristCommand("get_working_suits");
            cmd.Parameters.AddRange(new[] { SqlParameters.AddAccountId(accountId), SqlParameters.AddHeatRegionId(heatReggionId), SqlParameters.AddBooleanValue(deleted) });

            try
            {
                Cursor.Current = Cursors.Default;
                return GetObjectsFromDataReader(cmd, GetWSuitFromDataReader);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// The columns assigned in the initializer are required, and a NULL in any of them throws.
        /// The address column is optional: the schema table is scanned for it and it is read only
        /// when present.
        /// </summary>
        private static WSuit GetWSuitFromDataReader(IDataReader reader)
        {
            WSuit suit = new WSuit
            {
                suit_id = (long)reader["suit_id"],
                account_id = (long)reader["account_id"],
                suit_fio = (string)reader["suit_fio"],
                writ_number = (string)reader["writ_number"],
                suit_date_decision = (DateTime)reader["suit_date_decision"],
                suit_period_start = (DateTime)reader["suit_period_start"],
                suit_period_end = (DateTime)reader["suit_period_end"],
                suit_debt_month_count = (int)reader["suit_debt_month_count"],
                suit_sum = (decimal)reader["suit_sum"],
                suit_debt_sum = (decimal)reader["suit_debt_sum"] ,
                suit_duty_sum = (decimal)reader["suit_duty_sum"] ,
                suit_penalty_sum = (decimal)reader["suit_penalty_sum"] ,
                suit_balance = (decimal)reader["suit_balance"] ,
                suit_debt_balance = (decimal)reader["suit_debt_balance"] ,
                suit_duty_balance = (decimal)reader["suit_duty_balance"] ,
                suit_penalty_balance = (decimal)reader["suit_penalty_balance"] ,
                suit_type = (string)reader["suit_type"] ,
                suit_state = (string)reader["suit_state"] ,
                suit_is_old = (bool)reader["suit_is_old"],
                suit_commentary_current = (string)reader["suit_commentary"],
                numerator = (int)reader["numerator"] ,
                denominator = (int)reader["denominator"]
            };
            var schemaTable = reader.GetSchemaTable();
            foreach (DataRow row in schemaTable.Rows)
            {
                // The first item of each schema-table row is the column name, which is how the
                // optional column is detected.
                if (row.ItemArray[0].ToString() == "suit_address_str")
                {
                    suit.suit_address_str = (string)reader["suit_address_str"];
                    break;
                }
            }

            return suit;
        }
        /// <summary>
        /// Fixed-name mapping for get_suits and get_all_suits rows. The nullable columns are
        /// replaced with fixed values: empty string for texts, -1 for ids and templates, null for
        /// startPaidAmount and false for defendants_is_assigned. Every other column is cast
        /// directly and must not be NULL.
        /// </summary>
        private static Suit GetSuitFromDataReader(IDataReader reader)
        {
            var sui = new Suit { SuitId = (long)reader["suitId"] };
            sui.AccountId = (long)reader["accountId"];
            sui.ServiceGroupId = (long)reader["serviceGroupId"];
            sui.ServiceGroupName = (string)reader["serviceGroupName"];
            sui.Number = (string)reader["Number"];
            sui.Address = (string)reader["Address"];
            sui.Fio = (string)reader["FIO"];
            sui.DebtMonthCount = (int)reader["debtMonthCount"];
            sui.DebtSum = (decimal)reader["debtSum"];
            sui.FirstDebtSum = (decimal)reader["debtSum0"];
            sui.PaymentPeriodStart = (DateTime)reader["paymentPeriodStart"];
            sui.PaymentPeriodEnd = (DateTime)reader["paymentPeriodEnd"];
            sui.FirstPaymentPeriodStart = (DateTime)reader["paymentPeriodStart0"];
            sui.FirstPaymentPeriodEnd = (DateTime)reader["paymentPeriodEnd0"];
            sui.SuitStateId = (long)reader["suitStateId"];
            sui.Penalty = (decimal)reader["Penalty"];
            sui.FirstPenalty = (decimal)reader["Penalty0"];
            sui.DutySum = (decimal)reader["dutySum"];
            sui.FirstDutySum = (decimal)reader["dutySum0"];
            sui.CreatedDate = (DateTime)reader["eventDate"];
            sui.SuitState = (string)reader["suitState"];
            sui.Square = (decimal)reader["Square"];
            sui.Balance = (decimal) reader["Balance"];
            sui.duty_balance = (decimal)reader["duty_balance"];
            sui.penalty_balance = (decimal)reader["penalty_balance"];
            sui.IsDutyPaid = (bool)reader["dutyPaid"];
            // The suit number and court case number use an empty string, not null, when absent.
            sui.SuitNumber = (reader["suitNumber"] == DBNull.Value) ? string.Empty : (string)reader["suitNumber"];
            sui.NumberCaseCourt = (reader["number_case_court"] == DBNull.Value) ? string.Empty : (string)reader["number_case_court"];
            sui.CreatedBy = (string)reader["createdBy"];
            sui.StartPaidAmount = (reader["startPaidAmount"] == DBNull.Value) ? (decimal?)null : (decimal?)reader["startPaidAmount"];
            sui.IsOldSuit = (bool)reader["isOldSuit"];
            sui.SuitType = (string)reader["suitType"];
            sui.Comments = (reader["comments"] == DBNull.Value) ? string.Empty : (string)reader["comments"];
            // -1 marks "no court department", just as it does for the writ statement and the
            // template ids below.
            sui.CourtDepartmentId = (reader["courtdepartmentid"] == DBNull.Value) ? -1L : (long)reader["courtdepartmentid"];
            sui.ScanPaymentsFromDate = (DateTime)reader["scan_payments_from_date"];

            sui.Numerator = (int)reader["numerator"];
            sui.Denominator = (int)reader["denominator"];
            sui.FromWritStatementId = (reader["from_writ_statement"] == DBNull.Value) ? -1L : (long)reader["from_writ_statement"];
            sui.DefendantsIsAssigned = reader["defendants_is_assigned"] != DBNull.Value && (bool)reader["defendants_is_assigned"];
            sui.DeclarativeTemplate = (reader["declarative_template"] == DBNull.Value) ? -1L : (long)reader["declarative_template"];
            sui.PetitionaryTemplate = (reader["petitionary_template"] == DBNull.Value) ? -1L : (long)reader["petitionary_template"];
            sui.AttachTemplate = (reader["attach_template"] == DBNull.Value) ? -1L : (long)reader["attach_template"];
            return sui;
        }

        /// <summary>
        /// Builds the text filter that GetAllSuits passes to get_all_suits. The two account flags
        /// and the two suit flags each collapse to 1, 0 or 2 (neither), and the first flag wins if
        /// both are set. The placeholders are ordered so that judicial_sector takes
        /// judicialSectorId and address comes last. For example, opened accounts, old suits, mode
        /// 0, address "x" and the default values give "closed_accounts = 0; old_suits = 1;
        /// default_mode = 0; state_id = 100; judicial_sector = -1; address = x".
        /// </summary>
        public string GetSuitFilterString(bool isOldSuits, bool isNewSuits, bool isClosedAccounts, bool isOpenedAccounts, int defaultMode,
            string address, long judicialSectorId = -1L, long suitStateId = 100L)
        {
            return string.Format("closed_accounts = {0}; old_suits = {1}; default_mode = {2}; state_id = {3}; judicial_sector = {5}; address = {4}",
                                 (isClosedAccounts) ? 1 : ((isOpenedAccounts) ? 0 : 2),
                                 (isOldSuits) ? 1 : ((isNewSuits) ? 0 : 2),
                                 defaultMode,
                                 suitStateId,
                                 address,
                                 judicialSectorId);
        }

        /// <summary>
        /// Sends the same five parameters as the DataTable overload, but maps each row to a Suit.
        /// It returns null on error.
        /// </summary>
        public IEnumerable<Suit> GetAllSuits(long sourceId, DateTime suitDateBeg, DateTime suitDateEnd, string filterStr, string conditionStr)
        {
            var cmd = GetJuristCommand("get_all_suits");
            cmd.Parameters.AddRange(new[] {
                SqlParameters.AddPSourceId(sourceId),
                SqlParameters.AddSuitDateBegin(suitDateBeg),
                SqlParameters.AddSuitDateEnd(suitDateEnd),
                SqlParameters.AddCondition(conditionStr),
                SqlParameters.AddSuitFilterString(filterStr)
            });
            try
            {
                return GetObjectsFromDataReader(cmd, GetSuitFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the raw result table instead of Suit objects, so callers can bind it directly.
        /// </summary>
        public DataTable GetAllSuits(long sourceId, DateTime suitDateBeg, DateTime suitDateEnd, bool a, string filterStr, string conditionStr)
        {
            var cmd = GetJuristCommand("get_all_suits");
            cmd.Parameters.AddRange(new[]
                {
         SqlParameters.AddPSourceId(sourceId),
         SqlParameters.AddSuitDateBegin(suitDateBeg),
         SqlParameters.AddSuitDateEnd(suitDateEnd),
         SqlParameters.AddCondition(conditionStr),
         SqlParameters.AddSuitFilterString(filterStr)
                });
            try
            {
                DataTable LDT = this.ExecuteDataTable(cmd);
                // When the query returns no rows, the user gets an information message with the
                // row count, and the empty table is still returned.
                if (LDT != null && LDT.Rows.Count == 0)
                {
                    Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation(string.Format("Количество полученных строк {0}", (LDT.Rows.Count).ToString()));
                }
                return LDT;
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return null;
            }

        }
        /// <summary>
        /// The whole filter is sent as one text parameter produced by DebtorFilter.ToString. On
        /// error the result is an empty list rather than null.
        /// </summary>
        public IEnumerable<Debtor> GetFilteredDebtors(DebtorFilter debtorFilter)
        {
            var lCommand = GetJuristCommand("get_filtered_debtors");
            lCommand.Parameters.AddRange(new[] { 
                SqlParameters.AddTextValue(debtorFilter.ToString()), });
            try
            {

                return GetObjectsFromDataReader(lCommand, GetDebtorFromDataReader);
            }
            catch (Exception exc)
            {
                ShowError(exc);
                return new List<Debtor>();
            }
        }
    }
}
