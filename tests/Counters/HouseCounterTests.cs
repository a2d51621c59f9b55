/*
 * Drives the house counter screens through their presenters' services. A house counter is added
 * with an initial value, opened in its editor, given a reading and a monthly detail, and deleted;
 * a sample counter with a reading in a closed month is refused. Further tests check which services
 * a house lists, share an installation cost among the flats by square, charge it monthly with
 * interest, and split an open heat supply house's heat into heating by square. The last test lists
 * the month's counters for the mass readings editor. Each test removes the counters, readings and
 * installations it adds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.Counters
{
    /// <summary>
    /// Счётчики › ОДПУ (the house counters, their editor and the installation of one), Общедомовые услуги, and the
    /// readings' sheets of the mass editor.
    /// </summary>
    public class HouseCounterTests
    {
        private const string Mira19 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19";

        [Fact]
        public void AHouseCounterIsAddedWithItsHouseReadTakesReadingsAndADetailAndIsDeleted()
        {
            CounterScreens.Open("CountersWorkItemController", "PublicHouseCounterView", (root, view) =>
            {
                var list = CounterScreens.Member<ListView>(view, "lvHouseCounters");
                // The sample's own house counter is already listed for the house before anything
                // is added.
                Assert.Contains(list.Items.Cast<ListViewItem>(), item => item.Text == "г. Энск, ул. Мира, д. 19" && item.SubItems[2].Text == "ОДПУ ТЭ Мира 19");
                var counters = CounterScreens.Member<PublicHouseCounterViewPresenter>(view, "_presenter").GetCounterService;
                var counter = new Counter { CounterType = new CounterType(5), Name = "ОДПУ ХВС Мира 19", Number = "ВСХд №777", PeriodStartDate = new DateTime(2024, 6, 1), CalibrationDate = new DateTime(2024, 5, 1) };

                // The counter is attached through a flat's address, yet the service below reports
                // the house and keeps the flat in Description. The returned text is the house
                // service id, and 500 is the initial value.
                var houseServiceId = long.Parse(counters.AddHouseCounter(Mira19 + ",кв. 1", new Service(3), counter, 500));

                // The list opens the editor of the counter as its button does.
                CounterScreens.Member<PublicHouseCounterViewPresenter>(view, "_presenter").OnPublicHouseCounterDetailsOpen(new HouseCounter { HouseServiceId = houseServiceId });
                // The presenter shows the editor as ContentWorkspace's active smart part, which is
                // how the test reaches it.
                var editor = (Control)root.Workspaces["ContentWorkspace"].ActiveSmartPart;
                Assert.Equal(new[] { "ОДПУ ХВС Мира 19", Mira19 }, new[] { CounterScreens.Member<TextBox>(editor, "tbName").Text, CounterScreens.Member<TextBox>(editor, "tbHouse").Text });
                // The editor has its own presenter, and its counter service is used from here on.
                counters = CounterScreens.Member<PuplicHouseCounterDetailsViewPresenter>(editor, "_presenter").GetCounterService;
                var added = counters.GetHouseCounterByHouseServiceId(houseServiceId);
                // Description joins the house and the flat after a colon. LastInitialPeriodValue
                // prints the start date and the initial 500.
                Assert.Equal(new object[] { "ОДПУ ХВС Мира 19", 3L, Mira19, "г. Энск, ул. Мира, д. 19: кв. 1", "01.06.2024: 500" },
                    new object[] { added.Name, added.Service.Id, added.AddressHouse, added.Description, added.LastInitialPeriodValue });
                // The counter is found both by the street prefix and by the exact house, where it
                // is the house's only counter for the service.
                Assert.Contains(counters.GetHouseCountersByService("Компания-пример,Приморский край,г. Энск,ул. Мира", 3, true), c => c.Id == added.Id);
                Assert.Equal(added.Id, counters.GetHouseCountersByService(Mira19, 3, true).Single().Id);

                // The reading returns an id. Its delta is 512.5 − 500 = 12.5, and the irregular
                // days are stored with it.
                Assert.True(long.TryParse(counters.AddCounterRegistration(new CounterRegistration { CounterId = added.Id, Value = 512.5m, Date = new DateTime(2024, 6, 30), IrregularDays = 2 }), out _));
                var detail = new HouseCounterDetail { HouseCounter = added, Quantity = 1.5m, GeneralSquare = 60, DetailMonth = new DateTime(2024, 6, 1) };
                // SaveHouseCounterDetail returns the new detail's id as text.
                detail.Id = long.Parse(counters.SaveHouseCounterDetail(detail));
                Assert.Equal(new object[] { 12.5m, 2 }, counters.GetCounterRegistrations(added.Id).Select(r => new object[] { r.Delta, r.IrregularDays }).First());
                Assert.Equal(new[] { 1.5m }, counters.GetHouseCounterDetail(added).Select(d => d.Quantity));
                Assert.True(counters.GetCanCheckInteractiveSet(added.Id));

                // The delete returns the house service id. Afterwards the lookup gives a counter
                // whose Id is −1 rather than null.
                Assert.Equal(new[] { houseServiceId.ToString() }, counters.DeleteHouseCounter(houseServiceId));
                Assert.Equal(-1, counters.GetHouseCounterByHouseServiceId(houseServiceId).Id);
                // The house's sample counter for service 1 holds a reading in a closed month, and
                // its delete returns that reason.
                var sample = counters.GetHouseCountersByService(Mira19, 1, true).Single();
                Assert.Contains("Есть показание от 31.01.2024 в закрытом месяце", counters.DeleteHouseCounter(sample.HouseServiceId));
            });
        }

        [Fact]
        public void TheHouseServicesScreenListsTheHousesServicesButNotThoseOfItsCounters()
        {
            CounterScreens.Open("CountersWorkItemController", "HouseServiceView", (root, view) =>
            {
                var services = CounterScreens.Member<HouseServiceViewPresenter>(view, "_presenter").GetServiceService;
                // The house has a counter for service 1, as the open heat test shows, yet only
                // service 70 comes back in its periods.
                var periods = services.GetHouseServicePeriod("Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5", new HeatRegion(1));
                Assert.Equal(new[] { 70L }, periods.Select(period => period.Service.Id));
            });
        }

        [Fact]
        public void TheInstallationIsSharedBySquareAndChargedMonthlyWithInterestOrASpecialAmount()
        {
            CounterScreens.Open("CountersWorkItemController", "PublicHouseCounterView", (root, view) =>
            {
                var counters = CounterScreens.Member<PublicHouseCounterViewPresenter>(view, "_presenter").GetCounterService;
                // A second counter for service 1 on the house, with no initial value. The finally
                // block deletes it whatever happens.
                var houseServiceId = long.Parse(counters.AddHouseCounter(Mira19, new Service(1), new Counter { CounterType = new CounterType(4), Name = "ОДПУ ТЭ Мира 19 (новый)", PeriodStartDate = new DateTime(2024, 6, 1) }, 0));
                var counter = counters.GetHouseCounterByHouseServiceId(houseServiceId);
                try
                {
                    // The counter's editor opens the installation screen with the counter.
                    root.EventTopics["CounterInstallationOpen"].Fire(this, new EventArgs<HouseCounter>(counter), null, PublicationScope.Global);
                    // The installation screen becomes the active smart part and shows the counter
                    // it was opened with.
                    var screen = (Control)root.Workspaces["ContentWorkspace"].ActiveSmartPart;
                    Assert.Equal("ОДПУ ТЭ Мира 19 (новый)", CounterScreens.Member<TextBox>(screen, "tbCounterName").Text);
                    counters = CounterScreens.Member<CounterInstallationViewPresenter>(screen, "_presenter").GetCounterService;
                    // Nothing is installed yet, so the lookup returns an installation marked
                    // IsNew.
                    var installation = counters.GetCounterInstallation(new CounterInstallation(), counter);
                    Assert.True(installation.IsNew);
                    installation.InstallationAmount = 12000;
                    installation.StartChargeMonth = new DateTime(2024, 6, 1);
                    installation.CountMonth = 12;
                    Assert.Equal("", counters.SaveCounterInstallation(installation));
                    installation = counters.GetCounterInstallation(new CounterInstallation(), counter);
                    // After the save the installation covers 120 m² over 2 accounts, with the
                    // whole 12000 still owed.
                    Assert.Equal(new object[] { 120m, 2, 12000m }, new object[] { installation.SquareAll, installation.AccountCount, installation.AccountDebt });
                    // The shares come from square and the months: 12000 × 45/120 = 4500 and 12000
                    // × 75/120 = 7500. Spread over 12 months, that is 375 and 625 a month.
                    Assert.Equal(new[] { "кв. 1: 45.00 4500.00 375.00", "кв. 2: 75.00 7500.00 625.00" },
                        counters.GetCounterInstallationDetail(installation).Select(d => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1} {2} {3}", d.Flat, d.InitialSquare, d.InitialDebt, d.MonthlyPayment)));

                    // Calculating charges the start month, which the details below show for flat
                    // 1.
                    Assert.Equal("", counters.CalculateCounterInstallation(installation));
                    var details = counters.GetCounterInstallationDetail(installation);
                    // June's payment, and the interest on the 4500.00 owed at the key rate of 16 % a year.
                    Assert.Equal(new object[] { 375m, 60m, 4125m }, new object[] { details[0].Amount93, details[0].Amount94, details[0].RemainDebt });
                    // An extra of 4600, above flat 1's 4500 initial debt, returns a message; 1000
                    // is accepted.
                    Assert.NotEqual("", counters.ChangeAmountExtra2CounterInstallationCharge(details[0], 4600));
                    Assert.Equal("", counters.ChangeAmountExtra2CounterInstallationCharge(details[0], 1000));
                    // The extra replaces the month's payment, so Amount93 becomes 1000 and the
                    // remainder 4500 − 1000 = 3500.
                    Assert.Equal(new object[] { 1000m, 1000m, 3500m }, counters.GetCounterInstallationDetail(installation).Select(d => new object[] { d.AmountExtra, d.Amount93, d.RemainDebt }).First());
                    // The installation's debt is 12000 less flat 1's 1000 and flat 2's 625, which
                    // is 10375.
                    Assert.Equal(11000m - 625m, counters.GetCounterInstallation(installation, counter).AccountDebt);

                    // Deleting the start month's calculation brings the debt back to 12000. A
                    // month before the start is refused with a message.
                    Assert.Equal("", counters.DeleteCalculateCounterInstallation(installation, new DateTime(2024, 6, 1)));
                    Assert.Equal(12000m, counters.GetCounterInstallation(installation, counter).AccountDebt);
                    Assert.NotEqual("", counters.DeleteCalculateCounterInstallation(installation, new DateTime(2024, 5, 1)));
                    // With the installation deleted, a fresh lookup is IsNew again.
                    Assert.Equal("", counters.DeleteCounterInstallation(installation));
                    Assert.True(counters.GetCounterInstallation(new CounterInstallation(), counter).IsNew);
                }
                finally
                {
                    counters.DeleteHouseCounter(houseServiceId);
                }
            });
        }

        [Fact]
        public void AnOpenHeatSupplyHousesHeatingIsItsCountersHeatLessItsHotWatersSharedBySquare()
        {
            CounterScreens.Open("CountersWorkItemController", "PublicHouseCounterView", (root, view) =>
            {
                var counters = CounterScreens.Member<PublicHouseCounterViewPresenter>(view, "_presenter").GetCounterService;
                var counter = counters.GetHouseCountersByService(Mira19, 1, true).Single();
                var march = new FiltersGroup { Address = "", Id = counter.Id, Month = new DateTime(2024, 3, 1) };

                // OpenHeatCalculate returns an empty string when the house's heat was split.
                Assert.Equal("", counters.OpenHeatCalculate(counter));

                // 13.1 Gcal less 5.5 m3 of hot water at 0.0661 Gcal each, shared by 45 and 75 m2.
                var rows = counters.GetCalculation4OpenHeatByAccount(march).Rows.Cast<DataRow>().ToList();
                // Column 4 holds the flat and column 6 its heating. 13.1 − 5.5 × 0.0661 =
                // 12.73645; times 45/120 that is 4.77616875, and times 75/120 it is 7.96028125,
                // shown to seven places.
                Assert.Equal(new[] { "кв. 1: 4.7761688", "кв. 2: 7.9602813" }, rows.Select(row => row[4] + ": " + ((decimal)row[6]).ToString(System.Globalization.CultureInfo.InvariantCulture)));
                // The house summary is a ';'-separated text, and the heating total 12.73645 is
                // rounded to 12.7365.
                Assert.Contains("Отопление: 12.7365 Гкал", counters.GetCalculation4OpenHeatByHouse(march).Split(';'));
                // The same calculation returns a message for the other house's heat counter.
                Assert.NotEqual("", counters.OpenHeatCalculate(counters.GetHouseCountersByService("Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5", 1, true).Single()));

                // Its editor takes June's heat alone: the reading keeps the counter's last value.
                CounterScreens.Member<PublicHouseCounterViewPresenter>(view, "_presenter").OnPublicHouseCounterDetailsOpen(new HouseCounter { HouseServiceId = counter.HouseServiceId });
                var editor = (Control)root.Workspaces["ContentWorkspace"].ActiveSmartPart;
                // The editor's click handlers are called by name, with the fields set between
                // them, so add, fill and save run in the editor's own order.
                Bank.BankScreens.Handle(editor, "btnCounterValueAdd_Click");
                Bank.BankScreens.Set(editor, "dtCounterDate", new DateTime(2024, 6, 30));
                Bank.BankScreens.Set(editor, "numCounterDeltaOpenHeat", 2.6m);
                Bank.BankScreens.Handle(editor, "btnCounterValueSave_Click");
                var june = counters.GetCounterRegistrations(counter.Id).First();
                Assert.Equal(new object[] { new DateTime(2024, 6, 30), 761.3m, 2.6m }, new object[] { june.Date, june.Value, june.OpenHeatDelta });
                // Removing the reading keeps 761.3 as the counter's last value without a June
                // reading, which the mass editor's house row below expects.
                counters.DeleteCounterRegistration(june);
            });
        }

        [Fact]
        public void TheMassEditorsSheetsListTheMonthsCountersWithTheirLastReadingsAndTheNewOnes()
        {
            CounterScreens.Open("CountersWorkItemController", "CounterMeterView", (root, view) =>
            {
                var presenter = CounterScreens.Member<CounterMeterViewPresenter>(view, "_presenter");
                // Lists flat counters of the house for June; CountMonthNotReg 1 limits the sheet
                // as the first check shows.
                var june = new FiltersGroup { Address = Mira19, AddressGroup = "", Month = new DateTime(2024, 6, 1), Service = new Service(), CountMonthNotReg = 1, ReportType = Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu };
                var counter = CounterScreens.NewFlatCounter(presenter.GetCounterService, 7);
                try
                {
                    Func<DataTable> sheet = () => presenter.GetReportService.GetCounters4Registration(june);
                    // Each sample counter shows its last May reading and one month without a
                    // value. The new counter is absent while CountMonthNotReg is 1 and appears
                    // once it is 0.
                    Assert.Equal(new[] { "010250400001 ГВС № 1919001 31.05.2024 23.0000000 1", "010250500001 ГВС № 1919002 31.05.2024 38.0000000 1" },
                        sheet().Rows.Cast<DataRow>().Select(row => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", row["account_number"], row["counter_number"], row["reg_date"], row["reg_value"], row["count_month_without_value"])));

                    june.CountMonthNotReg = 0;
                    var saved = presenter.GetCounterService.AddCounterRegistration(new CounterRegistration { CounterId = counter.Id, Value = 9.25m, Date = new DateTime(2024, 6, 30) });
                    var row7 = sheet().Rows.Cast<DataRow>().Single(row => (long)row["counterid"] == counter.Id);
                    // The new counter's last value is its initial 7. The June reading adds 9.25 −
                    // 7 = 2.25, and new_id is the saved reading's id.
                    Assert.Equal(new object[] { "01.06.2024", 7m, "06.2024", 9.25m, 2.25m, long.Parse(saved), 0 },
                        new[] { "reg_date", "reg_value", "new_date_text", "new_value", "dif_value", "new_id", "count_month_without_value" }.Select(name => row7[name]));

                    // The house counter report gives one row for the house. Its new_id is −1
                    // because the house counter has no June reading, and its squares total 120 (45
                    // + 75).
                    june.ReportType = Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu;
                    var house = presenter.GetReportService.GetCounters4Registration(june).Rows.Cast<DataRow>().Single();
                    Assert.Equal(new object[] { "г. Энск, ул. Мира, д. 19", 761.3m, 120m, 60m, true, -1L },
                        new[] { "house_address", "reg_value", "sumsquare", "sumgeneralsquare", "is_open_heat_water", "new_id" }.Select(name => house[name]));
                }
                finally
                {
                    // Deleting in finally removes the counter even when an assertion failed.
                    presenter.GetCounterService.DeleteFlatCounter(counter.Id);
                }
            });
        }
    }
}
