/*
 * Holds the services the view uses, which the builder fills through the Dependency properties, and
 * forwards view-ready and close to the base presenter. The view reads these service properties
 * directly instead of calling presenter methods.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialExportAccountView
{
    /// <summary>
    /// Представлящий для обьекта View
    /// </summary>
    public class ExchangeSocialExportAccountViewPresenter : Presenter<IExchangeSocialExportAccountView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            
        }

        #region Properties

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IUiDataSourceService GetUIDataSourceService { get; set; }



        [Dependency]
        public IReportService GetReportService { get; set; }

        

        


        #endregion

        public override void OnCloseView()
        {
            // A close request goes to the base CloseView.
            base.CloseView();
        }
    }
}
