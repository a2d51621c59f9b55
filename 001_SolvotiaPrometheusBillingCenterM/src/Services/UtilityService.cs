/*
 * Reads and writes utilities, and the utilities attached to accounts, by calling database stored
 * procedures through Npgsql. Every method except FillAccountUtilitiesForAccount builds a command
 * with GetStoredProcCommand and adds parameters from SqlParameters or an inline NpgsqlParameter.
 * It then runs the command inside a try block using a base class reader or ExecuteScalar. When an
 * exception is caught, the method calls ShowError and returns a fallback: an empty Utility or
 * AccountUtility, an empty list, string.Empty or -1. FillAccountUtilitiesForAccount combines the
 * others, reloading an account's utilities through GetAccountUtilities.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервиc работы с услугами
    /// </summary>
    public sealed class UtilityService : BasePrometheusService, IUtilityService
    {
        /// <summary>
        /// Возвращаем услугу по идентификатору
        /// </summary>
        /// <param name="id">Идентификатор</param>
        /// <returns>Возвращаем услугу</returns>
        public Utility GetUtility(long id)
        {
            // Uses the same procedure as GetUtilities, but passes the requested id instead of 0.
            NpgsqlCommand cmd = GetStoredProcCommand("getUtilities");

            cmd.Parameters.Add(SqlParameters.AddId(id));

            try
            {
                ReadOnlyCollection<Utility> objects = (GetObjectsFromDataReader(cmd, Utility.GetObjFromDataReader));

                // Keeps only the first row. When no row comes back, a new Utility is returned, the
                // same value as on error, so callers cannot tell "not found" from "failed" by the
                // result.
                return objects.Count > 0 ? objects[0] : new Utility();
            }
            catch (Exception ex)
            {
                // After ShowError the method returns a new Utility instead of rethrowing the
                // exception.
                this.ShowError(ex);
                return new Utility();
            }
        }

        /// <summary>
        /// Возвращаем перечень данных по услуге или услугам
        /// </summary>
        /// <returns>услуга или услуги</returns>
        public IEnumerable<Utility> GetUtilities()
        {
            NpgsqlCommand cmd = GetStoredProcCommand("getUtilities");
            // Passes id 0 to getUtilities and returns every row the procedure yields for it.
            cmd.Parameters.Add(SqlParameters.AddId(0));
            try
            {
                return GetObjectsFromDataReader(cmd, Utility.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new List<Utility>();
            }
        }

        public IEnumerable<Utility> GetUtilityService(Service service)
        {
            // The procedure name is schema-qualified, and SqlParameters.AddService turns the
            // service object into the parameter.
            NpgsqlCommand cmd = GetStoredProcCommand("public.Get_UtilityServices");
            cmd.Parameters.Add(SqlParameters.AddService(service));
            try
            {
                return GetObjectsFromDataReader(cmd, Utility.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new List<Utility>();
            }
        }

        /// <summary>
        /// Возвращаем перечень данных по услуге или услугам на дату периода
        /// </summary>
        /// <returns>услуга или услуги</returns>
        public IEnumerable<Utility> GetUtilitiesForAccountId(long accountId, DateTime startDate, DateTime endDate)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("GetUtilitiesForAccountId");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            // Both period dates are sent exactly as given; no ordering check between start and end
            // is made here.
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(startDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(endDate));
            try
            {
                return GetObjectsFromDataReader(cmd, Utility.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new List<Utility>();
            }
        }

        /// <summary>
        /// Удаляем услугу 
        /// </summary>
        /// <param name="utility">удаляемая услуга</param>
        /// <returns>возвращаем сообщение из storedproc</returns>
        public string DeleteUtility(Utility utility)
        {
            //проверки на сервере
            NpgsqlCommand cmd = GetStoredProcCommand("deleteUtility");

            // Only the Id is sent, so no other field of the utility object affects the delete.
            cmd.Parameters.Add(SqlParameters.AddId(utility.Id));
            try
            {
                // The procedure's scalar result is cast to string and returned as its message; the
                // string.Empty below marks a caught exception.
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Загружаем список услуг для указанного лицевого счета
        /// </summary>
        /// <param name="account">Лицевой счет</param>
        public void FillAccountUtilitiesForAccount(Account account)
        {
            // Clearing first leaves the account holding exactly the loaded set. If loading fails,
            // GetAccountUtilities returns an empty list, so the account ends up with no utilities.
            account.ClearAccountUtility();
            foreach (var utility in GetAccountUtilities(account.Id))
            {
                account.AddAccountUtility(utility);
            }
        }


        public AccountUtility GetAccountUtility(long accountUtilityId)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("getAccountUtility");
            cmd.Parameters.Add(SqlParameters.AddAccountUtilityid(accountUtilityId));

            try
            {
                // Uses the List variant of the reader, unlike GetUtility's ReadOnlyCollection, and
                // then keeps only the first row or a new AccountUtility.
                var objects = GetObjectsFromDataReaderList(cmd, AccountUtility.GetAccountUtility);

                return objects.Count > 0 ? objects[0] : new AccountUtility();
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new AccountUtility();
            }
        }

        /// <summary>
        /// Возвращаем перечень о услугах для лицевого счета
        /// </summary>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        /// <returns>Перечень об услугах для лицевого счета</returns>
        public List<AccountUtility> GetAccountUtilities(long accountId)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("GetAccountUtilities");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));

            try
            {
                return GetObjectsFromDataReaderList(cmd, AccountUtility.GetAccountUtility);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new List<AccountUtility>();
            }
        }

        /// <summary>
        /// Производим запись данных об услуге для лицевого счета
        /// </summary>
        /// <param name="accountUtility">Информация об услуге для лицевого счета</param>
        /// <returns>Идентификатор записанного объекта</returns>
        public long AddAccountUtility(AccountUtility accountUtility)
        {
            //проверки на сервере
            NpgsqlCommand cmd = GetStoredProcCommand("AddAccountUtility");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountUtility.AccountId));
            // The utility is sent by its Id, so accountUtility.Utility must be set before the
            // call. The change comment goes in the inline _change_comment text parameter.
            cmd.Parameters.Add(SqlParameters.AddUtilityId(accountUtility.Utility.Id));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(accountUtility.PeriodStartDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(accountUtility.PeriodEndDate));
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_change_comment", NpgsqlDbType = NpgsqlDbType.Text, Value  = accountUtility.ChangeComment });

            try
            {
                // Unboxing requires the scalar to be boxed as exactly Int64; any other type throws
                // InvalidCastException, which the catch turns into the -1 failure value.
                return (long)(Int64)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return -1;
            }
        }

        /// <summary>
        /// Обновляем данную за услугу, которая предоставлялась лицевому счету
        /// </summary>
        /// <param name="accountUtility">Услуга, которая используется лицевым счетом</param>
        /// <returns>Возвращаем текстовое пояснение для возможных проблем, которые не были обработаны в хранимой процедуре</returns>
        public string UpdateAccountUtility(AccountUtility accountUtility)
        {
            //проверки на сервере (должны быть)
            NpgsqlCommand cmd = GetStoredProcCommand("Update_Account_Utility");

            // Only the record's Id, dates and comment are sent, so the account and the utility it
            // points to cannot be changed through this call.
            cmd.Parameters.Add(SqlParameters.AddAccountUtilityid(accountUtility.Id));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(accountUtility.PeriodStartDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(accountUtility.PeriodEndDate));
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_change_comment", NpgsqlDbType = NpgsqlDbType.Text, Value = accountUtility.ChangeComment });
            try
            {
                // The procedure's text is returned as the problem description; string.Empty is
                // returned when an exception was caught.
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return String.Empty;
            }
        }
    }
}
