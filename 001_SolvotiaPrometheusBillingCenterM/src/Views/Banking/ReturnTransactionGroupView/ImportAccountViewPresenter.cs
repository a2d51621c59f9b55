/*
 * Shows returned transaction groups in the view and opens the transaction register for an account.
 * Journals arrive through the global "ReturnTransactionGroupViewOpen" event. Account numbers go
 * out, after an access check by the admin service, as the global "TransactionRegisterOpen" event.
 * When the view is ready, the presenter finds or registers the suit service in its work item.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView
{
	public class ImportAccountViewPresenter : Presenter<IReturnTransactionGroupView>
	{
		[Dependency]
		public IBankService GetBankService { get; set; }

		[Dependency]
		public IServiceService GetServiceService { get; set; }

		[Dependency]
		public IAdminService GetAdminService { get; set; }

		[Dependency]
		public ISettingService GetSettingService { get; set; }

		[Dependency]
		public IUiDataSourceService GetAcccounPickerService { get; set; }

		/// <summary>
		/// Not injected: this stays null until OnViewReady fills it.
		/// </summary>
		public ISuitService SuitService;
		[EventPublication("TransactionRegisterOpen", PublicationScope.Global)]
		public event EventHandler<EventArgs<AccountFullNumber>> TransactionRegisterOpen;

		public override void OnViewReady()
		{
			base.OnViewReady();

			// An existing registration is reused. A new SuitService is added and fetched again
			// only when none is found, so every later lookup in this work item returns the same
			// instance.
			this.SuitService = this.WorkItem.Services.Get<ISuitService>();
			if (this.SuitService == null)
			{
				WorkItem.Services.AddNew<SuitService, ISuitService>();
				this.SuitService = this.WorkItem.Services.Get<ISuitService>();
			}
		}

		[EventSubscription("ReturnTransactionGroupViewOpen", ThreadOption.UserInterface)]
		public void OpenReturnTransactionGroupView(object sender, EventArgs<TransactionJournal> args)
		{
			TransactionJournal returnedTransactionGroup = args.Data;
			// A null journal is ignored, and the view keeps whatever it showed before.
			if (returnedTransactionGroup != null)
			{
				this.View.ShowReturnedTransactionGroup(returnedTransactionGroup);
			}
		}

		public void OpenTransactionRegister(AccountFullNumber account)
		{
			// Without view-only access to the transaction register view, the method returns
			// quietly and no event is raised.
			if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("TransactionRegisterView|Журнал документов"), "", ERoleType.ViewOnly))
				return;

			var args = new EventArgs<AccountFullNumber>(account);

			// Copying the delegate first stops a subscriber that detaches between the null check
			// and the call from causing a null reference.
			var handler = TransactionRegisterOpen;
			if (handler != null) handler(this, args);
		}
		public override void OnCloseView()
		{
			CloseView();
		}
	}
}
