/*
 * Presenter for the register export view that holds the settings, exchange, Excel and UI data
 * source services the container injects. The view reads these directly.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView
{
    public class CountersRegisterExportViewPresenter : Presenter<ICountersRegisterExportView>
    {
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IExchangeService GetExchangeService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Closing is passed to the base class's CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
