/*
 * Builds report data for a view from a set of filters. Each report method asks the report service
 * for one data table, adds a second table holding the report title, wraps both in a new DataSet
 * and passes it to the view's report viewer. The object builder injects the service properties;
 * only the report service is used here. No state is kept between calls.
 */
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ManageCompanyRerportView
{
    public class ManageCompanyRerportViewPresenter : Presenter<IManageCompanyRerportView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void GetServicesAvailability(FiltersGroup filtersGroup)
        {
            DataSet dsData = new DataSet();
            // The data table is added before the title table, so it is the first table in the set.
            dsData.Tables.Add(GetReportService.GetServicesAvailability(filtersGroup));
            dsData.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            this.View.UpdateReportViewer(dsData);
        }

        public void GetServicesAvailabilityManageCompanyDebt(FiltersGroup filtersGroup)
        {
            DataSet dsData = new DataSet();
            dsData.Tables.Add(GetReportService.GetServicesAvailabilityAccountDebt(filtersGroup));
            // The title table here also carries the month from the same filters group.
            dsData.Tables.Add(ReportCommonTable.GetTitleMonth(filtersGroup.ReportTitleName, filtersGroup.Month));
            this.View.UpdateReportViewer(dsData);
        }

        /// <summary>
        /// The filters text is not used for the query; it only goes into the title table next to
        /// the report name.
        /// </summary>
        public void GetManageCompanyConsumption(FiltersGroup filtersGroup,string filters)
        {
            DataSet dsData = new DataSet();
            dsData.Tables.Add(GetReportService.GetManagerCompanyConsumption(filtersGroup));
            dsData.Tables.Add(ReportCommonTable.GetTitleAndFilters(filtersGroup.ReportTitleName, filters));
            this.View.UpdateReportViewer(dsData);
        }
    }
}
