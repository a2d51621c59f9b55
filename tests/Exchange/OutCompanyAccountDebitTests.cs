/*
 * Checks loading another company's debt workbooks. A file with a debt that is no number is refused
 * whole, a good file is read, matched and listed, and deleting it removes its rows. Rows joins a
 * list's sub-item texts with '|' and is used for both the file list and the debt list. The good
 * workbook is written with two empty debt cells, which are then set to real numbers through
 * ClosedXML. Its debts therefore mix a formatted number, a text and a plain number.
 */
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Загрузка долгов абонентов сторонних организаций: another company's file of debts loaded
    /// for a month, its debts a number formatted with thousands, a text and a plain number, its rows matched to our accounts
    /// (by our number, by the address) and listed, the file deleted; a file with a debt that is no number is refused whole.
    /// </summary>
    public class OutCompanyAccountDebitTests
    {
        /// <summary>
        /// Header is the first row of both workbooks, so data starts at sheet row 2.
        /// </summary>
        private static readonly string[] Header = { "Код", "ФИО", "Адрес", "Долг" };

        private static string[] Rows(Control screen, string list)
        {
            return ScreenWorld.Find<ListView>(screen, list).Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
        }

        [Fact]
        public void AFileOfDebtsIsLoadedMatchedListedAndDeleted()
        {
            using (var files = new ExchangeFiles())
            {
                // The second data row's debt is a word, so the load stops at sheet row 3.
                string bad = files.Workbook("bad_062024.xlsx", Header, new[] { "Т-1", "Иванов", "г. Энск, ул. Мира, д. 17, кв. 3", "100" },
                    new[] { "Т-2", "Петров", "г. Энск", "много" });
                string file = files.Workbook("teplo_062024.xlsx", Header, new[] { "010000200001", "Кузнецов Олег Сергеевич", "г. Энск, ул. Мира, д. 17, кв. 3", "" },
                    new[] { "Т-77", "Ершова Нина Павловна", "г. Энск, ул. Мира, д. 17, кв. 7", "640,30" },
                    new[] { "Т-78", "Петров Иван", "г. Энск, ул. Полевая, д. 1", "" });
                using (var book = new XLWorkbook(file))
                {
                    // Cell (2, 4) is the first data row's debt, stored as a number and formatted
                    // with thousands separators.
                    book.Worksheet(1).Cell(2, 4).SetValue(1520.75).Style.NumberFormat.Format = "#,##0.00";
                    // Cell (4, 4) is the third data row's debt, a plain number. The text debt
                    // 640,30 sits between the two.
                    book.Worksheet(1).Cell(4, 4).SetValue(99.9);
                    book.Save();
                }
                var dialogs = ScreenWorld.Run(world =>
                {
                    world.Dialogs.Answer = DialogResult.Yes;
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelOutCompanyAccountDebit");
                    // A file loaded earlier is already listed; only the start of its row is
                    // compared.
                    Assert.StartsWith("vodokanal_052024.xlsx|05.2024|3|2|", Rows(screen, "lvFiles").Single());

                    ExchangeFiles.Choose(world, bad, () => ScreenWorld.Click(screen, "btnLoadFile"));
                    // The message names the sheet row of the bad value, and the \r\n is part of
                    // the expected text.
                    Assert.Contains(world.Dialogs.Texts, text => text.StartsWith("Загрузка данных из файла прервана.\r\nСтрока 3: "));
                    // The refused file adds nothing to the list.
                    Assert.Single(Rows(screen, "lvFiles"));

                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnLoadFile"));
                    // Rows are numbered by sheet row. The first matches by our account number, the
                    // second by address, and the third matches nothing, so its last column is
                    // empty. Debts are formatted with ToString("0.00"), so they use the current
                    // culture's separator.
                    Assert.Equal(new[]
                    {
                        "2|010000200001|Кузнецов Олег Сергеевич|г. Энск, ул. Мира, д. 17, кв. 3|" + 1520.75m.ToString("0.00") + "|01-0000-2000-01",
                        "3|Т-77|Ершова Нина Павловна|г. Энск, ул. Мира, д. 17, кв. 7|" + 640.30m.ToString("0.00") + "|01-0290-1000-01",
                        "4|Т-78|Петров Иван|г. Энск, ул. Полевая, д. 1|" + 99.90m.ToString("0.00") + "|"
                    }, Rows(screen, "lvDebits"));
                    // The new file is listed first, with its month and counts.
                    Assert.StartsWith("teplo_062024.xlsx|06.2024|3|2|", Rows(screen, "lvFiles")[0]);

                    ScreenWorld.Find<ListView>(screen, "lvFiles").Items[0].Selected = true;
                    ScreenWorld.Click(screen, "btnDeleteFile");
                    Assert.Empty(Rows(screen, "lvDebits"));
                    // Deleting removes the file's rows from the table and leaves the earlier file
                    // listed.
                    Assert.Equal(0L, world.Scalar("SELECT count(*) FROM contract.outcompany_account_debits WHERE file_name = 'teplo_062024.xlsx'"));
                    Assert.Single(Rows(screen, "lvFiles"));
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
            }
        }
    }
}
