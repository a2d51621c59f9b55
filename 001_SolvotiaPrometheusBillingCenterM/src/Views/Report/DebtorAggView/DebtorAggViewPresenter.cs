/*
 * Presenter for the debtor aggregate report view. It adds no logic of its own: the object builder
 * fills in four service properties, and the view reads them. Closing the view goes straight to
 * CloseView.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorAggView
{
    #region Presenter

    public class DebtorAggViewPresenter : Presenter<IDebtorAggView>
    {
        #region Overrides

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Получение данных сервиса AcccounPicker
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Получение данных сервиса "SettingService"
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Report data service, injected like the other dependencies. The view reads it through the
        /// presenter rather than resolving it itself.
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// Получение данных сервиса Service
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// Closing only delegates to the base presenter's CloseView. Nothing extra is released
        /// here.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }

        #endregion
    }

    #endregion
}
