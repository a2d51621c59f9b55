/*
 * Exercises three social support reports over the sample social charges and subsidy file. They
 * list the accounts that had support before a period and none in it, count support per house for a
 * selector meeting, and show a month's subsidy recipients beside their charges. The first two
 * reports open from the report list and are first generated with a reversed period, and its single
 * dialog is asserted afterwards. The subsidy report opens from the exchange screen and must run
 * without any dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// The reports of social support: Отчеты › Список › Отчет об абонентах не получавших соцвыплату за период, Отчет к
    /// протоколу селекторного совещания, and Обмен › Социальные субсидии › Отчет, on the social charges of 960 (February
    /// 2024, accounts 1 and 2) and 971's file of subsidies of April 2024.
    /// </summary>
    public class SocialReportTests
    {
        [Fact]
        public void TheAccountsThatHadSocialSupportBeforeAPeriodAndNoneInItAreListed()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelAccountSocialNotInPeriodView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = ReportScreens.Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 3, 1);
                // Start in April and end in March: the reversed period must give 'Начало периода
                // позже его окончания' and no report.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 3, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnGenerate");

                var rows = ReportScreens.Shown(screen);
                Assert.Equal(new object[] { "010000100001", "010000200001" }, ReportScreens.Column(rows, "account_number"));
                // For the first account the last support was February's 420.00, which lies before
                // the March to May period.
                Assert.Equal(new object[] { new DateTime(2024, 2, 1), 420.00m }, new[] { rows.Rows[0]["last_social_month"], rows.Rows[0]["last_social_amount"] });

                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 2, 1);
                // Starting the period in February brings that February support inside it, so no
                // account qualifies and the table is empty.
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Empty(ReportScreens.Shown(screen).Rows);
            });
            Assert.Equal(new[] { "Начало периода позже его окончания" }, dialogs.Texts);
        }

        [Fact]
        public void TheSelectorMeetingsReportCountsEachHousesSocialSupport()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelSelectorMeetingProtocol");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = ReportScreens.Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 2, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 1, 31);
                // Ending on 31 January, before the 1 February start, must give 'Некорректно указан
                // период'; the period then ends on 29 February.
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 2, 29);
                ScreenWorld.Click(screen, "btnGenerate");
                // Only the accounts whose heating or hot water is on today (the screen's default): кв. 7's ended in May.
                Assert.Equal(3392.67m, ReportScreens.Shown(screen).Rows.Cast<DataRow>().Single(row => (string)row["house"] == ReportScreens.Lenina5)["charge_heating"]);
                // Once cbOnlyActive is unchecked, every account counts, so charge_heating must
                // equal all of the house's February charges of service 1.
                ScreenWorld.Find<CheckBox>(screen, "cbOnlyActive").Checked = false;
                ScreenWorld.Click(screen, "btnGenerate");

                var houses = ReportScreens.Shown(screen).Rows.Cast<DataRow>().ToDictionary(row => (string)row["house"]);
                var lenina = houses[ReportScreens.Lenina5];
                Assert.Equal(new[] { 1L, 420.00m, world.Scalar("SELECT sum(c.amount) FROM calculations.charges c JOIN public.accounts a ON a.accountid = c.accountid"
                    + " WHERE c.serviceid = 1 AND c.date = '2024-02-01' AND a.addressobjectid LIKE @p0 || ',%'", ReportScreens.Lenina5) },
                    new[] { lenina["social_accounts_count"], lenina["benefit_heating"], lenina["charge_heating"] });
                // The benefit is totalled per house, so the second house shows its own 380.00.
                Assert.Equal(380.00m, houses[ReportScreens.Mira17]["benefit_heating"]);
            });
            Assert.Equal(new[] { "Некорректно указан период" }, dialogs.Texts);
        }

        [Fact]
        public void TheSubsidiesReportShowsAMonthsRecipientsBesideTheirCharges()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelOsznSubsidy");
                // The report tab is selected first, and then its month, mode and generate button
                // are used.
                ScreenWorld.Find<TabControl>(screen, "tcSubsidyResults").SelectedTab = ScreenWorld.Find<TabPage>(screen, "tabPageReport");
                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<RadioButton>(screen, "rbReportMonth").Checked = true;
                ScreenWorld.Click(screen, "btnGenerate");

                var rows = ReportScreens.Shown(screen);
                // Rows follow the file's lchet values in this order.
                Assert.Equal(new object[] { "П-101", "П-102", "П-103" }, ReportScreens.Column(rows, "lchet"));
                Assert.Equal(new object[] { "010000100001", 1200.00m, 3392.67m }, new[] { rows.Rows[0]["account_number"], rows.Rows[0]["subsidy"], rows.Rows[0]["charged"] });
                // The third recipient stays listed by name even though its account number is
                // empty.
                Assert.Equal(new object[] { "", "Лебедев Иван Ильич" }, new[] { rows.Rows[2]["account_number"], rows.Rows[2]["fio"] });

                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 5, 1);
                // May with rbReportAll checked shows no rows, and the whole run must raise no
                // dialog.
                ScreenWorld.Find<RadioButton>(screen, "rbReportAll").Checked = true;
                ScreenWorld.Click(screen, "btnGenerate");
                Assert.Empty(ReportScreens.Shown(screen).Rows);
            });
            Assert.Empty(dialogs.Texts);
        }
    }
}
