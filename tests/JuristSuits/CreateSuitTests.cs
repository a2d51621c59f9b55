/*
 * Drives the manual suit screen and the debtors' list through ScreenWorld over the rows
 * DebtorWorld adds for account 3201, checking what the form fills in and which rows its check
 * button writes. The first test runs its steps in an order they depend on: the suit saved by the
 * first check makes the second check an overlap, and moving that suit to service group 2 lets the
 * third check save again. The second test reaches the same screen from the debtor's details, so
 * its period and amounts come from the months checked there. Expected penalty and duty are read
 * from the database's own functions, not fixed in the test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.JuristModule.ModuleDockingControls;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristModuleViews;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// Юрист › Формирование исков (ручной режим) on DebtorWorld's account: a number whose account is not found leaves the
    /// form empty; a court order's statement over its free months, its debt, penalty, duty, defendants and court taken
    /// from the account, a cost line's paid amount up to its cost; then the same months refused, and the defendant's editor
    /// opened, and the same months made over another service group; a statement opened from the debtor's details over
    /// months chosen there.
    /// </summary>
    public class CreateSuitTests
    {
        /// <summary>
        /// Formats amounts with a dot, so an expected string such as "120.00" matches on any
        /// machine culture.
        /// </summary>
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        [Fact]
        public void AStatementIsMadeOverAnAccountsFreeMonthsAndTheSameMonthsAreRefusedThen()
        {
            // The constructor first runs the same deletes as Dispose, so rows left by an aborted
            // run are removed before the account is added again.
            using (new DebtorWorld())
            {
                // Run hands back the dialogs closed during the block; their titles and texts are
                // checked once it ends.
                var dialogs = ScreenWorld.Run(world =>
                {
                    var screen = world.Open("SuitWorkItemController", "CreateSuitManualView");
                    // An account opened today, whose number is not found, leaves the form empty: a month chosen calculates nothing.
                    world.Scalar("INSERT INTO public.accounts (accountid, addressobjectid, opened) VALUES (3202, @p0, current_date)", DebtorWorld.Flat);
                    // Only 010320100001 is given an account_full_numbers row, so this number finds
                    // nothing.
                    ScreenWorld.Find<AccountPicker>(screen, "apAddress").AccountFullNumber = new AccountFullNumber(3202, 1, 1, "", "010320200001", null);
                    ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodBeg").Value = new DateTime(2023, 9, 1);
                    Assert.Equal(0m, ScreenWorld.Find<NumericEdit>(screen, "numPenalty").Value);
                    // Chooses account 3201; DoEvents lets the picker's handlers load the account
                    // before the type and months are set.
                    ScreenWorld.Find<AccountPicker>(screen, "apAddress").SetByFullNumberId = "010320100001";
                    Application.DoEvents();
                    ScreenWorld.Find<ComboBox>(screen, "cbSuitType").SelectedIndex = 1;
                    // August 2023 to April 2024 is 9 months at 1000 + 500 a month, which gives the
                    // 13500 debt asserted below.
                    ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodBeg").Value = new DateTime(2023, 8, 1);
                    ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 4, 1);
                    Application.DoEvents();
                    // The penalty's end is the last day of the end month, while the picker holds
                    // its first day.
                    object penalty = world.Scalar("SELECT jurist.get_penalty_for_period(3201, 1, '2023-08-01', '2024-04-30', 1, 1, current_date)");
                    // The duty is asked for on the debt plus that penalty, the same sum the
                    // statement claims.
                    object duty = world.Scalar("SELECT jurist.get_duty('writ statement', 13500 + @p0, 0, current_date)", penalty);
                    Assert.Equal(new[] { 13500m, (decimal)penalty }, new[] { "numDebt", "numPenalty" }.Select(name => ScreenWorld.Find<NumericEdit>(screen, name).Value));
                    Assert.Equal(new[] { 3211L }, ScreenWorld.Find<mdcSuitDefendantesList>(screen, "pnAccountDefendantes").Items.Select(d => d.Id));
                    // Each expected line is name, cost and checked flag: only the duty starts
                    // checked.
                    Assert.Equal(new[] { "Госпошлина " + ((decimal)duty).ToString("0.00", Invariant) + " True", "Почтовые расходы 120.00 False", "Выписка из ЕГРН 0.00 False" },
                        ScreenWorld.Find<ObjectListView>(screen, "olvCostValues").Items.Cast<OLVListItem>().Select(item => ((OverheadType)item.RowObject).ovt_name + " "
                            + ((OverheadType)item.RowObject).ovt_cost_value.ToString("0.00", Invariant) + " " + item.Checked));
                    // The postage's paid amount is raised, and then held at its cost of 120.
                    var costs = ScreenWorld.Find<ObjectListView>(screen, "olvCostValues");
                    // Edits the paid column (index 2) of the postage row twice: 50 stays, 500
                    // comes back as 120.
                    Assert.Equal(new[] { 50m, 120m }, new[] { 50m, 500m }.Select(paid =>
                    {
                        // Single() needs exactly one NumericEdit open in the list, and
                        // FinishCellEdit must run before ovt_cost_paid is read back from the
                        // model.
                        costs.StartCellEdit((OLVListItem)costs.Items[1], 2);
                        costs.Controls.OfType<NumericEdit>().Single().Value = paid;
                        costs.FinishCellEdit();
                        return ((OverheadType)costs.GetModelObject(1)).ovt_cost_paid;
                    }).ToArray());
                    // The saved row's state is read through suit_current and its defendants are
                    // joined into one string, here only 3211.
                    ScreenWorld.Click(screen, "btCheck");
                    Assert.Equal("writ statement 2023-08-01 2024-04-30 9 13500.00 " + ((decimal)duty).ToString("0.00", Invariant) + " Создан 3211 Судебный участок № 1 Энского судебного района",
                        world.Scalar(@"SELECT concat_ws(' ', s.suit_type, s.period_start, s.period_end, s.debt_month_count, s.suit_debt, s.suit_duty, c.state_description,
                            (SELECT string_agg(d.physicalperson_id::text, ', ') FROM jurist.suit_defendants d WHERE d.suit_id = s.suit_id), j.js_description)
                          FROM jurist.suits s JOIN jurist.suit_current c ON c.suit_id = s.suit_id LEFT JOIN jurist.judicial_sectors j ON j.js_id = s.court_department_id
                          WHERE s.account_id = 3201"));

                    // Choosing the account again reloads the form; March to April 2024 lies inside
                    // the saved suit's months, so the check reports the overlap and the count
                    // stays at 1.
                    ScreenWorld.Find<AccountPicker>(screen, "apAddress").SetByFullNumberId = "010320100001";
                    Application.DoEvents();
                    ScreenWorld.Find<ComboBox>(screen, "cbSuitType").SelectedIndex = 0;
                    ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodBeg").Value = new DateTime(2024, 3, 1);
                    ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 4, 1);
                    ScreenWorld.Click(screen, "btCheck");
                    Assert.Contains("имеется пересечение!", ScreenWorld.Find<RichTextBox>(screen, "rboxErrorList").Text);
                    Assert.Equal(1L, world.Scalar("SELECT count(*) FROM jurist.suits WHERE account_id = 3201"));

                    // The account was chosen twice; the defendant's editor opens once for one click.
                    var heard = new List<string>();
                    // The listener writes each event it gets into heard; a second entry would fail
                    // the equality.
                    world.RootWorkItem.Items.AddNew<ScreenPresenterTests.PersonListener>().Heard = heard;
                    var tree = ScreenWorld.Find<TreeView>(screen, "tvSuitDefendantes");
                    // The editor button works on the person of the selected node.
                    tree.SelectedNode = tree.Nodes[0];
                    ScreenWorld.Click(screen, "btOpenEditor");
                    Assert.Equal(new[] { "3211/CreateSuitManualViewOpen" }, heard);

                    // A suit of another service group over the same months is no overlap.
                    world.Scalar("UPDATE jurist.suits SET servicegroupid = 2 WHERE account_id = 3201");
                    // Uses the form as left by the refused check: type index 0, March to April
                    // 2024.
                    ScreenWorld.Click(screen, "btCheck");
                    Assert.Equal(2L, world.Scalar("SELECT count(*) FROM jurist.suits WHERE account_id = 3201"));
                });
                // Two closed dialogs, one per saved suit; the refused check closes none.
                Assert.Equal(new[] { "Выполнено", "Выполнено" }, dialogs.Closed);
                // Only the prefix is checked, as the new suit's ID differs from run to run.
                Assert.StartsWith("Заявление успешно создано (ID = ", dialogs.Texts[0]);
            }
        }

        [Fact]
        public void AStatementOpenedFromADebtorsChosenMonthsClaimsTheDebtAndPenaltyOfThoseMonths()
        {
            using (new DebtorWorld())
            {
                ScreenWorld.Run(world =>
                {
                    var debtors = world.Open("SuitWorkItemController", "DebtorsView");
                    // The list is filled only after the filter is applied.
                    ScreenWorld.Click(debtors, "btnApplyFilter");
                    var list = ScreenWorld.Find<DataListView>(debtors, "dlvDebtors");
                    list.SelectObject(list.Objects.Cast<Debtor>().Single(d => d.AccountId == DebtorWorld.Account));
                    // OnKeyDown is protected, so Enter is sent by reflection; it opens the
                    // debtor's details as the workspace's active part.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new KeyEventArgs(Keys.Enter) });
                    Application.DoEvents();
                    var details = (Control)((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                    var owners = ScreenWorld.Find<ObjectListView>(details, "dlvAccountOwners");
                    // The account has one owner row, person 3211, which is then listed as
                    // defendant.
                    owners.CheckObject(owners.Objects.Cast<object>().Single());
                    var months = ScreenWorld.Find<ListView>(details, "lvDebtPeriods");
                    // The asserted period runs from the first to the last checked month, and 4500
                    // is three months at 1500, so the month between the two checked rows is
                    // claimed too.
                    months.Items[2].Checked = true;
                    months.Items[4].Checked = true;
                    // The menu item is clicked directly, without showing the button's menu.
                    ScreenWorld.Find<Button>(details, "btnCreateSuit").ContextMenuStrip.Items["menuitemCreateWrit"].PerformClick();
                    Application.DoEvents();

                    var screen = (Control)((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                    // The penalty spans October to 31 December, the end of the last checked month.
                    object penalty = world.Scalar("SELECT jurist.get_penalty_for_period(3201, 1, '2023-10-01', '2023-12-31', 1, 1, current_date)");
                    Assert.Equal("2023-10-01 2023-12-01", ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodBeg").Value.ToString("yyyy-MM-dd")
                        + " " + ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value.ToString("yyyy-MM-dd"));
                    Assert.Equal(new[] { 4500m, (decimal)penalty }, new[] { "numDebt", "numPenalty" }.Select(name => ScreenWorld.Find<NumericEdit>(screen, name).Value));
                    Assert.Equal(new[] { 3211L }, ScreenWorld.Find<mdcSuitDefendantesList>(screen, "pnAccountDefendantes").Items.Select(d => d.Id));
                });
            }
        }
    }
}
