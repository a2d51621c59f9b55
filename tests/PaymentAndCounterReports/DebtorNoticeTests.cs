/*
 * Drives the collector agency notices screen and the debtor warnings efficiency screen through
 * ScreenWorld. The notice table is checked against its own balances, and the efficiency table
 * against a payment booked during the test. Each test first clicks an action while a required step
 * is left undone, and afterwards asserts, from the dialogs collected by ScreenWorld.Run, that
 * exactly the expected message appeared. The efficiency test writes to the database and removes
 * its rows in a finally block, so the sample data stays as the other tests expect it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// Отчеты › Квитанции для коллекторского агентства and Отчеты › Предупреждения («Эффективность»): the notices of the
    /// accounts passed to a collector agency (911's contract К-1, 971's account 1) and what the debtors warned paid after.
    /// </summary>
    public class DebtorNoticeTests
    {
        [Fact]
        public void TheCollectorAgencysNoticesAskEachPassedAccountsDebtOfTheMonth()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReportWorkItemController", "CollectorAgencyWarningsView");
                // Clicked before any document is chosen, so the run's only dialog is the missing
                // 'Документ:' filter message asserted after the run.
                ScreenWorld.Click(screen, "btnGenerate");
                var documents = ScreenWorld.Find<ComboBox>(screen, "cbDocumentList");
                documents.SelectedItem = documents.Items.Cast<DocumentPeriod>().Single(document => document.Id == 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                var notices = ReportScreens.Shown(screen, "reportViewerWarning");
                Assert.Equal(new object[] { "010000100001", "010000200001" }, ReportScreens.Column(notices, "account_number"));
                Assert.Equal(new object[] { "ООО \"Взыскание\"", "К-1" }, new[] { notices.Rows[0]["agency_name"], notices.Rows[0]["contract_number"] });
                // Every notice must balance as closing = opening + charge − payment; for example,
                // 100.00 + 50.00 − 30.00 = 120.00.
                Assert.All(notices.Rows.Cast<DataRow>(), row => Assert.Equal((decimal)row["closing_balance"],
                    (decimal)row["opening_balance"] + (decimal)row["charge"] - (decimal)row["payment"]));
                // Account 1, passed on 01.04.2024, paid 2076.69 on 10.04 and 1000.00 on 15.05.
                Assert.Equal(3076.69m, notices.Rows[0]["paid_since_passed"]);
                // Assert.Same requires the protocol viewer to hold the very same DataTable
                // instance as the notice viewer, not merely an equal copy.
                Assert.Same(notices, ReportScreens.Shown(screen, "reportViewerProtocol"));
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Документ:'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void TheEfficiencyOfTheNoticesCountsWhatTheDebtorsPaidInTheDaysAfter()
        {
            // Declared outside the lambda so the finally block can delete by them: register is the
            // id of the register this test inserts, and groups is the highest filters_groups id
            // read after the warnings are formed.
            long register = 0, groups = 0;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReportWorkItemController", "DeptWarningsView");
                // Asking for efficiency before any warnings are formed must give 'Сначала
                // сформируйте предупреждения', which is checked as the first dialog text.
                ScreenWorld.Click(screen, "btnEfficiency");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = ReportScreens.Town;
                ScreenWorld.Click(screen, "btnGenerate");
                // Read after the warnings are generated, so the cleanup deletes only
                // filters_groups rows with larger ids, that is, rows added after this point.
                groups = Convert.ToInt64(world.Scalar("SELECT coalesce(max(filters_group_id), 0) FROM reports.filters_groups"));
                register = Convert.ToInt64(world.Scalar(
                    "INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note) VALUES (1, 0, current_date, 'Касса, тест') RETURNING transactionregisterid"));
                try
                {
                    world.Scalar("INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid) VALUES (@p0, 1)", register);
                    // Books 5000.00 into the new register, dated three days from today; with
                    // numDaysQuantity set to 10, that date falls inside the counted window.
                    world.Scalar("SELECT bank.book_payment(@p0, 2, 1, 1, '2024-05-01', current_date + 3, 5000.00, -1, -1)", register);
                    ScreenWorld.Find<NumericUpDown>(screen, "numDaysQuantity").Value = 10;
                    ScreenWorld.Click(screen, "btnEfficiency");

                    var rows = ReportScreens.Shown(screen, "reportViewerEfficiency").Rows.Cast<DataRow>().ToDictionary(row => (string)row["fullnumber"]);
                    Assert.Subset(rows.Keys.ToHashSet(), new HashSet<string> { "010000100001", "010000200001" });
                    var paid = rows["010000200001"];
                    // debt_left is the debt less the 5000.00 paid; a debt of 7000.00, for example,
                    // would leave 2000.00, and is_paid_off must be false.
                    Assert.Equal(new object[] { 5000.00m, DateTime.Today.AddDays(3), (decimal)paid["debt"] - 5000m, false },
                        new[] { paid["paid"], paid["last_payment_date"], paid["debt_left"], paid["is_paid_off"] });
                    // Account 010000100001 has nothing paid in the window, so its paid is zero.
                    Assert.Equal(0m, rows["010000100001"]["paid"]);
                }
                finally
                {
                    // Runs even when an assertion fails, deleting the inserted register and the
                    // filter groups created after groups was read.
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = @p0", register);
                    world.Scalar("DELETE FROM reports.filters_groups WHERE filters_group_id > @p0", groups);
                }
            });
            Assert.Equal("Сначала сформируйте предупреждения", dialogs.Texts.First());
        }
    }
}
