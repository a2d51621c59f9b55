/*
 * Presenter for the heating report view. It exposes three services injected through Dependency
 * attributes, which the view reads directly for the account picker, heat-region settings and
 * report data.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HeatingView
{
    public class HeatingViewPresenter : Presenter<IHeatingView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Сервис пользовательского интерфейса
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Информация по настройкам
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Информация по отчетам
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// Closing the view is delegated to the base class's CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
