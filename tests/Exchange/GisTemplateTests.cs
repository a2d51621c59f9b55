/*
 * Checks the template exchange both ways: writing the month's charges and payments into their
 * templates, and reading a result file back into the accounts. Open picks a template by its
 * displayed text in the combo box. InProgramFolder runs its steps with the program's base
 * directory as the current directory and restores the old one afterwards. The result test saves
 * account 1's number before the import and puts it back in finally, and it also clears
 * exchange.gkh_results there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › ГИС ЖКХ: Обмен данными через шаблоны: a month's data written into the portal's template chosen (from
    /// Resources beside the program), and the portal's result file read back into the database.
    /// </summary>
    public class GisTemplateTests
    {
        /// <summary>
        /// Runs the steps with the base directory current and restores the previous directory in
        /// finally, even when the steps throw, so a failing test does not leave the directory
        /// changed for later ones.
        /// </summary>
        private static void InProgramFolder(Action steps)
        {
            string current = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                steps();
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
        }

        private static Control Open(ScreenWorld world, string template)
        {
            Control screen = world.Open("ExchangeWorkItemController", "ExchangeByTemplateView");
            var templates = ScreenWorld.Find<ComboBox>(screen, "cbTemplateType");
            // Each item is cast to string, and Single throws unless exactly one matches, so a
            // missing or duplicated template name fails here.
            templates.SelectedItem = templates.Items.Cast<object>().Single(item => (string)item == template);
            return screen;
        }

        [Fact]
        public void TheMonthsChargesAndPaymentsAreWrittenIntoTheirTemplates()
        {
            using (var files = new ExchangeFiles())
            {
                // The directory is switched only around the screen steps; the workbooks are read
                // afterwards by full path.
                var dialogs = ScreenWorld.Run(world => InProgramFolder(() =>
                {
                    Control screen = Open(world, "Импорт начислений");
                    // The picker already holds the expected month before anything is set, and the
                    // charges are written for that month.
                    Assert.Equal(new DateTime(2024, 5, 1), ScreenWorld.Find<DateTimePicker>(screen, "dtpMonth").Value.Date);
                    ExchangeFiles.Choose(world, files.PathOf("charges.xlsx"), () => ScreenWorld.Click(screen, "btnSaveToExcel"));
                    // Each template is opened on a fresh screen.
                    screen = Open(world, "Импорт платы");
                    ExchangeFiles.Choose(world, files.PathOf("payments.xlsx"), () => ScreenWorld.Click(screen, "btnSaveToExcel"));
                }));
                // The two saves must give exactly two messages, in order; any extra message fails
                // this check.
                Assert.Equal(new[] { "Файл успешно сохранен", "Файл успешно сохранен" }, dialogs.Texts);
                using (var book = new XLWorkbook(files.PathOf("charges.xlsx")))
                {
                    // ClosedXML counts worksheets from 1, so these are the first, second and ninth
                    // sheets.
                    IXLWorksheet documents = book.Worksheet(1), services = book.Worksheet(2), requisites = book.Worksheet(9);
                    // Row 4 is the first row checked on the documents sheet. Its third column
                    // joins the account number with year and month, and the same key starts the
                    // services and requisites rows.
                    Assert.Equal(new[] { "25АБ000001-01", "Текущий", "010000100001-202405", "05.2024" }, Enumerable.Range(1, 4).Select(column => documents.Cell(4, column).GetString()));
                    Assert.Equal("010000200001-202405", documents.Cell(5, 3).GetString());
                    // The empty third column in row 6 shows that only two documents were written.
                    Assert.Equal("", documents.Cell(6, 3).GetString());
                    Assert.Equal(new[] { "010000100001-202405", "Водоотведение", "м3", "Норматив", "8.30", "", "", "38.10", "948.69" },
                        Enumerable.Range(1, 9).Select(column => services.Cell(4, column).GetString()));
                    Assert.Equal(new[] { "010000100001-202405", "company_1_1", "040507601", "40702810550000000001", "01-0000-1000-01", "3595.90", "23641.13", "25282.74" },
                        Enumerable.Range(1, 8).Select(column => requisites.Cell(2, column).GetString()));
                }
                using (var book = new XLWorkbook(files.PathOf("payments.xlsx")))
                    Assert.Equal(new[] { "1", 1000.00m.ToString(), "15.05.2024", "04.2024", "", "25АБ000001-01" }, Enumerable.Range(1, 6).Select(column => book.Worksheet(1).Cell(2, column).GetString()));
            }
        }

        [Fact]
        public void ThePortalsResultFileGivesTheAccountsTheirUnifiedNumbers()
        {
            using (var files = new ExchangeFiles())
            {
                string result = files.PathOf("Импорт лицевых_результат.xlsx");
                using (var book = new XLWorkbook())
                {
                    // The sheet has a title in row 1 and data from row 3. The key is in column 2,
                    // the unified number in column 22 and the status in column 23, and a total
                    // line follows the data.
                    IXLWorksheet sheet = book.AddWorksheet("Основные сведения");
                    sheet.Cell(1, 1).SetValue("Лицевые счета");
                    sheet.Cell(3, 1).SetValue("1");
                    sheet.Cell(3, 2).SetValue("01-0000-1000-01");
                    sheet.Cell(3, 22).SetValue("25АБ000901");
                    sheet.Cell(3, 23).SetValue("Обработка прошла штатно");
                    sheet.Cell(4, 1).SetValue("2");
                    sheet.Cell(4, 2).SetValue("01-0000-2000-01");
                    // This row has no number and an error status, so its account keeps the number
                    // it had and the error is recorded instead.
                    sheet.Cell(4, 23).SetValue("Некорректно: не найден дом");
                    sheet.Cell(5, 1).SetValue("Итого: 2");
                    book.SaveAs(result);
                }
                var dialogs = ScreenWorld.Run(world =>
                {
                    // Account 1's number is read first so that finally can put it back.
                    object number = world.Scalar("SELECT gkh_unified_account_number FROM public.accounts WHERE accountid = 1");
                    Control screen = Open(world, "Импорт лицевых");
                    ExchangeFiles.Choose(world, result, () => ScreenWorld.Click(screen, "btnImportResultSave"));
                    try
                    {
                        // Account 1 takes the number from the file, while account 2 keeps the one
                        // it already had.
                        Assert.Equal("25АБ000901,25АБ000002", world.Scalar("SELECT string_agg(gkh_unified_account_number, ',' ORDER BY accountid) FROM public.accounts WHERE accountid IN (1, 2)"));
                        // The failed row is stored under its key together with the message given
                        // in the file.
                        Assert.Equal("01-0000-2000-01:Некорректно: не найден дом", world.Scalar("SELECT key || ':' || result FROM exchange.gkh_results WHERE kind = 'account' AND detail = ''"));
                    }
                    finally
                    {
                        // @p0 is filled with the value read before the import.
                        world.Scalar("UPDATE public.accounts SET gkh_unified_account_number = @p0 WHERE accountid = 1", number);
                        world.Scalar("DELETE FROM exchange.gkh_results");
                    }
                });
                Assert.Equal(new[] { "Результ импорта сохранен в базе данных" }, dialogs.Texts);
            }
        }
    }
}
