/*
 * Runs a MySQL stored procedure that returns counter registration rows for export, and hands them
 * back as a DataTable. GetCounterRegistration4Export builds the command through
 * GetMySqlStoredProcCommand, adds the database name parameter, and passes it to
 * ExecuteMySqlDataTable. That method opens the connection, fills the table and closes the
 * connection again. All commands share one connection in _connection, created on first use, so
 * each call opens and closes that same object.
 */
using System.Data;
using MySql.Data.MySqlClient;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    public class MySqlService : BasePrometheusService, IMySqlService
    {
        private const string CounterRegistrationCallCenterHost = "192.168.217.207";
        private const string CounterRegistrationCallCenterDbName = "prpokfiz";
        private const string CounterRegistrationCallCenterPort = "3306";
        private const string CounterRegistrationCallCenterUser = "prometheus";
        private const string CounterRegistrationCallCenterPassword = "<password>";
        /// <summary>
        /// Null until the first command is built, then reused for every later command of this
        /// instance.
        /// </summary>
        private MySqlConnection _connection;

        /// <summary>
        /// Built once per instance from the constants above. Setting Use Procedure Bodies to false
        /// stops the driver reading procedure bodies for parameter metadata, so parameters are
        /// given explicitly by name and type.
        /// </summary>
        private readonly string _connectionString = string.Format("Data Source={0};Database={1};Port={2};User Id={3};Password={4};Use Procedure Bodies=FALSE",
                                                                    CounterRegistrationCallCenterHost,
                                                                    CounterRegistrationCallCenterDbName,
                                                                    CounterRegistrationCallCenterPort,
                                                                    CounterRegistrationCallCenterUser,
                                                                    CounterRegistrationCallCenterPassword);

        private MySqlCommand GetMySqlStoredProcCommand(string functionName)
        {
            // A null or empty name yields a null command rather than an exception.
            if (string.IsNullOrEmpty(functionName))
                return null;

            if (_connection == null)
                _connection = new MySqlConnection(_connectionString);

            var command = new MySqlCommand
            {
                Connection = _connection,
                CommandTimeout = 0,
                CommandType = CommandType.StoredProcedure,
                CommandText = functionName
            };

            return command;
        }

        /// <summary>
        /// Выполнение MySql-команды
        /// </summary>
        /// <param name="command">содержит текст запроса</param>
        private DataTable ExecuteMySqlDataTable(MySqlCommand command)
        {
            var dataTable = new DataTable();
            // Falls back to the shared connection for commands built without one.
            if (command.Connection == null)
                command.Connection = _connection;
            try
            {
                command.Connection.Open();
                var da = new MySqlDataAdapter(command);
                da.Fill(dataTable);

                return dataTable;
            }
            finally
            {
                // Closing in finally leaves the shared connection closed even when Open or Fill
                // throws, so the next call can open it again.
                if (command.Connection.State != ConnectionState.Closed)
                    command.Connection.Close();
            }
        }

        public DataTable GetCounterRegistration4Export(string dataBaseName)
        {
            MySqlCommand command = GetMySqlStoredProcCommand("get_counter_registration_4export");
            command.Parameters.Add(new MySqlParameter
            {
                ParameterName = "_database_name",
                MySqlDbType = MySqlDbType.VarString,
                Value = dataBaseName
            });

            return ExecuteMySqlDataTable(command);
        }
    }
}
