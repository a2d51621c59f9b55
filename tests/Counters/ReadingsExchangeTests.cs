/*
 * Tests the counter exchange screens by calling the services behind them rather than clicking.
 * Each test opens a screen through CounterScreens.Open, takes the member named _presenter from the
 * view, and checks the DataTables or text that the exchange and counter services return from the
 * shared database. Each test undoes its own writes in a finally block so the database stays as it
 * was. The import test creates two counters, builds import lines, links the unmatched line by
 * hand, imports, and checks the file summary. The portal test posts a month to the web API and
 * adds the readings it gets back. The export test reads the bank and Gorod registers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using ServiceStack;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Xunit;

namespace Solvotia.Prometheus.Tests.Counters
{
    /// <summary>
    /// Обмен › Счётчики - Импорт показаний (a file of readings, the customers' portal and the call centre's database,
    /// their stand-ins started by database/setup.sh) and Счётчики - Экспорт реестра ИПУ.
    /// </summary>
    public class ReadingsExchangeTests
    {
        /// <summary>
        /// Covers three import lines: one resolves to a counter, one matches nothing and reports
        /// counter id -1, and one reaches a counter whose last reading is larger.
        /// </summary>
        [Fact]
        public void AFilesLinesAreLinkedToTheirCountersAndImportedEachWithItsResult()
        {
            CounterScreens.Open("ExchangeWorkItemController", "CounterRegistrationImportView", (root, view) =>
            {
                var presenter = CounterScreens.Member<CounterRegistrationImportViewPresenter>(view, "_presenter");
                // Two new counters start with no readings, so the First() calls below can only
                // find the reading this import makes; the finally block deletes both counters.
                var first = CounterScreens.NewFlatCounter(presenter.GetCounterService, 5);
                var second = CounterScreens.NewFlatCounter(presenter.GetCounterService, 8);
                // The file name carries the first counter's number. The same name is used to find
                // the file's summary row and to delete the file.
                var file = "askue_" + first.Number + ".xlsx";
                try
                {
                    // Every line shares the file name, the date 25.06.2024 and 8 columns, so all
                    // three lines fall into one import file. ObtainCounterRegistrationImport
                    // returns the stored line with its Id and its resolved Counter.
                    Func<string, string, decimal, CounterRegistrationImport> line = (fullNumber, number, value) => presenter.GetExchangeService.ObtainCounterRegistrationImport(
                        new CounterRegistrationImport { ImportFullNumber = fullNumber, ImportCounterNumber = number, ImportValue = value, ImportDate = new DateTime(2024, 6, 25), ImportFormatColumnCount = 8, FileName = file });
                    // The first line's full number is written with dashes and still resolves to
                    // the new counter. "NO-SUCH" resolves to no counter. The third line's numbers
                    // belong to counter 14 in the shared data.
                    var lines = new[] { line("01-0250-5000-01", first.Number, 6.5m), line("010250500001", "NO-SUCH", 9), line("010250400001", "1919001", 20) };
                    Assert.Equal(new[] { first.Id, -1, 14 }, lines.Select(l => l.Counter.Id));

                    // The unmatched line is linked by hand to an account and to the second
                    // counter. UpdateCounterRegistrationImport returns an empty string when it
                    // succeeds.
                    lines[1].AccountFullNumber = new AccountFullNumber { AccountId = 2505 };
                    lines[1].Counter = second;
                    Assert.Equal("", presenter.GetExchangeService.UpdateCounterRegistrationImport(lines[1]));
                    // AddCounterRegistrationImport imports the lines with the given ids and
                    // returns one row per line. Each row's result_text is keyed here by the line's
                    // import id.
                    var results = presenter.GetExchangeService.AddCounterRegistrationImport(lines.Select(l => l.Id).ToArray()).Rows.Cast<DataRow>()
                        .ToDictionary(row => (long)row["counter_registration_import_id"], row => (string)row["result_text"]);

                    // A successful line reports the id of the reading it created, as text.
                    Assert.Equal(presenter.GetCounterService.GetCounterRegistrations(first.Id).First().Id.ToString(), results[lines[0].Id]);
                    Assert.Equal(presenter.GetCounterService.GetCounterRegistrations(second.Id).First().Id.ToString(), results[lines[1].Id]);
                    // Counter 14 already holds a reading larger than 20, so this line is refused
                    // with this message and creates no reading.
                    Assert.Equal("Нельзя вносить меньшее показание счетчика", results[lines[2].Id]);
                    var loaded = presenter.GetExchangeService.GetCounterRegistrationImportFiles().Rows.Cast<DataRow>().Single(row => (string)row["file_name"] == file);
                    // file_date is the first of the import date's month (25.06 gives 01.06). There
                    // were 3 rows, of which 2 were imported because the third was refused. The
                    // column count of 8 comes from ImportFormatColumnCount.
                    Assert.Equal(new object[] { new DateTime(2024, 6, 1), 3L, 2L, 8 }, new[] { "file_date", "count_row", "count_imported", "count_column" }.Select(name => loaded[name]));
                }
                finally
                {
                    // The file is found by its name, its month date and its column count, all
                    // matching what was stored.
                    Assert.Equal("", presenter.GetExchangeService.DeleteCounterRegistrationImportFile(new CounterRegistrationImport { FileName = file, ImportDate = new DateTime(2024, 6, 1), ImportFormatColumnCount = 8 }));
                    // Deleting the import file leaves the reading it made, so the counter still
                    // has exactly one reading before it is deleted.
                    Assert.Equal(1, presenter.GetCounterService.GetCounterRegistrations(first.Id).Count());
                    presenter.GetCounterService.DeleteFlatCounter(first.Id);
                    presenter.GetCounterService.DeleteFlatCounter(second.Id);
                }
            });
        }

        /// <summary>
        /// Fetches the portal's June readings and adds them; each result is either a new reading's
        /// id or a refusal message.
        /// </summary>
        [Fact]
        public void ThePortalsReadingsOfTheMonthAreAddedEachWithItsResult()
        {
            CounterScreens.Open("ExchangeWorkItemController", "CounterRegistrationImportView", (root, view) =>
            {
                var presenter = CounterScreens.Member<CounterRegistrationImportViewPresenter>(view, "_presenter");
                // Culture is set per thread, so the old culture is kept here and put back in the
                // finally block.
                var culture = Thread.CurrentThread.CurrentCulture;
                List<CounterRegistrationWeb> readings;
                // The screen asks for the month as the Russian short date gives it ("06-2024").
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                try
                {
                    // Traced: the ru-RU short date of 1 June 2024 is "01.06.2024"; Substring(3, 7)
                    // gives "06.2024", and Replace turns it into "06-2024".
                    var month = new DataBaseMonthWeb(presenter.GetSettingService.GetCurrentDbName(), new DateTime(2024, 6, 1).ToShortDateString().Substring(3, 7).Replace(".", "-"));
                    // Posts the month as JSON to the address the view holds and reads back a list
                    // of readings.
                    readings = new JsonServiceClient(((CounterRegistrationImportView)view).BaseUrl4WebServerAccountCounter).Post<List<CounterRegistrationWeb>>("/api/get_counter_registrations/", month);
                    // Each result row is shown as "column0: column1", that is a counter id and
                    // then either the new reading's id or a message. The note text passed in is
                    // stored on every created reading.
                    var results = presenter.GetCounterService.AddCounterRegistrationWeb(readings, "Импорт из личного кабинета.").Rows.Cast<DataRow>().Select(row => row[0] + ": " + row[1]).ToList();

                    // Counter 12 appears twice in the results: one reading is added, and the other
                    // is refused because the counter is not found under the account that reading
                    // names.
                    var made = presenter.GetCounterService.GetCounterRegistrations(12).First();
                    Assert.Equal(new[] { "12: " + made.Id, "14: " + presenter.GetCounterService.GetCounterRegistrations(14).First().Id,
                        "15: Нельзя вносить меньшее показание счетчика", "12: Счетчик 12 не найден у лицевого счета 010000200001" }, results);
                    // The created reading keeps the portal's value and date (24.06) together with
                    // the note passed to AddCounterRegistrationWeb.
                    Assert.Equal(new object[] { 64.5m, new DateTime(2024, 6, 24), "Импорт из личного кабинета." }, new object[] { made.Value, made.Date, made.Note });
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    // Only counters 12 and 14 got a June reading; counter 15's reading was
                    // refused, so there is nothing to remove for it.
                    foreach (var counterId in new[] { 12L, 14L })
                        presenter.GetCounterService.DeleteCounterRegistration(presenter.GetCounterService.GetCounterRegistrations(counterId).First(r => r.Date.Month == 6));
                }
            });
        }

        /// <summary>
        /// Checks that both registers list open counters with their last reading and date, and that
        /// group counters are left out.
        /// </summary>
        [Fact]
        public void TheRegistersOfCountersForTheBankAndTheGorodSystemHoldTheOpenCountersWithTheirLastReadings()
        {
            CounterScreens.Open("ExchangeWorkItemController", "CountersRegisterExportView", (root, view) =>
            {
                var exchange = CounterScreens.Member<CountersRegisterExportViewPresenter>(view, "_presenter").GetExchangeService;

                // Each exported row is joined with ";" so a whole row can be compared as one
                // string; every cell is cast to string.
                var bank = exchange.GetCountersRegisterExport().Rows.Cast<DataRow>().Select(row => string.Join(";", row.ItemArray.Cast<string>())).ToList();
                // A row holds the system name, the account's full number, the counter id, the
                // service code, the counter number, the service name, the last reading's date and
                // value, and the address.
                Assert.Contains("prometheus;010250500001;15;ГВС;1919002;Горячее водоснабжение;31.05.2024;38;г. Энск, ул. Мира, д. 19, кв. 2", bank);
                // Group counters never appear in the bank register.
                Assert.DoesNotContain(bank, row => row.Contains(";Групповой_"));

                // The Gorod register is filtered by an address path and a month and comes back as
                // one text. Its lines are separated by CRLF and numbered from 1, and each holds
                // the account's full number joined to the counter id, for example
                // "010250400001-14".
                var gorod = exchange.GetCountersRegisterExport2Gorod(new FiltersGroup { Address = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19", Month = new DateTime(2024, 6, 1) });
                Assert.Equal(new[] { "1;010250400001-14;ГВС № 1919001;23;31.05.2024;Горячее водоснабжение;г. Энск, ул. Мира, д. 19, кв. 1",
                    "2;010250500001-15;ГВС № 1919002;38;31.05.2024;Горячее водоснабжение;г. Энск, ул. Мира, д. 19, кв. 2" }, gorod.Split(new[] { "\r\n" }, StringSplitOptions.None));
            });
        }
    }
}
