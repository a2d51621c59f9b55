/*
 * Tests the jurist module's debtor, suit and report screen presenters. JuristWorkItem builds the
 * root, billing and jurist work items with fakes, and ReportPresenterTests reuses it. DutyWorkItem
 * and SuitCreatingWorkItem instead put the real SuitService over a fake IDataAccessService that
 * builds NpgsqlCommand objects and reads their parameters, so the stored procedure names and
 * argument values SuitService sends are visible without a database. Results go into _calls, and
 * xUnit creates a fresh instance, and so a fresh list, for every test. Tests that expect message
 * boxes run inside a DialogCloser and count the boxes it closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Reporting.WinForms;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Services;
using Solvotia.Prometheus.JuristModule.Views.BatchPleaView;
using Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView;
using Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView;
using Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView;
using Solvotia.Prometheus.JuristModule.Views.DebtorsView;
using Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

namespace Solvotia.Prometheus.Tests.JuristModuleViews
{
    /// <summary>
    /// The rules that the lawyers' debtor and suit screens rest on, through their presenters as the program joins
    /// them to the two modules' work items.
    /// </summary>
    public class ScreenPresenterTests
    {
        /// <summary>
        /// Shared log that the fakes' handlers append to; each test compares it with the lines it
        /// expects.
        /// </summary>
        private readonly List<string> _calls = new List<string>();

        /// <summary>
        /// The jurist module's work item under a root that holds the billing module's; the database is a fake that
        /// answers nothing unless a test says so.
        /// </summary>
        internal static WorkItem JuristWorkItem(ISuitService suits, IReportService reports, IExcelService excel = null,
                                               IDataAccessService database = null)
        {
            var root = new WorkItem();
            // The data access service sits on the root, above both modules. The other services sit
            // in the module work item that owns them.
            root.Services.Add<IDataAccessService>(database ?? new Fake<IDataAccessService>().Object);
            WorkItem billing = root.WorkItems.AddNew<WorkItem>("Solvotia.Prometheus.BillingCenterModule");
            billing.Services.Add<IUiDataSourceService>(new Fake<IUiDataSourceService>().Object);
            // Every heat region lookup answers region 1.
            billing.Services.Add<ISettingService>(new Fake<ISettingService>().On("GetHeatRegion", args => new HeatRegion(1)).Object);
            billing.Services.Add<IAccountService>(new Fake<IAccountService>().Object);
            billing.Services.Add<IDebitTypeService>(new Fake<IDebitTypeService>().Object);
            WorkItem jurist = root.WorkItems.AddNew<WorkItem>("Solvotia.Prometheus.JuristModule");
            jurist.Services.Add<ISuitService>(suits);
            jurist.Services.Add<IReportService>(reports);
            jurist.Services.Add<IExcelService>(excel ?? new Fake<IExcelService>().Object);
            return jurist;
        }

        private static string Day(object date)
        {
            // Formats a date argument to yyyy-MM-dd, so expected lines don't depend on time of day
            // or culture.
            return ((DateTime)date).ToString("yyyy-MM-dd");
        }

        [Fact]
        public void TheDebtStructureGivesTheChargesThenTheAccountClearedOfMarkupThenATitleSignedByTheBillSigner()
        {
            var charges = new DataTable();
            var account = new DataTable();
            account.Columns.Add("account_fio");
            // The name carries markup tags, which the test expects the presenter to strip in
            // place.
            account.Rows.Add("<b>Иванов И. И.</b>");
            var reports = new Fake<IReportService>()
                .On("GetPleaAccountView", args => { _calls.Add("account " + args[1] + " " + args[2] + " " + args[3]); return account; })
                .On("GetChargePayment", args =>
                {
                    _calls.Add("charges " + args[0] + " " + args[1] + " " + Day(args[2]) + " " + Day(args[3]) + " " + args[4] + " " + Day(args[5]) + " " + args[6]);
                    return charges;
                });
            // Only the "AllStatementGeneration" category has a setting; its signer_multi value is
            // what the title must be signed with.
            var suits = new Fake<ISuitService>().On("GetSettingValues", args => (string)args[0] == "AllStatementGeneration"
                ? new List<JuristSettingValue> { new JuristSettingValue { msv_sub_category = "signer_multi", msv_value = "Директор" } }
                : new List<JuristSettingValue>());
            var presenter = new DebitStructAnalyzeViewPresenter { WorkItem = JuristWorkItem(suits.Object, reports.Object) };
            presenter.OnViewReady();

            // Account 7 with service group 3, the period 2021–2023, the flag true, and 1 Mar 2024
            // as the charge date.
            DataSet report = presenter.GenerateReportData(new AccountFullNumber(7, 3), new DateTime(2021, 1, 1), new DateTime(2023, 12, 31), true, new DateTime(2024, 3, 1));

            // The account query gets 7, 3 and -1. The charge query gets the account, the group,
            // both period ends, the flag, the charge date and -1, in that order.
            Assert.Equal(new[] { "account 7 3 -1", "charges 7 3 2021-01-01 2023-12-31 True 2024-03-01 -1" }, _calls);
            // The DataSet holds the service's own tables, charges first and account second,
            // followed by the tCommon title table.
            Assert.Same(charges, report.Tables[0]);
            Assert.Same(account, report.Tables[1]);
            // The markup is removed from the account table itself, since that table is the same
            // object the service returned.
            Assert.Equal("Иванов И. И.", account.Rows[0]["account_fio"]);
            Assert.Equal("Директор", report.Tables["tCommon"].Rows[0]["sign_company_string"]);
            // The title date is today's date, not the 1 Mar 2024 passed as the charge date.
            Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), report.Tables["tCommon"].Rows[0]["filterDateShear"]);
        }

        [Fact]
        public void TheDebtWorkAnalysisSendsTheFilterTextAndTheTotalsFlagAndNamesItsTableAfterTheTemplatesDataSet()
        {
            var reports = new Fake<IReportService>().On("GetDebtWorAnalysisReport", args =>
            {
                _calls.Add(args[0] + " " + args[1]);
                return new DataTable("debts");
            });
            var presenter = new DebtWorkReportViewPresenter { WorkItem = JuristWorkItem(new Fake<ISuitService>().Object, reports.Object) };
            presenter.OnViewReady();
            var filter = new DebtorFilter { SourceId = 2, Address = "г. Город" };

            DataSet report = presenter.GetDebtWorAnalysisReport(filter, true);

            // The first argument renders exactly as the DebtorFilter given, followed by the totals
            // flag.
            Assert.Equal(new[] { filter + " True" }, _calls);
            // Whatever name the service gave its table ("debts" here), the presenter renames it to
            // the template's data set name.
            Assert.Equal("DebtWorkReport", report.Tables[0].TableName);
        }

        [Fact]
        public void TheTemplatesTheScreensLoadByNameShipInTheModuleWithThePagesTheyKeep()
        {
            // The real ReportService is used, so LoadReport reads the templates built into the
            // module.
            var presenter = new DebtWorkReportViewPresenter { WorkItem = JuristWorkItem(new Fake<ISuitService>().Object, new ReportService()) };
            presenter.OnViewReady();
            using (var viewer = new ReportViewer())
            {
                // Loading both templates by name passes as long as neither throws.
                presenter.LoadReport(viewer, "DebtWorkReport");
                presenter.LoadReport(viewer, "DebtWorkReportByAccounts");
            }

            // The page names each template must contain. An empty array checks only that the
            // template is embedded and loads.
            var pages = new Dictionary<string, string[]>
            {
                { "DebtByLawsuitInfoReport", new[] { "repVer0", "repVer1" } },
                { "EnforcementProceedingsRegister", new[] { "pageLong", "pageShort", "pageShortBank" } },
                { "CourtOrder", new string[0] },
                { "EdvMatchingValidation", new string[0] },
                { "EdvMatchingReport", new string[0] }
            };
            foreach (var template in pages)
            {
                var report = new FastReport.Report();
                // Templates are embedded resources named with the module's ReportTemplates prefix,
                // the key and ".frx".
                report.Load(typeof(ReportService).Assembly.GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates." + template.Key + ".frx"));
                // xUnit's Subset checks that its second set is contained in its first. The
                // required names must be among the template's pages, and extra pages are allowed.
                Assert.Subset(new HashSet<string>(report.Pages.Select(page => page.Name)), new HashSet<string>(template.Value));
            }
        }

        /// <summary>
        /// The jurist work item with the suit service over a database that answers the duty query with 1234.50 and
        /// notes the suit type asked, or that has no connection.
        /// </summary>
        private WorkItem DutyWorkItem(bool failing = false)
        {
            var database = new Fake<IDataAccessService>()
                .On("get_CurrentUser", args => new PrometheusUser("jurist"))
                .On("GetStoredProcCommand", args =>
                {
                    // In failing mode the command can't even be created, which is how the service
                    // failure is simulated.
                    if (failing)
                        throw new InvalidOperationException("no connection");
                    return new NpgsqlCommand((string)args[0]);
                })
                .On("ExecuteScalar", args =>
                {
                    var command = (NpgsqlCommand)args[0];
                    // Records the procedure name and its first parameter, which is the suit type
                    // text.
                    _calls.Add(command.CommandText + " " + command.Parameters[0].Value);
                    // Every scalar query answers 1234.50, whatever the arguments.
                    return 1234.50m;
                });
            return JuristWorkItem(new SuitService(), new Fake<IReportService>().Object, database: database.Object);
        }

        [Fact]
        public void TheManualSuitsDutyIsAskedForTheWritOrTheClaimAndIsZeroWithoutDebtOrWhenTheServiceFails()
        {
            var presenter = new CreateSuitManualViewPresenter { WorkItem = DutyWorkItem() };
            presenter.OnViewReady();
            bool ok;

            // With debt 0 and penalty 0 the duty is 0 and counts as success, and no query is sent.
            Assert.Equal(0m, presenter.GetDuty(0, 0, ESuitType.estWritStatement, DateTime.Today, out ok));
            Assert.True(ok);
            Assert.Empty(_calls);
            Assert.Equal(1234.50m, presenter.GetDuty(5000, 10, ESuitType.estWritStatement, DateTime.Today, out ok));
            Assert.Equal(1234.50m, presenter.GetDuty(5000, 10, ESuitType.estPleaStatement, DateTime.Today, out ok));
            // The writ asks with "writ statement" and the plea with "suit statement" as the first
            // parameter.
            Assert.Equal(new[] { "jurist.get_duty writ statement", "jurist.get_duty suit statement" }, _calls);

            presenter = new CreateSuitManualViewPresenter { WorkItem = DutyWorkItem(true) };
            presenter.OnViewReady();
            // When creating the command throws, GetDuty returns 0 and sets ok to false rather than
            // letting the exception through.
            Assert.Equal(0m, presenter.GetDuty(5000, 10, ESuitType.estPleaStatement, DateTime.Today, out ok));
            Assert.False(ok);
        }

        /// <summary>
        /// The jurist work item with the suit service over a database that knows the overhead types given (id, system
        /// flag), creates suit 77 and notes the arguments create_suit gets: suit type, note, overheads, templates.
        /// </summary>
        private WorkItem SuitCreatingWorkItem(params object[][] overheadTypes)
        {
            // Each overhead type given becomes a row of id and system flag, with a fixed cost of
            // 100.
            var types = new DataTable();
            types.Columns.Add("ovt_id", typeof(long));
            types.Columns.Add("ovt_is_system", typeof(bool));
            types.Columns.Add("ovt_cost_value", typeof(decimal));
            foreach (object[] type in overheadTypes)
                types.Rows.Add(type[0], type[1], 100m);
            var database = new Fake<IDataAccessService>()
                .On("get_CurrentUser", args => new PrometheusUser("jurist"))
                .On("GetStoredProcCommand", args => new NpgsqlCommand((string)args[0]))
                .On("ExecuteReader", args => ((NpgsqlCommand)args[0]).CommandText == "jurist.overhead_types_get" ? types.CreateDataReader() : new DataTable().CreateDataReader())
                .On("ExecuteScalar", args =>
                {
                    var command = (NpgsqlCommand)args[0];
                    // Scalar queries other than create_suit answer true.
                    if (command.CommandText != "jurist.create_suit")
                        return true;
                    // Records create_suit parameters 12 and 16 to 20. String arrays are joined
                    // with commas, other values converted to text.
                    _calls.Add(string.Join(" | ", new[] { 12, 16, 17, 18, 19, 20 }.Select(index => command.Parameters[index].Value is string[]
                        ? string.Join(",", (string[])command.Parameters[index].Value) : Convert.ToString(command.Parameters[index].Value))));
                    // 77 is the new suit's id.
                    return 77L;
                });
            return JuristWorkItem(new SuitService(), new Fake<IReportService>().Object, database: database.Object);
        }

        [Fact]
        public void ABatchSuitIsMadeOnlyWithTheStateDutyChargedAsThePeriodsDutyUnderTheChosenTemplates()
        {
            // A writ period with debt 5000, penalty 10 and a duty of 200.
            var period = new NoWastedDebtPeriod
            {
                debtor = new Debtor { AccountId = 7, ServiceGroupId = 3, AccountFormatted = "0000007", Fio = "Иванов И. И.", Address = "г. Энск" },
                debt_sum = 5000, penalty = 10, duty = 200, suit_type = ESuitType.estWritStatement,
                first_month = new DateTime(2021, 1, 1), last_month = new DateTime(2023, 12, 1)
            };
            // withoutDuty knows only the non-system type 5. The second presenter also knows the
            // system type 9.
            var withoutDuty = new BatchPleaViewPresenter { WorkItem = SuitCreatingWorkItem(new object[] { 5L, false }) };
            withoutDuty.OnViewReady();
            var presenter = new BatchPleaViewPresenter { WorkItem = SuitCreatingWorkItem(new object[] { 5L, false }, new object[] { 9L, true }) };
            presenter.OnViewReady();

            // With no system overhead type there is no state duty to charge, so no suit is created
            // and create_suit is never called.
            Assert.Null(withoutDuty.GenerateSuit(period, new long[] { 11, 12, 13 }));
            Assert.Empty(_calls);
            presenter.GenerateSuit(period, new long[] { 11, 12, 13 });
            // The same period object is changed to a plea with a duty of 400 for the second suit.
            period.suit_type = ESuitType.estPleaStatement;
            period.duty = 400;
            presenter.GenerateSuit(period, new long[] { 11, 12, 13 });

            // Only system type 9 is sent, valued at the period's duty and not at its table cost of
            // 100. string.Format renders 0.00m in the current culture, matching how the sent text
            // renders it.
            Assert.Equal(new[]
            {
                string.Format("writ statement | Массовая печать | id = 9~ ovt_cost_value = 200~ ovt_cost_paid = {0} | 11 | 12 | 13", 0.00m),
                string.Format("suit statement | Массовая печать | id = 9~ ovt_cost_value = 400~ ovt_cost_paid = {0} | 11 | 12 | 13", 0.00m)
            }, _calls);
        }

        [Fact]
        public void TheDebtorsGuideCountsAsUnreadForEachUserUntilMarkedRead()
        {
            // The test user's key as the presenter names it, removed first so that each run starts unread (Mono's
            // registry still holds this run's keys open after the test, so it is not removed at the end).
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\\\Solvotia\\\\Prometheus\\\\Users\\\\jv1-test", false);
            // The fake suit service names the user "jv1-test", the user whose key was deleted
            // above.
            var suits = new Fake<ISuitService>().On("get_CurrentUser", args => new PrometheusUser("jv1-test"));
            var presenter = new DebtorsViewPresenter { WorkItem = JuristWorkItem(suits.Object, new Fake<IReportService>().Object) };
            presenter.OnViewReady();
            bool read;

            // The first true means the state could be read; read stays false on a second ask, so
            // asking alone doesn't mark the guide read.
            Assert.True(presenter.GuideIsReaded(out read));
            Assert.False(read);
            Assert.True(presenter.GuideIsReaded(out read));
            Assert.False(read);
            // Only SetGuideIsRead flips the stored state for this user.
            presenter.SetGuideIsRead();
            Assert.True(presenter.GuideIsReaded(out read));
            Assert.True(read);
        }

        /// <summary>
        /// Subscribes to the topic the presenter publishes. Heard is assigned after AddNew so it
        /// writes into the test's _calls.
        /// </summary>
        public class PersonListener
        {
            public List<string> Heard { get; set; }

            [EventSubscription("PhysicalPersonViewOpen")]
            public void OnPhysicalPersonViewOpen(object sender, EventArgs<PhysicalPerson> e)
            {
                // Records the person's id and the view the card should return to.
                Heard.Add(e.Data.Id + "/" + e.ParentViewName);
            }
        }

        [Fact]
        public void TheVerificationOpensThePersonCardToComeBackToItselfAndOnlyForAChosenPerson()
        {
            var presenter = new ExecDocVerificationViewPresenter { WorkItem = JuristWorkItem(new Fake<ISuitService>().Object, new Fake<IReportService>().Object) };
            presenter.OnViewReady();
            // Added to the root's items so that the event broker wires its subscription.
            presenter.WorkItem.RootWorkItem.Items.AddNew<PersonListener>().Heard = _calls;

            using (var closer = new DialogCloser())
            {
                // With no person chosen, one message is shown and no event is published.
                presenter.OpenPhysicalPersonView(null);
                Assert.Single(closer.Closed);
            }
            // The event carries ParentViewName "ExecDocVerificationViewOpen", so the card returns
            // to the verification screen.
            presenter.OpenPhysicalPersonView(new PhysicalPerson(42));

            Assert.Equal(new[] { "42/ExecDocVerificationViewOpen" }, _calls);
        }

        [Fact]
        public void ACourtDecisionTheDatabaseGaveNoIdForIsNotReportedSavedAndStaysAsEntered()
        {
            // The database builds commands but has no ExecuteScalar handler, so it never gives the
            // decision an id.
            var database = new Fake<IDataAccessService>()
                .On("get_CurrentUser", args => new PrometheusUser("jurist"))
                .On("GetStoredProcCommand", args => new NpgsqlCommand((string)args[0]));
            WorkItem workItem = JuristWorkItem(new SuitService(), new Fake<IReportService>().Object, database: database.Object);
            // The presenter's SuitService is the same instance the work item holds.
            var presenter = new SuitViewPresenter { WorkItem = workItem, SuitService = (SuitService)workItem.Services.Get<ISuitService>() };
            var decision = new SuitCourtDecision { decision_suit_id = 7, decision_number_case_court = "2-1045/2023" };
            SuitCourtDecision result;

            using (var closer = new DialogCloser())
            {
                // The result is false and no message is shown for the missing id.
                Assert.False(presenter.ApplyCourtDecision(decision, out result));
                Assert.Empty(closer.Closed);
            }
            // The returned decision keeps the case number as it was entered.
            Assert.Equal("2-1045/2023", result.decision_number_case_court);
        }

        [Fact]
        public void TheUnverifiedSuitsGoToExcelUnderReadableHeadingsAndExcelIsFreedEvenWhenTheExportFails()
        {
            var excel = new Fake<IExcelService>().On("Ds2Excel", args =>
            {
                // Records the exported table's column names, then throws IOException as if the
                // file were open.
                _calls.Add(string.Join("|", ((DataSet)args[1]).Tables[0].Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                throw new IOException("the file is open");
            });
            var presenter = new ExecDocVerificationViewPresenter { WorkItem = JuristWorkItem(new Fake<ISuitService>().Object, new Fake<IReportService>().Object, excel.Object) };
            presenter.OnViewReady();
            var table = new DataTable();
            table.Columns.Add("account_nf");
            // account_nf should be exported under a readable heading; edv_row has none and keeps
            // its name.
            table.Columns.Add("edv_row");

            using (var closer = new DialogCloser())
            {
                presenter.ExportToExcel(table, "unverified.xlsx");
                // The failed export shows one message instead of throwing.
                Assert.Single(closer.Closed);
            }

            Assert.Equal(new[] { "Лицевой счёт|edv_row" }, _calls);
            // FreeExcel is called after the failed Ds2Excel, so Excel is released even when the
            // export fails.
            Assert.Equal(new[] { "Ds2Excel", "FreeExcel" }, excel.Calls);
        }
    }
}
