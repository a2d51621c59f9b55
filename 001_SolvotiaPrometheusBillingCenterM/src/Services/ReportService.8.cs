/*
 * Runs three report stored procedures and returns their rows as a DataTable. Each method builds
 * its command with GetStoredProcCommand, binds parameters from the caller's filter or arguments,
 * then executes inside a try. On failure the exception is passed to ShowError and a fallback is
 * returned, so callers get an empty table or null instead of an exception.
 */
using System;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
	internal partial class ReportService : BasePrometheusService, IReportService
	{
		#region Запрос-0181.02.00-10
		/// <summary>
		/// Parameters are bound before the try, so a failure while reading filtersGroup goes to the
		/// caller instead of ShowError.
		/// </summary>
		public DataTable GetDebtorInventorys4SubsidyYearGroup(FiltersGroup filtersGroup)
		{
			var command = GetStoredProcCommand("reports.get_debtor_inventory_4subsidy_group_year");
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
		#endregion

		#region Запрос-0181.02.00
		public DataTable GetDebtorInventoryReportSetting(DateTime date, HeatRegion heatRegion)
		{
			var command = GetStoredProcCommand("reports.get_debtor_inventory_report_setting");
			command.Parameters.Add(SqlParameters.AddDate(date));
			command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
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
		#endregion

		#region Запрос-913.01.21.02.00

		/// <summary>
		/// ok starts false and becomes true only when a non-null table comes back. An exception
		/// returns null with ok still false, so callers should check ok before using the result.
		/// </summary>
		public DataTable OverheadCostBalanceReport(FiltersGroup filter, out bool ok)
		{
			ok = false;
			var command = GetStoredProcCommand("jurist.overhead_cost_balance_report");

			command.Parameters.Add(SqlParameters.AddAccountId(filter.AccountFullNumber.AccountId));
			// HeatRegion is cast to BusinessObject to read its Id; the other methods pass the
			// HeatRegion object itself to the SqlParameters helpers.
			command.Parameters.Add(SqlParameters.AddHeatRegionId(((BusinessObject)filter.HeatRegion).Id));
			command.Parameters.Add(SqlParameters.AddDatePeriodStart(filter.PeriodStart));
			command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filter.PeriodEnd));
			try
			{
				var resTable = ExecuteDataTable(command);
				ok = resTable != null;
				return resTable;
			}
			catch (Exception ex)
			{
				ShowError(ex);
				return null;
			}
		}

		#endregion
	}
}
