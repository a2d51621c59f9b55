using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db23Addresses
{
    /// <summary>
    /// Администратор › Закрытие периодов on the sample region: the closed months listed, a month out of turn refused,
    /// the next one closed (the region's last charge date moves to its end) and opened again.
    /// </summary>
    public class ChargeDateTests
    {
        [Fact]
        public void TheMonthAfterTheLastChargedOneIsClosedAndOpenedAgain()
        {
            var lastChargeDates = new DateTime[3];
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("AdministrationWorkItemController", "ChargeDateView");
                var months = ScreenWorld.Find<ListView>(screen, "lvChargeDate");
                Func<string[]> shown = () => months.Items.Cast<ListViewItem>().Select(item => Convert.ToDateTime(item.Text).ToString("MM.yyyy")).ToArray();
                Assert.Equal(new[] { "05.2024", "04.2024", "03.2024", "02.2024", "01.2024" }, shown());
                var settings = world.RootWorkItem.Services.Get<ISettingService>();
                lastChargeDates[0] = settings.GetLastChargeDate;

                ScreenWorld.Click(screen, "btnNewChargeDate");
                ScreenWorld.Click(screen, "btnSaveChargeDate");
                ScreenWorld.Find<DateTimePicker>(screen, "dtChargeDate").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Click(screen, "btnSaveChargeDate");
                Assert.Equal("06.2024", shown().First());
                lastChargeDates[1] = settings.GetLastChargeDate;

                world.Dialogs.Answer = DialogResult.Yes;
                ScreenWorld.Click(screen, "btnDeleteChargeDate");
                settings.UpdateHeatRegionList();
                lastChargeDates[2] = settings.GetLastChargeDate;
                Assert.Equal("05.2024", shown().First());
            });
            Assert.Equal(new[] { new DateTime(2024, 5, 31), new DateTime(2024, 6, 30), new DateTime(2024, 5, 31) }, lastChargeDates);
            Assert.Equal(new[] { "Сохранение прервано", "Сохранение завершено", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            Assert.Contains("Следующим закрывается месяц 06.2024", dialogs.Texts[0]);
        }
    }
}
