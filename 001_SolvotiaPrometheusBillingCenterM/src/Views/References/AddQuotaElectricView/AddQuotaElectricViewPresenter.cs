/*
 * Presenter for the add-electric-quota view that adds no logic of its own: it holds six injected
 * service references, leaves view readiness to the base class, and closes through the base
 * CloseView.
 */
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView
{
    public class AddQuotaElectricViewPresenter : Presenter<IAddQuotaElectricView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        /// <summary>
        /// ObjectBuilder sets each property marked with the Dependency attribute while it builds
        /// the presenter, so the properties stay null before that.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }
        [Dependency]
        public IQuotaService GetQuotaService { get; set; }
        [Dependency]
        public IUtilityService GetIUtilityService { get; set; }

        /// <summary>
        /// The close request goes to the base CloseView method.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
