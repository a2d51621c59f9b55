/*
 * Common contract of the Npgsql-based services. It builds stored-procedure or SQL-text commands
 * and runs them for row counts, scalars, string lists or CSV lines. It also opens transactions,
 * writes execution logs and shows errors, and CurrentUser exposes a PrometheusUser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.CompositeUI;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    public interface IBasePrometheusService
    {
        [ServiceDependency]
        IDataAccessService DataAccessService { get; set; }

        

        NpgsqlCommand GetStoredProcCommand(string functionName);
        NpgsqlCommand GetSqlStringCommand(string commandText);
        int ExecuteNonQuery(DbCommand command);
        /// <summary>
        /// Declared beside ExecuteNonQuery with the same DbCommand argument and int result.
        /// </summary>
        int ExecuteNonQueryAndForget(DbCommand command);
        object ExecuteScalar(DbCommand command);
        List<string> ExecuteString(DbCommand command);
        List<string> GetCSV(DbCommand command);
        NpgsqlTransaction BeginTransaction();
       /// <summary>
       /// Records one execution: function, user, counts of returned rows and accounts, exception
       /// message, start and end times, and parameter set.
       /// </summary>
       void SaveExecuteLog(string functionName,
                       string userName,
                       long returnedRowsQuantity,
                       long accountsQuantity,
                       string exceptionMessage,
                       DateTime startTime,
                       DateTime endTime,
                       string parameterSet);

       string GetNpgsqlFunctionStructure(DbCommand command);

       void AddExecutionDataToLog(string funcName, string parsSet);

       void AddMessageToLog(string message);

       /// <summary>
       /// SQLCommand is optional and defaults to null.
       /// </summary>
       void ShowError(Exception _ex, string SQLCommand = null);

       /// <summary>
       /// Generic over the element type T of the sequence it turns into a DataTable.
       /// </summary>
       DataTable ToDataTable<T>(IEnumerable<T> ieList);

       PrometheusUser CurrentUser { get; }
        
    }
}
