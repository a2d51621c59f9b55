/*
 * Gives the view its injected setting, report and address-picker services. OnViewReady, called
 * from the view's OnLoad, only calls the base, and OnCloseView closes the view through CloseView.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SocialRecipientWith3YearDebtView
{
    public class SocialRecipientWith3YearDebtViewPresenter : Presenter<ISocialRecipientWith3YearDebtView>
    {
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
