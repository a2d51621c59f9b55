/*
 * Exercises report presenters that reshape data before the view shows it: the penalty bill, the
 * recalculation register, the debtor inventory and the debt absence certificate, plus one direct
 * check of the Code 128 value builder. Each test registers only the recorded services its
 * presenter needs and wires the presenter to a recorded view through ReportWorld. It then calls
 * one presenter method and reads either the data set the view was given (_world.Shown) or the
 * ordered list of recorded calls (_world.Calls).
 */
using System;
using System.Data;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtAbsenceInformationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReport
{
    /// <summary>
    /// The report screens whose presenters shape the data: which tables they ask for and what they
    /// add to them before the view shows them.
    /// </summary>
    public class ReportDataPresenterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so calls and shown data from one test never
        /// carry into another.
        /// </summary>
        private readonly ReportWorld _world = new ReportWorld();

        [Fact]
        public void APenaltyBillMarksAndCodesOnlyTheFirstRowOfEachAccount()
        {
            // Two rows of account 7 and then one of account 8. Only the first row of each account
            // (rows 0 and 2) is expected to be marked and coded; the repeated account 7 row keeps
            // DBNull in useOmr.
            var bill = new DataTable();
            bill.Columns.Add("accountId", typeof(long));
            bill.Columns.Add("bill_code128", typeof(string));
            bill.Columns.Add("panalty_code128", typeof(string));
            bill.Rows.Add(7L, "70012", "");
            bill.Rows.Add(7L, "70012", "");
            bill.Rows.Add(8L, "80012", "80099");
            _world.Service<IUiDataSourceService>();
            _world.Service<ISettingService>();
            _world.Service<ICompanyObjectService>();
            _world.Service<IReportService>(ReportWorld.On("GetBillPenalty", args => bill));
            var presenter = _world.Presenter<FineViewPresenter, IFineView>();

            presenter.GetBillPenalty(true, false, new FiltersGroup(), true);

            DataTable shown = _world.Shown.Tables[0];
            // The marks are the strings "true" and "false" in the shown table, not booleans.
            Assert.Equal(new object[] { "true", DBNull.Value, "true" }, new[] { shown.Rows[0]["useOmr"], shown.Rows[1]["useOmr"], shown.Rows[2]["useOmr"] });
            Assert.Equal("false", shown.Rows[2]["useTwoPages"]);
            // Encoded values go into new columns with a B suffix. An empty panalty_code128 stays
            // an empty string instead of being encoded, while 80099 in row 2 is encoded.
            Assert.Equal(Barcode128.GetBarcodeValue("70012"), shown.Rows[0]["bill_code128B"]);
            Assert.Equal("", shown.Rows[0]["panalty_code128B"]);
            Assert.Equal(Barcode128.GetBarcodeValue("80099"), shown.Rows[2]["panalty_code128B"]);
        }

        [Fact]
        public void ABillCodeWithAnOddNumberOfDigitsKeepsItsLastDigit()
        {
            // Start C, 12, switch to B, '3' (19), checksum (105 + 12 + 2 * 100 + 3 * 19) % 103 = 65, stop.
            Assert.Equal("C05603250640=@", Barcode128.GetBarcodeValue("123"));
        }

        [Fact]
        public void TheRecalculationRegisterAddsThoseAtFaultAsItsThirdTable()
        {
            _world.Service<IUiDataSourceService>();
            _world.Service<IServiceService>();
            _world.Service<ISettingService>();
            _world.Service<ICompanyObjectService>();
            // The handler names its table after the second argument, so the first shown table's
            // name proves that the presenter passed its table name through unchanged.
            _world.Service<IReportService>(ReportWorld.On("GetRegisterRecalculation", args => new DataTable((string)args[1])));
            var presenter = _world.Presenter<RegisterRecalculationViewPresenter, IRegisterRecalculationView>();
            var filters = new FiltersGroup { ReportTitleName = "Реестр", PeriodStart = new DateTime(2024, 1, 1), PeriodEnd = new DateTime(2024, 1, 31) };

            presenter.GetRegisterRecalculation(filters, "registerrecalculation");

            // Table 1 is the common title table tCommon; table 2 is the culpable list, named by a
            // Filters constant.
            Assert.Equal(new[] { "registerrecalculation", "tCommon", Filters.registerrecalculation_culpable },
                new[] { _world.Shown.Tables[0].TableName, _world.Shown.Tables[1].TableName, _world.Shown.Tables[2].TableName });
        }

        [Fact]
        public void TheInventoryTakesTheHeatRegionOfItsFirstDebtorOrElseTheCurrentOne()
        {
            // One debtor with service group 4, so the first call should resolve heat region 4 from
            // it. After the rows are cleared, the second call has no debtor and must ask
            // GetHeatRegion with no argument, which the handler answers with region 1.
            var debts = new DataTable("debts");
            debts.Columns.Add("servicegroupid", typeof(long));
            debts.Rows.Add(4L);
            _world.Service<IDocumentService>();
            _world.Service<IUiDataSourceService>(ReportWorld.On("get_DefaultAddress", args => "Приморье"));
            // Each heat region's Name carries its id, so the recorded GetBillSettingSource calls
            // show which branch each inventory run took.
            _world.Service<ISettingService>(
                ReportWorld.On("DsUpdateAddress", args => null),
                ReportWorld.On("GetHeatRegion", args => new HeatRegion(args.Length == 0 ? 1 : ((ServiceGroup)args[0]).Id) { Name = "Район " + (args.Length == 0 ? 1 : ((ServiceGroup)args[0]).Id) }));
            _world.Service<IReportService>(
                ReportWorld.On("GetDebtorInventory", args => (bool)args[1] ? new DataTable("written off") : debts.Copy()),
                ReportWorld.On("GetBillSettingSource", args => new DataTable()),
                ReportWorld.On("GetDebtorInventoryReportSetting", args => new DataTable()));
            var presenter = _world.Presenter<DebtorInventoryViewPresenter, IDebtorInventoryView>();
            var document = new DocumentPeriod { Number = "12", DocumentDate = new DateTime(2024, 3, 5) };

            presenter.GetDebtorInventory("Инвентаризация", document);
            debts.Rows.Clear();
            presenter.GetDebtorInventory("Инвентаризация", document);

            Assert.Contains("GetBillSettingSource(2024-03-05, Район 4)", _world.Calls);
            Assert.Contains("GetBillSettingSource(2024-03-05, Район 1)", _world.Calls);
            // Table 2 carries the document date as day.month.year text.
            Assert.Equal("05.03.2024", _world.Shown.Tables[2].Rows[0]["DocumentDate"]);
        }

        [Fact]
        public void TheAccountEditorOpensTheCertificateOfItsAccount()
        {
            _world.Service<IReportService>();
            _world.Service<ISettingService>(ReportWorld.On("SettingValueGet", args => new DataTable()));
            _world.Service<IDataAccessService>();
            var presenter = _world.Presenter<DebtAbsenceInformationViewPresenter, IDebtAbsenceInformationView>(ReportWorld.On("ShowDebtAbsenceInformationViewByAccount", args => null));

            // Firing the global event topic with an account number is expected to show the view
            // for that account. GetParameter then reaches SettingValueGet with its three arguments
            // and a trailing 0.
            _world.Root.EventTopics["DebtAbsenceInformationViewSetAccount"].Fire(this, new EventArgs<AccountFullNumber>(new AccountFullNumber("1234567")), null, PublicationScope.Global);
            presenter.GetParameter(3, "DebtAbsenceCompanyName", new DateTime(2024, 3, 5));

            Assert.Equal(new[] { "ShowDebtAbsenceInformationViewByAccount(1234567)", "SettingValueGet(3, DebtAbsenceCompanyName, 2024-03-05, 0)" }, _world.Calls);
        }
    }
}
