/*
 * Presenter for the rate view. It adds no logic of its own: OnViewReady only runs the base
 * handling, and OnCloseView forwards to the base CloseView. Six services (settings, UI data
 * source, rate, service, register and document) are public properties marked with ObjectBuilder's
 * Dependency attribute, so the container sets them when it builds the presenter. None of them is
 * read inside this class.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RateView
{
    public class RateViewPresenter:Presenter<IRateView>
    {
        #region Overrides
        /// <summary>
        /// При появлении контрола произвести инициализацию
        /// </summary>
        public override void OnViewReady()
        {
            // Only the base handling runs here; unlike other presenters, it asks the view to load
            // nothing when it becomes ready.
            base.OnViewReady();
        }

        #endregion

        #region Services
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService
        {
            get;
            set;
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IUiDataSourceService GetAcccounPickerService
        {
            get;
            set;
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IRateService GetRateService
        {
            get;
            set;
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IServiceService GetServiceService
        {
            get;
            set;
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IRegisterService GetRegisterService
        {
            get;
            set;
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IDocumentService GetDocumentService
        {
            get;
            set;
        }
        #endregion

        #region Events

        /// <summary>
        /// Closing does no cleanup specific to rates and only delegates to the base CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }

        #endregion
    }
}
