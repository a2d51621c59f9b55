/*
 * Presenter for the court order view. It holds the active suit and gets its setting and suit
 * services when the view is ready. It also switches the content workspace to other views by id:
 * the bool overload checks access and adds view-specific set-up, and the Suit overload refills the
 * suit view.
 */
using System;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView;
using Solvotia.Prometheus.JuristModule.Views.SuitView;

namespace Solvotia.Prometheus.JuristModule.Views.CourtOrderView
{
    public class CourtOrderViewPresenter : Presenter<ICourtOrderView>
    {
        /// <summary>
        /// Cast to the concrete SuitService in OnViewReady, so CourtOrderReport is reachable; it
        /// stays null until then.
        /// </summary>
        public SuitService SuitService;
        ISettingService _settingService;
        Suit _suit;
        public Suit vSuit 
        {
            get { return _suit; }
            set { _suit = value; }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
            // Fetched from the work item registered under the billing center module name, not from
            // this work item's own services.
            _settingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            SuitService = (SuitService)WorkItem.Services.Get<ISuitService>();
        }

        #region Members

        /// <summary>
        /// Returns null when no item has this id or the view denies access, and in both cases
        /// nothing is shown.
        /// </summary>
        public object SwitchContent(string view, bool generateReport = true)
        {
            // Find the report view
            object vRequestedView = WorkItem.Items.Get(view);
            if (vRequestedView == null) return null;
            // Check permission to access
            if (!((PrometheusView)vRequestedView).IsAllowedAccess) return null;
            WorkItem.Workspaces["ContentWorkspace"].Show(vRequestedView);

            // Only a court order view starts report generation, and only when generateReport is
            // true.
            if (vRequestedView is CourtOrderView)
                if (generateReport)
                    (vRequestedView as CourtOrderView).GenerateReport();

            // For the settings view, opens its CourtOrderTemplate panel and stores in Tag this
            // view's id text, in the same "name|caption" form passed to ViewNames.ViewId.
            if (view.Equals(ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»")))
            {
                (vRequestedView as JuristEditorSettingsView.JuristEditorSettingsView).ShowPanel("CourtOrderTemplate");
                (vRequestedView as PrometheusView).Tag = "CourtOrderView|Форма печати судебного приказа";
            }
            return vRequestedView;
        }

        /// <summary>
        /// Unlike the bool overload, this one skips the access check and throws if the item is not
        /// a SuitView; it then fills the suit view from the given suit.
        /// </summary>
        internal void SwitchContent(string view, Suit suit)
        {
            SuitView.SuitView vRequestedView = (SuitView.SuitView)WorkItem.Items.Get(view);
            if (vRequestedView == null) return;
            WorkItem.Workspaces["ContentWorkspace"].Show(vRequestedView);
            vRequestedView.FillFormControls(suit);
        }
        #endregion
    }
}
