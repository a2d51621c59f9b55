/*
 * Checks three payment reports opened from the report list: payments grouped by register for an
 * address group, a summary of each service's payments beside the charges they pay, and the level
 * of collection together with the honest payers. Each test sets the screen's controls, generates
 * once with a filter missing or wrong, corrects it and generates again. It then compares the shown
 * rows with sums the test queries itself from bank.transactions or reports.moves. The single
 * message from the bad first click is asserted from the collected dialogs after the run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// Отчеты › Список › Отчет об оплатах, Сводный отчет по оплатам, Отчёты об уровне сборов платежей: the payments of the
    /// sample registers (950, 970, 971) by register, by service beside the charges they pay, the level of collection and
    /// the honest payers.
    /// </summary>
    public class PaymentTests
    {
        [Fact]
        public void ThePaymentsOfTheBoilerHousesAccountsAreShownByRegister()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelPayment");
                ReportScreens.Pick(screen, "cbGroupType", "по реестрам");
                ScreenWorld.Find<RadioButton>(screen, "rbAddressGroup").Checked = true;
                // No address group is chosen yet, so this click yields only the missing 'Группа
                // адресов' dialog.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<AddressGroupPanel>(screen, "addressGroupPanel1").SelectedAddressGroupText = ReportScreens.Boiler;
                ScreenWorld.Find<DateTimePicker>(screen, "dtDataStart").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtDataEnd").Value = new DateTime(2024, 6, 30);
                ScreenWorld.Click(screen, "btnGenerate");

                var rows = ReportScreens.Shown(screen);
                // The report's notes are the superset here, so the three listed notes must appear
                // among them, while other registers may appear too.
                Assert.Subset(ReportScreens.Column(rows, "register_note").Cast<string>().ToHashSet(), new HashSet<string> { "Сбербанк, оплаты за март", "Касса, май", "Сбербанк, оплаты за май" });
                Assert.Equal(new object[] { 2L, 2L }, new[] { rows.Rows[0]["receipts_count"], rows.Rows[0]["accounts_count"] });
                // The amounts over all rows must add up to April–June transactions of type 3 for
                // the accounts that the ReportScreens.LinkedTo fragment, appended after AND, ties
                // to ReportScreens.Boiler passed as @p0.
                Assert.Equal(world.Scalar("SELECT sum(t.amount) FROM bank.transactions t JOIN public.accounts a ON a.accountid = t.accountid"
                    + " WHERE t.transactiontypeid = 3 AND t.date BETWEEN '2024-04-01' AND '2024-06-30' AND" + ReportScreens.LinkedTo, ReportScreens.Boiler),
                    rows.Rows.Cast<DataRow>().Sum(row => (decimal)row["amount"]));
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Группа адресов'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void TheSummaryShowsEachServicesPaymentsBesideTheChargeTheyPay()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelPaymentAgg");
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 31);
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = false;
                // With every service unchecked and none picked, generating raises the 'Услуга'
                // filter dialog; rechecking all services lets the second click build the report.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = true;
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker").SelectedText = ReportScreens.Mira17;
                ScreenWorld.Click(screen, "btnGenerate");

                // The shown report is the summary one, which is recognised by its file name.
                Assert.StartsWith("Сводный", ScreenWorld.Find<PreviewControl>(screen, "previewControl1").Report.FileName);
                // The preview holds only the rendered report, so the rows are fetched again as a
                // DataTable through the screen's private presenter and filters group.
                var presenter = JuristScreens.Field<PaymentAggViewPresenter>(screen, "_presenter");
                var rows = presenter.GetReportService.GetPaymentAgg(JuristScreens.Field<FiltersGroup>(screen, "_filtersGroup"));
                var water = rows.Rows.Cast<DataRow>().Single(row => (long)row["serviceid"] == 3);
                // Cold water of April at Мира 17, and what was paid for it in May.
                var charged = (decimal)world.Scalar("SELECT coalesce(sum(v.amount), 0) FROM reports.moves v JOIN public.accounts a ON a.accountid = v.accountid WHERE v.serviceid = 3"
                    + " AND v.kind IN ('charge', 'recalculation') AND v.date BETWEEN '2024-04-01' AND '2024-04-30' AND a.addressobjectid LIKE @p0 || ',%'", ReportScreens.Mira17);
                // LIKE @p0 || ',%' matches accounts whose address id starts with the picked
                // house's id followed by a comma, and coalesce turns an empty sum into 0 so the
                // decimal cast holds.
                var paid = (decimal)world.Scalar("SELECT coalesce(sum(t.amount), 0) FROM bank.transactions t JOIN public.accounts a ON a.accountid = t.accountid WHERE t.serviceid = 3"
                    + " AND t.transactiontypeid = 3 AND t.scopeid = 1 AND t.date BETWEEN '2024-05-01' AND '2024-05-31' AND a.addressobjectid LIKE @p0 || ',%'", ReportScreens.Mira17);
                // level_current is the paid share as a percentage rounded to two places; for
                // example, 150.00 paid of 200.00 charged gives 75.00.
                Assert.Equal(new object[] { charged, paid, Math.Round(100 * paid / charged, 2) }, new[] { water["charge_current"], water["payment_current"], water["level_current"] });
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Услуга'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void TheLevelOfCollectionComparesTwoPeriodsAndTheHonestPayersPaidEachMonthInFull()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelPaymentAccumulationView");
                ReportScreens.Pick(screen, "cbGroupType", "по группам адресов");
                ScreenWorld.Find<AddressGroupPanel>(screen, "addressGroupPanel1").SelectedAddressGroupText = ReportScreens.Route;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart1").Value = new DateTime(2024, 1, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd1").Value = new DateTime(2024, 2, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart2").Value = new DateTime(2024, 4, 1);
                // The second period's end lies before its start, which must raise the wrong period
                // dialog; the end is then moved to May and the report generated.
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd2").Value = new DateTime(2024, 3, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd2").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                var route = ReportScreens.Shown(screen).Rows.Cast<DataRow>().Single();
                Assert.Equal("Маршрут №1", route["group_name"]);
                const string onRoute = " JOIN public.accounts a ON a.accountid = v.accountid WHERE" + ReportScreens.LinkedTo;
                // Period one runs January to February, so charges are summed from 1 January to 29
                // February, the end month counted whole.
                Assert.Equal(world.Scalar("SELECT sum(v.amount) FROM reports.moves v" + onRoute + " AND v.kind IN ('charge', 'recalculation') AND v.date BETWEEN '2024-01-01' AND '2024-02-29'",
                    ReportScreens.Route), route["charge1"]);
                // Payments are taken one month later than the charges, February to March, and the
                // moves' sum is negated to compare with payment1.
                Assert.Equal(world.Scalar("SELECT -sum(v.amount) FROM reports.moves v" + onRoute + " AND v.kind IN ('payment', 'subsidy_payment', 'social_payment')"
                    + " AND v.date BETWEEN '2024-02-01' AND '2024-03-31'", ReportScreens.Route), route["payment1"]);

                // The same screen then lists honest payers for a single picked address, with
                // dtPeriodEnd1 moved to April and nudMonthCount set to 4 months.
                ReportScreens.Pick(screen, "cbReportType", "Добросовестные плательщики");
                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Sadovaya3;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd1").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<NumericEdit>(screen, "nudMonthCount").Value = 4;
                ScreenWorld.Click(screen, "btnGenerate");
                // Only account 010300100001 is expected to qualify.
                Assert.Equal(new object[] { "010300100001" }, ReportScreens.Column(ReportScreens.Shown(screen), "account_number"));
            });
            Assert.Equal(new[] { "Неправильно выбран период, начало периода должно быть меньше окончания периода" }, dialogs.Texts.Select(text => text.Trim()));
        }
    }
}
