/*
 * Builds the data for two reports from a filter group. Each public method asks the report service
 * for a result table and adds a heading table built from the same group. It then hands the
 * two-table data set to the view's UpdateReportViewer. Table 0 is always the report rows and table
 * 1 the heading, so a view that binds by position depends on this order.
 */
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAccumulationView
{
    public class PaymentAccumulationViewPresenter : Presenter<IPaymentAccumulationView>
    {
        #region Services

        [Dependency] public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency] public IServiceService GetServiceService { get; set; }

        [Dependency] public IReportService GetReportService { get; set; }

        [Dependency]
        public Solvotia.Prometheus.Infrastructure.Interface.Services.ISettingService GetSettingService { get; set; }

        [Dependency]
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Common.ICompanyObjectService GetCompanyObjectService { get; set; }

        #endregion


        // ---------------------- Events Handling ------------------------

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        // ------------------------- Methods ------------------------------

        public void GetPaymentAccumulation(FiltersGroup filtersGroup)
        {
            var dataSet = new DataSet();

            dataSet.Tables.Add(GetReportService.GetPaymentAccumulation(filtersGroup));
            // The heading uses the report title and the period start and end from the same filter
            // group as the query, so it shows the range that was actually queried.
            dataSet.Tables.Add(ReportCommonTable.GetTitlePeriodDays(filtersGroup.ReportTitleName, filtersGroup.PeriodStart, filtersGroup.PeriodEnd));

            View.UpdateReportViewer(dataSet);
        }

        public void GetHonestAccountByPayment(FiltersGroup filtersGroup, string filterText)
        {
            var dataSet = new DataSet();

            dataSet.Tables.Add(GetReportService.GetHonestAccountByPayment(filtersGroup));
            // Unlike the period report, this heading carries the caller's free filter text instead
            // of period dates, so the caller must describe the chosen filters in filterText.
            dataSet.Tables.Add(ReportCommonTable.GetTitleAndFilters(filtersGroup.ReportTitleName, filterText));

            View.UpdateReportViewer(dataSet);
        }
    }
}
