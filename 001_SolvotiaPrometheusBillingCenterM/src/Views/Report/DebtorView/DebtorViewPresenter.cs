/*
 * Presenter for the debtor report view. The container fills its three service properties through
 * the [Dependency] attributes. It forwards view readiness to the base presenter and closes the
 * view when asked.
 */
#region

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.ObjectBuilder;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorView
{
    public class DebtorViewPresenter : Presenter<IDebtorView>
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

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
