/*
 * Generates the SZS list for the screen's starting month, checks one row and saves the list as a
 * dBASE file. It then checks recalculation mode for an earlier month, and that a month with no
 * data leaves nothing to save. Row reads a grid row as text in the invariant culture, so decimals
 * show '.' whatever the machine's culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Приложение №2 (SZS): the heating and hot water of the accounts of a month (or its
    /// recalculations) listed and written into the social office's dBASE file; a month with nothing gives no file.
    /// </summary>
    public class OsznExchangeTests
    {
        /// <summary>
        /// Convert.ToString with the invariant culture keeps '.' as the decimal separator and turns
        /// a null cell into an empty string.
        /// </summary>
        private static string[] Row(DataGridView grid, int index)
        {
            return grid.Rows[index].Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value, CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void TheAccountsOfAMonthAreListedAndWrittenIntoTheSzsFile()
        {
            using (var files = new ExchangeFiles())
            {
                var dialogs = ScreenWorld.Run(world =>
                {
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelOsznExchange");
                    var grid = ScreenWorld.Find<DataGridView>(screen, "dgvSzs");
                    // No month is set first, so the list is built for the picker's starting month.
                    ScreenWorld.Click(screen, "btnGenerate");
                    Assert.Equal(5, grid.Rows.Count);
                    // The expected texts follow the grid's own formatting, for example the norm
                    // with four decimals (0.0220).
                    Assert.Equal(new[] { "010000200001", "Кузнецов", "Олег", "Сергеевич", "г. Энск", "ул. Мира", "17", "", "3", "61.50", "2", "0.0220", "0",
                        "1866.16", "2850.50", "630.90", "210.30" }, Row(grid, 1));

                    // The private folder dialog is reached through reflection, just as in the list
                    // without debt, so the save goes to the temporary folder.
                    var folder = (FolderBrowserDialog)screen.GetType().GetField("_folderBrowserDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                    folder.SelectedPath = files.Folder;
                    ExchangeFiles.Choose(world, null, () => ScreenWorld.Click(screen, "btnSaveDbf"));

                    // With recalculation on, the first row shows a negative value in column 13 and
                    // 0 in column 15.
                    ScreenWorld.Find<CheckBox>(screen, "cbRecalculation").Checked = true;
                    ScreenWorld.Find<DateTimePicker>(screen, "dtpMonth").Value = new DateTime(2024, 3, 1);
                    ScreenWorld.Click(screen, "btnGenerate");
                    Assert.Equal("010310200001|-2500.00|0", string.Join("|", Row(grid, 0)[0], Row(grid, 0)[13], Row(grid, 0)[15]));
                    ScreenWorld.Find<DateTimePicker>(screen, "dtpMonth").Value = new DateTime(2023, 5, 1);
                    ScreenWorld.Click(screen, "btnGenerate");
                    // A month with no data empties the grid and disables the save button.
                    Assert.Equal(0, grid.Rows.Count);
                    Assert.False(ScreenWorld.Find<Button>(screen, "btnSaveDbf").Enabled);
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                DataTable file = DBFile.Load(files.PathOf("SZS025052024.DBF"));
                // Column names are compared exactly as written, case included.
                Assert.Equal("NOMERLS,FAMILIYA,IMYA,OTCHESTVO,NASPUNKT,ULICA,DOM,KORPUS,KVARTIRA,PLOSHAD,PROPISANO,NORMOTOPL,NORMGVS,FACTOTOPL,TARIFOTOPL,FACTGVS,TARIFGVS",
                    string.Join(",", file.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                // The file holds decimals, so the grid's 61.50 and 0.0220 come back as 61.5m and
                // 0.022m. Decimal equality ignores trailing zeros, so these still match.
                Assert.Equal(new object[] { "010000200001", "Кузнецов", "Олег", "Сергеевич", "г. Энск", "ул. Мира", "17", "", "3", 61.5m, 2m, 0.022m, 0m,
                    1866.16m, 2850.5m, 630.9m, 210.3m }, file.Rows[1].ItemArray);
            }
        }
    }
}
