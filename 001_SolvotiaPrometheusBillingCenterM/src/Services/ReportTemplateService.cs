/*
 * Stores and fetches report template files, kept as bytes together with a type, address object,
 * active flag, comment and work date, through PostgreSQL stored procedures. Each method builds a
 * command with GetStoredProcCommand, begins a transaction on the command's connection, runs
 * ExecuteDataTable and commits, and the readers then map rows with the ReportTemplateItem(DataRow)
 * constructor. Three lookups share one procedure name and differ only in the parameters they send.
 * Failures do not propagate: the add method returns an error text, while the readers call
 * ShowError and return null or the list gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
   internal class ReportTemplateService : BasePrometheusService,IReportTemplateService
   {
      // Добавить новый шаблон в базу
      public string ReportTemplateItemAdd(ReportTemplateItem reportTemplateItem)
      {
         // Parameter building sits inside the try, so any failure from here to the commit becomes
         // the returned message text rather than an exception.
         try
         {
            var sqlCommand = GetStoredProcCommand("addreporttemplate");
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_templatetype", NpgsqlDbType = NpgsqlDbType.Varchar, Value = reportTemplateItem.TemplateType });
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_addressobject", NpgsqlDbType = NpgsqlDbType.Varchar, Value = reportTemplateItem.AddressObject });
            sqlCommand.Parameters.Add(SqlParameters.AddIsActive(reportTemplateItem.IsActive));
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_fileName", NpgsqlDbType = NpgsqlDbType.Varchar, Value = reportTemplateItem.FileName });
            sqlCommand.Parameters.Add(new NpgsqlParameter
            {
               ParameterName = "_fileValue",
               NpgsqlDbType = NpgsqlDbType.Bytea,
               Value = reportTemplateItem.FileValue
            });
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_filecomment", NpgsqlDbType = NpgsqlDbType.Varchar, Value = reportTemplateItem.FileComment });
            sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_workdate", NpgsqlDbType = NpgsqlDbType.Date, Value = reportTemplateItem.WorkDate });

            // Npgsql's BeginTransaction requires the connection to be open already, so
            // GetStoredProcCommand must hand back a command whose connection is open.
            var transaction = sqlCommand.Connection.BeginTransaction();
            var ds = ExecuteDataTable(sqlCommand, null, true);
            // Commit runs only if ExecuteDataTable returned; an exception skips it and goes
            // straight to the catch.
            transaction.Commit();
            return ds.ToString();
         }
         catch (Exception exception)
         {
            // No ShowError call here: this Russian message, naming the file and the exception
            // text, is returned to the caller as the only error report.
            return $"При записи файла \"{reportTemplateItem.FileName}\" в базу данных призошла ошибка: \"{exception.Message}\"";
         }
      }

      // Получить список всех шаблонов
      public List<ReportTemplateItem> GetReportTemplateList(string templateType, string addressObject)
      {
         var sqlCommand = GetStoredProcCommand("getreporttemplate_list");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_templateType", NpgsqlDbType = NpgsqlDbType.Varchar, Value = templateType });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_addressObject", NpgsqlDbType = NpgsqlDbType.Varchar, Value = addressObject });
         var reportTemplateItemList = new List<ReportTemplateItem>( );
         try
         {
            var transaction = sqlCommand.Connection.BeginTransaction();
            var ds = ExecuteDataTable(sqlCommand, null, true);
            transaction.Commit();
            // Each row becomes an item through the DataRow constructor; if one throws, ShowError
            // runs and the items built so far are returned.
            foreach (DataRow row in ds.Rows)
            {
               var reportTemplateItem = new ReportTemplateItem(row);
               reportTemplateItemList.Add(reportTemplateItem);
            }
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
         }
         return reportTemplateItemList;
      }

      // Получить шаблон по id
      public ReportTemplateItem GetReportTemplateItem(long templateId)
      {
         var sqlCommand = GetStoredProcCommand("getreporttemplate_item");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_templateId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = templateId });
         try
         {
            var transaction = sqlCommand.Connection.BeginTransaction();
            var ds = ExecuteDataTable(sqlCommand, null, true);
            transaction.Commit();
            // Rows[0] on an empty result throws, and the catch turns that into null, so an unknown
            // id and a database error both return null.
            return new ReportTemplateItem(ds.Rows[0]);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return null;
         }
      }

      // Получить шаблон по группе
      public ReportTemplateItem GetReportTemplateItemActive(string templateType, string addressObject )
      {
         // Same procedure name as GetReportTemplateItem, but called with type and address instead
         // of an id; no active flag is sent, so which template qualifies is up to the procedure.
         var sqlCommand = GetStoredProcCommand("getreporttemplate_item");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_templateType", NpgsqlDbType = NpgsqlDbType.Varchar, Value = templateType });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_addressObject", NpgsqlDbType = NpgsqlDbType.Varchar, Value = addressObject });

         try
         {
            var transaction = sqlCommand.Connection.BeginTransaction();
            var ds = ExecuteDataTable(sqlCommand, null, true);
            transaction.Commit();
            // An empty result is not an error here: a new item built from the requested type and
            // address is returned, and null comes back only after an exception.
            return ds.Rows.Count>0? new ReportTemplateItem(ds.Rows[0]): new ReportTemplateItem(templateType, addressObject);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return null;
         }
      }

      // Получить шаблон по группе
      public ReportTemplateItem GetReportTemplateItemByWorkdate(string templateType, string addressObject, DateTime workdate)
      {
         var sqlCommand = GetStoredProcCommand("getreporttemplate_item");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_templateType", NpgsqlDbType = NpgsqlDbType.Varchar, Value = templateType });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_addressObject", NpgsqlDbType = NpgsqlDbType.Varchar, Value = addressObject });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_workdate", NpgsqlDbType = NpgsqlDbType.Date, Value = workdate });

         try
         {
            var transaction = sqlCommand.Connection.BeginTransaction();
            var ds = ExecuteDataTable(sqlCommand, null, true);
            transaction.Commit();
            // As in GetReportTemplateItemActive, an empty result yields a new item built from the
            // type, address and work date.
            return ds.Rows.Count>0? new ReportTemplateItem(ds.Rows[0]): new ReportTemplateItem(templateType, addressObject, workdate);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return null;
         }
      }
   }
}
