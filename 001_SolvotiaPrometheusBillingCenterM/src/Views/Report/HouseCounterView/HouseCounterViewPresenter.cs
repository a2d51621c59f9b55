/*
 * Builds report data sets for the house counter view: each report method gets a data table from
 * the injected report service, adds a title table, and passes the set to the view. ObjectBuilder
 * fills the service properties when the presenter is built.
 */
using System.Data;

using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterView
{
	public class HouseCounterViewPresenter : Presenter<IHouseCounterView>
	{
		public override void OnViewReady()
		{
			base.OnViewReady();
		}

		/// <summary>
		/// Only GetReportService is used here, and it must be set before either report method runs.
		/// </summary>
		[Dependency]
		public IUiDataSourceService GetAcccounPickerService { get; set; }
	    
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

		public void GetHouseCounter(FiltersGroup filtersGroup, bool isOnlyCharge)
		{
			DataSet dataSet = new DataSet();
			// The data table is added first and the title table second.
			dataSet.Tables.Add(GetReportService.GetHouseCounter(filtersGroup, isOnlyCharge));
            
            // Only the function name "CountersAggregate" gets a daily title built from Date; any
            // other name gets a monthly title from PeriodEnd.
            dataSet.Tables.Add(filtersGroup.FunctionName == "CountersAggregate" ? ReportCommonTable.GetTitleDay(filtersGroup.ReportTitleName, filtersGroup.Date) :
                ReportCommonTable.GetTitleMonth(filtersGroup.ReportTitleName, filtersGroup.PeriodEnd));
            
            View.UpdateReportViewer(dataSet);
		}

        public void GetOdpuCharge(FiltersGroup filtersGroup)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetOdpuCharge(filtersGroup));

            // This report's title carries no date.
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            View.UpdateReportViewer(dataSet);
        }
	}
}
