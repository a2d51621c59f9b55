/*
 * Tests the plea generator, built on Fake services placed in a small work item tree: a root with
 * billing and jurist child work items, keyed by the modules' names. The fakes record their call
 * arguments in the instance's lists, and they hand back _pleaAccount, so each test can see what
 * the generator asked for and what it wrote. xUnit makes a new instance for each test, so these
 * lists and the table start empty every time. The tests check PrepareDataSet's table names,
 * PrintPlea's report pages through a FastReport PreviewControl, and the manual-values view's
 * cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;
using Solvotia.Prometheus.JuristModule.Services;
using Solvotia.Prometheus.JuristModule.Views.PleaView;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristModuleCore
{
    /// <summary>
    /// What the plea generator hands to the plea report: the tables it gathers for a suit, under the names the
    /// report's pages read, the pages it keeps for the suit's type, share and penalty, and the values a user changes in
    /// those tables before printing.
    /// </summary>
    public class PleaGeneratorServiceTests
    {
        /// <summary>
        /// Holds the arguments of each GetChargePayment call. Argument 6 is the defendant row asked
        /// for, or -1 for the whole account.
        /// </summary>
        private readonly List<object[]> _chargePaymentCalls = new List<object[]>();
        /// <summary>
        /// Holds the arguments of each GetRequestTakingEvidenceText call. The first two are checked
        /// against the suit's account and service group.
        /// </summary>
        private readonly List<object[]> _requestTakingEvidenceCalls = new List<object[]>();
        /// <summary>
        /// Returned by the fake GetPleaAccountView, so the generator fills this same table and the
        /// test reads judge_data and bill_part from it.
        /// </summary>
        private readonly DataTable _pleaAccount = new DataTable();

        /// <summary>
        /// Only the type, the share and the penalty change between tests. The ids, the number and
        /// the period stay fixed.
        /// </summary>
        private static Suit NewSuit(string suitType, int numerator, int denominator, decimal penalty)
        {
            return new Suit
            {
                SuitId = 42, AccountId = 7, ServiceGroupId = 3, Number = "12", SuitType = suitType,
                Numerator = numerator, Denominator = denominator, Penalty = penalty,
                PaymentPeriodStart = new DateTime(2023, 1, 1), PaymentPeriodEnd = new DateTime(2023, 12, 31)
            };
        }

        /// <summary>
        /// Adds columns to _pleaAccount, so it can be called only once per test, since adding the
        /// same column name twice throws.
        /// </summary>
        private PleaGeneratorService NewGenerator(Suit suit, PreviewControl preview)
        {
            _pleaAccount.Columns.Add("judge_data");
            _pleaAccount.Columns.Add("signer_part");
            _pleaAccount.Columns.Add("bill_part");
            // One row of empty strings, which PrintPlea fills from the judge information.
            _pleaAccount.Rows.Add("", "", "");
            var defendants = new List<SuitDefendant>
            {
                new SuitDefendant { defendant_id = 1, fio = "Петров П.П." },
                new SuitDefendant { defendant_id = 2, fio = "Петрова А.А.", is_owner = true }
            };
            var suits = new Fake<ISuitService>()
                .On("GetSuitDefendants", args => defendants)
                .On("ToDataTable", args =>
                {
                    var table = new DataTable();
                    table.Columns.Add("Id", typeof(long));
                    table.Columns.Add("defendant_id", typeof(long));
                    table.Columns.Add("is_owner", typeof(bool));
                    table.Rows.Add(101L, 1L, false);
                    table.Rows.Add(102L, 2L, true);
                    return table;
                })
                .On("GetPenaltyRegistersIntervalTableBySuit", args => new DataTable())
                .On("GetRequestTakingEvidenceText", args => { _requestTakingEvidenceCalls.Add(args); return new DataTable(); });
            var reports = new Fake<IReportService>()
                .On("GetPleaAccountView", args => _pleaAccount)
                .On("GetChargePayment", args => { _chargePaymentCalls.Add(args); return new DataTable(); })
                .On("GetChargePenalty", args => new DataTable());
            var root = new WorkItem();
            WorkItem billing = root.WorkItems.AddNew<WorkItem>("Solvotia.Prometheus.BillingCenterModule");
            billing.Services.Add<IAccountService>(new Fake<IAccountService>().Object);
            billing.Services.Add<IPhysicalPersonService>(new Fake<IPhysicalPersonService>().Object);
            billing.Services.Add<IPenaltyService>(new Fake<IPenaltyService>().Object);
            billing.Services.Add<IAccountNumberService>(new Fake<IAccountNumberService>()
                .On("GetListAccountFullNumberByAccountId", args => new List<AccountFullNumber> { new AccountFullNumber(7, 3) }).Object);
            WorkItem jurist = root.WorkItems.AddNew<WorkItem>("Solvotia.Prometheus.JuristModule");
            jurist.Services.Add<ISuitService>(suits.Object);
            jurist.Services.Add<IReportService>(reports.Object);
            jurist.Services.Add<ISettingService>(new Fake<ISettingService>().On("GetHeatRegion", args => new HeatRegion()).Object);

            // The preview is null for the data-only tests and a real PreviewControl for the
            // printing tests.
            var generator = new PleaGeneratorService();
            generator.InitializeModule(new HeatRegion(), jurist, preview, suit);
            return generator;
        }

        [Fact]
        public void AFullSharePleaWithoutPenaltyGetsTheChargesOfTheWholeAccountAndTheMeterReadingRequest()
        {
            // A 1/1 share with no penalty.
            var generator = NewGenerator(NewSuit(Suit.SuitTypeSuitStatement, 1, 1, 0), null);

            DataSet data = generator.PrepareDataSet(false, new DateTime(2024, 3, 5), true);

            // Without a penalty no penalty tables are added. A suit statement also gets the
            // meter-reading request table.
            Assert.Equal(new[] { "tPleaAccount", "tChargePayment", "tRequestTakingEvidence" }, data.Tables.Cast<DataTable>().Select(t => t.TableName));
            // The whole account is asked for with -1 rather than a defendant row.
            Assert.Equal(-1L, _chargePaymentCalls.Single()[6]);
        }

        [Fact]
        public void APartShareSuitWithPenaltyGetsTheOwnersChargesAndThePenaltyTables()
        {
            // A 1/3 share with a penalty of 150 gives the by-part charges and both penalty tables.
            // The charges are asked for the owner's row Id, 102.
            var generator = NewGenerator(NewSuit(Suit.SuitTypeWritStatement, 1, 3, 150m), null);

            DataSet data = generator.PrepareDataSet(false, new DateTime(2024, 3, 5), true);

            Assert.Equal(new[] { "tPleaAccount", "tChargePaymentByPart", "tPenaltyInterval", "tChargePenalty" }, data.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(102L, _chargePaymentCalls.Single()[6]);
        }

        [Fact]
        public void APrintedPleaCarriesTheJudgeAndKeepsThePagesOfItsSuit()
        {
            string directory = Environment.CurrentDirectory;
            // The generator runs from its assembly's directory. The earlier directory is restored
            // in finally so later tests are not affected.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(PleaGeneratorService).Assembly.Location);
            try
            {
                var preview = new PreviewControl();
                var generator = NewGenerator(NewSuit(Suit.SuitTypeWritStatement, 1, 1, 0), preview);
                // A printer name is set, so the output does not stop for a missing printer.
                generator.printerName = "Принтер";

                // The judge information is given as the judge's name, the court, the signer part
                // and the bill part.
                Assert.True(generator.PrintPlea(NewSuit(Suit.SuitTypeWritStatement, 1, 1, 0), false,
                    new[] { "Иванов И.И.", "Мировой судья участка № 1", "Подпись", "Счёт" }, ESuitOutMode.somViewer));

                // Of the report's pages, only the writ statement and the charges are kept for a
                // 1/1 writ suit without a penalty.
                Assert.Equal(new[] { "WritStatement", "ChargePayment" }, preview.Report.Pages.Select(p => p.Name));
                // judge_data is built as the court, a newline, then the judge: "Мировой судья
                // участка № 1" + NewLine + "Иванов И.И.".
                Assert.Equal("Мировой судья участка № 1" + Environment.NewLine + "Иванов И.И.", _pleaAccount.Rows[0]["judge_data"]);
                Assert.Equal("Счёт", _pleaAccount.Rows[0]["bill_part"]);
                // The report's file name starts with the suit number 12 and an underscore.
                Assert.StartsWith("12_", preview.Report.FileName);
            }
            finally
            {
                Environment.CurrentDirectory = directory;
            }
        }

        [Fact]
        public void APleaIsShownOnScreenWithItsRequestPageWithoutAPrinterButIsNotPrintedWithoutOne()
        {
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(PleaGeneratorService).Assembly.Location);
            try
            {
                // DialogCloser closes each dialog and keeps its text for the checks below.
                using (var dialogs = new DialogCloser())
                {
                    var preview = new PreviewControl();
                    Suit suit = NewSuit(Suit.SuitTypeSuitStatement, 1, 1, 0);
                    var generator = NewGenerator(suit, preview);
                    string[] judgeInfo = { "", "", "", "" };

                    // On screen no printer is needed, and the meter-reading request page gets its data.
                    Assert.True(generator.PrintPlea(suit, false, judgeInfo, ESuitOutMode.somViewer, true));
                    Assert.Equal(new[] { "SuitStatement", "ChargePayment", "RequestTakingEvidence" }, preview.Report.Pages.Select(p => p.Name));
                    // The request page's data is asked for with the suit's account 7 and service
                    // group 3.
                    Assert.Equal(new object[] { 7L, 3L }, _requestTakingEvidenceCalls.Single().Take(2));
                    Assert.Empty(dialogs.Texts);

                    // Printer mode without a printer name returns false and shows «Не указан
                    // принтер!».
                    Assert.False(generator.PrintPlea(suit, false, judgeInfo, ESuitOutMode.somPrinter));
                    Assert.Equal(new[] { "Не указан принтер!" }, dialogs.Texts);
                }
            }
            finally
            {
                Environment.CurrentDirectory = directory;
            }
        }

        [Fact]
        public void ManualValuesLeftWithoutSavingAreNotKeptInThePleasData()
        {
            var data = new DataSet();
            // A one-row tCommon table holding the judge's name is the only data the view gets.
            DataTable common = data.Tables.Add("tCommon");
            common.Columns.Add("judge_fio");
            common.Rows.Add("Иванов И.И.");
            using (var form = new Form())
            {
                var view = new PrePrintManualValuesView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                view.InitFromDataSet(data, null, new PleaViewPresenter { WorkItem = new WorkItem() });
                var grid = (DataGridView)view.Controls.Find("dataGridView_ChangeParams_Account", true).Single();
                // The grid edits a cell as soon as it is entered.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Assert.True(grid.IsCurrentCellInEditMode);
                grid.EditingControl.Text = "Петров П.П.";
                Assert.True(grid.EndEdit());
                // Ending the edit writes the value straight into the DataTable row.
                Assert.Equal("Петров П.П.", common.Rows[0]["judge_fio"]);

                ((Button)view.Controls.Find("button_cancelAndExit", true).Single()).PerformClick();

                // Cancel brings back the row's whole content, and the row again holds only the
                // original name.
                Assert.Equal(new object[] { "Иванов И.И." }, common.Rows[0].ItemArray);
            }
        }
    }
}
