/*
 * Presenter for the quota report view, holding report, setting, service and UI data source
 * services that ObjectBuilder injects through its Dependency-marked properties; view readiness is
 * left to the base presenter, and a close request closes the view.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.QuotaView
{
    public class QuotaViewPresenter : Presenter<IQuotaView>
    {

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }


        #region PUBLIC METODS

        /// <summary>
        /// Closing is handed to the base presenter's CloseView, with no extra cleanup here.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
        #endregion
    }
}
