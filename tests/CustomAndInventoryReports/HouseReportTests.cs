/*
 * Opens the house-level reports by the label that launches each one and sets address, month and
 * mode controls by name. After clicking generate, it reads the data behind the ReportViewer or
 * FastReport preview through ReportScreens.Shown and Rows. One screen's several report types are
 * checked by switching cbReportType and generating again into the same viewer. Values are compared
 * as exact decimals, longs, ints and bools, so a change in a report column's type fails a test as
 * surely as a changed number.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.CustomAndInventoryReports
{
    /// <summary>
    /// The reports of houses and their accounts from Отчеты › Список: the house passport, the services given and owed for,
    /// the common property's consumption, the persons and their personal data, the accounts not charged, the norms of a
    /// new month; on the sample data.
    /// </summary>
    public class HouseReportTests
    {
        /// <summary>
        /// Address text of a sample house, shared by the tests that pick it in address controls.
        /// </summary>
        private const string Mira17 = ReportScreens.Town + ",ул. Мира,д. 17";

        [Fact]
        public void TheHousePassportDescribesAHouseOrTheHousesOfABoilerHouseAndAFlatIsRefused()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                // These screens are opened by the name of their launching label, with null passed
                // for the view name.
                Control screen = ReportScreens.Open(world, null, "lblHousePassport");
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                var picker = ScreenWorld.Find<AccountPicker>(screen, "accountPicker1");
                picker.SelectedText = Mira17;
                ScreenWorld.Click(screen, "btnGenerate");
                DataTable house = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                // Flats, accounts and counters come back as long and floors as int; a column of
                // another type fails the comparison even with the same number.
                Assert.Equal(new object[] { "17", 9, "Кирпич", 12L, 3L, 177.50m, 1L, 3107.28m },
                    ReportScreens.Rows(house, "house", "quantity_floors", "material", "flats", "accounts", "square", "house_counters", "charged").Single());

                ScreenWorld.Find<RadioButton>(screen, "rbBoiler").Checked = true;
                var boilers = ScreenWorld.Find<ComboBox>(screen, "cbBoiler");
                // The boiler house is matched by the end of its name, so any prefix before it is
                // ignored.
                boilers.SelectedItem = boilers.Items.Cast<CompanyObject>().Single(boiler => boiler.Name.EndsWith("Котельная №1"));
                ScreenWorld.Click(screen, "btnGenerate");
                house = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                Assert.Equal(new[] { "5", "17", "21" }, house.Rows.Cast<DataRow>().Select(row => (string)row["house"]));
                // The third house's debt equals the two flats' debt_period in the inventory act:
                // 22650 + 7700.
                Assert.Equal(22650.00m + 7700.00m, house.Rows[2]["debt"]);

                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                // Picking an account narrows the address to a flat, which the passport refuses
                // with the one dialog asserted after Run.
                picker.SetByAccountId = 2;
                ScreenWorld.Click(screen, "btnGenerate");
            });
            Assert.Equal(new[] { "Уровень детализации адреса не должен быть больше уровня дома (выбрать квартиру в качестве адреса нельзя)" },
                dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void TheServicesOfTheHousesTheAccountsInDebtAndTheCommonPropertysColdWater()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "lbManageCompanyRerportView");
                var picker = ScreenWorld.Find<AccountPicker>(screen, "accountPicker");
                picker.SelectedText = ReportScreens.Town + ",ул. Мира,д. 21";
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<ComboBox>(screen, "cbPhysicalGroup").SelectedIndex = 0;
                var type = ScreenWorld.Find<ComboBox>(screen, "cbReportType");
                var viewer = ScreenWorld.Find<ReportViewer>(screen, "reportViewer");

                type.SelectedIndex = 0;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Equal(new[] { new object[] { "Горячее водоснабжение", 1L }, new object[] { "Отопление", 2L }, new object[] { "Холодное водоснабжение", 1L } },
                    ReportScreens.Rows(ReportScreens.Shown(viewer), "service_name", "accounts"));

                // Index 0 counts accounts per service; index 2 gives each account's turnover,
                // where closing = opening + charge − payment, here 4150 + 1900 − 0 = 6050.
                type.SelectedIndex = 2;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Equal(new object[] { "010310200001", "Отопление", 4150.00m, 1900.00m, 0m, 6050.00m },
                    ReportScreens.Rows(ReportScreens.Shown(viewer), "fullnumber", "service_name", "opening", "charge", "payment", "closing")[2]);

                type.SelectedIndex = 3;
                // The consumption report runs on the other house over two months, so the picker
                // and both period ends are changed.
                picker.SelectedText = Mira17;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                // The house counter's volume of April and May, of which the flats were charged for part.
                DataTable consumption = ReportScreens.Shown(viewer);
                Assert.Equal(new[] { 138m, 143m }, consumption.Rows.Cast<DataRow>().Select(row => (decimal)row["house_volume"]));
                // Each month's common volume must equal the house volume less the flats' volume
                // exactly, so rounding in either column fails.
                Assert.All(consumption.Rows.Cast<DataRow>(), row => Assert.Equal((decimal)row["house_volume"] - (decimal)row["flats_volume"], (decimal)row["common_volume"]));
            });
        }

        [Fact]
        public void ThePersonsOfAHouseWithTheirRolesAndConsentToTheirPersonalData()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "lblPhysicalPersonAndPersonalData");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = ReportScreens.Town + ",ул. Ленина,д. 5";
                ScreenWorld.Find<DateTimePicker>(screen, "dtShear").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                DataTable persons = ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1").Report, "PhysicalPersonAndPersonalData");
                // A person's several roles arrive joined into one comma-separated string, and
                // consent is compared as a bool.
                Assert.Equal(new object[] { "Сидоров Пётр Иванович", "Ответственный квартиросъёмщик, Регистрация: постоянная, Собственник (1/2)", false },
                    ReportScreens.Rows(persons, "fio", "role", "consent")[1]);
                Assert.Equal(new object[] { "Сидорова Елена Викторовна", true }, ReportScreens.Rows(persons, "fio", "consent")[3]);
            });
        }

        [Fact]
        public void TheAccountsOfATownNotChargedForAServiceOnOrWithoutServicesAndTheNormsOfANewMonth()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "labelServiceNoChargeView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Mira17;
                ScreenWorld.Click(screen, "btnGenerate");
                // The reason tells an account with services but no charge that month, which names
                // the service, from one with no services enabled, whose service name is empty.
                Assert.Equal(new[] { new object[] { "010000200001", "Подвоз воды", "Нет начисления за месяц" },
                        new object[] { "010250100001", "", "Нет включённых услуг" }, new object[] { "010250200001", "", "Нет включённых услуг" } },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")), "fullnumber", "service_name", "reason"));


                // The norms report is a separate screen opened into the same variable, and it
                // needs only the month.
                screen = ReportScreens.Open(world, null, "labelNormToSetInNewMonth");
                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                DataTable norms = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                // The row is picked by account and service together; equal quotas before and after
                // come with is_changed false.
                Assert.Equal(new object[] { "010000200001", "Холодное водоснабжение", 3.80m, 3.80m, false },
                    ReportScreens.Rows(norms, "fullnumber", "service_name", "quota_before", "quota_new", "is_changed")
                        .Single(row => (string)row[0] == "010000200001" && (string)row[1] == "Холодное водоснабжение"));
            });
        }
    }
}
