/*
 * Reads and writes debit types, and the debit-type periods attached to accounts, by calling
 * database stored procedures through the base service's helpers. Each method builds a command with
 * GetStoredProcCommand, adds its parameters and runs it inside a try block. On an exception it
 * calls ShowError and returns a fallback instead of rethrowing. Calls that report a result return
 * the procedure's scalar as a string, or the exception message on failure, while list reads fall
 * back to an empty list. GetDebitType depends on GetDebitTypes, filtering the full list in memory.
 */
using System;
using System.Collections.Generic;

using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    public sealed class DebitTypeService : BasePrometheusService, IDebitTypeService
    {
        #region IDebitTypeService Members

        /// <summary>
        /// Returns the procedure's scalar result as a string. The cast runs inside the try, so a
        /// non-string result also ends in the catch and returns that exception's message.
        /// </summary>
        public string DeleteDebitType(DebitType debitType)
        {
            NpgsqlCommand command = GetStoredProcCommand("Delete_DebitType");

            command.Parameters.Add(SqlParameters.AddId(debitType.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exc)
            {
                ShowError(exc);
                return exc.Message;
            }
        }

        /// <summary>
        /// Failures are shown through ShowError and then swallowed, so the caller gets no signal
        /// that the save did not happen.
        /// </summary>
        public void SaveDebitType(DebitType debitType)
        {
            NpgsqlCommand command = GetStoredProcCommand("save_DebitType");

            command.Parameters.Add(SqlParameters.AddId(debitType.Id));
            command.Parameters.Add(SqlParameters.AddLongCode(debitType.Code));
            command.Parameters.Add(SqlParameters.AddNameText(debitType.Name));
            command.Parameters.Add(SqlParameters.AddNote(debitType.Note));
            try
            {
                ExecuteScalar(command);
            }
            catch (Exception exc)
            {
                ShowError(exc);
            }
        }

        /// <summary>
        /// Loads every debit type and scans for a matching Id. When none matches, including when
        /// the load failed and gave an empty list, it returns a new DebitType rather than null.
        /// </summary>
        public DebitType GetDebitType(long id)
        {
            List<DebitType> debitTypes = GetDebitTypes();

            foreach (DebitType debitType in debitTypes)
            {
                if (debitType.Id == id)
                {
                    return debitType;
                }
            }

            return new DebitType();
        }

        public List<DebitType> GetDebitTypes()
        {
            NpgsqlCommand command = GetStoredProcCommand("get_DebitTypes");

            try
            {
                // DebitType.GetObjFromDataReader is passed as the delegate that turns each row
                // into a DebitType.
                return GetObjectsFromDataReaderList<DebitType>(command,
                    new ConvertFromDataReader<DebitType>(DebitType.GetObjFromDataReader));

            }
            catch (Exception exc)
            {
                ShowError(exc);
                return new List<DebitType>();
            }
        }

        #endregion

        #region IAccountDebitTypeService Members

        /// <summary>
        /// Only AccountId from accountFull is sent to the procedure.
        /// </summary>
        public List<AccountDebitTypePeriod> GetAccountDebitTypes(AccountFullNumber accountFull)
        {
            NpgsqlCommand command = GetStoredProcCommand("public.get_account_DebitTypes");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFull.AccountId));

            try
            {
                return GetObjectsFromDataReaderList<AccountDebitTypePeriod>(command,
                    new ConvertFromDataReader<AccountDebitTypePeriod>(AccountDebitTypePeriod.GetObjFromDataReader));

            }
            catch (Exception exc)
            {
                ShowError(exc);
                return new List<AccountDebitTypePeriod>();
            }
        }

        public string SaveAccountDebitTypePeriod(AccountDebitTypePeriod period)
        {
            NpgsqlCommand command = GetStoredProcCommand("Save_Account_DebitType_Period");
            command.Parameters.Add(SqlParameters.AddAccountId(period.AccountId));
            // period.DebitType must not be null. These parameter lines run before the try, so an
            // exception here goes to the caller rather than to ShowError.
            command.Parameters.Add(SqlParameters.AddDebitTypeId(period.DebitType.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(period.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddNote(period.Note));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exc)
            {
                ShowError(exc);
                return exc.Message;
            }
        }

        public string ResetAccountDebitTypePeriod(AccountFullNumber accountFull)
        {
            NpgsqlCommand command = GetStoredProcCommand("Reset_Account_DebitType_Period");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFull.AccountId));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exc)
            {
                ShowError(exc);
                return exc.Message;
            }
        }
        #endregion
    }
}
