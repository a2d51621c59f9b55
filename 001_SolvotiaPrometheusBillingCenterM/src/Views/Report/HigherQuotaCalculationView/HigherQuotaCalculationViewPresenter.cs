/*
 * Fetches the data for the raised-coefficient quota report and hands it back to its view.
 * ObjectBuilder injects its services through [Dependency] properties. GetHigherQuotaCalculation
 * reads the filters that the view has already filled in and returns the result through
 * View.UpdateReportViewer.
 */
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HigherQuotaCalculationView
{
    public class HigherQuotaCalculationViewPresenter : Presenter<IHigherQuotaCalculationView>
    {
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        /// <summary>
        /// Table order matters: the report service's table goes first and the title table second,
        /// because the view binds them by index 0 and 1. The title table is built from the filter's
        /// title and month.
        /// </summary>
        public void GetHigherQuotaCalculation(FiltersGroup filtersGroup)
        {
            // выборка конечного данных для отчстности (в т.ч. сумм по регионам)
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetHigherQuotaCalculation(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonthName(filtersGroup.ReportTitleName, filtersGroup.Month));

            View.UpdateReportViewer(dataSet);
        }
    }
}
