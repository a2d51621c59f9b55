/*
 * Calls PostgreSQL stored procedures for several reports: debt-absence notices, a social-benefit
 * debt report, database version history, the 4gvs debtor forms, debtor inventories, and filter
 * groups (albums) with their retaliation entries. Each method gets a stored-procedure command from
 * GetStoredProcCommand and adds Npgsql parameters, either inline or through the SqlParameters
 * helpers. It then runs the command through ExecuteDataTable, ExecuteScalar, ExecuteNonQuery or a
 * reader-mapping helper. Most methods catch any exception, pass it to ShowError and return an
 * empty table, an empty list, zero or the exception text, so an empty result can mean either no
 * rows or a failure. The five filter-group and retaliation methods at the end have no catch, so
 * their exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ObjectModel = System.Collections.ObjectModel;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис для работы с отчетами
    /// </summary>
    partial class ReportService : BasePrometheusService, IReportService
    {
        /// <summary>
        /// Получить информацию о задолженности об отсутствии
        /// </summary>
        /// <param name="accountFullNumber"></param>
        /// <param name="sourceId"></param>
        /// <returns></returns>
        public DataTable GetInformationDebtAbsence(AccountFullNumber accountFullNumber, long sourceId)
        {
            // Reads the stored debt-absence notices for one account; only the AccountId part of
            // the full number is sent, and ServiceGroupId is ignored here.
            var command = GetStoredProcCommand("reports.get_information_account_debt_absence");
            // Parameter names must match the procedure's argument names exactly, because the
            // procedure is bound by name rather than by position.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_account_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountFullNumber.AccountId });
            command.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_source_id",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = sourceId
            });

            // The try wraps only the execution; an exception thrown while building the parameters,
            // such as a null accountFullNumber, is not caught here.
            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                // After the error is handed to ShowError, the caller gets an empty table with no
                // columns, so binding code must cope with a schema-less result.
                ShowError(ex);
                return new DataTable();
            }
        }
        /// <summary>
        /// Добавить информацию о задолженности об отсутвии
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="informationDate"></param>
        /// <param name="informationComment"></param>
        /// <param name="informationMaker"></param>
        /// <param name="informationNumber"></param>
        /// <param name="informationType"></param>
        /// <param name="sourceId"></param>
        public void AddInformationDebtAbsence(long accountId, DateTime informationDate, string informationComment,
            string informationMaker, string informationNumber, string informationType, long sourceId)
        {
            // Inserts one notice record; nothing is returned, so a caller that needs the new
            // notice must read it back with GetInformationDebtAbsence.
            var command = GetStoredProcCommand("reports.add_information_account_debt_absence");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_account_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountId });
            // The DateTime is sent as timestamptz, so its Kind affects how Npgsql converts it; a
            // Local or Unspecified value may be shifted or rejected depending on the driver
            // version's rules.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_information_date", NpgsqlDbType = NpgsqlDbType.TimestampTZ, Value = informationDate });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_information_comment", NpgsqlDbType = NpgsqlDbType.Text, Value = informationComment });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_information_maker", NpgsqlDbType = NpgsqlDbType.Text, Value = informationMaker });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_information_number", NpgsqlDbType = NpgsqlDbType.Text, Value = informationNumber });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_information_type", NpgsqlDbType = NpgsqlDbType.Text, Value = informationType });
            // The sourceId is also the key GetInformationAccountDebtAbsenceNextNumber takes, which
            // ties notice numbering to a source.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_source_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceId });

            try
            {
                // On failure the error is only passed to ShowError, and the method returns
                // normally, so the caller cannot tell whether the insert happened.
                ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Получить долг по взносам
        /// </summary>
        /// <param name="accountFullNumber"></param>
        /// <returns></returns>
        public decimal GetInformationAccountDebtAbsenceDebt(AccountFullNumber accountFullNumber)
        {
            // Unlike the notice methods above, this one sends both AccountId and ServiceGroupId,
            // through the shared SqlParameters helpers.
            var command = GetStoredProcCommand("reports.get_information_account_debt_absence_debt");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
           command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try
            {
                // Convert.ToDecimal returns 0 for a null scalar but throws on DBNull; that case
                // lands in the catch and also yields 0, the same value as a real zero debt.
                return Convert.ToDecimal(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Returning 0 on any error means a failed query reads as "no debt" to the caller.
                return 0;
            }
        }

        /// <summary>
        /// Получить типы информирования о задолейности об отсутствии
        /// </summary>
        /// <returns></returns>
        public DataTable GetInformationAccountDebtAbsenceTypes()
        {
            // Takes no parameters; it returns the list of notice types as a table, for example to
            // fill a selection list.
            var command = GetStoredProcCommand("reports.get_information_account_debt_absence_types");
            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получить следующий номер письма
        /// </summary>
        /// <param name="sourceId"></param>
        /// <returns></returns>
        public long GetInformationAccountDebtAbsenceNextNumber(long sourceId)
        {
            // Asks the database for the next notice number for the given source, so numbering is
            // decided server-side rather than computed in this class.
            var command = GetStoredProcCommand("reports.get_information_account_debt_absence_next_number");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_source_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceId });

            try
            {
                // Convert.ToInt64 on a null scalar gives 0; DBNull or a non-numeric value throws
                // and is turned into 0 by the catch.
                return Convert.ToInt64(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Zero is the failure value, so a caller should not use 0 as a real notice number.
                return 0;
            }
        }

        /// <summary>
        /// Получить получателя льгот с задолженностью в 3 года
        /// </summary>
        /// <param name="address"></param>
        /// <param name="heatRegion"></param>
        /// <param name="periodStart"></param>
        /// <param name="periodEnd"></param>
        /// <param name="minSumDebt"></param>
        /// <param name="monthCountForSocAnalyse"></param>
        /// <returns></returns>
        public DataTable GetSocialRecipientWith3YearDebt(string address, HeatRegion heatRegion, DateTime periodStart, DateTime periodEnd, decimal minSumDebt, int monthCountForSocAnalyse)
        {
            // The procedure name is mixed case; if it was created unquoted in PostgreSQL, it is
            // folded to lower case, so the spelling here has to resolve to the same routine.
            var command = GetStoredProcCommand("reports.Get_Social_Recipient_With_3Year_Debt");
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            // Both period bounds are sent as date, so any time-of-day part of periodStart and
            // periodEnd is dropped before the procedure sees them.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstart", NpgsqlDbType = NpgsqlDbType.Date, Value = periodStart });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodend", NpgsqlDbType = NpgsqlDbType.Date, Value = periodEnd });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_minsumdebt", NpgsqlDbType = NpgsqlDbType.Numeric, Value = minSumDebt });
            // minSumDebt is sent as numeric, so no precision is lost from the decimal;
            // monthCountForSocAnalyse goes as a 32-bit integer.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_monthcount_for_soc_analyse", NpgsqlDbType = NpgsqlDbType.Integer, Value = monthCountForSocAnalyse });

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получить весии базы данных
        /// </summary>
        /// <returns></returns>
        public DataTable GetDBVersions()
        {
            // Lists the recorded database versions; like the next method, it reads from the
            // version schema rather than reports.
            var command = GetStoredProcCommand("version.get_db_versions");

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получить версии базы данных
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <param name="fullHist"></param>
        /// <returns></returns>
        public DataTable GetDBVersionsHist(string dbVersion, Boolean fullHist)
        {
            // dbVersion selects a version, and fullHist switches the procedure between one
            // version's history and the full history.
            var command = GetStoredProcCommand("version.get_db_vers_hist");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_database_version", NpgsqlDbType = NpgsqlDbType.Text, Value = dbVersion });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_full_hist", NpgsqlDbType = NpgsqlDbType.Boolean, Value = fullHist });

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Сохранить форму 4 гвс для должников
        /// </summary>
        /// <param name="debtor4GvsParameter">Параметеры формы</param>
        /// <returns></returns>
        public DataTable SaveDebtor4gvs(Debtor4gvsParameter debtor4GvsParameter)
        {
            // Saves a new 4gvs form definition from the filter values in the parameter object and
            // returns whatever table the procedure produces.
            var command = GetStoredProcCommand("reports.save_debtor_4gvs");

            command.Parameters.Add(SqlParameters.AddAddress(debtor4GvsParameter.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(debtor4GvsParameter.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(debtor4GvsParameter.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(debtor4GvsParameter.HeatRegion));
            command.Parameters.Add(SqlParameters.AddMultiplier(debtor4GvsParameter.Multiplier));
            command.Parameters.Add(SqlParameters.AddDateShear(debtor4GvsParameter.DateShear));
            command.Parameters.Add(SqlParameters.AddExceptWithSignaturer(debtor4GvsParameter.ExceptWithSignature));
            // The acting user is taken from CurrentUser and not from the parameter object, so the
            // saved form always records the user logged in to this service.
            command.Parameters.Add(SqlParameters.AddCurrentUserName(CurrentUser.user_name));
            command.Parameters.Add(SqlParameters.AddService(debtor4GvsParameter.Service));
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(debtor4GvsParameter.MultiflatFilter));
            // A failed save shows the error and returns an empty table, the same as a save that
            // produced no rows.
            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получить форму 4 гвс для должников
        /// </summary>
        /// <param name="heatRegion">Регион</param>     
        /// <param name="month">Месяц</param>
        /// <returns>Форма 4 гвс должников</returns>
        public List<Debtor4gvsParameter> GetDebtor4gvsParameters(HeatRegion heatRegion, DateTime month)
        {
            // Lists the saved 4gvs forms for one region and month; their Id values are the keys
            // that the values, warning, delete and next-level calls below send.
            var command = GetStoredProcCommand("reports.get_debtor_4gvs_parameters");

            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            command.Parameters.Add(SqlParameters.AddDateMonth(month));

            try
            {
                // Each row is turned into a Debtor4gvsParameter by the mapping method handed to
                // GetObjectsFromDataReaderL.
                return GetObjectsFromDataReaderL(command, Debtor4gvsParameter.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // On error the list is empty rather than null, so callers can iterate it without a
                // null check.
                return new List<Debtor4gvsParameter>();
            }
        }

        /// <summary>
        /// Получить значение формы 4 гвс для должников
        /// </summary>
        /// <param name="debtor4GvsParameter">Параметеры формы</param>
        /// <param name="warningLevel">Уровень напоминания</param>
        /// <returns></returns>
        public DataTable GetDebtor4gvsValues(Debtor4gvsParameter debtor4GvsParameter, int warningLevel)
        {
            // Only the form's Id and the warning level are sent; the other fields of
            // debtor4GvsParameter are not used by this call.
            var command = GetStoredProcCommand("reports.get_debtor_4gvs_values");

            command.Parameters.Add(SqlParameters.AddId(debtor4GvsParameter.Id));
            // warningLevel picks which reminder stage the returned rows belong to.
            command.Parameters.Add(SqlParameters.AddWarningLevel(warningLevel));

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получить значения формы 4 гвс для напоминаний
        /// </summary>
        /// <param name="debtor4GvsParameter">Параметеры формы</param>
        /// <param name="warningLevel">Уровень напоминания</param>
        /// <returns></returns>
        public DataTable GetDebtor4gvsWarning(Debtor4gvsParameter debtor4GvsParameter, int warningLevel)
        {
            // Same inputs as GetDebtor4gvsValues, but it calls a separate warning procedure, so
            // the two can return different column sets.
            var command = GetStoredProcCommand("reports.get_debtor_4gvs_warning");

            command.Parameters.Add(SqlParameters.AddId(debtor4GvsParameter.Id));
            command.Parameters.Add(SqlParameters.AddWarningLevel(warningLevel));

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Удалить форму 4 гвс для должников
        /// </summary>
        /// <param name="debtor4GvsParameter">Параметени формы</param>
        /// <returns></returns>
        public string DeleteDebtor4gvsParameter(Debtor4gvsParameter debtor4GvsParameter)
        {
            // Deletes a saved 4gvs form by its Id and returns a text result from the procedure.
            var command = GetStoredProcCommand("reports.delete_debtor_4gvs_parameters");

            command.Parameters.Add(SqlParameters.AddId(debtor4GvsParameter.Id));
            // The only-new flag is always true here, so callers cannot ask this method for a
            // delete without that restriction.
            command.Parameters.Add(SqlParameters.AddIsOnlyNew(true));

            try
            {
                // The cast gives null if the procedure returns null, and throws if it returns
                // DBNull or a non-string; a throw is caught below.
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // On error the exception message is returned as the result string, so a caller
                // reading the result cannot tell a procedure message from a failure text.
                return ex.Message;
            }
        }

        /// <summary>
        /// Сохранить форму 4 гвс для должников с подписью
        /// </summary>
        /// <param name="debtor4GvsValue">Значения формы</param>
        /// <returns></returns>
        public string SaveDebtor4GvsValuesSignature(Debtor4gvsValue debtor4GvsValue)
        {
            // Sets or clears the signature flag on one saved value row, identified by
            // debtor4GvsValue.Id.
            var command = GetStoredProcCommand("reports.save_debtor_4gvs_values_signature");

            command.Parameters.Add(SqlParameters.AddId(debtor4GvsValue.Id));
            command.Parameters.Add(SqlParameters.AddIsSignature(debtor4GvsValue.Signature));
            // The signing user comes from CurrentUser, as in SaveDebtor4gvs.
            command.Parameters.Add(SqlParameters.AddCurrentUserName(CurrentUser.user_name));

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
        /// Сохранить форму 4 гвс для должников со следующим уровнем напоминания
        /// </summary>
        /// <param name="debtor4GvsParameter">Значения формы</param>
        /// <param name="newWarningLevel">Уровнем напоминания</param>
        /// <returns></returns>
        public string SaveDebtor4GvsValuesNextLevel(Debtor4gvsParameter debtor4GvsParameter, int newWarningLevel)
        {
            // Moves a saved form to newWarningLevel; the level passed is stored as given, and this
            // method does not compare it with the current level.
            var command = GetStoredProcCommand("reports.save_debtor_4gvs_values_next_level");

            command.Parameters.Add(SqlParameters.AddId(debtor4GvsParameter.Id));
            command.Parameters.Add(SqlParameters.AddWarningLevel(newWarningLevel));

            try
            {
                // As in the other string-returning methods, a failure returns the exception
                // message instead of the procedure's text.
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns the debtor inventory for a document period; isWriteOff is passed straight to the
        /// procedure as a flag.
        /// </summary>
        public DataTable GetDebtorInventory(DocumentPeriod documentPeriod, bool isWriteOff)
        {
            var command = GetStoredProcCommand("reports.get_debtor_inventory");

            command.Parameters.Add(SqlParameters.AddDocumentPeriod(documentPeriod));
            command.Parameters.Add(SqlParameters.AddIsWriteOff(isWriteOff));

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Calls the same procedure with the same four parameters as
        /// GetDebtorInventorys4SubsidyGroup but returns the raw table instead of mapped objects.
        /// </summary>
        public DataTable GetDebtorInventorys4SubsidyGroupteDataTable(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("reports.get_debtor_inventory_4subsidy_group");
            // The region is sent as a code through AddHeatRegionCode, unlike the methods above,
            // which send a region id through AddHeatRegionId.
            command.Parameters.Add(SqlParameters.AddHeatRegionCode(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));
            command.Parameters.Add(SqlParameters.AddIsActive(filtersGroup.IsActive));
            command.Parameters.Add(SqlParameters.AddIsNullOffbalance(filtersGroup.IsNullOffbalance));

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Uses the list helper GetObjectsFromDataReaderList, not GetObjectsFromDataReaderL as the
        /// other list methods do, and maps each row with
        /// AccountDebtorInventory.GetObjFromDataReader.
        /// </summary>
        public List<AccountDebtorInventory> GetDebtorInventorys4SubsidyGroup(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("reports.get_debtor_inventory_4subsidy_group");
            command.Parameters.Add(SqlParameters.AddHeatRegionCode(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));
            command.Parameters.Add(SqlParameters.AddIsActive(filtersGroup.IsActive));
            command.Parameters.Add(SqlParameters.AddIsNullOffbalance(filtersGroup.IsNullOffbalance));

            try
            {
                // Any exception during reading or mapping yields an empty list.
                return GetObjectsFromDataReaderList(command, AccountDebtorInventory.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AccountDebtorInventory>();
            }
        }

        /// <summary>
        /// Summary variant of the subsidy inventory; it takes the same four filter fields as the
        /// group and detail variants, and each calls its own procedure.
        /// </summary>
        public DataTable GetDebtorInventorys4Subsidy(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("reports.get_debtor_inventory_4subsidy");
            command.Parameters.Add(SqlParameters.AddHeatRegionCode(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));
            command.Parameters.Add(SqlParameters.AddIsActive(filtersGroup.IsActive));
            command.Parameters.Add(SqlParameters.AddIsNullOffbalance(filtersGroup.IsNullOffbalance));

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Detail variant; same parameters as the two methods above, different procedure, so the
        /// row shape depends on that procedure.
        /// </summary>
        public DataTable GetDebtorInventorys4SubsidyDetail(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("reports.get_debtor_inventory_4subsidy_detail");
            command.Parameters.Add(SqlParameters.AddHeatRegionCode(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));
            command.Parameters.Add(SqlParameters.AddIsActive(filtersGroup.IsActive));
            command.Parameters.Add(SqlParameters.AddIsNullOffbalance(filtersGroup.IsNullOffbalance));

            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// добавление в потомка у родителя
        /// </summary>
        /// <param name="retaliationForDebtor"></param>
        /// <returns>id создателя должника</returns>
        public string SaveRetaliation(RetaliationForDebtor retaliationForDebtor)
        {
            // Links one account and its debt amount to an existing filter group, whose id is taken
            // from RetaliationForDebtorQueryId.
            var command = GetStoredProcCommand("reports.save_retaliation_for_debtor");
            command.Parameters.Add(SqlParameters.AddFiltersGroupId(retaliationForDebtor.RetaliationForDebtorQueryId));
            command.Parameters.Add(SqlParameters.AddAccountId(retaliationForDebtor.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(retaliationForDebtor.AccountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddAmountDebt(retaliationForDebtor.AmountDebt));

            // Calls the command's own ExecuteScalar instead of the base helper, with no catch, so
            // database errors and a failed string cast reach the caller.
            return (string)command.ExecuteScalar();
        }

        /// <summary>
        /// Saves a filter group (album) from every filter field of filtersGroup and returns the new
        /// group's id.
        /// </summary>
        public Int64 SaveFiltersGroup(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("reports.save_filters_group");
            // Sends the whole list of account numbers in one parameter, so the procedure gets all
            // accounts in a single call.
            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            command.Parameters.Add(SqlParameters.AddReportName(filtersGroup.ReportTitleName));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMin(filtersGroup.DebtMonthCountMin));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMax(filtersGroup.DebtMonthCountMax));
            command.Parameters.Add(SqlParameters.AddDebitTypeList(filtersGroup.DebitTypeList));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(filtersGroup.IsIncludeLastCharge));
            command.Parameters.Add(SqlParameters.AddAccountsParam(filtersGroup.AccountsParam));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddTuning(filtersGroup.Tuning));           
            command.Parameters.Add(SqlParameters.AddFilterDebitContractStatus(filtersGroup.DebitContractStatus));
            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            // Here the user name comes from filtersGroup.UserName, not CurrentUser, so the caller
            // must fill it in.
            command.Parameters.Add(SqlParameters.AddCurrentUserName(filtersGroup.UserName));
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(filtersGroup.QuotaTypeId));
            command.Parameters.Add(SqlParameters.AddFunctionStructure(filtersGroup.FunctionStructure));
            //если создание альбома в реестра по должнику, передаем id должника
            command.Parameters.Add(SqlParameters.AddAccountId(filtersGroup.AccountFullNumber.AccountId));
            // AccountFullNumber is read without a null check, so filtersGroup.AccountFullNumber
            // must be set even when no single debtor is meant.
            command.Parameters.Add(SqlParameters.AddServiceGroupId(filtersGroup.AccountFullNumber.ServiceGroupId));
            // The scalar is unboxed to Int64 directly; a null or a non-bigint result throws, and
            // with no catch here the exception goes to the caller.
            return (Int64)command.ExecuteScalar();
        }

        /// <summary>
        /// удаление альбома
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public String DeleteFiltersGroup(FiltersGroup filtersGroup)
        {
            // Only FiltersGroupId is sent; the other fields of filtersGroup are ignored.
            var command = GetStoredProcCommand("reports.delete_filters_group");
            command.Parameters.Add(SqlParameters.AddFiltersGroupId(filtersGroup.FiltersGroupId));

            // The procedure's text result is returned as is; a DBNull result would make the cast
            // throw, with no catch.
            return (String)command.ExecuteScalar();
        }

        /// <summary>
        /// список альбомов
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public List<FiltersGroup> GetFiltersGroupList(FiltersGroup filtersGroup)
        {
            // FiltersGroupId and ReportTitleName are both sent, so the procedure can narrow the
            // list by group, by report name, or both.
            var command = GetStoredProcCommand("reports.get_filters_groups");
            command.Parameters.Add(SqlParameters.AddFiltersGroupId(filtersGroup.FiltersGroupId));
            command.Parameters.Add(SqlParameters.AddReportName(filtersGroup.ReportTitleName));

            // No catch here, unlike the earlier list methods, so reader or mapping errors are not
            // turned into an empty list.
            return GetObjectsFromDataReaderL(command, FiltersGroup.GetObjFromDataReader);
        }

        /// <summary>
        /// Reads the retaliation entries stored for one filter group, the counterpart of
        /// SaveRetaliation.
        /// </summary>
        public List<RetaliationForDebtor> GetRetaliationForDebtorList(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("reports.get_retaliation_for_debtor");
            command.Parameters.Add(SqlParameters.AddFiltersGroupId(filtersGroup.FiltersGroupId));

            // Each row is mapped by RetaliationForDebtor.GetObjFromDataReader, and any exception
            // goes straight to the caller.
            return GetObjectsFromDataReaderL(command, RetaliationForDebtor.GetObjFromDataReader);
        }
    }
}
