/*
 * Opens report screens from the reports list, sets their filters, generates, and reads back the
 * table each screen shows. Each test starts with one generate call whose required filter is
 * missing, and that dialog's text is checked after ScreenWorld.Run returns. The second test skips
 * the screen and calls the presenter's report service directly, comparing its column sums with
 * totals queried from the charges and bank tables. The last test also renders the plan as an image
 * and as a PDF to check the page width.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// Отчеты › Список › Отчет о начислении и оплатам (ChargePaymentView), План сбора денежных средств (FundsObtainPlanView):
    /// the accounts' charges and payments of a month by service, from the sample charges (940) and payments (950), and the
    /// plan of collecting the debts of a route.
    /// </summary>
    public class ChargePaymentTests
    {
        [Fact]
        public void TheChargesAndPaymentsOfAMonthAreShownByAccountAndService()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelChargePaymentView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = false;
                // Generating with no service chosen and "all services" unchecked raises the dialog
                // checked at the end.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = true;
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Mira17;
                ScreenWorld.Click(screen, "btnGenerate");

                var rows = ReportScreens.Shown(screen).Rows.Cast<DataRow>().ToList();
                Assert.Subset(rows.Select(row => (string)row["account_number"]).ToHashSet(), new HashSet<string> { "010000200001" });
                var water = rows.Single(row => (string)row["account_number"] == "010000200001" && (long)row["serviceid"] == 3);
                // Each balance follows from the others: 1706.10 + 343.52 − 0 = 2049.62.
                Assert.Equal(new object[] { 1706.10m, 343.52m, 0m, 2049.62m }, new[] { water["opening_balance"], water["charge"], water["payment"], water["closing_balance"] });
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Услуга'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void TheChargesAndPaymentsOfAMonthAddUpToThoseBookedAndEachBalanceFollowsThem()
        {
            ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelChargePaymentView");
                // Takes the report service from the screen's private presenter, so the report can
                // be called with hand-built filters.
                var service = JuristScreens.Field<ChargePaymentViewPresenter>(screen, "_presenter").GetReportService;
                var filters = new FiltersGroup { Month = new DateTime(2024, 5, 1), Address = ReportScreens.Town, HeatRegion = new HeatRegion(1) };
                var rows = service.GetChargePaymentByHeatRegion(filters).Rows.Cast<DataRow>().ToList();

                // The total of the charge column must match every type 1 charge booked on the
                // month's date.
                Assert.Equal(world.Scalar("SELECT sum(amount) FROM calculations.charges WHERE transactiontypeid = 1 AND date = '2024-05-01'"),
                    rows.Sum(row => (decimal)row["charge"]));
                // Recalculations come from two places: type 2 charges on the month's date, and
                // type 2 bank transactions of scope 1 within the month.
                Assert.Equal(world.Scalar("SELECT sum(amount) FROM (SELECT amount FROM calculations.charges WHERE transactiontypeid = 2 AND date = '2024-05-01'"
                    + " UNION ALL SELECT amount FROM bank.transactions WHERE transactiontypeid = 2 AND scopeid = 1 AND date BETWEEN '2024-05-01' AND '2024-05-31') r"),
                    rows.Sum(row => (decimal)row["recalculation"]));
                // Payments are type 3 bank transactions of scope 1 or 3 within the month.
                Assert.Equal(world.Scalar("SELECT sum(amount) FROM bank.transactions WHERE transactiontypeid = 3 AND scopeid IN (1, 3) AND date BETWEEN '2024-05-01' AND '2024-05-31'"),
                    rows.Sum(row => (decimal)row["payment"]));
                // Each row's closing balance is built from total_charge, not charge.
                Assert.All(rows, row => Assert.Equal((decimal)row["closing_balance"],
                    (decimal)row["opening_balance"] + (decimal)row["total_charge"] - (decimal)row["payment"]));

                filters.ServiceList.Add(new Service(3));
                // Adding service 3 to the filter leaves rows of that service only. Column returns
                // objects, so the expected id is a boxed long.
                Assert.Equal(new object[] { 3L }, ReportScreens.Column(service.GetChargePaymentByHeatRegion(filters), "serviceid").Distinct().ToArray());
            });
        }

        [Fact]
        public void ThePlanOfARouteAsksEachAccountsCreditGrowthAndChargeAndCountsWhatWasPaid()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelFundsObtainPlan");
                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<RadioButton>(screen, "rbAddressGroup").Checked = true;
                var groups = ScreenWorld.Find<AddressGroupPanel>(screen, "addressGroupPanel");
                groups.SelectedAddressGroupText = ReportScreens.Boiler;
                // Generating with the boiler group selected, not a route, raises the dialog
                // checked at the end. The route is then selected and the report generated again.
                ScreenWorld.Click(screen, "btnGenerate");
                groups.SelectedAddressGroupText = ReportScreens.Route;
                ScreenWorld.Click(screen, "btnGenerate");

                var rows = ReportScreens.Shown(screen).Rows.Cast<DataRow>().ToDictionary(row => (string)row["account_number"]);
                Assert.Subset(rows.Keys.ToHashSet(), new HashSet<string> { "010000100001", "010000200001", "010300100001" });
                var honest = rows["010300100001"];
                // An account with no debt plans just its charge of 171.76, and paying all of it
                // gives 100 percent.
                Assert.Equal(new object[] { 0m, 171.76m, 171.76m, 171.76m, 100.00m }, new[] { honest["debt"], honest["charge"], honest["plan"], honest["paid"], honest["plan_percent"] });
                var debtor = rows["010000100001"];
                // A debtor's plan is the debt growth plus the month's charge.
                Assert.Equal((decimal)debtor["debt_growth"] + (decimal)debtor["charge"], debtor["plan"]);
                // Sums the balance of account 1's suits in a range of states, with coalesce giving
                // 0 when there are none. Two ranges are compared with two columns of the plan.
                const string suits = "SELECT coalesce(sum(jurist.suit_balance(suit_id, 1)), 0) FROM jurist.suits WHERE account_id = 1 AND suit_state_id BETWEEN ";
                Assert.Equal(new[] { "Маршрут №1", world.Scalar(suits + "13 AND 17"), world.Scalar(suits + "1 AND 5") },
                    new[] { debtor["address_path"], debtor["suit_enforcement"], debtor["suit_prepared"] });

                // The plan's columns run past a usual page's width (816 px): its page grows to hold the last of them, and so does the PDF's.
                var report = ScreenWorld.Find<ReportViewer>(screen, "reportViewer").LocalReport;
                using (var page = new Bitmap(new MemoryStream(report.Render("Image"))))
                {
                    // Scans columns from the right for the first one with a pixel darker than half
                    // brightness, which gives the x of the rightmost ink.
                    int inked = Enumerable.Range(0, page.Width).Reverse().First(x => Enumerable.Range(0, page.Height).Any(y => page.GetPixel(x, y).GetBrightness() < 0.5f));
                    // The ink must reach past 816 px while staying at least 40 px from the page's
                    // edge.
                    Assert.InRange(inked, 816, page.Width - 40);
                    // At 96 pixels per inch, the image width times 3/4 gives the width in PDF
                    // points. For example, 1100 px gives 825; the height of 792 points is fixed.
                    Assert.Contains("/MediaBox [0 0 " + page.Width * 3 / 4 + " 792]", Encoding.ASCII.GetString(report.Render("PDF")));
                }
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Маршрут обхода'" }, dialogs.Texts.Select(text => text.Trim()));
        }
    }
}
