/*
 * Presenter for the bill settings view that passes the view-ready event to its base class, holds
 * three injected services for data sources, settings and service groups, and closes the view on
 * request.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Npgsql;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView
{
    public class BillSettingsViewPresenter : Presenter<IBillSettingsView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// ObjectBuilder fills [Dependency] properties when it builds the presenter, so they stay
        /// null if the presenter is created with new.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }

        /// <summary>
        /// Closing is handed to the inherited CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
