/*
 * Presenter for the house service view that hands its view-ready and close events to the base
 * Presenter class. It also carries six service properties that the ObjectBuilder container fills
 * through the Dependency attribute when it builds the presenter.
 */
using System.Windows.Forms;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView
{
    public class HouseServiceViewPresenter : Presenter<IHouseServiceView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            // Closing is handed to the base presenter's CloseView.
            base.CloseView();
        }

        #region Сервисы
        /// <summary>
        /// These properties stay null until the container injects them, so they should not be read
        /// before the build-up.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IQuotaService GetQuotaService { get; set; }
        #endregion
    }
}
