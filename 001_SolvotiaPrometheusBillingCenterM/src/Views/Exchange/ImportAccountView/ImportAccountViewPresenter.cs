/*
 * Presenter for the import-account view. ObjectBuilder fills its three service properties by
 * injection, and its view-ready and close handlers only defer to the base presenter.
 */
using System.Runtime;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAccountView
{
    public class ImportAccountViewPresenter : Presenter<IImportAccountView>
    {
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        /// <summary>
        /// Resolved from the services registered on the work item rather than built through
        /// ObjectBuilder like the other two properties.
        /// </summary>
        [ServiceDependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IExchangeService GetExchangeService { get; set; }
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
