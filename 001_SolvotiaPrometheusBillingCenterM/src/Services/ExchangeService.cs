/*
 * Wraps stored procedures in the PostgreSQL exchange schema that import counter registration rows
 * and autopay records, export counter registers, and read and save monthly GIS GKH account,
 * counter, payment and charge data. Every method follows one pattern: GetStoredProcCommand builds
 * a command, SqlParameters helpers or inline NpgsqlParameter objects add its arguments, and a
 * base-class runner (GetObjectsFromDataReaderList, ExecuteScalar or ExecuteDataTable) executes it.
 * All methods except SaveAutopay and GetAutopay catch exceptions, report them through ShowError
 * and return a fallback: the input object, an empty list, table or string, or the exception
 * message. The class keeps no fields, so each call is independent and needs no call order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;


namespace Solvotia.Prometheus.BillingCenterModule.Services
{
		/// <summary>
	/// Обмен данными
	/// </summary>
	public class ExchangeService:BasePrometheusService,IExchangeService
	{
		/// <summary>
		/// exchange.obtain_counter_registration_import
		/// </summary>
		public CounterRegistrationImport ObtainCounterRegistrationImport(CounterRegistrationImport counterRegistrationImport)
		{
			// Sends one raw import row to the database and returns the first row the procedure
			// reports back, mapped by CounterRegistrationImport.GetObjFromDataReader.
			var dbCommand = GetStoredProcCommand("exchange.obtain_counter_registration_import");

			dbCommand.Parameters.Add(SqlParameters.AddDatabaseName(counterRegistrationImport.ImportDataBaseName));
			dbCommand.Parameters.Add(SqlParameters.AddOrdinalNumberText(counterRegistrationImport.ImportOrdinalNumber));
			dbCommand.Parameters.Add(SqlParameters.AddImportPlace(counterRegistrationImport.ImportPlace));
			dbCommand.Parameters.Add(SqlParameters.AddAddress(counterRegistrationImport.ImportAddress));
			// Arguments with no SqlParameters helper are built inline and typed Text, so the
			// procedure receives these values as strings whatever they hold.
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_tp", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportTp });
			dbCommand.Parameters.Add(SqlParameters.AddFio(counterRegistrationImport.ImportFullName));
			dbCommand.Parameters.Add(SqlParameters.AddFullNumber(counterRegistrationImport.ImportFullNumber));
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_counter_id", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportCounterId });
			dbCommand.Parameters.Add(SqlParameters.AddOrganization(counterRegistrationImport.ImportOrganization));
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_kt", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportKt });
			dbCommand.Parameters.Add(SqlParameters.AddRateText(counterRegistrationImport.ImportRate));
			dbCommand.Parameters.Add(SqlParameters.AddValue(counterRegistrationImport.ImportValue));
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_kt_value", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportKtValue });
			dbCommand.Parameters.Add(SqlParameters.AddDate(counterRegistrationImport.ImportDate));
			dbCommand.Parameters.Add(SqlParameters.AddNumberText(counterRegistrationImport.ImportCounterNumber));
			dbCommand.Parameters.Add(SqlParameters.AddTypeText(counterRegistrationImport.ImportCounterType));
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_registered_count", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportRegisteredCount });
			dbCommand.Parameters.Add(SqlParameters.AddNote(counterRegistrationImport.ImportNote));
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_ddma", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportDdmA });
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_ddmb", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportDdmB });
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_ddmc", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportDdmC });
			dbCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_ddm_condition", NpgsqlDbType = NpgsqlDbType.Text, Value = counterRegistrationImport.ImportDdmCondition });
			// Together with FileName and ImportDate, the column count is the same triple that
			// GetCounterRegistrationImport4Export and DeleteCounterRegistrationImportFile use to
			// select a whole import batch.
			dbCommand.Parameters.Add(SqlParameters.AddColumnCount(counterRegistrationImport.ImportFormatColumnCount));
			dbCommand.Parameters.Add(SqlParameters.AddFileName(counterRegistrationImport.FileName));

			try
			{
				var rows = GetObjectsFromDataReaderList(dbCommand, CounterRegistrationImport.GetObjFromDataReader);
				// An empty result and a caught exception both hand back the caller's own object,
				// so the return value alone does not show whether the row was stored.
				return rows.Count > 0 ? rows[0] : counterRegistrationImport;
			}
			catch (Exception ex)
			{
				// The exception is reported and swallowed; nothing is rethrown to the caller.
				ShowError(ex);
				return counterRegistrationImport;
			}
		}


		/// <summary>
		/// exchange.update_counter_registration_import
		/// </summary>
		public string UpdateCounterRegistrationImport(CounterRegistrationImport counterRegistrationImport)
		{
			var dbCommand = GetStoredProcCommand("exchange.update_counter_registration_import");

			// These arguments are read before the try, so a null AccountFullNumber or Counter
			// throws straight to the caller instead of being caught below.
			dbCommand.Parameters.Add(SqlParameters.AddId(counterRegistrationImport.Id));
			dbCommand.Parameters.Add(SqlParameters.AddAccountId(counterRegistrationImport.AccountFullNumber.AccountId));
			dbCommand.Parameters.Add(SqlParameters.AddCounterId(counterRegistrationImport.Counter.Id));

			try
			{
				// A database NULL fails the string cast, which lands in the catch and returns that
				// exception's message instead.
				return (string)ExecuteScalar(dbCommand);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				// Success text from the procedure and the exception message come back through the
				// same string, so callers cannot tell them apart by type.
				return ex.Message;
			}
		}


		/// <summary>
		/// exchange.add_counter_registration_import
		/// </summary>
		public DataTable AddCounterRegistrationImport(long[] ids)
		{
			var dbCommand = GetStoredProcCommand("exchange.add_counter_registration_import");

			// All ids go as one array parameter, so the whole selection is handled in a single
			// procedure call.
			dbCommand.Parameters.Add(SqlParameters.AddIds(ids));

			try
			{
				return ExecuteDataTable(dbCommand, null, true);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				// On failure the caller gets a DataTable with no columns and no rows rather than
				// null.
				return new DataTable();
			}
		}


		/// <summary>
		/// exchange.get_counter_registration_import_files
		/// </summary>
		public DataTable GetCounterRegistrationImportFiles()
		{
			// Takes no arguments; the procedure alone decides which stored import files are
			// listed.
			var dbCommand = GetStoredProcCommand("exchange.get_counter_registration_import_files");

			try
			{
				return ExecuteDataTable(dbCommand, null, true);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new DataTable();
			}
		}


		/// <summary>
		/// exchange.get_counter_registration_import_4export
		/// </summary>
		public List<CounterRegistrationImport> GetCounterRegistrationImport4Export(CounterRegistrationImport counterRegistrationImport)
		{
			var dbCommand = GetStoredProcCommand("exchange.get_counter_registration_import_4export");

			// File name, import date and column count identify one import batch; the same three
			// values are what DeleteCounterRegistrationImportFile sends.
			dbCommand.Parameters.Add(SqlParameters.AddFileName(counterRegistrationImport.FileName));
			dbCommand.Parameters.Add(SqlParameters.AddDate(counterRegistrationImport.ImportDate));
			dbCommand.Parameters.Add(SqlParameters.AddColumnCount(counterRegistrationImport.ImportFormatColumnCount));

			try
			{
				var rows = GetObjectsFromDataReaderList(dbCommand, CounterRegistrationImport.GetObjFromDataReader);
				// Whether the procedure returns no rows or the call fails, the caller always gets
				// a list, never null.
				return rows.Count > 0 ? rows : new List<CounterRegistrationImport>();
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<CounterRegistrationImport>();
			}
		}


		/// <summary>
		/// exchange.delete_counter_registration_import_file
		/// </summary>
		public string DeleteCounterRegistrationImportFile(CounterRegistrationImport counterRegistrationImport)
		{
			var dbCommand = GetStoredProcCommand("exchange.delete_counter_registration_import_file");

			dbCommand.Parameters.Add(SqlParameters.AddFileName(counterRegistrationImport.FileName));
			dbCommand.Parameters.Add(SqlParameters.AddDate(counterRegistrationImport.ImportDate));
			dbCommand.Parameters.Add(SqlParameters.AddColumnCount(counterRegistrationImport.ImportFormatColumnCount));

			try
			{
				return (string)ExecuteScalar(dbCommand);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return ex.Message;
			}
		}


		/// <summary>
		/// exchange.delete_counter_registration_imported
		/// </summary>
		public string DeleteCounterRegistrationImported(CounterRegistrationImport counterRegistrationImport)
		{
			var dbCommand = GetStoredProcCommand("exchange.delete_counter_registration_imported");

			dbCommand.Parameters.Add(SqlParameters.AddId(counterRegistrationImport.Id));
			// CounterRegistration is dereferenced outside the try, so a null there reaches the
			// caller as an exception rather than a returned message.
			dbCommand.Parameters.Add(SqlParameters.AddCounterRegistrationId(counterRegistrationImport.CounterRegistration.CounterRegistrationId));

			try
			{
				return (string)ExecuteScalar(dbCommand);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return ex.Message;
			}
		}


		/// <summary>
		/// exchange.get_counters_register_export
		/// </summary>
		public DataTable GetCountersRegisterExport()
		{
			// Takes no arguments and returns the procedure's result set as a DataTable.
			var dbCommand = GetStoredProcCommand("exchange.get_counters_register_export");

			try
			{
				// Any failure is reported and turned into an empty DataTable.
				return ExecuteDataTable(dbCommand, null, true);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new DataTable();
			}
		}


		/// <summary>
		/// exchange.get_counters_register_export_2gorod
		/// </summary>
		public string GetCountersRegisterExport2Gorod(FiltersGroup filtersGroup)
		{
			// Builds a single text export filtered by address and month; the procedure returns the
			// whole result as one scalar.
			var dbCommand = GetStoredProcCommand("exchange.get_counters_register_export_2gorod");

			dbCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				var dataResult = ExecuteScalar(dbCommand);
				// A database NULL becomes an empty string, so an empty return means either no data
				// or a failure reported through ShowError.
				return dataResult == DBNull.Value ? string.Empty : (string)dataResult;
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return string.Empty;
			}
		}


		/// <summary>
		/// exchange.save_autopay
		/// </summary>
		public Autopay SaveAutopay(Autopay autopay)
		{
			// Saves one autopay record and returns the stored form of it.
			var dbCommand = GetStoredProcCommand("exchange.save_autopay");

			dbCommand.Parameters.Add(SqlParameters.AddRowIndex(autopay.RowIndex));
			dbCommand.Parameters.Add(SqlParameters.AddImportLchet(autopay.Lchet));
			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(autopay.TargetMonth));
			dbCommand.Parameters.Add(SqlParameters.AddAttachmentDate(autopay.AttachmentDate));
			dbCommand.Parameters.Add(SqlParameters.AddNextPaymentDate(autopay.NextPaymentDate));
			dbCommand.Parameters.Add(SqlParameters.AddClosedDate(autopay.ClosedDate));
			dbCommand.Parameters.Add(SqlParameters.AddPaymentDate(autopay.PaymentDate));
			dbCommand.Parameters.Add(SqlParameters.AddAmount(autopay.Amount));
			// AccountFullNumber must be non-null here; both its account and service group ids are
			// sent.
			dbCommand.Parameters.Add(SqlParameters.AddAccountId(autopay.AccountFullNumber.AccountId));
			dbCommand.Parameters.Add(SqlParameters.AddServiceGroupId(autopay.AccountFullNumber.ServiceGroupId));
			dbCommand.Parameters.Add(SqlParameters.AddTransactionregisterId(autopay.TransactionRegisterID));
			dbCommand.Parameters.Add(SqlParameters.AddFileName(autopay.FileName));

			// No try here: database errors propagate to the caller, unlike most methods in this
			// class.
			var rows = GetObjectsFromDataReaderList(dbCommand, Autopay.GetObjFromDataReader);
			if (rows.Count <= 0)
			{
				// When the procedure returns no row, a new default Autopay is returned instead of
				// null.
				return new Autopay();
			}
			return rows[0];
		}


		/// <summary>
		/// exchange.delete_Autopay
		/// </summary>
		public string DeleteAutopay(Autopay autopay, string filename)
		{
			// The file name comes from the separate filename argument, not from autopay.FileName.
			var dbCommand = GetStoredProcCommand("exchange.delete_Autopay");

			dbCommand.Parameters.Add(SqlParameters.AddId(autopay.Id));
			dbCommand.Parameters.Add(SqlParameters.AddFileName(filename));

			try
			{
				// A database NULL fails the string cast and is returned as that exception's
				// message.
				return (string)ExecuteScalar(dbCommand);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return ex.Message;
			}
		}


		/// <summary>
		/// exchange.get_autopay
		/// </summary>
		public List<Autopay> GetAutopay(string filename)
		{
			// Returns the records stored for one file name.
			var dbCommand = GetStoredProcCommand("exchange.get_autopay");

			dbCommand.Parameters.Add(SqlParameters.AddFileName(filename));

			// No try here, so a database failure reaches the caller as an exception.
			return GetObjectsFromDataReaderList(dbCommand, Autopay.GetObjFromDataReader);
		}


		/// <summary>
		/// exchange.get_autopay_files
		/// </summary>
		public DataTable GetAutopayFiles()
		{
			// Takes no arguments and returns the list of stored autopay files as a DataTable.
			var dbCommand = GetStoredProcCommand("exchange.get_autopay_files");

			try
			{
				return ExecuteDataTable(dbCommand, null, true);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new DataTable();
			}
		}


		/// <summary>
		/// exchange.get_gkh_account_4import
		/// </summary>
		public List<GisAccountImport> GetGisAccountImport(FiltersGroup filtersGroup)
		{
			// Reads the accounts prepared for a GIS GKH import for one month; only the month from
			// the filter group is sent.
			var dbCommand = GetStoredProcCommand("exchange.get_gkh_account_4import");

			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				List<GisAccountImport> gisAccountImports;
				var rows = GetObjectsFromDataReaderList(dbCommand, GisAccountImport.GetObjFromDataReader);

				// Both branches return a list, so an empty result and a caught failure each give
				// an empty list and the caller never gets null.
				if (rows.Count > 0)
				{
					gisAccountImports = rows;
				}
				else
				{
					return new List<GisAccountImport>();
				}

				return gisAccountImports;


			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<GisAccountImport>();
			}
		}


		/// <summary>
		/// exchange.get_gkh_account_counter_registration_4import
		/// </summary>
		public List<GisAccountCounter> GetGisAccountCounterRegistrationImport(FiltersGroup filtersGroup)
		{
			// Month-only filter, as in the other GIS readers; rows are mapped by
			// GisAccountCounter.GetObjFromDataReader.
			var dbCommand = GetStoredProcCommand("exchange.get_gkh_account_counter_registration_4import");

			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				List<GisAccountCounter> gisAccountCounters;
				var rows = GetObjectsFromDataReaderList(dbCommand, GisAccountCounter.GetObjFromDataReader);

				// An empty result gives a fresh empty list, the same as a failure.
				if (rows.Count > 0)
				{
					gisAccountCounters = rows;
				}
				else
				{
					return new List<GisAccountCounter>();
				}

				return gisAccountCounters;


			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<GisAccountCounter>();
			}
		}


		/// <summary>
		/// exchange.get_gkh_account_payment
		/// </summary>
		public List<GisAccountPayment> GetGisAccountPayment(FiltersGroup filtersGroup)
		{
			// Reads account payments for the month given in the filter group.
			var dbCommand = GetStoredProcCommand("exchange.get_gkh_account_payment");

			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				List<GisAccountPayment> gisAccountPayments;
				var rows = GetObjectsFromDataReaderList(dbCommand, GisAccountPayment.GetObjFromDataReader);

				// An empty result gives a fresh empty list rather than null.
				if (rows.Count > 0)
				{
					gisAccountPayments = rows;
				}
				else
				{
					return new List<GisAccountPayment>();
				}

				return gisAccountPayments;


			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<GisAccountPayment>();
			}
		}


		/// <summary>
		/// exchange.get_gkh_account_counter_4import
		/// </summary>
		public List<GisAccountCounter> GetGisAccountCounterImport(FiltersGroup filtersGroup)
		{
			// Shares the GisAccountCounter type with GetGisAccountCounterRegistrationImport but
			// calls a different procedure.
			var dbCommand = GetStoredProcCommand("exchange.get_gkh_account_counter_4import");

			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				List<GisAccountCounter> gisAccountCounters;
				var rows = GetObjectsFromDataReaderList(dbCommand, GisAccountCounter.GetObjFromDataReader);

				// An empty result or a failure both produce an empty list.
				if (rows.Count > 0)
				{
					gisAccountCounters = rows;
				}
				else
				{
					return new List<GisAccountCounter>();
				}

				return gisAccountCounters;


			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<GisAccountCounter>();
			}
		}


		/// <summary>
		/// exchange.get_gkh_account_charge
		/// </summary>
		public List<GisAccountCharge> GetGisAccountCharge(FiltersGroup filtersGroup)
		{
			// Reads account charges for the month given in the filter group.
			var dbCommand = GetStoredProcCommand("exchange.get_gkh_account_charge");

			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				List<GisAccountCharge> gisAccountCharges;
				var rows = GetObjectsFromDataReaderList(dbCommand, GisAccountCharge.GetObjFromDataReader);

				// An empty result gives a fresh empty list rather than null.
				if (rows.Count > 0)
				{
					gisAccountCharges = rows;
				}
				else
				{
					return new List<GisAccountCharge>();
				}

				return gisAccountCharges;


			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<GisAccountCharge>();
			}
		}


		/// <summary>
		/// exchange.get_gkh_account_charge_service
		/// </summary>
		public List<GisAccountChargeService> GetGisAccountChargeService(FiltersGroup filtersGroup)
		{
			// Reads per-service charge lines for the month given in the filter group.
			var dbCommand = GetStoredProcCommand("exchange.get_gkh_account_charge_service");

			dbCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));

			try
			{
				List<GisAccountChargeService> gisAccountChargeServices;
				var rows = GetObjectsFromDataReaderList(dbCommand, GisAccountChargeService.GetObjFromDataReader);

				// An empty result gives a fresh empty list rather than null.
				if (rows.Count > 0)
				{
					gisAccountChargeServices = rows;
				}
				else
				{
					return new List<GisAccountChargeService>();
				}

				return gisAccountChargeServices;


			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<GisAccountChargeService>();
			}
		}


		/// <summary>
		/// Сохранение результата в БД 4_create_gkh_account_number
		/// </summary>
		public string SaveResult4CreateGkhAccountNumber(List<GisAccountImport> list)
		{
			// Writes back the results of creating GIS GKH unified account numbers in one call.
			var dbCommand = GetStoredProcCommand("exchange.save_result_4gkh_unified_account_number_create");

			// Each item is flattened to one string by GetResult2DataBase, and the whole list
			// travels as a single string-array parameter; an empty list sends an empty array.
			var results = list.ConvertAll(s => s.GetResult2DataBase);
			dbCommand.Parameters.Add(SqlParameters.AddStringArray(results.ToArray()));

			try
			{
				var dataResult = ExecuteScalar(dbCommand);
				// The procedure's scalar answer is returned, with a database NULL mapped to an
				// empty string.
				return dataResult == DBNull.Value ? string.Empty : (string)dataResult;
			}
			catch (Exception ex)
			{
				// An empty string also comes back on failure, so an empty reply does not mean
				// success.
				ShowError(ex);
				return string.Empty;
			}
		}


		/// <summary>
		/// Сохранение результата в БД 4_gkh_account_charge
		/// </summary>
		public string SaveResult4GisAccountCharge(List<GisAccountCharge> list)
		{
			// Same batching as SaveResult4CreateGkhAccountNumber: each charge becomes one string
			// and the list goes in one call.
			var dbCommand = GetStoredProcCommand("exchange.save_result_4gkh_account_charge");

			var results = list.ConvertAll(s => s.GetResult2DataBase);
			dbCommand.Parameters.Add(SqlParameters.AddStringArray(results.ToArray()));

			try
			{
				var dataResult = ExecuteScalar(dbCommand);
				// A database NULL and a caught failure both come back as an empty string.
				return dataResult == DBNull.Value ? string.Empty : (string)dataResult;
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return string.Empty;
			}
		}


		/// <summary>
		/// Сохранение результата в БД 4_gkh_account_counter
		/// </summary>
		public string SaveResult4GisAccountCounter(List<GisAccountCounter> list)
		{
			// Counters are saved in the GetResult2DataBase form here, which differs from the
			// counter-registration form used by SaveResult4GisAccountCounterRegistration.
			var dbCommand = GetStoredProcCommand("exchange.save_result_4gkh_account_counter");

			var results = list.ConvertAll(s => s.GetResult2DataBase);
			dbCommand.Parameters.Add(SqlParameters.AddStringArray(results.ToArray()));

			try
			{
				var dataResult = ExecuteScalar(dbCommand);
				// A database NULL and a caught failure both come back as an empty string.
				return dataResult == DBNull.Value ? string.Empty : (string)dataResult;
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return string.Empty;
			}
		}


		/// <summary>
		/// Сохранение результата в БД 4_gkh_account_counter_registration
		/// </summary>
		public string SaveResult4GisAccountCounterRegistration(List<GisAccountCounter> list)
		{
			var dbCommand = GetStoredProcCommand("exchange.save_result_4gkh_account_counter_registration");
			// Uses GetResult2DataBase4counterRegistration, so the same GisAccountCounter list is
			// serialized differently than in SaveResult4GisAccountCounter.
			var results = list.ConvertAll(s => s.GetResult2DataBase4counterRegistration);
			dbCommand.Parameters.Add(SqlParameters.AddStringArray(results.ToArray()));

			try
			{
				var dataResult = ExecuteScalar(dbCommand);
				// A database NULL and a caught failure both come back as an empty string.
				return dataResult == DBNull.Value ? string.Empty : (string)dataResult;
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return string.Empty;
			}
		}


		/// <summary>
		/// Сохранение результата в БД 4_gkh_account_charge_service
		/// </summary>
		public string SaveResult4GisAccountChargeService(List<GisAccountChargeService> list)
		{
			// Saves per-service charge results for a whole list in one call.
			var dbCommand = GetStoredProcCommand("exchange.save_result_4gkh_account_charge_service");

			var results = list.ConvertAll(s => s.GetResult2DataBase);
			// The array that is actually sent is filled index by index from GetResult2DataBase, so
			// element i always matches list[i]; an empty list sends an empty array.
			string[] namesArray = new string[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				namesArray[i] = list[i].GetResult2DataBase;
			}
			dbCommand.Parameters.Add(SqlParameters.AddStringArray(namesArray));

			try
			{
				var dataResult = ExecuteScalar(dbCommand);
				// A database NULL and a caught failure both come back as an empty string.
				return dataResult == DBNull.Value ? string.Empty : (string)dataResult;
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return string.Empty;
			}
		}
		

		
	}
}
