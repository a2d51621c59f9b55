/*
 * Checks the teachers' exchange screen month by month. April's stored links are loaded from the
 * database. Then May's file is imported and its rows are shown with the accounts they are linked
 * to. An unlinked row is linked by hand, where a link to an account another row already holds is
 * refused. The screen then writes a DBF exchange file and a CSV protocol through file dialogs, and
 * both are read back after the run to check the account numbers, charges, payments and debts in
 * them. May's links are deleted before the run ends.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Обмен с ОСЗН, педагоги: the social office's file of teachers of a month read, its rows
    /// linked to the accounts they stand for (a row of an unknown account by hand), and the exchange file and its
    /// protocol written.
    /// </summary>
    public class TeacherExchangeTests
    {
        /// <summary>
        /// Each row carries two service pairs: USLUGA1 with SVT1, and USLUGA2 with SVT2.
        /// </summary>
        private static readonly string[] Columns = { "LCHET", "FAMIL", "IMJA", "OTCH", "DROG", "NASP", "YLIC", "DOM", "KORP", "KW", "USLUGA1", "SVT1:N", "USLUGA2", "SVT2:N" };

        private static string[] Accounts(Control screen)
        {
            // Gives each list row as its number and the text of sub-item 11, the linked account
            // id, which is empty when the row is unlinked, as in "Т-0003:".
            return ScreenWorld.Find<ListView>(screen, "lvTeachers").Items.Cast<ListViewItem>().Select(item => item.Text + ":" + item.SubItems[11].Text).ToArray();
        }

        [Fact]
        public void AMonthsFileIsReadLinkedAndAnsweredWithTheAccountsChargesPaymentsAndDebts()
        {
            using (var files = new ExchangeFiles())
            {
                string file = files.Dbf("pedagogi_052024.dbf", Columns,
                    new object[] { "010000100001", "Сидоров", "Пётр", "Иванович", "", "г. Энск", "ул. Ленина", "5", "", "12", "Отопление", 260m, "Горячее водоснабжение", 85m },
                    new object[] { "Т-0002", "Кузнецов", "Олег", "Сергеевич", "", "г. Энск", "ул. Мира", "17", "", "3", "Отопление", 210m, "", 0m },
                    new object[] { "Т-0003", "Петрова", "Мария", "Андреевна", "", "г. Энск", "ул. Мира", "17", "", "4", "Отопление", 150m, "", 0m },
                    new object[] { "Т-0004", "Орлов", "Игорь", "Павлович", "", "г. Энск", "ул. Мира", "17", "", "15", "Отопление", 120m, "", 0m });
                var dialogs = ScreenWorld.Run(world =>
                {
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelExchangeSocialTeacherByAdditionalAgreement");
                    ScreenWorld.Find<DateTimePicker>(screen, "dtpMonth").Value = new DateTime(2024, 4, 1);
                    // April is loaded from what is stored, without a file, and Т-0003 has no
                    // account then.
                    ScreenWorld.Click(screen, "btnLoad");
                    Assert.Equal(new[] { "010000100001:1", "Т-0002:2", "Т-0003:" }, Accounts(screen));

                    ScreenWorld.Find<DateTimePicker>(screen, "dtpMonth").Value = new DateTime(2024, 5, 1);
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnImport"));
                    // In May Т-0003 is on 2501, and only Т-0004 is unlinked.
                    Assert.Equal(new[] { "010000100001:1", "Т-0002:2", "Т-0003:2501", "Т-0004:" }, Accounts(screen));
                    // The services and payments of the file's row, under their columns.
                    Assert.Equal(new[] { "Отопление", "260.00", "Горячее водоснабжение", "85.00", "", "0.00" },
                        ScreenWorld.Find<ListView>(screen, "lvTeachers").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(5).Take(6).Select(item => item.Text));

                    // The unknown row is linked by hand: not to an account another row has, then to its own.
                    var list = ScreenWorld.Find<ListView>(screen, "lvTeachers");
                    // The hand link acts on the selected row, Т-0004.
                    list.Items[3].Selected = true;
                    var picker = ScreenWorld.Find<AccountPicker>(screen, "accountPicker1");
                    picker.SetByAccountId = 2;
                    ScreenWorld.Click(screen, "btnLink");
                    // The refusal names the row that already holds account 2, and the link is not
                    // made.
                    Assert.Contains("Т-0002 Кузнецов Олег Сергеевич", world.Dialogs.Texts.Last());
                    picker.SetByAccountId = 2502;
                    ScreenWorld.Click(screen, "btnLink");
                    // No other row holds 2502, so this link goes through.
                    Assert.Equal("Т-0004:2502", Accounts(screen)[3]);

                    // Choose answers each save dialog with a path in the files area.
                    ExchangeFiles.Choose(world, files.PathOf("obmen.dbf"), () => ScreenWorld.Click(screen, "btnExport"));
                    ExchangeFiles.Choose(world, files.PathOf("protokol.csv"), () => ScreenWorld.Click(screen, "btnExportReport"));
                    world.Scalar("DELETE FROM bank.osznteachertoaccountidlink WHERE monthdate = '2024-05-01'");
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                DataTable export = DBFile.Load(files.PathOf("obmen.dbf"));
                // Names are compared upper-cased, so the case in which the DBF keeps them does not
                // matter. Each service of the file becomes USLUGA_n and SVT_n, followed by NACH_n,
                // OPL_n and DOLG_n, and NOMLS holds the linked account's number.
                Assert.Equal("LCHET,FAMIL,IMJA,OTCH,DROG,NASP,YLIC,DOM,KORP,KW,NOMLS,USLUGA_1,SVT_1,NACH_1,OPL_1,DOLG_1,USLUGA_2,SVT_2,NACH_2,OPL_2,DOLG_2",
                    string.Join(",", export.Columns.Cast<DataColumn>().Select(column => column.ColumnName.ToUpper())));
                DataRow first = export.Rows[0];
                // For account 1 the file's 260 stays under SVT_1, beside a heating charge of
                // 1641.61, a payment of 0 and a debt of 18438.21.
                Assert.Equal(new object[] { "010000100001", "Отопление", 260m, 1641.61m, 0m, 18438.21m }, new[] { first["NOMLS"], first["USLUGA_1"], first["SVT_1"], first["NACH_1"], first["OPL_1"], first["DOLG_1"] });
                // The hand-linked row carries account 2502's number.
                Assert.Equal("010250200001", export.Rows[3]["NOMLS"]);
                // Encoding.Default is the system's ANSI code page, which the Cyrillic lines are
                // read with.
                string[] protocol = File.ReadAllLines(files.PathOf("protokol.csv"), Encoding.Default);
                // Five lines for the file's four rows.
                Assert.Equal(5, protocol.Length);
                // A protocol row holds the number, the full name, the address joined by commas,
                // the linked account number and the status, separated by semicolons.
                Assert.Equal("Т-0004;Орлов Игорь Павлович;г. Энск, ул. Мира, 17, 15;010250200001;Связан", protocol[4]);
            }
        }
    }
}
