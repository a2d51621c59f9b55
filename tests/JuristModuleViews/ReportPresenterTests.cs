/*
 * Each test builds a report presenter on ScreenPresenterTests.JuristWorkItem, with a fake service
 * whose handler appends one line per call to _calls. It then calls OnViewReady, generates a
 * report, and compares the recorded lines with what the presenter should have asked for. The lines
 * show which service method was chosen and which arguments reached it, so the tests check the
 * presenters' choices without a database or a drawn report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView;
using Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView;
using Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView;
using Solvotia.Prometheus.JuristModule.Views.SuitWorkReport;
using Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

namespace Solvotia.Prometheus.Tests.JuristModuleViews
{
    /// <summary>
    /// The lawyers' report screens: what their presenters ask the report and suit services for, and what they add
    /// to the data before the report is drawn.
    /// </summary>
    public class ReportPresenterTests
    {
        private readonly List<string> _calls = new List<string>();

        [Fact]
        public void TheSuitWorkReportOfAllHeatRegionsNeedsNoAddressWhileAnAddressGroupReportDoes()
        {
            var reports = new Fake<IReportService>().On("GetSuitWorkData", args =>
            {
                // Records the report date and the address group's filter text, such as "_type = 0~
                // _heat_region_id = -1~ _address = ".
                _calls.Add(((DateTime)args[0]).ToString("yyyy-MM-dd") + " " + ((SuitWorkReportAddressGroup)args[1]).Filter);
                return new DataTable();
            });
            var presenter = new SuitWorkReportPresenter
            {
                WorkItem = ScreenPresenterTests.JuristWorkItem(new Fake<ISuitService>().Object, reports.Object),
                GetSettingService = new Fake<ISettingService>().On("GetHeatRegionList", args => new List<HeatRegion>()).Object
            };
            presenter.OnViewReady();
            // The manager is given the presenter and a fresh address group, and the DialogCloser
            // catches the warning the second generation shows.
            using (var manager = new _SuitWorkReportManager { ViewPresenter = presenter, AddressGroup = new SuitWorkReportAddressGroup() })
            using (var closer = new DialogCloser())
            {
                // A default address group gives type 0, heat region -1 (all regions) and an empty
                // address, and the service is called once.
                manager.GenerateReport(new DateTime(2024, 3, 1));
                Assert.Equal(new[] { "2024-03-01 _type = 0~ _heat_region_id = -1~ _address = " }, _calls);

                manager.AddressGroup.ReportType = SuitWorkReportType.srtAddressGroup;
                // An address group report with an empty address makes no second service call; it
                // shows a message instead, which the closer records.
                manager.GenerateReport(new DateTime(2024, 3, 1));
                Assert.Single(_calls);
                Assert.NotEmpty(closer.Closed);
            }
        }

        [Fact]
        public void TheSuitPaymentsReportCarriesItsPeriodBesideThePaymentsOfTheChosenStates()
        {
            var payments = new DataTable("payments");
            var reports = new Fake<IReportService>().On("GetSuitPaymentsData", args =>
            {
                // Element 2 carries the chosen state ids, joined so that "15,16" shows both
                // arrived in order.
                _calls.Add(string.Join(",", (long[])args[2]));
                return payments;
            });
            var presenter = new SuitPaymentsReportViewPresenter { WorkItem = ScreenPresenterTests.JuristWorkItem(new Fake<ISuitService>().Object, reports.Object) };
            presenter.OnViewReady();

            DataSet report = presenter.GenerateReport(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), new long[] { 15, 16 });

            Assert.Equal(new[] { "15,16" }, _calls);
            // The service's table goes into the DataSet as it is, not copied, and is placed first.
            Assert.Same(payments, report.Tables[0]);
            // The period is written as two dd.MM.yy dates joined by " - ", in a row of a separate
            // "Common" table.
            Assert.Equal("01.03.24 - 31.03.24", report.Tables["Common"].Rows[0]["ReportPeriod"]);
        }

        [Fact]
        public void TheSubsidyRegisterOfImpossibleRecoveryCoversWholeMonthsAndTheOtherNone()
        {
            var reports = new Fake<IReportService>()
                .On("GetReturnWithoutPerforming", args => { _calls.Add("normal " + args[0] + " " + args[1]); return new DataTable(); })
                .On("GetReturnWithout4Performing", args =>
                {
                    // Only the subsidy call receives dates, as elements 2 and 3.
                    _calls.Add("subsidy " + args[0] + " " + args[1] + " " + ((DateTime)args[2]).ToString("yyyy-MM-dd") + " " + ((DateTime)args[3]).ToString("yyyy-MM-dd"));
                    return new DataTable();
                });
            // The real SuitService is used here, only as the suit service the work item holds.
            var presenter = new ReturnWithoutPerformingReportViewPresenter { WorkItem = ScreenPresenterTests.JuristWorkItem(new SuitService(), reports.Object) };
            presenter.OnViewReady();

            // With both flags true the call goes to GetReturnWithoutPerforming without dates. With
            // both false it goes to GetReturnWithout4Performing, and 17 Jan and 3 Mar are cut to 1
            // Jan and 1 Mar. Each DataSet holds one table.
            Assert.Single(presenter.GenerateReport("г. Город", true, true, new DateTime(2024, 1, 17), new DateTime(2024, 3, 3)).Tables);
            Assert.Single(presenter.GenerateReport("г. Город", false, false, new DateTime(2024, 1, 17), new DateTime(2024, 3, 3)).Tables);

            Assert.Equal(new[] { "normal г. Город True", "subsidy г. Город False 2024-01-01 2024-03-01" }, _calls);
        }

        [Fact]
        public void TheSuitDelaySummaryLeavesOutTheDetailFilters()
        {
            var suits = new Fake<ISuitService>()
                .On("SuitDelayConsolidatedReport", args => { _calls.Add("summary " + args[1] + " " + args[2]); return new DataTable(); })
                .On("SuitDelayDetailedReport", args =>
                {
                    // Records the level and address, the number of detail flags and the joined
                    // suit types the detailed call receives.
                    _calls.Add("detail " + args[1] + " " + args[2] + " " + ((bool[])args[3]).Length + " " + string.Join(",", (string[])args[4]));
                    return new DataTable();
                });
            var presenter = new SuitDelayReportViewPresenter { WorkItem = ScreenPresenterTests.JuristWorkItem(suits.Object, new Fake<IReportService>().Object) };
            presenter.OnViewReady();
            bool ok;

            // true asks for the consolidated report; the same call with false asks for the
            // detailed one.
            presenter.GenerateReport(true, new DateTime(2024, 3, 1), 5, "г. Город", new bool[6], new[] { "suit statement" }, out ok);
            presenter.GenerateReport(false, new DateTime(2024, 3, 1), 5, "г. Город", new bool[6], new[] { "suit statement" }, out ok);

            // The summary line records only elements 1 and 2. The detail line also shows the six
            // flags and the suit type list.
            Assert.Equal(new[] { "summary 5 г. Город", "detail 5 г. Город 6 suit statement" }, _calls);
        }
    }
}
