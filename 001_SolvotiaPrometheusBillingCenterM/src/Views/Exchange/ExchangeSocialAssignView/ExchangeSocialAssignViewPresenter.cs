/*
 * Presenter for IExchangeSocialAssignView that holds eight services and hands its view's lifecycle
 * events to the base presenter. It adds no logic of its own to either event.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialAssignView
{
    public class ExchangeSocialAssignViewPresenter : Solvotia.Prometheus.Infrastructure.Interface.Presenter<IExchangeSocialAssignView>
    {
        /// <summary>
        /// Runs only the base presenter's ready handling; none of the injected services are used
        /// here.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
           
        }

        /// <summary>
        /// Properties marked Dependency are set by the ObjectBuilder container when it builds the
        /// presenter; this class never reads them itself.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }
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

        

        
        /// <summary>
        /// Closing is handed straight to the base CloseView method.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }

    }
}
