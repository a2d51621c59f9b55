/*
 * Builds and runs PostgreSQL stored-procedure calls for billing reports and returns each result
 * set as a DataTable. Each method follows the same path: it picks a procedure name with
 * GetStoredProcCommand, in some methods by comparing a function-name or grouping field of
 * FiltersGroup against fixed strings or Filters constants. It then attaches filter values as
 * parameters, through SqlParameters helpers or hand-built NpgsqlParameter objects, and calls
 * ExecuteDataTable. Most calls are wrapped so that an exception goes to ShowError and an empty
 * DataTable comes back instead. The methods keep no shared state; each builds its own command from
 * its arguments.
 */
using System;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    partial class ReportService : BasePrometheusService, IReportService
    {
        #region ReportService members

        /// <summary>
        /// Chooses among three report procedures by comparing FunctionName after ToLower, so the
        /// match ignores case. FunctionName must be non-null, or the first comparison throws before
        /// any query runs and outside the try block. The isOnlyCharge argument reaches the database
        /// only in the housecounter case; every other branch ignores it.
        /// </summary>
        public DataTable GetHouseCounter(FiltersGroup filtersGroup, bool isOnlyCharge)
        {
            // This is the fallback command. When FunctionName matches none of the three names
            // below, it stays selected and receives the period, address, address group, heat
            // region and physical filter parameters.
            NpgsqlCommand command = GetStoredProcCommand("getHouseCounter");

            // For example, "HouseCounter" lowers to "housecounter" and selects
            // reports.getHouseCounter, which later also receives _isonlycharge.
            // "HouseCounterCharge" selects reports.getHouseCounterCharge, which gets the same list
            // without that flag.
            if (filtersGroup.FunctionName.ToLower() == "housecounter")
            {
                command = GetStoredProcCommand("reports.getHouseCounter");
            }
            else
                if (filtersGroup.FunctionName.ToLower() == "housecountercharge".ToLower())
                {
                    command = GetStoredProcCommand("reports.getHouseCounterCharge");
                }
                else
                    if (filtersGroup.FunctionName.ToLower() == "countersaggregate")
                    {
                        // The aggregate report takes a single date instead of a period and no
                        // physical filter. It therefore builds its own parameter set and returns
                        // early, skipping the shared parameters below.
                        command = GetStoredProcCommand("reports.get_counters_aggregate");
                    
                        command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
                        command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
                        command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
                        command.Parameters.Add(SqlParameters.AddDate(filtersGroup.Date));

                        // This call sits outside the try block, so an exception here reaches the
                        // caller instead of being passed to ShowError and turned into an empty
                        // table.
                        return ExecuteDataTable(command, null, true);
                    }
           
            // These shared parameters serve the housecounter, housecountercharge and fallback
            // procedures; the aggregate branch never reaches this point.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            // Repeats the name test from the top, so only reports.getHouseCounter receives
            // _isonlycharge; the charge and fallback procedures are sent one parameter fewer.
            if (filtersGroup.FunctionName.ToLower() == "housecounter")
            {
                // Built by hand and typed Boolean, so the flag is sent as a PostgreSQL boolean
                // under the name _isonlycharge.
                command.Parameters.Add(new NpgsqlParameter { ParameterName = "_isonlycharge", NpgsqlDbType = NpgsqlDbType.Boolean, Value = isOnlyCharge });
            }

            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter)); 

            // On failure the error is shown through ShowError and not rethrown. The caller gets a
            // new DataTable with no columns, so code that reads result columns by name must handle
            // that case.
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Runs reports.get_odpu_charge for one address, a period and a heat region, with no
        /// branching on the filters. No address group or physical filter is sent.
        /// </summary>
        public DataTable GetOdpuCharge(FiltersGroup filtersGroup)
        {
            NpgsqlCommand command = GetStoredProcCommand("reports.get_odpu_charge");

            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Объемы по дому на счет-факторе
        /// </summary>
        /// <param name="dateStart">Дата начала периода</param>
        /// <param name="dateEnd">Дата окончания периода</param>
        /// <param name="address">Адрес дома</param>
        /// <param name="serviceid">Услуга</param>
        /// <param name="heatRegion">Теплорайон</param>
        /// <returns></returns>
        public DataTable GetHouseCounterFactor(DateTime dateStart, DateTime dateEnd, string address,
                                               long serviceid, HeatRegion heatRegion)
        {
            // Takes plain values instead of a FiltersGroup, so period, address and service are
            // built as explicit NpgsqlParameter objects; only the heat region goes through
            // SqlParameters.
            NpgsqlCommand command = GetStoredProcCommand("reports.getHouseCounterFactor");
            // Typed as Date, so only the calendar part of dateStart and dateEnd is sent; a time of
            // day on either argument does not reach the procedure.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstart", NpgsqlDbType = NpgsqlDbType.Date, Value = dateStart });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodend", NpgsqlDbType = NpgsqlDbType.Date, Value = dateEnd });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_address", NpgsqlDbType = NpgsqlDbType.Text, Value = address });
            // serviceid is sent as Bigint, matching the long argument without narrowing.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_serviceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceid });
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// инфо об оплате субсидий
        /// </summary>
        /// <param name="periodStartDate"></param>
        /// <param name="isAggregate"></param>
        /// <returns></returns>
        public DataTable GetObtainSubsidyPayment(bool isAggregate, DateTime periodStartDate, HeatRegion heatRegion)
        {
            // The report is keyed on one period start date and a heat region; no end date or
            // address filter is passed.
            NpgsqlCommand command = GetStoredProcCommand("reports.getObtainSubsidy_payment");
            // Parameter names are sent exactly as written, here _isAggregate in mixed case, so
            // renaming it here or in the procedure needs the other side to follow.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_isAggregate", NpgsqlDbType = NpgsqlDbType.Boolean, Value = isAggregate });
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStartDate));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }


        /// <summary>
        /// Список заявителей льгот не присутствующих в управляемых домах за период( по адресам )
        /// </summary>
        /// <param name="periodStart"></param>
        /// <param name="periodEnd"></param>
        /// <param name="address"></param>
        /// <param name="onlyActive"></param>
        /// <param name="physicalFilter"></param>
        /// <returns></returns>
        public DataTable GetAccountSocialNotInPeriod(DateTime periodStart, DateTime periodEnd, string address, bool onlyActive,
                                                     Infrastructure.Interface.Constants.PhysicalFilter physicalFilter)
        {
            // Combines SqlParameters helpers for period, address and physical filter with one
            // hand-built Boolean for onlyActive. The physical filter type is named in full in the
            // signature.
            NpgsqlCommand command = GetStoredProcCommand("reports.getaccountsocial_notinperiod");
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            // Uses the same name and type, _onlyactive as Boolean, as
            // GetSelectorMeetingProtocol_SocialAggregation.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_onlyactive", NpgsqlDbType = NpgsqlDbType.Boolean, Value = onlyActive });
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(physicalFilter));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// выборка по протоколу собрания собственников
        /// </summary>
        /// <param name="periodStart"></param>
        /// <param name="periodEnd"></param>
        /// <param name="address"></param>
        /// <param name="onlyActive"></param>
        /// <returns></returns>
        public DataTable GetSelectorMeetingProtocol_SocialAggregation(DateTime periodStart, DateTime periodEnd, string address, bool onlyActive)
        {
            // Sends the period as hand-built Date parameters named _periodstart and _periodend
            // rather than through the AddDatePeriodStart/AddDatePeriodEnd helpers. It passes no
            // heat region or physical filter.
            NpgsqlCommand command = GetStoredProcCommand("reports.SelectorMeetingProtocol");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstart", NpgsqlDbType = NpgsqlDbType.Date, Value = periodStart });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodend", NpgsqlDbType = NpgsqlDbType.Date, Value = periodEnd });
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_onlyactive", NpgsqlDbType = NpgsqlDbType.Boolean, Value = onlyActive });

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        public DataTable GetHonestAccountByPayment(FiltersGroup filtersGroup)
        {
            // Runs with no branching and sends eight filters: address and address group, physical
            // filter, period, heat region, MonthCount through AddChargeMonthCount, and the
            // IsExceptSubsidyPayment flag.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_honest_account_by_payment");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddChargeMonthCount(filtersGroup.MonthCount));
            command.Parameters.Add(SqlParameters.AddIsExceptSubsidyPayment(filtersGroup.IsExceptSubsidyPayment));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }


        public DataTable GetPaymentAccumulation(FiltersGroup filtersGroup)
        {
            // Starts with the account-level procedure. It stays selected when ReportGroupType
            // matches none of the five groupings below, so an unlisted grouping yields the account
            // report; the explicit GroupByAccount branch picks the same name again.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_payment_accumulation_Account");

            if (filtersGroup.ReportGroupType == Filters.GroupByAccount)
            {
                command = GetStoredProcCommand("reports.get_payment_accumulation_Account");
            }
            else
                if (filtersGroup.ReportGroupType == Filters.GroupByAddressHouse)
                {
                    command = GetStoredProcCommand("reports.get_payment_accumulation_House");
                }
                else
                    if (filtersGroup.ReportGroupType == Filters.GroupByAddressPlace)
                    {
                        command = GetStoredProcCommand("reports.get_payment_accumulation_Place");
                    }
                    else
                        if (filtersGroup.ReportGroupType == Filters.GroupByAddressGroup)
                        {
                            command = GetStoredProcCommand("reports.get_payment_accumulation_PathName");
                        }
                        else
                            if (filtersGroup.ReportGroupType == Filters.GroupByHeatregion)
                            {
                                command = GetStoredProcCommand("reports.get_payment_accumulation_HeatRegion");
                            }

            // Every grouping is sent this same list of nine parameters, including a second period
            // (PeriodStart2, PeriodEnd2) beside the first.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart2(filtersGroup.PeriodStart2));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd2(filtersGroup.PeriodEnd2));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddIsExceptSubsidyPayment(filtersGroup.IsExceptSubsidyPayment));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Сведения о начисленной и полученной оплате
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public DataTable GetChargePaymentByHeatRegion(FiltersGroup filtersGroup)
        {
            // Runs reports.get_charge_payment_byaccount whatever the grouping fields of the
            // filters hold.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_charge_payment_byaccount");
            // Month is passed through AddDatePeriodStart, so the procedure receives the chosen
            // month as its period-start parameter.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }


        /// <summary>
        /// Расчет начислений по квитированию ОДПУ
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public DataTable GetChargeByQuotasRegistration(FiltersGroup filtersGroup)
        {
            // Declared without an initial value; the final else below makes sure it is assigned,
            // so every ReportGroupType ends with a procedure and unlisted ones fall to the base
            // procedure.
            NpgsqlCommand command;
            if (filtersGroup.ReportGroupType == Filters.GroupByAddressPlace)
            {
                command = GetStoredProcCommand("reports.get_quota_charge_registration_by_place");
            }
            else
                if (filtersGroup.ReportGroupType == Filters.GroupByAddressHouse)
                {
                    command = GetStoredProcCommand("reports.get_quota_charge_registration_by_house");
                }
                else
                    if (filtersGroup.ReportGroupType == Filters.GroupByAddressGroup ||
                        filtersGroup.ReportGroupType == Filters.GroupByBoiler ||
                        filtersGroup.ReportGroupType == Filters.GroupByWaterWell ||
                        filtersGroup.ReportGroupType == Filters.GroupByMunicipality)
                    {
                        // Four groupings share the address-group procedure. For example,
                        // GroupByWaterWell and GroupByMunicipality both land here, while
                        // GroupByAccount falls through to
                        // reports.get_quota_charge_registration_base.
                        command = GetStoredProcCommand("reports.get_quota_charge_registration_by_addressgroup");
                    }
                    else
                    {
                        command = GetStoredProcCommand("reports.get_quota_charge_registration_base");
                    }

            // All four procedures receive the same nine parameters, including the company object
            // type, even for place and house grouping. Here Month goes through AddDateMonth.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(filtersGroup.CompanyObjectType));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddIncreasingFactorFilter(filtersGroup.IncreasingFactorFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddIsCombineHotWater(filtersGroup.IsCombineHotWater));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }



        /// <summary>
        /// Расчет начислений по нормативам по счетам 4K
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public DataTable GetChargeByQuotasIncreasingFactor(FiltersGroup filtersGroup)
        {
            // The address-group 4k procedure is the default and stays for every ReportGroupType
            // except place and house. The two tests below are separate ifs that each reassign
            // command, so the last one that matches decides.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_Quota_Charge_By_AddressGroup4k");

            if (filtersGroup.ReportGroupType == Filters.GroupByAddressPlace)
            {
                command = GetStoredProcCommand("reports.get_Quota_Charge_By_Place4k");
            }

            if (filtersGroup.ReportGroupType == Filters.GroupByAddressHouse)
            {
                command = GetStoredProcCommand("reports.get_Quota_Charge_By_House4k");
            }

            // The parameter set matches GetChargeByQuotasRegistration with two differences: no
            // IncreasingFactorFilter is sent, and the company object type comes last.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddIsCombineHotWater(filtersGroup.IsCombineHotWater));
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(filtersGroup.CompanyObjectType));
            
            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }
        /// <summary>
        /// Расчет начислений по нормативам
        /// </summary>
        /// <param name="filtersGroup"></param>
        /// <returns></returns>
        public DataTable GetChargeByQuotas(FiltersGroup filtersGroup)
        {
            // The per-account procedure is the default. It is kept for GroupByAccount and for any
            // grouping not listed below.
            NpgsqlCommand command = GetStoredProcCommand("reports.get_Quota_Charge_ByAccount");

            if (filtersGroup.ReportGroupType == Filters.GroupByAccount)
            {
                command = GetStoredProcCommand("reports.get_Quota_Charge_ByAccount");
            }
            else
                if (filtersGroup.ReportGroupType == Filters.GroupByBoiler ||
                    filtersGroup.ReportGroupType == Filters.GroupByWaterWell ||
                    filtersGroup.ReportGroupType == Filters.GroupByMunicipality)
                {
                    // Boiler, water well and municipality groupings share one procedure, while
                    // GroupByBoiler1C has its own.
                    command = GetStoredProcCommand("reports.get_Quota_Charge_ByBoiler");
                }
                else
                    if (filtersGroup.ReportGroupType == Filters.GroupByBoiler1C)
                    {
                        command = GetStoredProcCommand("reports.get_Quota_Charge_ByBoiler1C");
                    }
                    else
                        if (filtersGroup.ReportGroupType == Filters.GroupByAddressPlace)
                        {
                            command = GetStoredProcCommand("reports.get_Quota_Charge_ByPlace");
                        }
                        else
                            if (filtersGroup.ReportGroupType == Filters.GroupByAddressHouse)
                            {
                                command = GetStoredProcCommand("reports.get_Quota_Charge_ByHouse");
                            }
                            else
                                if (filtersGroup.ReportGroupType == Filters.GroupByService)
                                {
                                    command = GetStoredProcCommand("reports.get_Quota_Charge_ByService");
                                }

            // Uses a period (PeriodStart, PeriodEnd) rather than the single Month used by the
            // other quota reports in this file.
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // The company object type is sent only for the four groupings that use the boiler
            // procedures; the ByAccount, ByPlace, ByHouse and ByService procedures get one
            // parameter fewer. Example: GroupByMunicipality selects
            // reports.get_Quota_Charge_ByBoiler and receives the type, while GroupByService
            // selects reports.get_Quota_Charge_ByService and does not.
            if (filtersGroup.ReportGroupType == Filters.GroupByBoiler ||
                filtersGroup.ReportGroupType == Filters.GroupByBoiler1C ||
                filtersGroup.ReportGroupType == Filters.GroupByWaterWell ||
                filtersGroup.ReportGroupType == Filters.GroupByMunicipality)
            {
                command.Parameters.Add(SqlParameters.AddCompanyObjectType(filtersGroup.CompanyObjectType));
            }
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddIncreasingFactorFilter(filtersGroup.IncreasingFactorFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            command.Parameters.Add(SqlParameters.AddIsCombineHotWater(filtersGroup.IsCombineHotWater));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        public DataTable GetHigherQuotaCalculation(FiltersGroup filtersGroup)
        {
            // The choice reads filtersGroup.ReportType and compares it with
            // Filters.GroupByAddressHouse. Any other value, including other Filters grouping
            // constants, selects the municipality procedure.
            var command = GetStoredProcCommand(filtersGroup.ReportType == Filters.GroupByAddressHouse
                                                   ? "reports.get_higher_quota_calculation_by_house"
                                                   : "reports.get_higher_quota_calculation_by_municipality");
            
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            command.Parameters.Add(SqlParameters.AddAddressGroup(filtersGroup.AddressGroup));
            // Reads the type through filtersGroup.CompanyObject, so CompanyObject must be set
            // before the call; a null here throws outside the try block and reaches the caller.
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(filtersGroup.CompanyObject.CompanyObjectType));
            command.Parameters.Add(SqlParameters.AddPhysicalFilter(filtersGroup.PhysicalFilter));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(filtersGroup.HeatRegion));
            // Sends IsIncludeRecalculation as the last parameter; neither procedure receives an
            // address or service list.
            command.Parameters.Add(SqlParameters.AddIsIncludeRacalculation(filtersGroup.IsIncludeRecalculation));

            try
            {
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        #endregion

      }
}
