/*
 * Declares PostgreSQL data access through Npgsql. It exposes the current user, connection state
 * and a login test, and it opens transactions and builds commands for stored functions or SQL
 * text. Execution returns row counts, scalars, readers, DataTables or string lines.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Npgsql;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Database
{
  public interface IDataAccessService
  {
    PrometheusUser CurrentUser { get; }
    bool ConnectedWithPostgres { get; }

    void ConnectionTest(string login, string password);

    NpgsqlTransaction BeginTransaction();

    NpgsqlCommand GetStoredProcCommand(string functionName);
    NpgsqlCommand GetSqlStringCommand(string commandText);
    /// <summary>
    /// Overload that also sets the command timeout.
    /// </summary>
    NpgsqlCommand GetSqlStringCommand(string commandText, int timeout);

    int ExecuteNonQuery(DbCommand command);
    int ExecuteNonQueryAndForget(DbCommand command);
    object ExecuteScalar(DbCommand command);

    IDataReader ExecuteReader(DbCommand command);

    DataTable ExecuteDataTable(NpgsqlCommand command, string tableName = null);

    DataTable ODBCExecuteDataTable(NpgsqlCommand command);
    /// <summary>
    /// printHeader controls whether a header line is included among the returned strings.
    /// </summary>
    List<string> ExecuteString(DbCommand command, bool printHeader);

    NpgsqlConnection GetConnection();
  }
}
