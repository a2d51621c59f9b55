/*
 * Runs stored functions in the reports schema of a PostgreSQL database and returns their results
 * as DataTables or typed lists for billing reports. Each public method chooses a function name,
 * sometimes from a report-type string, and adds parameters built by the SqlParameters helpers from
 * a FiltersGroup or from explicit arguments. It then runs the command through the base class's
 * ExecuteDataTable or reader helpers. Exceptions thrown during execution go to ShowError and are
 * replaced by an empty table or list, so callers get an empty result instead of an exception.
 * GetDebtorAggregate relies on GetCommandByReportType to pick its function, then checks
 * CommandText to decide which optional parameters to add.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    internal partial class ReportService : BasePrometheusService, IReportService
    {
        /// <summary>
        /// The command starts as the reason variant, so a reportType matching none of the three
        /// constants, null included, still runs the reason grouping. The explicit
        /// GroupByRecalculationReason branch yields that same function.
        /// </summary>
        public DataTable GetRegisterRecalculation(FiltersGroup filtersGroup, string reportType)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getregisterrecalculation_reason");
            
            if (reportType == Filters.GroupByAccount)
            {
                command = this.GetStoredProcCommand("reports.getregisterrecalculation_account");
            }
            else if (reportType == Filters.GroupByRecalculationReason)
            {
                command = this.GetStoredProcCommand("reports.getregisterrecalculation_reason");
            }
            else if (reportType == Filters.registerrecalculation_culpable)
            {
                command = this.GetStoredProcCommand("reports.getregisterrecalculation_culpable");
            }

            // The same seven parameters are added whichever of the three functions was chosen, so
            // each variant must accept exactly this set.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddService(filtersGroup.Service));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            // Only execution is inside the try. Command creation and parameter building above run
            // unguarded, so an exception there still reaches the caller.
            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                // A failed query gives a new DataTable with no columns and no rows. Callers that
                // read columns by name must allow for that shape.
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// The source id is passed through the heat-region helper, so the function receives it as
        /// its heat-region argument. The address and period start go in the same way as in the
        /// other exports.
        /// </summary>
        public DataTable GetSzaExport(long sourceId, string address, DateTime periodStartDate, bool isOnlyNew)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_Sza_Export");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStartDate));
            command.Parameters.Add(SqlParameters.AddIsOnlyNew(isOnlyNew));
            
            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Unlike the other parameters, the collapse flag has no SqlParameters helper and is built
        /// inline with the name _collapsAddress and a Boolean type.
        /// </summary>
        public DataTable GetSzsExport(
            long sourceId, string address, string addressGroup, DateTime periodStartDate, bool collapsAddress)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_Szs_Export");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStartDate));
            command.Parameters.Add(new NpgsqlParameter("_collapsAddress", NpgsqlTypes.NpgsqlDbType.Boolean) { Value = collapsAddress });

            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Takes the same arguments and builds the same parameter list as GetSzsExport. It differs
        /// only in the recalculation function it calls.
        /// </summary>
        public DataTable GetSzsExportRecalculation(
            long sourceId, string address, string addressGroup, DateTime periodStartDate, bool collapsAddress)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_Szs_Export_recalculation");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStartDate));
            command.Parameters.Add(new NpgsqlParameter("_collapsAddress", NpgsqlTypes.NpgsqlDbType.Boolean) { Value = collapsAddress });

            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Реестры размера начислений по лицевым счетам 
        /// </summary>
        public DataTable GetDebitTypeFromMbByAccount(FiltersGroup filtersGroup)
        {
            // Filters by a single month through AddDateMonth rather than a period start and end,
            // and adds the government and multi-flat filters that the recalculation registers do
            // not send.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.Get_DebitType_From_Mb_ByAccount");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));


            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// The function defaults to get_debtor_employees and switches to one of two comparative
        /// variants for DebtorEmployeesAgr and DebtorEmployeesAgrAddress.
        /// </summary>
        public DataTable GetDebitEmployees(FiltersGroup filtersGroup)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_debtor_employees");
            if (filtersGroup.ReportType == Reports.DebtorEmployeesAgr)
            {
                command = this.GetStoredProcCommand("reports.get_debtor_employees_comparative_agr");
            }
            else if (filtersGroup.ReportType == Reports.DebtorEmployeesAgrAddress)
            {
                command = this.GetStoredProcCommand("reports.get_debtor_employees_comparative");
            }

            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMin(filtersGroup.DebtMonthCountMin));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMax(filtersGroup.DebtMonthCountMax));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(filtersGroup.IsIncludeLastCharge));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            // This check tests ReportType, not the function chosen above. A ReportType equal to
            // none of the three constants still runs get_debtor_employees but receives the six
            // comparative parameters as well.
            if (filtersGroup.ReportType != Reports.DebtorEmployees)
            {
                // The numbering is shifted: the first comparison slot takes the group's
                // second-numbered fields (DateComparative2, PeriodStart2, PeriodEnd2) and the
                // second slot takes the third-numbered ones. For example, a second comparison date
                // set in FiltersGroup.DateComparative3 arrives as the DateComparative2 parameter.
                command.Parameters.Add(SqlParameters.AddDateComparative1(filtersGroup.DateComparative2));
                command.Parameters.Add(SqlParameters.AddDatePeriodStart2(filtersGroup.PeriodStart2));
                command.Parameters.Add(SqlParameters.AddDatePeriodEnd2(filtersGroup.PeriodEnd2));
                command.Parameters.Add(SqlParameters.AddDateComparative2(filtersGroup.DateComparative3));
                command.Parameters.Add(SqlParameters.AddDatePeriodStart3(filtersGroup.PeriodStart3));
                command.Parameters.Add(SqlParameters.AddDatePeriodEnd3(filtersGroup.PeriodEnd3));
            }

            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Maps a report-type string to a debtor function, checking in order: GroupByDebtorType
        /// gives bytype, GroupNothing gives byaccount, the warning form names give
        /// getdebtor_warning, and DeptWarningsByHouse gives the by-house function. Every other
        /// value, null included, falls back to bytype.
        /// </summary>
        public NpgsqlCommand GetCommandByReportType(string reportType)
        {
            if (reportType == Filters.GroupByDebtorType)
            {
                return this.GetStoredProcCommand("reports.getdebtor_bytype");
            }

            if (reportType == Filters.GroupNothing)
            {
                return this.GetStoredProcCommand("reports.getdebtor_byaccount");
            }

            // String == is an exact, case-sensitive comparison against these eleven names. A new
            // warning form must be added here, or it falls through to getdebtor_bytype and
            // GetDebtorAggregate then sends it the bytype parameter set.
            if (reportType == "getdebtor_warning" || reportType == "DeptWarnings" || reportType == "DeptWarningsTuning" || reportType == "DeptWarnings4NewYear" || reportType == "DeptWarningNotice1Month" || reportType == "DeptWarningNotice2Month" || reportType == "DeptWarningNotice3Month" || reportType == "DeptWarningsDebtNotice" || reportType == "DeptWarnings4WriteOffPenalty" || reportType == "DeptWarningsDebtNoticeUrgently1page" || reportType == "DeptWarningsDebtNoticeUrgently2page")
            {
                return this.GetStoredProcCommand("reports.getdebtor_warning");
            }

            if (reportType == "DeptWarningsByHouse")
            {
                return this.GetStoredProcCommand("reports.getdebtor_warning_by_house");
            }

            // Shares its result with the GroupByDebtorType branch, so unknown report types behave
            // like a by-type debtor report.
            return this.GetStoredProcCommand("reports.getdebtor_bytype");
        }

        /// <summary>
        /// The month, year and aggregate base-type methods send an identical parameter list and
        /// differ only in the function they call.
        /// </summary>
        public DataTable GetDebitBaseTypeMonth(FiltersGroup filtersGroup)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getdebtor_base_type_month");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));
            command.Parameters.Add(SqlParameters.AddWithOffBalance(filtersGroup.WithOffBalance));
            // The company object type is CompanyObjectType.BoilerId only when ReportGroupType
            // equals GroupByBoiler. Any other grouping sends a CompanyObjectType built from -1.
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(new CompanyObjectType(filtersGroup.ReportGroupType == Filters.GroupByBoiler ? CompanyObjectType.BoilerId : -1)));

            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Despite the yearly function, the period is still passed through AddDateMonth from
        /// filtersGroup.Month, the same as in the monthly method.
        /// </summary>
        public DataTable GetDebitBaseTypeYear(FiltersGroup filtersGroup)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getdebtor_base_type_Year");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));
            command.Parameters.Add(SqlParameters.AddWithOffBalance(filtersGroup.WithOffBalance));
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(new CompanyObjectType(filtersGroup.ReportGroupType == Filters.GroupByBoiler ? CompanyObjectType.BoilerId : -1)));

            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Same parameters as the monthly and yearly base-type methods, with the aggregate
        /// function.
        /// </summary>
        public DataTable GetDebitBaseTypeAggregate(FiltersGroup filtersGroup)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getdebtor_base_type_aggregate");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));
            command.Parameters.Add(SqlParameters.AddWithOffBalance(filtersGroup.WithOffBalance));
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(new CompanyObjectType(filtersGroup.ReportGroupType == Filters.GroupByBoiler ? CompanyObjectType.BoilerId : -1)));

            try
            {
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// The out value is set to empty before any parameter is added. The caller therefore always
        /// gets a defined string, even when execution fails and an empty table comes back.
        /// </summary>
        public DataTable GetDebtorStructureAggregateByMonth(FiltersGroup filtersGroup, out string functionStructure)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_debtor_structure_aggregate_by_month");
            functionStructure = string.Empty;
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));
            // The only method here that sends a service list together with a point date and a
            // period range.
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));

            try
            {
                // The function structure is read before execution inside the same try. If reading
                // it throws, the query never runs and the out value stays empty. If only execution
                // throws, the structure text is kept while the returned table is empty.
                functionStructure = this.GetNpgsqlFunctionStructure(command);
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Takes no parameters and returns the function's rows as strings through ExecuteString. On
        /// failure it returns an empty list.
        /// </summary>
        public List<string> GetSubsidyFiles()
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_subsidy_files");

            try
            {
                return this.ExecuteString(command);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new List<string>();
            }
        }

        public List<AccountFullNumber> GetSubsidyFileFullnumbers(string fileName)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_subsidy_file_fullnumbers");
            command.Parameters.Add(SqlParameters.AddFileName(fileName));
            try
            {
                // Passes AccountFullNumber.GetObjFromDataReader as the mapping delegate, so each
                // row the function returns becomes one AccountFullNumber in the list.
                return this.GetObjectsFromDataReaderL(command, AccountFullNumber.GetObjFromDataReader);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new List<AccountFullNumber>();
            }
        }
        /// <summary>
        /// The parameter list depends on which function GetCommandByReportType chose. For
        /// "DeptWarnings" (getdebtor_warning), the debit type list, accounts parameter and tuning
        /// are added but not off-balance. For "DeptWarningsByHouse", only the debit type list of
        /// those four is added. For bytype or byaccount, tuning and off-balance are added but
        /// neither list parameter.
        /// </summary>
        public DataTable GetDebtorAggregate(FiltersGroup filtersGroup, out string functionStructure)
        {
            // The CommandText checks below use the same literal names that GetCommandByReportType
            // passes to GetStoredProcCommand. Renaming a function in one place without the other
            // changes which parameters are sent.
            NpgsqlCommand command = this.GetCommandByReportType(filtersGroup.ReportType);
            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));

            // Both warning functions take the debit type list, and it is placed between the
            // address group and the debt bounds in the parameter list.
            if (command.CommandText == "reports.getdebtor_warning" || command.CommandText == "reports.getdebtor_warning_by_house")
            {
                command.Parameters.Add(SqlParameters.AddDebitTypeList(filtersGroup.DebitTypeList));
            }

            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMin(filtersGroup.DebtMonthCountMin));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMax(filtersGroup.DebtMonthCountMax));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(filtersGroup.IsIncludeLastCharge));

            // The accounts parameter is specific to the per-account warning function. The by-house
            // variant does not receive it.
            if (command.CommandText == "reports.getdebtor_warning")
            {
                command.Parameters.Add(SqlParameters.AddAccountsParam(filtersGroup.AccountsParam));
            }

            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));
            // Every function except the by-house warning receives the tuning value.
            if (command.CommandText != "reports.getdebtor_warning_by_house")
            {
                command.Parameters.Add(SqlParameters.AddTuning(filtersGroup.Tuning));
            }

            command.Parameters.Add(SqlParameters.AddFilterDebitContractStatus(filtersGroup.DebitContractStatus));
            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            // Off-balance filtering is added only for the two plain debtor functions. Both warning
            // functions go without it.
            if (command.CommandText == "reports.getdebtor_bytype" || command.CommandText == "reports.getdebtor_byaccount")
            {
                command.Parameters.Add(SqlParameters.AddWithOffBalance(filtersGroup.WithOffBalance));
            }
            // The multi-flat and ownership-form filters are added for every function
            // GetCommandByReportType can return.
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));
            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));

            // Assigned before the try so the out parameter is definitely set on the error path,
            // where an empty table is returned.
            functionStructure = string.Empty;
            try
            {
                // Reads the structure of the prepared command before running it, as in
                // GetDebtorStructureAggregateByMonth. A failure in either call lands in the same
                // catch.
                functionStructure = this.GetNpgsqlFunctionStructure(command);
                return this.ExecuteDataTable(command, null);
            }
            catch (Exception e)
            {
                this.ShowError(e);
                return new DataTable();
            }
        }
    }
}
