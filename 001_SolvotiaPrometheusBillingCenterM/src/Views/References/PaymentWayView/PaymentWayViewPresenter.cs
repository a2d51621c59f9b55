/*
 * Presenter for the payment-way view. When the view reports it is ready, the presenter runs the
 * base readiness handling and then tells the view to show payment ways. Closing forwards to the
 * base CloseView. The setting and bank services are public properties that ObjectBuilder sets
 * through its Dependency attribute.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView
{
    public class PaymentWayViewPresenter:Presenter<IPaymentWayView>
    {
        #region Overrides
        /// <summary>
        /// При появлении контрола произвести инициализацию
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            // The view is asked to show payment ways only after base readiness handling has
            // finished.
            base.View.ShowPaymentWays();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        #endregion

        #region Services
        /// <summary>
        /// Neither injected service is read in this class; other code holding the presenter reaches
        /// them through these properties.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService
        {
            get;
            set;
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IBankService GetBankService
        {
            get;
            set;
        }
        #endregion
    }
}
