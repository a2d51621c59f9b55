using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;


namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView
{
    /// <summary>
    /// Presenter for the debit-type reference screen, with account, setting and debit-type services
    /// injected by ObjectBuilder.
    /// </summary>
    public class DebitTypeViewPresenter : Presenter<IDebitTypeView>
    {
        /// <summary>
        /// Only passes view readiness to the base, so base setup still runs.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        public override void OnCloseView()
        {
            base.CloseView();
        }
      
        /// <summary>
        /// The [Dependency] attribute makes ObjectBuilder set this property at build time.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IDebitTypeService GetDebitTypeService { get; set; }
    }
}
