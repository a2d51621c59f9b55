/*
 * Presenter for a counter-group edit view; in the code here it only relays lifecycle events and
 * closes the view. Services for accounts, counters, quotas, calculations, settings and registers
 * are supplied by property injection rather than created here.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.UI;

using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

using Solvotia.Prometheus.BillingCenterModule.Views;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView
{
    public class CounterGroupEditViewPresenter : Presenter<ICounterGroupEditView>
    {
        #region Методы жизненного цикла

        /// <summary>
        /// Defers to the base presenter; no view data is loaded at this point.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// A close request is answered by the base CloseView, the same call that Exit makes.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }

        #endregion

        /// <summary>
        /// Lets the view ask the presenter to close it.
        /// </summary>
        public void Exit()
        {
            this.CloseView();
        }

        #region Своиства и поля класса

        /// <summary>
        /// ObjectBuilder assigns each [Dependency] property when it builds the presenter, so these
        /// stay null until then.
        /// </summary>
        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IAddressObjectService GetAddressObjectService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ICounterService GetCounterService { get; set; }

        [Dependency]
        public IQuotaService GetQuotaService { get; set; }

        [Dependency]
        public ICalculationService GetCalculationService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        #endregion

    }

}
