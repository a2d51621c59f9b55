/*
 * Presenter for the quota-type change report view. It exposes the setting, data source and report
 * services that the view reads directly, and looks up the service list for the view's service
 * selector.
 */
using System.Collections.Generic;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface.Services;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExportQuotaTypeChangesView
{
    public class ExportQuotaTypeChangesViewPresenter : Presenter<IExportQuotaTypeChangesView>
    {
        #region методы
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        /// <summary>
        /// Closing is passed straight to the base CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
        #endregion
        #region Зависимости
        /// <summary>
        /// The three [Dependency] properties are filled by ObjectBuilder; the view reads them in
        /// OnLoad and on report build.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }
        #endregion

        /// <summary>
        /// The service provider is looked up from the WorkItem on each call instead of being
        /// injected, so the call needs a WorkItem with IServiceService registered.
        /// </summary>
        public IEnumerable<Service> GetServices()
        {
            return WorkItem.Services.Get<IServiceService>().GetFlatServices(false);
        }
    }
}
