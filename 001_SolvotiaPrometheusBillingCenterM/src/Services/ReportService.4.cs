/*
 * Builds calls to PostgreSQL reporting functions for the billing module (debtor lists, payment
 * totals, meter-reading sheets and flat-counter reports) and returns each result as a DataTable.
 * Each public method picks a function name, sometimes by comparing a report-type string, and adds
 * parameters built by the SqlParameters helpers. It then runs the command through the inherited
 * ExecuteDataTable. Each call builds its own command. An exception thrown inside the try blocks
 * goes to ShowError and the caller gets an empty DataTable. Exceptions while building parameters,
 * such as a null filter object, reach the caller.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Npgsql;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    internal partial class ReportService : BasePrometheusService, IReportService
    {
        #region IReportService

        /// <summary>
        /// Runs the debtor-warning query with every FiltersGroup filter and returns the rows.
        /// Through functionStructure it also returns the text that GetNpgsqlFunctionStructure
        /// builds from the prepared command.
        /// </summary>
        public DataTable GetDebtorAggregateWithTemplateMessage(FiltersGroup filtersGroup, out string functionStructure)
        {
            // This is the default function. Only the exact, case-sensitive ReportType
            // "DebtVerification" replaces it with the act-verification function.
            var command = this.GetStoredProcCommand("reports.getdebtor_warning_with_template_message");
            if (filtersGroup.ReportType == "DebtVerification")
            {
                command = this.GetStoredProcCommand("reports.getdebtor_warning_act_verification");
            }

            // The account list comes first. The period, address, debt-range, region,
            // customer-type, status and ownership filters follow in the same order used by the
            // suit and out-company methods.
            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));

            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));

            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDebitTypeList(filtersGroup.DebitTypeList));

            command.Parameters.Add(SqlParameters.AddAccountsParam(filtersGroup.AccountsParam));

            // The min and max debt and the month-count bounds are sent as given, so each stored
            // function decides how to treat an empty bound.
            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMin(filtersGroup.DebtMonthCountMin));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMax(filtersGroup.DebtMonthCountMax));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(filtersGroup.IsIncludeLastCharge));

            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));

            command.Parameters.Add(SqlParameters.AddFilterDebitContractStatus(filtersGroup.DebitContractStatus));

            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));

            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));

            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));

            // This test uses the same literal as the one above, so only the act-verification
            // function receives QuotaTypeId. If one check changes and the other does not, the
            // chosen function and its parameter list no longer match.
            if (filtersGroup.ReportType == "DebtVerification")
            {
                command.Parameters.Add(SqlParameters.AddQuotaTypeId(filtersGroup.QuotaTypeId));
            }


            // The out parameter must be assigned on every return path, including the catch branch.
            // Setting it here means a failure inside GetNpgsqlFunctionStructure still leaves it as
            // an empty string.
            functionStructure = string.Empty;

            try
            {
                // The structure text is captured before execution. If ExecuteDataTable throws, the
                // caller still gets this text together with the empty table.
                functionStructure = this.GetNpgsqlFunctionStructure(command);
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                // The error is shown rather than rethrown. Callers cannot tell a failed query from
                // a query with no rows, because both give a table with no rows.
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Debtor list for the suit function. It uses the same filters as the template-message
        /// query except AccountsParam and QuotaTypeId, and it adds a suit-type text and a boolean
        /// taken from IsNotCourtsExists.
        /// </summary>
        public DataTable GetDebtorAggregateSuit(FiltersGroup filtersGroup, out string
                       functionStructure)
        {
            var command = this.GetStoredProcCommand("reports.getdebtor_warning_suit");

            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));

            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));

            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDebitTypeList(filtersGroup.DebitTypeList));

            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMin(filtersGroup.DebtMonthCountMin));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMax(filtersGroup.DebtMonthCountMax));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(filtersGroup.IsIncludeLastCharge));

            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));

            command.Parameters.Add(SqlParameters.AddFilterDebitContractStatus(filtersGroup.DebitContractStatus));

            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));

            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));

            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));

            command.Parameters.Add(SqlParameters.AddSuitTypeText(filtersGroup.SuitType));

            // IsNotCourtsExists goes through the generic boolean helper, so which function
            // argument it fills depends on that helper's parameter name.
            command.Parameters.Add(SqlParameters.AddBooleanValue(filtersGroup.IsNotCourtsExists));

            // As in the other out methods, this is assigned before the try so that the catch path
            // can return legally.
            functionStructure = string.Empty;

            try
            {
                functionStructure = this.GetNpgsqlFunctionStructure(command);
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Collector-agency report for one document period and month. It has no filter object and
        /// no structure output.
        /// </summary>
        public DataTable GetDebtorWarningCollectorAgency(DateTime month, DocumentPeriod documentPeriod)
        {
            var command = this.GetStoredProcCommand("reports.getdebtor_warning_collector_agency");
            // documentPeriod is dereferenced outside the try, so a null period throws to the
            // caller instead of producing an empty table.
            command.Parameters.Add(SqlParameters.AddId(documentPeriod.Id));
            command.Parameters.Add(SqlParameters.AddDateMonth(month));

            try
            {
                return this.ExecuteDataTable(command);
            }

            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Debtors of the outside-company report. Unlike the suit and template queries, it also
        /// sends the report Month and omits the multi-flat and account-parameter filters.
        /// </summary>
        public DataTable GetDebtorOutCompany(FiltersGroup filtersGroup, out string functionStructure)
        {
            var command = this.GetStoredProcCommand("reports.get_debtor_outcompany");

            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));

            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDebitTypeList(filtersGroup.DebitTypeList));

            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMin(filtersGroup.DebtMonthCountMin));
            command.Parameters.Add(SqlParameters.AddDebtMonthCountMax(filtersGroup.DebtMonthCountMax));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(filtersGroup.IsIncludeLastCharge));

            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));

            command.Parameters.Add(SqlParameters.AddFilterDebitContractStatus(filtersGroup.DebitContractStatus));

            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));

            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));

            functionStructure = string.Empty;

            try
            {
                functionStructure = this.GetNpgsqlFunctionStructure(command);
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// SMS notification list. It takes only the shear date, the address, the customer-type, the
        /// account-status and the ownership filters from FiltersGroup.
        /// </summary>
        public DataTable GetDebtorsSmsNotification(FiltersGroup filtersGroup, out string functionStructure)
        {
            var command = this.GetStoredProcCommand("reports.Get_Debtors_Sms_Notification");

            // The DateShear value is sent under the period-start parameter, so this function
            // receives the cut-off date in that slot.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.DateShear));

            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));

            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddGovernmentFilter(filtersGroup.GovernmentFilter));

            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));

            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));

            functionStructure = string.Empty;

            try
            {
                functionStructure = this.GetNpgsqlFunctionStructure(command);
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Отчет об эффективности принятых мер
        /// </summary>
        /// <returns></returns>
        public DataTable GetRetaliationEfficiency(FiltersGroup filtersGroup)
        {

            // Sends only the stored filter-group id and a day count. The function therefore finds
            // the other filter values on its own side, by that id.
            var command = this.GetStoredProcCommand("reports.get_retaliation_efficiency");

            command.Parameters.Add(SqlParameters.AddFiltersGroupId(filtersGroup.FiltersGroupId));
            command.Parameters.Add(SqlParameters.AddDaysQuantity(filtersGroup.DaysQuantity));

            try
            {
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Отчет План получения средств
        /// </summary>
        /// <returns></returns>
        public DataTable GetFundsObtainPlan(FiltersGroup filtersGroup)
        {

            // The plan report is limited by month, address, address group and heat region only.
            var command = this.GetStoredProcCommand("reports.get_funds_obtain_plan");

            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            try
            {
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Ведомость подачи показаний
        /// </summary>
        /// <returns></returns>
        public DataTable GetCounters4Registration(FiltersGroup filtersGroup)
        {
            // The default path-sheet function covers every ReportType not named below.
            // CounterRegistration4IpuByAccountFill and its Agr variant share the fill function.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getCounterPathSheet");
            if (filtersGroup.ReportType == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu)
            {
                command = this.GetStoredProcCommand("reports.getCounterPathSheet_HouseCounter");
            }
            else if (filtersGroup.ReportType == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList)
            {
                command = this.GetStoredProcCommand("reports.get_ipu_autoclosed_by354decision");
            }
            else if (filtersGroup.ReportType == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFill || filtersGroup.ReportType == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFillAgr)
            {
                command = this.GetStoredProcCommand("reports.getCounterPathSheet_fill");
            }
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // The month goes through AddDate, not AddDateMonth, so its parameter name differs from
            // the month parameter of the other reports.
            command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddService(filtersGroup.Service));

            // Every variant receives the count of months without readings. Only the last parameter
            // depends on the report type.
            command.Parameters.Add(SqlParameters.AddCountMonthNotReg(filtersGroup.CountMonthNotReg));
            // The auto-closed meter report takes a period end in place of the exact-month-count
            // parameter that all other path-sheet functions receive.
            if (filtersGroup.ReportType == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList)
            {
                command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            }
            else
            {
                command.Parameters.Add(SqlParameters.AddCountMonthNotRegEqual(filtersGroup.CountMonthNotRegEqual));
            }
            try
            {
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Payment report grouped by the mode in reportType. The payment way, service and heat
        /// region are passed as objects rather than through a FiltersGroup.
        /// </summary>
        public DataTable GetPaymentByFilter(DateTime periodStart, DateTime periodEnd, string address, string addressGroup, PaymentWay paymentWay, HeatRegion heatRegion, Service service, bool includePaymentRacalculation, string reportType)
        {
            // A reportType that matches none of the Filters constants is used as the function name
            // itself. Callers can therefore pass a function name directly. Example: GroupByAccount
            // maps to reports.getpayment_byaccount, while any other string is called as is.
            var command = this.GetStoredProcCommand(reportType);
            if (reportType == Filters.GroupByRegister)
            {
                command = this.GetStoredProcCommand("reports.getpayment_byregister");

            }
            else if (reportType == Filters.GroupByRegisterAndService)
            {
                command = this.GetStoredProcCommand("reports.getPayment_byRegisterService");

            }
            else if (reportType == Filters.GroupByPaymentWayAndService)
            {
                command = this.GetStoredProcCommand("reports.getpayment_by_way_service");
            }
            else if (reportType == Filters.GroupByPaymentWayAndAddressGroup)
            {
                command = this.GetStoredProcCommand("reports.getpayment_by_way_addressgroup");
            }
            else if (reportType == Filters.GroupByAccount)
            {
                command = this.GetStoredProcCommand("reports.getpayment_byaccount");
            }
            else if (reportType == Filters.GroupByPaymentWay4Account)
            {
                command = this.GetStoredProcCommand("reports.getpayment_byway_4account");
            }
            else if (reportType == Filters.GroupByAccountAndService)
            {
                command = this.GetStoredProcCommand("reports.getPayment_byAccount_Service");
            }
            else if (reportType == Filters.GroupByAccountServiceOfd)
            {
                command = this.GetStoredProcCommand("reports.getpayment_byAccount_service_4Import_OFD");
            }
            else if (reportType == Filters.GroupByAccountSuitInc)
            {
                command = this.GetStoredProcCommand("reports.get_payment_by_account_suit_including");
            }
            else if (reportType == Filters.GroupByAccountAndServiceSuitInc)
            {
                command = this.GetStoredProcCommand("reports.get_payment_by_account_service_suit_including");
            }
            // Every grouping receives the same eight parameters in this order, so each mapped
            // function must accept this full set.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            command.Parameters.Add(SqlParameters.AddService(service));
            // paymentWay is dereferenced for its Id outside the try, so a null payment way throws
            // instead of returning an empty table.
            command.Parameters.Add(SqlParameters.AddPaymentWay(paymentWay.Id));
            command.Parameters.Add(SqlParameters.AddIncludePaymentRacalculation(includePaymentRacalculation));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));


            try
            {
                return this.ExecuteDataTable(command);
            }

            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос сумм поступлений в разрезе лицевых счетов по выбранным начислениям
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetPaymentAgg(FiltersGroup filtersGroup)
        {
            // Payment totals for the services selected in FiltersGroup. The ReportType chooses the
            // function and also decides which parameter set is sent.
            NpgsqlCommand command;
            if (filtersGroup.ReportType == Filters.GroupByService)
            {
                command = this.GetStoredProcCommand("reports.get_payments_aggregate");
            }
            else if (filtersGroup.ReportType == Filters.GroupByServiceTotal)
            {
                command = this.GetStoredProcCommand("reports.get_payments_aggregate_total");
            }
            else if (filtersGroup.ReportType == Filters.GroupByRegisterAndPaymentOrderAndService)
            {
                command = this.GetStoredProcCommand("reports.get_payments_aggregate_by_reason");
            }
            else if (filtersGroup.ReportType == Filters.GroupByRegisterAndPaymentOrderAndServiceAndBoiler)
            {
                command = this.GetStoredProcCommand("reports.get_payments_aggregate_by_reason_boiler");
            }
            else if (filtersGroup.ReportType == Filters.GroupByPaymentPeriod)
            {
                command = this.GetStoredProcCommand("reports.get_payments_aggregate_by_months");
            }
            else if (filtersGroup.ReportType == Filters.GroupByDistributionByDebtor)
            {
                command = this.GetStoredProcCommand("reports.get_payment_distribution_by_Debtor");
            }
            else
            {
                // Any report type not listed above, GroupByAccount included, falls back to the
                // per-account aggregate.
                command = this.GetStoredProcCommand("reports.get_payments_aggregate_by_account");
            }


            // This check runs after the chain above and replaces whatever command it chose. The
            // balance-comparison function receives only the address and the period bounds.
            if (filtersGroup.ReportType == Filters.GroupPaymentDifferenceByAccount)
            {
                command = this.GetStoredProcCommand("reports.get_payments_compare_balance2newmb");
                command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
                command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
                command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            }
            else
            {
                // Per-account mode filters by the single account id in place of the address pair.
                // AccountFullNumber must be set, otherwise the dereference throws outside the try.
                if (filtersGroup.ReportType == Filters.GroupByAccount)
                {
                    command.Parameters.Add(SqlParameters.AddAccountId(filtersGroup.AccountFullNumber.AccountId));
                }
                else
                {
                    command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
                    command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
                }

                // Distribution by debtor works from a month and a customer-type filter. All other
                // aggregates get the heat region, the period and the social flag. Both branches
                // send IsExceptMoveoverpayment, but at different positions.
                if (filtersGroup.ReportType == Filters.GroupByDistributionByDebtor)
                {
                    command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
                    command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
                    command.Parameters.Add(SqlParameters.AddIsExceptMoveoverpayment(filtersGroup.IsExceptMoveoverpayment));
                }
                else
                {
                    command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
                    command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
                    command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
                    command.Parameters.Add(SqlParameters.AddIncludeSocial(filtersGroup.IsIncludeSocial));
                    command.Parameters.Add(SqlParameters.AddIsExceptMoveoverpayment(filtersGroup.IsExceptMoveoverpayment));
                }

                // The subsidy exclusion and the service list are appended last for every report
                // except the balance comparison.
                command.Parameters.Add(SqlParameters.AddIsExceptSubsidyPayment(filtersGroup.IsExceptSubsidyPayment));
                command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            }

            // The try covers only execution. Errors in choosing the function or building
            // parameters still propagate.
            try
            {
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Flat-counter report chosen by functionName, compared case-insensitively through ToLower.
        /// A null functionName throws before any query runs.
        /// </summary>
        public DataTable GetFlatCounter(DateTime dateStart, DateTime dateEnd, string address, string addressGroup, long sourceId, string functionName)
        {
            // This fallback has no schema prefix and is used only when functionName matches none
            // of the four names below.
            var command = this.GetStoredProcCommand("getflatcounter_byaccount");

            // Example: "FlatCounterByBoiler" lowers to "flatcounterbyboiler" and selects
            // reports.getflatcounter_byboiler.
            if (functionName.ToLower() == "flatcounter")
            {
                command = this.GetStoredProcCommand("reports.getflatcounter_byaccount");
            }
            else if (functionName.ToLower() == "flatcounterbyboiler")
            {
                command = this.GetStoredProcCommand("reports.getflatcounter_byboiler");
            }
            else if (functionName.ToLower() == "flatcountercharge")
            {
                command = this.GetStoredProcCommand("reports.getflatcountercharge_byaccount");
            }
            else if (functionName.ToLower() == "flatcounterchargebyboiler")
            {
                command = this.GetStoredProcCommand("reports.getflatcountercharge_byboiler");
            }

            command.Parameters.Add(SqlParameters.AddDatePeriodStart(dateStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(dateEnd));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            // sourceId is a long passed to the heat-region helper, while the other methods pass a
            // HeatRegion object to that helper.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));

            try
            {
                return this.ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
                return new DataTable();
            }
        }

        #endregion
    }
}
