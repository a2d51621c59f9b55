/*
 * Presenter for the flat report. It holds the services injected through its [Dependency]
 * properties, which the view also reads to set up its address pickers. It turns a filled
 * FiltersGroup into a DataSet and pushes it back to the view.
 */
#region

using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatEmptyView
{
    public class FlatEmptyViewPresenter : Presenter<IFlatEmptyView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public void GetReportByFilters(FiltersGroup filtersGroup)
        {
            DataSet dataSet = new DataSet();
            // Order matters: the view binds table 0 to the main report data source and table 1 to
            // "tCommon", so the service result must be added first and the title table second.
            dataSet.Tables.Add(GetReportService.GetFlatEmpty(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            View.UpdateReportViewer(dataSet);
        }
    }
}
