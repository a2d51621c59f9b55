/*
 * Checks CustomReportViewPresenter's report list, its parameter defaults, the query it builds from
 * numbered marks, its checks of parameter values, and a full run with logging. The constructor
 * gives the report service two reports (one in the database-job category), two parameters listed
 * out of order, a result table and logging stubs. The setting service gets a heat region whose
 * code is R07.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReport
{
    public class CustomReportViewPresenterTests
    {
        private readonly ReportWorld _world = new ReportWorld();
        private readonly CustomReportViewPresenter _presenter;
        /// <summary>
        /// Returned by GetCustomReportData; its table name "rows" is what ShowReportData is
        /// recorded with.
        /// </summary>
        private readonly DataTable _reportRows = new DataTable("rows");

        public CustomReportViewPresenterTests()
        {
            var reports = new DataTable();
            reports.Columns.Add("report_id", typeof(int));
            reports.Columns.Add("report_name", typeof(string));
            reports.Columns.Add("report_query", typeof(string));
            reports.Columns.Add("report_description", typeof(string));
            reports.Columns.Add("report_author", typeof(string));
            reports.Columns.Add("categoryid", typeof(string));
            reports.Rows.Add(1, "Должники", "select * from reports.debtors($1, $2)", "Список должников", "", "Reports");
            // This report's category is Base.CustomReportDatabaseJobCategoryName, so GetReports
            // leaves it out of the list.
            reports.Rows.Add(2, "Пересчет сальдо", "select olap.rebuild()", "Обработка", "", Base.CustomReportDatabaseJobCategoryName);
            _world.Service<IReportService>(
                ReportWorld.On("GetCustomReports", args => reports),
                ReportWorld.On("GetCustomReportParametersList", args => new List<CustomReportParameter>
                {
                    new CustomReportParameter { ParameterName = "Сумма от", TypeID = "NUMERIC", ParameterOrder = 2, ParameterDefault = "100" },
                    new CustomReportParameter { ParameterName = "Район", TypeID = "REGIONCODEAUTOFILL", ParameterOrder = 1 }
                }),
                ReportWorld.On("GetCustomReportData", args => _reportRows),
                ReportWorld.On("AddCustomReportsLog", args => null),
                ReportWorld.On("AddCustomReportsLogParameters", args => null));
            _world.Service<ISettingService>(ReportWorld.On("GetHeatRegion", args => new HeatRegion(3) { RegionCode = "R07" }));
            _presenter = _world.Presenter<CustomReportViewPresenter, ICustomReportView>(ReportWorld.On("ShowReportData", args => null));
        }

        private static CustomReportParameter Parameter(string type, string value)
        {
            // The lower-cased type doubles as the parameter name, which shows up in the error
            // messages and the log entries.
            return new CustomReportParameter { ParameterName = type.ToLower(), TypeID = type, ComtrolValue = value };
        }

        [Fact]
        public void TheGeneratorLeavesTheDatabaseJobsToTheirScreen()
        {
            List<DatabaseJob> reports = _presenter.GetReports();

            Assert.Equal(new[] { "Должники" }, reports.Select(report => report.ReportName));
            Assert.Equal("select * from reports.debtors($1, $2)", reports[0].ReportQuery);
        }

        [Fact]
        public void ParametersComeInTheirOrderTheRegionFilledWithItsCode()
        {
            // Parameters come sorted by ParameterOrder. The REGIONCODEAUTOFILL one is filled with
            // the heat region code R07, and the NUMERIC one keeps its default of 100.
            List<CustomReportParameter> parameters = _presenter.GetParameters(1);

            Assert.Equal(new[] { "Район:R07", "Сумма от:100" }, parameters.Select(p => p.ParameterName + ":" + p.ComtrolValue));
        }

        [Fact]
        public void EachMarkTakesItsOwnParameterSoTheTenthIsNotTheFirst()
        {
            var parameters = Enumerable.Range(1, 10).Select(number => Parameter("INT", number.ToString())).ToList();
            // With marks up to $10, a plain text replace of $1 would also hit the start of $10;
            // the expected query shows each mark getting its own value. The quote in O'Neil is
            // doubled, and each value is cast to its type.
            parameters[0] = Parameter("TEXT", "O'Neil");

            string query = CustomReportViewPresenter.BuildQuery("select f($1, $10, $2)", parameters);

            Assert.Equal("select f('O''Neil'::TEXT, '10'::INT, '2'::INT)", query);
        }

        [Fact]
        public void ValuesThatDoNotFitTheirTypeAreNamed()
        {
            // 1.5 fails as INT, only one of the two NUMERIC values fails, "да" fails as BOOL and
            // passes as TEXT. The result has one line per failing parameter.
            var parameters = new[] { Parameter("INT", "1.5"), Parameter("NUMERIC", "1.5"), Parameter("NUMERIC", "5000,5"), Parameter("BOOL", "да"), Parameter("TEXT", "да") };

            string errors = _presenter.CheckParameters(parameters);

            Assert.Equal(new[] { "Неверное значение параметра 'int'", "Неверное значение параметра 'numeric'", "Неверное значение параметра 'bool'" }, errors.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ARunSendsTheBuiltQueryAndLogsEachValueUnderOneTime()
        {
            var report = new DatabaseJob { ReportId = 1, ReportQuery = "select * from reports.debtors($1, $2)" };
            var parameters = new List<CustomReportParameter> { Parameter("TEXT", "R07"), Parameter("NUMERIC", "100.5") };

            // An empty result means success. The built query goes to the database first, then one
            // log entry plus one parameter entry per value, and finally the view shows the rows.
            Assert.Equal("", _presenter.RunReport(report, parameters, "ivanov"));

            Assert.Equal("GetCustomReportData(select * from reports.debtors('R07'::TEXT, '100.5'::NUMERIC))", _world.Calls[0]);
            // The log time is the third comma-separated part of the first log call, and it is
            // reused to show that every entry carries that same time.
            string logTime = _world.Calls[1].Split(',')[2];
            Assert.Equal(new[]
            {
                "AddCustomReportsLog(1, ivanov," + logTime + ", )",
                "AddCustomReportsLogParameters(1, ivanov," + logTime + ", text, R07)",
                "AddCustomReportsLogParameters(1, ivanov," + logTime + ", numeric, 100.5)",
                "ShowReportData(rows)"
            }, _world.Calls.Skip(1));
        }

        [Fact]
        public void AWrongValueStopsTheRunBeforeTheDatabase()
        {
            var report = new DatabaseJob { ReportId = 1, ReportQuery = "select $1" };

            // A non-numeric INT value returns error text before any service or view call is made.
            Assert.NotEqual("", _presenter.RunReport(report, new List<CustomReportParameter> { Parameter("INT", "десять") }, "ivanov"));

            Assert.Empty(_world.Calls);
        }
    }
}
