/*
 * Tests report presenters that take a month or a span of months. Each presenter returns an empty
 * string when it ran the report and an error text when it refused the input, and a refusal records
 * no service call. The constructor gives IReportService one handler per report function, each
 * returning a table named after its report, so the first shown table's name shows which function
 * the presenter chose. The recorded date arguments show how each presenter moved the given dates
 * to month bounds. The second shown table is the title table the presenter adds.
 */
using System;
using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountSocialNotInPeriodView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCommonEstateSquareView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.SharePenaltyReportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReport
{
    /// <summary>
    /// The report screens that take months: what each presenter asks its service for, and the
    /// input it refuses.
    /// </summary>
    public class ReportPeriodPresenterTests
    {
        private readonly ReportWorld _world = new ReportWorld();

        public ReportPeriodPresenterTests()
        {
            _world.Service<IUiDataSourceService>();
            _world.Service<ISettingService>();
            _world.Service<IReportService>(
                ReportWorld.On("GetAccountSocialNotInPeriod", args => new DataTable("social")),
                ReportWorld.On("GetServiceNoCharge", args => new DataTable("nocharge")),
                ReportWorld.On("GetHouseCommonEstateSquareReport", args => new DataTable("square")),
                ReportWorld.On("GetSocialChargePaymentComparison", args => new DataTable("comparison")),
                ReportWorld.On("GetSocialChargePaymentExtensive", args => new DataTable("extensive")),
                ReportWorld.On("NormToSetInNewMonth", args => new DataTable("norms")));
        }

        [Fact]
        public void TheSocialReportRunsFromTheFirstDayOfTheStartMonthToTheLastDayOfTheEndMonth()
        {
            var presenter = _world.Presenter<AccountSocialNotInPeriodViewPresenter, IAccountSocialNotInPeriodView>();
            var physicalFilter = new PhysicalFilter(PhysicalFilter.OnlyPhysical);

            // A start on the 15th is moved to the 1st of its month, and an end on the 10th of a
            // leap-year February is moved to the 29th, the last day of that month.
            Assert.Equal("", presenter.GetAccountSocialNotInPeriod("Отчет", new DateTime(2023, 11, 15), new DateTime(2024, 2, 10), "Лесная, 5", true, physicalFilter));

            Assert.Equal(new[] { "GetAccountSocialNotInPeriod(2023-11-01, 2024-02-29, Лесная, 5, True, " + physicalFilter + ")", "UpdateReportViewer(System.Data.DataSet)" }, _world.Calls);
            Assert.Equal("social", _world.Shown.Tables[0].TableName);
            // reportTitle in the second table carries the title argument unchanged.
            Assert.Equal("Отчет", _world.Shown.Tables[1].Rows[0]["reportTitle"]);
        }

        [Fact]
        public void ASocialReportEndingBeforeItStartsIsRefused()
        {
            var presenter = _world.Presenter<AccountSocialNotInPeriodViewPresenter, IAccountSocialNotInPeriodView>();

            // A start month after the end month is refused before any service call, which is why
            // Calls stays empty.
            Assert.Equal("Начало периода позже его окончания",
                presenter.GetAccountSocialNotInPeriod("Отчет", new DateTime(2024, 3, 1), new DateTime(2024, 2, 28), "Лесная, 5", true, new PhysicalFilter()));

            Assert.Empty(_world.Calls);
        }

        [Fact]
        public void AccountsWithoutChargesAreAskedForTheMonthStartOfAnAddress()
        {
            var presenter = _world.Presenter<ServiceNoChargeViewPresenter, IServiceNoChargeView>();

            // An empty address is refused with no call recorded. The call with an address goes
            // through, with its date moved to the 1st of the month.
            Assert.Equal("Не указан адрес", presenter.GetServiceNoCharge("Отчет", new DateTime(2024, 2, 17), ""));
            Assert.Equal("", presenter.GetServiceNoCharge("Отчет", new DateTime(2024, 2, 17), "Лесная"));

            Assert.Equal(new[] { "GetServiceNoCharge(2024-02-01, Лесная)", "UpdateReportViewer(System.Data.DataSet)" }, _world.Calls);
            // filterCurrentMonth is written as the two-digit month, a dash and the year.
            Assert.Equal("02-2024", _world.Shown.Tables[1].Rows[0]["filterCurrentMonth"]);
        }

        [Fact]
        public void TheCommonEstateSquareIsAskedInTheHeatRegionOfTheChosenAddress()
        {
            var presenter = _world.Presenter<HouseCommonEstateSquareViewPresenter, IHouseCommonEstateSquareView>();
            var address = new Address { AddressObject = "Лесная, 5" };

            // An Address with no AddressObject counts as missing even though a heat region is
            // given.
            Assert.Equal("Не указан адрес", presenter.GetHouseCommonEstateSquare("Отчет", new HeatRegion(3), new DateTime(2024, 2, 17), new Address()));
            Assert.Equal("", presenter.GetHouseCommonEstateSquare("Отчет", new HeatRegion(3) { Name = "Район 3" }, new DateTime(2024, 2, 17), address));

            // The recorded call shows the heat region by its Name, then the month start, then the
            // address.
            Assert.Equal(new[] { "GetHouseCommonEstateSquareReport(Район 3, 2024-02-01, " + address + ")", "UpdateReportViewer(System.Data.DataSet)" }, _world.Calls);
        }

        [Fact]
        public void TheSocialComparisonNeedsTwoDifferentMonths()
        {
            var presenter = _world.Presenter<SocialChargePaymentViewPresenter, ISocialChargePayment>();
            var heatRegion = new HeatRegion(3);

            // Two dates in the same month are refused even when their days differ. The next call
            // gives two different months; each is moved to its 1st and they are passed in the
            // order given, later month first.
            Assert.Equal("Для сравнения выберите два разных месяца", presenter.GetSocialChargePayment(
                ReportViewFunctionName.SocialChargePaymentComparison, "Сравнение", new DateTime(2024, 2, 1), new DateTime(2024, 2, 20), heatRegion));
            Assert.Equal("", presenter.GetSocialChargePayment(
                ReportViewFunctionName.SocialChargePaymentComparison, "Сравнение", new DateTime(2024, 2, 10), new DateTime(2024, 1, 20), heatRegion));

            Assert.Equal(new[] { "GetSocialChargePaymentComparison(2024-02-01, 2024-01-01, " + heatRegion + ")", "UpdateReportViewer(System.Data.DataSet)" }, _world.Calls);
        }

        [Fact]
        public void EachSocialReportAsksItsOwnFunction()
        {
            var presenter = _world.Presenter<SocialChargePaymentViewPresenter, ISocialChargePayment>();

            // The extensive function queries its own service call, which the table name extensive
            // confirms. Equal start and end dates are accepted here, because only the comparison
            // demands two months.
            presenter.GetSocialChargePayment(ReportViewFunctionName.SocialChargePaymentExtensive, "Анализ", new DateTime(2024, 2, 10), new DateTime(2024, 2, 10), new HeatRegion(3));

            Assert.Equal("extensive", _world.Shown.Tables[0].TableName);
            // A function value with no report behind it returns an error text instead of querying.
            Assert.Equal("Не выбран отчет", presenter.GetSocialChargePayment(ReportViewFunctionName.SocialChargePaymentWayNotExist, "", DateTime.Today, DateTime.Today, new HeatRegion(3)));
        }

        [Fact]
        public void TheNormsOfTheNewMonthCarryTheirPeriodInTheTitle()
        {
            var presenter = _world.Presenter<NormToSetInNewMonthViewPresenter, INormToSetInNewMonthView>();

            // Dates already on month bounds pass through unchanged. The end date lands in tCommon
            // in the current culture's short date form, so the expected value is built with
            // ToShortDateString rather than a fixed text.
            presenter.NormToSetInNewMonth(3, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));

            Assert.Equal(new[] { "NormToSetInNewMonth(3, 2024-03-01, 2024-03-31)", "UpdateReportViewer(System.Data.DataSet)" }, _world.Calls);
            Assert.Equal(new DateTime(2024, 3, 31).ToShortDateString(), _world.Shown.Tables["tCommon"].Rows[0]["filterEndDate"]);
        }

        [Fact]
        public void AFailedSharePenaltyQueryLeavesTheViewerAsItWas()
        {
            DataTable answer = null;
            // The penalty service goes straight into the module's services. Its handler reads
            // answer when it is called, so the first query gets null and the second gets a table.
            _world.Module.Services.Add<IPenaltyService>(_world.Recorder<IPenaltyService>(ReportWorld.On("GetSharePenaltyReport", args => answer)));
            var presenter = _world.Presenter<SharePenaltyReportViewPresenter, ISharePenaltyReportView>();
            presenter.OnViewReady();

            presenter.GetSharePenaltyReport("Пени", new DateTime(2024, 2, 17));
            answer = new DataTable("penalty");
            presenter.GetSharePenaltyReport("Пени", new DateTime(2024, 2, 17));

            // Both queries are recorded with the month start, but only the second, which got a
            // table, reaches UpdateReportViewer; the null answer leaves the viewer as it was.
            Assert.Equal(new[] { "GetSharePenaltyReport(2024-02-01)", "GetSharePenaltyReport(2024-02-01)", "UpdateReportViewer(System.Data.DataSet)" }, _world.Calls);
        }
    }
}
