/*
 * Runs SbImportViewPresenter through whole register imports, using files written to a temporary
 * directory. The constructor builds the presenter with stub services and a working
 * CSVImportService, then calls OnViewReady and ResetImport. Each test writes a register, sets the
 * import type and the file list, builds the service-to-bank-code map and prepares the import
 * before importing it. Every payment list that the presenter passes to the bank service's
 * addPayments is captured, so the tests can check the amounts, scopes, services and dates that
 * would be saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Import.CSV;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Import;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleExchange
{
    /// <summary>
    /// The bank register import: file name rules, the checks of each row and the payments the
    /// presenter hands to the bank service, with the registers parsed by Infrastructure.Library's CSVImportService.
    /// </summary>
    public class SbImportPresenterTests : IDisposable
    {
        /// <summary>
        /// Returned as the last charge date in every test. With this date, a register dated 5 June
        /// 2024 passes the name check and one dated 1 July 2024 is refused.
        /// </summary>
        private static readonly DateTime LastChargeDate = new DateTime(2024, 5, 31);
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "sbimport-" + Guid.NewGuid().ToString("N"));
        private readonly Fake<IBankService> _bank = new Fake<IBankService>();
        private readonly List<List<PaymentData>> _sent = new List<List<PaymentData>>();
        private readonly SbImportViewPresenter _presenter;

        public SbImportPresenterTests()
        {
            Directory.CreateDirectory(_directory);
            _bank.On("addPayments", args => { _sent.Add((List<PaymentData>)args[0]); return string.Empty; });
            // Services 5 and 7 carry the bank letters В and Г. GetServiceToSbCodeDictionary builds
            // its map from these, and the Rnko row's letters are matched to service ids through
            // that map.
            var services = new List<Service> { new Service(5) { SbCode2013 = "В" }, new Service(7) { SbCode2013 = "Г" } };
            // Only account number 1000001 resolves, to account 41. Every other number gets an
            // empty AccountFullNumber, and the lookup by imported number always finds nothing. The
            // account has service 5 and no meters, and the set of non-importing meter rows is
            // empty.
            _presenter = new SbImportViewPresenter
            {
                GetSettingService = new Fake<ISettingService>().On("get_GetLastChargeDate", args => LastChargeDate).Object,
                GetAccountNumberService = new Fake<IAccountNumberService>()
                    .On("GetAccountFullNumberByFullNumber", args => (string)args[0] == "1000001" ? new AccountFullNumber(41, 1) : new AccountFullNumber())
                    .On("GetListAccountFullNumberByImportedNumber", args => new List<AccountFullNumber>()).Object,
                GetAccountService = new Fake<IAccountService>().On("GetServiceIdList4Account", args => new List<long> { 5 }).Object,
                GetCounterService = new Fake<ICounterService>().On("GetFlatCounters", args => new List<FlatCounter>()).Object,
                GetServicesService = new Fake<IServiceService>().On("GetServiceses", args => services).Object,
                GetCSVImportService = new CSVImportService { TextEncodingService = new TextEncodingService() },
                GetBankService = _bank.Object,
                StatisticsViewLabel = new Label(),
                NonImportingCountersRows = new CSVFileRow[0]
            };
            _presenter.OnViewReady();
            _presenter.ResetImport();
        }

        public void Dispose()
        {
            _presenter.StatisticsViewLabel.Dispose();
            Directory.Delete(_directory, true);
        }

        /// <summary>
        /// Writes the lines as UTF-8 under the given name in the temporary directory. Returns a
        /// file entry holding the full path, which is read later when the import is prepared.
        /// </summary>
        private ImportCSVFile Register(string name, params string[] lines)
        {
            string path = Path.Combine(_directory, name);
            File.WriteAllLines(path, lines, Encoding.UTF8);
            return new ImportCSVFile { Name = path };
        }

        /// <summary>
        /// Sets the import type and the single file, builds the service-to-bank-code map, and then
        /// has PrepareImport read and check every row of the file.
        /// </summary>
        private void Prepare(string importType, ImportCSVFile file)
        {
            _presenter.ImportFileTypeValue = importType;
            _presenter.ImportFiles = new List<ImportCSVFile> { file };
            _presenter.GetServiceToSbCodeDictionary();
            _presenter.PrepareImport();
        }

        [Fact]
        public void ARegisterNameMustFollowItsBanksPatternAndStayWithinTheOpenMonth()
        {
            // 86350_00012_05062024.txt splits into a prefix, the order number 00012 and the date
            // 05 06 2024. The check writes the number and the date back onto the file entry.
            _presenter.ImportFileTypeValue = ImportFileType.SberBank;
            var good = new ImportCSVFile { Name = "86350_00012_05062024.txt" };
            Assert.True(_presenter.ValidateFileNameForImport(good));
            Assert.Equal("00012", good.PaymentOrderNumberForBank);
            Assert.Equal(new DateTime(2024, 6, 5), good.PaymentOrderDate);

            // A name without the order-number part is refused with a message that quotes the
            // expected pattern, and IsValidFiles becomes false.
            var offPattern = Assert.Throws<ArgumentException>(() => _presenter.ValidateFileNameForImport(new ImportCSVFile { Name = "86350_05062024.txt" }));
            Assert.Contains("ННННО_ППППП_ДДММГГГГ.txt", offPattern.Message);
            Assert.False(_presenter.IsValidFiles);

            var nextMonth = Assert.Throws<ArgumentException>(() => _presenter.ValidateFileNameForImport(new ImportCSVFile { Name = "86350_00012_01072024.txt" }));
            Assert.Contains("больше текущего расчетного месяца", nextMonth.Message);

            _presenter.ImportFileTypeValue = ImportFileType.CashBox;
            Assert.True(_presenter.ValidateFileNameForImport(new ImportCSVFile { Name = "касса.xls" }));
        }

        [Fact]
        public void ASberbankRowPaysEachServiceItsSumAndPenaltiesAsTheirOwnType()
        {
            // Each row lists groups of service id, name and amount between [!] marks, for period
            // 052024. The first row pays 100,50 to service 5 and 2,25 to service 16. The second
            // row's account 10000x1 holds a letter, so that row is marked incorrect.
            var file = Register("86350_00012_05062024.txt",
                "01-06-2024;10-00-00;8635;1;77;1000001;Иванов И.И.;Лесная 1-5;052024;[!];5;Отопление;100,50;16;Пени;2,25;[!];;102,75;102,75;0,00",
                "01-06-2024;10-00-00;8635;1;78;10000x1;Петров П.П.;Лесная 2-7;052024;[!];5;Отопление;10,00;[!];;10,00;10,00;0,00");
            Prepare(ImportFileType.SberBank, file);

            Assert.True(file.Rows[0].IsCorrect);
            Assert.False(file.Rows[0].IsSummaryPayment);
            Assert.False(file.Rows[1].IsCorrect);
            Assert.Contains("должен содержать только цифры", file.Rows[1].Fields[ImportFileType.SbAccountColumns.LS.ToString()].ErrorMessage);

            // Exactly one list reaches the bank service and it holds only the first row's
            // payments. The sum goes as scope 1 and the penalty as scope 2, both on account 41,
            // and the charge period starts 1 May 2024, taken from the row's 052024.
            Assert.Equal(string.Empty, _presenter.ImportCSVFileCberbank(file));
            var payments = Assert.Single(_sent);
            Assert.Equal(new[] { "1:5:100.50", "2:16:2.25" }, payments.Select(payment => payment.ScopeId + ":" + payment.Services.Single() + ":" + payment.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.All(payments, payment => Assert.Equal(41, payment.AccountFullNumber.AccountId));
            Assert.All(payments, payment => Assert.Equal(new DateTime(2024, 5, 1), payment.ChargePeriod.StartDate));
        }

        [Fact]
        public void AnRnkoRowPaysItsSumPenaltyAndCourtCostsToTheServicesOfItsBankLetters()
        {
            // An Rnko row has 29 pipe-separated columns indexed by RnkoColumns. Every column not
            // set below stays empty.
            var columns = new string[29];
            for (int i = 0; i < columns.Length; i++)
                columns[i] = string.Empty;
            columns[(int)ImportFileType.RnkoColumns.IDENT] = "1000001";
            columns[(int)ImportFileType.RnkoColumns.INFO] = "Иванов И.И.";
            // The letters ВГ name services 5 and 7 through the map, so every payment from this row
            // carries both service ids.
            columns[(int)ImportFileType.RnkoColumns.TYPE_USL] = "ВГ";
            columns[(int)ImportFileType.RnkoColumns.PERIOD] = "05.24";
            columns[(int)ImportFileType.RnkoColumns.SUMPL] = "300,00";
            // Amounts are read whether they use a comma, a dot or no decimals at all: 300,00, 4.10
            // and 150.
            columns[(int)ImportFileType.RnkoColumns.SUMPENI] = "4.10";
            columns[(int)ImportFileType.RnkoColumns.SUMDUTY] = "150";
            columns[(int)ImportFileType.RnkoColumns.KASAP] = "K12";
            columns[(int)ImportFileType.RnkoColumns.DATADOC] = "03.06.24";
            columns[(int)ImportFileType.RnkoColumns.DATAPR] = "04.06.24";
            var file = Register("0001_00005_050624.txt", string.Join("|", columns));
            Prepare(ImportFileType.Rnko, file);

            Assert.True(file.Rows[0].IsCorrect);
            // The court cost 150 is sent first as scope 4, then the sum 300.00 as scope 1 and the
            // penalty 4.10 as scope 2. Each payment is dated by DATAPR (4 June 2024), not by
            // DATADOC.
            Assert.Equal(string.Empty, _presenter.ImportCSVFileCberbank012013(file));
            var payments = Assert.Single(_sent);
            Assert.Equal(new[] { "4:150", "1:300.00", "2:4.10" }, payments.Select(payment => payment.ScopeId + ":" + payment.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.All(payments, payment => Assert.Equal(new long?[] { 5, 7 }, payment.Services));
            Assert.All(payments, payment => Assert.Equal(new DateTime(2024, 6, 4), payment.Date));
        }
    }
}
