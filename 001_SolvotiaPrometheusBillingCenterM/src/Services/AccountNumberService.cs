/*
 * Reads account full numbers and flat lodgers from PostgreSQL through named stored procedures.
 * Each query method follows the same path: it takes a stored-procedure command from the base
 * service and adds parameters built by the SqlParameters helpers. The base reader then maps every
 * returned row with the entity's GetObjFromDataReader. Single-result methods keep the first mapped
 * row, while list methods return all rows. The class holds no fields of its own, so calls are
 * independent of each other. The one write, UpdateFlatLodger, reports failure as message text
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис номеров лицевых счетов: поиск полных номеров и квартиросъемщиков по номеру, адресу,
    /// физическому лицу и телефону.
    /// </summary>
    public sealed class AccountNumberService : BasePrometheusService, IAccountNumberService
    {
        public AccountFullNumber GetAccountFullNumberByFullNumber(string fullNumber)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_account_full_numbers_by_full_number");
            // The argument goes through AccountFullNumber.FullNumberOnlyNumbers first, so the
            // procedure receives that normalized form rather than the caller's raw text.
            command.Parameters.Add(SqlParameters.AddFullNumber(AccountFullNumber.FullNumberOnlyNumbers(fullNumber)));
            // FirstOrDefault gives null when the procedure returns no rows and silently ignores
            // any rows after the first.
            return GetObjectsFromDataReaderList(command, AccountFullNumber.GetObjFromDataReader).FirstOrDefault();
        }

        public AccountFullNumber GetAccountFullNumberByFullNumberFormated(string fullNumberFormated)
        {
            // No separate handling of the formatted text exists here; the FullNumberOnlyNumbers
            // step in the delegated method is the only conversion applied.
            return GetAccountFullNumberByFullNumber(fullNumberFormated);
        }

        public FlatLodger GetFlatLodgerByPhone(string phoneNumber)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_flat_lodgers_by_phone");
            command.Parameters.Add(SqlParameters.AddPhoneNumber(phoneNumber));
            return GetObjectsFromDataReaderList(command, FlatLodger.GetObjFromDataReader).FirstOrDefault();
        }

        public AccountFullNumber GetAccountFullNumber_ByObtainNumberAndFio(string obtainNumberId, string importedNumber, string surname,
            string name, string middlename, bool isfullfio)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_account_full_numbers_by_obtain_number_and_fio");
            // obtainNumberId is sent through the full-number parameter helper, so it occupies the
            // same parameter slot as a full number.
            command.Parameters.Add(SqlParameters.AddFullNumber(obtainNumberId));
            command.Parameters.Add(SqlParameters.AddImportedNumber(importedNumber));
            command.Parameters.Add(SqlParameters.AddSurname(surname));
            command.Parameters.Add(SqlParameters.AddNameText(name));
            command.Parameters.Add(SqlParameters.AddMiddlename(middlename));
            // No SqlParameters helper is used for this flag, so the parameter name and Boolean
            // type are set inline and must match the procedure's argument.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_isfullfio", NpgsqlDbType = NpgsqlDbType.Boolean, Value = isfullfio });
            return GetObjectsFromDataReaderList(command, AccountFullNumber.GetObjFromDataReader).FirstOrDefault();
        }

        public List<AccountFullNumber> GetListAccountFullNumberByAccountId(long accountId)
        {
            // Uses -1 as the source id for the account-only lookup; the result is whatever the
            // procedure returns for that value.
            return GetListAccountFullNumberByAccountSourceId(accountId, -1);
        }

        public List<AccountFullNumber> GetListAccountFullNumberByAccountSourceId(long accountId, long sourceId)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_account_full_numbers_by_account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddSourceId(sourceId));
            return GetObjectsFromDataReaderList(command, AccountFullNumber.GetObjFromDataReader);
        }

        public List<AccountFullNumber> GetListAccountFullNumberByAddress(string address)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_account_full_numbers_by_address");
            command.Parameters.Add(SqlParameters.AddAddress(address));
            return GetObjectsFromDataReaderList(command, AccountFullNumber.GetObjFromDataReader);
        }

        public List<AccountFullNumber> GetListAccountFullNumberByImportedNumber(string importedNumber)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_account_full_numbers_by_imported_number");
            command.Parameters.Add(SqlParameters.AddImportedNumber(importedNumber));
            return GetObjectsFromDataReaderList(command, AccountFullNumber.GetObjFromDataReader);
        }

        public List<AccountFullNumber> GetListAccountFullNumberByGkhNumber(string gkhNumber)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_account_full_numbers_by_gkh_number");
            command.Parameters.Add(SqlParameters.AddGkhNumber(gkhNumber));
            return GetObjectsFromDataReaderList(command, AccountFullNumber.GetObjFromDataReader);
        }

        public FlatLodger GetFlatLodgerByAccountId(long accountId)
        {
            // Returns the first lodger in the procedure's row order, or null when the account has
            // none.
            return GetFlatLodgersByAccountId(accountId).FirstOrDefault();
        }

        public List<FlatLodger> GetFlatLodgersByAccountId(long accountId)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_flat_lodgers_by_account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            return GetObjectsFromDataReaderList(command, FlatLodger.GetObjFromDataReader);
        }

        public List<FlatLodger> GetListAccountFullNumberByPhysicalPerson(PhysicalPerson physicalPerson, bool use_old = false)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_flat_lodgers_by_physical_person");
            command.Parameters.Add(SqlParameters.AddPhysicalPerson(physicalPerson));
            // The _use_old flag is sent as a Boolean and defaults to false when the caller omits
            // it.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_use_old", NpgsqlDbType = NpgsqlDbType.Boolean, Value = use_old });
            return GetObjectsFromDataReaderList(command, FlatLodger.GetObjFromDataReader);
        }

        public List<FlatLodger> GetFlatLodgers(string address)
        {
            NpgsqlCommand command = GetStoredProcCommand("accounts.get_flat_lodgers_by_address");
            command.Parameters.Add(SqlParameters.AddAddress(address));
            return GetObjectsFromDataReaderList(command, FlatLodger.GetObjFromDataReader);
        }

        /// <summary>
        /// Записывает комментарий квартиросъемщика; возвращает текст ошибки или пустую строку.
        /// </summary>
        public string UpdateFlatLodger(FlatLodger flatLodger)
        {
            // Only AccountId and TimeComment are sent, so no other FlatLodger property is written.
            // A null flatLodger throws here, before the try block.
            NpgsqlCommand command = GetStoredProcCommand("accounts.update_flat_lodger");
            command.Parameters.Add(SqlParameters.AddAccountId(flatLodger.AccountId));
            command.Parameters.Add(SqlParameters.AddComment(flatLodger.TimeComment));
            try
            {
                // An empty string means success. Any exception from execution is caught and its
                // message returned, so callers must test the string rather than catch.
                DataAccessService.ExecuteNonQuery(command);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
