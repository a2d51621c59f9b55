/*
 * Drives a charge-register selection view: closing and exiting both close it, while GoBack
 * publishes the chosen ChargeRegister on the CalculationViewOpen event topic so that subscribers
 * can receive the register. OnCalculationViewOpen looks up a calculation view already stored in
 * the work item and shows it in the content workspace. Services are supplied through the
 * Dependency-marked properties rather than the constructor.
 */
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView
{
    /// <summary>
    /// SelectionChargeRegistersViewPresenter
    /// </summary>
    public class SelectionChargeRegistersViewPresenter : Infrastructure.Interface.Presenter<ISelectionChargeRegistersView>
    {
        #region Properties
        /// <summary>
        /// Each Dependency property is filled by the object builder when the presenter is built, so
        /// none of them is set while the constructor runs.
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IUiDataSourceService GetUIDataSourceService { get; set; }
        [Dependency]
        public ICalculationService GetCalculationService { get; set; }
        [Dependency]
        public IRegisterService GetRegisterService { get; set; }
        #endregion

        #region View Events

        #region Base Presenter Methods
        /// <summary>
        /// On view ready
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        /// <summary>
        /// On close view
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
        #endregion

        #region ISelectionChargeRegistersViewPresenter membres

        /// <summary>
        /// Exit
        /// </summary>
        public void Exit()
        {
            CloseView();
        }

        /// <summary>
        /// Go back
        /// </summary>
        public void GoBack(ChargeRegister chargeRegister)
        {
            EventTopic eventTopic = WorkItem.EventTopics["CalculationViewOpen"];
            // Global scope sends the event to subscribers in every work item, not only this
            // presenter's own work item.
            eventTopic.Fire(this, new Infrastructure.Interface.EventArgs<ChargeRegister>(chargeRegister), null, PublicationScope.Global);
        }
                
        /// <summary>
        /// Событие открытие экрана Изменение начислений
        /// </summary>
        public void OnCalculationViewOpen()
        {
            // The view is found by an id built from its name and caption; if no such item was
            // added to the work item, Get returns null and nothing is shown.
            CalculationView.CalculationView calculationView = (CalculationView.CalculationView)WorkItem.Items.Get(ViewNames.ViewId("CalculationView|Начисления"));
            if (calculationView != null)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(calculationView);
            }
        }
        #endregion

        #endregion
    }
}
