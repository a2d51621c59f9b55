/*
 * Checks the autopay import screen: showing a file stored earlier, reading a bank's workbook, and
 * deleting a stored file. All the steps share one screen and its list of kept files, whose items
 * change as files are added and deleted. Rows joins each list item's sub-item texts with '|', so a
 * whole row can be compared as one string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Импорт лицевых с автоплатежом: a bank's file of autopays read (its rows of unknown
    /// accounts left out), a file kept before shown again, a file deleted.
    /// </summary>
    public class ImportAccountTests
    {
        private static string[] Rows(Control screen)
        {
            return ScreenWorld.Find<ListView>(screen, "lvAccountList").Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
        }

        [Fact]
        public void ABanksFileIsReadForTheAccountsItKnowsAndAFileKeptIsShownAndDeleted()
        {
            using (var files = new ExchangeFiles())
            {
                // Of the three data rows, the middle one names an account the statistics below do
                // not count. The last row has a closing date and no amount.
                string file = files.Workbook("autopay_062024.xlsx",
                    new[] { "Наименование организации" },
                    new[] { "Банк", "2024-02-01", "010000100001", "", "2024-07-20", "", "", "2024-06-20", 3100.50m.ToString() },
                    new[] { "Банк", "2024-06-03", "019999900001", "", "2024-07-20", "", "", "", "" },
                    new[] { "Банк", "2024-03-11", "010000200001", "", "2024-07-20", "", "2024-06-15", "", "" },
                    new[] { "Итого", "", "", "", "", "", "", "", "" });
                var dialogs = ScreenWorld.Run(world =>
                {
                    // Every question the screen asks during the test is answered Yes.
                    world.Dialogs.Answer = DialogResult.Yes;
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelImportAccountView");
                    var kept = ScreenWorld.Find<ListView>(screen, "lvFileNames");
                    // The second tab is selected before the kept list is used.
                    ScreenWorld.Find<TabControl>(screen, "tcSubsidyCharge").SelectedIndex = 1;
                    Assert.Equal("autopay_052024.xlsx", kept.Items[0].Text);
                    kept.Items[0].Selected = true;
                    ScreenWorld.Click(screen, "btnLoadFileFromDb");
                    // Loading the kept file shows its two rows.
                    Assert.Equal(2, Rows(screen).Length);

                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "OpenFileDialogButton"));
                    // The total of 5 counts every row of the workbook, the title and total lines
                    // included. Of these, 2 belong to known accounts, both connected, and one of
                    // them has a paid amount.
                    Assert.Equal("Всего строк 5: из них для данного ТР 2, из них подключенных 2 и оплаченных 1", ScreenWorld.Find<Label>(screen, "labelStatistica").Text);
                    // A row with no closing date shows Base.DatePeriodMax as its end. Dates use
                    // the current culture's short format, and the account appears under its
                    // formatted number rather than the file's.
                    Assert.Equal(string.Join("|", "01-0000-1000-01", new DateTime(2024, 2, 1).ToShortDateString(), new DateTime(2024, 7, 20).ToShortDateString(),
                        Base.DatePeriodMax.ToShortDateString(), new DateTime(2024, 6, 20).ToShortDateString(), 3100.50m), Rows(screen)[0]);
                    // The closed autopay with no amount is stored with 0.00 and keeps the account
                    // number as written in the file.
                    Assert.Equal("010000200001:2024-06-15:0.00", world.Scalar("SELECT lchet || ':' || closed_date || ':' || amount FROM exchange.autopays WHERE filename = 'autopay_062024.xlsx' AND accountid = 2"));
                    Assert.Equal("2024-06-01", world.Scalar("SELECT max(target_month)::text FROM exchange.autopays WHERE filename = 'autopay_062024.xlsx'"));

                    // The tab is selected again before the stored file is picked for deletion.
                    ScreenWorld.Find<TabControl>(screen, "tcSubsidyCharge").SelectedIndex = 1;
                    kept.Items.Cast<ListViewItem>().Single(item => item.Text == "autopay_062024.xlsx").Selected = true;
                    ScreenWorld.Click(screen, "btnDeleteFile");
                    // Deleting removes the file both from the list and from exchange.autopays, and
                    // the earlier file stays listed.
                    Assert.Equal(new[] { "autopay_052024.xlsx" }, kept.Items.Cast<ListViewItem>().Select(item => item.Text));
                    Assert.Equal(0L, world.Scalar("SELECT count(*) FROM exchange.autopays WHERE filename = 'autopay_062024.xlsx'"));
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
            }
        }
    }
}
