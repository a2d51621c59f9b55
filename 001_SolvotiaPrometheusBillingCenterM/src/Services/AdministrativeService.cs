using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// All commands run as stored procedures; errors are shown to the user here and converted into
    /// return values, never rethrown.
    /// </summary>
    public class AdministrativeService:BasePrometheusService,IAdministrativeService
    {
        /// <summary>
        /// Добавление начисления.
        /// </summary>
        /// <param name="month">Месяц.</param>
        /// <param name="heatRegionId">Идентификатор округа.</param>
        /// <param name="currentUser">Идентификатор пользователя, добавившего начисление.</param>
        /// <param name="userName">Фамилия и инициалы пользователя, добавившего начисление.</param>
        /// <returns>Сообщение об ошибке.</returns>
        public string AddChargeDate(DateTime month, long heatRegionId, long currentUser, string userName)
        {
            NpgsqlCommand sqlCommand = GetStoredProcCommand("calculations.add_charge_date");

            sqlCommand.Parameters.Add(SqlParameters.AddDateMonth(month));
            sqlCommand.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegionId));
            sqlCommand.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint, ParameterName = "_c_user", Value = currentUser});
            sqlCommand.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, ParameterName = "_c_user_name", Value = userName });

            try
            {
                // The cast assumes the procedure returns text; a non-text result throws and is
                // reported through the catch below.
                return (string)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                // The error is shown to the user and its message is also returned, so the caller
                // receives text on failure too; the stored procedure's own result is also a
                // message string.
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Удаление начисления.
        /// </summary>
        /// <param name="month">Месяц.</param>
        /// <param name="heatRegionId">Идентификатор округа.</param>
        /// <returns>Сообщение об ошибке.</returns>
        public string DeleteChargeDate(DateTime month, long heatRegionId)
        {
            NpgsqlCommand sqlCommand = GetStoredProcCommand("calculations.delete_charge_date");

            sqlCommand.Parameters.Add(SqlParameters.AddDateMonth(month));
            sqlCommand.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegionId));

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
        /// Метод возвращает данные о датах расчетов.
        /// </summary>
        /// <returns>Данные о датах расчетов.</returns>
        public DataTable GetChargeDates()
        {
            NpgsqlCommand sqlCommand = GetStoredProcCommand("calculations.get_charge_dates");

            try
            {
                return ExecuteDataTable(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Returns an empty table on failure so callers binding to the result never receive
                // null.
                return new DataTable();
            }
        }

        /// <summary>
        /// Метод очищает таблицу лога (таблица audit.all_actions) и таблицу лога выполнения объектов базы данных (таблица execute_log)
        /// </summary>
        /// <param name="clearTillDate">
        /// Дата, до которой требуется очистить логи.
        /// </param>
        /// <param name="isAuditTablesClear">
        /// Значение True, если необходимо очистить логи в таблице audit.all_actions, иначе - False.
        /// </param>
        /// <param name="isExecuteLogsClear">
        /// Значение True, если необходимо очистить логи в таблице execute_log, иначе - False.
        /// </param>
        public DataTable ClearAuditData(DateTime clearTillDate, bool isAuditTablesClear, bool isExecuteLogsClear)
        {
            // Each flag selects one log to clear independently; with both false the procedure is
            // still called.
            NpgsqlCommand sqlCommand = GetStoredProcCommand("audit.clear_audit_data");
            
            // Rows up to this date are cleared; whether the boundary day itself is included is
            // decided by the procedure.
            sqlCommand.Parameters.Add(SqlParameters.AddDate(clearTillDate));
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_isaudittablesclear", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean, Value = isAuditTablesClear});
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_isexecutelogsclear", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean, Value = isExecuteLogsClear});

            try
            {
                return ExecuteDataTable(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Метод удаления вспомогательных таблиц, в которых нет данных
        /// </summary>
        /// <returns> Сообщение об ошибке</returns>
        public string DeleteUnUsedSupportTables()
        {
            NpgsqlCommand sqlCommand = GetStoredProcCommand("support.delete_unused_tables");
            try
            {
                return (string)ExecuteScalar(sqlCommand);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Unlike the other methods, a failure here returns an empty string rather than the
                // exception message, so callers cannot tell a failure from a result with no
                // message.
                return string.Empty;
            }
        }

        /// <summary>
        /// Метод возвращает имя текущей базы данных
        /// </summary>
        /// <returns>Имя текущей базы данных</returns>
        public static string GetCurrentDatabaseName()
        {
            // Reads the Enterprise Library data configuration from the running application's own
            // config file, so the configured default depends on which executable hosts this code.
            var configurationSource = new FileConfigurationSource(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            var indexPmt = Environment.CommandLine.IndexOf("database=pmt", StringComparison.Ordinal);

            var sectionValue = DatabaseSettings.GetDatabaseSettings(configurationSource).DefaultDatabase;

            // A command-line "database=pmt..." argument overrides the configured default database;
            // the match is ordinal and case-sensitive, and only the first occurrence is used.
            if (indexPmt >= 0)
            {
                var subStr = Environment.CommandLine.Substring(indexPmt);
                // Takes the value of the single "database=pmt..." token, up to the next whitespace.
                // For "app.exe database=pmt_test" this yields "pmt_test"; arguments that follow it
                // are ignored.
                sectionValue = subStr.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0].Substring("database=".Length);
            }

            return sectionValue;
        }
    }
}
