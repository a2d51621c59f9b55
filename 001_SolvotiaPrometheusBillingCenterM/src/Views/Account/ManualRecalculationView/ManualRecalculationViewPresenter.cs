/*
 * Presents a manual recalculation view: it fetches the penalty service once the view is ready, and
 * it answers the "ManualRecalculationOpen" broker event on the UI thread by showing register
 * details or by disabling a statistics panel. It also works out penalty balance amounts for the
 * view. OnViewReady has to run before GetPenaltyBalanceAmount is called, because that is where the
 * service gets assigned.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ManualRecalculationView
{
	public class ManualRecalculationViewPresenter : Presenter<IManualRecalculationView>
	{
        /// <summary>
        /// Set only in OnViewReady, and GetPenaltyBalanceAmount relies on it, so the view must be
        /// ready before any balance is requested.
        /// </summary>
        private IPenaltyService _penaltyService;

        //---------------------------------------------------------------------
        public override void OnViewReady()
		{
            // The service comes from the root work item's child work item registered under the
            // module's name, not from the [Dependency] properties below.
            _penaltyService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPenaltyService>();
			base.OnViewReady();
		}

		//---------------------------------------------------------------------
		[EventSubscription("ManualRecalculationOpen", ThreadOption.UserInterface)]
        public void OpenManualRecalculationForm(object sender, EventArgs<RecalculationRegisterDetails> args)
		{
            // A null payload means no register details were sent, so the statistics group panel is
            // disabled and the form is not shown.
            var registerDetails = args.Data;
            if (registerDetails != null)
                View.ShowManualRecalculation(registerDetails);
            else
                View.SetGroupPanelStatisticsEnabled(false);
		}

        //---------------------------------------------------------------------
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public IBankService GetBankService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public IAccountService GetAccountService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public IReportService GetReportService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        //---------------------------------------------------------------------
        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }


        //---------------------------------------------------------------------
        public override void OnCloseView()
        {
            // The framework's close request goes straight to CloseView, the same call that Exit
            // makes.
            CloseView();
        }

        //---------------------------------------------------------------------
        public decimal GetPenaltyBalanceAmount(long accountId, long servicegroupId, DateTime start, DateTime end, out bool ok)
        {
            // Reset first so a caller never sees a stale true; the service sets the final value.
            ok = false;
            // The Current month code is cast to int to pass as the month argument, and start and
            // end bound the period that is calculated.
            return _penaltyService.GetPenaltyCalcOrBalanceAmount(accountId, servicegroupId,
                    (int)Solvotia.Prometheus.Infrastructure.Interface.Consts.MonthCodes.Current, start, end, out ok);
        }

        //---------------------------------------------------------------------
        public void Exit()
        {
            // Lets the view close itself and ends the same way as OnCloseView.
            CloseView();
        }
    }
}
