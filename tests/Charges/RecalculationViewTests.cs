/*
 * Runs the automatic recalculation screen for one account under the ru-RU culture. Fetching the
 * current month lists the pending area changes and the factor act, and the past-years detail tab
 * is exported to a temporary folder. The recalculations are then deleted, and a fetch for the
 * previous month is refused. The culture and folder are set before the run and are restored or
 * removed in the finally block whatever happens.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Charges
{
    /// <summary>
    /// Банк › Автоматические перерасчеты (RecalculationView) on the sample's pending change (account 1's square
    /// re-measured from December 2023) and act by a factor (heating of д. 5 cut off on 11–20 May).
    /// </summary>
    public class RecalculationViewTests
    {
        private const string Lenina5 = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5";

        /// <summary>
        /// Joins the chosen sub-item columns of each row with single spaces, so one string stands
        /// for one list row. A column index past a row's sub-items throws.
        /// </summary>
        private static string[] Rows(Control screen, string list, params int[] columns)
        {
            return ScreenWorld.Find<ListView>(screen, list).Items.Cast<ListViewItem>()
                .Select(row => string.Join(" ", columns.Select(column => row.SubItems[column].Text))).ToArray();
        }

        [Fact]
        public void JuneBooksThePendingChangesWithTheirReasonsWritesTheFilesOfPastYearsAndIsDeleted()
        {
            // A fresh folder name per run keeps files from other runs out of the file list checked
            // after the run.
            string folder = Path.Combine(Path.GetTempPath(), "recalculations-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A Russian user's machine: the report files are named by the month's short date.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                var dialogs = ScreenWorld.Run(world =>
                {
                    var screen = world.Open("BankingWorkItemController", "RecalculationView");
                    // The screen opens on June. The end of the run shows May is refused because it
                    // is not after the last charged month.
                    Assert.Equal(new DateTime(2024, 6, 1), ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value);
                    ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = Lenina5;
                    ScreenWorld.Click(screen, "btnGetRecalc");
                    // Columns 6, 9 and 10 are joined, with amounts and dates printed in the ru-RU
                    // comma and day-first forms. The factor act is the only negative amount.
                    Assert.Equal(new[]
                    {
                        "Перерасчёт по изменению площади 113,29 01.12.2023", "Перерасчёт по изменению площади 119,15 01.01.2024",
                        "Перерасчёт по изменению площади 119,15 01.02.2024", "Перерасчёт по изменению площади 119,15 01.03.2024",
                        "Перерасчёт по изменению площади 119,15 01.04.2024", "Перерасчёт по изменению площади 57,66 01.05.2024",
                        "Перерасчёт по коэффициенту -547,20 11.05.2024"
                    }, Rows(screen, "lvRecalculations", 6, 9, 10));
                    // Only the December row, from before the current year, reaches the past-years
                    // detail list.
                    Assert.Equal(new[] { "12.2023 Отопление 113,29 Перерасчёт по изменению площади Перемер БТИ Заявление о перепланировке" },
                        Rows(screen, "lvAncientYearDetail", 3, 4, 5, 6, 7, 8));

                    var tabs = ScreenWorld.Find<TabControl>(screen, "tabControl1");
                    // The past-years tab is made current and its pending messages handled before
                    // the folder path is set and the export is clicked.
                    tabs.SelectedTab = tabs.TabPages["tpAncientYearDetail"];
                    Application.DoEvents();
                    ScreenWorld.Find<TextBox>(screen, "tbFolderPath").Text = folder;
                    ScreenWorld.Click(screen, "btnFileExport");
                    tabs.SelectedIndex = 0;
                    Application.DoEvents();

                    Screens.ClickYes(world, screen, "btnDeleteRecalc");
                    Assert.Empty(ScreenWorld.Find<ListView>(screen, "lvRecalculations").Items);
                    // The count covers the whole table, so after the delete no charges of this
                    // type remain anywhere.
                    Assert.Equal(0L, world.Scalar("SELECT count(*) FROM calculations.charges WHERE transactiontypeid = 2"));

                    // Asking again for an earlier, already charged month makes the fetch end with
                    // the refusal whose text is checked as the last dialog.
                    ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                    ScreenWorld.Click(screen, "btnGetRecalc");
                });
                // The file names end with the month as a ru-RU short date, which is why the
                // culture is switched. The names are sorted because Directory.GetFiles returns no
                // set order.
                Assert.Equal(new[] { "ПерерасчетыПрошлыхЛетДетализацияза01.06.2024.xls", "ПерерасчетыПрошлыхЛетСводныйза01.06.2024.xls" },
                    Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
                Assert.Equal(new[] { "Выполнено", "Выгрузка завершена" }, dialogs.Closed.Take(2));
                // Only the first two and the last three captions are fixed, so dialogs in between
                // do not affect the test.
                Assert.Equal(new[] { "Удалить?", "Удаление завершено", "Операция прервана" }, dialogs.Closed.Skip(dialogs.Closed.Count - 3));
                Assert.Contains("Месяц перерасчетов должен быть больше месяца последнего начисления", dialogs.Texts.Last());
            }
            finally
            {
                // Restoring the culture here keeps the thread's original culture for later code
                // even when an assertion above failed.
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.Delete(folder, true);
            }
        }
    }
}
