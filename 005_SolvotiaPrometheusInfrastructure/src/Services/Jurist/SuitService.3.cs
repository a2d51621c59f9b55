/*
 * Gives the jurist screens their database access for debt gaps, enforcement lookups, payment links
 * to suits, address parsing, suit deletion and physical person records, plus two colour pickers
 * used for display. Most methods build an Npgsql command from a named jurist function or stored
 * procedure, attach typed parameters, run it through the base service and map the rows to
 * entities. Most methods catch failures, pass them to ShowError and return a fallback instead of
 * throwing. That fallback differs from method to method (null, an empty collection, zero, false or
 * an out flag), so each caller must follow the convention of the method it uses. A few write
 * operations open a transaction on the command's connection and commit or roll back around the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using System.Drawing;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    public partial class SuitService : Solvotia.Prometheus.Infrastructure.Interface.Services.BasePrometheusService, ISuitService
    {
        /// <summary>
        /// Loads the debt periods that match a filter text. For each period with a non-zero debtor
        /// account, it fills the defendant list and replaces the debtor's Fio with a name taken
        /// from those defendants. The enrichment loop sits inside the same try as the query, so a
        /// failure at any point returns null rather than a partial list.
        /// </summary>
        public IEnumerable<NoWastedDebtPeriod> GetAllNoWastedDebtPeriod(string filterStr)
        {
            NpgsqlCommand cmd = GetJuristCommand("get_empty_debt_from_list");

            // The whole filter travels as one text parameter; this method does not parse or split
            // it.
            cmd.Parameters.AddRange(new[] {SqlParameters.AddTextValue(filterStr)});

            try
            {
                DataTable ds = base.ExecuteDataTable(cmd);
                List<NoWastedDebtPeriod> debtPeriods =
                    ds.Rows.Cast<DataRow>().Select(row => NoWastedDebtPeriod.GetFromDataRow(row)).ToList();
                foreach (NoWastedDebtPeriod period in debtPeriods)
                {

                    // An account id of 0 marks a period with no linked account. Such periods keep
                    // the Fio read from the row and get no defendants.
                    if (period.debtor.AccountId != 0)
                    {
                        // Defendants are resolved as of EndOfMonth(last_month), so the list
                        // reflects the closing date of the period and not its start.
                        IEnumerable<SuitDefendant> defendants = GetAccountDefendants(period.debtor.AccountId, EndOfMonth(period.last_month));
                        if (defendants != null)
                        {
                            // Defendantes is filled before the owner search, and the fallback
                            // below indexes into this list.
                            period.Defendantes = defendants.ToList();
                            
                            // An owner wins over other defendants; with several owners, the first
                            // in returned order is used. Example: defendants [tenant A, owner B,
                            // owner C] give Fio = B, while [tenant A, tenant D] give Fio = A.
                            var defs = defendants.Where(def => def.is_owner == true);
                            if (defs.Count() > 0)
                                { period.debtor.Fio = defs.ToArray()[0].fio; }
                            else
                                { period.debtor.Fio = period.Defendantes[0].fio; } 
                    }
                    }
                }
                return debtPeriods;
            }
            catch (Exception e)
            {
                base.ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the debt intervals for one account within a source. Unlike
        /// GetAllNoWastedDebtPeriod, it loads no defendants, and a failure yields an empty list
        /// rather than null.
        /// </summary>
        public IEnumerable<NoWastedDebtPeriod> GetNoWastedDebtPeriod(long accountId, long sourceId)
        {
            NpgsqlCommand cmd = GetJuristCommand("get_empty_debt_interval");
           
            cmd.Parameters.AddRange(new[]
                                        {
                                            SqlParameters.AddAccountId(accountId),
                                            SqlParameters.AddSourceId(sourceId)                                            
                                        });

            try
            {
                DataTable ds = base.ExecuteDataTable(cmd);
                return
                    ds.Rows.Cast<DataRow>().Select(row => NoWastedDebtPeriod.GetFromDataRow(row)).ToList();
            }
            catch (Exception e)
            {
                base.ShowError(e);
                return new List<NoWastedDebtPeriod>();
            }
        }


        /// <summary>
        /// Loads exchange statuses through the generic reader mapper. Callers must handle two empty
        /// shapes: null when the query returns no rows, and an empty list when it throws.
        /// </summary>
        public List<EDExchangeStatus> GetEDExchangeStatuses(bool workOnly = false)
        {
            NpgsqlCommand cmd = GetJuristCommand("enforcement_proceedings_ed_exchange_status_get");
            // The flag is sent only when it is true, so passing false issues the call with no
            // argument and leaves the choice to the database function's own default.
            if (workOnly) { cmd.Parameters.Add(SqlParameters.AddBooleanValue(workOnly)); }
            try
            {
                ReadOnlyCollection<EDExchangeStatus> objects = base.GetObjectsFromDataReader<EDExchangeStatus>(cmd,
                    GetJuristObjectFromDataReader<EDExchangeStatus>, true);

                // The nested conditional maps both a null collection and a zero-count collection
                // to null; only a non-empty result becomes a list.
                return (objects != null)
                           ? (objects.Count > 0)
                                 ? objects.ToList()
                                 : (null)
                           : (null);
            }
            catch (Exception e)
            {
                base.ShowError(e);
                return new List<EDExchangeStatus>();
            }
        }


        /// <summary>
        /// Follows the same pattern as GetEDExchangeStatuses. The flag parameter is added only when
        /// othersOnly is true, no rows yields null, and an exception yields an empty list.
        /// </summary>
        public List<SanctionType> GetSanctionTypes(bool othersOnly = false)
        {
            NpgsqlCommand cmd = GetJuristCommand("get_sanction_types");
            if (othersOnly)
            {cmd.Parameters.Add(SqlParameters.AddBooleanValue(othersOnly));}
            try
            {
                ReadOnlyCollection<SanctionType> objects = base.GetObjectsFromDataReader<SanctionType>(cmd,
                    GetJuristObjectFromDataReader<SanctionType>, true);

                return (objects != null)
                           ? (objects.Count > 0)
                                 ? objects.ToList()
                                 : (null)
                           : (null);
            }
            catch (Exception e)
            {
                base.ShowError(e);
                return new List<SanctionType>();
            }
        }

        /// <summary>
        /// Asks the database to move a proceeding back to its previous state and returns the
        /// function's boolean. The proceeding id is sent through the suit-id parameter helper. A
        /// null scalar leaves the result false; a DBNull value fails the bool cast, is reported,
        /// and also returns false.
        /// </summary>
        public bool EnforcementProceedingSetPreviousState(long proceedingId)
        {
            bool res = false;
            NpgsqlCommand cmd = GetJuristCommand("enforcement_set_previous_state");

            cmd.Parameters.Add(SqlParameters.AddSuitId(proceedingId));
            try
            {
                // Calls ExecuteScalar on the command itself instead of the base wrapper, so the
                // command must already carry an open connection when GetJuristCommand returns it.
                object ret_val =  cmd.ExecuteScalar();
                if (ret_val != null)
                    res = (bool)ret_val;
            }
            catch (Exception e)
            {
                base.ShowError(e);
            }
            return res;
        }

        /// <summary>
        /// Deletes the link for the payment identified by its transaction_id and scopeid_id. Errors
        /// are only reported and nothing is returned, so the caller cannot tell whether the delete
        /// took place.
        /// </summary>
        public void RemoveTransactionLink(DebPayment selPayment)
        {
            NpgsqlCommand cmd = GetJuristCommand("delete_transaction_link");
            cmd.Parameters.Add(SqlParameters.AddTransactionId(selPayment.transaction_id));
            cmd.Parameters.Add(SqlParameters.AddScopeId(selPayment.scopeid_id));
            try
            {
                base.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                base.ShowError(e);
            }
        }
        
        /// <summary>
        /// Sums the linked transactions of one type for a suit. overheadId is sent as given and is
        /// -1 when the caller omits it. A null or DBNull result fails the decimal unboxing and,
        /// like any error, is reported and returns 0, so 0 can mean either no amount or a failure.
        /// </summary>
        public decimal GetLinkedTransactionsAmount(long suitId, string transactionType, long overheadId = -1)
        {
            NpgsqlCommand cmd = GetJuristCommand("get_linked_transactions_amount");
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            cmd.Parameters.Add(SqlParameters.AddTextValue(transactionType));
            cmd.Parameters.Add(SqlParameters.AddId(overheadId));
            try
            {
                return (decimal)base.ExecuteScalar(cmd);
            }
            catch(Exception e)
            {
                base.ShowError(e);
                return 0;
            }
        }

        /// <summary>
        /// Links a payment transaction to a suit, optionally for only part of its amount. A null
        /// partAmount is turned into DBNull.Value in an explicitly numeric parameter so the
        /// database receives SQL NULL. physicalpersoind is -1 when the caller omits it.
        /// </summary>
        public void LinkTransactionToSuit(long suitId, DebPayment transaction, decimal? partAmount, long physicalpersoind = -1)
        {
            NpgsqlCommand cmd = GetJuristCommand("link_transaction_to_suit");
            
            cmd.Parameters.AddRange(new[] { SqlParameters.AddSuitId(suitId),
                                            SqlParameters.AddTransactionId(transaction.transaction_id),
                                            SqlParameters.AddScopeId(transaction.scopeid_id),
                                            new NpgsqlParameter
                                            {
                                                ParameterName = "part_amount",
                                                NpgsqlDbType = NpgsqlDbType.Numeric,
                                                Value = (partAmount == null) ? DBNull.Value : (object) partAmount
                                            },
                                            SqlParameters.AddPhysicalPersonId(physicalpersoind)});

            try
            {
                base.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                base.ShowError(e);
            }
        }

        /// <summary>
        /// ok is set to false first and becomes true only after the statement returns without
        /// error, so a reported failure leaves ok false.
        /// </summary>
        public void SetSuitAsOld(long suitId, out bool ok)
        {
            ok = false;
            NpgsqlCommand cmd = GetJuristCommand("set_suit_as_old");
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            try
            {
                base.ExecuteNonQuery(cmd);
                ok = true;
            }
            catch (Exception e)
            {
                base.ShowError(e);
            }
        }


        /// <summary>
        /// Picks the row background from the class colour fields: old suits get
        /// _colorOldSuitBgColor and all others get _colorNewSuitBgColor.
        /// </summary>
        public System.Drawing.Color GetBackgroundColor(bool suitIsOld)
        {
            if (suitIsOld)
            {
                return _colorOldSuitBgColor;
            }
            else
            {
                return _colorNewSuitBgColor;
            }
        }


        /// <summary>
        /// Zero counts as non-negative. For example, 0 and 12.5 get _colorDecValColor, while -0.01
        /// gets _colorSubValColor.
        /// </summary>
        public System.Drawing.Color GetForeColor(decimal value)
        {
            if (value >= 0)
            {
                return _colorDecValColor;
            }
            else
            {
                return _colorSubValColor;
            }
        }

        /// <summary>
        /// Sends all account ids in one call together with the source id. It returns true only when
        /// the statement ran without error; an exception is reported and gives false.
        /// </summary>
        public bool UpdateDebtorsList(long[] accountId, long sourceId)
        {
            bool res = false;
            NpgsqlCommand cmd = GetJuristCommand("update_debtors_list");
            cmd.Parameters.AddRange(new[]
                                        {
                                            new NpgsqlParameter()
                                                {
                                                    // The parameter is built explicitly because its
                                                    // value is an array. Combining Bigint with Array
                                                    // makes Npgsql send it as bigint[].
                                                    ParameterName ="p_accountid",
                                                    NpgsqlDbType = NpgsqlDbType.Bigint | NpgsqlDbType.Array,
                                                    Value = accountId
                                                },
                                            new NpgsqlParameter()
                                                {
                                                    ParameterName = "p_source_id",
                                                    NpgsqlDbType = NpgsqlDbType.Bigint,
                                                    Value = sourceId
                                                }});
            try
            { 
                base.ExecuteNonQuery(cmd);
                res = true;            
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
            }
                    
            return res;
        }

        /// <summary>
        /// Clears the debt list for a source. Failures are reported only and nothing is returned,
        /// so the caller gets no signal either way.
        /// </summary>
        public void DropDebtList(long sourceId)
        {
            NpgsqlCommand cmd = GetJuristCommand("drop_debt_list");
            cmd.Parameters.AddRange(new[]
                                        {
                                            SqlParameters.AddSourceId(sourceId)
                                        }
                                   );
            try
            {
                base.ExecuteNonQuery(cmd);
            }
            catch(Exception ex)
            {
                base.ShowError(ex);
            }
        }
        
        /// <summary>
        /// The return value says whether the check ran at all; the answer goes to exists. A suit
        /// counts when it is in suit_current for the account and service group, is not in the
        /// deleted state, and its payment period overlaps the requested range.
        /// </summary>
        public bool ExistsSuits(DateTime startMonth, DateTime endMonth, long accountId, long serviceGroupId, out bool exists)
        {
            bool res = false;
            exists = false;
            // PostgreSQL OVERLAPS treats each pair as a half-open range from start up to but
            // excluding end. A suit period that ends exactly on startMonth therefore does not
            // match, nor does one that starts exactly on endMonth.
            NpgsqlCommand cmd = base
                .GetSqlStringCommand("select exists( select true from jurist.suit_current s where" +
                                     " (s.accountid = @p_accountid) and (s.servicegroupid = @p_servicegroupid) " +
                                     "and " +
                                     "((@p_start_month::date, @p_end_month::date) OVERLAPS ( s.paymentperiodstart, s.paymentperiodend )) " +
                                     "and " +
                                     "(s.state_strid <> 'deleted')) as suit_exists;");
            // The parameter names match the @ placeholders in the text. Both month bounds are cut
            // with .Date and typed as date, so any time of day is ignored.
            cmd.Parameters.AddRange(new[]
                                        {
                                            new NpgsqlParameter()
                                                {
                                                    ParameterName = "p_accountid",
                                                    NpgsqlDbType = NpgsqlDbType.Bigint,
                                                    Value = accountId
                                                },
                                            new NpgsqlParameter()
                                                {
                                                    ParameterName = "p_servicegroupid",
                                                    NpgsqlDbType = NpgsqlDbType.Bigint,
                                                    Value = serviceGroupId
                                                },
                                            new NpgsqlParameter()
                                                {
                                                    ParameterName = "p_start_month",
                                                    NpgsqlDbType = NpgsqlDbType.Date,
                                                    Value = startMonth.Date
                                                },
                                            new NpgsqlParameter()
                                                {
                                                    ParameterName = "p_end_month",
                                                    NpgsqlDbType = NpgsqlDbType.Date,
                                                    Value = endMonth.Date
                                                }});

            try
            {
                // select exists always returns one boolean row, so this cast fails only if the
                // command itself fails. In that case exists stays false and the method returns
                // false.
                exists = (bool)base.ExecuteScalar(cmd);
                res = true;
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
            }
            return res;
        }

        /// <summary>
        /// Runs the caller's SQL text unchanged, with a transaction open on the command's
        /// connection. The finally block commits whether the query succeeded or failed. A failure
        /// returns an empty DataTable rather than null.
        /// </summary>
        public DataTable GetSuitWorkReportDetailsData(string query)
        {
            NpgsqlCommand cmd = base.GetSqlStringCommand(query);
            NpgsqlTransaction trans = cmd.Connection.BeginTransaction();
            try
            {
                return base.ExecuteDataTable(cmd);
            }
            catch(Exception ex)
            {
                base.ShowError(ex);
                return new DataTable();
            }
            finally
            {
                trans.Commit();
            }

        }

        /// <summary>
        /// Returns the list built by GetObjectsFromDataReaderL, with
        /// AddressObject.GetObjFromDataReader as the row mapper. level goes through the generic id
        /// helper, and both string arguments go through the account-number helper in the order
        /// shown. A failure returns null.
        /// </summary>
        public IList<AddressObject> GetAddressObjectIdL(long heatRegionId, int level, string addressObjectId,
                                                        string reference)
        {

            NpgsqlCommand cmd = GetJuristCommand("address_get_address_objects");
            cmd.Parameters.AddRange(new[]
                                        {
                                            SqlParameters.AddHeatRegionId(heatRegionId),
                                            SqlParameters.AddId(level),
                                            SqlParameters.AddAccountFullNumber(addressObjectId),
                                            SqlParameters.AddAccountFullNumber(reference)
                                        });
            try
            {
                return base.GetObjectsFromDataReaderL(cmd, AddressObject.GetObjFromDataReader );
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
                return null;
            }
        }

        /// <summary>
        /// Resolves a free-text address reference through the database and spreads the first result
        /// row over the out parameters. All outs are reset before the call. On no rows or on
        /// failure they stay null or 0 and the method returns false; true means a row was read.
        /// </summary>
        public bool ReadAddressString(string reference, out string addressObjId, out int addressLevel, out long heatRegionId, out string heatRegionName, 
            out string[] sity, out string[] street, out string[] house, out string[] flat)
        {
            NpgsqlCommand cmd = GetJuristCommand("address_read_address_string");
            cmd.Parameters.AddRange(new[]
                                        {
                                            SqlParameters.AddAccountFullNumber(reference)
                                        });

            bool res = false;
            addressObjId = null;
            addressLevel = 0;
            heatRegionId = 0;
            heatRegionName = null;
            sity = null;
            street = null;
            house = null;
            flat = null;

            try
            {
                System.Data.DataTable dt = base.ExecuteDataTable(cmd);
                // Only the first row is used; any further rows the function returns are ignored.
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    // Each column is checked against DBNull on its own, so a row that resolves
                    // only part of the address still fills the rest. The sity, street, house and
                    // flat columns are cast to string arrays.
                    addressObjId = row["address_object_id"] == DBNull.Value ? null : (string) row["address_object_id"];
                    addressLevel = row["_level"] == DBNull.Value ? 0 : (int) row["_level"];
                    heatRegionId = row["heat_region_id"] == DBNull.Value ? 0 : (long) row["heat_region_id"];
                    heatRegionName = row["heat_region_name"] == DBNull.Value ? null : (string)row["heat_region_name"];
                    sity = row["sity"] == DBNull.Value ? null : (string[])row["sity"];
                    street = row["street"] == DBNull.Value ? null : (string[])row["street"];
                    house = row["house"] == DBNull.Value ? null : (string[])row["house"];
                    flat = row["flat"] == DBNull.Value ? null : (string[]) row["flat"];
                    res = true;
                }
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
            }
            return res;
        }
        
        
        /// <summary>
        /// Deletes a set of suits with a comment inside a transaction. The function's first row
        /// supplies the success flag in column 0 and an optional message in column 1, which is
        /// copied to errText. The commit happens only after both values are read. An empty result
        /// or an unexpected column type therefore raises, rolls back and returns false with errText
        /// still empty.
        /// </summary>
        public bool DropSuits(long[] suitsIdArray, string dropComment, out string errText)
        {
            errText = string.Empty;
            bool retVal = false;
            
            NpgsqlCommand cmd = GetJuristCommand("delete_suits");
            NpgsqlTransaction trans = cmd.Connection.BeginTransaction();

            cmd.Parameters.AddRange(new[]
                                        {
                                            new NpgsqlParameter()
                                                {
                                                    ParameterName ="p_id_suits",
                                                    NpgsqlDbType = NpgsqlDbType.Bigint | NpgsqlDbType.Array,
                                                    Value = suitsIdArray
                                                },
                                        });

            cmd.Parameters.Add(SqlParameters.AddComment(dropComment));

            try
            {
                // The wait cursor is shown during the call; both the success path and the catch
                // path reset it to Default.
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = base.ExecuteDataTable(cmd);
                retVal = (bool)dt.Rows[0].ItemArray[0];
                errText = dt.Rows[0].ItemArray[1] == DBNull.Value ? string.Empty : (string) dt.Rows[0].ItemArray[1];
                trans.Commit();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                Cursor.Current = Cursors.Default;
                base.ShowError(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Reads the request text for an account and service group over whole months. firstDay goes
        /// through BegOfMonth and lastDay through EndOfMonth, so a pair of mid-month days covers
        /// both months in full. A failure returns the empty table created up front, never null.
        /// </summary>
        public DataTable GetRequestTakingEvidenceText(long accountId, long servicegroupId, DateTime firstDay,
                                                      DateTime lastDay)
        {
            NpgsqlCommand cmd = GetJuristCommand("get_request_taking_evidence_text");
            DataTable table = new DataTable();

            cmd.Parameters.AddRange(new[]
                                        {
                                            SqlParameters.AddAccountId(accountId),
                                            SqlParameters.AddServiceGroupId(servicegroupId),
                                            SqlParameters.AddDate(BegOfMonth(firstDay)),
                                            SqlParameters.AddDate(EndOfMonth(lastDay))
                                        });
            try
            {
                table = base.ExecuteDataTable(cmd);
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
            }
            return table;
        }

        /// <summary>
        /// Calls getPhysicalPerson and returns the first mapped object. If no row comes back, the
        /// [0] index throws; that is reported and yields null, the same as any other failure.
        /// </summary>
        public PhysicalPerson GetPhysicalPerson(long id)
        {
           
            NpgsqlCommand cmd = base.GetStoredProcCommand("getPhysicalPerson");
            cmd.Parameters.Add(new NpgsqlParameter()
                                   {
                                       ParameterName = "_physicalPersonId",
                                       NpgsqlDbType = NpgsqlDbType.Bigint,
                                       Value = id
                                   });
            try
            {
                return base.GetObjectsFromDataReader(cmd, PhysicalPerson.GetObjFromDataReader)[0];
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
                return null;
            }

        }

        /// <summary>
        /// Searches persons by a condition string passed as one text parameter. It returns null on
        /// failure, unlike FindSimiliarPhysicalpersons, which returns an empty list.
        /// </summary>
        public IEnumerable<PhysicalPerson> SearchPhysicalpersons(string conditionStr)
        {
            NpgsqlCommand cmd = GetJuristCommand("get_physicalpersons");
            cmd.Parameters.Add(new NpgsqlParameter() {ParameterName = "p_condition_string", NpgsqlDbType = NpgsqlDbType.Text, Value = conditionStr});

            try
            {
                return base.GetObjectsFromDataReader(cmd, PhysicalPerson.GetObjFromDataReader);
            }
            catch (Exception exception)
            {
                base.ShowError(exception);
                return null;
            }
        }


        /// <summary>
        /// Lists the registration types and returns an empty list on failure.
        /// </summary>
        public IEnumerable<RegistrationType> GetRegistrationTypes()
        {
            NpgsqlCommand cmd = base.GetStoredProcCommand("GetRegistrationTypes");
            try
            {
                return base.GetObjectsFromDataReader(cmd, RegistrationType.GetObjFromDataReader);
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
                return new List<RegistrationType>();
            }

        }
        
        /// <summary>
        /// person must not be null: its Id is read before the try block, so a null reference
        /// reaches the caller instead of being reported. Other failures return an empty list.
        /// </summary>
        public IEnumerable<Registration> GetRegistrationsByPhysicalPerson(PhysicalPerson person)
        {
            NpgsqlCommand cmd = base.GetStoredProcCommand("GetRegistrationsByPhysicalPerson");
            cmd.Parameters.Add(SqlParameters.AddPhysicalPersonId(person.Id));
            try
            {
                return base.GetObjectsFromDataReader(cmd, Registration.GetObjFromDataReader);
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
                return new List<Registration>();
            }
            

        }
        
        
        /// <summary>
        /// Returns the persons the database reports as similar to the given one, or an empty list
        /// on failure.
        /// </summary>
        public IEnumerable<PhysicalPerson> FindSimiliarPhysicalpersons(long physicalpersonId)
        {
            NpgsqlCommand cmd = GetJuristCommand("find_similiar_physicalpersons");
            cmd.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));

            try
            {
                return base.GetObjectsFromDataReader(cmd, PhysicalPerson.GetObjFromDataReader);
            }
            catch (Exception exception)
            {
                base.ShowError(exception);
                return new List<PhysicalPerson>();
            }
        }

        /// <summary>
        /// Merges the persons in fromPersonsId into toPersonId in one transaction, with the source
        /// ids sent as a bigint array. Only NpgsqlException is caught: on it the transaction is
        /// rolled back, the cursor restored and false returned. Exceptions of other types reach the
        /// caller.
        /// </summary>
        public bool CombineSimiliarPhysicalpersons(long toPersonId, long[] fromPersonsId)
        {
            bool res = false;
            
            NpgsqlCommand cmd = GetJuristCommand("combine_physicalpersons");
            // BeginTransaction needs the connection that GetJuristCommand attached to be open
            // already; the commit below runs only after the merge statement succeeds.
            NpgsqlTransaction trans = cmd.Connection.BeginTransaction();      

            cmd.Parameters.Add(SqlParameters.AddPhysicalPersonId(toPersonId));
            cmd.Parameters.AddRange(new[]  {
                                                new NpgsqlParameter()
                                                    {
                                                        ParameterName = "p_physicalpersonids",                                                    
                                                        NpgsqlDbType = NpgsqlDbType.Bigint | NpgsqlDbType.Array,
                                                        Value = fromPersonsId
                                                    },
                                                });
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                base.ExecuteNonQuery(cmd);
                trans.Commit();
                res = true;
                Cursor.Current = Cursors.Default;
            }
            catch (NpgsqlException ex)
            {
                trans.Rollback();
                Cursor.Current = Cursors.Default;
                base.ShowError(ex);
            }
            return res;
        }
        
        /// <summary>
        /// Reverses a merge. The substitution id and the person id both go through
        /// AddPhysicalPersonId, substitution first. True is returned when the statement runs
        /// without error.
        /// </summary>
        public bool UncombinePhysicalperson(long substitutionId, long physicalpersonId)
        {
            bool res = false;

            NpgsqlCommand cmd = GetJuristCommand("uncombine_physicalperson");

            cmd.Parameters.Add(SqlParameters.AddPhysicalPersonId(substitutionId));
            cmd.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));

            try
            {
                base.ExecuteNonQuery(cmd);
                res = true;
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
            }
            return res;
        }
        
        /// <summary>
        /// Saves a person by sending the text from ParserString as the single p_parser argument and
        /// returns the procedure's string result. A failure is reported and returns an empty
        /// string, which callers can tell apart from a real result only by its emptiness.
        /// </summary>
        public string SavePhysicalPerson(PhysicalPerson physicalPerson)
        {
            NpgsqlCommand cmd = base.GetStoredProcCommand("Save_PhysicalPerson");
            cmd.Parameters.Add(
                new NpgsqlParameter()
                    {
                        ParameterName =  "p_parser",
                        NpgsqlDbType = NpgsqlDbType.Text,
                        Value = physicalPerson.ParserString()
                    });

            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception excepion)
            {
                base.ShowError(excepion);
                return string.Empty;
            }
            
        }
    }
}
