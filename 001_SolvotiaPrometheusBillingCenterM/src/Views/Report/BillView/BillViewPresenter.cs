using System;
using System.Data;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView
{
    /// <summary>
    /// Presenter of the bill screen: reads the bill rows, charges penalties before a build and
    /// hands the account back to the account editor.
    /// </summary>
    public class BillViewPresenter : Presenter<IBillView>
    {
        private IPenaltyService _penaltyService;

        /// <summary>
        /// Set by UpdateDebitStructure; the next bill read first rebuilds the debt structure for
        /// the addresses of its filter.
        /// </summary>
        private bool _isDebitStructureUpdateRequested;

        #region Зависимые сервисы

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        #endregion

        /// <summary>
        /// The account editor opens the bill for its account through this topic: the bill that ModuleActions.ShowBillView
        /// has shown with the account in its work item's "BillOpen" item is built; the reports' bill, not shown, is not.
        /// </summary>
        [EventSubscription("BillOpen", ThreadOption.UserInterface)]
        public void OpenBill(object sender, EventArgs<AccountFullNumber> args)
        {
            if (args.Data != null && WorkItem.Items.Get("BillOpen") == args.Data)
            {
                View.ShowBillView(args.Data);
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
            // The penalty service belongs to the module's work item, as for the charge and payment inquiry.
            _penaltyService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPenaltyService>();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Asks for the debt structure to be rebuilt before the next bill read.
        /// </summary>
        public void UpdateDebitStructure()
        {
            _isDebitStructureUpdateRequested = true;
        }

        /// <summary>
        /// Reads the bill rows. The QR flag takes no part in the read: bills with a QR code are
        /// built from the account and service tables.
        /// </summary>
        public DataTable GetBillReceiptFrom201105(FiltersGroup filtersGroup, bool isIncludeNull, bool isExclusionAddress, bool isExcludeWithoutChange,
            bool isXml, string debtAccount, decimal debtAmount, int debtMonth, bool isIncludeQrCode)
        {
            if (_isDebitStructureUpdateRequested)
            {
                _isDebitStructureUpdateRequested = false;
                GetSettingService.DsUpdateAddress(filtersGroup);
            }

            return GetReportService.GetBillReceiptFrom201105(filtersGroup, isIncludeNull, isExclusionAddress, isExcludeWithoutChange,
                isXml, debtAccount, debtAmount, debtMonth);
        }

        /// <summary>
        /// Charges penalties for the month of the filter when asked to; a build without penalties
        /// goes on as if the charge succeeded. An address filter is charged by address, any other
        /// by its address group; 0 stands for no heat region and no single account.
        /// </summary>
        public bool CalculatePenalty(FiltersGroup filtersGroup, bool isCalculate)
        {
            if (!isCalculate)
            {
                return true;
            }

            bool isAddress = !string.IsNullOrEmpty(filtersGroup.Address);
            return _penaltyService.CalculatePenalty(
                isAddress ? filtersGroup.Address : filtersGroup.AddressGroup,
                isAddress ? AddressType.atAddress : AddressType.atAdressGroup,
                filtersGroup.HeatRegion == null || filtersGroup.HeatRegion.Id <= 0 ? 0 : filtersGroup.HeatRegion.Id,
                true,
                true,
                filtersGroup.AccountFullNumber == null || filtersGroup.AccountFullNumber.AccountId <= 0 ? 0 : filtersGroup.AccountFullNumber.AccountId,
                filtersGroup.Month,
                filtersGroup.Month.AddMonths(1).AddDays(-1));
        }

        /// <summary>
        /// Opens the account editor for the account, as the other report screens do.
        /// </summary>
        public void GoToAccountEdit(AccountFullNumber account)
        {
            if (account == null)
            {
                return;
            }

            EventTopic editAccount = WorkItem.EventTopics["AccountEditorOpen"];
            editAccount.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }
    }
}
