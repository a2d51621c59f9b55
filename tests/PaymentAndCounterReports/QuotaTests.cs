/*
 * Drives the quota charges screen through three of its report types, then the increasing factors
 * screen, comparing the tables they fill with sums taken straight from calculations.charges. Each
 * screen is first generated with a required filter missing or wrong, and that single dialog is
 * asserted after the run. The quota screen's private Charges table is read right after each report
 * type's own click, so every check sees the table of the report just built.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// Отчеты › Список › Отчет о начислении по нормативам (QuotaView) and Отчет о применении повышающих коэффициентов
    /// (HigherQuotaCalculationView): the sample charges by quota (940, 970, 971; account 3001's cold water by a quota with an
    /// increasing factor of 1.5).
    /// </summary>
    public class QuotaTests
    {
        /// <summary>
        /// Returns the only row matching the predicate; Single throws when none or several match,
        /// so a missing or duplicated row fails the test.
        /// </summary>
        private static DataRow Row(DataTable table, Func<DataRow, bool> which)
        {
            return table.Rows.Cast<DataRow>().Single(which);
        }

        [Fact]
        public void TheChargesByQuotaArePrintedByBoilerHouseTheirPeopleByAccountAndTheRaisedVolumesByTown()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelQuota");
                // Clicked with no service chosen, giving the 'Услуга' dialog asserted at the end.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = true;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                // The report's file name must end with '05-2024'.
                Assert.EndsWith("По_05-2024", ScreenWorld.Find<PreviewControl>(screen, "previewControlCharge").Report.FileName);
                var charges = JuristScreens.Field<DataTable>(screen, "Charges");
                var water = charges.Rows.Cast<DataRow>().Where(row => (string)row["group_name"] == "Котельная №1"
                    && (string)row["service_name"] == "Холодное водоснабжение" && (decimal)row["quota"] == 3.80m).ToList();
                // The fragment keeps service 3 charges with a quota quantity of 3.80 dated April
                // to May for the accounts linked to ReportScreens.Boiler. The matching report
                // rows' volume and charge must sum to the same totals.
                const string quota = " FROM calculations.charges c JOIN public.accounts a ON a.accountid = c.accountid WHERE c.serviceid = 3 AND c.quota_quantity = 3.80"
                    + " AND c.transactiontypeid = 1 AND c.date BETWEEN '2024-04-01' AND '2024-05-01' AND" + ReportScreens.LinkedTo;
                Assert.NotEmpty(water);
                Assert.Equal(new[] { world.Scalar("SELECT sum(c.service_quantity)" + quota, ReportScreens.Boiler), world.Scalar("SELECT sum(c.amount)" + quota, ReportScreens.Boiler) },
                    new object[] { water.Sum(row => (decimal)row["volume"]), water.Sum(row => (decimal)row["charge"]) });

                ReportScreens.Pick(screen, "cbReportType", "Отчет о количестве граждан");
                ReportScreens.Pick(screen, "cbGroupType", "по лицевым счетам");
                // Only the start moves, so this report covers May alone.
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                var people = JuristScreens.Field<DataTable>(screen, "Charges");
                var first = Row(people, row => (string)row["account_number"] == "010000100001" && (string)row["service_name"] == "Отопление");
                // 3 people are registered and 3 charged for heating, so the difference is 3 − 3 =
                // 0.
                Assert.Equal(new object[] { 3, 3, 0 }, new[] { first["registered"], first["charged_people"], first["difference"] });

                ReportScreens.Pick(screen, "cbReportType", "Отчет о начислении по нормативам с учетом пов. коэффициента");
                ReportScreens.Pick(screen, "cbGroupType", "по населенным пунктам");
                ScreenWorld.Click(screen, "btnGenerate");
                var raised = Row(JuristScreens.Field<DataTable>(screen, "Charges"),
                    row => (string)row["service_name"] == "Холодное водоснабжение" && (string)row["method"] == "Норматив");
                // The expected raised volume multiplies each quantity by its increasing factor,
                // with a zero or null factor counted as 1. For example, 3.80 at 1.5 gives 5.70,
                // while 2.00 with factor 0 stays 2.00.
                const string normal = " FROM calculations.charges WHERE serviceid = 3 AND transactiontypeid = 1 AND quotatypeid NOT IN (3, 4, 14) AND date = '2024-05-01'";
                Assert.Equal(new[] { "г. Энск", world.Scalar("SELECT sum(service_quantity)" + normal),
                    world.Scalar("SELECT sum(service_quantity * coalesce(nullif(quota_increasing_factor, 0), 1))" + normal) },
                    new[] { raised["group_name"], raised["volume"], raised["volume_higher"] });
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Услуга'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void TheIncreasingFactorsOfAMunicipalitysQuotasAreCountedByService()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "lblHigherQuotaCalculationView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 5, 1);
                var groups = ScreenWorld.Find<AddressGroupPanel>(screen, "addressGroupPanel1");
                groups.SelectedAddressGroupText = ReportScreens.Boiler;
                ScreenWorld.Click(screen, "btnGenerate");
                // Generating with the boiler house group gives the 'Муниципальное образование'
                // dialog; the municipality group is then selected and the report generated.
                groups.SelectedAddressGroupText = ReportScreens.Municipality;
                ScreenWorld.Click(screen, "btnGenerate");

                var water = ReportScreens.Shown(screen).Rows.Cast<DataRow>().Single();
                // A single row must result, and its figures follow from the factor: 3.80 × 1.5 =
                // 5.70 raised volume, 171.76 × 1.5 = 257.64 raised charge, and 257.64 − 171.76 =
                // 85.88 difference.
                Assert.Equal(new object[] { "Энский городской округ", "Холодное водоснабжение", 1L, 3.80m, 1.5m, 5.700000m, 171.76m, 257.64m, 85.88m },
                    new[] { water["group_name"], water["service_name"], water["accounts_count"], water["volume"], water["factor"], water["volume_higher"],
                        water["charge"], water["charge_higher"], water["difference"] });
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Муниципальное образование'" }, dialogs.Texts.Select(text => text.Trim()));
        }
    }
}
