/*
 * Builds debtor-type report data for the view. Each public Get method asks the injected report
 * service for a table for one period (month, year or aggregate). It pairs that table with a title
 * table made from the filter's report title and hands the two-table DataSet to the view's report
 * viewer. The methods keep no state of their own between calls, so they can run in any order.
 */
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorTypeBaseView
{
    public class DebtorTypeBaseViewPresenter : Presenter<IDebtorTypeBaseView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Set through ObjectBuilder's Dependency attribute; every report method calls it, so it
        /// must be set before any of them runs.
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Return Debit base type by month
        /// </summary>
        public void GetDebitBaseTypeMonth(FiltersGroup filtersGroup)
        {
            var dataSet = new DataSet();
            // The data table goes in first and the title table second.
            dataSet.Tables.Add(GetReportService.GetDebitBaseTypeMonth(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            base.View.UpdateReportViewer(dataSet);
        }
        /// <summary>
        /// Return Debit base type by year
        /// </summary>
        public void GetDebitBaseTypeYear(FiltersGroup filtersGroup)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetDebitBaseTypeYear(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            base.View.UpdateReportViewer(dataSet);
        }
        /// <summary>
        /// Return Debit base type by aggregate
        /// </summary>
        public void GetDebitBaseTypeAggregate(FiltersGroup filtersGroup)
        {
            // Uses the same two-table layout as the month and year reports; only the service call
            // differs.
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetDebitBaseTypeAggregate(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            base.View.UpdateReportViewer(dataSet);
        }
    }
}
