/*
 * Checks that DeptWarningsViewPresenter fills a warning header's $$…$$ placeholders from the same
 * row when it is given a tuning string, and leaves the header alone when the string is empty. It
 * also checks that the efficiency report shows the service's table together with a title table
 * carrying the day count. The constructor registers all services before it creates the presenter
 * through _world.Reports.Items, so they already exist when the presenter is built. Only the
 * settings and report calls these tests reach get handlers.
 */
using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReport
{
    public class DeptWarningsViewPresenterTests
    {
        private readonly ReportWorld _world = new ReportWorld();
        private readonly DeptWarningsViewPresenter _presenter;

        public DeptWarningsViewPresenterTests()
        {
            _world.Service<IUiDataSourceService>();
            _world.Service<ISettingService>(ReportWorld.On("DsUpdateAddress", args => null));
            _world.Service<IReportService>(ReportWorld.On("GetRetaliationEfficiency", args => new DataTable("efficiency")));
            _world.Service<IDataAccessService>();
            _world.Service<IDebitTypeService>();
            _world.Service<IQuotaService>();
            _presenter = _world.Reports.Items.AddNew<DeptWarningsViewPresenter>();
        }

        /// <summary>
        /// Builds one warning row whose other columns feed the header, as the expected text shows:
        /// deptamount for $$долг$$, debit_months for $$месяцев$$, bill_debtDate for $$месяц год$$
        /// and bill_dateLastPayment for $$дата$$.
        /// </summary>
        private static DataTable Warnings()
        {
            var warnings = new DataTable();
            warnings.Columns.Add("warning_header", typeof(string));
            warnings.Columns.Add("bill_dateLastPayment", typeof(string));
            warnings.Columns.Add("deptamount", typeof(string));
            // This is the only int column; the expected header shows its 4 written as plain "4".
            warnings.Columns.Add("debit_months", typeof(int));
            warnings.Columns.Add("bill_debtDate", typeof(string));
            warnings.Rows.Add("Долг $$долг$$ за $$месяцев$$ мес. на $$месяц год$$, оплатите до $$дата$$", "10.03.2024", "1500.00", 4, "февраль 2024");
            return warnings;
        }

        [Fact]
        public void TuningFillsThePlaceholdersOfTheWarningText()
        {
            DataTable warnings = Warnings();

            _presenter.BillWarningSettingAdd(warnings, "настройка");

            Assert.Equal("Долг 1500.00 за 4 мес. на февраль 2024, оплатите до 10.03.2024", warnings.Rows[0]["warning_header"]);
        }

        [Fact]
        public void WithoutTuningTheTextStaysAsWritten()
        {
            DataTable warnings = Warnings();

            // An empty tuning string means no replacement at all, so the header must come back
            // exactly as written, placeholders included.
            _presenter.BillWarningSettingAdd(warnings, "");

            Assert.Equal("Долг $$долг$$ за $$месяцев$$ мес. на $$месяц год$$, оплатите до $$дата$$", warnings.Rows[0]["warning_header"]);
        }

        [Fact]
        public void TheEfficiencyReportCountsTheDaysAfterTheSavedWarnings()
        {
            string titleDays = null;
            string reportTable = null;
            // The view recorder captures the data set given to the viewer. Table 0 is the
            // service's answer, named efficiency by the handler above. Table 1 is a title table
            // whose daysQuantity holds the filter's DaysQuantity as text, so 30 becomes "30".
            _presenter.View = _world.Recorder<IDeptWarningsView>(ReportWorld.On("UpdateRetaliationEfficiencyReportViewer", args =>
            {
                var dataSet = (DataSet)args[0];
                titleDays = (string)dataSet.Tables[1].Rows[0]["daysQuantity"];
                reportTable = dataSet.Tables[0].TableName;
                return null;
            }));
            var filters = new FiltersGroup { FiltersGroupId = 12, DaysQuantity = 30, Address = "Лесная, 5", ReportTitleName = "Эффективность" };

            _presenter.GetRetaliationEfficiencyReport(filters);

            Assert.Equal("30", titleDays);
            Assert.Equal("efficiency", reportTable);
            // The expected order is address update, then report query, then viewer update, and
            // both service calls receive the same filters object.
            Assert.Equal(new[] { "DsUpdateAddress(" + filters + ")", "GetRetaliationEfficiency(" + filters + ")", "UpdateRetaliationEfficiencyReportViewer(System.Data.DataSet)" }, _world.Calls);
        }
    }
}
