/*
 * Sets up the administration part of the module: Run registers eight services by interface and
 * then adds the UsersView, UsersOperationsView, ChargeDateView and ProductionCalendarView views.
 * Views are added under ids made by ViewNames.ViewId from "Name|caption" strings, in the same way
 * as the account controller. Unlike that controller, this class has no event subscriptions or
 * access checks.
 */
using Solvotia.Prometheus.Infrastructure.Interface;

//Services
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView;

namespace Solvotia.Prometheus.BillingCenterModule.WorkItemControllers
{
    public class AdministrationWorkItemController: WorkItemController
    {        
        /// <summary>
        /// Services come first so that they are already in the WorkItem when the views are added
        /// next.
        /// </summary>
        public override void Run()
        {
            AddServices();            
            AddViews();                        
        }

        private void AddServices()
        {       
            AddService<BasePrometheusService, IBasePrometheusService>();
            AddService<AdministrativeService, IAdministrativeService>();
            AddService<SettingService, ISettingService>();            
            AddService<AccountService, IAccountService>();
            AddService<ServiceService, IServiceService>();                      
            AddService<AdminService, IAdminService>();
            AddService<AddressObjectService, IAddressObjectService>();            
            AddService<ReportService, IReportService>();
        }
                
        
      
        private void AddViews()
        {
            AddView<UsersView>("UsersView|Пользователи, права доступа");
            AddView<UsersOperationsView>("UsersOperationsView|Отчеты о действиях пользователей");
            AddView<ChargeDateView>("ChargeDateView|Закрытие периодов");
            AddView<ProductionCalendarView>("ProductionCalendarView|График рабочих и праздничных дней");
        }

        /// <summary>
        /// Same wrapper as in the account controller. The full namespace path is used to reach
        /// ViewNames because this file has no using for the Constants namespace, and the resulting
        /// id is what base.AddView&lt;T&gt; registers.
        /// </summary>
        private void AddView<T>(string viewName)
        {
            var viewId = Infrastructure.Interface.Constants.ViewNames.ViewId(viewName);
            base.AddView<T>(viewId);
        }

  
    }
}
