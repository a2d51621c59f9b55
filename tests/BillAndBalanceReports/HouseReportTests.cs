/*
 * Generates the May charge reports for houses, boiler houses and flats through their screens and
 * compares the tables with figures taken from the sample town's accounts. Open shows a screen and
 * sets its month picker; the picker's name varies by screen, so the caller passes it. Some reports
 * run house by house through ReportScreens.OfOurHouses and others run once on one address or
 * address group. The boiler report is read twice under two groupings, so that the lines of houses
 * outside the sample can be subtracted from the boiler's total. The dialogs ScreenWorld.Run
 * records are checked before the tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillAndBalanceReports
{
    /// <summary>
    /// The reports of May 2024's charges by house, boiler house and flat (heating, boiler houses, empty flats, the houses'
    /// common squares and counters, sewage) opened from the report list on the sample town г. Энск.
    /// </summary>
    public class HouseReportTests
    {
        /// <summary>
        /// The sample town's path on address panels and pickers; the flat and house reports add a
        /// street or a house to it.
        /// </summary>
        private const string Town = "Компания-пример,Приморский край,г. Энск";
        /// <summary>
        /// Address group text that selects one boiler house, used only by the boiler report.
        /// </summary>
        private const string Boiler = "Котельные, Компания-пример: Энский район, Котельная №1";

        /// <summary>
        /// Opens a screen and sets its report month; month names the picker, dtReportMonth on most
        /// screens and dtpReportMonth on the sewage screen.
        /// </summary>
        private static Control Open(ScreenWorld world, string screen, string month)
        {
            var shown = ReportScreens.Open(world, screen);
            ScreenWorld.Find<DateTimePicker>(shown, month).Value = new DateTime(2024, 5, 1);
            return shown;
        }

        [Fact]
        public void TheHeatingReportsShowTheSquareHeatedByStreetAndTheHeatingPaidByInstalments()
        {
            DataTable streets = null, instalments = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = Open(world, "HeatingView", "dtReportMonth");
                // Grouping by street gives one row per street, counting the accounts and summing
                // the squares of that street.
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupByAddressStreet;
                // Run house by house through accountPicker1 and read from the List data set of the
                // preview.
                streets = ReportScreens.OfOurHouses(house => ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = house, () =>
                {
                    ScreenWorld.Click(screen, "buttonGenerate");
                    return ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1"), "List");
                });
                // The instalment report is generated once with whatever the picker holds after the
                // street run; expected for account 2901: 44 m2 × 0.0165 = 0.726 Gcal, × 2850.50 =
                // 2069.463, shown as 2069.46, which its advance opening balance of −2069.46 brings
                // to zero.
                ScreenWorld.Find<ComboBox>(screen, "cbReportType").SelectedItem = Reports.HeatingByDelayedPayment12;
                ScreenWorld.Click(screen, "buttonGenerate");
                instalments = ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1"), "List");
            });
            Assert.Empty(dialogs.Closed);
            // Account 1 at ул. Ленина, accounts 2 and 2901 at ул. Мира (61.50 and 44 m2, 44.20 and 30 living), each run on its house.
            Assert.Equal(new[] { new object[] { "г. Энск, ул. Ленина", 1L, 56.00m, 39.40m }, new object[] { "г. Энск, ул. Мира", 2L, 105.50m, 74.20m } },
                streets.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "group_name", "accounts_count", "square", "heated_square")));
            // 2901's heating over twelve months since April: 0.0165 Gcal/m2 of 44 m2 at 2850.50, of its advance.
            Assert.Equal(new object[] { "010290100001", "Отопление равномерно (12 месяцев)", 0.726000m, 2069.46m, -2069.46m, 0m, 0.00m },
                ReportScreens.Row(instalments.Rows.Cast<DataRow>().Single(), "fullnumber", "quota_name", "volume", "charge", "opening_balance",
                    "payment", "closing_balance"));
        }

        [Fact]
        public void TheBoilerHousesReportSumsTheChargesOfTheHousesOfABoilerHouseByService()
        {
            // shown is copied so the first grouping's rows are kept before the same screen is
            // generated again with another grouping.
            DataTable shown = null, accounts = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = Open(world, "BoilerRoomView", "dtReportMonth");
                // Generating with no service chosen must raise the service-filter message checked
                // in dialogs.Texts; no table is read from this run.
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = false;
                ScreenWorld.Click(screen, "btnGenerate");
                // Then all services are taken, and the report is narrowed to the one boiler
                // house's address group.
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = true;
                ScreenWorld.Find<RadioButton>(screen, "rbAddressGroup").Checked = true;
                ScreenWorld.Find<AddressGroupPanel>(screen, "addressGroupPanel1").SelectedAddressGroupText = Boiler;
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupByBoilerAndService;
                ScreenWorld.Click(screen, "btnGenerate");
                shown = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")).Copy();
                // Grouping by account and service lists each account's lines, so the boiler's
                // total can be reduced by the accounts outside the sample.
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupByAccountAndService;
                ScreenWorld.Click(screen, "btnGenerate");
                accounts = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
            });
            // Exactly one dialog text, the missing-service message, is expected, so the two later
            // generations must raise none.
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Услуга'\r\n" }, dialogs.Texts);
            // Heating of accounts 1, 2 and 2901 at the boiler's houses ул. Ленина, д. 5 and ул. Мира, д. 17: the boiler's sum
            // less the lines by account of its other houses' accounts (972's ул. Мира, д. 21).
            DataRow heating = shown.Rows.Cast<DataRow>().Single(row => (string)row["service_name"] == "Отопление");
            // The heating lines of this boiler house whose accounts are not the three sample
            // accounts; their count and sums are taken off the boiler row.
            var others = accounts.Rows.Cast<DataRow>().Where(row => (string)row["service_name"] == "Отопление" && (string)row["boiler"] == "Котельная №1"
                && !new[] { "010000100001", "010000200001", "010290100001" }.Contains((string)row["fullnumber"])).ToList();
            // Each column of the boiler row less those lines leaves the sample's share: a count of
            // three and a square of 56.00 + 61.50 + 44 = 161.50.
            Assert.Equal(new object[] { "Котельная №1", 3L, 161.50m, 5577.23m, 0m, 39398.46m }, new object[] { heating["boiler"],
                (long)heating["accounts_count"] - others.Count }.Concat(new[] { "square", "charge", "payment", "closing_balance" }
                    .Select(column => (object)((decimal)heating[column] - others.Sum(row => (decimal)row[column])))));
        }

        [Fact]
        public void TheFlatsOfAHouseWithoutAnAccountOrNobodyRegisteredAreEmpty()
        {
            DataTable flats = null, houses = null, sewage = null;
            // counted keeps the ListView itself, and its items are counted after the run.
            ListView counted = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = Open(world, "FlatEmptyView", "dtReportMonth");
                // One house is chosen by adding the street and house to the town path.
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Town + ",ул. Мира,д. 17";
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupByAccount;
                ScreenWorld.Click(screen, "btnGenerate");
                flats = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));

                // This report runs on a whole street, yet a single house row is expected below.
                screen = Open(world, "HouseCommonEstateSquareView", "dtReportMonth");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Town + ",ул. Ленина";
                ScreenWorld.Click(screen, "btnGenerate");
                houses = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));

                // This screen has no report month, so it is opened directly and filtered with
                // btnFilter; its panel is named addressPanel, without the number.
                screen = ReportScreens.Open(world, "HouseCounterFactorView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Town;
                ScreenWorld.Click(screen, "btnFilter");
                counted = ScreenWorld.Find<ListView>(screen, "lvHouses");

                // The sewage screen takes its addresses through an AccountPicker and names its
                // month picker dtpReportMonth.
                screen = Open(world, "SewageQuantityView", "dtpReportMonth");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker").SelectedText = Town;
                ScreenWorld.Click(screen, "btnGenerate");
                sewage = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
            });
            Assert.Empty(dialogs.Closed);
            // ул. Мира, д. 17: accounts 2 and 2901 live at кв. 3 and 7; 25's accounts of кв. 4 and 5 have nobody registered.
            Assert.Equal(10, flats.Rows.Count);
            // The flats with nobody registered, compared in the order the report lists them.
            Assert.Equal(new[] { "4", "5" }, flats.Rows.Cast<DataRow>().Where(row => (string)row["state"] == "Нет зарегистрированных").Select(row => (string)row["flat"]));
            // ул. Ленина, д. 5: its common square of 01.04.2024 and its accounts 1 and 2503.
            Assert.Equal(new object[] { 325.80m, 2L, 104.00m }, ReportScreens.Row(houses.Rows.Cast<DataRow>().Single(), "square_common_estate",
                "accounts_count", "accounts_square"));
            // The counter factor screen lists three houses of the town.
            Assert.Equal(3, counted.Items.Count);
            // Account 1's sewage by quota (24.9 m3) against its water (6 m3 by its counter).
            Assert.Equal(new object[] { 24.900m, 6.000m, 18.900m }, ReportScreens.Row(sewage.Rows[0], "sewage_volume", "water_volume", "difference"));
        }
    }
}
