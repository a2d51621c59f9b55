/*
 * Checks the counter reports and the mass readings editor's printed sheet on the sample counters,
 * readings and charges. Each test runs inside ScreenWorld.Run and first generates once with a
 * wrong or missing filter. The single dialog this raises is checked after the run, and the filter
 * is then corrected. The factor test also calls the presenter's report service directly, to check
 * that another service gives no rows for the same house.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterFactorView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// The counters' reports: Отчеты › Список › Отчеты по ИПУ, Отчеты по ОПУ, Отчёты по ОПУ (расчет коэффициента), and
    /// Счётчики › Массовый редактор показаний счетчиков (its printed sheet), on the sample counters and readings (930, 940)
    /// and charges (940, 971).
    /// </summary>
    public class CounterReportTests
    {
        [Fact]
        public void TheFlatCountersOfAnAddressAndTheirChargesAreListed()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelFlatCounter");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Lenina5;
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonthStart").Value = new DateTime(2024, 5, 1);
                // The end month is set before the start month, which makes the first generate
                // raise the period dialog checked at the end.
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonthEnd").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonthEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                var counters = ReportScreens.Shown(screen);
                Assert.Equal(new object[] { "1299003", "1234502", "1234501", "0045117" }, ReportScreens.Column(counters, "counter_number"));
                // Each counter's volume is listed in the same order as the counter numbers above.
                Assert.Equal(new object[] { 4.000m, 2.000m, 6.000m, 120.000m }, ReportScreens.Column(counters, "volume"));

                // Switches to charges by boiler. The address group's boiler is chosen next, and
                // the same generate button builds this report.
                ScreenWorld.Find<RadioButton>(screen, "rbFlatCounterChargeByBoler").Checked = true;
                ScreenWorld.Find<AddressGroupPanel>(screen, "addressGroupPanel1").SelectedAddressGroupText = ReportScreens.Boiler;
                ScreenWorld.Click(screen, "btnGenerate");
                var charges = ReportScreens.Shown(screen).Rows.Cast<DataRow>().ToDictionary(row => (string)row["service_name"]);
                // The charge is the volume times one price: 6 × 45.20 = 271.20. The factor test
                // below multiplies by the same 45.20.
                Assert.Equal(new object[] { "Котельная №1", 1L, 6.000m, 271.20m }, new[] { charges["Холодное водоснабжение"]["boiler"],
                    charges["Холодное водоснабжение"]["accounts_count"], charges["Холодное водоснабжение"]["volume"], charges["Холодное водоснабжение"]["charge"] });
            });
            Assert.Equal(new[] { "Неправильно выбран период, начало периода должно быть меньше окончаняи периода" }, dialogs.Texts);
        }

        [Fact]
        public void TheHouseCountersShowWhatTheyMeasuredBesideTheirFlatsAndTheCountersOfADay()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelHouseCounter");
                ScreenWorld.Find<RadioButton>(screen, "rbAddressGroup").Checked = true;
                // Generating in address group mode with no group chosen raises the dialog checked
                // at the end.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = ReportScreens.Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonthStart").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonthEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                var lenina = ReportScreens.Shown(screen).Rows.Cast<DataRow>().First();
                // The flat count must match the distinct accounts charged for service 1 that month
                // whose address id starts with the house's id followed by a comma.
                Assert.Equal(new[] { ReportScreens.Lenina5, "ВКТ-7 №18811", 19.500m, world.Scalar("SELECT count(DISTINCT c.accountid) FROM calculations.charges c"
                    + " JOIN public.accounts a ON a.accountid = c.accountid WHERE c.serviceid = 1 AND c.date = '2024-05-01' AND a.addressobjectid LIKE @p0 || ',%'", ReportScreens.Lenina5) },
                    new[] { lenina["house"], lenina["counter_number"], lenina["volume"], lenina["flats_count"] });
                // The common part is what the house counter measured minus what its flats
                // measured.
                Assert.Equal((decimal)lenina["volume"] - (decimal)lenina["flats_volume"], lenina["common_volume"]);

                ReportScreens.Pick(screen, "cbReportType", "Сводный (по кол-ву приборов учета)");
                ScreenWorld.Find<DateTimePicker>(screen, "dtpCountersAggregateDate").Value = new DateTime(2024, 5, 31);
                ScreenWorld.Click(screen, "btnGenerate");
                var water = ReportScreens.Shown(screen).Rows.Cast<DataRow>().Single(row => (string)row["service_name"] == "Холодное водоснабжение");
                // On the chosen day, the house has one house counter and three flat counters for
                // cold water.
                Assert.Equal(new object[] { 1L, 3L }, new[] { water["house_counters"], water["flat_counters"] });

                ReportScreens.Pick(screen, "cbReportType", "Потребление отопления для ОДПУ");
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonthStart").Value = new DateTime(2024, 3, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                // Moving the start month back widens the period. The heating volumes of the house
                // counters come largest first.
                Assert.Equal(new object[] { 82.300m, 50.800m, 19.500m, 13.100m, 8.700m, 4.400m }, ReportScreens.Column(ReportScreens.Shown(screen), "counter_volume"));
            });
            Assert.Equal(new[] { "Не выбрана группа адресов" }, dialogs.Texts);
        }

        [Fact]
        public void AHouseCountersVolumeIsSharedAmongItsFlatsByTheirVolumesTimesTheFactor()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelHouseCounterFactor");
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateMonth").Value = new DateTime(2024, 5, 1);
                var houses = ScreenWorld.Find<ListView>(screen, "lvHouses");
                houses.Items.Cast<ListViewItem>().Single(item => (string)item.Tag == ReportScreens.Mira17).Selected = true;
                var doubleClick = typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // The first double click comes before any service is chosen and raises the service
                // dialog. Service 3 is then picked and the double click repeated.
                doubleClick.Invoke(houses, new object[] { EventArgs.Empty });
                var services = ScreenWorld.Find<ComboBox>(screen, "cbService");
                services.SelectedItem = services.Items.Cast<Service>().Single(service => service.Id == 3);
                doubleClick.Invoke(houses, new object[] { EventArgs.Empty });
                Application.DoEvents();

                var rows = ReportScreens.Shown(screen).Rows.Cast<DataRow>().ToList();
                var accounts = rows.Sum(row => (decimal)row["volume"]);
                // The factor spreads the counter's 143 over the flats in proportion to their
                // volumes: 143 divided by their total, rounded to six places.
                var factor = Math.Round(143.000m / accounts, 6);
                Assert.All(rows, row => Assert.Equal(new object[] { 143.000m, accounts, factor }, new[] { row["counter_volume"], row["accounts_volume"], row["factor"] }));
                // Because the factor is rounded, the shared volumes add back to 143 only when
                // rounded to three places.
                Assert.Equal(143m, Math.Round(rows.Sum(row => (decimal)row["volume_by_factor"]), 3));
                var second = rows.Single(row => (string)row["account_number"] == "010000200001");
                // A flat's charge is its volume × factor × price. For this account that is 7.6 ×
                // factor × 45.20, rounded to two places.
                Assert.Equal(new object[] { 7.6m, Math.Round(7.6m * factor * 45.20m, 2) }, new[] { second["volume"], second["charge_by_factor"] });

                var service = JuristScreens.Field<HouseCounterFactorViewPresenter>(screen, "_presenter").GetReportService;
                // The same house and month with service 1 and heat region 1 gives no rows.
                Assert.Empty(service.GetHouseCounterFactor(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), ReportScreens.Mira17, 1, new HeatRegion(1)).Rows);
            });
            Assert.Equal(new[] { "Не указана услуга!" }, dialogs.Texts);
        }

        [Fact]
        public void TheMassReadingsEditorPrintsTheSheetOfTheReadingsTakenOfTheCountersLeftUnread()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("CountersWorkItemController", "CounterMeterView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Lenina5;
                ReportScreens.Pick(screen, "cbReportType", "Отчет по снятию контрольных показаний");
                // The first generate runs in the screen's default filter mode with no group
                // chosen, which raises the dialog checked at the end. The address mode is then
                // switched on.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                ScreenWorld.Click(screen, "btnGenerate");
                var sheet = ReportScreens.Shown(screen);
                // The counters not read for a month or more (the screen's default): кв. 1's, unread in June.
                Assert.Equal(new object[] { "010250300001" }, ReportScreens.Column(sheet, "account_number"));
                // count_filled comes back as an int, so the expected zero is a boxed int, not a
                // long.
                Assert.Equal(new object[] { 0 }, ReportScreens.Column(sheet, "count_filled"));
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Группа адресов'" }, dialogs.Texts.Select(text => text.Trim()));
        }
    }
}
