/*
 * Wraps the PostgreSQL stored procedures behind personal accounts: account periods, registrations,
 * account services, recalculation acts, bank statements, extra values, ownership-form periods,
 * service volumes, apartment owners and guardianships. Most public methods follow one path. They
 * build a command with GetStoredProcCommand, add parameters through the SqlParameters helpers or
 * raw NpgsqlParameter objects, and run it through a base-class reader or scalar helper with a
 * static row mapper. On an exception they show the error and return an empty list, a blank entity,
 * 0 or a message string. The owner and guardianship methods also merge each row with person and
 * document data fetched from services the caller passes in, and switch the Windows Forms wait
 * cursor around the call. The class itself holds only the injected AddressObjectService property,
 * so calls need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

using Microsoft.Practices.CompositeUI;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Audit;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.BillingCenterModule.Views;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using System.IO;
using Solvotia.Prometheus.Infrastructure.Library.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис лицевых счетов
    /// </summary>
    public sealed class AccountService : BasePrometheusService, IAccountService
    {
        /// <summary>
        /// Сервис адресных объектов
        /// </summary>
        [ServiceDependency]
        public IAddressObjectService AddressObjectService { get; set; }

        /// <summary>
        /// Получает лицевые счета по адресу
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="date">На дату</param>
        /// <returns></returns>
        public List<FlatLodger> GetAccountsByAddressObject(Address address, CompanyObject addressGroup, DateTime date)
        {
            // The command and its three filter parameters are built before the try block, so an
            // exception raised while building them is not caught here. A failed query shows the
            // error and returns an empty list, which therefore means both "no accounts" and "query
            // failed". The mapping from rows to FlatLodger objects is done by
            // FlatLodger.GetObjFromDataReader.
            NpgsqlCommand command = GetStoredProcCommand("getaccountsbyaddressobject");
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            command.Parameters.Add(SqlParameters.AddDate(date));
            try
            {
                return GetObjectsFromDataReaderList(command, FlatLodger.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<FlatLodger>();
            }
        }

        /// <summary>
        /// Возвращает список all OwnershipForm's
        /// </summary>
        public IEnumerable<OwnershipForm> GetOwnershipForms()
        {
            // The procedure takes no parameters. On success the helper's collection is returned;
            // on failure an empty List takes its place, and both fit the IEnumerable return type,
            // so callers should not rely on the concrete type.
            NpgsqlCommand command = GetStoredProcCommand("getownershipforms");
            try
            {
                return GetObjectsFromDataReader(command, OwnershipForm.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<OwnershipForm>();
            }
        }

        /// <summary>
        /// Получает OwnershipForm по Id
        /// </summary>
        public OwnershipForm GetOwnershipForm(long id)
        {
            // Each call reruns the full getownershipforms query and scans it linearly, and the
            // first form whose Id matches wins if ids repeat. When nothing matches, or the query
            // failed and yielded an empty list, a blank OwnershipForm comes back instead of null.
            // Example: forms with ids 1, 2 and 3 and id 5 give a blank form.
            foreach (OwnershipForm ownershipForm in GetOwnershipForms())
                if (ownershipForm.Id == id)
                    return ownershipForm;

            return new OwnershipForm();
        }

        #region AccountPeriod

        /// <summary>
        /// Дата регистрации транзакции по значению текущего контра (или последнего в случае глубокого пересчета)
        /// </summary>
        /// <param name="accountPeriod">Текущий период контра</param>
        public DateTime GetTransactionRegisterDateAccountPeriod(AccountPeriod accountPeriod)
        {
            // The scalar is unboxed straight to DateTime, so a NULL or non-date result throws
            // inside the try and lands in the catch. The fallback is the local clock's
            // DateTime.Now, not a value from the database, so a caller cannot tell a real register
            // date from a failure by the value alone.
            NpgsqlCommand command = GetStoredProcCommand("GetTransactionRegisterDateAccountPeriod");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "accountPeriodId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountPeriod.Id });
            try
            {
                return (DateTime)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Заполняет периоды жилого помещения
        /// </summary>
        /// <param name="account">Лицевой счет</param>
        public void FillAccountPeriodsForAccount(Account account)
        {
            // Periods are appended through AddAccountPeriod for the account's own Id. Nothing here
            // clears periods already on the account, so a second call adds the loaded periods
            // again. FillAccountServiceDetailsForAccount, by contrast, clears its list first. A
            // failed load adds nothing, because GetAccountPeriods then returns an empty list.
            foreach (AccountPeriod period in GetAccountPeriods(account.Id))
                account.AddAccountPeriod(period);
        }

        /// <summary>
        /// Возвращает список периодов жилого помещения
        /// </summary>
        public List<AccountPeriod> GetAccountPeriods(long id)
        {
            // The result is a List built by the L variant of the reader helper. On failure the
            // error is shown and an empty List is returned, which callers such as
            // FillAccountPeriodsForAccount simply iterate over.
            NpgsqlCommand command = GetStoredProcCommand("getAccountPeriods");
            command.Parameters.Add(SqlParameters.AddAccountId(id));
            try
            {
                return GetObjectsFromDataReaderL(command, AccountPeriod.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountPeriod>();
            }
        }

        /// <summary>
        /// Delete is Paccaunt Period.
        /// </summary>
        /// <param name="accountPeriodId">Remove Paccaunt Id</param>
        public long DeleteAccountPeriod(long accountPeriodId)
        {
            // The parameter is named with a leading underscore, unlike the accountPeriodId name
            // used a few methods above, so each procedure's own argument name has to be matched.
            // The result is the first column of the first row, read as a long by
            // GetInt64FromDataReader. An empty result makes the [0] index throw; the error is
            // shown and 0 returned, so 0 covers both failure and no row.
            NpgsqlCommand command = GetStoredProcCommand("DeleteAccountPeriod");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_accountPeriodId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountPeriodId});

            try
            {
                return GetObjectsFromDataReader(command, GetInt64FromDataReader, true)[0];
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        #endregion

        #region Расчетные акты

        /// <summary>
        /// Получает рассчетный акт по id
        /// </summary>
        /// <param name="id">id расчетного акта</param>
        public RecalculationAct GetRecalculationFactorActById(long id)
        {
            // Only the id acts as a real filter here. The group flag is false, and every other
            // filter gets Base.InvalidId (cast to int for the number) or Base.DatePeriodMin, for
            // both the start and end dates. Eleven parameters are added in a fixed order, which
            // should be kept in step with the procedure's argument list when either side changes.
            NpgsqlCommand command = GetStoredProcCommand("registers.Get_Recalculation_Factor_Acts");
            command.Parameters.Add(SqlParameters.AddFilterByParametersGroup(false));
            command.Parameters.Add(SqlParameters.AddNumberInt32((int)Base.InvalidId));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(Base.InvalidId));
            command.Parameters.Add(SqlParameters.AddId(id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(Base.DatePeriodMin));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(Base.DatePeriodMin));
            command.Parameters.Add(SqlParameters.AddService(Base.InvalidId));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(Base.InvalidId));
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(Base.InvalidId));
            command.Parameters.Add(SqlParameters.AddUtilityId(Base.InvalidId));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(Base.InvalidId));

            try
            {
                // Only the first row is used, and extra rows are ignored. An empty result gives a
                // blank RecalculationAct, the same value the catch returns, so a blank act means
                // either "not found" or "failed".
                List<RecalculationAct> buffList = GetObjectsFromDataReaderL(command, RecalculationAct.GetObjFromDataReader);
                return buffList.Count > 0 ? buffList[0] : new RecalculationAct();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new RecalculationAct();
            }
        }

        /// <summary>
        /// Заполняет адреса объекта в пересчетном акте
        /// </summary>
        /// <param name="recalculationAct"></param>
        public void FillRecalculationActByAddressObjects(RecalculationAct recalculationAct)
        {
            // The act's own Id is sent as the transaction register factor id. There is no try
            // block, so a database or mapping error propagates to the caller instead of being
            // shown. The act's AddressObject property is replaced wholesale by the new list, not
            // merged with earlier contents.
            NpgsqlCommand command = GetStoredProcCommand("GetAddressObjectByTrRegFactorId");
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "_transactionRegisterFactorId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = recalculationAct.Id});

            List<Address> addressesObject = GetObjectsFromDataReaderList(command, Address.GetAddressFromDataReader);

            recalculationAct.AddressObject = addressesObject;

        }

        /// <summary>
        /// Reads the first column of the current row as text. A database NULL arrives as DBNull,
        /// whose ToString gives an empty string, so NULL rows become empty lines instead of
        /// throwing. GetAggReport uses this to turn each report row into one string.
        /// </summary>
        private static string GetStringFromDataReader(IDataReader reader)
        {
            return reader[0].ToString();
        }

        /// <summary>
        /// Convert.ToInt64 accepts any numeric column type, or a numeric string, in the first
        /// column. A DBNull value throws InvalidCastException, which ends up in the calling
        /// method's catch. DeleteAccountPeriod relies on it for the id it returns.
        /// </summary>
        private static long GetInt64FromDataReader(IDataReader reader)
        {
            return Convert.ToInt64(reader[0]);
        }

        #endregion

        #region Лицевые счета

        /// <summary>
        /// Обновляет информацию по собственнику лицевого счета
        /// </summary>
        /// <param name="accountid">Код лицевого счета</param>
        /// <param name="oldPhysicalPersonId">Код старого собственника</param>
        /// <param name="newPhysicalPersonId">Код нового собственника</param>
        public void UpdateAccountPhysicalPerson(long accountid, long oldPhysicalPersonId, long newPhysicalPersonId)
        {
            // Both the old and the new owner ids are sent so the procedure can match the existing
            // link by the old id. The scalar result is discarded, so the only sign of failure the
            // caller gets is the error dialog shown in the catch.
            NpgsqlCommand command = GetStoredProcCommand("updateAccountPhysicalPerson");
            command.Parameters.Add(SqlParameters.AddAccountId(accountid));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_oldPhysicalPersonId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = oldPhysicalPersonId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_newPhysicalPersonId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = newPhysicalPersonId });

            try
            {
                ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Обновляет информацию по собственнику лицевого счета
        /// </summary>
        /// <param name="accountid">Код лицевого счета</param>
        /// <param name="isPhysicalPerson">Является физическим лицом</param>
        public void UpdateAccountIsPhysicalPerson(long accountid, bool isPhysicalPerson)
        {
            // Same pattern as UpdateAccountPhysicalPerson: the flag goes through the boolean
            // helper, the scalar is ignored, and a failure is only shown, not returned.
            NpgsqlCommand command = GetStoredProcCommand("public.UpdateAccountIsPhysicalPerson");
            command.Parameters.Add(SqlParameters.AddAccountId(accountid));
            command.Parameters.Add(SqlParameters.AddIsPhysicalperson(isPhysicalPerson));

            try
            {
                ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Получает код лицевого счета по номеру и ФИО
        /// </summary>
        /// <param name="fullNumber">Полный номер лицевого счета</param>
        /// <param name="importednumber">Импортированный номер</param>
        /// <param name="fio">ФИО</param>
        public long GetAccountIdByNumberFio(string fullNumber, string importednumber, string fio)
        {
            // Convert.ToInt64 turns a null scalar, meaning no row, into 0, while a DBNull value
            // throws InvalidCastException and is caught. Either way the caller gets 0. Example: a
            // match on full number "..." and name yields its id, and no match yields 0.
            NpgsqlCommand command = GetStoredProcCommand("GetAccountId_ByNumber_Fio");
            command.Parameters.Add(SqlParameters.AddFullNumber(fullNumber));
            command.Parameters.Add(SqlParameters.AddImportedNumber(importednumber));
            command.Parameters.Add(SqlParameters.AddFio(fio));

            try
            {
                return Convert.ToInt64(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }
        /// <summary>
        /// Откатывает изменение лицевого счета
        /// </summary>
        /// <param name="accountId">Код лицевого счета</param>
        /// <param name="date">Дата смены</param>
        public string RollbackChangeAccountPerson(long accountId, DateTime date)
        {
            // Unlike its neighbours, this method shows no dialog: the failure is folded into the
            // returned text, prefixed with a fixed Russian phrase and the exception message. A
            // null scalar becomes an empty string. A DBNull scalar fails the string cast and is
            // reported through that same catch path.
            NpgsqlCommand command = GetStoredProcCommand("public.rollback_changeaccountperson");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddDate(date));

            try
            {
                object objReturn = ExecuteScalar(command);
                return objReturn != null ? (string)objReturn : string.Empty;
            }
            catch (Exception ex)
            {
                return string.Format("Произошла непредвиденная ошибка: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Изменяет собственника лицевого счета
        /// </summary>
        /// <param name="oldaccountid">код текущего лицевого счета</param>
        /// <param name="physicalpersonid">код нового собственника</param>
        /// <param name="square">площадь</param>
        /// <param name="livingSquare">жилая площадь</param>
        /// <param name="datestart">дата с которой действует собственник</param>
        /// <param name="note"> </param>
        /// <param name="registrationIds">Зреганные в старом контре или Выбыль с умершим (выбыл из спсика прав на оплату лиц же. площади)</param>
        /// <param name="document">прикрепляемый документ</param>
        public long ChangeAccountPerson(long oldaccountid, long physicalpersonid, decimal square, decimal livingSquare, DateTime datestart, string note, long[] registrationIds, DocumentPeriod document)
        {
            // Eight parameters are added. The registration ids go in as a bigint array parameter
            // named "_registrationids", and its value is then set through the collection indexer.
            // That indexer lookup only works while the name string in both places stays identical.
            NpgsqlCommand command = GetStoredProcCommand("public.change_account_person");
            command.Parameters.Add(SqlParameters.AddAccountId(oldaccountid));
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonid));
            command.Parameters.Add(SqlParameters.AddNote(note));
            command.Parameters.Add(SqlParameters.AddSquare(square));
            command.Parameters.Add(SqlParameters.AddLivingSquare(livingSquare));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(datestart));
            command.Parameters.Add(new NpgsqlParameter("_registrationids", NpgsqlDbType.Array|NpgsqlDbType.Bigint));
            command.Parameters["_registrationids"].Value = registrationIds;
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(document));
            try
            {
                // The scalar text is read as "OK!" followed by the new account id. Example:
                // "OK!1523" loses every "OK!" occurrence, becomes "1523", parses, and 1523 is
                // returned. Any other text, such as a refusal message, fails TryParse, is wrapped
                // in an Exception, shown, and -1 is returned. A null scalar makes Replace throw,
                // which lands in the catch and returns 0. So -1 marks a refusal reported by the
                // procedure, and 0 marks an exception.
                string result = (string)ExecuteScalar(command);
                long id = -1;
                if (Int64.TryParse(result.Replace("OK!", ""), out id))
                    return id;
                Exception ex = new Exception(result);
                ShowError(ex);
                return -1;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Получает лицевой счет по id
        /// </summary>
        /// <param name="id">id лицевого счета</param>
        public Account GetAccountById(long id)
        {
            NpgsqlCommand command = GetStoredProcCommand("getAccount");
            command.Parameters.Add(SqlParameters.AddAccountId(id));

            try
            {
                // Only the first row is taken. When no account has this id, the index throws, an
                // error dialog appears, and a blank Account is returned, so a missing id is
                // reported to the user and not silently ignored.
                return GetObjectsFromDataReader(command, Account.GetObjFromDataReader, true)[0];
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new Account();
            }
        }

        /// <summary>
        /// Возвращает список Account's
        /// </summary>
        public IEnumerable<Account> GetAccounts()
        {
            // Loads every account with no filter, mapped by Account.GetObjFromDataReader. On
            // failure an empty List is returned after the error is shown.
            NpgsqlCommand command = GetStoredProcCommand("getAccounts");
            try
            {
                return GetObjectsFromDataReader(command, Account.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Account>();
            }
        }

        /// <summary>
        /// Получает лицевой счет
        /// </summary>
        /// <param name="account">Лицевой счет с минимально заполненной информацией то есть только ID</param>
        public Account GetAccount(Account account)
        {
            // Reloads by Id and copies the listed fields onto the caller's own instance, which is
            // also returned, so existing references see the update. The Id and any field not
            // listed keep their values. If the load fails, GetAccountById's blank Account supplies
            // default values for these fields, and Content is still set to Full.
            Account buffAccount = GetAccountById(account.Id);
            account.AddressObjectId = buffAccount.AddressObjectId;
            account.PhysicalPersonId = buffAccount.PhysicalPersonId;
            account.ImportedNumber = buffAccount.ImportedNumber;
            account.IsClosed = buffAccount.IsClosed;
            account.IsPhysicalPerson = buffAccount.IsPhysicalPerson;
            account.Note = buffAccount.Note;
            account.PhysicalPersonId = buffAccount.PhysicalPersonId;
            account.RegistrationCount = buffAccount.RegistrationCount;
            account.Content = Content.Full;
            return account;
        }

        /// <summary>
        /// Закрывает лицевой счет
        /// </summary>
        /// <param name="accountId">Код лицевого счета</param>
        /// <param name="date">Дата смены</param>
        public string CloseAccount(long accountId, DateTime date)
        {
            // There is no try block, so database errors reach the caller instead of the error
            // dialog. Convert.ToString turns a null or DBNull scalar into an empty string and
            // returns any text from the procedure unchanged.
            NpgsqlCommand command = GetStoredProcCommand("public.close_account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddDate(date));
            return Convert.ToString(ExecuteScalar(command));
        }

        /// <summary>
        /// Содаёт лицевой счёт
        /// </summary>
        /// <param name="account"></param>
        /// <param name="accountPeriod"></param>
        /// <returns>Если получилось -  пустая строка, если нет - текст ошибки</returns>
        public string AddAccount(Account account, AccountPeriod accountPeriod)
        {
            // Account-level data (owner, address object id, imported number, person flag, note)
            // comes from the account, and the square figures, start date and document come from
            // the first period. The address object id goes through the AddAddress overload that
            // takes an id.
            NpgsqlCommand command = GetStoredProcCommand("public.addAccount");
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(account.PhysicalPersonId));
            command.Parameters.Add(SqlParameters.AddAddress(account.AddressObjectId));
            command.Parameters.Add(SqlParameters.AddImportedNumber(account.ImportedNumber));
            command.Parameters.Add(SqlParameters.AddSquare(accountPeriod.Square));
            command.Parameters.Add(SqlParameters.AddLivingSquare(accountPeriod.LivingSquare));
            command.Parameters.Add(SqlParameters.AddCornerroomSquare(accountPeriod.CornerRoomSquare));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(accountPeriod.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddIsPhysicalperson(account.IsPhysicalPerson));
            command.Parameters.Add(SqlParameters.AddNote(account.Note));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(accountPeriod.DocumentPeriod));
            try
            {
                // Convert.ToString gives "" for a null or DBNull scalar, which matches the
                // summary's empty-string-on-success contract. On an exception the error is shown
                // and its message is returned, so any non-empty result is treated as failure text.
                return Convert.ToString(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Получает ошибки связанные с невозможностью изменения собственника 
        /// </summary>
        /// <param name="accountId">id лицевого счета</param>
        /// <param name="dateChange">дата смены собственника</param>
        public IEnumerable<string> GetErrorsChangeAccountPersonPossible(long accountId, DateTime dateChange)
        {
            // Each row's errorText column becomes one string. By the summary, an empty sequence
            // means the owner change is allowed on that date. A failed query also returns an empty
            // list after showing the error, so a failure looks the same as "no errors" unless the
            // dialog is noticed.
            NpgsqlCommand command = GetStoredProcCommand("changeAccountPerson_possible");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddDate(dateChange));
            
            try
            {
                return GetObjectsFromDataReader(command, GetErrorsFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// The direct cast needs a text value in errorText; a NULL there throws
        /// InvalidCastException during the read. That lands in
        /// GetErrorsChangeAccountPersonPossible's catch and empties the whole result.
        /// </summary>
        private static string GetErrorsFromDataReader(IDataReader reader)
        {
            return (string)reader["errorText"];
        }

        /// <summary>
        /// Возвращает все записи базы, которые ссылаются на данное физ лицо
        /// </summary>
        public IEnumerable<Registration> GetRegistrationsByPhysicalPerson(PhysicalPerson person)
        {
            // Only the person's Id is sent, so the argument must not be null. Rows are mapped as
            // Registration objects, and a failure yields an empty list after the error is shown.
            NpgsqlCommand command = GetStoredProcCommand("GetRegistrationsByPhysicalPerson");
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(person.Id));

            try
            {
                return GetObjectsFromDataReader(command, Registration.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Registration>();
            }
        }

        /// <summary>
        /// Возвращает всех физ лиц зарегистрированных в лице же. счете
        /// </summary>
        /// <param name="accountId"></param>
        public IEnumerable<Registration> GetRegisteredPhysiscalPersons(long accountId)
        {
            // Same mapping as GetRegistrationsByPhysicalPerson but filtered by account id. An
            // empty list means either no registered persons or a failed query.
            NpgsqlCommand command = GetStoredProcCommand("getRegisteredPhysiscalPersons");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));

            try
            {
                return GetObjectsFromDataReader(command, Registration.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Registration>();
            }
        }

        #endregion

        #region Регистрация

        /// <summary>
        /// Получает тип регситрации для регистрации по id
        /// </summary>
        /// <param name="registrationTypeId">id типа регистрации</param>
        public RegistrationType GetRegistrationTypeById(long registrationTypeId)
        {
            // The first matching row is used, and an empty result or failure gives a blank
            // RegistrationType.
            NpgsqlCommand command = GetStoredProcCommand("GetRegistrationTypeById");
            command.Parameters.Add(SqlParameters.AddRegistrationTypeId(registrationTypeId));
            try
            {
                ReadOnlyCollection<RegistrationType> types = GetObjectsFromDataReader(command, RegistrationType.GetObjFromDataReader, true);
                return types.Count>0 ? types[0] : new RegistrationType();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new RegistrationType();
            }
        }

        /// <summary>
        /// Добавляет регистрацию
        /// </summary>
        /// <param name="registration">Регистрация</param>
        public DataTable AddRegistration(Registration registration)
        {
            // Sends the whole registration object plus its account id, person, type, dates, note
            // and document as separate parameters. The procedure's table is returned for the
            // caller to inspect. On failure an empty DataTable with no columns or rows is
            // returned, so callers reading named columns must check the row count first.
            NpgsqlCommand command = GetStoredProcCommand("public.AddRegistration");
            command.Parameters.Add(SqlParameters.AddRegistration(registration));
            command.Parameters.Add(SqlParameters.AddAccountId(registration.AccountId));
            command.Parameters.Add(SqlParameters.AddPhysicalPerson(registration.PhysicalPerson));
            command.Parameters.Add(SqlParameters.AddRegistrationType(registration.RegistrationType));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(registration.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(registration.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddNote(registration.Note));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(registration.DocumentPeriod));

            try
            {
                return ExecuteDataTable(command,null,true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Обновляет регистрацию
        /// </summary>
        /// <param name="registration">Регистрация</param>
        public DataTable UpdateRegistration(Registration registration)
        {
            // Only the id, end date, note, document and closing document are sent, so start date,
            // person and type cannot be changed through this call. The result handling matches
            // AddRegistration.
            NpgsqlCommand command = GetStoredProcCommand("public.UpdateRegistration");
            command.Parameters.Add(SqlParameters.AddRegistrationId(registration.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(registration.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddNote(registration.Note));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(registration.DocumentPeriod));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod4Close(registration.DocumentPeriod4Close));
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Закрывает регистрации указаного физ лица (с именем умершего), то есть закрывает ответ квартиросьемщика- т.е. прописка живых выписывается автоматически
        /// </summary>
        /// <param name="physicalPerson">Физ лицо</param>
        /// <param name="deathDate">Дата смерти</param>
        /// <param name="savedDocument">свидетельство о смерти</param>
        public DataTable CloseRegistration4Death(PhysicalPerson physicalPerson, DateTime deathDate, DocumentPeriod savedDocument)
        {
            // Registrations are closed by person rather than by a single registration. The death
            // date goes in as the date parameter, and the saved death certificate goes in as the
            // closing document.
            NpgsqlCommand command = GetStoredProcCommand("public.Close_Registration_4Death");
            command.Parameters.Add(SqlParameters.AddPhysicalPerson(physicalPerson));
            command.Parameters.Add(SqlParameters.AddDate(deathDate));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod4Close(savedDocument));
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }

        }

        /// <summary>
        /// Удаляет регистрацию
        /// </summary>
        /// <param name="registration">Регистрация</param>
        public string DeleteRegistration(Registration registration)
        {
            // Returns the procedure's text unchanged; a non-string scalar fails the cast and is
            // treated as a failure. On an exception the error is shown and its message is
            // returned, so a non-empty string signals a problem only by convention.
            NpgsqlCommand command = GetStoredProcCommand("public.DeleteRegistration");
            command.Parameters.Add(SqlParameters.AddId(registration.Id));

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Возвращает список всех типов регситрации для регистрации
        /// </summary>
        public IEnumerable<RegistrationType> GetRegistrationTypes()
        {
            // No parameters. The full type list is mapped by
            // RegistrationType.GetObjFromDataReader, and a failure gives an empty list.
            NpgsqlCommand command = GetStoredProcCommand("GetRegistrationTypes");

            try
            {
                return GetObjectsFromDataReader(command, RegistrationType.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<RegistrationType>();
            }
        }

        /// <summary>
        /// Сохранение регистрации
        /// </summary>
        public void SaveRegistration(Registration registration)
        {
            // The null check sits outside the try, so the ArgumentNullException reaches the caller
            // instead of being turned into an error dialog.
            if(registration == null)
                throw new ArgumentNullException("registration", "Registration object can't be null or empty.");

            NpgsqlCommand command = null;

            try
            {
                //Switch based on state
                switch (registration.State)
                {
                    // Only id, dates and note are sent for an edit, so person, type and version
                    // are left as the database has them.
                    case State.Modified:
                        command = GetStoredProcCommand("updateRegistration");
                        command.Parameters.Add(SqlParameters.AddRegistrationId( registration.Id));
                        command.Parameters.Add(SqlParameters.AddDatePeriodStart(registration.PeriodStartDate));
                        command.Parameters.Add(SqlParameters.AddDatePeriodEnd(registration.PeriodEndDate));
                        command.Parameters.Add(SqlParameters.AddNote(registration.Note));
                        // For an edited registration, the id is replaced with whatever the
                        // procedure returns. State is not reset here, unlike in the New branch.
                        registration.Id =(long) ExecuteScalar(command);
                        break;
                    case State.New:
                        // A new registration sends its dates, person, account, type and note plus
                        // a _version timestamp taken from the object.
                        command = GetStoredProcCommand("addRegistration");
                        command.Parameters.Add(SqlParameters.AddDatePeriodStart(registration.PeriodStartDate));
                        command.Parameters.Add(SqlParameters.AddDatePeriodEnd(registration.PeriodEndDate));
                        command.Parameters.Add(SqlParameters.AddPhysicalPerson(registration.PhysicalPerson));
                        command.Parameters.Add(SqlParameters.AddAccountId(registration.AccountId));
                        command.Parameters.Add(SqlParameters.AddRegistrationType(registration.RegistrationType));
                        command.Parameters.Add(SqlParameters.AddNote(registration.Note));
                        command.Parameters.Add(new NpgsqlParameter { ParameterName = "_version", NpgsqlDbType=NpgsqlDbType.Timestamp, Value = registration.Version});

                        // The unboxing cast needs a bigint scalar; any other type throws into the
                        // catch. State then stays New, so a later save tries to insert again.
                        registration.Id = (long)ExecuteScalar(command);
                        // Actual marks the new registration as saved, so a second save does nothing.
                        // States other than Modified and New are ignored.
                        registration.State = State.Actual;
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        #endregion

        #region Услуги

        /// <summary>
        /// Заполняет список услуг для лицевого счета
        /// </summary>
        /// <param name="account">Лицевой счет</param>
        public void FillAccountServiceDetailsForAccount(Account account)
        {
            // The account's service list is cleared first, and 0 is passed as the period id to
            // GetAccountServiceDetails. Each returned period is added to the account. Its Service
            // is collected only if List.Contains, using Service's own equality, finds no equal
            // entry yet. Services therefore keep the order in which they first appear. Example:
            // periods for services A, B, A give a Services list of A then B.
            account.ClearAccountServices();
            List<Service> services = new List<Service>();

            foreach (AccountServicePeriod accountServicePeriod in GetAccountServiceDetails(account.Id, 0L))
            {
                account.AddAccountService(accountServicePeriod);
                if (!services.Contains(accountServicePeriod.Service))
                    services.Add(accountServicePeriod.Service);
            }

            account.Services = services;
        }

        /// <summary>
        /// Обновляет период услуги
        /// </summary>
        /// <param name="accountServicePeriod">Период лицевого счета</param>
        public string UpdateAccountServicePeriod(AccountServicePeriod accountServicePeriod)
        {
            // QuotaType.Id is read while the parameters are built, before the try, so a period
            // without a quota type throws to the caller. The change comment is sent as the note,
            // and IsActive as the status.
            NpgsqlCommand command = GetStoredProcCommand("UpdateAccountServicePeriod");
            command.Parameters.Add(SqlParameters.AddAccountServicePeriodId(accountServicePeriod.Id));
            command.Parameters.Add(SqlParameters.AddStatus(accountServicePeriod.IsActive));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(accountServicePeriod.QuotaType.Id));
            command.Parameters.Add(SqlParameters.AddNote(accountServicePeriod.ChangeComment));

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // Besides the exception, the error display gets the equivalent SELECT call rebuilt
                // from the same four values, so the failing call can be rerun by hand. The method
                // then returns the fixed Russian word for error, which is non-empty and so reads
                // as a failure under the empty-means-success convention used by its neighbours.
                Informant.ShowError(ex, string.Empty, string.Empty, string.Format("Select * FROM public.UpdateAccountServicePeriod({0},'{1}'::boolean, {2}, '{3}'::text);",
                                                                                    accountServicePeriod.Id,
                                                                                    accountServicePeriod.IsActive,
                                                                                    accountServicePeriod.QuotaType.Id,
                                                                                    accountServicePeriod.ChangeComment));
                return "Ошибка";
            }
        }

        /// <summary>
        /// Delete Account Service Period.
        /// </summary>
        /// <param name="accountServicePeriodId">Remove to period Id</param>
        /// <returns>Если строковый параметр вернул пустоту - операция прошла удачно. Иначе - в строке вернется информация об причине ошибки.</returns>
        public string DeleteAccountServicePeriod(long accountServicePeriodId)
        {
            // Empty text from the procedure means success, per the summary. An exception shows the
            // error and returns its message, so any non-empty result should be shown as a reason.
            NpgsqlCommand command = GetStoredProcCommand("DeleteAccountServicePeriod");
            command.Parameters.Add(SqlParameters.AddAccountServicePeriodId(accountServicePeriodId));

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Delete Account Utility Period.
        /// </summary>
        /// <param name="accountUtility">Account utility period</param>
        /// <returns>Если строковый параметр вернул пустоту - операция прошла удачно. Иначе - в строке вернется информация об причине ошибки.</returns>
        public string DeleteAccountUtilityPeriod(AccountUtility accountUtility)
        {
            // The id goes in a raw bigint parameter named "_id". The handling matches
            // DeleteAccountServicePeriod: procedure text on success, exception message on failure.
            NpgsqlCommand command = GetStoredProcCommand("DeleteAccountUtilityPeriod");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountUtility.Id });

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Delete Account and insistent (First Period and First Acounts Service) in data base.
        /// </summary>
        /// <param name="accountId">Account Id.</param>
        public void DeleteAccount(long accountId)
        {
            // The scalar result is discarded. The caller learns of a failure only through the
            // error dialog, because the method returns nothing.
            NpgsqlCommand command = GetStoredProcCommand("DeleteAccount");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));

            try
            {
                ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Обновляет способ оплаты по выбывшему. При этом различается только код платежки, но существующие записи не перезаписываются, создаётся новый временной период.
        /// </summary>
        /// <param name="accountId">Лицевой счет</param>
        /// <param name="dateChange"> </param>
        /// <param name="socialPaymentWay"> </param>
        /// <returns>Если строковый параметр вернул пустоту - операция прошла удачно. Иначе - в строке вернется информация об причине ошибки.</returns>
        public string UpdateAccountSocialPaymentWay(long accountId, DateTime dateChange, long socialPaymentWay)
        {
            // The change date is sent with the Date type, so any time of day is not part of the
            // value the procedure receives. On an exception the error is shown and an empty string
            // is returned.
            NpgsqlCommand command = GetStoredProcCommand("updateaccountsocialpaymentway");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_datechange", NpgsqlDbType = NpgsqlDbType.Date, Value = dateChange });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_socialpaymentwayid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = socialPaymentWay });

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Получает историю периодов услуги для лицевого счета
        /// </summary>
        /// <param name="accountService">Услуга лицевого счета</param>
        public List<AuditPeriodHistory> GetPeriodHistoryAccountService(AccountServicePeriod accountService)
        {
            // The account id comes from the period's AccountFullNumber, which must be set, and the
            // Service object is passed whole to its helper. ToList copies the read-only result
            // into a List the caller may modify.
            NpgsqlCommand command = GetStoredProcCommand("audit.get_period_history_account_service");
            command.Parameters.Add(SqlParameters.AddAccountId(accountService.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddService(accountService.Service));
            try
            {
                return GetObjectsFromDataReader(command, AuditPeriodHistory.GetObjFromDataReader, true).ToList();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AuditPeriodHistory>();
            }
        }

        /// <summary>
        /// Получает историю периодов площади для лицевого счета
        /// </summary>
        /// <param name="accountFullNumber">Лицевой счет</param>
        public List<AuditPeriodHistory> GetPeriodHistoryAccountSquare(AccountFullNumber accountFullNumber)
        {
            // Filters the audit history by account id only, with no service group, and copies the
            // result into a modifiable List.
            NpgsqlCommand command = GetStoredProcCommand("audit.get_period_history_accountperiod");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            try
            {
                return GetObjectsFromDataReader(command, AuditPeriodHistory.GetObjFromDataReader, true).ToList();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AuditPeriodHistory>();
            }
        }

        /// <summary>
        /// Получает историю периодов параметров для адресного пространства
        /// </summary>
        /// <param name="address">Адресное пространство</param>
        public List<AuditPeriodHistory> GetPeriodHistoryAddressParameter(Address address)
        {
            // Same audit mapping as the two methods above, filtered by the address object. A
            // failure returns an empty List after showing the error.
            NpgsqlCommand command = GetStoredProcCommand("audit.get_period_history_address_parameter");
            command.Parameters.Add(SqlParameters.AddAddress(address));
            try
            {
                return GetObjectsFromDataReader(command, AuditPeriodHistory.GetObjFromDataReader, true).ToList();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AuditPeriodHistory>();
            }
        }

        /// <summary>
        /// Получает историю услуг и статусов для лицевого счета
        /// </summary>
        /// <param name="accountId">Лицевой счет</param>
        /// <param name="accountServicePeriodId">Период услуги</param>
        public IEnumerable<AccountServicePeriod> GetAccountServiceDetails(long accountId, long accountServicePeriodId)
        {
            // Both ids are always sent. FillAccountServiceDetailsForAccount passes 0 for the
            // period id, and how the procedure reads that value decides whether one period or the
            // whole history comes back.
            NpgsqlCommand command = GetStoredProcCommand("GetAccountServiceDetails");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddAccountServicePeriodId(accountServicePeriodId));

            try
            {
                return GetObjectsFromDataReader(command, AccountServicePeriod.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountServicePeriod>();
            }
        }

        /// <summary>
        /// Возвращает id услуг открытых для лицевого счета
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public List<long> GetServiceIdList4Account(long accountId)
        {
            // GetColumnFromDataReader reads column 0 of the result as long values, one per row. An
            // empty List stands for both "no open services" and a failed query.
            NpgsqlCommand command = GetStoredProcCommand("public.get_service_id_list_4account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            try
            {
                return GetColumnFromDataReader<long>(command, 0);
            }
            catch(Exception ex)
            {
                ShowError(ex);
                return new List<long>();
            }
        }
        #endregion

        /// <summary>
        /// Получает сводный отчет по лицевому счету и услуге за период
        /// </summary>
        /// <param name="account">Лицевой счет</param>
        /// <param name="service">Услуга</param>
        /// <param name="datastart">Дата начала</param>
        /// <param name="dataend">Дата окончания</param>
        public List<string> GetAggReport(Account account, Service service, DateTime datastart, DateTime dataend)
        {
            // A null account becomes the imported number "0", and a service with Id -1 becomes
            // service id 0. Example: no account and service -1 send ("0", 0, from, to). The
            // service itself must not be null, because its Id is read before the try.
            NpgsqlCommand command = GetStoredProcCommand("AggReportAllText");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "impnumber", NpgsqlDbType = NpgsqlDbType.Text, Value = (account == null ? "0" : account.ImportedNumber) });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "serviceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = (service.Id == -1 ? 0 : service.Id) });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "datefrom", NpgsqlDbType = NpgsqlDbType.Date, Value = datastart });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "dateto", NpgsqlDbType = NpgsqlDbType.Date, Value = dataend });
            // CommandTimeout is in seconds under ADO.NET, so 5000 lets the report run for about 83
            // minutes before the provider gives up.
            command.CommandTimeout = 5000;

            List<string> sList = new List<string>();

            try
            {
                // AddRange receives the whole read result, or nothing if the read throws. After a
                // failure the caller gets the empty list created above and an error dialog.
                sList.AddRange(GetObjectsFromDataReader(command, GetStringFromDataReader, true));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return sList;
        }

        /// <summary>
        /// Получает список услуг с их лицевыми счетами в зависимости от фильтра
        /// </summary>
        /// <param name="filtersGroup">Фильтр</param>
        public List<AccountServicePeriod> GetAccountServiceStatus(FiltersGroup filtersGroup, bool forAdd)
        {
            // Address, address group, service, status, heat region, physical-person filter,
            // counter presence and season-off flag are taken from the filter. The forAdd flag and
            // the filter date follow, in that order.
            NpgsqlCommand command = GetStoredProcCommand("public.get_account_service_byfilter");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));

            command.Parameters.Add(SqlParameters.AddService(filtersGroup.Service));
            command.Parameters.Add(SqlParameters.AddStatus(filtersGroup.ServiceStatus));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddCounterExist(filtersGroup.CounterExist));
            command.Parameters.Add(SqlParameters.AddSeasonOff(filtersGroup.IsSeasonOff));
            command.Parameters.Add(SqlParameters.AddIsForAdd(forAdd));
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));

            try
            {
                return GetObjectsFromDataReaderL(command, AccountServicePeriod.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountServicePeriod>();
            }
        }

        /// <summary>
        /// Расчет контр.суммы
        /// </summary>
        public int ControlSumm(string prefix, string number)
        {
            // Joins the prefix with the first seven characters of number, so number needs at least
            // seven characters; Substring sits outside the try and would otherwise throw to the
            // caller.
            string joinid = String.Format("{0}{1}", prefix, number.Substring(0, 7));

            int summ = 0;
            try
            {
                // Sums the first ten characters as single digits. Example: prefix "123" and number
                // "4567890" give "1234567890", summing 1+2+...+9+0 = 45. Characters past the tenth
                // are ignored.
                for (int j = 0; j < 10; j++)
                {
                    summ += Convert.ToInt32(joinid.Substring(j, 1));
                }
            }
            catch (Exception)
            {
                // A joined string shorter than ten characters makes Substring throw, and a
                // non-digit makes Convert.ToInt32 throw a FormatException. Either way the sum
                // becomes Int32.MinValue, which no real sum of digits can equal, so callers can
                // test for it.
                summ = Int32.MinValue;
            }

            return summ;
        }


        #region Scopes (Банковские выписки)


        /// <summary>
        /// Получиает Выписку по id
        /// </summary>
        /// <param name="scopeId">id  выписки</param>
        public Scope GetScopeById(long scopeId)
        {
            // Uses the same procedure as GetScopes but with a real id. The first row is returned,
            // and an empty result or a failure gives a blank Scope.
            NpgsqlCommand command = GetStoredProcCommand("bank.get_Scopes");
            command.Parameters.Add(SqlParameters.AddId(scopeId));
            try
            {
                ReadOnlyCollection<Scope> scopes = GetObjectsFromDataReader(command, Scope.GetObjFromDataReader, true);
                return scopes.Count>0 ? scopes[0] : new Scope();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new Scope();
            }
        }

        /// <summary>
        /// Возвращает список Scopes's
        /// </summary>
        public IEnumerable<Scope> GetScopes()
        {
            NpgsqlCommand command = GetStoredProcCommand("bank.get_Scopes");
            // Sends 0 as the id to the same procedure GetScopeById uses, and returns whatever list
            // it yields for that value.
            command.Parameters.Add(SqlParameters.AddId(0));
            
            try
            {
                return GetObjectsFromDataReader(command, Scope.GetObjFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Scope>();
            }
        }

        #endregion

        #region Olap

        /// <summary>
        /// Построить структуру оборотно-сальдовой ведомости
        /// </summary>
        /// <param name="accountId"></param>
        public void RebuildDebitStructure(long accountId)
        {
            // The parameter has no name, so it is matched to the procedure's argument by position.
            // ExecuteNonQuery's affected-row count is ignored, and a failure is only shown.
            NpgsqlCommand command = GetStoredProcCommand("olap.dsinit");
            command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountId });
            try
            {
                ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Построить структуру оборотно- сальдовой ведомости
        /// </summary>
        /// <param name="accountFullNumber"></param>
        public void UpdateDebitStructure(AccountFullNumber accountFullNumber)
        {
            // Account id and service group id both come from the AccountFullNumber. As in
            // RebuildDebitStructure, nothing is returned to tell the caller whether the update
            // ran.
            NpgsqlCommand command = GetStoredProcCommand("olap.dsupdate");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try
            {
                ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion

        #region Reports

        /// <summary>
        /// Returns the report procedure's raw table for the account. On failure an empty DataTable
        /// with no columns is returned after the error is shown.
        /// </summary>
        public DataTable GetActiveService4Account(long accountId)
        {
            NpgsqlCommand command = GetStoredProcCommand("reports.get_active_service4account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        #endregion

        #region Дополнительные параметры

        /// <summary>
        /// Список типов доп.параметров
        /// </summary>
        /// <returns></returns>
        public List<AccountAdditionalParameter> GetAccountAdditionalParameters()
        {
            // Loads the list of extra parameter types with no filter. An empty List is returned on
            // failure.
            NpgsqlCommand command = GetStoredProcCommand("public.get_account_additional_parameters");
            try
            {
                return GetObjectsFromDataReaderL(command, AccountAdditionalParameter.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountAdditionalParameter>();
            }
        }

        /// <summary>
        /// Список значений доп.параметров для счета
        /// </summary>
        /// <returns></returns>
        public List<AccountAdditionalValue> GetAccountAdditionalValues(AccountFullNumber accountFullNumber)
        {
            // Values are filtered by both the account id and the service group id of the full
            // number, so the same account under another service group yields a different set.
            NpgsqlCommand command = GetStoredProcCommand("public.get_account_additional_values");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try
            {
                return GetObjectsFromDataReaderL(command, AccountAdditionalValue.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountAdditionalValue>();
            }
        }

        #endregion

        #region Периоды форм собственности

        /// <summary>
        /// Список периодов форм собственности
        /// </summary>
        /// <param name="accountFullNumber"></param>
        public List<AccountOwnershipformPeriod> GetAccountOwnershipformPeriods(AccountFullNumber accountFullNumber)
        {
            // Only the account id is sent, not the service group, so ownership-form periods are
            // per account across all its service groups.
            NpgsqlCommand command = GetStoredProcCommand("public.get_account_ownershipform_period");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            try
            {
                return GetObjectsFromDataReaderL(command, AccountOwnershipformPeriod.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountOwnershipformPeriod>();
            }
        }

        /// <summary>
        /// Добавление периода формы собственности
        /// </summary>
        /// <param name="period"></param>
        public string AddAccountOwnershipformPeriod(AccountOwnershipformPeriod period)
        {
            // The period's Id is sent together with its form, account, dates, note and document,
            // and the procedure's text is returned. On an exception the error is shown and the
            // exception message is returned instead.
            NpgsqlCommand command = GetStoredProcCommand("public.add_account_ownershipform_period");
            command.Parameters.Add(SqlParameters.AddId(period.Id));
            command.Parameters.Add(SqlParameters.AddOwnershipForm(period.OwnershipForm));
            command.Parameters.Add(SqlParameters.AddAccountId(period.AccountId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(period.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(period.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddNote(period.Note));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(period.DocumentPeriod));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Удаление периода формы собственности
        /// </summary>
        /// <param name="period"></param>
        public string DeleteAccountOwnershipformPeriod(AccountOwnershipformPeriod period)
        {
            // Only the period's Id is sent. The procedure's text comes back unchanged, or the
            // exception message if the call fails.
            NpgsqlCommand command = GetStoredProcCommand("public.delete_account_ownershipform_period");
            command.Parameters.Add(SqlParameters.AddId(period.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        #endregion

        #region Дополнительные значения

        /// <summary>
        /// Добавление дополнительного параметра
        /// </summary>
        /// <param name="additionalValue"></param>
        public string AddAccountAdditionalValue(AccountAdditionalValue additionalValue)
        {
            // Nine parameters: the value's Id, its parameter type, the account and service group
            // from its full number, the dates, the value as text, the note and the document.
            // AccountFullNumber must be set, because it is read before the try.
            NpgsqlCommand command = GetStoredProcCommand("public.add_account_additional_value");
            command.Parameters.Add(SqlParameters.AddId(additionalValue.Id));
            command.Parameters.Add(SqlParameters.AddAccountAdditionalParameter(additionalValue.AccountAdditionalParameter));
            command.Parameters.Add(SqlParameters.AddAccountId(additionalValue.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(additionalValue.AccountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(additionalValue.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(additionalValue.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddValueText(additionalValue.Value));
            command.Parameters.Add(SqlParameters.AddNote(additionalValue.Note));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(additionalValue.DocumentPeriod));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Удаление дополнительного параметра
        /// </summary>
        /// <param name="additionalValue"></param>
        public string DeleteAccountAdditionalValue(AccountAdditionalValue additionalValue)
        {
            // Deletes by the value's Id alone. Result handling is the same as for the other
            // string-returning deletes in this class.
            NpgsqlCommand command = GetStoredProcCommand("public.delete_account_additional_value");
            command.Parameters.Add(SqlParameters.AddId(additionalValue.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        #endregion

        #region Объемы услуг

        /// <summary>
        /// Получение списка показаний объемов услуг для лс и услуги
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="serviceGroupId"></param>
        /// <returns></returns>
        public DataTable GetVolumeServiceList(long accountId, long serviceGroupId)
        {
            // The account and service group ids go in raw bigint parameters named to match the
            // procedure. The raw table comes back, or an empty DataTable after a failure.
            NpgsqlCommand command = GetStoredProcCommand("volume_services_by_account");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_account_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_service_group_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceGroupId });

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение объемов услуги для лица и услуги
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="serviceId"></param>
        /// <returns></returns>
        public IEnumerable<ServiceUsageVolume> GetServiceUsageVolumes(long accountId, long serviceId, long serviceGroupId)
        {
            // Sends account, service and service group ids. A failure gives an empty List after
            // the error is shown.
            NpgsqlCommand command = GetStoredProcCommand("get_service_usage_volumes");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_account_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_service_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_service_group_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceGroupId });

            try
            {
                return GetObjectsFromDataReaderList(command, ServiceUsageVolume.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<ServiceUsageVolume>();
            }
        }

        /// <summary>
        /// Все редактируемые  поля теперь  имеют  имя  _register. Для добавления  предка  и  тотала  по  его типу. 
        /// Предками  отсюда  могут  быть  объекты только с типами  ServiceGroup ,  GroupService ,  TypeVolumeService ,  единственные  сохраняющие  объемы, конкретно- Volume.
        /// </summary> 
        /// <param name="serviceUsageVolume"></param>
        /// <param name="transactionRegister">Установка  не 0, как  требует  только  после  тотала" "кипяток" "и  тем  не  менее  если 0 - первым  попадается  первый найденный  объект не Group с таким service_id" -  подход, вообще не проверен" 
        /// </param>
        /// <returns></returns>
        public ServiceUsageVolume AddServiceUsageVolume(ServiceUsageVolume serviceUsageVolume, long transactionRegister)
        {
            // The account, service, group, value, date and rate come from the volume, and the
            // transaction register id is passed separately. The first returned row becomes the
            // result. No row, or a failure, gives a blank ServiceUsageVolume, so the caller has to
            // tell a saved volume from a blank one by its fields.
            NpgsqlCommand command = GetStoredProcCommand("add_service_usage_volume");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_account_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceUsageVolume.AccountId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_service_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceUsageVolume.ServiceId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_service_group_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceUsageVolume.ServiceGroupId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_value", NpgsqlDbType = NpgsqlDbType.Numeric, Value = serviceUsageVolume.Value });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_date", NpgsqlDbType = NpgsqlDbType.Date, Value = serviceUsageVolume.Date });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_rate", NpgsqlDbType = NpgsqlDbType.Numeric, Value = serviceUsageVolume.Rate });
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegister));
            
            try
            {
                List<ServiceUsageVolume> volumes = GetObjectsFromDataReaderList(command, ServiceUsageVolume.GetObjFromDataReader);
                return volumes.Count > 0 ? volumes[0] : new ServiceUsageVolume();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new ServiceUsageVolume();
            }
        }

        /// <summary>
        /// Изменение показаний 
        /// Все редактируемые  поля теперь  имеют  имя  _register. Для добавления  предка  и  тотала  по  его типу. 
        /// Предками  отсюда  могут  быть  объекты только с типами  ServiceGroup ,  GroupService ,  TypeVolumeService ,  единственные  сохраняющие  объемы, конкретно- Volume.
        /// </summary> 
        /// <param name="serviceUsageVolume"></param>
        /// <param name="transactionRegister">Установка  не 0, как  требует  только  после  тотала" "кипяток" "и  тем  не  менее  если 0 - первым  попадается  первый найденный  объект не Group с таким service_id" -  подход, вообще не проверен" 
        /// </param>
        /// <returns></returns>
        public ServiceUsageVolume UpdateServiceUsageVolume(ServiceUsageVolume serviceUsageVolume, long transactionRegister)
        {
            // The volume's Id goes in as _service_register_id, and only value, date, rate and the
            // register id are sent. Account, service and group cannot change here. The result
            // handling matches AddServiceUsageVolume.
            NpgsqlCommand command = GetStoredProcCommand("update_service_usage_volume");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_service_register_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceUsageVolume.Id });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_value", NpgsqlDbType = NpgsqlDbType.Numeric, Value = serviceUsageVolume.Value });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_date", NpgsqlDbType = NpgsqlDbType.Date, Value = serviceUsageVolume.Date });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_rate", NpgsqlDbType = NpgsqlDbType.Numeric, Value = serviceUsageVolume.Rate });
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegister));

            try
            {
                List<ServiceUsageVolume> volumes = GetObjectsFromDataReaderList(command, ServiceUsageVolume.GetObjFromDataReader);
                return volumes.Count > 0 ? volumes[0] : new ServiceUsageVolume();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new ServiceUsageVolume();
            }
        }

        /// <summary>
        /// Удаление показаний. service_register_id всегда id ноды, объекта сервисного табла. у Группконтра тут id из tba_services_group
        /// </summary>
        /// <param name="serviceUsageVolume">Удаляемый либо нода сервисная Volume в дереве счета либо тотал. типа  </param>
        /// <returns></returns>
        public long DeleteServiceUsageVolume(ServiceUsageVolume serviceUsageVolume)
        {
            // An unnamed parameter, so it binds by position. The unboxing cast needs a bigint
            // scalar; anything else, including NULL, throws and yields 0 after the error dialog.
            NpgsqlCommand command = GetStoredProcCommand("delete_service_usage_volume");
            command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceUsageVolume.Id });
            try
            {
                return (long)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        #endregion


        #region Собственники

        //ApartmentOwner -> Данные о собственнике недвижимости
        //PhysicalperonGuardianship -> Данные об опекунах:
        //physicalperson опекает guard_to_physicalperson с даты ? начиная с event, покуда не указана guard_end_date
        //если event указано позже текущей даты, запись есть но она не действует пока не наступит event, по аналогии с end

        private ApartmentOwner CombineApartmentOwnerData(ApartmentOwner owner, IPhysicalPersonService ppService)
        {
            // Returns null when no person service is given or the person cannot be loaded; callers
            // drop such rows. Otherwise a new owner is built from the loaded PhysicalPerson, and
            // the own_* fields from the database row are copied onto it: ids, document period id,
            // dates and the share fraction.
            ApartmentOwner resultOwner = null;

            if (ppService != null)
            {
                PhysicalPerson physicalPerson = ppService.GetPhysicalPerson(owner.own_physicalperson_id);

                if (physicalPerson != null)
                {
                    resultOwner = new ApartmentOwner(physicalPerson)
                    {
                        own_id = owner.own_id,

                        own_physicalperson_id = owner.own_physicalperson_id,

                        own_account_id = owner.own_account_id,
                        own_document_period_id = owner.own_document_period_id,
                        own_start_date = owner.own_start_date,
                        own_end_date = owner.own_end_date,
                        own_numerator_property = owner.own_numerator_property,
                        own_denominator_property = owner.own_denominator_property
                    };
                }
            }

            return resultOwner;
        }

        private DocumentPeriod GetDocumentPeriod(IDocumentService dcService, ISettingService stService, long dcId)
        {
            // Fills in the full document type by its id and sets SavedFileName to the document's
            // full path under the settings folder for documents. A null document passes through
            // unchanged; callers that read it afterwards must handle that.
            DocumentPeriod dcPeriod = dcService.GetDocumentsById(dcId);

            if (dcPeriod != null)
            {
                dcPeriod.Type = dcService.GetDocumentType(dcPeriod.Type.Id);

                dcPeriod.SavedFileName = dcPeriod.GetFullFileName(stService.GetFolder4Documents);
            }
            return dcPeriod;
        }

        /// <summary>
        /// список собственников
        /// </summary>
        /// <param name="ownId">id - а записи владельца нчедвижимости</param>
        /// <param name="account">фильтр по лицевому счёту с именем соб-ка (Внимание! -если собственников ещё нет, то просто возвращает полностью заполн.сущность прописки в объекте Account)</param>
        /// <param name="physicalpersonId">фильтр по владельцу (вытащить все квартиры, собственник-ом которых является это лицо)</param>
        /// <param name="ppService">сервис для получения данных о стороне договора "владелец квартиры"</param>
        /// <param name="dcService">сервис для получения данных о докуменет ах об единоличной собственности</param>
        /// <param name="stService"></param>
        /// <returns></returns>
        public List<ApartmentOwner> ApartmentOwnersGet(long ownId, AccountFullNumber account, long physicalpersonId, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService)
        {
            // The wait cursor is set before the query and set back to default on both the success
            // and the catch path.
            Cursor.Current = Cursors.WaitCursor;

            List<ApartmentOwner> owners = new List<ApartmentOwner>();

            NpgsqlCommand command = GetStoredProcCommand("apartment_owner_get");
            command.Parameters.Add(SqlParameters.AddId(ownId));
            // A null account turns into -1 for the account filter; the other two filters use the
            // caller's values as given, so the wrappers below pass -1 for the filters they do not
            // use.
            command.Parameters.Add(SqlParameters.AddAccountId(account != null ? account.AccountId : -1L));
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));

            try
            {
                // The generic base mapper builds ApartmentOwner rows. They still lack person
                // details, which CombineApartmentOwnerData adds.
                ReadOnlyCollection<ApartmentOwner> result = GetObjectsFromDataReader<ApartmentOwner>(command, BasePrometheusService.GetBaseObjectFromDataReader<ApartmentOwner>, true);
                if (result != null && result.Count > 0)
                {
                    ApartmentOwner owner;
                    foreach (ApartmentOwner item in result)
                    {
                        owner = null;

                        owner = CombineApartmentOwnerData(item, ppService);

                        if (owner != null)
                        {
                            // If GetDocumentPeriod returns null, the next line throws, and the
                            // outer catch stops the loop. The owners collected before that point
                            // are still returned, after an error dialog. The document's heat
                            // region comes from the account filter, or is null when none was
                            // given.
                            owner.document_period = GetDocumentPeriod(dcService, stService, owner.own_document_period_id);
                            owner.document_period.HeatRegion = account != null ? account.HeatRegion : null;
                            owners.Add(owner);
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return owners;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="account"></param>
        /// <param name="ppService"></param>
        /// <param name="dcService"></param>
        /// <param name="stService"></param>
        /// <returns></returns>
        public List<ApartmentOwner> ApartmentOwnersGet (AccountFullNumber account, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService)
        {
            // Filters by account only, with -1 for the owner record and person filters.
            return this.ApartmentOwnersGet(-1, account, -1, ppService, dcService, stService);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ownId"></param>
        /// <param name="ppService"></param>
        /// <param name="dcService"></param>
        /// <param name="stService"></param>
        /// <returns></returns>
        public ApartmentOwner ApartmentOwnerGet(long ownId, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService)
        {
            // Filters by owner record id only, and returns the first match or null when nothing
            // comes back or the query fails.
            List<ApartmentOwner> owners = this.ApartmentOwnersGet(ownId, null, -1, ppService, dcService, stService);
            if (owners != null && owners.Count > 0)
                return owners[0];
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="physicalpersonId"></param>
        /// <param name="ppService"></param>
        /// <param name="dcService"></param>
        /// <param name="stService"></param>
        /// <returns></returns>
        public List<ApartmentOwner> ApartmentsGetByOwner(long physicalpersonId, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService)
        {
            // Filters by person only, listing the apartments where this person is an owner.
            return this.ApartmentOwnersGet(-1, null, physicalpersonId, ppService, dcService, stService);
        }

        /// <summary>
        /// Сохранение документа - заместо Apply требуемый для сервиса
        /// </summary>
        /// <param name="dcService">сервис для работы с документами</param>
        /// <param name="stService">сервис для работы с настройками</param>
        /// <param name="document">собственник объекта недвижимости</param>
        /// <returns></returns>
        public DocumentPeriod ApartmentOwnerDocumentApply(IDocumentService dcService, ISettingService stService, DocumentPeriod document)
        {
            // Returns null straight away when either service or the document is missing, so
            // callers must check for null in every case.
            DocumentPeriod result = null;

            if (dcService != null && stService != null && document != null)
            {
                DataTable resultTable = new DataTable();
                try
                {
                    resultTable = dcService.SaveDocument(document);
                    // Reads the new id from the first row's "id" column. An empty table makes
                    // Rows[0] throw, and the catch returns null after the error dialog.
                    long id = Convert.ToInt64(resultTable.Rows[0]["id"]);

                    // A negative id is the procedure's refusal; its "text_error" column is shown
                    // in a cancel message and null is returned.
                    if (id < 0L)
                    {
                        Informant.ShowCancel("Ошибка сохранения документа.", Convert.ToString(resultTable.Rows[0]["text_error"]));
                        return null;
                    }

                    // The document is reloaded by the new id. The heat region and type are cloned
                    // from the input, so the result does not share those objects with it. Both
                    // must be present on the input, or the null access ends in the catch.
                    result = dcService.GetDocumentsById(id);
                    result.HeatRegion = (HeatRegion)document.HeatRegion.Clone();
                    result.Type = (DocumentType)document.Type.Clone();
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                    return null;
                }

                if (resultTable.Rows.Count == 0)
                {
                    Informant.ShowCancel("Ошибка сохранения документа.", "Неустановленная ошибка!");
                    return null;
                }

                FileInfo source, destination;
                try
                {
                    // The file is copied from the input's SavedFileName to the full path the saved
                    // document would use under the document folder.
                    source = new FileInfo(document.SavedFileName);
                    destination = new FileInfo(result.GetFullFileName(stService.GetFolder4Documents));
                    // The comparison is an ordinal string comparison, so paths that differ only in
                    // letter case count as different and the copy still runs.
                    if (source.FullName != destination.FullName)
                    {
                        if (!destination.Directory.Exists)
                            destination.Directory.Create();

                        // The target folder is created if needed, and an existing file at the
                        // destination is overwritten because the overwrite flag is true.
                        source.CopyTo(destination.FullName, true);
                    }
                }
                catch (Exception exx)
                {
                    // The message lists the input's FilePath and the intended destination. The
                    // database record saved above stays in place; only the returned value becomes
                    // null.
                    Informant.ShowError(new PrometheusException(string.Format("{0}{1}Старый: '{2}'{1}Новый: '{3}'"
                        , exx.Message
                        , Environment.NewLine
                        , document.FilePath
                        , result.GetFullFileName(stService.GetFolder4Documents)
                        )));
                    //Присваиваем null Нету смысла продолжать если файл на диск запили ошибка
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// установка/нанесение записи о собственнике объекта недвижимости
        /// </summary>
        /// <param name="apartmentOwner">собственник объекта недвижимости</param>
        /// <param name="ppService">сервис для получения данных о стороне договора "владелец квартиры"</param>
        /// <param name="dcService">сервис для получения данных о стороне договора "владелец квартиры"</param>
        /// <param name="stService">сервис для получения данных о стороне договора "владелец квартиры"</param>
        /// <returns></returns>
        public ApartmentOwner ApartmentOwnerApply(ApartmentOwner apartmentOwner, IPhysicalPersonService ppService, IDocumentService dcService, ISettingService stService)
        {
            // The wait cursor is set first. Owner, document and heat region data are read from the
            // input while the parameters are built.
            Cursor.Current = Cursors.WaitCursor;

            ApartmentOwner owner = null;

            NpgsqlCommand command = GetStoredProcCommand("apartment_owner_apply");
            // The transaction is opened on the command's connection before it runs. It is
            // committed only when a row comes back and the owner could be combined with person
            // data. Every other path rolls it back.
            NpgsqlTransaction transaction = command.Connection.BeginTransaction(IsolationLevel.Snapshot);

            command.Parameters.Add(SqlParameters.AddId(apartmentOwner.own_id));

            // The owner's Id property, not own_physicalperson_id, is what goes in as the physical
            // person id.
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(apartmentOwner.Id));

            command.Parameters.Add(SqlParameters.AddAccountId(apartmentOwner.own_account_id));
            command.Parameters.Add(SqlParameters.AddDocumentPeriodId(apartmentOwner.own_document_period_id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(apartmentOwner.own_start_date));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(apartmentOwner.own_end_date));
            // Both parts of the share go through the same helper, so the procedure receives them
            // in this order: numerator first, then denominator.
            command.Parameters.Add(SqlParameters.AddNumberInt32(apartmentOwner.own_numerator_property));
            command.Parameters.Add(SqlParameters.AddNumberInt32(apartmentOwner.own_denominator_property));

            try
            {
                // Only the first returned row is used, taken through ToArray()[0].
                var buff = GetObjectsFromDataReader<ApartmentOwner>(command, BasePrometheusService.GetBaseObjectFromDataReader<ApartmentOwner>, true);
                if (buff != null && buff.Count > 0)
                {
                    owner = CombineApartmentOwnerData(buff.ToArray()[0], ppService);
                    if (owner != null)
                    {
                        owner.document_period = GetDocumentPeriod(dcService, stService, owner.own_document_period_id);
                        // The heat region is cloned from the input owner's document period, so the
                        // input must carry one. Otherwise the null access jumps to the catch,
                        // which rolls back.
                        owner.document_period.HeatRegion = (HeatRegion)apartmentOwner.document_period.HeatRegion.Clone();
                        transaction.Commit();
                    }
                    else
                    {
                        try
                        {
                            transaction.Rollback();
                        }
                        catch {}
                    }
                }
                else
                {
                    try
                    {
                        transaction.Rollback();
                    }
                    catch {}
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Errors from the rollback are swallowed so they do not hide the original
                // exception. The cursor is reset and the original error is shown, and null is
                // returned.
                try
                {
                    transaction.Rollback();
                }
                catch {}


                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return owner;
        }

        /// <summary>
        /// стереть запись о собственнике объекта недвижимости
        /// </summary>
        /// <param name="ownerId">id записи собственника объекта недвижимости</param>
        /// <returns></returns>
        public bool ApartmentOwnerDrop(long ownerId)
        {
            // The command runs through its own ExecuteScalar instead of the base helper. A null
            // scalar leaves false, and a non-boolean value fails the cast and is shown as an
            // error.
            bool result = false;

            Cursor.Current = Cursors.WaitCursor;

            NpgsqlCommand command = GetStoredProcCommand("apartment_owner_drop");
            command.Parameters.Add(SqlParameters.AddId(ownerId));

            try
            {
                var buff = command.ExecuteScalar();
                if (buff != null)
                    result = (bool)buff;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return result;
        }

        /// <summary>
        /// серверная проверка корректности введения собственников лицевого объекта недвижимости
        /// </summary>
        /// <param name="lOwners">список-массив записей пар физ.лица + его заштрихованная площадь /собственность/ квартиры</param> 
        /// <returns></returns>
        public string ApartmentOwnersVerifi(List<ApartmentOwnerSmall> lOwners)
        {
            // This fixed Russian failure text is returned whenever the call throws or yields a
            // null scalar; otherwise the server's own message replaces it.
            string result = "неудачная попытка выполнения проверки на сервере!";

            Cursor.Current = Cursors.WaitCursor;

            NpgsqlCommand command = GetStoredProcCommand("apartment_owners_verifi");
            // Each owner's Parsing string becomes one element of a varchar array, in list order,
            // so the server checks all the shares in a single call.
            command.Parameters.Add(new NpgsqlParameter("owners", NpgsqlDbType.Array | NpgsqlDbType.Varchar) { Value = lOwners.Select(item => item.Parsing).ToArray() });

            try
            {
                var buff = command.ExecuteScalar();
                if (buff != null)
                    result = (string)buff;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return result;
        }

        /// <summary>
        /// A missing end date is replaced by the current local time. The account and person filters
        /// default to -1, and the procedure's boolean answer is returned, with false after a
        /// failure.
        /// </summary>
        public bool ApartmentOwnerExists(DateTime startDate, DateTime? endDate, long accountId = -1, long physicalpersonId = -1)
        {
            bool result = false;

            Cursor.Current = Cursors.WaitCursor;

            NpgsqlCommand command = GetStoredProcCommand("apartment_owner_exists");
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(startDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(endDate.HasValue ? endDate.Value : DateTime.Now));

            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));

            try
            {
                var buff = command.ExecuteScalar();
                if (buff != null)
                    result = (bool)buff;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return result;
        }


        /// <summary>
        /// Loads the other party of the pair. If the queried person is the guardian, the ward is
        /// loaded; otherwise the guardian is. Example: queried 10 with guardian 10 and ward 20
        /// loads person 20; queried 10 with guardian 30 and ward 10 loads 30. Returns null without
        /// a person service or when the person is not found.
        /// </summary>
        private PhysicalpersonGuardianship CombinePhysicalpersonGuardianshipData(long physicalpersonId, PhysicalpersonGuardianship persona, IPhysicalPersonService ppService)
        {
            PhysicalpersonGuardianship resultPersona = null;

            if (ppService != null)
            { 
                PhysicalPerson physicalPerson = ppService.GetPhysicalPerson(physicalpersonId.Equals(persona.guard_physicalperson_id) ? persona.guard_to_physicalperson_id : persona.guard_physicalperson_id);

                if (physicalPerson != null)
                {
                    resultPersona = new PhysicalpersonGuardianship(physicalPerson)
                    {
                        guard_id = persona.guard_id,
                        guard_physicalperson_id = persona.guard_physicalperson_id,
                        guard_to_physicalperson_id = persona.guard_to_physicalperson_id,
                        guard_comment = persona.guard_comment,
                        guard_event_month = persona.guard_event_month,
                        guard_end_date = persona.guard_end_date
                    };
                }
            }

            return resultPersona;
        }
           

        /// <summary>
        /// список опекунов (и/или) список опекаемых
        /// </summary>
        /// <param name="physicalpersonId">id - а физ.лица(опекаемого лица)</param>
        /// <param name="ppService">сервис для получения данных о физ.лицах</param>
        /// <param name="actualyDay">дата на момент запроса (NULL)</param>
        /// <param name="onlyCustody">только действующие записи на данный момен</param>
        /// <returns></returns>
        public List<PhysicalpersonGuardianship> GuardianshipGet(long physicalpersonId, IPhysicalPersonService ppService, DateTime? actualyDay, bool onlyCustody = false)
        {
            // The wait cursor is set first and reset on both exit paths.
            Cursor.Current = Cursors.WaitCursor;

            List<PhysicalpersonGuardianship> guards = new List<PhysicalpersonGuardianship>();

            NpgsqlCommand command = GetStoredProcCommand("physicalperson_guardianship_get");
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));
            command.Parameters.Add(SqlParameters.AddBooleanValue(onlyCustody));
            // A missing date becomes the current local time, and the onlyCustody flag goes in
            // through the boolean helper.
            command.Parameters.Add(SqlParameters.AddDate(actualyDay.HasValue ? actualyDay.Value : DateTime.Now));

            try
            {
                ReadOnlyCollection<PhysicalpersonGuardianship> result = GetObjectsFromDataReader<PhysicalpersonGuardianship>(command, BasePrometheusService.GetBaseObjectFromDataReader<PhysicalpersonGuardianship>, true);
                if (result != null && result.Count > 0)
                {
                    PhysicalpersonGuardianship guard;
                    foreach (PhysicalpersonGuardianship physicalpersonGuardianship in result)
                    {
                        guard = null;

                        // Rows whose other party cannot be loaded are dropped, so the list can be
                        // shorter than the query result.
                        guard = CombinePhysicalpersonGuardianshipData(physicalpersonId, physicalpersonGuardianship, ppService);

                        if (guard != null)
                            guards.Add(guard);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return guards;
        }

        /// <summary>
        /// стереть запись об опеке или о доверительном управлении
        /// </summary>
        /// <param name="guardId">id записи об опеке или доверительном управлении</param>
        /// <returns></returns>
        public bool GuardianshipDrop(long guardId)
        {
            // The wait cursor is set first. Only a database NULL is skipped here, which leaves the
            // result false; any boolean scalar is returned as it is.
            bool result = false;

            Cursor.Current = Cursors.WaitCursor;

            NpgsqlCommand command = GetStoredProcCommand("physicalperson_guardianship_drop");
            command.Parameters.Add(SqlParameters.AddId(guardId));

            try
            {
                var buff = command.ExecuteScalar();
                if (buff != DBNull.Value)
                    result = (bool)buff;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return result;
        }

        /// <summary>
        /// установка/нанесение записи об опеке/доверительном управлении 
        /// </summary>
        /// <param name="physicalpersonId">id записи об физ.лице (опекаемый), относительно которого указана запись об опеке или доверительном управлении</param>
        /// <param name="guard">запись об опеке/доверительном управлении</param>
        /// <param name="ppService">сервис для получения данных о стороны договора имущественного найма/аренды</param>
        /// <param name="ok">удачно ли завершен процесс наведения позитива</param>
        /// <returns></returns>
        public PhysicalpersonGuardianship GuardianshipApply(long physicalpersonId, PhysicalpersonGuardianship guard, IPhysicalPersonService ppService, out bool ok)
        {
            // ok starts false and becomes true only when a row comes back and its other party
            // could be loaded.
            PhysicalpersonGuardianship result = null;
            ok = false;

            Cursor.Current = Cursors.WaitCursor;

            NpgsqlCommand command = GetStoredProcCommand("physicalperson_guardianship_apply");

            // Parameters go in a fixed order: id, event month, guardian, ward, end date, comment.
            // Both dates and both person ids use the same helpers, so swapping lines would swap
            // their meaning.
            command.Parameters.Add(SqlParameters.AddId(guard.guard_id));

            command.Parameters.Add(SqlParameters.AddDate(guard.guard_event_month));

            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(guard.guard_physicalperson_id));
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(guard.guard_to_physicalperson_id));

            command.Parameters.Add(SqlParameters.AddDate(guard.guard_end_date));

            command.Parameters.Add(SqlParameters.AddTextValue(guard.guard_comment));

            try
            {
                ReadOnlyCollection<PhysicalpersonGuardianship> buff = GetObjectsFromDataReader<PhysicalpersonGuardianship>(command, BasePrometheusService.GetBaseObjectFromDataReader<PhysicalpersonGuardianship>, true);
                if (buff != null && buff.Count > 0)
                {
                    result = CombinePhysicalpersonGuardianshipData(physicalpersonId, buff[0], ppService);
                    // The first returned row is combined relative to physicalpersonId. A null
                    // result therefore means the save may have run but the other party could not
                    // be loaded.
                    ok = result != null;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the raw ownership table for a person. useAll goes in through the boolean helper,
        /// and a failure returns an empty DataTable after the error dialog.
        /// </summary>
        public DataTable OwnershipsGet(long physicalpersonId, bool useAll = false)
        {
            NpgsqlCommand command = GetStoredProcCommand("physicalperson_ownerships_get");
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));
            command.Parameters.Add(SqlParameters.AddBooleanValue(useAll));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        #endregion
    }
}
