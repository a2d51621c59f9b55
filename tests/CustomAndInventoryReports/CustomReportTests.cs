/*
 * Drives the report generator and database-job screens against the database: each test sets inputs
 * on named controls, clicks named buttons, then checks the controls and scalar queries. Every run
 * is checked in reports.custom_reports_log and its parameters table. Dialogs raised inside the
 * ScreenWorld.Run callback are collected and returned, so a refused input is proved only by the
 * assertion after the callback ends.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.CustomAndInventoryReports
{
    /// <summary>
    /// Отчеты › Генератор отчетов and Процедуры обработки БД: the stored reports and jobs of 972's sample run with their
    /// parameters' values, each run noted in the log with its values.
    /// </summary>
    public class CustomReportTests
    {
        [Fact]
        public void TheGeneratorRunsTheDebtorsReportWithItsParametersAndLogsTheRun()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "CustomReportView");
                var reports = ScreenWorld.Find<ListBox>(screen, "lbReports");
                Assert.Equal(new[] { "Должники на дату", "Оплаты за период по способам оплаты" }, reports.Items.Cast<string>());
                reports.SelectedIndex = 0;
                // Every non-label child of the parameters panel counts as an input, in panel
                // order; the code below relies on index 0 being a DateTimePicker and on indexes 1
                // and 2 holding the threshold and the district code.
                Control[] inputs = ScreenWorld.Find<Panel>(screen, "panelParameters").Controls.Cast<Control>().Where(c => !(c is Label)).ToArray();
                // Each parameter's name beside its box, in a label high enough for its line.
                Label[] names = ScreenWorld.Find<Panel>(screen, "panelParameters").Controls.OfType<Label>().ToArray();
                // Only labels whose preferred height fits their actual height are kept, so a label
                // clipped vertically drops out and the name list no longer matches.
                Assert.Equal(new[] { "Дата", "Долг от", "Код района" }, names.Where(name => name.PreferredSize.Height <= name.Height).Select(name => name.Text));
                ((DateTimePicker)inputs[0]).Value = new DateTime(2022, 12, 31);
                inputs[1].Text = "1000";
                // The district code arrives filled in and is left as is, so the logged parameters
                // must carry this preset value.
                Assert.Equal("25", inputs[2].Text);
                // The count is read before generating so the later check can demand exactly one
                // new log row, whatever earlier runs left.
                long runs = (long)world.Scalar("SELECT count(*) FROM reports.custom_reports_log WHERE report_id = 1");

                ScreenWorld.Click(screen, "btnGenerate");

                var rows = (DataTable)ScreenWorld.Find<DataGridView>(screen, "dgvReportData").DataSource;
                Assert.Equal(new[] { "010310300001", "010310100001" }, rows.Rows.Cast<DataRow>().Select(row => (string)row["Лицевой счёт"]));
                Assert.Equal(10400.00m, rows.Rows[1]["Долг"]);
                Assert.Equal(runs + 1, world.Scalar("SELECT count(*) FROM reports.custom_reports_log WHERE report_id = 1"));
                // string_agg ordered by log_parameter_id joins the newest run's parameters in the
                // order they were logged.
                Assert.Equal("Дата=2022-12-31; Долг от=1000; Код района=25", world.Scalar(@"SELECT string_agg(p.report_parameter_name || '=' ||
                    p.report_parameter_value, '; ' ORDER BY p.log_parameter_id) FROM reports.custom_reports_log_parameters p
                    WHERE p.log_id = (SELECT max(log_id) FROM reports.custom_reports_log WHERE report_id = 1)"));

                // A non-numeric threshold makes the second click raise the only dialog of the
                // test.
                inputs[1].Text = "много";
                ScreenWorld.Click(screen, "btnGenerate");
            });
            // One dialog in all means the valid run above raised none.
            Assert.Equal(new[] { "Неверное значение параметра 'Долг от'" }, dialogs.Texts.Select(text => text.Trim()));
        }

        [Fact]
        public void AJobRunWithAnEmptyTextValueIsLogged()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "DatabaseJobView");
                // Wait after selecting lets the grid hold the job's parameters before its cells
                // are set.
                ScreenWorld.Find<ObjectListView>(screen, "jobs").SelectedIndex = 0;
                JuristScreens.Wait();
                // With DBNull in the value cell the run is still logged, and the value joins as an
                // empty string after the name.
                ScreenWorld.Find<DataGridView>(screen, "parametersGrid").Rows[0].Cells[3].Value = DBNull.Value;
                ScreenWorld.Click(screen, "runJob");
                Assert.Equal("Номер лицевого счёта: ", world.Scalar(@"SELECT p.report_parameter_name || ': ' || p.report_parameter_value
                    FROM reports.custom_reports_log l JOIN reports.custom_reports_log_parameters p ON p.log_id = l.log_id
                    WHERE l.report_id = 3 ORDER BY l.log_id DESC LIMIT 1"));
            });
        }

        [Fact]
        public void AJobRebuildsTheDebtStructureOfTheAccountGivenAndAJobWithAWrongValueIsRefused()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "DatabaseJobView");
                var jobs = ScreenWorld.Find<ObjectListView>(screen, "jobs");
                Assert.Equal(new[] { "Перестроение структуры задолженности лицевого счёта", "Расчёт пени района за месяц" },
                    jobs.Objects.Cast<DatabaseJob>().Select(job => job.ReportName));
                jobs.SelectedIndex = 0;
                JuristScreens.Wait();
                var parameters = ScreenWorld.Find<DataGridView>(screen, "parametersGrid");
                Assert.Equal("Номер лицевого счёта", parameters.Rows[0].Cells[2].Value);
                // Typed into the value cell as a user would: the grid shows the whole cell and edits it in place.
                Assert.True(parameters.ClientRectangle.Contains(parameters.GetCellDisplayRectangle(3, 0, false)));
                parameters.CurrentCell = parameters.Rows[0].Cells[3];
                // BeginEdit(true) selects the cell's text, so the new text replaces it; EndEdit
                // then commits it as the cell value.
                Assert.True(parameters.BeginEdit(true));
                parameters.EditingControl.Text = "010310200001";
                Assert.True(parameters.EndEdit());
                // Removing the account's debt rows first means the sum checked after the run can
                // come only from the job.
                world.Scalar("DELETE FROM olap.debit_structure WHERE accountid = 3102");

                ScreenWorld.Click(screen, "runJob");

                Assert.StartsWith("010310200001", ScreenWorld.Find<RichTextBox>(screen, "output").Text);
                Assert.Equal(7700.00m, world.Scalar("SELECT sum(debt) FROM olap.debit_structure WHERE accountid = 3102 AND month = '2024-05-01'"));
                // report_error = '' keeps only runs logged without an error.
                Assert.Equal("Номер лицевого счёта: 010310200001", world.Scalar(@"SELECT p.report_parameter_name || ': ' || p.report_parameter_value
                    FROM reports.custom_reports_log l JOIN reports.custom_reports_log_parameters p ON p.log_id = l.log_id
                    WHERE l.report_id = 3 AND l.report_error = '' ORDER BY l.log_id DESC LIMIT 1"));

                jobs.SelectedIndex = 1;
                JuristScreens.Wait();
                // A value that is not an integer is refused, and the grid writes its hint into
                // that cell in place of the value.
                parameters.Rows[1].Cells[3].Value = "2024 год";
                ScreenWorld.Click(screen, "runJob");
                Assert.Equal("Введите целое число(например 1)", parameters.Rows[1].Cells[3].Value);
            });
            // Only the refusal raises a dialog; the successful run reports through the output box.
            Assert.Equal(new[] { "Не все параметры заполнены верно!" }, dialogs.Texts.Select(text => text.Trim()));
        }
    }
}
