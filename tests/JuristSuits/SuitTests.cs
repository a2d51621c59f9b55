/*
 * Drives the lawyer module's suit registry inside one ScreenWorld.Run, whose steps share the same
 * world, registry and list and so must run in this order. It filters by a period and by case
 * number and opens the one suit left. It then checks that suit's screen and saves a comment
 * through it. After that it walks two cases that end in dialogs, and the dialogs closed during the
 * run are compared at the end.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView;
using Solvotia.Prometheus.JuristModule.Views.SuitRegistryView;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// Юрист › Реестр исков on 070's sample suits, and the suit screen it opens: the suit's defendants, debt, duty,
    /// court decision and writ, its comment saved and a state set.
    /// </summary>
    public class SuitTests
    {
        [Fact]
        public void TheRegistryListsTheSuitsMadeInAPeriodAndOpensOneWithItsDefendantsDecisionAndWrit()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                // The registry screen is kept for the whole run: later steps search its list
                // again, call its presenter and finally close it.
                var registry = world.Open("SuitWorkItemController", "SuitRegistryView");
                ScreenWorld.Find<DateTimePicker>(registry, "dtpIntervalFrom").Value = new DateTime(2023, 1, 1);
                ScreenWorld.Find<DateTimePicker>(registry, "dtpIntervalTo").Value = new DateTime(2023, 12, 31);
                ScreenWorld.Click(registry, "btnReloadSuits");
                var list = ScreenWorld.Find<ObjectListView>(registry, "dlvSuits");
                // The three rows are compared in the list's own order, and Balance is formatted
                // with the invariant culture so the decimal point is always "." whatever the
                // machine's culture.
                Assert.Equal(new[] { "3 Документы готовы 9800.00", "2 Передано исполнителю 13600.00", "1 Получен исполнительный лист 38250.30" },
                    list.Objects.Cast<Suit>().Select(s => s.SuitId + " " + s.SuitState + " " + s.Balance.ToString(CultureInfo.InvariantCulture)));
                ScreenWorld.Find<TextBox>(registry, "textBoxSuitFilterData").Text = "2-2210";
                ScreenWorld.Find<RadioButton>(registry, "rbiDisabled").Checked = true;
                ScreenWorld.Click(registry, "btnSearch");
                // The same ObjectListView instance is reused after each search, so the list object
                // read above now holds only suit 2.
                Assert.Equal(new[] { 2L }, list.Objects.Cast<Suit>().Select(s => s.SuitId));
                ScreenWorld.Find<TextBox>(registry, "textBoxSuitFilterData").Text = "2-1045";
                ScreenWorld.Click(registry, "btnSearch");
                list.SelectObject(list.Objects.Cast<Suit>().Single());
                // OnDoubleClick is protected, so reflection raises the DoubleClick event as a
                // user's double-click would, and DoEvents then lets the queued work run so the
                // suit screen becomes active.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                Application.DoEvents();

                // The suit screen is not returned by any call here, so it is taken as whatever
                // smart part the content workspace made active after the double-click.
                var suit = (Control)((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                var tree = ScreenWorld.Find<TreeView>(suit, "tvSuitShema");
                // The lookup is by node key, and branch returns the texts of the node's children
                // in tree order.
                Func<string, string[]> branch = name => tree.Nodes[name].Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
                Assert.Equal(new[] { "Сидоров Пётр Иванович", "Сидорова Анна Викторовна" },
                    tree.Nodes["tnDefendants"].Nodes.Cast<TreeNode>().Select(node => ((SuitDefendant)node.Tag).fio));
                Assert.Equal("Полная цена: " + 53110.75m + " руб.", branch("tnMain")[4]);
                Assert.Equal("Дело № 2-1045/2023, решение - Удовлетворить полностью", branch("tnCourtDecision")[0]);
                Assert.EndsWith(" - ФС № 012345678", branch("tnWwritOfExecution")[0]);
                // Each history entry is cut after its first " - ", so only the state text is
                // compared, and Take(5) ignores any later entries.
                Assert.Equal(new[] { "Создан", "Госпошлина оплачена", "Документы в суде", "Получено решение суда", "Получен исполнительный лист" },
                    branch("tnSuitHistory").Select(text => text.Substring(text.IndexOf(" - ") + 3)).Take(5));
                // The expected values are formatted with N2 in the current culture, so they match
                // the boxes on any machine.
                Assert.Equal(new[] { 38250.30m.ToString("N2"), 1740.00m.ToString("N2"), 3120.45m.ToString("N2") }, new[] { "tbSuitDebtBalance", "tbSuitDutyBalance", "tbSuitPenaltyBalance" }
                    .Select(name => ScreenWorld.Find<TextBox>(suit, name).Text));

                ScreenWorld.Find<TextBox>(suit, "tbSuitComment").Text = "Должник просит рассрочку";
                ScreenWorld.Click(suit, "btApplySuitComment");
                Assert.Equal("Должник просит рассрочку", world.Scalar("SELECT comments FROM jurist.suits WHERE suit_id = 1"));
                // The comment is cleared again so the sample row is left as other tests expect it.
                world.Scalar("UPDATE jurist.suits SET comments = '' WHERE suit_id = 1");

                // A suit deleted while its screen is open: Refresh tells so and goes back to the registry.
                long deleted = (long)world.Scalar("INSERT INTO jurist.suits (account_id, account_number, servicegroupid, period_start, period_end, first_period_start, first_period_end) " +
                                                  "SELECT account_id, account_number, servicegroupid, period_start, period_end, first_period_start, first_period_end FROM jurist.suits WHERE suit_id = 1 RETURNING suit_id");
                // The presenter's handler is called directly with a Suit carrying only the new id,
                // which opens that copy's screen in place of the first suit's.
                JuristScreens.Field<SuitRegistryViewPresenter>(registry, "_presenter").OnSuitListDoubleClick(list, new Suit { SuitId = deleted });
                world.Scalar("DELETE FROM jurist.suits WHERE suit_id = @p0", deleted);
                // The row is already gone, so Refresh raises the first expected dialog, "Запись не
                // найдена".
                ScreenWorld.Click(suit, "btnRefresh");
                Assert.Same(registry, ((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart);

                // A new registry view takes the work item's list over and the old one is disposed: a double-click on
                // the suit deleted is answered once, by the new view alone.
                var content = (IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"];
                var second = JuristScreens.Lawyers(world).Items.AddNew<SuitRegistryView>();
                content.Show(second);
                Application.DoEvents();
                content.Close(registry);
                registry.Dispose();
                var listView = JuristScreens.Field<SuitListView>(second, "_suitListView");
                JuristScreens.Field<SuitListViewPresenter>(listView, "_presenter").DoubleClickEvent(list, new Suit { SuitId = deleted });
                JuristScreens.Wait();
            });
            // Exactly two dialogs, in this order, show that the deleted suit's double-click on the
            // replaced registry gave a single "Операция отменена" and was not answered again by
            // the disposed view.
            Assert.Equal(new[] { "Запись не найдена", "Операция отменена" }, dialogs.Closed);
        }
    }
}
