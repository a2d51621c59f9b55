/*
 * Builds and runs the report queries of the billing service against PostgreSQL through Npgsql,
 * returning each result set as a DataTable. Every method follows the same sequence: create a
 * command for a stored procedure in the reports schema (or for a raw SQL string), add parameters
 * built mostly by SqlParameters helpers from a FiltersGroup or explicit arguments, then execute it
 * inside a try block. All parameter building happens before the try, so exceptions raised while
 * reading the filters are not caught by these methods. Execution failures are passed to ShowError
 * and replaced by an empty DataTable or list, so callers see an empty result rather than an
 * exception. The custom report methods also read report definitions and parameters and write run
 * logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    partial class ReportService: BasePrometheusService, IReportService
    {
        #region Методы класса
        #region Отчеты

        /// <summary>
        /// Получение данных для сводного отчета о текущем расходе и сверхнормативе за 4 месяца
        /// </summary>
        /// <param name="filtersGroup"> Набор фильтров</param>
        /// <returns></returns>
        public DataTable GetCurrentYearRecalcMonthDetalization(FiltersGroup filtersGroup)
        {
            // The command is chosen by an ordered if/else chain, so the first matching test wins;
            // the ReportType test comes before every ReportGroupType test and overrides the
            // grouping.
            NpgsqlCommand command;
            //кол-во начислений для объекта за месяц за последние 4 месяца
            if (filtersGroup.ReportType == Reports.CurrentYearRecalc4MonthExceed)
            {
                // The exceed-recalculation report uses its own procedure whatever grouping is
                // selected, and gets only the common parameters added after the chain.
                command = GetStoredProcCommand("reports.get_exceed_recalculation4_charge");
            }
            // для группировки отчета
            else if (filtersGroup.ReportGroupType == Filters.GroupByBoilerServiceQuotatypeRate)
            {
                // The three boiler/service/quota-type groupings are the only branches that add the
                // hot-water and current-year flags, fixed here at false and true.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_quantity_4boiler");
                // Added right after the command is created, so these two parameters come before
                // the common ones in this branch's parameter collection.
                command.Parameters.Add(SqlParameters.AddIsCombineHotWater(false));
                command.Parameters.Add(SqlParameters.AddIsCurrentYear(true));
            }
            else if (filtersGroup.ReportGroupType == Filters.GroupByBoilerServiceQuotatypeRateAccount)
            {
                // Same extra flags as the previous branch, with a procedure that also breaks the
                // result down by account.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_quantity_4boiler_AccountId");
                command.Parameters.Add(SqlParameters.AddIsCombineHotWater(false));
                command.Parameters.Add(SqlParameters.AddIsCurrentYear(true));
            }
            else if (filtersGroup.ReportGroupType == Filters.GroupByBoilerServiceQuotatypeQuotaRate)
            {
                // Same extra flags again, for the grouping that adds the quota as a level.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_quantity_4boiler_quota");
                command.Parameters.Add(SqlParameters.AddIsCombineHotWater(false));
                command.Parameters.Add(SqlParameters.AddIsCurrentYear(true));
            }
            else if (filtersGroup.ReportGroupType == Filters.GroupByAccount)
            {
                // From here on no branch adds extra flags; each grouping maps to its own
                // detalization procedure.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_detalization_byaccount");
            }
            else if (filtersGroup.ReportGroupType == Filters.GroupByBoiler || filtersGroup.ReportGroupType == Filters.GroupByWaterWell || filtersGroup.ReportGroupType == Filters.GroupByMunicipality)
            {
                // Three groupings share this procedure; the object-type parameter added below
                // tells it which kind of object to group by.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_detalization_byaddressgroup");
            }
            else if (filtersGroup.ReportGroupType == Filters.GroupByAddressPlace)
            {
                // Grouping by address place uses the by-city procedure.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_detalization_bycity");
            }
            else if (filtersGroup.ReportGroupType == Filters.GroupByAddressHouse)
            {
                // Grouping by house uses the by-house procedure.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_detalization_byhouse");
            }
            else
            {
                // Any group type not matched above, including an unset one, falls back to grouping
                // by address group and period.
                command = GetStoredProcCommand("reports.get_current_year_recalc_month_detalization_byadrgroupandperiod");
            }

            // These common parameters are added for every branch, including the
            // exceed-recalculation one.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // This test repeats the group types that selected the byaddressgroup procedure, so
            // only that procedure receives the object-type parameter; the two conditions must stay
            // in step when a grouping is added or moved.
            if (filtersGroup.ReportGroupType == Filters.GroupByBoiler || filtersGroup.ReportGroupType == Filters.GroupByWaterWell || filtersGroup.ReportGroupType == Filters.GroupByMunicipality)
            {
                // The nested conditional picks the id: GroupByBoiler gives BoilerId,
                // GroupByWaterWell gives WaterWellId, and the only remaining case,
                // GroupByMunicipality, gives MunicipalityId.
                command.Parameters.Add(SqlParameters.AddCompanyObjectType(new CompanyObjectType(filtersGroup.ReportGroupType == Filters.GroupByBoiler
                    ? CompanyObjectType.BoilerId
                    : filtersGroup.ReportGroupType == Filters.GroupByWaterWell
                        ? CompanyObjectType.WaterWellId
                        : CompanyObjectType.MunicipalityId)));
            }
            // Service list, physical filter and heat region are added last and apply to every
            // branch.
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            // The null second argument and the scheduler-log flag are passed the same way by every
            // DataTable report in this class.
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                // An empty table without columns is returned on failure, so a caller cannot tell
                // an error from a report with no rows.
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для отчета о населении
        /// </summary>
        /// <param name="filtersGroup"> Набор фильтров</param>
        /// <returns></returns>
        public DataTable GetPhysicalPersonAndPersonalData(FiltersGroup filtersGroup)
        {
            // The population report takes its filters straight from the FiltersGroup, with no
            // branching on report or group type.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_physicalperson_and_personal_data");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // The shear date is passed here rather than the month used by most other reports.
            command.Parameters.Add(SqlParameters.AddDateShear(filtersGroup.DateShear));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            // The account status filter and the ownership form narrow the result by account state
            // and form of ownership.
            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));
            // Errors are reported through ShowError and replaced by an empty table, as in every
            // DataTable method of this class.
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для паспорта жилого дома
        /// </summary>
        /// <param name="heatRegion"> Филиал</param>
        /// <param name="address"> Адрес домовладения</param>
        /// <param name="addressGroup"> Группа адреса</param>
        /// <param name="monthDate">Месяч, для которого выводим данные </param>
        /// <returns></returns>
        public DataTable GetHousePassport(HeatRegion heatRegion, string address, string addressGroup, DateTime monthDate)
        {
            // Unlike the filter-based reports, the house passport takes the region, address,
            // address group and month as separate arguments.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_house_passport");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            // The month is passed through AddDateMonth, the same helper the filter-based reports
            // use for FiltersGroup.Month.
            command.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }
        #region Отчеты по начислениям

        /// <summary>
        /// Получение данных для отчета по пени
        /// </summary>
        /// <param name="filtersGroup">  Набор фильтров </param>
        /// <param name="withDebt"> false - все без учета пени, true - только начисления с долгом </param>
        /// <returns></returns>
        public DataTable GetBillPenalty(FiltersGroup filtersGroup, bool withDebt)
        {
            //ищем расчет пени
            NpgsqlCommand command = GetStoredProcCommand("reports.getbill_penalty");
            // The penalty report passes the address filters, month, region and account status from
            // the FiltersGroup.
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            // FiltersGroup.Amount is sent as the closing-balance parameter here, while the
            // overdue-debt reports send the same field through AddAmount.
            command.Parameters.Add(SqlParameters.AddClosingBalance(filtersGroup.Amount));
            // withDebt is the only argument not taken from the FiltersGroup; per its description,
            // true restricts the rows to charges with debt.
            command.Parameters.Add(SqlParameters.AddWithDebt(withDebt));
            // DebtMin and DebtMax are passed as two separate parameters, giving the procedure the
            // bounds of the debt range.
            command.Parameters.Add(SqlParameters.AddDebtMin(filtersGroup.DebtMin));
            command.Parameters.Add(SqlParameters.AddDebtMax(filtersGroup.DebtMax));
            command.Parameters.Add(SqlParameters.AddOwnershipForm(filtersGroup.OwnershipForm));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для выписки по лицевому счету
        /// </summary>
        /// <param name="periodstart">Дата начала выписки</param>
        /// <param name="accountFullNumber">Полный номер лицевого счета</param>
        /// <returns>Данные для выписки по лицевому счету</returns>
        public DataTable GetAccountExtraction(DateTime periodstart, AccountFullNumber accountFullNumber)
        {
            // The account statement builds its parameters directly instead of through
            // SqlParameters, so the names must match the procedure's argument names exactly.
            NpgsqlCommand command = GetStoredProcCommand("reports.getAccountExtraction");
            // accountFullNumber is dereferenced before the try block, so a null argument throws to
            // the caller instead of yielding an empty table.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_fullnumber", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = accountFullNumber.FullNumber });
            // The start is sent as a Date, so the procedure receives no time-of-day part.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstart", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = periodstart });
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }



        /// <summary>
        /// Получение данных для таблицы показаний УК
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public DataTable GetManagerCompanyConsumption(FiltersGroup filtersGroup)
        {
            // The managing-company consumption report takes a month and a period end, so it covers
            // a range that starts at the month.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_Manager_Company_Consumption");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            // PeriodEnd is the only date filter here besides the month.
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        ///     Получение наличия услуг по лицевому счету (для отчета- перечень услуг, поставленных на начисления в выбранном
        ///     платежном периоде на лицевых счетах, у которых на выбранный платежный период имеется задолженность (отрицательный
        ///     входящий сальдо на начало месяца или долг, рассчитанный в платежном периоде)
        /// </summary>
        /// <param name="filtersGroup"> набор фильтров </param>
        /// <returns></returns>
        public DataTable GetServicesAvailabilityAccountDebt(FiltersGroup filtersGroup)
        {
            // The procedure returns the services of accounts that have debt in the chosen payment
            // period.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_services_availability_account_debt");
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            // The multi-flat filter is added here and in GetServicesAvailability, but in no other
            // report of this class.
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        ///     Получение наличия услуг в выбранном платежном периоде
        /// </summary>
        /// <param name="filtersGroup"> набор фильтров </param>
        /// <returns></returns>
        public DataTable GetServicesAvailability(FiltersGroup filtersGroup)
        {
            // The by-account procedure is the default; it is used whenever the report type is not
            // ServicesAvailabilityByHeatregion.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_services_availability_byaccount");
            if (filtersGroup.ReportType == Reports.ServicesAvailabilityByHeatregion)
            {
                // For the by-region report type, the region's flag chooses between the heat-region
                // procedure (true) and the managing-company procedure (false); HeatRegion must be
                // non-null here, and this line runs outside the try.
                command = GetStoredProcCommand(filtersGroup.HeatRegion.IsSolvotialoenergo ? "reports.get_services_availability_heatregion" : "reports.get_services_availability_uk");
            }

            // The parameters are added only after the command is chosen, so whichever procedure is
            // used receives the same set.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddFilterClosed(filtersGroup.AccountStatus));
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));

            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение заголовков мат.комиссий
        /// </summary>
        /// <param name="dateStart"> начало месяца лицевого счета</param>
        /// <param name="sourceId"> филиал</param>
        /// <param name="servicegroupid"> группа услуг</param>
        /// <returns></returns>
        public DataTable GetMcTitle(DateTime dateStart, long sourceId, long servicegroupid)
        {
            // The commission header query takes explicit ids rather than a FiltersGroup, passing
            // the region as a long through the AddHeatRegionId overload.
            NpgsqlCommand command = GetStoredProcCommand("reports.getMC_title");
            // dateStart goes through the period-start helper, not the month helper used by the
            // filter-based reports.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(dateStart));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(servicegroupid));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        #endregion
        #region Отчеты по выручке

        /// <summary>
        /// Получение данных для отчета по поступлениям
        /// </summary>
        /// <param name="filtersGroup"> Набор фильтров </param>
        /// <param name="accountStatus"> Статус лицевого счета </param>
        /// <returns></returns>
        public DataTable GetDebitContractPayment(FiltersGroup filtersGroup, string accountStatus)
        {
            // Unlike most reports here, the region is passed as HeatRegion.Id, so a null
            // HeatRegion throws before the try block is reached.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_debit_contract_payment");
            // The Id overload of AddHeatRegionId is used, where other reports pass the HeatRegion
            // object itself.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion.Id));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            // The account status comes from the separate accountStatus argument, not from
            // FiltersGroup.AccountStatus.
            command.Parameters.Add(SqlParameters.AddFilterClosed(accountStatus));
            // IsActive is sent as its own filter next to the account status.
            command.Parameters.Add(SqlParameters.AddIsActive(filtersGroup.IsActive));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для отчета статистика выполнения договоров
        /// </summary>
        /// <param name="filtersGroup"> Набор фильтров</param>
        /// <returns></returns>
        public DataTable GetDebitContractMonth(FiltersGroup filtersGroup)
        {
            // The contract statistics report filters only by month, address and region Id; it
            // takes no address group.
            NpgsqlCommand command = GetStoredProcCommand("reports.getDebitContract_month");
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            // As in the other revenue reports, HeatRegion must be non-null because its Id is read
            // before the try.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion.Id));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для отчета по просроченной задолженности
        /// </summary>
        /// <param name="filtersGroup"> Набор фильтров</param>
        /// <returns></returns>
        public DataTable GetDebitContractDissolution(FiltersGroup filtersGroup)
        {
            // The dissolution report passes FiltersGroup.Amount through AddAmount, as the overdue
            // report does.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_debit_contract_dissolution");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion.Id));
            // Amount goes through AddAmount here, the same field the penalty report sends as a
            // closing balance.
            command.Parameters.Add(SqlParameters.AddAmount(filtersGroup.Amount));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для отчета по просроченной персональной задолженности по основным КУ
        /// </summary>
        /// <param name="filtersGroup"> Набор фильтров</param>
        /// <returns></returns>
        public DataTable GetDebitContractOverdue(FiltersGroup filtersGroup)
        {
            // Same parameter set as GetDebitContractDissolution, sent to the overdue-debt
            // procedure.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_debit_contract_overdue");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion.Id));
            command.Parameters.Add(SqlParameters.AddAmount(filtersGroup.Amount));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }
        /// <summary>
        /// Получение документа
        /// </summary>
        /// <param name="debitContract"> Договор </param>
        /// <returns></returns>
        public DataTable GetDebitcontractDocument(DebitContract debitContract)
        {
            // The document is looked up only by the contract's Id.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_debit_contract_document");
            // debitContract is dereferenced outside the try block, so a null contract throws to
            // the caller.
            command.Parameters.Add(SqlParameters.AddId(debitContract.Id));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        #endregion
        #region Отчеты по ОДПУ

        /// <summary>
        /// Получение данных отчета Список объектов без начислений
        /// </summary>
        /// <param name="periodMonthStart">Начало месяца</param>
        /// <param name="address">Адрес дома</param>
        /// <returns>Данные отчета Список объектов без начислений</returns>
        public DataTable GetServiceNoCharge(DateTime periodMonthStart, string address)
        {
            // The parameter is named _periodMonthStart and typed Date, so it must match the
            // procedure's argument name and carries no time.
            NpgsqlCommand command = GetStoredProcCommand("reports.getServiceNoCharge");
            // The date parameter is built by hand, while the address uses the shared helper.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodMonthStart", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = periodMonthStart });
            command.Parameters.Add(SqlParameters.AddAddress(address));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение данных для отчета нормативы для установки в новом месяце
        /// </summary>
        /// <param name="sourceId">Филиал расчетного центра</param>
        /// <param name="dateStart">Начало месяца Открытого периода начислений лицевого счета</param>
        /// <param name="dateEnd">Конец месяца Открытого периода начислений лицевого счета</param>
        /// <returns>Данные отчета нормативы для установки в новом месяце</returns>
        public DataTable NormToSetInNewMonth(long sourceId, DateTime dateStart, DateTime dateEnd)
        {
            // The norm report takes the region as a raw long and the open period as two dates.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_norm_to_set_in_new_month");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            // Start and end go through the period helpers, so both ends of the open period are
            // sent separately.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(dateStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(dateEnd));
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }
        #endregion

        #region Пользовательские отчеты

        /// <summary>
        /// Выполняет Запрос данных по заданной строке.
        /// </summary>
        /// <param name="queryString"> Строка запроса</param>
        /// <returns></returns>
        public DataTable GetCustomReportData(string queryString)
        {
            // The query text is run as given through a SQL-string command, with no parameters
            // added, and its rows are returned as a table.
            NpgsqlCommand command = GetSqlStringCommand(queryString);
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получает список отчетов 
        /// </summary>
        /// <returns></returns>
        public DataTable GetCustomReports()
        {
            // The report list procedure takes no parameters.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_custom_reports");
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение параметров отчета
        /// </summary>
        /// <param name="reportId"> id Отчета</param>
        /// <returns></returns>
        public DataTable GetCustomReportParameters(int reportId)
        {
            // Returns the parameter rows of one report as a DataTable;
            // GetCustomReportParametersList calls the same procedure but maps the rows to objects.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_custom_reports_parameters");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_id", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = reportId });
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Maps each row of reports.get_custom_reports_parameters to a CustomReportParameter
        /// through CustomReportParameter.GetObjFromDataReader.
        /// </summary>
        public List<CustomReportParameter> GetCustomReportParametersList(int reportId)
        {
            NpgsqlCommand command = GetStoredProcCommand("reports.get_custom_reports_parameters");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_id", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = reportId });
            // There is no try/catch here, so unlike the DataTable variant a database error
            // propagates to the caller instead of producing an empty list.
            return GetObjectsFromDataReaderL(command, CustomReportParameter.GetObjFromDataReader);
        }

        /// <summary>
        /// Получение записей лога для отчета
        /// </summary>
        /// <param name="reportId"> id Отчета</param>
        /// <param name="showErrors"> true - записи с ошибками, false - все записи</param>
        /// <returns></returns>
        public DataTable GetCustomReportLog(int reportId, int showErrors)
        {
            // Reads the log entries for one custom report, optionally limited to failed runs.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_custom_report_log_for_report");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_id", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = reportId });
            // showErrors is sent as an Integer even though its description speaks of true and
            // false, so callers pass a number for each case.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_show_errors", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = showErrors });
            try
            {
                // ReSharper disable once RedundantArgumentName
                return ExecuteDataTable(command, null, useShedulerLog: true);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Выполняет Запрос данных по заданной строке.
        /// </summary>
        /// <param name="queryString"> Строка запроса</param>
        /// <returns></returns>
        public List<string> RunJob(string queryString)
        {
            // Runs the given SQL text and returns its result through ExecuteString rather than as
            // a table.
            NpgsqlCommand command = GetSqlStringCommand(queryString);
            try
            {
                // The List<string> returned by ExecuteString is handed back unchanged.
                return ExecuteString(command);
            }
            catch (Exception exception)
            {
                // ReSharper disable once RedundantArgumentName
                ShowError(exception, sqlCommand: null);
                // On failure an empty list is returned after ShowError, so a caller cannot tell a
                // failed job from one that produced no output.
                return new List<string>();
            }
        }

        /// <summary>
        /// Добавление записи в лог для отчета
        /// </summary>
        /// <param name="reportId"> id Отчета</param>
        /// <param name="reportRunUser"> Пользователь</param>
        /// <param name="reportRunDate"> Дата запуска</param>
        /// <param name="reportError">  Описание ошибки</param>
        public void AddCustomReportsLog(long reportId, string reportRunUser, DateTime reportRunDate, string reportError)
        {
            // Writes one log row per run: report id, user, run time and an error description.
            NpgsqlCommand command = GetStoredProcCommand("reports.custom_reports_log_add");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_id", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint, Value = reportId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_run_user", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = reportRunUser });
            // The run date is sent as TimestampTZ, so its time of day is kept, unlike the Date
            // parameters used by the reports.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_run_date", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.TimestampTZ, Value = reportRunDate });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_error", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = reportError });
            try
            {
                // Nothing is read back; only success or an exception matters.
                ExecuteNonQuery(command);
            }
            catch (Exception exception)
            {
                // Failures are only passed to ShowError; the method returns normally, so a caller
                // cannot tell whether the log row was written.
                ShowError(exception, null);
            }

        }

        /// <summary>
        /// Records one parameter name/value pair for a run, with the same report id, user and run
        /// date arguments as AddCustomReportsLog, so a run with several parameters needs one call
        /// per pair.
        /// </summary>
        public void AddCustomReportsLogParameters(long reportId, string reportRunUser, DateTime reportRunDate, string reportParameterName, string reportParameterValue)
        {
            NpgsqlCommand command = GetStoredProcCommand("reports.custom_reports_log_parameters_add");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_id", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint, Value = reportId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_run_user", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = reportRunUser });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_run_date", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.TimestampTZ, Value = reportRunDate });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_parameter_name", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = reportParameterName });
            // Names and values are both sent as Text, so every parameter value must be turned into
            // a string before the call.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_report_parameter_value", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = reportParameterValue });
            try
            {
                // As in AddCustomReportsLog, any error is passed to ShowError and swallowed, so a
                // failed write does not stop the caller.
                ExecuteNonQuery(command);
            }
            catch (Exception exception)
            {
                ShowError(exception, null);
            }

        }


        #endregion

        #endregion
        #endregion
    }
}
