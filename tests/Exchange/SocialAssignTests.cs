/*
 * Builds a three-row SZN file for one month and drives the social-charge loading screen end to
 * end. It gives the file's new payment direction a kind, reads the file, links its one unknown
 * account by hand after a refused save, and saves. It then checks the booked register, its
 * transactions, the stored rows and the verification report against the file's amounts. The
 * screen's selected row and its account picker are shared state, so each link acts on whichever
 * row the screen last selected. Everything written to the database is deleted inside the run, so
 * the test can be repeated.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Загрузка назначенных соцвыплат (SZN): the social office's file of a month read into the
    /// database, its new direction given a kind, a row of an unknown account linked by hand, the rows booked as social
    /// charges of the month.
    /// </summary>
    public class SocialAssignTests
    {
        /// <summary>
        /// Column names of the file, in the order in which Row returns its values. Any code that
        /// uses this list must keep the two in step.
        /// </summary>
        internal static readonly string[] Columns =
        {
            "LS", "FAM", "IM", "OT", "NASP", "UL", "DOM", "KORP", "KW", "PL:N", "PROP:N", "M1:N", "M2:N", "T1:N", "T2:N", "TTVS1:N", "TTVS2:N",
            "NTVS1:N", "NTVS2:N", "NVS1:N", "NVS2:N", "LBK1:N", "LBK2:N", "LBVS1:N", "LBVS2:N", "REZH1:N", "REZH2:N", "RDOD1:N", "RDOD2:N",
            "RAGTIG1:N", "RAGTIG2:N", "ITOGO:N", "TIPSPD"
        };

        /// <summary>
        /// A row of an SZN file: heating of the month and its recalculation, hot water of the month.
        /// </summary>
        internal static object[] Row(string ls, string fio, string street, string house, string flat, decimal heating, decimal heatingRecalculation, decimal hotWater, string direction)
        {
            // The full name needs at least three space-separated parts, or names[2] throws.
            // "Сидоров Пётр Иванович" gives FAM Сидоров, IM Пётр and OT Иванович, and any further
            // parts are dropped.
            string[] names = fio.Split(' ');
            // Heating goes under LBVS1, hot water under LBVS2 and the recalculation under REZH2,
            // and ITOGO is their sum. For the first row that is 500.5 + 0 - 50 = 450.5, the amount
            // later booked on account 1. Every other figure is the same in each row.
            return new object[] { ls, names[0], names[1], names[2], "г. Энск", street, house, "", flat, 54.1m, 3m, 0.02m, 0.5m, 2850.5m, 187.3m, 0.05m, 0.06m,
                1.1m, 1.2m, 1.3m, 1.4m, 1.5m, 1.6m, heating, hotWater, 0.5m, heatingRecalculation, 0m, 0.5m, 0.5m, 0.5m, heating + hotWater + heatingRecalculation, direction };
        }

        [Fact]
        public void AFileOfTheMonthIsReadLinkedAndBookedAsSocialCharges()
        {
            using (var files = new ExchangeFiles())
            {
                // The first and third rows name existing accounts. 777000 matches none, and its
                // direction Выплата почтой is one the database does not hold yet.
                string file = files.Dbf("SZN035062024.DBF", Columns,
                    Row("010000100001", "Сидоров Пётр Иванович", "ул. Ленина", "5", "12", 500.5m, -50m, 0m, "Энский филиал"),
                    Row("777000", "Неизвестный Иван Иванович", "ул. Ленина", "5", "1", 300m, 0m, 0m, "Выплата почтой"),
                    Row("010000200001", "Кузнецов Олег Сергеевич", "ул. Мира", "17", "3", 400m, 0m, 0m, "Энский филиал"));
                var dialogs = ScreenWorld.Run(world =>
                {
                    // Opens the exchange view, then reaches the social-assign screen through its
                    // label.
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelExchangeSocialAssign");
                    // The click opens a file dialog, which Choose answers with the path of the
                    // file just written.
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnOperateSocPaymentWay"));

                    // The file's new direction is given its kind on the settings' page; then the file is read.
                    var ways = ScreenWorld.Find<ListView>(screen, "lvSocPaymentWays");
                    // Each direction is listed once, in order of first appearance, so Энский
                    // филиал shows once although two rows carry it.
                    Assert.Equal(new[] { "Энский филиал", "Выплата почтой" }, ways.Items.Cast<ListViewItem>().Select(item => item.Text));
                    ways.Items[1].Selected = true;
                    var kinds = ScreenWorld.Find<ComboBox>(screen, "cbPaymentWays");
                    // Single throws unless exactly one kind has this name.
                    kinds.SelectedItem = kinds.Items.Cast<SocialPaymentWayType>().Single(kind => kind.Name == "Выплата получателю");
                    ScreenWorld.Click(screen, "btnLinkWay");
                    // The informer reports this only once every listed direction has a kind, and
                    // the file is read after that.
                    Assert.Equal("Все направления переводов определены", ScreenWorld.Find<Label>(screen, "labelInformerSetting").Text);
                    ScreenWorld.Click(screen, "btnSubsidyChargeCalculate");

                    // Two of the three rows are linked to open accounts, and only 777000 stays
                    // unlinked.
                    Assert.Equal("Лицевые счета. Всего: 3; Связанно с открытыми: 2, Связанных с закрытыми: 0, Несвязанно: 1",
                        ScreenWorld.Find<Label>(screen, "labelRelationCount").Text);
                    var rows = ScreenWorld.Find<ListView>(screen, "lvLoadedNSocPayment");
                    // The screen selects the first unlinked row by itself, so the picker's link
                    // goes to the 777000 row.
                    Assert.True(rows.Items[1].Selected);
                    var picker = ScreenWorld.Find<AccountPicker>(screen, "accountPicker1");
                    picker.SetByAccountId = 2503;
                    ScreenWorld.Click(screen, "btnBondLchetWithAccount");

                    // Account 2503 has no heating: the save is refused and the row is shown again for another link.
                    ScreenWorld.Click(screen, "btnSavePayments");
                    // The refusal names the loaded number, the linked account and the missing
                    // service, and the save stops there.
                    Assert.Contains("загруженный лс 777000, связанный короткий лс 2503, услуга отопление", world.Dialogs.Texts.Last());
                    Assert.True(rows.Items[1].Selected);
                    // Account 2 has heating, so this link and the save that follows go through.
                    picker.SetByAccountId = 2;
                    ScreenWorld.Click(screen, "btnBondLchetWithAccount");
                    ScreenWorld.Click(screen, "btnSavePayments");

                    // The register is found by the file's name in its note and by its date.
                    long register = Convert.ToInt64(world.Scalar("SELECT transactionregisterid FROM registers.transaction_registers WHERE note = 'SZN035062024.DBF' AND date = '2024-06-25'"));
                    // Type-7 transactions are summed by account and service. Account 1 gets 500.50
                    // - 50 = 450.50. Account 2 gets 700.00: 300 from the linked 777000 row plus
                    // 400 from its own row. All of it is on service 1.
                    Assert.Equal("1:1:450.50;2:1:700.00", world.Scalar(
                        "SELECT string_agg(accountid || ':' || serviceid || ':' || s, ';' ORDER BY accountid) FROM (SELECT accountid, serviceid, sum(amount) AS s " +
                        "FROM bank.transactions WHERE transactionregisterid = @p0 AND transactiontypeid = 7 GROUP BY 1, 2) t", register));
                    // Two of account 1's transactions carry social payment way 2801. Its row has
                    // two nonzero amounts: heating 500.5 and recalculation -50.
                    Assert.Equal(2L, world.Scalar("SELECT count(*) FROM bank.transactions WHERE transactionregisterid = @p0 AND social_payment_way_id = 2801 AND accountid = 1", register));
                    // The stored rows keep the file's order, with the 777000 row now on account 2.
                    Assert.Equal("1,2,2", world.Scalar("SELECT string_agg(accountid::text, ',' ORDER BY rowindex) FROM bank.obtain_subsidy_charges WHERE filename = 'SZN035062024.DBF'"));

                    // The verification of the file booked: each row's heating against what its account got (on its first row).
                    DataTable verification = ((PrometheusView)screen).WorkItem.Services.Get<IBankService>()
                        .OSZNFileVerificationGetData("obtainsubsidycharge_oszn_verification", "SZN035062024.DBF", new DateTime(2024, 6, 1).ToString());
                    // Columns 0, 4, 5, 6 and 9 are the row index, the account number, the file's
                    // heating, what the account got and their difference. Account 2's 700 is shown
                    // on its first row, so row 2 shows 300 - 700 = -400 and row 3 shows 400 - 0 =
                    // 400. Row 2 carries the account's own number, not 777000.
                    Assert.Equal(new[] { "1|010000100001|450.50|450.50|0.00", "2|010000200001|300.00|700.00|-400.00", "3|010000200001|400.00|0|400.00" },
                        verification.Rows.Cast<DataRow>().Select(row => string.Join("|", row[0], row[4], row[5], row[6], row[9])));

                    // Removes the register, the loaded rows and the direction added by the link,
                    // so a rerun meets the same unknown direction.
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = @p0", register);
                    world.Scalar("DELETE FROM bank.obtain_subsidy_charges WHERE filename = 'SZN035062024.DBF'");
                    world.Scalar("DELETE FROM public.social_payment_ways WHERE name = 'Выплата почтой'");
                });
                // The refused first save shows a dialog, yet that dialog must not be an error.
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                Assert.Contains("Сохранение завершено успешно.", dialogs.Closed);
            }
        }
    }
}
