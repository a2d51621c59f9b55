/*
 * Runs the lawyers' reports on the sample data. Each test opens a view through JuristScreens,
 * takes its presenter from the private _presenter field and calls the generating methods directly,
 * then compares chosen cells. Row picks the only row whose column equals a value, so a missing or
 * repeated row makes the test throw. A few steps drive the view's own handlers instead, to check a
 * period validation message and which report template is loaded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView;
using Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView;
using Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView;
using Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView;
using Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView;
using Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView;
using Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView;
using Solvotia.Prometheus.JuristModule.Views.SuitWorkReport;
using Solvotia.Prometheus.JuristModule.Views.WorkDeskView;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristCourtDocuments
{
    /// <summary>
    /// Юрист › Отчёты, each opened from its menu and run through its presenter on the sample suits of 981 (account 1's
    /// and 2's debts of 12.2023-05.2024 through court to the bailiffs).
    /// </summary>
    public class ReportTests
    {
        private static DataRow Row(DataTable table, string column, object value)
        {
            // Equals(object, object) compares the boxed values, so the value's type must match the
            // column's: an int 1 against a bigint column gives no match, and Single throws.
            return table.Rows.Cast<DataRow>().Single(row => Equals(row[column], value));
        }

        [Fact]
        public void TheSuitWorkOfMayCountsTheSuitsFiledDecidedHandedOverAndReturned()
        {
            ScreenWorld.Run(world =>
            {
                var presenter = JuristScreens.Field<SuitWorkReportPresenter>(JuristScreens.Open<SuitWorkReportView>(world), "_presenter");
                // The report for one month and heat region 1; its first row holds the region's
                // totals.
                DataRow may = presenter.GenerateReport(new DateTime(2024, 5, 1), new SuitWorkReportAddressGroup { HeatRegionId = 1 }).Tables[0].Rows[0];
                // Columns col_27 and col_28 are checked only through their sum, 10315.46.
                Assert.Equal(new object[] { "Энский район", 1L, 9915.46m, 2L, 25923.36m, 1L, 1L, 10315.46m - 0m, 3L },
                    new object[] { may["report_object"], may["col_02"], may["col_03"], may["col_06"], may["col_07"], may["col_22"], may["col_26"],
                                   (decimal)may["col_27"] + (decimal)may["col_28"], may["col_52"] });
                // The detail query is built as SQL text, with the date written in the current
                // culture's short date format.
                DataTable decided = presenter.GetDetailData("SELECT * FROM jurist.suit_work_report_details_01('06-09', '" +
                    new DateTime(2024, 5, 1).ToShortDateString() + "', 1, '_type = 0~ _heat_region_id = 1~ _address = ');");
                // The ids are sorted, so the order of the returned rows does not matter.
                Assert.Equal(new[] { 3302L, 3303L }, decided.Rows.Cast<DataRow>().Select(row => (long)row["suit_id"]).OrderBy(id => id));
            });
        }

        [Fact]
        public void ThePaymentsOfJuneCountedAgainstSuitsAndRecoveredByTheBailiffs()
        {
            ScreenWorld.Run(world =>
            {
                var suits = JuristScreens.Field<SuitPaymentsReportViewPresenter>(JuristScreens.Open<SuitPaymentsReportView>(world), "_presenter");
                DataTable paid = suits.GenerateReport(new DateTime(2024, 6, 1), new DateTime(2024, 6, 30), new long[0]).Tables[0];
                // Suit 3301 may have several payment rows; their amounts are summed before
                // comparing.
                Assert.Equal(1900.00m, paid.Rows.Cast<DataRow>().Where(row => (long)row["suit_id"] == 3301).Sum(row => (decimal)row["amount"]));
                Assert.Equal(13575.03m, Row(paid, "scope_name", "Судебные расходы")["suit_balance"]);

                var sanctions = ((PaymentsBySanctionTypeReportView)JuristScreens.Open<PaymentsBySanctionTypeReportView>(world));
                var presenter = JuristScreens.Field<PaymentsBySanctionTypeReportViewPresenter>(sanctions, "_presenter");
                // A one-day range, with the same start and end date.
                DataTable june = presenter.GenerateReport(new DateTime(2024, 6, 1), new DateTime(2024, 6, 1), true, string.Empty, -1, false, false).Tables[0];
                Assert.Equal(1900.00m, Row(june, "sanction_type", "Исполнительное производство")["amount"]);
            });
        }

        [Fact]
        public void TheDelaysOfSuitsInTheirStatesAndTheDocumentsReturnedWithoutPerforming()
        {
            ScreenWorld.Run(world =>
            {
                var desk = JuristScreens.Open<WorkDeskView>(world);
                // In the work desk's delayed list, subitem 1 holds the state name and subitem 2
                // the account text.
                var delayed = JuristScreens.Field<ListView>(desk, "DelayedStatusList").Items.Cast<ListViewItem>();
                Assert.Contains(delayed, item => item.SubItems[1].Text == "Возврат без исполнения" && item.SubItems[2].Text == "010000200001");

                var delays = JuristScreens.Field<SuitDelayReportViewPresenter>(JuristScreens.Open<SuitDelayReportView>(world), "_presenter");
                bool ok;
                // Summary mode (true) with all six flags false; the address is passed as one
                // comma-joined string.
                DataTable summary = delays.GenerateReport(true, new DateTime(2024, 6, 30), 1, "Компания-пример,Приморский край,г. Энск", new bool[6], new string[0], out ok);
                Assert.Equal(1L, Row(summary, "state_name", "Возбуждено исполнительное производство")["three_months"]);
                // Detail mode with only the second flag set and two state keys passed as text.
                DataTable detail = delays.GenerateReport(false, new DateTime(2024, 6, 30), 1, string.Empty, new[] { false, true, false, false, false, false },
                    new[] { "documents in court", "obtained writ of execution" }, out ok);
                Assert.Equal(new[] { 3302L, 3304L }, detail.Rows.Cast<DataRow>().Select(row => (long)row["suit_id"]).OrderBy(id => id));

                var returns = JuristScreens.Field<ReturnWithoutPerformingReportViewPresenter>(JuristScreens.Open<ReturnWithoutPerformingReportView>(world), "_presenter");
                // Today is used for both bounds.
                DataTable acts = returns.GenerateReport("Компания-пример,Приморский край,г. Энск,ул. Мира", true, true, DateTime.Today, DateTime.Today).Tables[0];
                Assert.Equal(new object[] { "2-3303/2024", "28555/24/25001-ИП", 10315.46m }, new[] { acts.Rows[0]["suit_number"], acts.Rows[0]["proceeding_number"], acts.Rows[0]["total"] });
                // With both flags false and a single day, no returns are listed.
                Assert.Empty(returns.GenerateReport("Компания-пример,Приморский край,г. Энск", false, false, new DateTime(2024, 6, 1), new DateTime(2024, 6, 1)).Tables[0].Rows);

                // Форма 4 для субсидий (rbComplicated): the returns of May 2024 in its own template.
                var form4 = JuristScreens.Open<ReturnWithoutPerformingReportView>(world);
                // The address panel takes the full comma-joined address as its selected text.
                ScreenWorld.Find<AddressPanel>(form4, "addressPanel").SelectedText = "Компания-пример,Приморский край,г. Энск,ул. Мира";
                JuristScreens.Field<ComboBox>(form4, "cbUseCurrBalance").SelectedIndex = 1;
                // The chained assignment sets the end picker and then the start picker to the same
                // month.
                JuristScreens.Field<DateTimePicker>(form4, "dtPeriodBeg").Value = JuristScreens.Field<DateTimePicker>(form4, "dtPeriodEnd").Value = new DateTime(2024, 5, 1);
                JuristScreens.Field<RadioButton>(form4, "rbComplicated").Checked = true;
                JuristScreens.Handle(form4, "btGenerateReport_Click");
                // The report object is read through dynamic, so FileName is resolved at run time.
                Assert.Equal("Форма_4(для субсидий)", (string)JuristScreens.Field<dynamic>(form4, "frReturnWithoutPerformingReport").FileName);
            });
        }

        [Fact]
        public void TheDebtOfAnAccountByMonthsAndTheAnalysesOfTheDebtWithRegardToSuits()
        {
            ScreenWorld.Run(world =>
            {
                var structure = JuristScreens.Field<DebitStructAnalyzeViewPresenter>(JuristScreens.Open<DebitStructAnalyzeView>(world), "_presenter");
                // Account 1 of source 1 over a six-month range, with the flag on and a calculation
                // date after the range ends.
                DataSet account = structure.GenerateReportData(new AccountFullNumber(1, 1), new DateTime(2023, 12, 1), new DateTime(2024, 5, 31), true, new DateTime(2024, 6, 30));
                // Six rows, one per month of the range; row 5 is the last month.
                Assert.Equal(6, account.Tables[0].Rows.Count);
                Assert.Equal(25282.74m, account.Tables[0].Rows[5]["debt_total"]);
                Assert.Equal("Сидоров Пётр Иванович", account.Tables[1].Rows[0]["account_fio"]);

                var filter = new DebtorFilter { SourceId = 1, AccountStates = 0, UseFilterFromTo = true, MinDebtMonthCountTo = 99, StartMonth = new DateTime(2023, 12, 1), FinalMonth = new DateTime(2024, 5, 31) };
                var analysis = JuristScreens.Field<DebtWorkReportViewPresenter>(JuristScreens.Open<DebtWorkReportView>(world), "_presenter");
                DataTable total = analysis.GetDebtWorAnalysisReport(filter, true).Tables[0];
                // The whole debt must equal current debt plus overdue debt in work and out of
                // work.
                Assert.Equal(Row(total, "debt_kind", "Вся задолженность")["amount"],
                    (decimal)Row(total, "debt_kind", "Текущая")["amount"] + (decimal)Row(total, "debt_kind", "Просроченная в работе")["amount"]
                    + (decimal)Row(total, "debt_kind", "Просроченная вне работы")["amount"]);
                // Accounts 1 and 2, and 972's 3101 and 3102, which owe for 01-05.2024.
                Assert.Equal(4, analysis.GetDebtWorAnalysisReport(filter, false).Tables[0].Rows.Count);

                var byLawsuits = JuristScreens.Open<DebtByLawsuitInfoView>(world);
                JuristScreens.Field<DateTimePicker>(byLawsuits, "dtpMonthFrom").Value = new DateTime(2024, 5, 1);
                // From is later than To, so the handler rejects the period with the message
                // asserted below.
                JuristScreens.Field<DateTimePicker>(byLawsuits, "dtpMonthTo").Value = new DateTime(2024, 1, 1);
                JuristScreens.Handle(byLawsuits, "btnApplyFilter_Click");
                Assert.Contains("Период указан не верно!", world.Dialogs.Texts);
                var lawsuits = JuristScreens.Field<DebtByLawsuitInfoViewPresenter>(byLawsuits, "_presenter");
                DataTable toCourt = lawsuits.GetDebtByLawsuitInfoReport(new DebtorFilter { SourceId = 1, AccountStates = 0, StartMonth = new DateTime(2023, 12, 1), FinalMonth = new DateTime(2024, 5, 31), ReportVersion = 1 });
                // Single picks the one row of this account number, whose repayment 5469.36 is then
                // checked.
                DataRow account1 = toCourt.Rows.Cast<DataRow>().Single(row => (string)row["lchet"] == "01-0000-1000-01");
                Assert.Equal(5469.36m, account1["repayment"]);
            });
        }
    }
}
