/*
 * Presents a recalculation view: it gets its services by injection, closes the view when asked,
 * and hands a chosen account to an account editor by firing an event rather than calling the
 * editor directly.
 */
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationView
{
	public class RecalculationViewPresenter : Presenter<IRecalculationView>
	{
		/// <summary>
		/// The ObjectBuilder container sets these properties after construction, so they cannot be
		/// used from a constructor.
		/// </summary>
		[Dependency]
		public ICompanyObjectService GetCompanyObjectService { get; set; }

		[Dependency]
		public ISettingService GetSettingService { get; set; }

		[Dependency]
		public IRecalculationService GetRecalculationService { get; set; }

		[Dependency]
		public IReportService GetReportService { get; set; }

		[Dependency]
		public IUiDataSourceService GetAcccounPickerService { get; set; }

		public override void OnViewReady()
		{
			base.OnViewReady();
		}

		public override void OnCloseView()
		{
			CloseView();
		}
	
		/// <summary>
		/// Exit and OnCloseView both end in CloseView.
		/// </summary>
		public void Exit()
		{
			CloseView();
		}

		public void OnAccountEditorOpen(AccountFullNumber account)
		{
			var accountEditorOpenEventTopic = WorkItem.EventTopics["AccountEditorOpen"];
			// Global scope lets subscribers outside this WorkItem receive the account.
			accountEditorOpenEventTopic.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
		}
	}
}
