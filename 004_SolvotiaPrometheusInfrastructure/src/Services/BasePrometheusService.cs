/*
 * Wraps a data access service with a PostgreSQL command layer that times, logs and reports the
 * calls it routes. Most execute methods first format the command's parameters, which also raises
 * the UpdateStatistics event with a readable call text. They then run the command and pass counts,
 * timings and any error text to SaveExecuteLog, which writes only selected functions or failures
 * through its own connection. Errors become PrometheusException and are published through
 * ShowError instead of being thrown, and a neutral empty, null or zero result is returned. A
 * reflection section maps reader columns to object fields or properties and turns object lists
 * into DataTables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Utility;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
	public class BasePrometheusService : IBasePrometheusService
	{
		/// <summary>
		/// Set through the injected DataAccessService property; the data calls below delegate to
		/// it, and CurrentUser checks it for null before use.
		/// </summary>
		private IDataAccessService _dataAccessService;

		/// <summary>
		/// Filled by CompositeUI dependency injection; the setter refuses null through Guard, so
		/// the field cannot be cleared through this property.
		/// </summary>
		[ServiceDependency]
		public IDataAccessService DataAccessService
		{
			get { return _dataAccessService; }
			set
			{
				Guard.ArgumentNotNull(value, "DataAccessService");
				_dataAccessService = value;
			}
		}

		/// <summary>
		/// Plain pass-through: no parameter formatting, statistics event or execute log happens
		/// here; those come only when the command is later run through one of the logging execute
		/// methods.
		/// </summary>
		public NpgsqlCommand GetStoredProcCommand(string functionName)
		{
			return _dataAccessService.GetStoredProcCommand(functionName);
		}

		public NpgsqlCommand GetSqlStringCommand(string commandText)
		{
			return _dataAccessService.GetSqlStringCommand(commandText);
		}

		//Функция для вызова Insert/Update/Delete процедур.
		/// <summary>Вызывает ExecuteNonQuery и InsertExecuteLog, в случае возникновения исключения вызывается ShowError.</summary>
		/// <param name="command">Выполняемая комаида.</param>
		/// <returns>Количество изменённых строк.</returns>
		public int ExecuteNonQuery(DbCommand command)
		{
			// The log procedure itself is run directly, skipping parameter formatting, the
			// statistics event and SaveExecuteLog, so running it through this method does not
			// create another log entry.
			if ((command.CommandText == "save_execute_log"))
			{
				return _dataAccessService.ExecuteNonQuery(command);
			}
			// Formatting the parameters also raises UpdateStatistics, so the call text reaches the
			// statistics log before the command runs, even if the command then fails.
			string parsSet = GetParameterSetForExecuteLog(command);
			DateTime startTime = DateTime.Now;
			try
			{
				int retVal = _dataAccessService.ExecuteNonQuery(command);
				// Row count -1 is recorded for non-query calls whether they succeed or fail; the
				// two cases differ only by the exception message, which also decides whether
				// SaveExecuteLog writes anything for functions outside its list.
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, string.Empty, startTime, DateTime.Now, parsSet);
				return retVal;
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				// Failures are reported, not thrown, so callers get 0 and cannot tell a failed
				// call from one that changed no rows.
				return 0;
			}
		}

		/// <summary>
		/// Runs the command with no parameter formatting, no statistics event and no execute log;
		/// an exception is only shown, and the result stays 0.
		/// </summary>
		public int ExecuteNonQueryAndForget(DbCommand command)
		{
			int retVal = 0;
			try
			{
				retVal = _dataAccessService.ExecuteNonQuery(command);
			}
			catch (Exception ex)
			{
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
			}
			return retVal;
		}

		public object ExecuteScalar(DbCommand command)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			DateTime startTime = DateTime.Now;
			try
			{
				object retVal = _dataAccessService.ExecuteScalar(command);
				// A successful scalar call is logged as one returned row and no accounts; a
				// failure is logged as -1 and returns null.
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, 1, 0, string.Empty, startTime, DateTime.Now, parsSet);
				return retVal;
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				return null;
			}
		}

		/// <summary>
		/// With useShedulerLog false the parameter set stays empty and GetParameterSetForExecuteLog
		/// is not called, so no call text reaches the statistics log, yet SaveExecuteLog still runs
		/// with an empty parameter set.
		/// </summary>
		public DataTable ExecuteDataTable(NpgsqlCommand command, string tableName = null, bool useShedulerLog = true)
		{
			string parsSet = string.Empty;
			DateTime startTime = DateTime.Now;
			if (useShedulerLog)
			{
				parsSet = GetParameterSetForExecuteLog(command);
			}
			try
			{
				DataTable retVal = _dataAccessService.ExecuteDataTable(command, tableName);
				// Accounts are counted only when the result has an account_number column: rows
				// holding 101, 101 and 102 log 3 rows and 2 accounts.
				long accountsQuantity = retVal.Columns.Contains("account_number") ? GetColumnDistinctRowsCount(retVal, "account_number") : 0;
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, retVal.Rows.Count, accountsQuantity, string.Empty, startTime, DateTime.Now, parsSet);
				return retVal;
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				// On failure an empty DataTable with no columns is returned, so callers must not
				// expect the requested table name or any column to exist.
				return new DataTable();
			}
		}

		/// <summary>
		/// Same steps as ExecuteDataTable, but parameters are always formatted and the service's
		/// ODBC path is used with no table name.
		/// </summary>
		public DataTable ODBCExecuteDataTable(NpgsqlCommand command)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			DateTime startTime = DateTime.Now;
			try
			{
				DataTable retVal = _dataAccessService.ODBCExecuteDataTable(command);
				long accountsQuantity = retVal.Columns.Contains("account_number") ? GetColumnDistinctRowsCount(retVal, "account_number") : 0;
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, retVal.Rows.Count, accountsQuantity, string.Empty, startTime, DateTime.Now, parsSet);
				return retVal;
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				return new DataTable();
			}
		}

		/// <summary>
		/// Calls ExecuteString with false and logs nothing; GetCSV makes the same call with true
		/// and adds parameter formatting, logging and error handling.
		/// </summary>
		public List<string> ExecuteString(DbCommand command)
		{
			return _dataAccessService.ExecuteString(command, false);
		}

		public List<string> GetCSV(DbCommand command)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			DateTime startTime = DateTime.Now;
			try
			{
				List<string> retVal = _dataAccessService.ExecuteString(command, true);
				// One returned row is logged however many strings come back.
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, 1, 0, string.Empty, startTime, DateTime.Now, parsSet);
				return retVal;
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				// On failure null is returned, not an empty list.
				return null;
			}
		}

		/// <summary>
		/// Called once per row while the reader is positioned on that row; it must read what it
		/// needs before returning, since the loop then moves on with Read.
		/// </summary>
		public delegate T ConvertFromDataReader<T>(IDataReader reader);

		/// <summary>
		/// With toCatch true failures are logged, shown and an empty read-only collection is
		/// returned; with toCatch false the error is wrapped in PrometheusException and thrown with
		/// no execute log entry and no error display.
		/// </summary>
		public ReadOnlyCollection<T> GetObjectsFromDataReader<T>(DbCommand command, ConvertFromDataReader<T> converter, bool toCatch = true)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			DateTime startTime = DateTime.Now;
			DateTime startTimeFull = DateTime.Now;
			try
			{
				using (IDataReader dr = _dataAccessService.ExecuteReader(command))
				{
					var retVal = new List<T>();
					// The stopwatch times only the row-conversion loop, not the query that opened
					// the reader.
					var time = new Stopwatch();
					time.Start();
					while (dr.Read())
					{
						retVal.Add(converter(dr));
					}
					time.Stop();
					var count = retVal.LongCount<T>();
					// Speed is worked in whole numbers before the cast: 500 rows in 250 ms give
					// 500*1000/250 = 2000 records per second; lists of 10 or fewer, or loops under
					// a millisecond, produce no message.
					if (count > 10 && time.ElapsedMilliseconds > 0)
					{
						string timeMessage = String.Format("Затрачено время на обработку списка с элементами типа {0} - {1}. Записей {2}. Скорость обработки записей: {3:0.00} записей/с", typeof (T).Name, time.Elapsed, count, (Decimal) (count*1000/time.ElapsedMilliseconds));
						AddMessageToLog(timeMessage);
					}
					// For Suit lists the accounts quantity is the number of distinct AccountId
					// groups, so three suits on two accounts log 2; any other element type logs 0.
					int accountsCount = retVal is List<Suit> ? (retVal.Cast<Suit>().GroupBy(suit => suit.AccountId)).Count() : 0;
					SaveExecuteLog(command.CommandText, CurrentUser.user_name, retVal.Count, accountsCount, string.Empty, startTime, startTimeFull, parsSet);
					dr.Close();
					return retVal.AsReadOnly();
				}
			}
			catch (Exception ex)
			{
				var exception = new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText);
				if (toCatch)
				{
					SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
					ShowError(exception);
				}
				else
				{
					throw exception;
				}
			}
			// Reached only when toCatch is true and an error was handled; the throwing branch
			// never gets here.
			return new ReadOnlyCollection<T>(new List<T>());
		}

		/// <summary>
		/// Same read loop as GetObjectsFromDataReader without the timing message, account counting
		/// or rethrow option, returning a mutable list.
		/// </summary>
		public List<T> GetObjectsFromDataReaderList<T>(DbCommand command, ConvertFromDataReader<T> converter)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			var startTime = DateTime.Now;
			try
			{
				var startTimeFull = DateTime.Now;
				using (IDataReader dr = _dataAccessService.ExecuteReader(command))
				{
					var retVal = new List<T>();
					while (dr.Read())
					{
						retVal.Add(converter(dr));
					}
					SaveExecuteLog(command.CommandText, CurrentUser.user_name, retVal.Count, 0, string.Empty, startTime, startTimeFull, parsSet);
					dr.Close();
					return retVal;
				}
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				return new List<T>();
			}
		}

		/// <summary>
		/// Reads one column by zero-based ordinal and casts each value straight to T with no
		/// conversion; a value of another type, such as DBNull for a non-object T, throws
		/// InvalidCastException, which is logged and shown, and an empty list is returned even if
		/// earlier rows were read.
		/// </summary>
		public List<T> GetColumnFromDataReader<T>(DbCommand command, short columnNumber)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			var startTime = DateTime.Now;
			int count = 0;
			try
			{
				var startTimeFull = DateTime.Now;
				using (IDataReader dr = _dataAccessService.ExecuteReader(command))
				{
					var retVal = new List<T>();
					if (dr != null)
						while (dr.Read())
						{
							count++;
							retVal.Add((T)dr[columnNumber]);
						}
					SaveExecuteLog(command.CommandText, CurrentUser.user_name, count, 0, string.Empty, startTime, startTimeFull, parsSet);
					return retVal;
				}
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				return new List<T>();
			}
		}

		/// <summary>
		/// Behaves like GetObjectsFromDataReaderList, counting rows in its own counter instead of
		/// using the list count.
		/// </summary>
		public List<T> GetObjectsFromDataReaderL<T>(DbCommand command, ConvertFromDataReader<T> converter)
		{
			string parsSet = GetParameterSetForExecuteLog(command);
			var startTime = DateTime.Now;
			int count = 0;
			try
			{
				var startTimeFull = DateTime.Now;
				using (IDataReader dr = _dataAccessService.ExecuteReader(command))
				{
					var retVal = new List<T>();
					while (dr.Read())
					{
						count++;
						retVal.Add(converter(dr));
					}
					SaveExecuteLog(command.CommandText, CurrentUser.user_name, count, 0, string.Empty, startTime, startTimeFull, parsSet);
					return retVal;
				}
			}
			catch (Exception ex)
			{
				SaveExecuteLog(command.CommandText, CurrentUser.user_name, -1, 0, ex.Message, startTime, DateTime.Now, parsSet);
				ShowError(new PrometheusException(ex.Message, ex, string.Empty, string.Empty, command.CommandText));
				return new List<T>();
			}
		}

		/// <summary>
		/// Функция, которая делает выборку, и заполняет список из полученной выборки.
		/// Используется совместно с GetParsSet
		/// </summary>
		/// <param name="command">Комманда для выполнения</param>
		/// <returns>Возвращает список данных</returns>
		public IList<T> GetObjectsFromDataReaderByCommand<T>(NpgsqlCommand command)
		{
			// MapperEntity<T>.GetObjFromDataReader supplies the per-row conversion; toCatch keeps
			// its default true, so most failures are already logged and shown inside, and this
			// catch shows anything else and returns an empty list.
			try
			{
				return GetObjectsFromDataReader(command, MapperEntity<T>.GetObjFromDataReader);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return new List<T>();
			}
		}

		/// <summary>
		/// Pass-through; the transaction comes from the data access service.
		/// </summary>
		public NpgsqlTransaction BeginTransaction()
		{
			return _dataAccessService.BeginTransaction();
		}

		/// <summary>
		/// Событие, которое возникает при выполнении процедуры
		/// и передает имя вызванной процедуры вместе с ее входными данными
		/// </summary>
		[EventPublication("UpdateStatistics", PublicationScope.Global)]
		public event EventHandler<UpdateStatisticsEventArgs> UpdateStatistics;

		/// <summary>
		/// Вызывает событие UpdateStatistics
		/// Добавляет в лог название функции, а так же входные данные в этой функции
		/// </summary>
		/// <param name="funcName">Имя процедуры</param>
		/// <param name="parsSet">Входные данные процедуры</param>
		public void AddExecutionDataToLog(string funcName, string parsSet)
		{
			// The pattern matches "select " with a trailing space, or " update ", " delete ", "
			// insert " with spaces on both sides, anywhere in funcName; a match drops the "select
			// * from" prefix.
			var regex = new System.Text.RegularExpressions.Regex("(select | update | delete | insert)");
			// Регулярное выражение для проверки имени функции. Если имя функции
			// начинается на update, delete, insert, select то вызов считается динамическим
			string sqlFormatter = "select * from";
			// не добавлять слово select
			if (regex.IsMatch(funcName))
			{
				// With the prefix kept, a funcName such as get_debts gives SelLen 9 + 13 + 2 = 24;
				// with it dropped, Data starts with a space and SelLen is the name length plus 2.
				sqlFormatter = string.Empty;
			}

			// Вызываем событие UpdateStatistics
			UpdateStatistics(this, new UpdateStatisticsEventArgs
			{
				Data = string.Format("{0} {1}{2}{3}", sqlFormatter, funcName, parsSet, Environment.NewLine),
				SelLen = funcName.Length + sqlFormatter.Length + 2
			});
		}

		/// <summary>
		/// Добавляет сообщение в лог
		/// </summary>
		/// <param name="message"></param>
		public void AddMessageToLog(string message)
		{
			// Вызываем событие UpdateStatistics
			UpdateStatistics(this, new UpdateStatisticsEventArgs
			{
				Data = string.Format("{0} {1}", message, Environment.NewLine),
				SelLen = message.Length
			});
		}

		/// <summary>
		/// Compared against the lowercased function name in SaveExecuteLog, so entries must stay
		/// lowercase to match.
		/// </summary>
		private readonly List<string> _juristReportFunctionNamesToLog = new List<string>
			{
				"jurist.get_charge_payment",
				"jurist.debt_work_analysis_report_by_accounts",
				"jurist.debt_work_analysis_report",
				"jurist.suit_report",
				"jurist.suit_payments_report",
				"jurist.payments_by_sanction_type_report",
				"jurist.payments_by_sanction_type_on_address_report",
				"jurist.get_all_suits",
				"jurist.get_filtered_debtors"
			};

		/// <summary>
		/// Writes a database log entry only for names starting with "reports." in any case, names
		/// containing "reports_generator.", the transactions journal and log_events functions, the
		/// jurist list above, or any call with an exception message; all other calls return without
		/// touching the database.
		/// </summary>
		public void SaveExecuteLog(string functionName, string userName, long returnedRowsQuantity, long accountsQuantity,
			string exceptionMessage, DateTime startTime, DateTime endTime, string parameterSet)
		{
			// The length checks keep Substring from throwing on names shorter than the prefix; the
			// second branch uses Contains, so its marker may appear anywhere in the name.
			if (functionName.Length >= 8 && functionName.Substring(0, 8).ToLower() == "reports.")
			{
				// рапорты подконтрольные ВШ, логируем,
			}
			else if (functionName.Length >= 18 && functionName.Contains("reports_generator."))
			{
				// рапорты подконтрольные ВШ, которые структурированы в схеме jurist, логируем,
			}
			else if (functionName.ToLower() == "bank.transactions_journal_get")
			{
				//лог загрузки данных в вкладке Журнал транзакций выводим
			}
			else if (functionName.ToLower() == "public.log_events")
			{
				// лог выполняемых событий на клиентм арм-е выводим
			}
			else if (_juristReportFunctionNamesToLog.Contains(functionName.ToLower()))
			{
				// рапорты из схемы jurist логируем
			}
			else if (!string.IsNullOrEmpty(exceptionMessage))
			{
				// если есть ошибка, лог выводим
			}
			else
			{
				return;
			}

			// The command from the data access service is used only for its connection string; the
			// log is written over a fresh connection opened and closed here, so it does not share
			// the service's connection.
			NpgsqlCommand comm = GetStoredProcCommand("save_execute_log");
			var command = new NpgsqlCommand
				{
					CommandType = CommandType.StoredProcedure,
					CommandText = "save_execute_log",
					Connection = new NpgsqlConnection(comm.Connection.ConnectionString)
				};

			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_function_name", NpgsqlDbType = NpgsqlDbType.Text, Value = functionName });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_user_name", NpgsqlDbType = NpgsqlDbType.Text, Value = userName });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_returned_rows_quantity", NpgsqlDbType = NpgsqlDbType.Bigint, Value = returnedRowsQuantity });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_accounts_quantity", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountsQuantity });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_exception_message", NpgsqlDbType = NpgsqlDbType.Text, Value = exceptionMessage });
			// Both timestamps are passed as taken from DateTime.Now, in local time.
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_start_time", NpgsqlDbType = NpgsqlDbType.Timestamp, Value = startTime });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_end_time", NpgsqlDbType = NpgsqlDbType.Timestamp, Value = endTime });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_parameter_set", NpgsqlDbType = NpgsqlDbType.Text, Value = parameterSet });
			try
			{
				command.Connection.Open();
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// A failure to write the log is only shown, so it never changes the result of the
				// call being logged.
				ShowError(ex);
			}
			finally
			{
				// The connection is closed only if Open succeeded.
				if (command.Connection.State == ConnectionState.Open)
				{
					command.Connection.Close();
				}
			}
		}

		/// <summary>
		/// В результате получается конструкция типа execute_some_func(par1 type1, par2 type2): 
		/// dbo.execute_some_func(id_account::bigint,id_legal_entity::bigint)
		/// </summary>
		/// <param name="command">Npgsql-команда</param>
		/// <returns></returns>
		public string GetNpgsqlFunctionStructure(DbCommand command)
		{
			// CommandText dbo.Execute_Some_Func with parameters id_account and id_legal_entity
			// typed Bigint gives dbo.execute_some_func(id_account::bigint,
			// id_legal_entity::bigint); the whole string, type names included, is lowercased.
			string parameters = command.Parameters.Count > 0
				? string.Join(", ", (command.Parameters.Cast<NpgsqlParameter>().Select(param => param.ParameterName + "::" + GetNpgsqlType(param.NpgsqlDbType))).ToArray())
				: string.Empty;
			return string.Format("{0}({1})", command.CommandText, parameters).ToLower();
		}

		/// <summary>Параметры процедуры NPGSQLTypes</summary>
		/// <param name="command">Выполняемая команда.</param>
		/// <returns>Пример вывода: {{"_debt_claim_date", "date"}, {"_accounts_number_string", "text[]"}, {"_include_fundamental_laws", "boolean"}, {"_include_law_document_indexes", "boolean"}} {{"null", "{17289,17290}", "True", "True"}}  </returns>
		private string GetParameterSetForExecuteLog2(DbCommand command)
		{
			// The no-parameter case returns the shared constant instead of the four-part structure
			// built below.
			if (command.Parameters.Count < 1)
			{
				return Base.PgsqlFunctionParametersEmpty; //просто так евент не попадет
			}

			int count = 0;
			string sParName = "{";
			string sParType = "{";
			string sParValue = "{";
			string sParOrdinal = "{";

			foreach (NpgsqlParameter pr in command.Parameters)
			{
				// The pre-increment here advances count once per parameter; the type, value and
				// ordinal lines that follow only compare it, so count is the 1-based ordinal and
				// the last item gets no trailing comma.
				sParName += "\"" + pr.ParameterName + "\"" + ((++count == command.Parameters.Count) ? string.Empty : ", ");
				string typeName = GetNpgsqlType(pr.NpgsqlDbType);
				sParType += "\"" + typeName + "\"" + ((count == command.Parameters.Count) ? string.Empty : ", ");

				string value = string.Empty;
				// A null NpgsqlValue is treated like DBNull and written as the text null.
				if ((pr.NpgsqlValue ?? DBNull.Value) == DBNull.Value)
				{
					value = "null";
				}
				else if (typeName.Contains("[") | typeName.Contains("]"))
				{
					value += "{";
					var par = (IEnumerable)pr.NpgsqlValue; // Any IEnumerable type.
					if (par != null)
					{
						// Each element is written between bars and the trailing bar and comma are
						// trimmed: elements a and b give |a|,|b|,| then |a|,|b|, so the value
						// becomes {|a|,|b|}.
						value += par.Cast<object>().Aggregate("|", (current, o) => current + o + "|,|").TrimEnd('|').TrimEnd(',');
					}
					else
					{ value += "\"\""; }
					value += "}";
				}
				else
				{
					value = pr.NpgsqlValue.ToString();
				}
				// Double quotes inside a value are escaped with a backslash before the value is
				// wrapped in quotes.
				sParValue += "\"" + (value != "\"\"" ? value.Replace("\"", "\\\"") : value) + "\"" + (count == command.Parameters.Count ? string.Empty : ", ");

				sParOrdinal += "\"" + count + "\"" + (count == command.Parameters.Count ? string.Empty : ", ");
			}

			// Parameters _id Bigint 5 and _names Text[] holding a and b give {{"_id", "_names"},
			// {"Bigint", "Text[]"}, {"5", "{|a|,|b|}"}, {"1", "2"}}; type names are NpgsqlDbType
			// enum names, not PostgreSQL names.
			return "{" + sParName + "}, " + sParType + "}, " + sParValue + "}, " + sParOrdinal + "}" + "}";
		}

		/// <summary>Сделан сокращенный вывод типов значне для  не выводим типа значений</summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private string GetParameterSetForExecuteLog(DbCommand command)
		{
			// Builds a readable, SQL-like argument list for the statistics log, raises
			// UpdateStatistics with it through AddExecutionDataToLog, and returns the separate
			// structured form from GetParameterSetForExecuteLog2, which SaveExecuteLog stores;
			// with no parameters the readable text is " ();".
			var parameters = new StringBuilder(" (");
			if (command.Parameters.Count > 0)
			{
				parameters.AppendLine("");
			}
			// The index chosen below picks a wrapper pair: 0 quotes text, 1 quotes and brackets
			// date and time values, 2 leaves other scalars bare, 3 wraps arrays as '{...}'.
			string[] oneTabs = {" '", " ('", " (", " '{"};
			string[] twoTabs = {"'", "')", ")", " }'"};
			foreach (NpgsqlParameter param in command.Parameters)
			{
				int letter;
				switch (param.NpgsqlDbType)
				{
					case NpgsqlDbType.Char:
					case NpgsqlDbType.Varchar:
					case NpgsqlDbType.Text:
						letter = 0;
						break;
					case NpgsqlDbType.Date:
					case NpgsqlDbType.Timestamp:
					case NpgsqlDbType.TimestampTZ:
					case NpgsqlDbType.Time:
					case NpgsqlDbType.TimeTZ:
						letter = 1;
						break;
					default:
						letter = 2;
						break;
				}
				string typeName = GetNpgsqlType(param.NpgsqlDbType);
				// Array types override the scalar choice, whatever their element type.
				if (typeName.Contains("[") | typeName.Contains("]"))
				{
					letter = 3;
				}
				if (param.NpgsqlValue != null && param.NpgsqlValue != DBNull.Value)
				{
					parameters.Append(oneTabs[letter]);
					if (letter == 3)
					{
						var par = param.NpgsqlValue as IEnumerable;
						var sb = new StringBuilder();
						if (par != null)
						{
							// Elements are joined with commas and the trailing comma is trimmed
							// next, so elements 1, 2 and 3 appear as '{1,2,3 }'.
							sb = new StringBuilder(par.Cast<object>().Aggregate(sb.ToString(), (current, o) => current + o + ","));
						}
						var val = new StringBuilder(sb.ToString().TrimEnd(','));
						parameters.Append(param.NpgsqlDbType == NpgsqlDbType.Double || param.NpgsqlDbType == NpgsqlDbType.Numeric ? val.Replace(',', '.') : val);
					}
					else
					{
						// Double and Numeric scalars have commas turned into dots, so a value
						// printed as 1,5 is logged as 1.5.
						parameters.Append(param.NpgsqlDbType == NpgsqlDbType.Double || param.NpgsqlDbType == NpgsqlDbType.Numeric
							               ? param.NpgsqlValue.ToString().Replace(',', '.')
							               : param.NpgsqlValue);
					}
					parameters.Append(twoTabs[letter]);
				}
				else
				{
					// Null values are written as NULL with no wrapper, still followed by the type
					// and name.
					parameters.Append("NULL");
				}
				// Each parameter ends like 'abc'::Text    --_name, followed by a newline and a
				// leading comma for the next parameter.
				parameters.Append("::");
				parameters.Append(typeName);
				parameters.Append("    --");
				parameters.Append(param.ParameterName);
				parameters.Append(Environment.NewLine + "    ,");
			}
			// Trims only the comma after the last parameter; its newline and indent stay before
			// the closing bracket.
			parameters = new StringBuilder(parameters.ToString().TrimEnd(','));
			parameters.Append(");");

			// The event fires on every call through here, before the command runs.
			AddExecutionDataToLog(command.CommandText, parameters.ToString());
			return GetParameterSetForExecuteLog2(command);
		}

		/// <summary>
		/// Array types carry the Array flag combined with the element type, so OR-ing Array in
		/// leaves such a type unchanged: Array|Integer is written Integer[], while Integer alone
		/// stays Integer.
		/// </summary>
		private static string GetNpgsqlType(NpgsqlDbType type)
		{
			var arrayType = NpgsqlDbType.Array | type;
			string name = type.ToString();

			// Check if the type is an array
			if (arrayType.Equals(type))
			{
				name = string.Format("{0}[]", type ^ NpgsqlDbType.Array);
			}

			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException("Нераспознанный Npgsql тип.");
			}

			return name;
		}


		/// <summary>
		/// Copies the column with distinct set to true and counts the rows, so repeated values
		/// count once.
		/// </summary>
		private long GetColumnDistinctRowsCount(DataTable dataTable, string columnName)
		{
			return dataTable.DefaultView.ToTable(true, columnName).Rows.Count;
		}

		/// <summary>
		/// The text comes from RuPgErrors.ShowError plus a newline and is published through
		/// UpdateStatistics; nothing is thrown, so callers continue with their fallback result.
		/// </summary>
		public void ShowError(Exception ex, string sqlCommand = null)
		{
			string exceptionMessage = RuPgErrors.ShowError(ex) + Environment.NewLine;

			UpdateStatistics(this, new UpdateStatisticsEventArgs
				{
					Data = exceptionMessage,
					SelLen = exceptionMessage.Length
				});
		}

		/// <summary>
		/// Without an injected service the user is built from the lowercased Windows account name.
		/// </summary>
		public PrometheusUser CurrentUser
		{
			get
			{
				if (_dataAccessService != null)
				{
					return _dataAccessService.CurrentUser;
				}
				return new PrometheusUser(Environment.UserName.ToLower());
			}
		}

		#region IPrometheusService ...

		/// <summary>
		/// Data carries the text appended to the statistics log; SelLen is a length each raiser
		/// computes from that text.
		/// </summary>
		public class UpdateStatisticsEventArgs : System.EventArgs
		{
			public string Data { get; set; }

			public int SelLen { get; set; }
		}

		#endregion

		#region BaseObjectExtension

		/// <summary>
		/// Устанавливает значение поля объекта используя рефлексию.
		/// </summary>
		/// <typeparam name="T">Тип объекта.</typeparam>
		/// <param name="obj">Объект для установки значения.</param>
		/// <param name="nameField">Имя поля.</param>
		/// <param name="value">Устанавливаемое значение.</param>
		private static bool SetFieldValue<T>(object obj, string nameField, object value)
		{
			// DBNull is never written to a field; returning false sends the caller on to
			// SetPropertyValue, which handles DBNull for properties.
			if (value == DBNull.Value)
			{
				return false;
			}

			Type variableType = typeof (T);
			// DeclaredOnly limits the search to fields declared on T itself, not inherited ones.
			var fieldsList = variableType.GetFields(BindingFlags.DeclaredOnly |
			                                        BindingFlags.Instance |
			                                        BindingFlags.Static |
			                                        BindingFlags.Public |
			                                        BindingFlags.NonPublic |
			                                        BindingFlags.FlattenHierarchy);
			bool exist = false;
			for (int i = 0; i < fieldsList.Length; i++)
			{
				// Matching ignores case and accepts the auto-property backing field, an
				// underscore-prefixed field or the bare name: a column account_id matches
				// _account_id or Account_Id. The value is set without conversion, so its type must
				// fit the field.
				if (fieldsList[i].Name.ToUpper() == string.Format("<{0}>k__BackingField", nameField).ToUpper() ||
				    fieldsList[i].Name.ToUpper() == string.Format("_{0}", nameField).ToUpper() ||
				    fieldsList[i].Name.ToUpper() == nameField.ToUpper())
				{
					// Устанавливаем значение
					// маппинг в поля объекта
					fieldsList[i].SetValue(obj, value);
					exist = true;
					break;
				}
			}
			return exist;
		}

		/// <summary>
		/// Устанавливает значение свойства объекта используя рефлексию.
		/// </summary>
		/// <typeparam name="T">Тип объекта.</typeparam>
		/// <param name="obj">Объект для установки значения.</param>
		/// <param name="nameField">Имя поля.</param>
		/// <param name="value">Устанавливаемое значение.</param>
		private static void SetPropertyValue<T>(object obj, string nameField, object value)
		{
			Type variableType = typeof (T);
			// Property names are matched ignoring case, and the first match is used.
			PropertyInfo[] propList = variableType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

			if (propList != null && propList.ToList().Count > 0)
			{
				List<PropertyInfo> properties = propList.ToList();
				var field = properties.Where(p => p.Name.ToLower().Equals(nameField.ToLower()));
				if (field != null && field.Count() > 0)
				{
					// DBNull leaves the property unset; for numeric property types a developer
					// user also sees a warning naming the class, property and expected type.
					if (value == DBNull.Value)
					{
						string fieldType = field.ToArray()[0].PropertyType.Name;
						if (
							(fieldType.Equals("Byte") || fieldType.Equals("SByte") ||
							 fieldType.Equals("Int16") || fieldType.Equals("Int32") ||
							 fieldType.Equals("Int64") || fieldType.Equals("Decimal") ||
							 fieldType.Equals("Short") || fieldType.Equals("Double") ||
							 fieldType.Equals("Single")) && new PrometheusUser(Environment.UserName.ToLower()).IsDeveloper)
						{
							Informant.ShowWarning("Отладочная информация:", String.Format("Класс: {0}{1}Свойство: {2}{1}Ожидалось: {3}{1}Значение: <NULL> ({4}){1}{1}Указанному классу значение не установлено.", typeof (T).Name,
							                                                               Environment.NewLine, field.ToArray()[0].Name, fieldType, nameField));
						}
					}
					else
					{
						// Set without conversion, so the reader value's type must be assignable to
						// the property.
						field.ToArray()[0].SetValue(obj, value, null);
					}
				}
			}
		}

		/// <summary>
		/// T needs a public parameterless constructor for Activator; each column is tried as a
		/// field first and as a property only if no field took it.
		/// </summary>
		public static T GetBaseObjectFromDataReader<T>(IDataReader dr)
		{
			var retVal = Activator.CreateInstance<T>();

			for (int i = 0; i < dr.FieldCount; i++)
			{
				if (!SetFieldValue<T>(retVal, dr.GetName(i), dr[i]))
				{
					SetPropertyValue<T>(retVal, dr.GetName(i), dr[i]);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Метод для преобразования любого списка IEnumerable объектов в DataTable.
		/// </summary>
		/// <typeparam name="T">Тип объектов в списке.</typeparam>
		/// <param name="ieList">Список данных.</param>
		/// <returns></returns>
		public DataTable ToDataTable<T>(IEnumerable<T> ieList)
		{
			// The table is named after T, with one column per public property.
			var dataTable = new DataTable(typeof (T).Name);

			// читаем все свойства текущего типа
			PropertyInfo[] propertyList = null;

			// читаем информацию о типе
			propertyList = typeof (T).GetProperties();

			// создаем колонки для таблицы в соответствии с типом класса
			foreach (PropertyInfo property in propertyList)
			{
				// типизируем property
				Type propertyType = property.PropertyType;

				// Nullable properties get a column of their underlying type, so an int? property
				// makes an int column holding DBNull for null.
				if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof (Nullable<>))
				{
					// получаем преобразованный тип
					propertyType = propertyType.GetGenericArguments()[0];
				}
				/*
				* Для даты было сделано стандартное отображение DateTime/dd/mm/yyyy HH:mm:ss для всех типов DateTime в формате Строка.
				* Потому что при создании Кредитных Историй. (Дату бихура обрабатывали совершенно не правильно)
				*/
				if (propertyType == typeof (DateTime))
				{
					// All DateTime properties, nullable or not, become string columns filled by
					// the row loop below.
					propertyType = typeof (string);
				}

				// добавляем колонку в таблицу
				dataTable.Columns.Add(new DataColumn(property.Name, propertyType));
			}

			// A null list gives a table with columns and no rows.
			if (ieList != null)
			{
				// заполняем значениями таблицу
				foreach (T itemLst in ieList)
				{

					DataRow dataRow = dataTable.NewRow();

					foreach (PropertyInfo info in propertyList)
					{
						// The check covers both DateTime and DateTime? properties, whose columns
						// were created as strings above.
						if (info.PropertyType == typeof (DateTime) || info.PropertyType == typeof (DateTime?))
						{
							var strResult = "";
							// A null date is replaced by now, and any date falling on today or in
							// year 1, 1900 or 3001 is written as an empty string; other dates
							// become culture-dependent short date text.
							var result = info.GetValue(itemLst, null) == null ? DateTime.Now : (DateTime) info.GetValue(itemLst, null);
							if (!result.ToShortDateString().Equals(DateTime.Now.ToShortDateString()) && result.Year != 1 && result.Year != 1900 && result.Year != 3001)
							{
								strResult = result.ToShortDateString();
							}
							dataRow[info.Name] = strResult;
						}
						else
						{
							// Null property values are stored as DBNull.
							dataRow[info.Name] = info.GetValue(itemLst, null) == null ? DBNull.Value : info.GetValue(itemLst, null);
						}
					}

					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}

		#endregion
	}
}
