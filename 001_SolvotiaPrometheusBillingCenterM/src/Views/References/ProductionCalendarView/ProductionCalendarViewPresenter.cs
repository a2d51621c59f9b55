/*
 * Presenter for the production calendar view: when the view is ready it fetches the data-access
 * and penalty services from the module's work item, caches the current user, and then passes
 * calendar reads and day-type changes on to the penalty service. OnViewReady must run before the
 * other methods, because the service fields stay null until it assigns them.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView
{
	public class ProductionCalendarViewPresenter : Presenter<IProductionCalendarView>
	{
		private IPenaltyService GetPenaltyService;
		private IDataAccessService GetDataAccessService;
		public PrometheusUser CurrentUser;
		public override void OnViewReady()
		{
			base.OnViewReady();
			
			string moduleName = "Solvotia.Prometheus.BillingCenterModule";
			// Both services are taken from the named module work item under the root, not from
			// this presenter's own work item.
			GetDataAccessService = base.WorkItem.RootWorkItem.WorkItems.Get(moduleName).Services.Get<IDataAccessService>();
			GetPenaltyService = base.WorkItem.RootWorkItem.WorkItems.Get(moduleName).Services.Get<IPenaltyService>();
			CurrentUser = GetDataAccessService.CurrentUser;
			
			base.OnViewReady();
		}
		public override void OnCloseView()
		{
			base.CloseView();
		}
		
		public bool ProductionCalendarGet(out List<ProductionCalendar> calendarList)
		{
			calendarList = GetPenaltyService.ProductionCalendarGet();
			// Returns true only for a non-null, non-empty list; an empty list still reaches the
			// caller through the out parameter but yields false.
			return calendarList != null && calendarList.Count > 0;
		}
		
		public bool ProductionCalendarFromMonthGet(DateTime fromDate, out ProductionCalendar calendar)
		{
			calendar = GetPenaltyService.ProductionCalendarFromMonthGet(fromDate);
			return calendar != null;
		}

        /// <summary>
        /// The enum value is sent to the service as its underlying integer.
        /// </summary>
        public bool CalendarDayTypeSet(DateTime date, CalendarDayType newType) {
            return GetPenaltyService.CalendarDayTypeSet(date, (int)newType);
        }
    }
}
