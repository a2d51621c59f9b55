/*
 * Binds to an IPaymentAggView through the Presenter base class, passes the view-ready and close
 * events on to that base, and holds four services that the ObjectBuilder container sets by
 * property injection.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView
{
    public class PaymentAggViewPresenter : Presenter<IPaymentAggView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        /// <summary>
        /// Closing is handled by the base class's CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
        /// <summary>
        /// The Dependency attribute makes ObjectBuilder assign these properties when it builds the
        /// presenter; they stay null if the presenter is created any other way.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { set; get; }
        [Dependency]
        public ISettingService GetSettingService { set; get; }
        [Dependency]
        public IReportService GetReportService { set; get; }
        [Dependency]
        public IServiceService GetServiceService { set; get; }
    }
}
