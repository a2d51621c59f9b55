/*
 * Checks the temperature screen for the sample town: the two temperature types and the actual
 * values of February to May 2024. It changes one value, and adds a value spanning mid-June to
 * early July after a first try with its start after its end is refused. The list is read as start
 * date plus value formatted to two places. The rows the test adds or changes are put back at the
 * end, so the sample data stays as later runs expect it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// Справочники › Температурные параметры окружающей среды on the sample town: its actual temperatures of 2024 month
    /// by month, one of them changed, a new one of two months added (not with its start after its end).
    /// </summary>
    public class TempValuesTests
    {
        private const string Town = "Компания-пример,Приморский край,г. Энск";

        [Fact]
        public void TheTownsTemperaturesAreShownByMonthChangedAndAdded()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "HouseRegionTempValuesView");
                var types = ScreenWorld.Find<ComboBox>(screen, "cbTempType");
                Assert.Equal(new[] { "Фактическая среднемесячная температура наружного воздуха", "Расчётная температура наружного воздуха" },
                    types.Items.Cast<object>().Select(type => type.ToString()));
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Town;
                ScreenWorld.Find<DateTimePicker>(screen, "dtpPeriodStart").Value = new DateTime(2024, 2, 10);
                // The period starts on the 10th, yet February's row, which starts on the 1st, is
                // shown, so a month overlapping the period is listed.
                ScreenWorld.Find<DateTimePicker>(screen, "dtpPeriodEnd").Value = new DateTime(2024, 6, 30);
                var values = ScreenWorld.Find<ListView>(screen, "lvTempValues");
                Func<string[]> shown = () => values.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text + " " + item.SubItems[3].Text).ToArray();
                // Row i starts on the 1st of month 2 + i: -9.8 for February through 10.6 for May.
                Assert.Equal(new[] { -9.8m, -3.1m, 4.2m, 10.6m }.Select((value, i) => new DateTime(2024, 2 + i, 1).ToShortDateString() + " " + value.ToString("0.00")), shown());

                values.Items[1].Selected = true;
                Application.DoEvents();
                ScreenWorld.Find<NumericEdit>(screen, "numValue").Value = -4.5m;
                // Changes March's value from -3.1 to -4.5; this save is the first dialog, a
                // completed one.
                ScreenWorld.Click(screen, "btnSave");
                ScreenWorld.Click(screen, "buttonNew");
                ScreenWorld.Find<DateTimePicker>(screen, "dtpValueStart").Value = new DateTime(2024, 7, 15);
                // A start of 15.07 after an end of 02.06 is refused, which is the second dialog.
                ScreenWorld.Find<DateTimePicker>(screen, "dtpValueEnd").Value = new DateTime(2024, 6, 2);
                ScreenWorld.Find<NumericEdit>(screen, "numValue").Value = 16.25m;
                ScreenWorld.Click(screen, "btnSave");
                // Saved as 15.06 to 02.07, the value is stored by whole months: the list shows it
                // from 01.06, and the database holds a row from 01.07 ending 31.07.
                ScreenWorld.Find<DateTimePicker>(screen, "dtpValueStart").Value = new DateTime(2024, 6, 15);
                ScreenWorld.Find<DateTimePicker>(screen, "dtpValueEnd").Value = new DateTime(2024, 7, 2);
                ScreenWorld.Click(screen, "btnSave");
                Assert.Equal(new[] { -9.8m, -4.5m, 4.2m, 10.6m, 16.25m }.Select((value, i) => new DateTime(2024, 2 + i, 1).ToShortDateString() + " " + value.ToString("0.00")), shown());
                Assert.Equal(new object[] { 16.25m, new DateTime(2024, 7, 31) }, new[]
                {
                    world.Scalar("SELECT value FROM public.odpu_temp_values WHERE addressobjectid = @p0 AND periodstartdate = '2024-07-01'", Town),
                    world.Scalar("SELECT periodenddate FROM public.odpu_temp_values WHERE addressobjectid = @p0 AND periodstartdate = '2024-07-01'", Town)
                });
                // Removes the June and July rows added above and restores March's sample value.
                world.Scalar("DELETE FROM public.odpu_temp_values WHERE addressobjectid = @p0 AND periodstartdate >= '2024-06-01'", Town);
                world.Scalar("UPDATE public.odpu_temp_values SET value = -3.1 WHERE addressobjectid = @p0 AND periodstartdate = '2024-03-01' AND sq_type_id = 2", Town);
            });
            Assert.Equal(new[] { "Сохранение завершено", "Сохранение прервано", "Сохранение завершено" }, dialogs.Closed);
            Assert.Contains("Начало периода позже его окончания", dialogs.Texts[1]);
        }
    }
}
