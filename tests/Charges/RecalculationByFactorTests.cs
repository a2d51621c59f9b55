/*
 * Drives the factor recalculation list and its act editor. A save of the empty editor must be
 * refused, then a filled act with one address is saved and the list screen comes back. The list is
 * then widened to an earlier start so the new act and the sample act both show, and the new act is
 * deleted. Dialogs are checked after the run in the order they closed, and the first dialog's text
 * must name the missing act number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Charges
{
    /// <summary>
    /// Банк › Перерасчёты по коэффициенту (RecalculationByFactorView) and the act's editor
    /// (RecalculationByFactorEditorView) on the sample's act № 1.
    /// </summary>
    public class RecalculationByFactorTests
    {
        private const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        [Fact]
        public void AnActIsSavedWithItsAddressOnlyWhenFilledListedWithTheSampleOneAndDeleted()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var acts = world.Open("BankingWorkItemController", "RecalculationByFactorView");
                ScreenWorld.Click(acts, "buttonAddNew");
                var editor = Screens.Shown(world);
                // Saving before any field is filled brings up the warning dialog the assertions
                // expect first. The editor stays shown and is filled in below.
                ScreenWorld.Click(editor, "buttonSaveAct");
                ScreenWorld.Find<TextBox>(editor, "tbActNumber").Text = "2";
                ScreenWorld.Find<NumericEdit>(editor, "tbRecalculationFactor").Value = 0.5m;
                var service = ScreenWorld.Find<ComboBox>(editor, "cbService");
                service.SelectedItem = service.Items.Cast<object>().Single(item => item.ToString() == "Отопление");
                ScreenWorld.Find<ComboBox>(editor, "cbRootCompanyAll").SelectedIndex = 0;
                ScreenWorld.Find<DateTimePicker>(editor, "dtFactorDateStart").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Find<DateTimePicker>(editor, "dtFactorDateEnd").Value = new DateTime(2024, 6, 10);
                ScreenWorld.Find<AddressPanel>(editor, "addressPanel").SelectedText = Mira17;
                // The address chosen in the panel joins the act only through this button, before
                // the save. That gives the row in recalculation_factor_act_addresses that the
                // query below joins on.
                ScreenWorld.Click(editor, "buttonAddAddress");
                ScreenWorld.Click(editor, "buttonSaveAct");
                Assert.Same(acts, Screens.Shown(world));
                // The query joins factor, period start, period end and address id with spaces. The
                // expected text shows the factor stored as 0.5 and the address id held as the full
                // address string.
                Assert.Equal("0.5 2024-06-01 2024-06-10 " + Mira17, world.Scalar("SELECT a.recalculationfactor || ' ' || a.periodstartdate || ' ' " +
                    "|| a.periodenddate || ' ' || x.addressobjectid FROM registers.recalculation_factor_acts a " +
                    "JOIN registers.recalculation_factor_act_addresses x USING (transactionregisterfactorid) WHERE a.number = 2"));

                ScreenWorld.Find<DateTimePicker>(acts, "dtDateStart").Value = new DateTime(2024, 5, 1);
                Application.DoEvents();
                // Concatenating 50.00m uses the current culture's decimal separator, so the
                // expectation follows the machine's culture. The factor 0.5 is listed as 50.00
                // percent. Columns 0, 3, 4 and 6 are joined, and the new act comes before the
                // sample act.
                Assert.Equal(new[] { "2 " + 50.00m + "% Отопление Основное", "1 " + 100.00m + "% Отопление Перерыв в предоставлении услуги" },
                    ScreenWorld.Find<ListView>(acts, "listViewActRegister").Items.Cast<ListViewItem>()
                        .Select(row => string.Join(" ", new[] { 0, 3, 4, 6 }.Select(column => row.SubItems[column].Text))));
                Screens.Select(acts, "listViewActRegister", "2");
                Screens.ClickYes(world, acts, "btnDelete");
                Assert.Equal(new[] { "1" }, ScreenWorld.Find<ListView>(acts, "listViewActRegister").Items.Cast<ListViewItem>().Select(row => row.Text));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM registers.recalculation_factor_acts WHERE number = 2"));
            });
            Assert.Equal(new[] { "Внимание", "Сохранение завершено", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            Assert.Contains("Не заполнено поле: 'Акт№:'", dialogs.Texts[0]);
        }
    }
}
