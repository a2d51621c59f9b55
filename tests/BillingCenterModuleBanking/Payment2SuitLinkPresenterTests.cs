/*
 * Tests the suit-link presenter against a faked suit service and view. The constructor builds a
 * work item that holds the fakes. It creates the presenter inside that work item so the presenter
 * can resolve those services, then attaches the view and calls OnViewReady before any test body
 * runs. One test records the arguments of every linked-sum query the presenter sends. The other
 * reads the names of the view methods called, in order, as the user picks suits.
 */
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleBanking
{
    /// <summary>
    /// Linking payments to lawsuits: what the presenter asks the suit service for a payment's
    /// linked sum, and how choosing a suit redraws the payments.
    /// </summary>
    public class Payment2SuitLinkPresenterTests
    {
        private readonly Fake<ISuitService> _suits = new Fake<ISuitService>();
        private readonly Fake<IPayment2SuitLinkView> _view = new Fake<IPayment2SuitLinkView>();
        private readonly Payment2SuitLinkViewPresenter _presenter;

        public Payment2SuitLinkPresenterTests()
        {
            var workItem = new WorkItem();
            workItem.Services.Add(_suits.Object);
            // The settings fake answers every GetHeatRegion call with region 1, so the presenter
            // gets a region whenever it asks during setup.
            workItem.Services.Add(new Fake<ISettingService>().On("GetHeatRegion", args => new HeatRegion(1)).Object);
            workItem.Services.Add(new Fake<IAdminService>().Object);
            // The services must be added before AddNew, because the presenter is created inside
            // the work item and takes its services from there.
            _presenter = workItem.Items.AddNew<Payment2SuitLinkViewPresenter>();
            _presenter.View = _view.Object;
            _presenter.OnViewReady();
        }

        [Fact]
        public void ALinkedSumIsAskedByTheSuitAndThePaymentsScopeWithTheServiceOnlyForDuty()
        {
            var asked = new List<string>();
            _suits.On("GetLinkedTransactionsAmount", args =>
            {
                asked.Add(string.Format("{0} {1} {2}", args[0], args[1], args[2]));
                return 1m;
            });

            // No suit is selected yet, so the presenter returns 0. The final assertion lists only
            // four queries, all for suit 40, which shows that this call never reached the service.
            Assert.Equal(0m, _presenter.GetLinkedPaymentsAmount(new DebPayment { scopeid_id = 1, service_id = 8 }));
            _presenter.SelectedSuit = new Suit { SuitId = 40 };
            // The scopes are visited as 1, 2, 4, 3, and the expected strings follow that order: 1
            // gives "debt -1", 2 gives "penalty -1", 4 gives "duty 8" and 3 gives an empty kind
            // with -1. The payment's service id 8 is passed only for the duty scope; every other
            // scope gets -1.
            foreach (long scope in new long[] { 1, 2, 4, 3 })
                _presenter.GetLinkedPaymentsAmount(new DebPayment { scopeid_id = scope, service_id = 8 });

            Assert.Equal(new[] { "40 debt -1", "40 penalty -1", "40 duty 8", "40  -1" }, asked);
        }

        [Fact]
        public void ChoosingASuitShowsItsAccountsPaymentsAndReopensTheGridOnlyWhenTheSuitKindChanges()
        {
            // The five selections produce only four view calls. The first suit opens the grid and
            // the second, of the same kind, only repaints. The third, now an old suit, reopens the
            // grid. The fourth, on another account but of the same kind, shows debt payments. The
            // null selection adds no call and leaves suit 4 selected.
            _presenter.OnSuitListItemSelected(this, new Suit { SuitId = 1, AccountId = 7, ServiceGroupId = 2, IsOldSuit = false });
            _presenter.OnSuitListItemSelected(this, new Suit { SuitId = 2, AccountId = 7, ServiceGroupId = 2, IsOldSuit = false });
            _presenter.OnSuitListItemSelected(this, new Suit { SuitId = 3, AccountId = 7, ServiceGroupId = 2, IsOldSuit = true });
            _presenter.OnSuitListItemSelected(this, new Suit { SuitId = 4, AccountId = 9, ServiceGroupId = 2, IsOldSuit = true });
            _presenter.OnSuitListItemSelected(this, null);

            Assert.Equal(new[] { "OpenAValid", "RepaintPayments", "OpenAValid", "ShowDebtPayments" }, _view.Calls);
            Assert.Equal(4, _presenter.SelectedSuit.SuitId);
        }
    }
}
