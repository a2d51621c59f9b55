using System;

using Microsoft.Practices.CompositeUI.EventBroker;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView
{
    /// <summary>
    /// Class CounterInstallationViewPresenter.
    /// </summary>
    public class CounterInstallationViewPresenter : Presenter<ICounterInstallationView>
    {
        #region Event handlers

        /// <summary>
        /// Runs on the UI thread because it touches the view. A publisher on any thread can raise
        /// the topic.
        /// </summary>
        [EventSubscription("CounterInstallationOpen", ThreadOption.UserInterface)]
        public void OpenCounterInstallationForm(object sender, EventArgs<HouseCounter> args)
        {
            var houseCounter = args.Data;

            // A null meter in the event data is ignored, so no installation view opens for it.
            if (houseCounter != null)
                View.ShowCounterInstallation(houseCounter);
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// Gets or sets the get company object service.
        /// </summary>
        /// <value>The get company object service.</value>
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        /// <summary>
        /// Gets or sets the get setting service.
        /// </summary>
        /// <value>The get setting service.</value>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Gets or sets the get UI data source service.
        /// </summary>
        /// <value>The get UI data source service.</value>
        [Dependency]
        public IUiDataSourceService GetUIDataSourceService { get; set; }

        /// <summary>
        /// Gets or sets the get services service.
        /// </summary>
        /// <value>The get services service.</value>
        [Dependency]
        public IServiceService GetServicesService { get; set; }

        /// <summary>
        /// Gets or sets the get service group service.
        /// </summary>
        /// <value>The get service group service.</value>
        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }

        /// <summary>
        /// Gets or sets the get counter service.
        /// </summary>
        /// <value>The get counter service.</value>
        [Dependency]
        public ICounterService GetCounterService { get; set; }

        /// <summary>
        /// Injected by ObjectBuilder like the other dependencies, so it stays null until the
        /// presenter is built by the container.
        /// </summary>
        [Dependency]
        public IAddressObjectService GetAddressService { get; set; }
        #endregion
        #region Realizations

        /// <summary>
        /// Вызывается базовым классом при завершении создания представления.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Called when [close view].
        /// </summary>
        public override void OnCloseView()
        {
            // Closing the view is handed to the base class's CloseView.
            base.CloseView();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Выйти.
        /// </summary>
        public void Exit()
        {
            // Exit and OnCloseView both end in the base class's CloseView.
            CloseView();
        }

        /// <summary>
        /// Вернуться.
        /// </summary>
        /// <param name="houseCounter">The house counter.</param>
        public void GoBack(HouseCounter houseCounter)
        {
            // The topic is looked up by name. The name must match the one the details subscriber
            // listens on, or nothing will open.
            var houseCounterDetailsOpen =
                    WorkItem.EventTopics["PublicHouseCounterDetailsOpen"];

            // Published with global scope, so any subscriber to this topic in any work item can
            // open the details, not only ones under this presenter's work item. The meter passed
            // in is forwarded as is, including null.
            houseCounterDetailsOpen.Fire(this, new EventArgs<HouseCounter>(houseCounter), null, PublicationScope.Global);
        }

        #endregion
    }
}
