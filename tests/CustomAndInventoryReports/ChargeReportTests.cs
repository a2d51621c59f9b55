/*
 * Tests the reports of charges, recalculations, agreements, penalties and court duties. They open
 * screens inside ScreenWorld.Run, set their filters, click generate and compare the rows behind
 * the output. Some reports show in a ReportViewer and others in a FastReport PreviewControl, whose
 * rows are read by data source name. Run returns the dialogs a test raised. The penalty test first
 * writes penalties through an SQL function and deletes them afterward. The SZD test saves a DBF
 * file into a temporary folder and removes the folder when done.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.CustomAndInventoryReports
{
    /// <summary>
    /// The reports of charges, recalculations, agreements and penalties: Перерасчеты текущего периода, Отчет по соглашениям
    /// о рассрочке (Отчеты › Список), Квитанция и Предупреждения по Пене (Отчеты), Приложение № 5 SZD (Обмен) and the state
    /// duty of an account's suits (Справка о начислении и оплатах); and the rule of the penalty bill.
    /// </summary>
    public class ChargeReportTests
    {
        /// <summary>
        /// The address filter for one house, built from ReportScreens.Town.
        /// </summary>
        private const string Mira21 = ReportScreens.Town + ",ул. Мира,д. 21";

        /// <summary>
        /// Checks May's recalculations in three views: by the month they belong to, by boiler and
        /// quota, and the months taken back beyond their charge.
        /// </summary>
        [Fact]
        public void TheRecalculationsOfMayByTheMonthsTheyAreForByBoilerQuotaAndRateAndThoseAboveTheCharge()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "labelCurrentYearRecalcMonthDetalization");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = Mira21;
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                // No service is chosen yet, so this first click only raises the dialog checked at
                // the end of the test.
                ScreenWorld.Click(screen, "btnGenerate");

                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = true;
                ScreenWorld.Click(screen, "btnGenerate");
                // March's heating taken back is shown no larger than what March was charged.
                Assert.Equal(new[] { new object[] { "Отопление", 0m, -950.00m, -1900.00m, 0m, -2850.00m },
                        new object[] { "Холодное водоснабжение", 0m, 0m, 0m, 150.00m, 150.00m } },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")), "service_name", "m01", "m02", "m03", "m04", "year_amount"));

                // Group index 5 moves the output to the FastReport preview. Here heating is not
                // capped: -950 for February plus -2500 for March gives -3450, where the by-month
                // view shows -2850.
                ScreenWorld.Find<ComboBox>(screen, "cbGroupType").SelectedIndex = 5;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Equal(new[] { new object[] { "Котельная №1", "Отопление", "Не указан", -3450.00m }, new object[] { "Котельная №1", "Холодное водоснабжение", "Не указан", 150.00m } },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1").Report, "Balance"), "boiler", "service_name", "quota_type", "amount"));

                ScreenWorld.Find<ComboBox>(screen, "cbReportType").SelectedIndex = 1;
                // Report type 1 lists the months whose recalculation exceeds their charge. March
                // was charged 1900 and had 2500 taken back, which is 600 beyond the charge.
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Equal(new object[] { new DateTime(2024, 3, 1), 1900.00m, -2500.00m, "3102" },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")), "target_month", "charge", "recalculation", "registers").Single());
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Услуга'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        /// <summary>
        /// Checks the plan, payments and shortfall of the agreements, then the lists of agreements
        /// to dissolve under a given limit.
        /// </summary>
        [Fact]
        public void TheAgreementsOfMayPaidByPlanOverdueAndToBeDissolved()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "lblDebitContractPaymentView");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                var type = ScreenWorld.Find<ComboBox>(screen, "cbReportType");
                var viewer = ScreenWorld.Find<ReportViewer>(screen, "reportViewer");

                type.SelectedIndex = 0;
                ScreenWorld.Click(screen, "btnGenerate");
                // Р-17 is paid in part and still running. Р-31 paid nothing and has a shortfall of
                // 4000, so it is overdue.
                Assert.Equal(new[] { new object[] { "Р-17", 1200m, 1000.00m, 0m, "Исполняется" }, new object[] { "Р-31", 1000m, 0m, 4000m, "Просрочено" } },
                    ReportScreens.Rows(ReportScreens.Shown(viewer), "number", "plan_month", "paid_month", "shortfall", "state"));

                // Report type 4 with a limit of 1500 lists only Р-31, the agreement with a
                // shortfall.
                type.SelectedIndex = 4;
                ScreenWorld.Find<NumericEdit>(screen, "nudDebitcontractDissolutionLimitation").Value = 1500;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Equal(new[] { "Р-31" }, ReportScreens.Shown(viewer).Rows.Cast<DataRow>().Select(row => (string)row["number"]));

                // Report type 3 with a limit of 4000 returns no agreements.
                type.SelectedIndex = 3;
                ScreenWorld.Find<NumericEdit>(screen, "nudDebitcontractDissolutionLimitation").Value = 4000;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Empty(ReportScreens.Shown(viewer).Rows);
            });
        }

        /// <summary>
        /// Checks each month's penalty on the bills of May and the filter on the closing penalty
        /// balance.
        /// </summary>
        [Fact]
        public void ThePenaltyBillsOfMayShowEachMonthsPenaltyAndLeaveOutThoseBelowTheBalanceGiven()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "FineView");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                DataTable bills = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                Assert.Equal(new object[] { 2L, new DateTime(2023, 12, 1), 193.98m, 428.34m, "01000020000105240000042834" },
                    ReportScreens.Rows(bills, "accountid", "debt_month", "month_penalty", "penalty_closing", "panalty_code128")[4]);
                // The second barcode column must be filled on the bill.
                Assert.NotEqual("", bills.Rows[0]["panalty_code128B"]);

                // Account 2 closes at 428.34, which is below 450, so only account 1 is left.
                ScreenWorld.Find<NumericEdit>(screen, "nudPenaltyClosingBalance").Value = 450;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Equal(new[] { 1L }, ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")).Rows.Cast<DataRow>().Select(row => (long)row["accountid"]).Distinct());
            });
        }

        /// <summary>
        /// A debt's penalty accrues from the 31st day after its due date (the 10th of the next month, or the working day
        /// after it) on what is left of it, at 1/300 of the refinancing rate a day up to the 90th day and 1/130 from the
        /// 91st; what the recalculations of a month take back beyond its charge pays the oldest months first. The bill of
        /// a month shows each month's penalty up to the month's end.
        /// </summary>
        [Fact]
        public void APenaltyBillShowsThePenaltyOfEachMonthOfDebtUpToItsEnd()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "FineView");
                // Computes the penalties of account 3102 for January to May 2024 into the penalty
                // tables; the finally block deletes them again.
                world.Scalar("SELECT penalty.calculate(3102, 1, '2024-01-01', '2024-05-31', true)");
                try
                {
                    ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = Mira21;
                    ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                    ScreenWorld.Click(screen, "btnGenerate");
                    // Each month's penalty is the sum of the per-calendar-month amounts. January's
                    // debt runs from 14.03: 18 days in March plus 30 in April plus 31 in May is 79
                    // days. February's debt runs from 11.04: 20 days plus 31 days is 51.
                    DataTable bill = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                    // January's 2200, due on Monday 12.02, less the 300 that March's recalculation takes back beyond March's
                    // charge: from 14.03 to 12.05 (the 90th day) 1900 × 16 % / 300 a day, from 13.05 1900 × 16 % / 130 a day.
                    // February's 1250 (2200 less its recalculation): from 11.04 at 1/300.
                    Assert.Equal(new[] { new object[] { new DateTime(2024, 1, 1), new DateTime(2024, 2, 12), 79, 18.24m + 30.40m + 12.16m + 44.43m },
                            new object[] { new DateTime(2024, 2, 1), new DateTime(2024, 3, 11), 51, 13.33m + 20.67m } },
                        ReportScreens.Rows(bill, "debt_month", "due_date", "penalty_days", "month_penalty"));
                    // The opening balance is the penalty through April: 18.24 + 30.40 + 13.33 =
                    // 61.97. May adds 12.16 + 44.43 + 20.67 = 77.26, and the sum is 139.23.
                    Assert.Equal(new object[] { 61.97m, 77.26m, 139.23m }, ReportScreens.Rows(bill, "penalty_opening", "penalty_charged", "penalty_closing")[0]);
                }
                finally
                {
                    // Removes the penalties made above so that other tests of this account see
                    // none.
                    world.Scalar("DELETE FROM penalty.overdue_debts WHERE accountid = 3102");
                }
            });
        }

        [Fact]
        public void TheRecipientsOfSocialPaymentsInDebtOfAprilAreListedWithTheirAgreements()
        {
            ScreenWorld.Run(world =>
            {
                // This report opens from the exchange screen rather than from the report list.
                Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelSocialRecipientWith3YearDebt");
                JuristScreens.Wait();
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = ReportScreens.Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 4, 1);
                // Only debts of at least 1000 are meant to be listed, so both sample accounts
                // qualify.
                ScreenWorld.Find<NumericEdit>(screen, "numSumDebt").Value = 1000;
                ScreenWorld.Click(screen, "btnGenerate");
                // contractexists shows whether the debtor has an agreement: 1 for the first
                // account and 0 for the second.
                Assert.Equal(new[] { new object[] { "010000100001", "Сидоров", 16796.60m, 1 }, new object[] { "010000200001", "Кузнецов", 20986.79m, 0 } },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")), "accountfullnumber", "surname", "debtorbalance", "contractexists"));

                // A new folder for each run keeps the DBF file from meeting one left by an earlier
                // run.
                string folder = Path.Combine(Path.GetTempPath(), "db31-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    ScreenWorld.Find<TextBox>(screen, "tbFileName").Text = folder;
                    // SaveToDbf is private, so it is called by reflection and writes into the
                    // folder given in tbFileName.
                    screen.GetType().GetMethod("SaveToDbf", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                    // The file name carries the report month, April 2024, as 042024.
                    DataTable file = DBFile.Load(Path.Combine(folder, "SZD25_042024.DBF"));
                    // The DBF numbers are converted to decimal so they compare with the report's
                    // values whatever type the reader returns.
                    Assert.Equal(new[] { new object[] { "010000100001", "Сидоров", "12", 16796.60m, 1m },
                            new object[] { "010000200001", "Кузнецов", "3", 20986.79m, 0m } },
                        file.Rows.Cast<DataRow>().Select(row => new[] { row["NOMERLS"], row["FAMILIYA"], row["KVARTIRA"], Convert.ToDecimal(row["SUMDOLG"]),
                            Convert.ToDecimal(row["SOGLASHENIE"]) }).ToArray());
                }
                finally
                {
                    // The folder is deleted with its contents even when an assert fails.
                    Directory.Delete(folder, true);
                }
            });
        }

        /// <summary>
        /// Checks each suit's duty, what was paid and what is left, on account 2.
        /// </summary>
        [Fact]
        public void TheStateDutyOfAnAccountsSuitsWithWhatWasPaidOfIt()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "labelInquiryChargePayment");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 2;
                JuristScreens.Wait();
                var tabs = ScreenWorld.Find<TabControl>(screen, "tabControl");
                // The duty tab loads its report when it is selected, so the test waits again
                // before reading it.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Name == "tpDutyInfo");
                JuristScreens.Wait();
                // balance = costs - paid: 624 - 0 = 624, 400 - 400 = 0, and 400 - 0 = 400.
                Assert.Equal(new[] { new object[] { "2-2210/2023", 624.00m, 0.00m, 624.00m }, new object[] { "2-3301/2024", 400.00m, 400.00m, 0.00m },
                        new object[] { "2-3303/2024", 400.00m, 0m, 400.00m } },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "frvDutyInfo").Report, "tabReport"), "suit_number", "costs", "paid", "balance"));
            });
        }
    }
}
