/*
 * Presents a registers view and publishes a global ManualRecalculationOpen event carrying
 * recalculation register details. Callers pass the details to the public method, which wraps them
 * in event arguments and hands off to the protected virtual raiser.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView
{
    public class RegistersViewPresenter : Presenter<IRegistersView>
    {
        /// <summary>
        /// Global scope lets subscribers in any work item receive the event, not just this
        /// presenter's own.
        /// </summary>
        [EventPublication("ManualRecalculationOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<RecalculationRegisterDetails>> ManualRecalculationOpen;

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// ObjectBuilder sets these properties when it builds the presenter, so they stay null
        /// before injection.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IBankService GetBankService { get; set; }
        
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService { get; set; }

        public void OnManualRecalculationOpen(RecalculationRegisterDetails registerDetails)
        {
            OnManualRecalculationOpen(new EventArgs<RecalculationRegisterDetails>(registerDetails));
        }

        /// <summary>
        /// Copying the delegate to a local first keeps a subscriber that detaches between the check
        /// and the call from causing a null invocation; with no subscribers nothing is raised.
        /// </summary>
        protected virtual void OnManualRecalculationOpen(EventArgs<RecalculationRegisterDetails> e)
        {
            EventHandler<EventArgs<RecalculationRegisterDetails>> handler = ManualRecalculationOpen;
            if (handler != null) handler(this, e);
        }

    }
}
