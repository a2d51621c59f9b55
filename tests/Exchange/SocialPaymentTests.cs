/*
 * Writes small SZP payment files and drives the social-payment loading screen. Reading a file
 * links its rows to accounts. An unlinked row is then linked, either to the account the picker
 * proposes or by the automatic link, and saving books the rows as payments. The checks read the
 * register found by the file's name, its type-3 transactions, the stored rows and the verification
 * report. Each test deletes its register and stored rows before the run ends, so it can be
 * repeated.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Загрузка оплаченых соцвыплат (SZP): the social office's payments of a month read into the
    /// database, a row of an unknown number linked to the account its name finds, the rows booked as social payments.
    /// </summary>
    public class SocialPaymentTests
    {
        /// <summary>
        /// OTOPL and GVS are the two payments and VSEGO is their total, as in 450.5 + 0 = 450.5.
        /// </summary>
        internal static readonly string[] Columns = { "LS", "FAM", "IM", "OT", "OTOPL:N", "GVS:N", "VSEGO:N" };

        [Fact]
        public void AFileOfTheMonthIsReadLinkedAndBookedAsSocialPayments()
        {
            using (var files = new ExchangeFiles())
            {
                // The second row's number matches no account, but the name on it is that of
                // account 2's owner.
                string file = files.Dbf("SZP035062024.DBF", Columns,
                    new object[] { "010000100001", "Сидоров", "Пётр", "Иванович", 450.5m, 0m, 450.5m },
                    new object[] { "019999900001", "Кузнецов", "Олег", "Сергеевич", 300m, 0m, 300m });
                var dialogs = ScreenWorld.Run(world =>
                {
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelExchangeSocialPayment");
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnLoadNSocPaymentFile"));

                    // Only the first row is linked on reading.
                    Assert.Equal("Лицевые счета. Всего: 2; Связанно: 1, Несвязанно: 1", ScreenWorld.Find<Label>(screen, "labelRelationCount").Text);
                    var rows = ScreenWorld.Find<ListView>(screen, "lvPPayments");
                    // The screen selects the unlinked row by itself.
                    Assert.True(rows.Items[1].Selected);
                    // For that row the picker already holds account 2, found by the row's name, so
                    // the link needs no choice.
                    Assert.Equal(2L, ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").AccountFullNumber.AccountId);
                    ScreenWorld.Click(screen, "btnBondLchetWithAccount");
                    ScreenWorld.Click(screen, "btnNextError");
                    ScreenWorld.Click(screen, "btnSavePayments");

                    long register = Convert.ToInt64(world.Scalar("SELECT transactionregisterid FROM registers.transaction_registers WHERE note = 'SZP035062024.DBF' AND date = '2024-06-25'"));
                    // Both accounts get type-3 transactions in scope 3 carrying the file's totals:
                    // 450.50 on account 1 and 300.00 on account 2.
                    Assert.Equal("1:3:450.50;2:3:300.00", world.Scalar(
                        "SELECT string_agg(accountid || ':' || scopeid || ':' || s, ';' ORDER BY accountid) FROM (SELECT accountid, scopeid, sum(amount) AS s " +
                        "FROM bank.transactions WHERE transactionregisterid = @p0 AND transactiontypeid = 3 GROUP BY 1, 2) t", register));
                    // The stored rows keep the file's order, and the second one is on account 2.
                    Assert.Equal("1,2", world.Scalar("SELECT string_agg(accountid::text, ',' ORDER BY rowindex) FROM bank.obtain_subsidy_payments WHERE filename = 'SZP035062024.DBF'"));
                    DataTable verification = ((PrometheusView)screen).WorkItem.Services.Get<IBankService>()
                        .OSZNFileVerificationGetData("obtainsubsidypayment_oszn_verification", "SZP035062024.DBF", new DateTime(2024, 6, 1).ToString());
                    // Columns 3, 6, 7 and 8 are the account number, the file's amount, what was
                    // booked and the difference. The second row shows account 2's own number
                    // instead of 019999900001, and both differences are 0.00.
                    Assert.Equal(new[] { "010000100001|450.50|450.50|0.00", "010000200001|300.00|300.00|0.00" },
                        verification.Rows.Cast<DataRow>().Select(row => string.Join("|", row[3], row[6], row[7], row[8])));

                    // Removes what the save wrote, so the same file can be loaded again.
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = @p0", register);
                    world.Scalar("DELETE FROM bank.obtain_subsidy_payments WHERE filename = 'SZP035062024.DBF'");
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
            }
        }

        [Fact]
        public void ARowLinkedAutomaticallyByItsImportedNumberAndNameIsBookedOnItsAccount()
        {
            using (var files = new ExchangeFiles())
            {
                // A single row whose number, 17003, is not an account number.
                string file = files.Dbf("SZP036062024.DBF", Columns, new object[] { "17003", "Кузнецов", "Олег", "Сергеевич", 300m, 0m, 300m });
                // This run's dialogs are not checked.
                ScreenWorld.Run(world =>
                {
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelExchangeSocialPayment");
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnLoadNSocPaymentFile"));
                    ScreenWorld.Click(screen, "btnAutoRelation");
                    // The automatic link puts account 2 into the row's sub-item 5.
                    Assert.Equal("2", ScreenWorld.Find<ListView>(screen, "lvPPayments").Items[0].SubItems[5].Text);
                    ScreenWorld.Click(screen, "btnNextError");
                    ScreenWorld.Click(screen, "btnSavePayments");

                    object register = world.Scalar("SELECT transactionregisterid FROM registers.transaction_registers WHERE note = 'SZP036062024.DBF'");
                    // The one type-3 transaction is 300.00 on account 2, the account the automatic
                    // link chose.
                    Assert.Equal("2:300.00", world.Scalar("SELECT string_agg(accountid || ':' || amount, ';') FROM bank.transactions WHERE transactionregisterid = @p0 AND transactiontypeid = 3", register));
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = @p0", register);
                    world.Scalar("DELETE FROM bank.obtain_subsidy_payments WHERE filename = 'SZP036062024.DBF'");
                });
            }
        }
    }
}
