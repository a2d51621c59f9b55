/*
 * Reads and writes debit contracts, their plans, imported out-company account debits and collector
 * agency contract periods through stored procedures in the contract schema. Each method gets a
 * command from the inherited GetStoredProcCommand, adds parameters through the SqlParameters
 * helpers or a hand-built NpgsqlParameter, then runs it with a reader, scalar or data-table call
 * from the base class. Any exception inside the try block is passed to ShowError and replaced by a
 * fallback such as an empty list, a new object, an empty table, zero or the exception text. The
 * class keeps no fields of its own. GetCollectorAgencyContractPeriodList fills in the account
 * number that the later save and balance calls read from each period.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using Infrastructure.Interface.BusinessEntities;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.BusinessEntities.Exchange;
    using Infrastructure.Interface.Services;
    using Infrastructure.Interface.Services.Common;
    using Infrastructure.Library.Services.Constants;
    using Npgsql;
    using NpgsqlTypes;

    #endregion

    /// <summary>
    /// Parameter building happens before each try block, so a null argument or a null nested
    /// property there, such as AccountFullNumber or HeatRegion, throws straight to the caller
    /// instead of reaching ShowError.
    /// </summary>
    internal class DebitContractService : BasePrometheusService, IDebitContractService
    {
        #region Implementation of IDebitContractService

        public List<DebitContract> GetDebitContractsForAccount(
            AccountFullNumber accountFullNumber)
        {
            // The account id and service group id together identify the account whose debit
            // contracts are listed.
            var command = GetStoredProcCommand("contract.GetDebitContractsForAccount");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try
            {
                var items = GetObjectsFromDataReaderL(command, DebitContract.GetDebitContract);
                // Callers get a non-null list. If the reader helper returned null, reading Count
                // would throw, and the catch would return an empty list.
                return items.Count > 0 ? items : new List<DebitContract>();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<DebitContract>();
            }
        }

        /// <summary>
        /// Passes the filter's address, address group, month, heat region id and amount to the
        /// manual-close procedure and returns the procedure's text result.
        /// </summary>
        public string SaveDebitContractManualClose(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("contract.save_debit_contract_manual_close");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            // HeatRegion is dereferenced here, outside the try, so a filter with no heat region
            // throws to the caller.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion.Id));
            command.Parameters.Add(SqlParameters.AddAmount(filtersGroup.Amount));
            try
            {
                var res = ExecuteScalar(command);
                // A null scalar casts to a null string. A DBNull or non-string result makes the
                // cast throw, and the catch then returns that cast error's message.
                return (string) res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Success text and error text come back through the same string, so a caller
                // cannot tell them apart by type.
                return ex.Message;
            }
        }

        /// <summary>
        /// Saves one debit contract by sending every editable field to contract.save_debit_contract
        /// and returns the procedure's text result, or the exception message on failure.
        /// </summary>
        public string SaveDebitContract(DebitContract debitContract)
        {
            var command = GetStoredProcCommand("contract.save_debit_contract");
            command.Parameters.Add(SqlParameters.AddId(debitContract.Id));
            command.Parameters.Add(SqlParameters.AddAccountId(debitContract.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddAmount(debitContract.ContractAmount));
            command.Parameters.Add(SqlParameters.AddAmountPayment(debitContract.PrePayment));
            command.Parameters.Add(SqlParameters.AddNumberText(debitContract.Number));
            command.Parameters.Add(SqlParameters.AddCreateDate(debitContract.CreateDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(debitContract.PlanStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(debitContract.PlanEndDate));
            // The actual end date is built by hand as a Date-typed parameter, which sends only the
            // date part of the value.
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_factEndDate",
                                           NpgsqlDbType = NpgsqlDbType.Date,
                                           Value = debitContract.FactEndDate
                                       });
            command.Parameters.Add(SqlParameters.AddComment(debitContract.CreateComment));
            command.Parameters.Add(SqlParameters.AddCommentEnd(debitContract.FactEndComment));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(debitContract.AccountFullNumber.ServiceGroupId));
            // The first payment month is also sent as a Date-typed parameter, after the service
            // group id.
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_firstPaymentMonth",
                                           NpgsqlDbType = NpgsqlDbType.Date,
                                           Value = debitContract.FirstPaymentMonth
                                       });
            try
            {
                var res = ExecuteScalar(command);
                // The same string cast rule as the manual-close method applies: null passes
                // through, while any other non-string result ends up as an error message.
                return (string) res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Only the contract's Id is sent, so the other fields of the passed object are ignored.
        /// </summary>
        public string DeleteDebitContract(DebitContract debitContract)
        {
            var command = GetStoredProcCommand("contract.delete_debit_contract");
            command.Parameters.Add(SqlParameters.AddId(debitContract.Id));
            try
            {
                var res = ExecuteScalar(command);
                return (string) res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Loads the plan rows of one contract, keyed by the contract's Id alone.
        /// </summary>
        public List<DebitContractPlan> GetDebitContractPlans(DebitContract debitContract)
        {
            var command = GetStoredProcCommand("contract.GetDebitContractPlans");
            command.Parameters.Add(SqlParameters.AddDebitContractId(debitContract.Id));
            try
            {
                var items = GetObjectsFromDataReaderL(command, DebitContractPlan.GetDebitContractPlan);
                // An empty or failed read both yield an empty list.
                return items.Count > 0 ? items : new List<DebitContractPlan>();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<DebitContractPlan>();
            }
        }

        /// <summary>
        /// Saves one imported debit row, with its source file name and row index, and returns the
        /// row the procedure reads back.
        /// </summary>
        public OutCompanyAccountDebit SaveOutCompanyAccountDebit(OutCompanyAccountDebit outCompanyAccountDebit,
                                                                 HeatRegion currentHeatRegion)
        {
            var command = GetStoredProcCommand("contract.save_outcompany_account_debit");
            command.Parameters.Add(SqlParameters.AddId(outCompanyAccountDebit.Id));
            command.Parameters.Add(SqlParameters.AddCodeText(outCompanyAccountDebit.Code));
            command.Parameters.Add(SqlParameters.AddFio(outCompanyAccountDebit.Fio));
            command.Parameters.Add(SqlParameters.AddAddress(outCompanyAccountDebit.ImportedAddress));
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_debitSum",
                                           NpgsqlDbType = NpgsqlDbType.Numeric,
                                           Value = outCompanyAccountDebit.DebitSum
                                       });
            command.Parameters.Add(SqlParameters.AddAccountId(outCompanyAccountDebit.Fullnumber.AccountId));
            command.Parameters.Add(SqlParameters.AddDateMonth(outCompanyAccountDebit.TargetMonth));
            command.Parameters.Add(SqlParameters.AddFileName(outCompanyAccountDebit.FileName));
            command.Parameters.Add(SqlParameters.AddRowIndex(outCompanyAccountDebit.RowIndex));
            // This passes the heat region object itself, unlike the manual-close method, which
            // passes HeatRegion.Id.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(currentHeatRegion));
            try
            {
                // Only the first returned row is used. If no row comes back, or on failure, a
                // freshly constructed object is returned instead of null.
                var item = GetObjectsFromDataReader(command, OutCompanyAccountDebit.GetObjFromDataReader, true);
                return item.Count > 0 ? item[0] : new OutCompanyAccountDebit();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new OutCompanyAccountDebit();
            }
        }

        /// <summary>
        /// Lists the imported debit rows for one month and source file name.
        /// </summary>
        public List<OutCompanyAccountDebit> GetOutCompanyAccountDebits(DateTime month, string filename)
        {
            var command = GetStoredProcCommand("contract.Get_OutCompany_Account_Debit_by_File");
            command.Parameters.Add(SqlParameters.AddDateMonth(month));
            command.Parameters.Add(SqlParameters.AddFileName(filename));
            try
            {
                // The helper's result is returned as is, without the empty-list replacement used
                // by the contract methods. An empty list is substituted only when an exception
                // occurs.
                return GetObjectsFromDataReaderL(command, OutCompanyAccountDebit.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<OutCompanyAccountDebit>();
            }
        }

        /// <summary>
        /// Removes the imported debit rows for one month and file name.
        /// </summary>
        public void DeleteOutCompanyAccountDebit(DateTime dateMonth, string filename)
        {
            var command = GetStoredProcCommand("contract.delete_outcompany_account_debit");
            command.Parameters.Add(SqlParameters.AddDateMonth(dateMonth));
            command.Parameters.Add(SqlParameters.AddFileName(filename));
            try
            {
                // The scalar result is discarded, and a failure is shown only through ShowError,
                // so the caller gets no success or failure signal.
                ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Returns the imported file names as a DataTable whose columns come from the procedure.
        /// </summary>
        public DataTable GetOutCompanyAccountDebitFileNames()
        {
            var command = GetStoredProcCommand("contract.get_outcompany_account_debit_filenames");
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // On failure this table has no columns, so code that binds to named columns finds
                // none.
                return new DataTable();
            }
        }

        #endregion

        #region Implementation of ICollectorAgencyContractPeriod

        /// <summary>
        /// Loads an account's collector agency contract periods for one service group.
        /// </summary>
        public List<CollectorAgencyContractPeriod> GetCollectorAgencyContractPeriodList(
            AccountFullNumber accountFullNumber)
        {
            var command = GetStoredProcCommand("contract.Get_collector_agency_contract_period");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try
            {
                var items = GetObjectsFromDataReaderL(command,
                                                      CollectorAgencyContractPeriod.GetObjFromDataReader);
                // Each item receives the account number passed in.
                // SaveCollectorAgencyContractPeriod and both balance lookups read
                // AccountFullNumber from the period, so items loaded here are ready for those
                // calls.
                foreach (var item in items)
                {
                    item.AccountFullNumber = accountFullNumber;
                }
                return items;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<CollectorAgencyContractPeriod>();
            }
        }

        /// <summary>
        /// Sends the period's ids, account, service group, amount and note to the save procedure
        /// and returns its text result or the exception message.
        /// </summary>
        public string SaveCollectorAgencyContractPeriod(
            CollectorAgencyContractPeriod collectorAgencyContractPeriod)
        {
            var command = GetStoredProcCommand("contract.save_collector_agency_contract_period");
            command.Parameters.Add(SqlParameters.AddId(collectorAgencyContractPeriod.Id));
            command.Parameters.Add(SqlParameters.AddId(collectorAgencyContractPeriod.DocumentPeriod.Id));
            command.Parameters.Add(SqlParameters.AddAccountId(collectorAgencyContractPeriod.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(collectorAgencyContractPeriod.AccountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddAmount(collectorAgencyContractPeriod.Amount));
            command.Parameters.Add(SqlParameters.AddNote(collectorAgencyContractPeriod.Note));
            try
            {
                var res = ExecuteScalar(command);
                // The cast follows the same rule as the debit contract save: null passes through,
                // and any other non-string result becomes an error message.
                return (string)res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Deletes a period by its Id only.
        /// </summary>
        public string DeleteCollectorAgencyContractPeriod(CollectorAgencyContractPeriod collectorAgencyContractPeriod)
        {
            var command = GetStoredProcCommand("contract.delete_collector_agency_contract_period");
            command.Parameters.Add(SqlParameters.AddId(collectorAgencyContractPeriod.Id));
            try
            {
                var res = ExecuteScalar(command);
                return (string)res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Fills the period's amounts with the account's balance over its document period, using
        /// the same procedure as the overload below. The method returns nothing and changes the
        /// passed object.
        /// </summary>
        public void GetDsBalanceAccountid(CollectorAgencyContractPeriod collectorAgencyContractPeriod)
        {
            var command = GetStoredProcCommand("contract.get_ds_balance_account");
            command.Parameters.Add(SqlParameters.AddAccountId(collectorAgencyContractPeriod.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(collectorAgencyContractPeriod.AccountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(
                collectorAgencyContractPeriod.DocumentPeriod.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(
                collectorAgencyContractPeriod.DocumentPeriod.PeriodEndDate));
            try
            {
                // The chained assignment stores one value in both fields. A result of 1250.50 sets
                // Amount to 1250.50 and then AmountDebt to 1250.50.
                var res = ExecuteScalar(command);
                // Unboxing needs a boxed decimal. A DBNull or another numeric type throws, is
                // caught, and leaves both fields unchanged.
                collectorAgencyContractPeriod.AmountDebt = collectorAgencyContractPeriod.Amount = (decimal)res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Returns the account's balance for the given date range, using the same procedure and
        /// parameters as the overload above but with explicit dates.
        /// </summary>
        public decimal GetDsBalanceAccountid(AccountFullNumber accountFullNumber,
                                             DateTime periodStart, DateTime periodEnd)
        {
            var command = GetStoredProcCommand("contract.get_ds_balance_account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            try
            {
                var res = ExecuteScalar(command);
                // The scalar must be a boxed decimal. A DBNull or any other type makes this
                // unboxing throw, which leads to the fallback below.
                return (decimal)res;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // A failure returns 0, which the caller cannot tell apart from a real zero
                // balance.
                return 0;
            }
        }

        #endregion
    }
}
