/*
 * Runs billing and reporting queries against stored procedures in the PostgreSQL reports schema
 * and returns the results as DataTables, lists, strings or decimals. Each method gets a command
 * from GetStoredProcCommand and attaches parameters, mostly through SqlParameters helpers fed from
 * a FiltersGroup. It then runs the command through an inherited helper: ExecuteDataTable,
 * ExecuteScalar, ExecuteString, GetCSV or GetObjectsFromDataReaderL. Only that execution sits
 * inside try: any exception there goes to ShowError and the method returns an empty value of its
 * type, so callers cannot tell a failed query from an empty one. Parameters are built before the
 * try, so a null FiltersGroup or HeatRegion throws to the caller instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    internal partial class ReportService : BasePrometheusService, IReportService
    {
        /// <summary>
        /// Returns the balance rows for one account and month. GetObjectsFromDataReaderL turns each
        /// reader row into a Balance through the Balance.GetObjFromDataReader delegate passed to
        /// it.
        /// </summary>
        public List<Balance> GetAccountBalance(long accountid, DateTime month)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.get_Account_Balance");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountId(accountid));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(month));
            try
            {
                return this.GetObjectsFromDataReaderL<Balance>(npgSqlCommand, new ConvertFromDataReader<Balance>(Balance.GetObjFromDataReader));
            }
            catch (Exception ex1)
            {
                // An empty list comes back both when the account has no balance rows and when the
                // query failed; only ShowError tells the two apart.
                this.ShowError(ex1);
                return new List<Balance>();
            }
        }

        /// <summary>
        /// Reads one named bill setting for a service group as a single scalar value, optionally
        /// tied to a period start.
        /// </summary>
        public string GetBillSetting(long serviceSroupId, string settingName, DateTime? periodStart = null)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_setting");
            npgSqlCommand.Parameters.Add(SqlParameters.AddServiceGroupId(serviceSroupId));
            // The setting name is bound inline as a varchar parameter named _settingname rather
            // than through a SqlParameters helper.
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_settingname",
                NpgsqlDbType = NpgsqlDbType.Varchar,
                Value = settingName
            });
            // The period start is attached only when supplied, so a call without periodStart sends
            // two parameters instead of three.
            if (periodStart.HasValue)
            {
                npgSqlCommand.Parameters.Add((NpgsqlParameter)SqlParameters.AddDatePeriodStart(periodStart));
            }
            try
            {
                // A null scalar passes through the cast as null, so callers can receive null as
                // well as string.Empty. A scalar of another type makes the cast throw, and the
                // catch turns that into string.Empty.
                return (string)this.ExecuteScalar(npgSqlCommand);
            }
            catch (Exception ex1)
            {
                this.ShowError(ex1);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the full receipt aggregation. Address, account numbers, month, grouping flag,
        /// heat region and FIO visibility come from filtersGroup. The include and exclude flags,
        /// the XML switch and the three debt values come from the arguments and are passed through
        /// unchanged.
        /// </summary>
        public DataTable GetBillReceiptFrom201105(FiltersGroup filtersGroup, bool isIncludeNull, bool isExclusionAddress, bool isExcludeWithoutChange, bool isXml, string debtaccount, decimal debtamount, int debtmonth)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_aggregation");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsIncludenull(isIncludeNull));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsExclusionAddress(isExclusionAddress));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsExcludeWithoutChange(isExcludeWithoutChange));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsXml(isXml));
            npgSqlCommand.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDebtAccount(debtaccount));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDebtAmount(debtamount));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDebtMonth(debtmonth));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsFioVisible(filtersGroup.IsFioVisible));
            try
            {
                // Passes null as the name argument, where the per-section bill methods below pass
                // names such as "getbill_account".
                return this.ExecuteDataTable(npgSqlCommand, null, true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Account section of the bill. Besides the common address, address group, account and
        /// month filters, it also sends the AccountStatus filter (through AddFilterClosed), the
        /// SendWay filter, FIO visibility and the three inclusion flags from the arguments.
        /// </summary>
        public DataTable GetBillAccountTable(FiltersGroup filtersGroup, bool isIncludeNull, bool isExclusionAddress, bool isExcludeWithoutChange)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_account");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsIncludenull(isIncludeNull));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsExclusionAddress(isExclusionAddress));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsExcludeWithoutChange(isExcludeWithoutChange));
            npgSqlCommand.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            npgSqlCommand.Parameters.Add(SqlParameters.AddFilterSendWay(filtersGroup.SendWay));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsFioVisible(filtersGroup.IsFioVisible));
            try
            {
                // The "getbill_account" name matches the procedure name without its schema prefix,
                // the pattern most section methods follow.
                return this.ExecuteDataTable(npgSqlCommand, "getbill_account", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Service section. It sends only the five filters shared by most bill-section methods:
        /// address, address group, account numbers, month and the service grouping flag.
        /// </summary>
        public DataTable GetBillServiceTable(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_service");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_service", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Same five filters as GetBillServiceTable, sent to the procedure that adds debt balance
        /// to the service section.
        /// </summary>
        public DataTable GetBillServiceWithDebtBalanceTable(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_service_with_debt_balance");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                // Passes the same "getbill_service" name as GetBillServiceTable and
                // GetBillService052020, although each of the three calls a different procedure.
                return this.ExecuteDataTable(npgSqlCommand, "getbill_service", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Variant of the service section that calls reports.getbill_service_052020 with the same
        /// five common filters.
        /// </summary>
        public DataTable GetBillService052020(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_service_052020");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_service", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Meter-section query (OPU) with the same five common filters, sent to
        /// reports.getbill_opu.
        /// </summary>
        public DataTable GetBillOpu(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_opu");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_opu", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Unlike GetBillOpu, this method and GetBillOpu201903 send no service grouping flag; only
        /// address, address group, account numbers and month reach the procedure.
        /// </summary>
        public DataTable GetBillOpu201902(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_opu_201902");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            try
            {
                // Reuses the "getbill_opu" name of GetBillOpu even though the procedure differs.
                return this.ExecuteDataTable(npgSqlCommand, "getbill_opu", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Same four filters as GetBillOpu201902, sent to reports.getbill_opu_201903.
        /// </summary>
        public DataTable GetBillOpu201903(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_opu_201903");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_opu", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Counter section with the five common filters, sent to reports.getbill_counter.
        /// </summary>
        public DataTable GetBillCounterTable(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_counter");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_counter", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Water counter variant. It takes the same filters as GetBillCounterTable but calls
        /// reports.getbill_counter_water.
        /// </summary>
        public DataTable GetBillCounterTableWater(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_counter_water");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                // Passes the "getbill_counter" name shared with GetBillCounterTable.
                return this.ExecuteDataTable(npgSqlCommand, "getbill_counter", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Recalculation section with the five common filters.
        /// </summary>
        public DataTable GetBillRecalculationTable(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_recalculation");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_recalculation", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Debt balance section with the five common filters; compare
        /// GetBillServiceWithDebtBalanceTable, which calls a different procedure.
        /// </summary>
        public DataTable GetBillDebtBalance(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_debt_balance");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            npgSqlCommand.Parameters.Add(SqlParameters.AddIsGroupingService(filtersGroup.IsGroupingService));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, "getbill_debt_balance", true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Lists bill settings for a start date and heat region, without a FiltersGroup.
        /// </summary>
        public DataTable GetBillSettingSource(DateTime dateStart, HeatRegion heatRegion)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbill_setting_source");
            // dateStart is wrapped in a nullable because AddDatePeriodStart takes one. Here a
            // value is always present, unlike the optional date in GetBillSetting.
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodStart(new DateTime?(dateStart)));
            npgSqlCommand.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, null, true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Receipt for one account at a given period. It calls a one-shot aggregation procedure
        /// whose parameters mirror the receipt aggregation, but it takes fixed flag values instead
        /// of a FiltersGroup and caller flags.
        /// </summary>
        public DataTable GetBillOneShotReceipt(string accountFullNumber, DateTime dateStart, HeatRegion heatRegion)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.getbilloneshot_aggregation");
            // The single account number becomes a one-element array, so "X" is sent as ["X"],
            // because the account-number helper takes a collection.
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(new[] { accountFullNumber }));
            // Address and company path are sent as empty strings rather than left out.
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(string.Empty));
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_companypath",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = string.Empty
            });
            // The period start is bound inline as a date parameter, not through AddDatePeriodStart
            // as in the other methods.
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_periodstart",
                NpgsqlDbType = NpgsqlDbType.Date,
                Value = dateStart
            });
            // The flags are fixed values: _iswithoutgroupmember and _isincludenull are true, while
            // _isexclusionaddress, _isexcludewithoutchange and _isxml are false. No argument
            // controls them, so changing them means editing these literals.
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_iswithoutgroupmember",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = true
            });
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_isincludenull",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = true
            });
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_isexclusionaddress",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = false
            });
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_isexcludewithoutchange",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = false
            });
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_isxml",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = false
            });
            // heatRegion.Id is read while the command is built, outside the try. A null heatRegion
            // therefore throws NullReferenceException to the caller instead of producing an empty
            // table.
            npgSqlCommand.Parameters.Add(new NpgsqlParameter()
            {
                ParameterName = "_heatregionid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = heatRegion.Id
            });
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, null, true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Takes explicit filter values instead of a FiltersGroup: account numbers, address,
        /// address group, a start and end date, and one base service id.
        /// </summary>
        public DataTable GetBillHouseHasNotGroupingRate(string[] accountFullNumbers, string address, string addressgroup, DateTime dateStart, DateTime dateEnd, long baseServiceId)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.GetBill_HouseHasNotGroupingRate");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountFullNumbers(accountFullNumbers));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(addressgroup));
            // Only the start date is wrapped as nullable; AddDatePeriodEnd takes dateEnd directly.
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodStart(new DateTime?(dateStart)));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodEnd(dateEnd));
            npgSqlCommand.Parameters.Add(SqlParameters.AddService(baseServiceId));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, null, true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Total charge for one account in a month. The account and service group are both taken
        /// from the AccountFullNumber, through its AccountId and ServiceGroupId.
        /// </summary>
        public decimal GetCharge4Account(AccountFullNumber accountFullNumber, DateTime month)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.get_charge4Account");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            npgSqlCommand.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDateMonth(month));
            try
            {
                // The unboxing cast needs a boxed decimal. A null or other-typed scalar throws,
                // and the catch turns that into zero, so a zero result can mean either no charge
                // or a failed query.
                return (decimal)this.ExecuteScalar(npgSqlCommand);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new decimal(0);
            }
        }

        /// <summary>
        /// Works over a period range rather than one month: PeriodStart and PeriodEnd, plus
        /// PhysicalFilter and HeatRegion from filtersGroup.
        /// </summary>
        public DataTable GetChargePayment4AccountServiceMonth(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.get_charge_payment4account_service_month");
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            npgSqlCommand.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // PeriodStart is wrapped as nullable to fit AddDatePeriodStart, while PeriodEnd goes
            // to AddDatePeriodEnd as is.
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodStart(new DateTime?(filtersGroup.PeriodStart)));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            npgSqlCommand.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            npgSqlCommand.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand, null, true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// GetTrialBalance and GetTrialBalanceCSV both build their command through
        /// GetTrialBalanceCommand. The table and CSV outputs therefore get the same parameters, and
        /// a change there affects both.
        /// </summary>
        public DataTable GetTrialBalance(FiltersGroup filtersGroup, bool showOffBalance, bool exceptAccountWithoutMovedBalance)
        {
            NpgsqlCommand trialBalanceCommand = this.GetTrialBalanceCommand(filtersGroup, showOffBalance, exceptAccountWithoutMovedBalance);
            try
            {
                return this.ExecuteDataTable(trialBalanceCommand, null, true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Calls a procedure with no parameters; ExecuteString gathers the result as a list of
        /// strings.
        /// </summary>
        public List<string> GetUsersList4Operations()
        {
            NpgsqlCommand npgSqlCommand = this.GetStoredProcCommand("reports.get_users_list_4operations");
            try
            {
                return this.ExecuteString(npgSqlCommand);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new List<string>();
            }
        }

        public DataTable GetUsersOperations(FiltersGroup filtersGroup)
        {
            return new DataTable();
        }


        /// <summary>
        /// Serves two reports. When ReportType equals Reports.GetUsersOperations it calls
        /// reports.Get_Users_Operations; any other value falls through to
        /// reports.Get_Users_Operations_Aggregate.
        /// </summary>
        public DataTable GetUsersOperationsAggregate(FiltersGroup filtersGroup)
        {
            NpgsqlCommand npgSqlCommand;
            if (filtersGroup.ReportType == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.GetUsersOperations)
                npgSqlCommand = this.GetStoredProcCommand("reports.Get_Users_Operations");
            else
                npgSqlCommand = this.GetStoredProcCommand("reports.Get_Users_Operations_Aggregate");
            // Both procedures receive the same three parameters: period start, period end and user
            // name from filtersGroup.
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodStart(new DateTime?(filtersGroup.PeriodStart)));
            npgSqlCommand.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            npgSqlCommand.Parameters.Add(SqlParameters.AddUserName(filtersGroup.UserName));
            try
            {
                return this.ExecuteDataTable(npgSqlCommand,null,true);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }
        /// <summary>
        /// CSV form of GetTrialBalance. GetCSV returns the rows as a list of strings, and a failure
        /// gives an empty list after ShowError.
        /// </summary>
        public List<string> GetTrialBalanceCSV(FiltersGroup filtersGroup, bool showOffBalance, bool exceptAccountWithoutMovedBalance)
        {
            NpgsqlCommand trialBalanceCommand = this.GetTrialBalanceCommand(filtersGroup, showOffBalance, exceptAccountWithoutMovedBalance);
            try
            {
                return this.GetCSV(trialBalanceCommand);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new List<string>();
            }
        }
    }
}
