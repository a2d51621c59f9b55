/*
 * Builds PostgreSQL stored-procedure calls for billing reports and mostly runs them into
 * DataTables. Each method gets a command from GetStoredProcCommand, picks the procedure name
 * (sometimes from the filter's ReportType or FunctionName), binds parameters through the
 * SqlParameters helpers or a hand-built NpgsqlParameter, and calls ExecuteDataTable. In every try
 * block a failure is passed to ShowError and the method returns a new empty DataTable, so callers
 * get zero rows rather than an exception. Code that runs before the try, such as dereferencing a
 * null argument, still throws to the caller. GetTrialBalanceCommand is the one method that runs
 * nothing: it returns the prepared command for the caller to execute.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    using System;
    using System.Data;
    using Infrastructure.Interface.BusinessEntities;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.Constants;
    using Infrastructure.Interface.Services;
    using Infrastructure.Interface.Services.Common;
    using Infrastructure.Library.Services.Constants;
    using Infrastructure.Library.Utility;

    using Npgsql;

    using SqlParameters = Infrastructure.Library.Services.Constants.SqlParameters;

    /// <summary>
    /// Сервис репортов.
    /// </summary>
    internal partial class ReportService : BasePrometheusService, IReportService
    {
        #region IReportService Members

        /// <summary>
        /// Получение комманды для 2.1
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <param name="showOffBalance">Показывать забалансовые суммы.</param>
        /// <param name="exceptAccountWithoutMovedBalance">Если истина - то счета без движения по сальдо исключить из подсчета итого.
        /// В противном случае - включить
        /// </param>
        /// <returns>
        /// команда.
        /// </returns>
        public NpgsqlCommand GetTrialBalanceCommand(
            FiltersGroup filtersGroup,
            bool showOffBalance, bool exceptAccountWithoutMovedBalance)
        {
            // The total procedure is the fallback. Any ReportType that matches none of the
            // branches below keeps this command, so an unrecognised report type quietly produces
            // the grand-total report.
            NpgsqlCommand command = this.GetStoredProcCommand(@"reports.getbalance_total");

            // Each branch compares with Equals, so a null ReportType matches nothing and the
            // fallback procedure stays in place.
            if (Equals(filtersGroup.ReportType, Filters.GroupTotal))
            {
                command = this.GetStoredProcCommand(@"reports.getbalance_total");
            }
            else if (Equals(filtersGroup.ReportType, Filters.GroupTotalByAccount))
            {
                command = this.GetStoredProcCommand(@"reports.getbalance_total_byaccount");
            }
            else if (Equals(filtersGroup.ReportType, Filters.GroupByService))
            {
                command = this.GetStoredProcCommand(@"reports.getbalance_service");
            }
            else if (Equals(filtersGroup.ReportType,Filters.GroupByAccount)
                     || Equals(filtersGroup.ReportType, Filters.GroupByAccountSubGroupByHouse))
            {
                // Both report types call the same per-account procedure. None of the parameters
                // bound below tells them apart.
                command = this.GetStoredProcCommand(@"reports.getbalance_account");
            }
            else if (Equals(filtersGroup.ReportType, Filters.GroupByAccountAndService)
                     || Equals(filtersGroup.ReportType, Filters.GroupByHouseService))
            {
                // Grouping by account and service and grouping by house and service also share one
                // procedure.
                command = this.GetStoredProcCommand(@"reports.getbalance_accountservice");
            }

            // The same parameter set is bound after every branch. Each of the five procedures must
            // therefore accept exactly these period, address, filter, service, hot-water,
            // off-balance and multiflat arguments.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            // The address group goes in as an array built from AddressGroupList. The other report
            // methods here pass the single AddressGroup instead. There is no try block in this
            // method, so a null list throws straight to the caller.
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroupList.ToArray()));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddIsCombineHotWater(filtersGroup.IsCombineHotWater));
            // The off-balance flag is bound as a literal Boolean parameter with no helper. It is
            // the caller's argument, not a FiltersGroup property.
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = @"_show_offbalance", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean, Value = showOffBalance });

            // When true, accounts with no balance movement are left out of the totals; when false,
            // they are included. The value is passed through unchanged.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = @"_except_account_without_moved_balance", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean, Value = exceptAccountWithoutMovedBalance });
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));
            // The command is returned without being executed. The caller runs it and handles any
            // database error, because none is caught here.
            return command;
        }

        /// <summary>
        /// Для 19 отчета
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetSquareReportForHeating(FiltersGroup filtersGroup)
        {
            // The command is left unassigned on purpose. Every branch of the if/else chain below
            // assigns it, which is what lets the compiler accept the later uses.
            NpgsqlCommand command;
            // Stays null unless the grouped square procedure is chosen with a recognised
            // FunctionName. A null value means no _group_param is bound at the end.
            string groupParam = null;
            if (Equals(filtersGroup.ReportType, Reports.HeatingBySquare))
            {
                // GroupNothing means no grouping, so the per-account square procedure is used and
                // groupParam stays null.
                if (Equals(filtersGroup.FunctionName, Filters.GroupNothing))
                {
                    command = this.GetStoredProcCommand(@"reports.getSquare_ByAccount");
                }
                else
                {
                    // Any other FunctionName selects the grouped procedure. The grouping level
                    // then goes in as a one-letter code: p for place, s for street, h for house, b
                    // for boiler.
                    command = this.GetStoredProcCommand(@"reports.getSquare_ByGroup");
                    if (Equals(filtersGroup.FunctionName, Filters.GroupByAddressPlace))
                    {
                        groupParam = @"p";
                    }
                    else if (Equals(filtersGroup.FunctionName, Filters.GroupByAddressStreet))
                    {
                        groupParam = @"s";
                    }
                    else if (Equals(filtersGroup.FunctionName, Filters.GroupByAddressHouse))
                    {
                        groupParam = @"h";
                    }
                    else if (Equals(filtersGroup.FunctionName, Filters.GroupByBoiler))
                    {
                        // If FunctionName is none of the four levels, groupParam stays null. The
                        // grouped procedure is then called without _group_param.
                        groupParam = @"b";
                    }
                }
            }
            else if (Equals(filtersGroup.ReportType, Reports.HeatingByQuotaType))
            {
                // The quota-type report takes no grouping code, and this method binds no extra
                // parameter for it.
                command = this.GetStoredProcCommand(@"reports.Get_Heating_Square_By_QuotaType");
            }
            else
            {
                // Every remaining ReportType lands here and starts with the per-account
                // delayed-payment procedure. FunctionName can then switch it to the per-boiler or
                // per-quota variant.
                command = this.GetStoredProcCommand(@"reports.get_heating_delayed_payment_ByAccount");
                if (Equals(filtersGroup.FunctionName, Filters.GroupByBoiler))
                {
                    command = this.GetStoredProcCommand(@"reports.get_heating_delayed_payment_ByBoiler");
                }
                else if (Equals(filtersGroup.FunctionName, Filters.GroupByQuotaType))
                {
                    command = this.GetStoredProcCommand(@"reports.get_heating_delayed_payment_ByQuota");   
                }
            }

            // These five parameters are bound for all six procedures this method can pick, so each
            // of them must accept month, address, address group, physical filter and heat region.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            // Only the two delayed-payment report types get a quota type id. Any other type that
            // fell into the else branch calls the delayed-payment procedure without it.
            if (Equals(filtersGroup.ReportType, Reports.HeatingByDelayedPayment12) 
                || Equals(filtersGroup.ReportType, Reports.HeatingByDelayedPayment7))
            {
                // Traced: HeatingByDelayedPayment12 gives 3 and HeatingByDelayedPayment7 gives 2.
                // The value is an id handed on to the procedure as-is.
                command.Parameters.Add(SqlParameters.AddQuotaTypeId(Equals(filtersGroup.ReportType, Reports.HeatingByDelayedPayment12) ? 3 : 2));
            }

            // string.IsNullOrEmpty covers the null default, so the grouping parameter is added
            // only when one of the four codes was set.
            if (!string.IsNullOrEmpty(groupParam))
            {
                command.Parameters.Add(
                    new NpgsqlParameter { ParameterName = @"_group_param", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = groupParam });
            }

            try
            {
                // Any failure while executing is reported through ShowError. The caller then gets
                // an empty table with no columns, not an exception.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 21 Отчет
        /// </summary>
        /// <param name="heatRegion">
        /// Тепловой район
        /// </param>
        /// <param name="monthDate">
        /// Месяц.
        /// </param>
        /// <param name="address">
        /// Адрес.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetHouseCommonEstateSquareReport(HeatRegion heatRegion, DateTime monthDate, Address address)
        {
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_house_common_estate_square");
            // The heat region is passed by Id here, while the other methods hand the HeatRegion
            // object to the helper. A null heatRegion therefore throws before the try block and
            // reaches the caller.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion.Id));
            // Only month and address narrow this report. No address group or physical filter is
            // bound.
            command.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            try
            {
                // A database failure is shown through ShowError and an empty table is returned, so
                // the report renders with no rows.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 20 Отчет
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetBoilerByFilters(FiltersGroup filtersGroup)
        {
            // тип отчета это функция
            NpgsqlCommand command = GetStoredProcCommand(@"reports.getBoilerRoom_ByBoilerService");

            // FunctionName picks the grouping for the boiler-room report. A value that matches
            // none of the three checks keeps the by-boiler-and-service procedure created just
            // above.
            if (Equals(filtersGroup.FunctionName, Filters.GroupByAccount))
            {
                command = GetStoredProcCommand(@"reports.getBoilerRoom_ByAccount");
            }
            else if (Equals(filtersGroup.FunctionName, Filters.GroupByAccountAndService))
            {
                // Grouping by account and service uses a separate procedure from grouping by
                // account alone.
                command = this.GetStoredProcCommand(@"reports.getboilerroom_byaccount_service");
            }
            else if (Equals(filtersGroup.FunctionName, Filters.GroupByBoiler))
            {
                command = GetStoredProcCommand(@"reports.getBoilerRoom_ByBoiler");
            }

            // The parameter set is the same for all four procedures. Service list and the combined
            // hot-water flag narrow the results on top of the address and region filters.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            // Fully qualified, but this is the same SqlParameters class the alias points to.
            command.Parameters.Add(Infrastructure.Library.Services
                .Constants.SqlParameters.AddIsCombineHotWater(filtersGroup.IsCombineHotWater));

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
        /// Свободные квартиры
        /// </summary>
        /// <param name="filtersGroup">фильтры.</param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetFlatEmpty(FiltersGroup filtersGroup)
        {
            // Empty flats are filtered only by address, address group and month. Heat region and
            // physical filter are not passed.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_Flat_empty");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            try
            {
                // An error gives an empty table, so a caller cannot tell a failed query from a
                // month with no empty flats.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Сравнение объема канализации по всем системам
        /// </summary>
        /// <param name="heatregion">
        /// Тепловой район.
        /// </param>
        /// <param name="monthDate">
        /// Месяц.
        /// </param>
        /// <param name="address">
        /// Адрес.
        /// </param>
        /// <param name="addressGroup">Группа адресов</param>
        /// <param name="physicalFilter">
        /// Фильтр.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetSewageQuantityReport(
            HeatRegion heatregion, 
            DateTime monthDate, 
            Address address, 
            CompanyObject addressGroup, 
            PhysicalFilter physicalFilter)
        {
            // The sewage volume comparison takes its filters as separate arguments rather than a
            // FiltersGroup, bound in the same order the filter-based reports use.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_sewage_quantity_compare");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatregion));
            command.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            // A CompanyObject serves as the address group for this call.
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(physicalFilter));
            try
            {
                // Failures are turned into ShowError plus an empty table, like the other report
                // methods.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Сравнение сумм начислений и оплат по социальным услугам за указанный период
        /// </summary>
        /// <param name="periodMonthStart1">
        /// Начало первого периода.
        /// </param>
        /// <param name="periodMonthStart2">
        /// Начало второго периода.
        /// </param>
        /// <param name="heatRegion">
        /// Тепловой район.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetSocialChargePaymentComparison(DateTime periodMonthStart1, DateTime periodMonthStart2, HeatRegion heatRegion)
        {
            // Two month starts are compared. Each is bound by hand as a Date parameter, so only
            // the date part reaches the procedure.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getsocialchargepayment_mounthcomparison");
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = "_periodmonthstart1", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = periodMonthStart1 });
            command.Parameters.Add(
                new NpgsqlParameter
                    {
                        ParameterName = "_periodmonthstart2",
                        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date,
                        Value = periodMonthStart2
                    });
            // Same SqlParameters helper as the alias, written with the full namespace. It receives
            // the HeatRegion object.
            command.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                // A database error shows a message and yields an empty table.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 24 отчет
        /// отчет «Анализ сумм начислений и оплат по социальным услугам»
        /// </summary>
        /// <param name="periodMonthStart">Месяц</param>
        /// <param name="heatRegion">Тепловой район</param>
        /// <returns>Табличка.</returns>
        public DataTable GetSocialChargePaymentExtensive(DateTime periodMonthStart, HeatRegion heatRegion)
        {
            // Single-month variant of the social charge and payment analysis. The month goes in as
            // a Date under the name _periodmonthstart.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getsocialchargepayment_mounthextensive");
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = "_periodmonthstart", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = periodMonthStart });
            // The heat region is the only other filter.
            command.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddHeatRegionId(heatRegion));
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
        /// Отчет по сверке расчетов за жилищно-коммунальные услуги для граждан, пользующихся льготами и субсидиями, по схеме Расчетного центра (Платежное поручение)
        /// </summary>
        /// <param name="periodMonthStart">
        /// Месяц.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetSocialChargePaymentMultitude(DateTime periodMonthStart)
        {
            // This report is filtered by month alone. No region or address parameter is bound.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.getsocialchargepayment_multitude");
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = "_periodmonthstart", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = periodMonthStart });
            try
            {
                // Errors give an empty table after ShowError.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Получение таблицы для отчета Ведомость по приборам учета
        /// </summary>
        /// <param name="address">
        /// Адрес.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetHouseListForHouseCounterFactorRep(string address)
        {
            // The procedure name carries no reports schema prefix, unlike most calls in this
            // class. The address arrives as a plain string and is bound as Varchar, not through
            // the AddAddress helper.
            NpgsqlCommand command = GetStoredProcCommand(@"house_counter_factor_rep_house_list");
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = "_address", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = address });
            try
            {
                // An empty table comes back on any error, so a failed house lookup looks the same
                // as an address with no matches.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос  по начисления, оплаты и сальдо по лицевому счету
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <param name="groupByMonth">
        /// Группировка по месяцу.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetInquiryChargePayment(FiltersGroup filtersGroup, bool groupByMonth)
        {
            // groupByMonth only switches between the per-month and plain procedure. Both get the
            // identical parameter list below.
            NpgsqlCommand command = this.GetStoredProcCommand(groupByMonth ? "reports.get_inquiry_charge_payment_byaccount_byMonth" : "reports.get_inquiry_charge_payment_byaccount");
            // Accounts are passed as a list of full numbers taken from the filter. Offbalance and
            // hot-water flags follow.
            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(filtersGroup.AccountFullnumberList));
            command.Parameters.Add(SqlParameters.AddIsShowOffbalance(filtersGroup.IsShowOffbalance));
            command.Parameters.Add(Infrastructure.Library.Services
                .Constants.SqlParameters.AddIsCombineHotWater(filtersGroup.IsCombineHotWater));
            // The period bounds and the service list narrow the charges, payments and balances
            // returned.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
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
        /// Запрос начисления, оплаты по "Предупреждению о задолжке"
        /// </summary>
        /// <param name="fullnumbers">
        /// Счета.
        /// </param>
        /// <param name="periodStartDate">
        /// Начало периода.
        /// </param>
        /// <param name="periodEndDate">
        /// Конец периода.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetInquiryChargePaymentForDebtWarning(string[] fullnumbers, DateTime periodStartDate, DateTime periodEndDate)
        {
            // This variant of the charge and payment inquiry takes raw full-number strings and
            // explicit period dates rather than a FiltersGroup. No service or flag parameters are
            // bound.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.Get_Inquiry_Charge_Payment_4DebtWarning");
            command.Parameters.Add(SqlParameters.AddAccountFullNumbers(fullnumbers));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEndDate));
            try
            {
                // Errors go to ShowError and the caller gets an empty table.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос на распределение суммы перерасчета
        /// </summary>
        /// <param name="accountFullNumber">
        /// Лицевой счет.
        /// </param>
        /// <param name="service">
        /// Услуга.
        /// </param>
        /// <param name="periodStart">
        /// Начало периода.
        /// </param>
        /// <param name="periodEnd">
        /// Конец периода.
        /// </param>
        /// <param name="amount">
        /// Сумма.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetRecalculationDistribution(AccountFullNumber accountFullNumber, Service service, DateTime periodStart, DateTime periodEnd, decimal amount)
        {
            // The account is passed as two parts, AccountId and ServiceGroupId. A null
            // accountFullNumber throws here, before the try block, and reaches the caller.
            NpgsqlCommand command = this.GetStoredProcCommand("reports.get_recalculation_distribution");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            // The service and the amount to distribute tell the procedure which charges in the
            // period receive the recalculation sum.
            command.Parameters.Add(SqlParameters.AddService(service));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            try
            {
                // A failed distribution query gives an empty table, so the caller sees no rows to
                // distribute across.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос на распределение списанной суммы на зачет переплаты
        /// </summary>
        /// <param name="accountFullNumber">
        /// Лицевой счет.
        /// </param>
        /// <param name="periodStart">
        /// Начало периода.
        /// </param>
        /// <param name="periodEnd">
        /// Конец периода.
        /// </param>
        /// <param name="amount">
        /// Сумма.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetOffbalanceWriteOffRecalcDistribution(AccountFullNumber accountFullNumber, DateTime periodStart, DateTime periodEnd, decimal amount)
        {
            // Same account-and-period inputs as the recalculation distribution, but with no
            // service. The amount is spread by a separate write-off procedure.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_offbalance_writeoff_recalc_distribution");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddAmount(amount));

            try
            {
                // Exceptions during execution are caught, shown and replaced by an empty table.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос на пени
        /// </summary>
        /// <param name="accountFullNumber">
        /// Лицевой счет.
        /// </param>
        /// <param name="periodStart">
        /// Начало периода.
        /// </param>
        /// <param name="periodEnd">
        /// Конец периода.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetInquiryPenalty(AccountFullNumber accountFullNumber, DateTime periodStart, DateTime periodEnd)
        {
            // The penalty inquiry takes the account split into id and service group plus the
            // period bounds, and no amount.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_inquiry_penalty");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            try
            {
                // On error the penalty table comes back empty.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос на дифференцированные справки по лицевому счету
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetDsByAccount(FiltersGroup filtersGroup)
        {
            // The account comes from filtersGroup.AccountFullNumber and is dereferenced outside
            // the try block, so a filter without an account throws to the caller.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_ds_by_account");
            command.Parameters.Add(SqlParameters.AddAccountId(filtersGroup.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(filtersGroup.AccountFullNumber.ServiceGroupId));
            // Scope id and the aggregate flag are passed through from the filter, followed by the
            // period and service list.
            command.Parameters.Add(SqlParameters.AddScopeId(filtersGroup.ScopeID));
            command.Parameters.Add(SqlParameters.AddIsAggregate(filtersGroup.IsAggregate));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            try
            {
                // Any execution error turns into ShowError and an empty table.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Запрос на выписка о зарегистрированных лицах (жильцах) - new 
        /// </summary>
        /// <param name="dateShear">
        /// Дата срез.
        /// </param>
        /// <param name="address">
        /// Адрес.
        /// </param>
        /// <param name="accountId">
        /// Лицевой счет.
        /// </param>
        /// <param name="importedNumber">
        /// Альтернативный номер.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetAccountExtractionRegistrationPerson(DateTime dateShear, string address, long accountId, string importedNumber)
        {
            // The procedure name has no reports schema prefix. The snapshot date is bound as a
            // Date under the name _dateShear.
            NpgsqlCommand command = GetStoredProcCommand("getaccount_registrationperson");
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = "_dateShear", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = dateShear });
            // Address, account id and the imported number are all bound, and the procedure
            // receives whichever of them the caller filled.
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(
                new NpgsqlParameter { ParameterName = "_importednumber", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = importedNumber });
            try
            {
                // Only this method reads inside a transaction, begun on the command's own
                // connection and committed once the table is filled. A failure while starting it,
                // reading or committing ends in ShowError and an empty table.
                NpgsqlTransaction tran = command.Connection.BeginTransaction();
                DataTable table = ExecuteDataTable(command);
                tran.Commit();
                return table;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Ревизия видов квот
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetQuotaTypeRevise(FiltersGroup filtersGroup)
        {
            // The quota type revision is filtered by address, address group, month and a single
            // service.
            NpgsqlCommand command = GetStoredProcCommand("reports.getQuotaTypeRevise");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddService(filtersGroup.Service));
            try
            {
                // Errors are shown and an empty table returned.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Ревизия видов квот питьевой воды и ГВС для ОПУ
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetQuotaTypeReviseByOpu(FiltersGroup filtersGroup)
        {
            // Same four parameters as the general quota revision, sent to the procedure for the
            // building meter variant.
            NpgsqlCommand command = GetStoredProcCommand("reports.getQuotaTypeReviseByOpu");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddService(filtersGroup.Service));
            try
            {
                // An error gives an empty table after ShowError.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Реестр начислений перерасчета с обоснованиями. Приложение 2
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetRegisterRecalculationAttachment2(FiltersGroup filtersGroup)
        {
            // The recalculation register appendix is filtered by address, address group, month,
            // physical filter and heat region.
            NpgsqlCommand command = GetStoredProcCommand("reports.getregisterrecalculation_reason_Attachment2");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            try
            {
                // Execution errors give ShowError and an empty table.
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Реестр прочих перерасчетов начислений по поставщикам ГВС и Электроэнергии с обоснованиями отфильтрованных по ограничению не более 2-х лет.С учетом региона
        /// </summary>
        /// <param name="filtersGroup">
        /// Фильтры.
        /// </param>
        /// <returns>
        /// Табличка.
        /// </returns>
        public DataTable GetRegisterRecalculationAncientYears(FiltersGroup filtersGroup)
        {
            // Takes the same five filters as the register appendix above but calls a different
            // procedure. Any limit on the age of recalculations is applied inside that procedure,
            // not in this code.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_registerrecalculation_ancient_year");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            try
            {
                // As elsewhere, an exception while reading gives an empty table.
                return ExecuteDataTable(command);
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
