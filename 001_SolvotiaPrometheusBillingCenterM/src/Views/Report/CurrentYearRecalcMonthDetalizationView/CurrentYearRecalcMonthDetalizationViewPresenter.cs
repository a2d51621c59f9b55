/*
 * Builds the month recalculation detail report. The presenter asks the report service for the data
 * table matching the filters and adds a title table made from the report title name and month. It
 * then passes both tables to the view's report viewer in one DataSet. The service properties are
 * filled by dependency injection before the presenter is used.
 */
#region

using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using System.Data;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CurrentYearRecalcMonthDetalizationView
{
    /// <summary>
    /// Представитель вида детализация перерасчета за месяц текущего года
    /// </summary>
    public class CurrentYearRecalcMonthDetalizationViewPresenter
        : Presenter<ICurrentYearRecalcMonthDetalizationView>
    {
        #region Public properties

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        /// <summary>
        /// Supplies the report data table that GetCurrentYearRecalcMonthDetalization loads for the
        /// given filters.
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }

        #endregion

        #region Public methods

        public override void OnCloseView()
        {
            CloseView();
        }

        public void GetCurrentYearRecalcMonthDetalization(FiltersGroup filtersGroup)
        {
            var dataSet = new DataSet();
            // The report data table is added before the title table, so it sits at index 0 of the
            // DataSet.
            dataSet.Tables.Add(GetReportService.GetCurrentYearRecalcMonthDetalization(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonth(filtersGroup.ReportTitleName, filtersGroup.Month));
            View.UpdateReportViewer(dataSet);
        }

        #endregion
    }
}
