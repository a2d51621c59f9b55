/*
 * Presenter for a penalty inquiry screen. It receives an account through the
 * InquiryChargePaymentViewSetAccount event and hands it to the view. It then answers the view's
 * requests for penalty balances, calculations and account attributes by forwarding the account
 * held in a FiltersGroup to the penalty service. That service is looked up in OnViewReady, so the
 * data methods work only after the view is ready. Navigation back to the account editor goes out
 * as a global AccountEditorOpen event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView
{
    using Account = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.Account;

    public class InquiryChargePaymentViewPresenter : Presenter<IInquiryChargePaymentView>
    {
        /// <summary>
        /// Stays null until OnViewReady assigns it, and every penalty method dereferences it
        /// directly, so calling them earlier throws NullReferenceException.
        /// </summary>
        private IPenaltyService _penaltyService;

        [EventPublication("AccountEditorOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<AccountFullNumber>> AccountEditorOpen;

        /// <summary>
        /// Runs on the UI thread because it calls straight into the view; the account from the
        /// event data is passed on unchanged.
        /// </summary>
        [EventSubscription("InquiryChargePaymentViewSetAccount", ThreadOption.UserInterface)]
        public void InquiryChargePaymentOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;
            View.ShowInquiryChargePaymentViewByAccount(account);
        }

        #region Зависимые сервисы
        [Dependency]
        public IUiDataSourceService AcccounPickerService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public IBankService GetBankService { get; set; }

        [Dependency]
        public global::Solvotia.Prometheus.Infrastructure.Interface.Services.ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }
        #endregion

        #region Методы-свойства

        public void OnAccountEditorOpen(AccountFullNumber account)
        {
            OnAccountEditorOpen(new EventArgs<AccountFullNumber>(account));
        }

        /// <summary>
        /// Invokes the event field only when a handler is attached, so with no subscribers the call
        /// does nothing.
        /// </summary>
        protected virtual void OnAccountEditorOpen(EventArgs<AccountFullNumber> e)
        {
            if (AccountEditorOpen != null)
            {
                AccountEditorOpen(this, e);
            }
        }

        #endregion

        public override void OnViewReady()
        {
            base.OnViewReady();
            // The service comes from the work item registered under the literal module name on the
            // root work item, not from this presenter's own work item.
            _penaltyService = base.WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule")
                .Services.Get<IPenaltyService>();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        public bool CalculatePenalty(FiltersGroup filter)
        {
            // Both flags are passed as true, and the returned bool is handed back to the caller as
            // is.
            return _penaltyService.CalculatePenalty(filter.AccountFullNumber, true, true);
        }

        public DataTable GetPenaltyBalanceMonth(FiltersGroup filter)
        {
            return _penaltyService.GetPenaltyBalanceMonth(filter.AccountFullNumber, filter.PeriodStart, filter.PeriodEnd);
        }

        public DataTable GetPenaltyBalanceByMonth(FiltersGroup filter)
        {
            return _penaltyService.GetPenaltyBalanceByMonth(filter.AccountFullNumber);
        }

        /// <summary>
        /// This overload limits the calculations to the given month; the overload below passes only
        /// the account and service group ids.
        /// </summary>
        public DataTable GetPenaltyCalculations(FiltersGroup filter, DateTime month)
        {
            return _penaltyService.PenaltyCalculationsGet(filter.AccountFullNumber.AccountId, filter.AccountFullNumber.ServiceGroupId, month);
        }

        public DataTable GetPenaltyCalculations(FiltersGroup filter)
        {
            return _penaltyService.PenaltyCalculationsGet(filter.AccountFullNumber.AccountId, filter.AccountFullNumber.ServiceGroupId);
        }
        
        public DataTable GetAccountAttributes(FiltersGroup filter)
        {
            // Unlike the other lookups, this one keys on the full account number string instead of
            // the numeric ids.
            return _penaltyService.AccountAttributesGet(filter.AccountFullNumber.FullNumber);
        }


        public Account GetAccountById(Int64 accountId)
        {
            return GetAccountService.GetAccountById(accountId);
        }

        public void GoBack(AccountFullNumber account)
        {
            // Fires the topic straight from the work item's topic table with global scope instead
            // of raising the AccountEditorOpen event field, so OnAccountEditorOpen is not
            // involved.
            EventTopic editAccount = WorkItem.EventTopics["AccountEditorOpen"];
            editAccount.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }
    }
}
