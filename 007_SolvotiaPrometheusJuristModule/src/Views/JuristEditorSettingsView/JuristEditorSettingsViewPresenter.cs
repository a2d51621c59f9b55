/*
 * Presenter for the settings view. Once the view is ready, it takes the suit service from its own
 * WorkItem, and the setting, UI data source and data access services from the
 * "BillingCenterModule" work item under the root. It also caches the current user from the data
 * access service. Closing lets the view serialize its panel first and then closes it.
 */
namespace Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView
{
    using Infrastructure.Interface;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.Services;
    using Infrastructure.Interface.Services.Common;
    using Infrastructure.Interface.Services.Database;
    using Infrastructure.Interface.Services.Jurist;
    using Infrastructure.Library.Services.Jurist;

    public class JuristEditorSettingsViewPresenter : Presenter<IJuristEditorSettingsView>
    {
        public SuitService SuitService;
        public IUiDataSourceService AddressService;
        public ISettingService SettingService;

        private PrometheusUser _currentUser;

        #region VIEWS OVERRIDED

        public override void OnViewReady()
        {
            base.OnViewReady();

            // The cast to the concrete SuitService throws InvalidCastException if the registered
            // ISuitService is another type.
            SuitService = (SuitService)WorkItem.Services.Get<ISuitService>();
            SettingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            AddressService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            IDataAccessService dataAccessService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IDataAccessService>();

            // CurrentUser stays null until this runs.
            _currentUser = dataAccessService.CurrentUser;
        }

        public PrometheusUser CurrentUser
        {
            get { return _currentUser; }
        }

        /// <summary>
        /// View.OnCloseView runs before CloseView so the view's panel state is serialized before
        /// the view is closed.
        /// </summary>
        public override void OnCloseView()
        {
            View.OnCloseView();
            
            CloseView();
        }

        #endregion VIEWS OVERRIDED

        #region ADD-EDIT-DELETE VIEW
        /// <summary>
        /// Requires View to be a JuristEditorSettingsView instance, since it is cast to that class.
        /// </summary>
        public void HideView()
        {
            (View as JuristEditorSettingsView).HideSettingView();
        }
        #endregion
    }
}
