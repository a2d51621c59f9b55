/*
 * Presenter for the add-quota view that holds service references injected by the ObjectBuilder
 * container and otherwise leaves view-ready and close handling to the base presenter.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView
{
    public class AddQuotaViewPresenter : Presenter<IAddQuotaView>
    {
        /// <summary>
        /// Only runs the base view-ready logic and reads none of the injected services at this
        /// point.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Cервис реализующий API получения основных данных счета
        /// </summary>
        [Dependency]
        public Prometheus.Infrastructure.Interface.Services.Common.IUiDataSourceService GetAcccounPickerService { get; set; }
        /// <summary>
        /// Сервис реализующий API настроек модуля
        /// </summary>
        [Dependency]
        public Prometheus.Infrastructure.Interface.Services.ISettingService GetSettingService { get; set; }
        /// <summary>
        /// Properties marked with Dependency are set by the container when it builds the presenter,
        /// so they stay null if the presenter is created with plain new.
        /// </summary>
        [Dependency]
        public Prometheus.Infrastructure.Interface.Services.Common.IRegisterService GetRegisterService { get; set; }
        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }
        [Dependency]
        public IQuotaService GetQuotaService { get; set; }
        [Dependency]
        public IUtilityService GetIUtilityService { get; set; }
        [Dependency]
        public IAddressObjectService GetAddressObjectService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
