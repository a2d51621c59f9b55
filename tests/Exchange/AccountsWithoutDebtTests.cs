/*
 * Drives the list of recipients without debt through the exchange screen and checks both the list
 * it fills and the dBASE file it writes. Rows sets the month picker, presses generate and returns
 * each list item as an array of its sub-item texts, so each test can compare whole rows. One test
 * reads a seeded recipient and saves the file into a temporary folder. The other inserts a
 * payment, checks that it is listed only in the month it was paid, and deletes the register row in
 * finally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Приложение №4: the recipients of social charges who paid their debt or agreed on it in a
    /// month, listed and written into the social office's dBASE file.
    /// </summary>
    public class AccountsWithoutDebtTests
    {
        /// <summary>
        /// Returns the list's rows after generating for the given month. The picker is set before
        /// the click so the list is built for that month. Each row holds the texts of all sub-items
        /// in column order, and the first of them is the item's own text.
        /// </summary>
        private static string[][] Rows(Control screen, DateTime month)
        {
            ScreenWorld.Find<DateTimePicker>(screen, "dtpMonth").Value = month;
            ScreenWorld.Click(screen, "btnGenerate");
            // ListView.Items and SubItems are non-generic collections, so they are cast before
            // Select can be used on them.
            return ScreenWorld.Find<ListView>(screen, "lvAccountObjects").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
        }

        [Fact]
        public void TheRecipientsWhoAgreedOnTheirDebtInTheMonthAreListedAndWrittenIntoTheFile()
        {
            // The checks on the written file read from files.Folder, so they stay inside the using
            // block.
            using (var files = new ExchangeFiles())
            {
                // Run returns the dialogs shown while the steps ran. The check on its Closed list
                // after the block catches any error message the screen raised.
                var dialogs = ScreenWorld.Run(world =>
                {
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelDebtServicedAccountsList");
                    // Single fails the test unless exactly one recipient is listed for that month.
                    string[] row = Rows(screen, new DateTime(2024, 3, 1)).Single();
                    // The area is written through decimal.ToString, so the expected text uses the
                    // same culture-dependent separator as the list.
                    Assert.Equal(new[] { "010000100001", "Сидоров", "Пётр", "Иванович", "г. Энск", "ул. Ленина", "5", "", "12", 56.00m.ToString() }, row.Take(10));
                    // The date column is parsed rather than compared as text, so the check does
                    // not depend on the culture's date format.
                    Assert.Equal(new DateTime(2024, 3, 20), DateTime.Parse(row[10]));
                    // The last three columns hold a text and two Boolean values rendered as True
                    // or False.
                    Assert.Equal(new[] { "Текущая задолженность", "False", "True" }, row.Skip(11));

                    // The screen keeps its folder dialog in a private instance field. Reflection
                    // sets its SelectedPath so the save goes to the temporary folder. If that
                    // field were renamed, GetField would return null and this line would throw.
                    var folder = (FolderBrowserDialog)screen.GetType().GetField("_folderBrowserDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                    folder.SelectedPath = files.Folder;
                    // No file path is given to Choose here; the folder comes from the dialog set
                    // above.
                    ExchangeFiles.Choose(world, null, () => ScreenWorld.Click(screen, "btnSaveDbf"));
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                // The file name is fixed by the screen, so a change to it on the screen's side
                // fails here.
                DataTable file = DBFile.Load(files.PathOf("SZT25_032024.DBF"));
                // Column names are upper-cased before comparing, so only their spelling and order
                // are checked, not their case.
                Assert.Equal("LCHET,FAMIL,IMJA,OTCH,NASP,YLIC,DOM,KORP,KW,PLOSH,DATA", string.Join(",", file.Columns.Cast<DataColumn>().Select(column => column.ColumnName.ToUpper())));
                // Unlike the list, the file holds typed values: the area comes back as a decimal
                // and the date as a DateTime.
                Assert.Equal(new object[] { "010000100001", "Сидоров", "Пётр", "Иванович", "г. Энск", "ул. Ленина", "5", "", "12", 56m, new DateTime(2024, 3, 20) },
                    file.Rows.Cast<DataRow>().Single().ItemArray);
            }
        }

        [Fact]
        public void ARecipientWhosePaymentsOfTheMonthCoverHisDebtIsListedAsPaid()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                // The register, group and transaction all share one id and amount for account 2.
                // The group is charged for the month before the one it is dated in.
                world.Scalar("INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note) VALUES (2890, 1, 2890, '2024-06-10', 'долг')");
                world.Scalar("INSERT INTO bank.transaction_groups (transactiongroupid, transactionregisterid, accountid, scopeid, chargeperiod, date, amount) VALUES (2890, 2890, 2, 1, '2024-05-01', '2024-06-10', 30000)");
                world.Scalar("INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, transactiongroupid, scopeid, date, amount) VALUES (3, 2, 1, 1, 2890, 2890, 1, '2024-06-10', 30000)");
                // The try starts after the inserts so the cleanup runs even when an assertion
                // fails.
                try
                {
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelDebtServicedAccountsList");
                    // Account 2 is listed for the month of the payment, and the date column shows
                    // the payment's date.
                    string[] row = Rows(screen, new DateTime(2024, 6, 1)).Single();
                    Assert.Equal("010000200001", row[0]);
                    Assert.Equal(new DateTime(2024, 6, 10), DateTime.Parse(row[10]));
                    // Skip(12) takes the last two columns, whose flags here are the reverse of the
                    // first test's.
                    Assert.Equal(new[] { "True", "False" }, row.Skip(12));
                    // Nobody is listed for the month that was charged, so the listing follows the
                    // payment's date, not the period charged.
                    Assert.Empty(Rows(screen, new DateTime(2024, 5, 1)));
                }
                finally
                {
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = 2890");
                }
            });
            Assert.DoesNotContain("Ошибка", dialogs.Closed);
        }
    }
}
