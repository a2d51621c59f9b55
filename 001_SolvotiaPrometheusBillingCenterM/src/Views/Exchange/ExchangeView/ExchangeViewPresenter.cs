/*
 * Looks up views by key in the work item's items and shows one in the "ContentWorkspace" workspace
 * if it permits access, and asks the admin service which of several views may be accessed.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView
{
    public class ExchangeViewPresenter : Presenter<IExchangeView>
    {
        public override void OnViewReady()
        {


            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            

            base.CloseView();
        }

        /// <summary>
        /// If the key finds no item, nothing is shown; a found item is cast to PrometheusView and
        /// shown only when its IsAllowedAccess is true.
        /// </summary>
        public void SwitchContent(string view)
        {
            object currentWindow = this.WorkItem.Items.Get(view);

            if (currentWindow == null)
                return;
            if(((PrometheusView)currentWindow).IsAllowedAccess)
                this.WorkItem.Workspaces["ContentWorkspace"].Show(this.WorkItem.Items.Get(view));
        }

        /// <summary>
        /// The id list is converted to an array for the admin service, whose map is returned
        /// unchanged.
        /// </summary>
        public Dictionary<string, bool> IsAllovedAccess(List<string> viewsIds)
        {
            return this.WorkItem.Services.Get<IAdminService>().IsAllowedAccessToViews(viewsIds.ToArray());
        }
    }
}
