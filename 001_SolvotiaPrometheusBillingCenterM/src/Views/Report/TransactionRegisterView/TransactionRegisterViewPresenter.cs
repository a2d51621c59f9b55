/*
 * Shows the transaction register for an account delivered by the "TransactionRegisterOpen" event,
 * which is handled on the UI thread. Its services are injected through dependency properties. When
 * asked to return a journal entry, the presenter first checks view access through the admin
 * service, then raises a global event carrying that entry so that whichever subscriber handles it
 * can open the return view.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView
{
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.ObjectBuilder;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.Constants;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
    using System;
    public class TransactionRegisterViewPresenter : Presenter<ITransactionRegisterView>
    {
        /// <summary>
        /// Global scope lets subscribers in any work item receive it; only
        /// OpenReturnTransactionGrupView raises it.
        /// </summary>
        [EventPublication("ReturnTransactionGroupViewOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<TransactionJournal>> ReturnTransactionGroupViewOpen;

        [EventSubscription("TransactionRegisterOpen", ThreadOption.UserInterface)]
        public void OpenTransactionRegisterForm(object sender, EventArgs<AccountFullNumber> args)
        {
            var openedAccount = args.Data;
            // A null account is ignored, so the view is never asked to show a register without an
            // account.
            if (openedAccount != null)
            {
                View.ShowTransactionRegister(openedAccount);
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService
        {
            get;
            set;
        }

        [Dependency]
        public ISettingService GetSettingService { get; set; }


        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public IBankService GetBankService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }
        /// <summary>
        /// The ObjectBuilder fills this when it builds the presenter; it must be set before
        /// OpenReturnTransactionGrupView runs, because that method calls it first.
        /// </summary>
        [Dependency]
        public IAdminService GetAdminService { get; set; }

        public void OpenReturnTransactionGrupView(TransactionJournal transactionJournal)
        {
            // The access check runs before the null check, so it happens even for a null journal;
            // if access is denied, the method returns quietly and no event fires.
            if (!GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ReturnTransactionGroupView|Возврат оплаты"), "", ERoleType.Nabludatel))
                return;

            if (transactionJournal == null)
                return;
            OnReturnTransactionGrupViewOpen(new EventArgs<TransactionJournal>(transactionJournal));
        }
        private void OnReturnTransactionGrupViewOpen(EventArgs<TransactionJournal> e)
        {
            // The delegate is copied to a local first, so that a subscriber removed between the
            // null test and the call cannot cause a null reference.
            var returnTransactionGrupViewOpen = ReturnTransactionGroupViewOpen;
            if (returnTransactionGrupViewOpen != null)
            {
                returnTransactionGrupViewOpen(this, e);
            }
        }

    }
}
