/*
 * Presenter for the counter meter view that holds the services the container injects through its
 * Dependency-marked properties. It adds no logic of its own: view-ready is passed straight to the
 * base class, and closing is routed to the base class's CloseView.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;
using ICalculationService = Solvotia.Prometheus.Infrastructure.Interface.Services.Common.ICalculationService;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView
{
    public class CounterMeterViewPresenter : Presenter<ICounterMeterView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Closing is handled by the base class's CloseView, so any cleanup for this presenter
        /// belongs there or before this call.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }


        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ICounterService GetCounterService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ICalculationService GetCalculationService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }
    }
}
