using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ClosedXML.Excel;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обработка файла автодозвона населению: the autodialer's calls read (.xls only), each phone found among the
    /// tenants' phones, and the list of the debtors it did not reach written.
    /// </summary>
    public class ImportAutodialTests
    {
        [Fact]
        public void TheCallsAreReadWithTheirAccountsAndTheDebtorsNotReachedAreWritten()
        {
            using (var files = new ExchangeFiles())
            {
                // The autodialer's report as Excel 97–2003 writes it (BIFF8, made with python3-xlwt): the title, the header,
                // a phone as text and two as numbers, the sums of the format 0.00, the dates and times as dates:
                // "+7 914 000-00-01" 25282.74 10.06.2024 10:15 «Не дозвон»; 89149999999 1200 10.06.2024 10:20 «Не дозвон»;
                // 89140000001 25282.74 11.06.2024 09:00 «Успешно».
                string calls = files.PathOf("avtodozvon.xls");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exchange", "avtodozvon.xls"), calls);
                string wrong = files.Workbook("avtodozvon.xlsx", new[] { "PHONE", "SUMM", "DATE_O", "RESULT" });
                Exception opening = null;
                var dialogs = ScreenWorld.Run(world =>
                {
                    Control screen = world.Open("ExchangeWorkItemController", "ImportAutodialView");
                    ExchangeFiles.Choose(world, wrong, () => ScreenWorld.Click(screen, "btnDownloadFile"));
                    ExchangeFiles.Choose(world, calls, () => ScreenWorld.Click(screen, "btnDownloadFile"));
                    var list = ScreenWorld.Find<ObjectListView>(screen, "olvAutodialObjects");
                    Assert.Equal(new[] { "+7 914 000-00-01:010000100001", "89149999999:", "89140000001:010000100001" },
                        list.Objects.Cast<Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView.AutodialObject>()
                            .Select(call => call.Phone + ":" + call.FlatLodger.AccountFullNumberCurrent));
                    // The program then opens the list with the desktop's program for .xlsx files, which Mono finds none of here.
                    opening = Record.Exception(() => ScreenWorld.Click(screen, "btnReportNotCall"));
                });
                Assert.True(opening == null || opening is Win32Exception, Convert.ToString(opening));
                Assert.Equal("Загружаемый файл некорректен", dialogs.Closed.First());
                Assert.Equal("Файл успешно сохранен", dialogs.Texts.Last());
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                using (var book = new XLWorkbook(files.PathOf("avtodozvon_Результат Не дозвон.xlsx")))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    Assert.Equal(new[] { "PHONE", "SUMM", "DATE_O", "RESULT", "ACCOUNTNUMBER", "FIO" }, Enumerable.Range(1, 6).Select(column => sheet.Cell(1, column).GetString()));
                    // As the cells are shown in the Russian culture: the sum of the format 0.00, the date of DD.MM.YYYY HH:MM.
                    Assert.Equal(new[] { "+7 914 000-00-01", "25282,74", "10.06.2024 10:15", "Не дозвон", "010000100001", "Сидоров Пётр Иванович" },
                        Enumerable.Range(1, 6).Select(column => sheet.Cell(2, column).GetString()));
                    Assert.Equal("", sheet.Cell(3, 1).GetString());
                }
            }
        }
    }
}
