/*
 * Connects the rates view to the penalty service. OnViewReady gets the service from a child work
 * item of the root work item and asks the view to load its list. The three data methods forward to
 * that service and report failure through their result or out flag.
 */
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI.SmartParts;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView
{
    public class RefinancingRatesViewPresenter : Presenter<IRefinancingRatesView>
    {
        /// <summary>
        /// Null until OnViewReady runs; until then each data method reports failure instead of
        /// calling the service.
        /// </summary>
        private IPenaltyService GetPenaltyService;

        public override void OnViewReady()
        {
            base.OnViewReady();
            GetPenaltyService = base.WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPenaltyService>();
            View.ShowPaymentWays();
        }
        public override void OnCloseView()
        {
            base.CloseView();
        }

        public List<RefinancingRate> RefinancingRatesGet(out bool ok)
        {
            if (GetPenaltyService == null)
            {
                ok = false;
                return null;
            }
            List<RefinancingRate> pwList = GetPenaltyService.RefinancingRatesGet();
            // Only a non-empty list counts as success, so an empty result is reported as failure
            // and the view keeps its previous rows.
            ok = (pwList != null && pwList.Count > 0);
            return pwList;
        }

        public RefinancingRate RefinancingRateApply(RefinancingRate rRate, out bool ok)
        {
            if (GetPenaltyService == null)
            {
                ok = false;
                return null;
            }
            return GetPenaltyService.RefinancingRateApply(rRate, out ok);
        }

        public bool RefinancingRateDrop(long id)
        {
            if (GetPenaltyService == null)
                return false;
            return GetPenaltyService.RefinancingRateDrop(id);
        }
    }
}
