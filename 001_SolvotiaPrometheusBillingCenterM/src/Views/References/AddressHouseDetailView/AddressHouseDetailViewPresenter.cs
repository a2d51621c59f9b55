/*
 * Presenter for the address house detail view that leaves view-ready handling to its base class,
 * closes the view when asked, and receives three services through property injection.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressHouseDetailView
{
    public class AddressHouseDetailViewPresenter : Presenter<IAddressHouseDetailView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        /// <summary>
        /// Closing calls CloseView directly, with no base call or checks before it.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Service Open Account Picker
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Service Get Setting
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Service Get Son-Father
        /// </summary>
        [Dependency]
        public IAddressObjectService GetAddressObjectService { get; set; }
    }

}
