/*
 * Presenter for the debtors/employees form. It passes the view-ready and close notifications on to
 * its base Presenter and exposes three services that ObjectBuilder injects through [Dependency]
 * properties. It holds no state and adds no logic of its own.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorEmployeesView
{
    /// <summary>
    /// Форма Должники/сотрудники
    /// </summary>
    public class DebtorEmployeesViewPresenter : Presenter<IDebtorEmployeesView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// Closing is passed to the base CloseView, not to base.OnCloseView.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
