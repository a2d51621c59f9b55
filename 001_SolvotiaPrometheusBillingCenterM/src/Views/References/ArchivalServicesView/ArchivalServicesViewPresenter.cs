#region NameSpaces

using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView
{
    /// <summary>
    /// Presenter for the archived billing services reference screen; it only holds injected
    /// services and closes the view on request.
    /// </summary>
    public class ArchivalServicesViewPresenter : Presenter<IArchivalServicesView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// ObjectBuilder sets these properties when the presenter is built, so they stay null if it
        /// is created with new.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { set; get; }

        [Dependency]
        public ISettingService GetSettingService { set; get; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        public override void OnCloseView()
        {
            // Closing is left to the base presenter; nothing is saved first.
            CloseView();
        }
    }
}
