/*
 * Three tests open balance reports from the report list and check both the values shown and the
 * identities between them. The dialogs from ScreenWorld.Run confirm that the first generate is
 * refused where a filter is missing. Values come from the report viewer's data or from the
 * screen's list views. In the list views the culture's decimal separator is replaced by a dot, so
 * the expected strings hold in any culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillAndBalanceReports
{
    /// <summary>
    /// The reports of accounts' balances (the trial balance, the inquiry on an account's charges and payments, the
    /// charges and payments by month) opened from the report list on the sample charges of 12.2023-05.2024 (940) and
    /// payments (950, 970).
    /// </summary>
    public class BalanceReportTests
    {
        private const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        [Fact]
        public void TheTrialBalanceOfAHouseByServiceShowsTheDebtAtTheStartWhatMovedItAndTheDebtAtTheEnd()
        {
            DataTable shown = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.Open(world, "TrialBalanceView");
                // Generating with an address group selected but none chosen gives the one dialog
                // text; the screen is then switched to a single address.
                ScreenWorld.Find<RadioButton>(screen, "rbAddressGroup").Checked = true;
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Mira17;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupByService;
                ScreenWorld.Click(screen, "btnGenerate");
                shown = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Группа адресов'\r\n" }, dialogs.Texts);
            // Cold water of accounts 2 and 2901: charged 180.80 + 343.52 and 221.48 * 2, recalculated by hand, paid in
            // April.
            DataRow cold = shown.Rows.Cast<DataRow>().Single(row => (string)row["service_name"] == "Холодное водоснабжение");
            // Charge 180.80 + 343.52 + 221.48 × 2 = 967.28. Closing 1382.17 + 967.28 − 73.83 −
            // 226.00 = 2049.62.
            Assert.Equal(new object[] { 2L, 1382.17m, 967.28m, -73.83m, 226.00m, 2049.62m },
                ReportScreens.Row(cold, "accounts_count", "opening_balance", "charge", "recalculation", "total_payment", "closing_balance"));
            // Every row keeps closing = opening + total_charge − total_payment. For cold water,
            // total_charge must therefore be 893.45: the charge 967.28 plus the recalculation
            // −73.83.
            foreach (DataRow row in shown.Rows)
                Assert.Equal((decimal)row["closing_balance"], (decimal)row["opening_balance"] + (decimal)row["total_charge"] - (decimal)row["total_payment"]);
        }
        [Fact]
        public void TheInquiryShowsAnAccountsMonthsEachStartingWithTheDebtTheOneBeforeLeftAndItsDebtStructure()
        {
            ListView statement = null, structure = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.Open(world, "InquiryChargePaymentView");
                // The first generate, with no account chosen, gives the single dialog, whose text
                // contains Лицевой.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 2901;
                // Pending messages are processed so the picker's choice of 2901 takes effect
                // before the second generate.
                Application.DoEvents();
                ScreenWorld.Click(screen, "btnGenerate");
                // Sub-items 3, 7, 11 and 13 hold opening, charged, paid and closing. Each closing
                // is the next month's opening, e.g. −13450.33 + 2980.76 = −10469.57, and May
                // closes at 0.00.
                statement = ScreenWorld.Find<ListView>(screen, "lvReverseStatement");
                // Sub-item 4 gives each month's remaining debt; only December, paid ahead, is
                // negative.
                structure = ScreenWorld.Find<ListView>(screen, "lvDS");
            });
            Assert.Equal(1, dialogs.Closed.Count);
            Assert.Contains("Лицевой", dialogs.Texts.Single());
            // Month, opening balance, total charged, total paid, closing balance of each month and the totals' line.
            Assert.Equal(new[]
            {
                "2023-12 0.00 2817.62 16267.95 -13450.33", "2024-01 -13450.33 2980.76 0.00 -10469.57", "2024-02 -10469.57 2980.76 0.00 -7488.81",
                "2024-03 -7488.81 2980.76 0.00 -4508.05", "2024-04 -4508.05 2290.94 0.00 -2217.11", "2024-05 -2217.11 2217.11 0.00 0.00",
                "  16267.95 16267.95 "
            }, statement.Items.Cast<ListViewItem>().Select(item => string.Join(" ", (item.Text == "" ? "" : DateTime.Parse(item.Text).ToString("yyyy-MM")),
                item.SubItems[3].Text, item.SubItems[7].Text, item.SubItems[11].Text, item.SubItems[13].Text).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")));
            // The debt left of each month as the payments for it leave it (the advance of December is for December).
            Assert.Equal(new[] { "12.2023 -13450.33", "01.2024 2980.76", "02.2024 2980.76", "03.2024 2980.76", "04.2024 2290.94", "05.2024 2217.11", " 0.00" },
                structure.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[4].Text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")));
        }
        [Fact]
        public void TheChargesAndPaymentsOfAFlatByServiceAndMonth()
        {
            DataTable shown = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.Open(world, "ChargePaymentByMonthView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Mira17 + ",кв. 7";
                // The start is typed as a user would: each part of the short date chosen with the right arrow and its
                // digits typed (04 for the day and the month alike, whichever of them the culture puts first).
                var start = ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart");
                foreach (string part in new[] { "04", "04", "2024" })
                {
                    // OnKeyDown and OnKeyPress are protected on Control, so they are reached by
                    // reflection with non-public instance binding.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, new object[] { new KeyEventArgs(Keys.Right) });
                    foreach (char digit in part)
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, new object[] { new KeyPressEventArgs(digit) });
                }
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 31);
                ScreenWorld.Click(screen, "btnGenerate");
                shown = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                Assert.Equal(new DateTime(2024, 4, 4), start.Value);
            });
            Assert.Empty(dialogs.Closed);
            // Heating: −4138.92 + 2069.46 = −2069.46 in April, and zero after May. Cold water in
            // May: −147.65 + 221.48 − 73.83 = 0.00.
            Assert.Equal(new[]
            {
                "Отопление 2024-04 -4138.92 2069.46 0 0 -2069.46", "Отопление 2024-05 -2069.46 2069.46 0 0 0.00",
                "Холодное водоснабжение 2024-04 -369.13 221.48 0 0 -147.65", "Холодное водоснабжение 2024-05 -147.65 221.48 -73.83 0 0.00"
            }, shown.Rows.Cast<DataRow>().Select(row => string.Format(CultureInfo.InvariantCulture, "{0} {1:yyyy-MM} {2} {3} {4} {5} {6}", row["service_name"], row["month"],
                row["opening_balance"], row["charge"], row["recalculation"], row["payment"], row["closing_balance"])));
        }
    }
}
