using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.JuristModule.ModuleDockingControls;
using Solvotia.Prometheus.Tests.Db23Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db32Jurist
{
    /// <summary>
    /// Юрист › Формирование исков (ручной режим) on the sample account 2: a court order's statement over its free
    /// months, its debt, penalty, duty and defendants taken from the account; then the same months refused.
    /// </summary>
    public class CreateSuitTests
    {
        [Fact]
        public void AStatementIsMadeOverAnAccountsFreeMonthsAndTheSameMonthsAreRefusedThen()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("SuitWorkItemController", "CreateSuitManualView");
                ScreenWorld.Find<AccountPicker>(screen, "apAddress").SetByFullNumberId = "010000200001";
                Application.DoEvents();
                ScreenWorld.Find<ComboBox>(screen, "cbSuitType").SelectedIndex = 1;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodBeg").Value = new DateTime(2023, 12, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 4, 1);
                Application.DoEvents();
                Assert.Equal(new[] { 2L, 2203L }, ScreenWorld.Find<mdcSuitDefendantesList>(screen, "pnAccountDefendantes").Items.Select(d => d.Id));
                Assert.Equal(new[] { "Госпошлина 2000.00 True", "Почтовые расходы 120.00 False", "Выписка из ЕГРН 0.00 False" },
                    ScreenWorld.Find<ObjectListView>(screen, "olvCostValues").Items.Cast<OLVListItem>().Select(item => ((OverheadType)item.RowObject).ovt_name + " "
                        + ((OverheadType)item.RowObject).ovt_cost_value.ToString("0.00", CultureInfo.InvariantCulture) + " " + item.Checked));
                ScreenWorld.Click(screen, "btCheck");
                long suit = (long)world.Scalar("SELECT max(suit_id) FROM jurist.suits");
                Assert.Equal("writ statement 2023-12-01 2024-04-30 5 22505.27 2000.00 Создан 2, 2203", world.Scalar(
                    @"SELECT concat_ws(' ', s.suit_type, s.period_start, s.period_end, s.debt_month_count, s.suit_debt, s.suit_duty, c.state_description,
                        (SELECT string_agg(d.physicalperson_id::text, ', ' ORDER BY d.defendant_id) FROM jurist.suit_defendants d WHERE d.suit_id = s.suit_id))
                      FROM jurist.suits s JOIN jurist.suit_current c ON c.suit_id = s.suit_id WHERE s.suit_id = @p0", suit));
                Assert.Equal(world.Scalar("SELECT jurist.get_penalty_for_period(2, 1, '2023-12-01', '2024-04-30', 1, 1, current_date)"),
                    world.Scalar("SELECT suit_penalty FROM jurist.suits WHERE suit_id = @p0", suit));

                ScreenWorld.Find<AccountPicker>(screen, "apAddress").SetByFullNumberId = "010000200001";
                Application.DoEvents();
                ScreenWorld.Find<ComboBox>(screen, "cbSuitType").SelectedIndex = 0;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodBeg").Value = new DateTime(2024, 3, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Click(screen, "btCheck");
                Assert.Contains("имеется пересечение!", ScreenWorld.Find<RichTextBox>(screen, "rboxErrorList").Text);
                Assert.Equal(suit, world.Scalar("SELECT max(suit_id) FROM jurist.suits"));
                world.Scalar("DELETE FROM jurist.suits WHERE suit_id = @p0", suit);
            });
            Assert.Equal(new[] { "Выполнено" }, dialogs.Closed);
            Assert.StartsWith("Заявление успешно создано (ID = ", dialogs.Texts[0]);
        }
    }
}
