/*
 * Acts as the presenter for the services-trigger view, extending the generic Presenter bound to
 * IServicesTriggerView. Ten service interfaces arrive through ObjectBuilder property injection.
 * The two lifecycle overrides either hand off to the base class or close the view.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesTriggerView
{
    public class ServicesTriggerViewPresenter : Presenter<IServicesTriggerView>
    {
        /// <summary>
        /// The Dependency attribute has ObjectBuilder fill this property when it builds the
        /// presenter, so it stays null before that. The same holds for every service property
        /// below.
        /// </summary>
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }

        [Dependency]
        public IQuotaService GetQuotaService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }
        
        [Dependency]
        public ICounterService GetCounterService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IAddressObjectService GetAddressObjectService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// This only forwards to the base class, so view-ready handling is whatever Presenter
        /// defines.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Calls CloseView directly in place of the base OnCloseView.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }        
    }
}
