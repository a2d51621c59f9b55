/*
 * Presenter for the social payment exchange view. The container fills the service properties
 * marked [Dependency], and the class adds no logic beyond passing readiness to the base class and
 * closing the view.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialPaymentView
{
    public class ExchangeSocialPaymentViewPresenter : Presenter<IExchangeSocialPaymentView>
    {
        /// <summary>
        /// Each [Dependency] property below is assigned by ObjectBuilder when the presenter is
        /// built. None of them is read inside this class.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public IAccountNumberService GetAccountNumberService { get; set; }
        [Dependency]
        public IRegisterService GetRegisterService { get; set; }
        [Dependency]
        public IPhysicalPersonService GetPhysicalPersonService { get; set; }
        [Dependency]
        public ISocialPaymentService GetSocialPaymentService { get; set; }
        [Dependency]
        public IBankService GetBankService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IServiceService GetServicesService { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            // Closing goes through the base class's CloseView method.
            base.CloseView();
        }
    }
}
