/*
 * Checks how BillViewPresenter opens the bill of an account from an event, charges penalties
 * before a bill is built, and rebuilds the debt structure before reading receipts. The constructor
 * registers recording services, adds a penalty recorder that always succeeds, and readies the
 * presenter, so each test starts with an empty call list.
 */
using System;
using System.Data;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReport
{
    public class BillViewPresenterTests
    {
        private readonly ReportWorld _world = new ReportWorld();
        private readonly BillViewPresenter _presenter;

        public BillViewPresenterTests()
        {
            _world.Service<IUiDataSourceService>();
            _world.Service<ISettingService>(ReportWorld.On("DsUpdateAddress", args => null));
            _world.Service<IReportService>(ReportWorld.On("GetBillReceiptFrom201105", args => new DataTable()));
            _world.Module.Services.Add<IPenaltyService>(_world.Recorder<IPenaltyService>(ReportWorld.On("CalculatePenalty", args => true)));
            _presenter = _world.Presenter<BillViewPresenter, IBillView>(ReportWorld.On("ShowBillView", args => null));
            _presenter.OnViewReady();
        }

        [Fact]
        public void TheAccountEditorOpensTheBillOfItsAccount()
        {
            var account = new AccountFullNumber("1234567");
            _presenter.WorkItem.Items.Add(account, "BillOpen"); // as ModuleActions.ShowBillView does before it shows the bill
            // The published account reaches the view, which is recorded showing it by its number.
            _world.Root.EventTopics["BillOpen"].Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);

            Assert.Equal(new[] { "ShowBillView(1234567)" }, _world.Calls);
        }

        [Fact]
        public void PenaltiesOfAnAddressAreChargedForTheWholeMonth()
        {
            // Month is the first of February 2024, so the charge runs from 1 to 29 February. The
            // call carries the address with mode atAddress, heat region 3, two True flags and
            // account id 7.
            var filters = new FiltersGroup { Address = "Лесная, 5", Month = new DateTime(2024, 2, 1), HeatRegion = new HeatRegion(3), AccountFullNumber = new AccountFullNumber(7, 1) };

            Assert.True(_presenter.CalculatePenalty(filters, true));

            Assert.Equal(new[] { "CalculatePenalty(Лесная, 5, atAddress, 3, True, True, 7, 2024-02-01, 2024-02-29)" }, _world.Calls);
        }

        [Fact]
        public void AnAddressGroupIsChargedWithoutAnAccount()
        {
            // With only an address group set, the mode is atAdressGroup and the missing account is
            // sent as 0; December is charged through the 31st.
            var filters = new FiltersGroup { AddressGroup = "Котельная 1", Month = new DateTime(2023, 12, 1), HeatRegion = new HeatRegion(3), AccountFullNumber = null };

            _presenter.CalculatePenalty(filters, true);

            Assert.Equal(new[] { "CalculatePenalty(Котельная 1, atAdressGroup, 3, True, True, 0, 2023-12-01, 2023-12-31)" }, _world.Calls);
        }

        [Fact]
        public void ABuildWithoutPenaltiesGoesOnWithoutCharging()
        {
            // Passing false for penalties skips the penalty service and still returns true, so the
            // bill build goes on.
            Assert.True(_presenter.CalculatePenalty(new FiltersGroup { Address = "Лесная, 5" }, false));

            Assert.Empty(_world.Calls);
        }

        [Fact]
        public void TheDebtStructureIsRebuiltOnceBeforeTheNextRead()
        {
            var filters = new FiltersGroup { Address = "Лесная, 5", Month = new DateTime(2024, 2, 1) };

            // UpdateDebitStructure records no call on its own. The next read first calls
            // DsUpdateAddress with its filters, and the read after that does not.
            _presenter.UpdateDebitStructure();
            _presenter.GetBillReceiptFrom201105(filters, true, false, true, false, "Долговые квитанции", 5000, 3, true);
            _presenter.GetBillReceiptFrom201105(filters, true, false, true, false, "", 5000, 3, true);

            // The last boolean passed to each read does not appear in the recorded receipt call.
            Assert.Equal(new[]
            {
                "DsUpdateAddress(" + filters + ")",
                "GetBillReceiptFrom201105(" + filters + ", True, False, True, False, Долговые квитанции, 5000, 3)",
                "GetBillReceiptFrom201105(" + filters + ", True, False, True, False, , 5000, 3)"
            }, _world.Calls);
        }
    }
}
