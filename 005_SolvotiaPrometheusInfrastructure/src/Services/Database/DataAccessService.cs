/*
 * Wraps one shared Npgsql connection to a PostgreSQL database and builds, opens and runs commands
 * on it for the rest of the program. The constructor reads CurrentUser, which authenticates
 * through AdminService and caches the user. It then calls ConnectionTest, which builds the
 * connection string from configuration and the command line, tries the user's credentials, and
 * falls back to the postgres account if that fails. Commands from the Get…Command methods are
 * bound to that connection. The Execute… methods pass through OpenConnection, which turns null
 * parameter values into DBNull and drops stored-function parameter names before running the
 * command. ODBCExecuteDataTable instead renders a stored-function call as literal SQL and runs it
 * over a separate ODBC connection.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services.Database
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Data.Common;
    using System.Globalization;
    using System.Data.Odbc;
    using System.Configuration;
    using NpgsqlTypes;
    using Npgsql;
    using Solvotia.Prometheus.Infrastructure.Components;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
    using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

    public class DataAccessService : IDataAccessService
    {
        /// <summary>
        /// The shared connection: ConnectionTest replaces it, and every command built here without
        /// its own connection is bound to it.
        /// </summary>
        private NpgsqlConnection _connection;
        private readonly string UserName = Environment.UserName.ToLower();
        /// <summary>
        /// Cached on first read of CurrentUser and never cleared afterwards.
        /// </summary>
        private PrometheusUser _currentUser;
        /// <summary>
        /// True when the user's credentials failed and ConnectionTest connected with the postgres
        /// account instead.
        /// </summary>
        private bool _openedWithPostgres;

        public DataAccessService()
        {
            _connection = new NpgsqlConnection();
            if (CurrentUser == null)
            {

                // The getter either returns a user or ends the process, so in practice the else
                // branch runs.
                ConnectionTest(string.Empty, "PASSWORD_PLACEHOLDER");
            }
            else
            {
                ConnectionTest(CurrentUser.role_name, CurrentUser.password);
            }

        }

        /// <summary>
        /// Leaves _connection closed with a working connection string; it is opened later, on
        /// demand, by OpenConnection or ExecuteDataTable.
        /// </summary>
        public void ConnectionTest(string login, string password)
        {
            // The credentials are appended to the configured connection string. CommandTimeout=0
            // lets commands run without limit, and Timeout=30 caps the connection attempt in
            // seconds.
            var userCredential = string.Format(";User Id={0};Password={1};CommandTimeout=0;Timeout=30", login, password);
            var connectionString = GetConnectionString(userCredential);
            _connection = new NpgsqlConnection(connectionString);
            try
            {
                _connection.Open();
                _connection.Close();
                _openedWithPostgres = false;
            }
            catch (Exception ex)
            {
                var npgsqlException = ex as NpgsqlException;
                if (npgsqlException != null)
                {
                    // SQLSTATE 28000 is the standard invalid-authorization code. When RuPgErrors
                    // maps the server's state to that constant, the program warns and exits
                    // instead of falling back; a non-Postgres exception maps from an empty string.
                    if (RuPgErrors.GetErrorConstant((npgsqlException as PostgresException)?.SqlState ?? string.Empty).Equals("28000|Ошибка идентификации"))
                    {
                        Informant.ShowWarning(RuPgErrors.ErrorMessage("28000|Ошибка идентификации"), npgsqlException.Message);
                        Environment.Exit(0);
                    }
                }
                // Any other failure retries as the postgres account. If this Open also fails, the
                // exception leaves ConnectionTest.
                userCredential = ";User Id=postgres;Password=PASSWORD_PLACEHOLDER;CommandTimeout=0;Timeout=30";
                _connection = new NpgsqlConnection(GetConnectionString(userCredential));
                _connection.Open();
                _connection.Close();
                _openedWithPostgres = true;
            }
        }

        public PrometheusUser CurrentUser
        {
            // Authentication runs only on the first read. A failed login or a locked account ends
            // the process, so callers never get null back from this getter.
            get
            {
                if (_currentUser == null)
                {
                    string[] userInfo;
                    if (!AdminService.AuthenticateUserStatic(out userInfo))
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        var user = new PrometheusUser(userInfo[0]);
                        user.password = userInfo[1];
                        if (user.IsAccountLocked())
                        {
                            Informant.ShowWarning(
                                string.Format("Невозможно установить подключение для пользователя \"{0}\".{1}Сервер домена: {2}{1}Обратитесь к Вашему системному администратору.",
                                user.role_name.ToUpper(), Environment.NewLine, user.ConnectedServer));
                            Environment.Exit(0);
                        }
                        // The cached user is built from a clone of the authenticated one, not the
                        // instance that was checked.
                        _currentUser = new PrometheusUser(user.Clone());
                    }
                }
                return _currentUser;
            }
        }

        public bool ConnectedWithPostgres
        {
            get
            {
                return _openedWithPostgres;
            }
        }

        public NpgsqlTransaction BeginTransaction()
        {
            // The shared connection must already be open, for example after an Execute… call or
            // OpenConnection, or Npgsql refuses to start the transaction.
            return _connection.BeginTransaction();
        }

        public int ExecuteNonQueryAndForget(DbCommand command)
        {
            int ret;
            try
            {
                ret = ExecuteNonQuery(command);
            }
            catch
            {
                // Any exception, including a failure to open the connection, is swallowed and
                // reported as -1.
                return -1;
            }
            return ret;
        }

        public NpgsqlCommand GetStoredProcCommand(String functionName)
        {
            // An empty or null name gives a null command rather than an exception, so callers must
            // check the result.
            if (string.IsNullOrEmpty(functionName))
                return null;
            // A timeout of 0 means the function call may run without limit.
            var cmd = new NpgsqlCommand
            {
                Connection = _connection,
                CommandTimeout = 0,
                CommandType = CommandType.StoredProcedure,
                CommandText = functionName
            };
            return cmd;
        }

        public NpgsqlConnection GetConnection()
        {
            return _connection;
        }

        public NpgsqlCommand GetSqlStringCommand(String commandText)
        {
            if (string.IsNullOrEmpty(commandText))
                return null;
            var cmd = new NpgsqlCommand
            {
                Connection = _connection,
                CommandTimeout = 0,
                CommandType = CommandType.Text,
                CommandText = commandText
            };
            return cmd;
        }

        public NpgsqlCommand GetSqlStringCommand(String commandText, int timeout)
        {
            if (string.IsNullOrEmpty(commandText))
                return null;
            var cmd = new NpgsqlCommand
            {
                Connection = _connection,
                CommandTimeout = timeout,
                CommandType = CommandType.Text,
                CommandText = commandText
            };
            return cmd;
        }

        public List<string> ExecuteString(DbCommand command, bool printHeader)
        {
            var returnResult = new List<string>();
            // Opens the shared connection first; ExecuteReader then calls OpenConnection again,
            // which does nothing once the connection is open.
            OpenConnection(command);

            using (var dataReader = ExecuteReader(command))
            {
                if (dataReader == null)
                    return returnResult;
                if (printHeader)
                {
                    // The schema table has one row per result column. Its "ColumnName" cell gives
                    // the header, so columns id and name produce the line "id;name".
                    var dataTable = dataReader.GetSchemaTable();
                    string strHeaders = "";
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        foreach (DataColumn dataColumn in dataTable.Columns)
                            if (dataColumn.ColumnName == "ColumnName")
                            {
                                strHeaders = strHeaders + dataRow[dataColumn] + ";";
                                break;
                            }
                    }
                    // Trim removes the trailing separator left by the loop.
                    strHeaders = strHeaders.Trim(';');
                    returnResult.Add(strHeaders);
                }
                while (dataReader.Read())
                {
                    returnResult.Add(GetStringFromDataReader(dataReader));
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Joins one row's values with ';', so the values 5, "abc" and a null become "5;abc;". The
        /// Substring drops only the final separator.
        /// </summary>
        private static string GetStringFromDataReader(IDataReader reader)
        {
            string returnResult = "";
            for (int i = 0; i < reader.FieldCount; i++)
            {
                returnResult = returnResult + reader[i] + ";";
            }
            return returnResult.Substring(0, returnResult.Length - 1);
        }

        /// <summary>
        /// Renders a stored-function command as literal SQL with typed, inline arguments in
        /// parameter order. For example, fn with Text "O'Hara" and Integer 5 becomes SELECT * FROM
        /// fn('O''Hara'::Text, 5::Integer);.
        /// </summary>
        private string NpgsqlCommandToString(NpgsqlCommand command)
        {
            var result = string.Format("SELECT * FROM {0}(", command.CommandText);
            var counter = 0;

            if (command.Parameters.Count > 0)
            {
                string value, type;
                foreach (NpgsqlParameter parameter in command.Parameters)
                {
                    counter++;
                    value = string.Empty;
                    type = string.Empty;

                    switch (parameter.NpgsqlDbType)
                    {
                        case NpgsqlDbType.Char:
                        case NpgsqlDbType.Date:
                        case NpgsqlDbType.Text:
                        case NpgsqlDbType.Time:
                        case NpgsqlDbType.Timestamp:
                        case NpgsqlDbType.Varchar:
                        case NpgsqlDbType.TimestampTZ:
                        case NpgsqlDbType.TimeTZ:
                            {
                                // The cast type is the enum name, such as Text or Date, not a SQL
                                // spelling.
                                type = parameter.NpgsqlDbType.ToString();
                                if (parameter.Value == null || parameter.Value is DBNull)
                                {
                                    value = "NULL";
                                    break;
                                }
                                if (parameter.NpgsqlDbType.Equals(NpgsqlDbType.Date))
                                {
                                    var valueToSerialize = (DateTime)parameter.Value;
                                    // Dates are written in invariant yyyy-MM-dd form so the server
                                    // reads them the same way under any culture.
                                    value = valueToSerialize.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    value = parameter.Value.ToString();
                                }
                                // Doubling single quotes keeps a value inside its SQL string
                                // literal.
                                value = string.Format("'{0}'", value.Replace("'", "''"));
                                break;
                            }
                        default:
                            {
                                // is array type
                                if ((NpgsqlDbType.Array | parameter.NpgsqlDbType).Equals(parameter.NpgsqlDbType))
                                {
                                    // get array base type;
                                    type = string.Format("{0}[]", (parameter.NpgsqlDbType ^ NpgsqlDbType.Array));
                                    // The flag test treats any type with the Array bit as an
                                    // array. XOR strips that bit to get the element type, so
                                    // Array|Integer gives the cast Integer[].
                                    var enumerable = parameter.NpgsqlValue as IEnumerable;
                                    var builder = new StringBuilder();
                                    switch (parameter.NpgsqlDbType ^ NpgsqlDbType.Array)
                                    {
                                        case NpgsqlDbType.Char:
                                        case NpgsqlDbType.Date:
                                        case NpgsqlDbType.Text:
                                        case NpgsqlDbType.Time:
                                        case NpgsqlDbType.Timestamp:
                                        case NpgsqlDbType.Varchar:
                                        case NpgsqlDbType.TimestampTZ:
                                        case NpgsqlDbType.TimeTZ:
                                            {
                                                // String-like elements are each wrapped in double
                                                // quotes inside the array literal. A Text array of a
                                                // and b becomes '{"a", "b"}'::Text[], and an empty
                                                // array becomes '{}'.
                                                builder = new StringBuilder(enumerable.Cast<object>().Aggregate(builder.ToString(), (current, item) => current + (item + "\", \"")));
                                                value = builder.ToString();
                                                value = value.Length == 0 ? value : string.Format("{0}{1}{0}", '"', value.Remove(value.LastIndexOf("\", \"")));
                                                break;
                                            }
                                        default:
                                            {
                                                // Other elements are joined with ", ", so an Integer
                                                // array of 1 and 2 becomes '{1, 2}'::Integer[].
                                                builder = new StringBuilder(enumerable.Cast<object>().Aggregate(builder.ToString(), (current, item) => current + (item + ", ")));
                                                value = builder.ToString();
                                                value = value.Length == 0 ? value : value.Remove(value.LastIndexOf(", "));
                                                break;
                                            }
                                    }
                                    value = string.Format("{0}{1}{2}", "'{", value.Replace("'", "''"), "}'");
                                }
                                else // all other types
                                {
                                    type = parameter.NpgsqlDbType.ToString();
                                    // Commas become dots so that a number printed with a comma
                                    // decimal separator, such as 1,5, is sent as 1.5. This applies
                                    // to every value that takes this branch.
                                    value = parameter.Value == null || parameter.Value is DBNull ? "NULL" : parameter.Value.ToString().Replace(",", ".");
                                }
                                break;
                            }
                    }
                    // The counter keeps a separator off the first argument.
                    result = string.Format("{0}{1}{2}::{3}", result, counter.Equals(1) ? string.Empty : ", ", value, type);
                }
            }
            return result + ");";
        }

        /// <summary>
        /// Runs the rendered call over a new ODBC connection to the same database and host as the
        /// command's connection, logging in as the current user. Errors are shown to the user and
        /// an empty or partly filled table is returned instead of throwing.
        /// </summary>
        public DataTable ODBCExecuteDataTable(NpgsqlCommand command)
        {
            var result = new DataTable();
            // This OdbcCommand only carries the text; the adapter builds its own select command
            // from it.
            var cmd = new OdbcCommand();
            cmd.CommandText = NpgsqlCommandToString(command);
            var conn = command.Connection == null ? _connection : command.Connection;
            // The ODBC side uses the data source named PostgreSQL and a fixed port of 5432,
            // whatever port the Npgsql connection uses.
            OdbcConnection odbcConnection = new OdbcConnection(String.Format("Dsn=PostgreSQL;database={0};server={1};port=5432;uid={2};pwd={3}", conn.Database, conn.Host, CurrentUser == null ? string.Empty : CurrentUser.role_name, CurrentUser == null ? string.Empty : CurrentUser.password));
            try
            {
                odbcConnection.Open();
                var adapter = new OdbcDataAdapter(cmd.CommandText, odbcConnection);
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.Fill(result);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            finally
            {
                odbcConnection.Close();
            }
            return result;
        }

        public DataTable ExecuteDataTable(NpgsqlCommand command, String tableName = null)
        {
            var result = new DataTable(tableName);
            PassArgumentsByPosition(command);
            var connectionTemp = new NpgsqlConnection();
            if (command.Connection == null)
            {
                // A command without a connection gets a clone of the shared one, so the fill does
                // not touch the shared connection's state.
                connectionTemp = (NpgsqlConnection)((ICloneable)_connection).Clone();
                command.Connection = connectionTemp;
            }
            if (command.Connection.State != ConnectionState.Open)
            {
                // Closing first resets a broken or half-open connection before reopening it.
                command.Connection.Close();
                command.Connection.Open();
            }
            var adapter = new NpgsqlDataAdapter(command);
            adapter.Fill(result);
            // if command with an temporary connection
            // if created at the method body
            if (command.Connection.Equals(connectionTemp))
                command.Connection.Close();

            return result;
        }

        /// <summary>
        /// Like ExecuteScalar and ExecuteReader, this logs, then normalises parameters and opens
        /// the shared connection before running.
        /// </summary>
        public int ExecuteNonQuery(DbCommand command)
        {
            LogSqlCommand();
            OpenConnection(command);
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            LogSqlCommand();
            OpenConnection(command);
            return command.ExecuteScalar();
        }

        /// <summary>
        /// Only _connection is opened here, so a command bound to some other connection relies on
        /// that connection already being open.
        /// </summary>
        public void OpenConnection(DbCommand command)
        {
            PassArgumentsByPosition(command);
            if (command.Connection == null)
            {
                command.Connection = _connection;
            }
            if (_connection != null && _connection.State != ConnectionState.Open)
                _connection.Open();
        }

        /// <summary>
        /// A stored function gets its arguments by position: the names that the callers give the
        /// parameters are not the function's own, and one call may give several the same name.
        /// A parameter left null is passed as SQL NULL.
        /// </summary>
        private static void PassArgumentsByPosition(DbCommand command)
        {
            // This runs for every command type, before stored-procedure names are cleared.
            foreach (DbParameter parameter in command.Parameters)
                if (parameter.Value == null)
                    parameter.Value = DBNull.Value;
            if (command.CommandType != CommandType.StoredProcedure)
                return;
            foreach (DbParameter parameter in command.Parameters)
                parameter.ParameterName = string.Empty;
        }

        /// <summary>
        /// The reader is returned open; the caller must dispose it. The shared connection stays
        /// open afterwards.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            LogSqlCommand();
            OpenConnection(command);
            return command.ExecuteReader();
        }

        /// <summary>
        /// A conversion callback for turning the current row of a reader into a value of type T.
        /// </summary>
        public delegate T ConvertFromDataReader<out T>(IDataReader reader);

        private static string GetConnectionString(string userCredential)
        {
            var configSource =
            new FileConfigurationSource(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // A command-line token beginning "database=pmt" overrides the configured default. For
            // "app.exe database=pmt_test -x", the token up to the next whitespace is taken and its
            // prefix stripped, giving pmt_test.
            var dBNameIndex = Environment.CommandLine.IndexOf("database=pmt", StringComparison.Ordinal);
            // The default comes from the Enterprise Library data settings in the application's
            // configuration file.
            var databaseName = DatabaseSettings.GetDatabaseSettings(configSource).DefaultDatabase;
            if (dBNameIndex >= 0)
            {
                var subLine = Environment.CommandLine.Substring(dBNameIndex);
                databaseName = subLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0].Substring("database=".Length);
            }
            // The chosen name must match an entry in the connectionStrings section of the
            // configuration.
            var connectionSettings = ConfigurationManager.ConnectionStrings[databaseName];
            if (connectionSettings == null)
            {
                Informant.ShowCancel(
                    string.Format(
                        "База данных \"{0}\" не описана в листинге баз менеджера конфигурации!",
                        databaseName));
            }
            // Concat uses the settings' ToString, which is the connection string itself, and then
            // appends the credential suffix.
            return string.Concat(connectionSettings, userCredential);
        }

        private static void LogSqlCommand()
        {
        }
    }
}
