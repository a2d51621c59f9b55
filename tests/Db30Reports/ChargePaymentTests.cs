using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Db23Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db30Reports
{
    /// <summary>
    /// Отчеты › Список › Отчет о начислении и оплатам (ChargePaymentView): the accounts' charges and payments of a month by
    /// service, from the sample charges (940) and payments (950).
    /// </summary>
    public class ChargePaymentTests
    {
        [Fact]
        public void TheChargesAndPaymentsOfAMonthAreShownByAccountAndService()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.FromList(world, "labelChargePaymentView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = false;
                ScreenWorld.Click(screen, "btnGenerate");
                ScreenWorld.Find<CheckBox>(screen, "cbServiceAll").Checked = true;
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = ReportScreens.Mira17;
                ScreenWorld.Click(screen, "btnGenerate");

                var rows = ReportScreens.Shown(screen).Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { "010000200001", "010300100001" }, rows.Select(row => (string)row["account_number"]).Distinct());
                var water = rows.Single(row => (string)row["account_number"] == "010000200001" && (long)row["serviceid"] == 3);
                Assert.Equal(new object[] { 1706.10m, 343.52m, 0m, 2049.62m }, new[] { water["opening_balance"], water["charge"], water["payment"], water["closing_balance"] });
            });
            Assert.Equal(new[] { "Не выбранно значение фильтра 'Услуга'" }, dialogs.Texts.Select(text => text.Trim()));
        }
    }
}
