/*
 * Drives the debtor report screens end to end inside one ScreenWorld run per test and checks the
 * tables they show for the sample town's accounts. Each test opens a screen through OpenDebtors,
 * sets its dates and filters, then hands ReportScreens.OfOurHouses a step that picks a house and a
 * step that clicks generate and reads the shown table, so one call runs the report house by house.
 * Settings stay on a screen between generations, so a later run in the same test sees earlier
 * filters unless they are reset. The dialogs the run returns are checked first, and only then are
 * the captured tables compared with the expected rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillAndBalanceReports
{
    /// <summary>
    /// The debtors' reports (Отчеты › Отчёты по Дебиторской задолженности) and notices (Отчеты › Предупреждения) of the
    /// sample town: accounts 1 and 2 charged 12.2023-05.2024 (940) and paid 10.04, 15.05 and 05.06.2024 (950), account 2
    /// also 1500 against its suit on 10.06.2024 (981), account 2901 charged 12.2023-05.2024 and paid for it all in advance
    /// on 25.12.2023 (970). Each report runs on their houses (ReportScreens.OurHouses), away from other areas' debtors.
    /// </summary>
    public class DebtorReportTests
    {
        /// <summary>
        /// The sample town's address path, selected by OpenDebtors on every screen it opens.
        /// </summary>
        private const string Town = "Компания-пример,Приморский край,г. Энск";

        /// <summary>
        /// Opens the named screen and selects the whole town on its addressPanel1 before returning
        /// it, so a screen generated once, without a per-house pick, still covers the town; every
        /// screen passed in must have a panel of that name.
        /// </summary>
        private static Control OpenDebtors(ScreenWorld world, string screen)
        {
            var shown = ReportScreens.Open(world, screen);
            ScreenWorld.Find<AddressPanel>(shown, "addressPanel1").SelectedText = Town;
            return shown;
        }

        [Fact]
        public void ADebtorsDebtIsWhatThePaymentsLeaveOfItsMonthsChargesOldestFirstAndItsMonthsThoseNotPaidInFull()
        {
            // The tables are filled inside the run delegate and read after it returns; one stays
            // null if the run never reaches its step.
            DataTable accounts = null, longer = null, types = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = OpenDebtors(world, "DebtorView");
                // Together the two dates choose which charges and which payments the debt is made
                // of; the expected debts below follow from exactly these values.
                ScreenWorld.Find<DateTimePicker>(screen, "dtShear").Value = new DateTime(2024, 6, 30);
                ScreenWorld.Find<DateTimePicker>(screen, "dtDatePeriodEnd").Value = new DateTime(2024, 5, 1);
                // With grouping off the report gives one row per account, which the first
                // assertion compares row by row and in order.
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupNothing;
                var preview = ScreenWorld.Find<PreviewControl>(screen, "previewControl1");
                // pick and generate are built once and reused for all three runs, so each run
                // clicks generate afresh and reads the same Balance data set.
                Action<string> pick = house => ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = house;
                Func<DataTable> generate = () => { ScreenWorld.Click(screen, "btnGenerate"); return ReportScreens.Shown(preview, "Balance"); };
                accounts = ReportScreens.OfOurHouses(pick, generate);
                // A five-month minimum keeps only debtors of at least five unpaid months: account
                // 2 has 5 and stays, account 1 has 4 and drops out.
                ScreenWorld.Find<NumericEdit>(screen, "numDebtorMonthMin").Value = 5;
                longer = ReportScreens.OfOurHouses(pick, generate);
                // The minimum goes back to zero before regrouping, so the debtor-type run is not
                // limited by the previous filter.
                ScreenWorld.Find<NumericEdit>(screen, "numDebtorMonthMin").Value = 0;
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedItem = Filters.GroupByDebtorType;
                types = ReportScreens.OfOurHouses(pick, generate);
            });
            // Any dialog closed during the run fails the test before the tables are compared.
            Assert.Empty(dialogs.Closed);
            // The charges of 12.2023-04.2024 (May's is the last charge, left out) less all paid by 30.06: account 1 paid
            // December's 3826.84 and part of January's, 2 part of December's 5084.27; 2901 paid all in advance.
            Assert.Equal(new[]
            {
                new object[] { "010000100001", 21686.84m, 4, new DateTime(2024, 1, 1) },
                new object[] { "010000200001", 21005.27m, 5, new DateTime(2023, 12, 1) }
            }, accounts.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "fullnumber", "debt", "debt_months", "first_debt_month")));
            // Only account 2 passes the minimum, matching its debt_months of 5 in the first table.
            Assert.Equal(new[] { "010000200001" }, longer.Rows.Cast<DataRow>().Select(row => (string)row["fullnumber"]));
            // Grouped by debtor type, the rows carry debittype instead of accounts, and the two
            // kinds are expected in this order.
            Assert.Equal(new[] { "Реструктуризированная задолженность", "Задолженность, переданная коллекторам" },
                types.Rows.Cast<DataRow>().Select(row => (string)row["debittype"]));
        }

        [Fact]
        public void TheDebtsStructureByMonthChargedTheEmployeesDebtsAndTheDebtsOfTheMonthByKind()
        {
            DataTable months = null, employees = null, kinds = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                // This screen takes its cut-off from dtDateReport rather than dtShear, with the
                // same last charge month as the first test.
                var screen = OpenDebtors(world, "DebtorAggView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateReport").Value = new DateTime(2024, 6, 30);
                ScreenWorld.Find<DateTimePicker>(screen, "dtDatePeriodEnd").Value = new DateTime(2024, 5, 1);
                months = ReportScreens.OfOurHouses(house => ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = house, () =>
                {
                    ScreenWorld.Click(screen, "btnGenerate");
                    return ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1"), "Balance");
                });

                // The employees screen is generated once over the whole town chosen by
                // OpenDebtors, not house by house, and its single row is read directly.
                screen = OpenDebtors(world, "DebtorEmployeesView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtShear").Value = new DateTime(2024, 6, 30);
                ScreenWorld.Find<ComboBox>(screen, "cbReportType").SelectedItem = Reports.DebtorEmployees;
                ScreenWorld.Click(screen, "btnGenerate");
                employees = ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1"), "Balance");

                // Opened without OpenDebtors because this screen chooses addresses through
                // accountPicker1, not addressPanel1; it is then run house by house through that
                // picker.
                screen = ReportScreens.Open(world, "DebtorTypeBaseView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                kinds = ReportScreens.OfOurHouses(house => ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = house, () =>
                {
                    ScreenWorld.Click(screen, "btnGenerate");
                    // This screen renders through a ReportViewer, so Shown is called without a
                    // data set name.
                    return ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                });
            });
            Assert.Empty(dialogs.Closed);
            // What is left on 30.06 of each month's charges of accounts 1 and 2 (December's: 1219.55 of account 2's).
            Assert.Equal(new[] { 1219.55m, 10742.92m, 10104.26m, 10449.69m, 10175.69m, 6703.18m }, months.Rows.Cast<DataRow>()
                .GroupBy(row => (DateTime)row["debt_month"]).OrderBy(month => month.Key).Select(month => month.Sum(row => (decimal)row["debt"])));
            // Account 2's tenant works as a fitter: its debt of five months.
            Assert.Equal(new object[] { "Кузнецов Олег Сергеевич", "1017", "010000200001", 21005.27m, 5 },
                ReportScreens.Row(employees.Rows.Cast<DataRow>().Single(), "employee", "clock_number", "fullnumber", "debt", "debt_months"));
            // All rows of the kind report fall under one group name, so Distinct yields a single
            // entry.
            Assert.Equal(new[] { "Энский район" }, kinds.Rows.Cast<DataRow>().Select(row => (string)row["group_name"]).Distinct());
            // Compute returns boxed values whose types must match the expected ones, a long count
            // and decimal sums, or Equal fails; the sums balance, since 46170.41 + 8920.29 −
            // 1000.00 = 54090.70.
            Assert.Equal(new object[] { 3L, 46170.41m, 8920.29m, 1000.00m, 54090.70m }, new[] { "accounts_count", "opening_balance", "charge", "payment",
                "closing_balance" }.Select(column => kinds.Compute("Sum(" + column + ")", null)));
        }

        [Fact]
        public void TheNoticesToDebtorsOfTheAmountAndMonthsGivenTakeTheHeaderSetUpWithTheirDebt()
        {
            DataTable notices = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                // This screen's limits are NumericUpDown controls, unlike the NumericEdit of the
                // debtors screen.
                var screen = OpenDebtors(world, "DeptWarningsView");
                // Account 2, owing 21005.27 over five months, passes both limits; account 1, with
                // four months, fails the month limit and gets no notice.
                ScreenWorld.Find<NumericUpDown>(screen, "numDebtMin").Value = 10000;
                ScreenWorld.Find<NumericUpDown>(screen, "numDebtMonthCountMin").Value = 5;
                // tbTuning holds the header template: each $$…$$ marker is replaced per debtor by
                // the debt, the month count, the last debt month as month.year and the last
                // payment date, as the expected header shows.
                ScreenWorld.Find<TextBox>(screen, "tbTuning").Text = "Долг $$долг$$ руб. за $$месяцев$$ мес. по $$месяц год$$, последняя оплата $$дата$$";
                notices = ReportScreens.OfOurHouses(house => ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = house, () =>
                {
                    ScreenWorld.Click(screen, "btnGenerate");
                    return ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewerWarning"), "DeptWarnings");
                });
            });
            Assert.Empty(dialogs.Closed);
            // The last payment date in the header is account 2's payment against its suit, which
            // comes after its regular payments.
            Assert.Equal(new object[] { "010000200001", "Долг 21005.27 руб. за 5 мес. по 04.2024, последняя оплата 10.06.2024" },
                ReportScreens.Row(notices.Rows.Cast<DataRow>().Single(), "fullnumber", "warning_header"));
        }
    }
}
