/*
 * Two tests share OpenBills, which opens the bill screen in account-group mode for May 2024 and
 * leaves the rest to the caller. The first reads the account and service datasets from the
 * FastReport preview. The second switches on debt bills and reads the Bill2015 dataset from the
 * report viewer. Each also checks the dialogs of its run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillAndBalanceReports
{
    /// <summary>
    /// The bills (Отчеты › Квитанция) of May 2024 for the sample accounts 1 (ул. Ленина, д. 5, кв. 12) and 2901 (ул. Мира,
    /// д. 17, кв. 7).
    /// </summary>
    public class BillTests
    {
        /// <summary>
        /// Does not generate, so each test can set its own options first.
        /// </summary>
        private static Control OpenBills(ScreenWorld world)
        {
            var screen = ReportScreens.Open(world, "BillView");
            ScreenWorld.Find<RadioButton>(screen, "rbAccountGroup").Checked = true;
            ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 5, 1);
            return screen;
        }

        [Fact]
        public void ABillShowsEachServicesDebtAtTheMonthsStartItsChargesPaymentsAndDebtAtTheEnd()
        {
            DataTable accounts = null, services = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = OpenBills(world);
                // Generating before any account is entered gives the single dialog, Не указаны
                // лицевые счета.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<TextBox>(screen, "textBoxAccountGroup").Text = "010000100001, 010290100001";
                ScreenWorld.Click(screen, "btnGenerate");
                var preview = ScreenWorld.Find<PreviewControl>(screen, "previewControl1");
                // The bill's data comes in two datasets, accounts and services, read by name from
                // the preview.
                accounts = ReportScreens.Shown(preview, "BillAccount");
                services = ReportScreens.Shown(preview, "BillService");
            });
            Assert.Equal(new[] { "Не указаны лицевые счета" }, dialogs.Texts);
            // The services of account 1: their debt at 01.05, charged, paid on 15.05, their debt at 31.05; 2901's cold
            // water recalculated by hand, its advance used up; the accounts', and what they are to pay with the penalty
            // charged.
            Assert.Equal(new[]
            {
                new object[] { 1L, "Водоотведение", 2814.53m, 948.69m, 0m, 513.39m, 3249.83m },
                new object[] { 1L, "Отопление", 16796.60m, 1641.61m, 0m, 0m, 18438.21m },
                new object[] { 1L, "Холодное водоснабжение", 2214.80m, 271.20m, 0m, 122.30m, 2363.70m },
                new object[] { 1L, "Электроснабжение", 2815.20m, 734.40m, 0m, 364.31m, 3185.29m },
                new object[] { 2901L, "Отопление", -2069.46m, 2069.46m, 0m, 0m, 0.00m },
                new object[] { 2901L, "Холодное водоснабжение", -147.65m, 221.48m, -73.83m, 0m, 0.00m }
            }, services.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "bill_accountId", "service_name", "opening_balance", "charge",
                "recalculation", "payment", "closing_balance")));
            // Account 1's charge 948.69 + 1641.61 + 271.20 + 734.40 = 3595.90 and payment 513.39 +
            // 122.30 + 364.31 = 1000.00. So 24641.13 + 3595.90 − 1000.00 = 27237.03, plus the
            // penalty 501.58 makes 27738.61. For 2901: −2217.11 + 2290.94 − 73.83 = 0.00.
            Assert.Equal(new[]
            {
                new object[] { 1L, 24641.13m, 3595.90m, 0m, 1000.00m, 27237.03m, 501.58m, 27738.61m },
                new object[] { 2901L, -2217.11m, 2290.94m, -73.83m, 0m, 0.00m, 0m, 0.00m }
            }, accounts.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "bill_accountId", "opening_balance", "charge", "recalculation",
                "payment", "closing_balance", "penalty", "to_pay")));
        }

        [Fact]
        public void TheDebtBillsAreThoseOfTheDebtorsOfTheAmountAndMonthsGivenBeforeTheMonth()
        {
            DataTable bills = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = OpenBills(world);
                ScreenWorld.Find<TextBox>(screen, "textBoxAccountGroup").Text = "010000100001, 010290100001";
                ScreenWorld.Find<CheckBox>(screen, "cbIncludeQrCode").Checked = false;
                // Debt bills are switched on with the first debt type, an amount of 10000 and 4
                // months.
                ScreenWorld.Find<CheckBox>(screen, "checkBoxPrintDebitBill").Checked = true;
                ScreenWorld.Find<ComboBox>(screen, "comboBoxBillDebitType").SelectedIndex = 0;
                ScreenWorld.Find<NumericEdit>(screen, "numericUpDownAmount").Value = 10000;
                ScreenWorld.Find<NumericEdit>(screen, "numericUpDownDebitMonth").Value = 4;
                ScreenWorld.Click(screen, "btnGenerate");
                bills = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"), "Bill2015");
            });
            Assert.Empty(dialogs.Texts);
            // Account 1 owed 23641.13 of five months at the end of April, 2901 had paid in advance.
            Assert.Equal(new object[] { 1L, 23641.13m, 5 }, ReportScreens.Row(bills.Rows[0], "bill_accountId", "debt", "debt_months"));
            // Only account 1 appears in any row, so 2901 gets no debt bill.
            Assert.Equal(new[] { 1L }, bills.Rows.Cast<DataRow>().Select(row => (long)row["bill_accountId"]).Distinct());
        }
    }
}
