/*
 * Presenter that checks view access through the admin service and swaps registered views into the
 * content workspace.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportList
{
    public class ReportListViewPresenter : Solvotia.Prometheus.Infrastructure.Interface.Presenter<IReportListView>
    {
        public override void OnCloseView()
        {
            CloseView();
        }

        public  System.Collections.Generic.Dictionary<string, bool> IsAllovedAccess(System.Collections.Generic.List<string> viewsIds)
        {
            return WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Admin.IAdminService>()
                .IsAllowedAccessToViews(viewsIds.ToArray());
        }

        public void SwitchContent(string view)
        {
            var registeredView = WorkItem.Items.Get(view);
            // Shows the view only when an item with this id is registered and its IsAllowedAccess
            // is true; an item that is not a PrometheusView makes the cast throw.
            if (registeredView != null && ((PrometheusView)registeredView).IsAllowedAccess)
                WorkItem.Workspaces["ContentWorkspace"].Show(WorkItem.Items.Get(view));
        }
    }
}
