/*
 * Wraps PostgreSQL stored procedures for document types, counterparty documents and debtor
 * inventory rows. Each public method builds a command with GetStoredProcCommand and adds
 * parameters through SqlParameters helpers or inline NpgsqlParameter objects. It then executes the
 * command with a base-class helper that returns a typed list, a DataTable or a scalar string.
 * Failures inside the try are passed to ShowError and replaced by an empty list or table, or by
 * the exception message. The positional GetDocumentsByFilters overloads all funnel into one
 * private overload that fills the complete parameter set. The filter-object overload builds its
 * own command.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Npgsql;
using NpgsqlTypes;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
     /// <summary>
     /// Declares no fields of its own: every method creates a fresh command and leaves connection
     /// handling, execution and error display to BasePrometheusService.
     /// </summary>
     public class DocumentService : BasePrometheusService, IDocumentService
     {
          #region Тип документа
          /// <summary>
          /// Loads every document type and maps each row with DocumentType.GetObjFromDataReader. A
          /// failure is shown and turned into an empty list, so callers cannot tell an error from a
          /// table with no types.
          /// </summary>
          public List<DocumentType> GetDocumentTypes()
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_Document_Types");

               try
               {
                    return GetObjectsFromDataReaderList(cmd, DocumentType.GetObjFromDataReader);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new List<DocumentType>();
               }
               #endregion
          }

          /// <summary>
          /// Re-reads the whole type list on each call and searches it in memory, so every lookup
          /// costs one procedure call. The result is never null: an unknown id, or a failed load
          /// that yields an empty list, gives a new default DocumentType.
          /// </summary>
          public DocumentType GetDocumentType(Int64 id)
          {
               DocumentType foundItem = this.GetDocumentTypes()
                                            .Find(t => t.Id == id);
               return (foundItem != null) ? foundItem : new DocumentType();
          }

          /// <summary>
          /// Returns the raw rows for one event and type pair as a DataTable. On error an empty
          /// table with no columns comes back.
          /// </summary>
          public DataTable GetDocumentType2Event(DocumentEvent documentEvent, DocumentType documentType)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_Document_Type2Event");
               cmd.Parameters.Add(SqlParameters.AddDocumentEventId(documentEvent));
               cmd.Parameters.Add(SqlParameters.AddDocumentTypeId(documentType));

               try
               {
                    return this.ExecuteDataTable(cmd);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new DataTable();
               }
               #endregion
          }

          /// <summary>
          /// Calls the same procedure as GetDocumentType2Event but passes Base.InvalidId in place
          /// of a type id. It maps the rows to DocumentType objects instead of returning a
          /// DataTable.
          /// </summary>
          public List<DocumentType> GetDocumentTypes4Event(DocumentEvent documentEvent)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_Document_Type2Event");
               cmd.Parameters.Add(SqlParameters.AddDocumentEventId(documentEvent));
               cmd.Parameters.Add(SqlParameters.AddDocumentTypeId(Base.InvalidId));

               try
               {
                    return GetObjectsFromDataReaderList(cmd, DocumentType.GetObjFromDataReader);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new List<DocumentType>();
               }
               #endregion
          }

          #endregion
          #region Документы контрагента
          /// <summary>
          /// Builds its own command instead of delegating to the private overload below. It takes
          /// the document id from filter.DocumentPeriod.Id and sends the service group followed by
          /// an extra IsOwnership flag.
          /// </summary>
          public List<DocumentPeriod> GetDocumentsByFilters(DocumentPeriodFilter filter)
          {
               #region
               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_Documents_By_Filters");
               cmd.Parameters.Add(SqlParameters.AddDocumentTypeId(filter.DocumentType));
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
                                             ParameterName = "_isincludedefaultdoctype",
                                             NpgsqlDbType = NpgsqlDbType.Boolean,
                                             Value = filter.IsIncludeDefaultDocType
                                        });
               cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(filter.PeriodStart));
               cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(filter.PeriodEnd));
               cmd.Parameters.Add(SqlParameters.AddDocumentNumber(filter.DocumentNumber));
               // The (object) cast gives both branches of the conditional a common type. A missing
               // date is sent as DBNull.Value, so the procedure receives SQL NULL.
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
                                             ParameterName = "_documentStart",
                                             NpgsqlDbType = NpgsqlDbType.Date,
                                             Value = (filter.DocumentStart != null)
                                                          ? (object)filter.DocumentStart
                                                          : DBNull.Value
                                        });
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
                                             ParameterName = "_documentEnd",
                                             NpgsqlDbType = NpgsqlDbType.Date,
                                             Value = (filter.DocumentEnd != null)
                                                          ? (object)filter.DocumentEnd
                                                          : DBNull.Value
          
                                        });






               // In this variant both amount bounds are always sent as NULL, and the write-off
               // parameter below uses a newly constructed IsDidWriteoffFilter rather than anything
               // taken from the filter.
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
                                             ParameterName = "_amount_min",
                                             NpgsqlDbType = NpgsqlDbType.Numeric,
                                             Value = DBNull.Value
                                        });
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
                                             ParameterName = "_amount_max",
                                             NpgsqlDbType = NpgsqlDbType.Numeric,
                                             Value = DBNull.Value
                                        });

               cmd.Parameters.Add(SqlParameters.AddIsDidWriteoffFilter(new IsDidWriteoffFilter()));
               // Parameter building sits outside the try, so a null filter or
               // filter.DocumentPeriod throws to the caller instead of being shown and swallowed.
               cmd.Parameters.Add(SqlParameters.AddId(filter.DocumentPeriod.Id));
               cmd.Parameters.Add(SqlParameters.AddAccountFullNumber(filter.AccountFullnumber));
               cmd.Parameters.Add(SqlParameters.AddServiceGroupId(filter.ServiceGroupId));
               // Only this variant adds a boolean after the service group. The private overload
               // ends its parameter list with the service group.
               cmd.Parameters.Add(SqlParameters.AddBooleanValue(filter.IsOwnership));
               try
               {
                    return GetObjectsFromDataReaderList(cmd, DocumentPeriod.GetObjFromDataReader);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new List<DocumentPeriod>();
               }
               #endregion
          }

	  /// <summary>
	  /// Fetches one document by reusing the full filter with neutral values. These are a default
	  /// type, no default-type inclusion, Base.DatePeriodMax as both period ends, an empty number,
	  /// no date or amount bounds, a default write-off filter and an empty account number.
	  /// </summary>
	  public DocumentPeriod GetDocumentsById(long documentPeriodId)
	  {
		  List<DocumentPeriod> documentPeriod = GetDocumentsByFilters(new DocumentType(), false,
		                                                              Base.DatePeriodMax, Base.DatePeriodMax,
		                                                              "", null, null, null, null,
		                                                              new IsDidWriteoffFilter(),
		                                                              documentPeriodId, "");
		  // Takes the first row if there is one. An empty result, including one produced by a
		  // failed query, yields a new default DocumentPeriod rather than null.
		  return documentPeriod.Count != 0 ? documentPeriod[0] : new DocumentPeriod();
	  }

	  /// <summary>
	  /// Makes the same call as GetDocumentsById but returns the whole list instead of only its
	  /// first element.
	  /// </summary>
	  public List<DocumentPeriod> GetDocumentsByFilters(long documentPeriodId)
	  {
		  return GetDocumentsByFilters(new DocumentType(), false,
		                               Base.DatePeriodMax, Base.DatePeriodMax,
		                               "", null, null, null, null, new IsDidWriteoffFilter(),
		                               documentPeriodId, "");
	  }

	  /// <summary>
	  /// Filters without a document id or account: it passes -1 as the id and an empty account
	  /// number, and servicegroupId keeps its default of -1.
	  /// </summary>
	  public List<DocumentPeriod> GetDocumentsByFilters(DocumentType documentType, bool isIncludeDefaultDocType,
		    DateTime periodStart, DateTime periodEnd, string documentNumber,
		    DateTime? documentStart, DateTime? documentEnd, decimal? amountMin, decimal? amountMax,
		    IsDidWriteoffFilter isDidWriteoffFilter)
	  {
		  return GetDocumentsByFilters(documentType, isIncludeDefaultDocType, periodStart, periodEnd,
		                               documentNumber, documentStart, documentEnd, amountMin, amountMax,
		                               isDidWriteoffFilter,
		                               -1, "");
	  }

     	  /// <summary>
     	  /// Filters by service group with no document-date or amount bounds, a default
     	  /// IsDidWriteoffFilter, id -1 and an empty account number.
     	  /// </summary>
     	  public List<DocumentPeriod> GetDocumentsByFilters(DocumentType documentType, bool isIncludeDefaultDocType,
		    DateTime periodStart, DateTime periodEnd, string documentNumber, long servicegroupId)
 	  {
		  return GetDocumentsByFilters(documentType, isIncludeDefaultDocType, periodStart, periodEnd,
		                               documentNumber, null, null, null, null, new IsDidWriteoffFilter(),
		                               -1, "", servicegroupId);
	  }

	  /// <summary>
	  /// Shared worker for the positional overloads. It maps each argument to one parameter of
	  /// Contract.Get_Documents_By_Filters in order, turning null dates and amounts into
	  /// DBNull.Value. servicegroupId defaults to -1, so callers that do not filter by service
	  /// group can omit it.
	  /// </summary>
	  private List<DocumentPeriod> GetDocumentsByFilters(DocumentType documentType, bool isIncludeDefaultDocType,
		    DateTime periodStart, DateTime periodEnd, string documentNumber,
		    DateTime? documentStart, DateTime? documentEnd, decimal? amountMin, decimal? amountMax,
		    IsDidWriteoffFilter isDidWriteoffFilter, long documentPeriodId, string accountFullnumber, long servicegroupId = -1)
	  {
               #region
               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_Documents_By_Filters");
               cmd.Parameters.Add(SqlParameters.AddDocumentTypeId(documentType));
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
					ParameterName = "_isincludedefaultdoctype",
					NpgsqlDbType = NpgsqlDbType.Boolean,
					Value = isIncludeDefaultDocType
                                        });
               cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
               cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
               cmd.Parameters.Add(SqlParameters.AddDocumentNumber(documentNumber));
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
					ParameterName = "_documentStart",
					NpgsqlDbType = NpgsqlDbType.Date,
					Value = (documentStart != null)
								  ? (object)documentStart
								  : DBNull.Value
                                        });
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
					ParameterName = "_documentEnd",
					NpgsqlDbType = NpgsqlDbType.Date,
					Value = (documentEnd != null)
								  ? (object)documentEnd
								  : DBNull.Value

                                        });

               // Amounts go as Numeric, with DBNull.Value for any bound not given. For example,
               // amountMin 100 with amountMax null sends 100 and NULL.
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
					ParameterName = "_amount_min",
					NpgsqlDbType = NpgsqlDbType.Numeric,
					Value = (amountMin != null)
								  ? (object)amountMin
								  : DBNull.Value
                                        });
               cmd.Parameters.Add(new NpgsqlParameter
                                        {
					ParameterName = "_amount_max",
					NpgsqlDbType = NpgsqlDbType.Numeric,
					Value = (amountMax != null)
								  ? (object)amountMax
								  : DBNull.Value
                                        });

               cmd.Parameters.Add(SqlParameters.AddIsDidWriteoffFilter(isDidWriteoffFilter));
               // GetDocumentsById and GetDocumentsByFilters(long) pass the requested id here. The
               // other public overloads pass -1.
               cmd.Parameters.Add(SqlParameters.AddId(documentPeriodId));
	       cmd.Parameters.Add(SqlParameters.AddAccountFullNumber(accountFullnumber));
	       cmd.Parameters.Add(SqlParameters.AddServiceGroupId(servicegroupId));
               try
               {
                    return GetObjectsFromDataReaderList(cmd, DocumentPeriod.GetObjFromDataReader);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new List<DocumentPeriod>();
               }
               #endregion
	  }

	  /// <summary>
	  /// Lists documents tied to an event id. isLinkedAccount goes through the generic boolean
	  /// helper, accountFullnumber defaults to an empty string, and useLastChargeDate defaults to
	  /// false.
	  /// </summary>
	  public List<DocumentPeriod> GetDocumentsByEvent(long documentEventId, bool isLinkedAccount,
                                                       String accountFullnumber = "", bool useLastChargeDate = false)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_Documents_By_Event");
               cmd.Parameters.Add(SqlParameters.AddId(documentEventId));
               cmd.Parameters.Add(SqlParameters.AddBooleanValue(isLinkedAccount));
               cmd.Parameters.Add(SqlParameters.AddFullNumber(accountFullnumber));
	       cmd.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(useLastChargeDate));
               try
               {
                    return GetObjectsFromDataReaderList(cmd, DocumentPeriod.GetObjFromDataReader);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new List<DocumentPeriod>();
               }
               #endregion
          }

          /// <summary>
          /// Returns the procedure's scalar as text, or the exception message on failure. Success
          /// and error therefore both arrive as strings, and the caller must inspect the text to
          /// know which happened.
          /// </summary>
          public String DeleteDocumentFile(DocumentPeriod documentPeriod)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Delete_Document_file");
               cmd.Parameters.Add(SqlParameters.AddId(documentPeriod.Id));

               try
               {
                    // The cast runs inside the try, so if the scalar is not a string the resulting
                    // exception is caught and its message returned.
                    return (String)ExecuteScalar(cmd);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return expt.Message;
               }
               #endregion
          }


          /// <summary>
          /// Sends the document's fields, including its Id, and returns the procedure's result set
          /// as a DataTable. Any error yields an empty table instead.
          /// </summary>
          public DataTable SaveDocument(DocumentPeriod documentPeriod)
          {
               #region

               // Parameters are added in the order the procedure declares its arguments;
               // reordering them here changes which value lands in which argument.
               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Save_Document");
               cmd.Parameters.Add(SqlParameters.AddId(documentPeriod.Id));
               cmd.Parameters.Add(SqlParameters.AddDocumentTypeId(documentPeriod.Type));
               cmd.Parameters.Add(SqlParameters.AddDocumentName(documentPeriod.Name));
               cmd.Parameters.Add(SqlParameters.AddPartnerName(documentPeriod.PartnerName));
               cmd.Parameters.Add(SqlParameters.AddDocumentNumber(documentPeriod.Number));
               cmd.Parameters.Add(SqlParameters.AddDocumentDate(documentPeriod.DocumentDate));
               cmd.Parameters.Add(SqlParameters.AddDocumentDateClosed(documentPeriod.DocumentDateClosed));
               cmd.Parameters.Add(SqlParameters.AddAmount(documentPeriod.DocumentAmount));
               cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(documentPeriod.PeriodStartDate));
               cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(documentPeriod.PeriodEndDate));
               cmd.Parameters.Add(SqlParameters.AddEditable(documentPeriod.Editable));
               cmd.Parameters.Add(SqlParameters.AddAccountFullNumber(documentPeriod.AccountFullNumber));
               cmd.Parameters.Add(SqlParameters.AddHeatRegionId(documentPeriod.HeatRegion));
               cmd.Parameters.Add(SqlParameters.AddIsFileExist(documentPeriod.IsFileExists));
               cmd.Parameters.Add(SqlParameters.AddIsApproved(documentPeriod.IsApproved));
               cmd.Parameters.Add(SqlParameters.AddIsDidWriteoff(documentPeriod.IsDidWriteoff));

               try
               {
                    return this.ExecuteDataTable(cmd);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new DataTable();
               }
               #endregion
          }

          /// <summary>
          /// Deletes a document by id, with giveAccess passed through the status helper. As with
          /// the other deletes, the scalar result and an exception message share the String return.
          /// </summary>
          public String DeleteDocument(DocumentPeriod documentPeriod, bool giveAccess = false)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Delete_Document");
               cmd.Parameters.Add(SqlParameters.AddId(documentPeriod.Id));
	       cmd.Parameters.Add(SqlParameters.AddStatus(giveAccess));
               try
               {
                    return (String)ExecuteScalar(cmd);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return expt.Message;
               }
               #endregion
          }
          #endregion
          #region Инвентаризация contract.account_debtor_inventory

          /// <summary>
          /// Loads the inventory rows of one document, keyed only by documentPeriod.Id; on error
          /// the list is empty.
          /// </summary>
          public List<AccountDebtorInventory> GetAccountDebtorInventorys(DocumentPeriod documentPeriod)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.Get_debtor_inventorys");
               cmd.Parameters.Add(SqlParameters.AddId(documentPeriod.Id));

               try
               {
                    return GetObjectsFromDataReaderList(cmd, AccountDebtorInventory.GetObjFromDataReader);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return new List<AccountDebtorInventory>();
               }
               #endregion
          }

          /// <summary>
          /// Account id and service group come from the nested AccountFullNumber, and the document
          /// id from the nested DocumentPeriod. All of these are read before the try, so a null
          /// nested object throws to the caller.
          /// </summary>
          public String AddAccountDebtorInventory(AccountDebtorInventory accountDebtorInventory)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.add_account_debtor_inventory");
               cmd.Parameters.Add(SqlParameters.AddAccountId(accountDebtorInventory.AccountFullNumber.AccountId));
               cmd.Parameters.Add(SqlParameters.AddServiceGroupId(accountDebtorInventory.AccountFullNumber.ServiceGroupId));
               cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(accountDebtorInventory.PeriodStartDate));
               cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(accountDebtorInventory.PeriodEndDate));
               cmd.Parameters.Add(SqlParameters.AddId(accountDebtorInventory.DocumentPeriod.Id));

               try
               {
                    // The procedure's scalar result is returned as the outcome message; an
                    // exception in the try returns its message instead.
                    return (String)ExecuteScalar(cmd);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return expt.Message;
               }
               #endregion
          }

          /// <summary>
          /// Removes one inventory row by the row's own Id, not by the document's id.
          /// </summary>
          public String DeleteAccountDebtorInventory(AccountDebtorInventory accountDebtorInventory)
          {
               #region

               NpgsqlCommand cmd = GetStoredProcCommand("Contract.delete_account_debtor_inventory");
               cmd.Parameters.Add(SqlParameters.AddId(accountDebtorInventory.Id));

               try
               {
                    return (String)ExecuteScalar(cmd);
               }
               catch (Exception expt)
               {
                    ShowError(expt);
                    return expt.Message;
               }
               #endregion
          }
          #endregion
     }
}
