/*
 * Checks closing and reopening months for the sample region. The closed months are read from
 * ChargeDateView's list, while the changes go through its presenter's services rather than the
 * screen's buttons. The presenter is reached by reflection through its private _presenter field,
 * so renaming that field breaks the test. After each change, RefreshListView reloads the list and
 * the region's last charge date is read again, so both views of the change are compared.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// Администратор › Закрытие периодов on the sample region: the closed months listed; through the screen's
    /// presenter, a month out of turn refused, the next one closed (the region's last charge date moves to its end,
    /// the list shows it) and opened again.
    /// </summary>
    public class ChargeDateTests
    {
        [Fact]
        public void TheMonthAfterTheLastChargedOneIsClosedAndOpenedAgain()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = (ChargeDateView)world.Open("AdministrationWorkItemController", "ChargeDateView");
                var months = ScreenWorld.Find<ListView>(screen, "lvChargeDate");
                // Reduces each row to month and year, so the day a row shows does not matter.
                Func<string[]> shown = () => months.Items.Cast<ListViewItem>().Select(item => Convert.ToDateTime(item.Text).ToString("MM.yyyy")).ToArray();
                Assert.Equal(new[] { "05.2024", "04.2024", "03.2024", "02.2024", "01.2024" }, shown());

                // Reads the screen's private _presenter field; GetField returns null if the field
                // is renamed, and the cast then fails.
                var presenter = (ChargeDateViewPresenter)typeof(ChargeDateView).GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                var settings = presenter.GetSettingService;
                Func<DateTime> lastChargeDate = () =>
                {
                    // The region list is reloaded before each read, so the date reflects the
                    // latest close or open.
                    settings.UpdateHeatRegionList();
                    return settings.GetLastChargeDate;
                };
                var closing = presenter.GetAdministrativeService;
                // Only the month after the last closed one may be closed; a later month or an
                // already closed one is refused with a message.
                Assert.Equal("Следующим закрывается месяц 06.2024", closing.AddChargeDate(new DateTime(2024, 8, 1), 1, -1, "test"));
                Assert.Equal("Месяц 05.2024 уже закрыт: дата последнего начисления 31.05.2024", closing.AddChargeDate(new DateTime(2024, 5, 1), 1, -1, "test"));
                // Any day inside the next month closes it, and the region's last charge date
                // becomes that month's end.
                Assert.Equal("", closing.AddChargeDate(new DateTime(2024, 6, 12), 1, -1, "test"));
                screen.RefreshListView();
                Assert.Equal(new object[] { "06.2024", new DateTime(2024, 6, 30) }, new object[] { shown().First(), lastChargeDate() });

                // Only the latest closed month can be opened again.
                Assert.Equal("Открыть можно только последний закрытый месяц (06.2024)", closing.DeleteChargeDate(new DateTime(2024, 5, 1), 1));
                // Opening it restores the previous month's end as the last charge date and removes
                // the month from the list.
                Assert.Equal("", closing.DeleteChargeDate(new DateTime(2024, 6, 1), 1));
                screen.RefreshListView();
                Assert.Equal(new object[] { "05.2024", new DateTime(2024, 5, 31) }, new object[] { shown().First(), lastChargeDate() });
            });
            Assert.Empty(dialogs.Closed);
        }
    }
}
