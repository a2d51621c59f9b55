/*
 * Runs recalculation stored procedures for an address or address group. Two read methods return
 * the procedure's result set as a DataTable, and on error show it and return an empty table. Two
 * action methods return the procedure's scalar reply as a string. On error they show it and return
 * the exception message, so success replies and errors come back through the same string.
 * RecalculateAccounts first calls a check procedure and starts the recalculation only when that
 * check returns an empty string.
 */
using System;
using System.Data;
using System.Data.Common;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис перерасчетов
    /// </summary>
    public sealed class RecalculationService : BasePrometheusService, IRecalculationService
    {
        #region IRecalculationService members
        /// <summary>
        /// Получение записей перерасчетов
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="addressGroup">Группа адресов</param>
        /// <param name="monthDate">Отчетный месяц</param>
        /// <returns>Данные перерасчетов</returns>
        public DataTable GetRecalculations(string address, string addressGroup, DateTime monthDate)
        {
            var recalcCommand = GetStoredProcCommand("recalculations.GetRecalculations");
            recalcCommand.Parameters.Add(SqlParameters.AddAddress(address));
            recalcCommand.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            recalcCommand.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            try
            {
                return ExecuteDataTable(recalcCommand);
            }
            catch (Exception dbException)
            {
                ShowError(dbException);
                return new DataTable();
            }
        }

        /// <summary>
        /// Same three inputs as GetRecalculations, taken from a FiltersGroup, but sent to a
        /// procedure in the reports schema.
        /// </summary>
        public DataTable GetRecalculationAncientYears(FiltersGroup filtersGroup)
        {
            var recalcCommand = GetStoredProcCommand("reports.get_recalculation_ancient_year");
            recalcCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            recalcCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            recalcCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            try
            {
                return ExecuteDataTable(recalcCommand);
            }
            catch (Exception dbException)
            {
                ShowError(dbException);
                return new DataTable();
            }
        }

        /// <summary>
        /// Пересчет начислений
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="addressGroup">Группа адресов</param>
        /// <param name="accountId">Accoun_Id лицевого счета</param>
        /// <param name="monthDate">Отчетный месяц</param>
        /// <returns>Результат выполнения</returns>
        public string RecalculateAccounts(string address, string addressGroup, long accountId, DateTime monthDate)
        {
            // The check is sent only the address and the group, not the month. It runs outside the
            // try, so a database error here reaches the caller instead of becoming a returned
            // message.
            var query = GetStoredProcCommand("recalculations.get_is_current_recalculation");
            query.Parameters.Add(SqlParameters.AddAddress(address));
            query.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            string procResult = (string)ExecuteScalar(query);
            // Only an exact empty string lets the recalculation go ahead. Any other text, or a
            // null reply (null differs from string.Empty), is returned as it is and Recalculate is
            // never called.
            if (procResult != string.Empty)
                return procResult;

            // The variable now holds a new command, so none of the check's parameters carry over;
            // the month is added only to this one.
            query = GetStoredProcCommand("recalculations.Recalculate");
            query.Parameters.Add(SqlParameters.AddAddress(address));
            query.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            query.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            try
            {
                return (string)ExecuteScalar(query);
            }
            catch (Exception dbException)
            {
                ShowError(dbException);
                // The exception text becomes the method's return value, so the caller sees it the
                // same way as a procedure reply.
                return dbException.Message;
            }
        }

        /// <summary>
        /// Удаление проводок для пересчета лицевого счета
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="addressGroup">Группа адресов</param>
        /// <param name="monthDate">Отчетный месяц</param>
        /// <param name="accountId">Accoun_Id лицевого счета</param>
        /// <returns>Результат выполнения</returns>
        public string DeleteTransactionsForRecalculationByAddress(string address, string addressGroup, long accountId, DateTime monthDate)
        {
            // Unlike Recalculate, this procedure is also given the account id, placed after the
            // group and before the month.
            var query = GetStoredProcCommand("recalculations.DeleteTransactionsForRecalculationByAddress");
            query.Parameters.Add(SqlParameters.AddAddress(address));
            query.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            query.Parameters.Add(SqlParameters.AddAccountId(accountId));
            query.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            try
            {
                return (string)ExecuteScalar(query);
            }
            catch (Exception dbException)
            {
                ShowError(dbException);
                // As in RecalculateAccounts, a failure shows the error and returns its message in
                // place of the procedure's result.
                return dbException.Message;
            }
        }
        #endregion IRecalculationService members
    }
}
