/*
 * Checks the debtors' screen. The unfiltered list must include sample accounts 1 and 2 and
 * DebtorWorld's account with its months and sums. An empty filter mode is refused. The month range
 * only counting debt no suit claims finds the account at 9 months and not at 10–12. Selecting it
 * loads its free period and suits, ticking it adds it to the debt list, and Enter opens its
 * details with the monthly debt and owner. The message titles and texts are checked in the order
 * they appeared.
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
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// Юрист › Список должников: the debtors of the sample and DebtorWorld's by months and debt (all of it, or what no
    /// suit claims), a debtor's suits and free months, the debtors' list, the details screen.
    /// </summary>
    public class DebtorsTests
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        [Fact]
        public void TheDebtorsAreListedByTheirMonthsAndDebtAndADebtorsFreeMonthsListAndDetailsShow()
        {
            using (var debtor = new DebtorWorld())
            {
                var dialogs = ScreenWorld.Run(world =>
                {
                    var screen = world.Open("SuitWorkItemController", "DebtorsView");
                    var debtors = ScreenWorld.Find<DataListView>(screen, "dlvDebtors");
                    ScreenWorld.Click(screen, "btnApplyFilter");
                    // The first argument is the listed ids and the second the ones required, so
                    // accounts 1, 2 and DebtorWorld's must all be among those listed.
                    Assert.Subset(new HashSet<long>(debtors.Objects.Cast<Debtor>().Select(d => d.AccountId)), new HashSet<long> { 1, 2, DebtorWorld.Account });
                    // Ten months make 15000 debt; 13500 of it is free of suits and 1500 is
                    // TekschyDebt, and 13500 + 1500 = 15000.
                    Assert.Equal("01-0320-1000-01 10 15000.00 13500.00 1500.00 2023-08-01 2024-05-31", debtors.Objects.Cast<Debtor>()
                        .Where(d => d.AccountId == DebtorWorld.Account).Select(d => string.Join(" ", d.AccountFormatted, d.DebtMonthCount,
                            d.DebtSum.ToString(Invariant), d.NoWasteBalance.ToString(Invariant), d.TekschyDebt.ToString(Invariant),
                            d.PaymentPeriodStart.ToString("yyyy-MM-dd"), d.PaymentPeriodEnd.ToString("yyyy-MM-dd"))).Single());

                    screen.Controls.Find("addressPanel", true).OfType<AccountPicker>().Single().SetByFullNumberId = "010320100001";
                    // With the month count filter off and no other mode set, this apply is refused
                    // with the first message pair checked at the end.
                    ScreenWorld.Find<CheckBox>(screen, "cbMCountFrom").Checked = false;
                    ScreenWorld.Click(screen, "btnApplyFilter");
                    ScreenWorld.Find<CheckBox>(screen, "cbMCountFromTo").Checked = true;
                    // rbByEmptyDebt counts only months no suit claims: 13500 at 1500 a month is 9
                    // months, so a range of 10–12 finds nothing and a lower bound of 9 finds the
                    // account.
                    ScreenWorld.Find<RadioButton>(screen, "rbByEmptyDebt").Checked = true;
                    ScreenWorld.Find<NumericEdit>(screen, "nudMCountFrom").Value = 10;
                    ScreenWorld.Find<NumericEdit>(screen, "nudMCountTo").Value = 12;
                    ScreenWorld.Click(screen, "btnApplyFilter");
                    Assert.Empty(debtors.Objects.Cast<Debtor>());
                    ScreenWorld.Find<NumericEdit>(screen, "nudMCountFrom").Value = 9;
                    ScreenWorld.Click(screen, "btnApplyFilter");
                    Debtor found = debtors.Objects.Cast<Debtor>().Single();

                    debtors.SelectObject(found);
                    var free = ScreenWorld.Find<DataListView>(screen, "dlvNoWastedPeriods");
                    // The free periods fill in after the selection, so Wait polls until the list
                    // holds any.
                    DebtorWorld.Wait(() => free.Objects != null && free.Objects.Cast<object>().Any());
                    // One free period over the nine months, marked not missed; the account has no
                    // suits yet.
                    Assert.Equal(new[] { "2023-08-01 2024-04-30 13500.00 Не пропущен" }, free.Objects.Cast<NoWastedDebtPeriod>()
                        .Select(p => p.first_month.ToString("yyyy-MM-dd") + " " + p.last_month.ToString("yyyy-MM-dd") + " " + p.debt_sum.ToString(Invariant) + " " + p.missed));
                    Assert.Empty(ScreenWorld.Find<DataListView>(screen, "dlvWSuits").Objects.Cast<WSuit>());

                    debtors.CheckObject(found);
                    ScreenWorld.Click(screen, "btToDebtList");
                    // Ticking the account and sending it gives one debt list row with source 1 and
                    // the second message pair.
                    Assert.Equal(1L, world.Scalar("SELECT count(*) FROM jurist.debt_list WHERE accountid = @p0 AND sourceid = 1", DebtorWorld.Account));

                    // OnKeyDown is protected, so Enter is pressed by reflection; the details
                    // screen opens as the active part of the content workspace.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(debtors, new object[] { new KeyEventArgs(Keys.Enter) });
                    Application.DoEvents();
                    var details = (Control)((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                    Assert.Equal("01-0320-1000-01", ScreenWorld.Find<TextBox>(details, "tbxAccount").Text);
                    // Nine months from August 2023, each with 1500 debt, the same months as the
                    // free period.
                    Assert.Equal(Enumerable.Range(0, 9).Select(i => new DateTime(2023, 8, 1).AddMonths(i).ToString("yyyy-MM") + " 1500.00"),
                        ScreenWorld.Find<ListView>(details, "lvDebtPeriods").Items.Cast<ListViewItem>()
                            .Select(item => ((DebtPeriod)item.Tag).Start.ToString("yyyy-MM") + " " + ((DebtPeriod)item.Tag).Debt.ToString(Invariant)));
                    Assert.Equal(new[] { "Лебедев Андрей Викторович" },
                        ScreenWorld.Find<ObjectListView>(details, "dlvAccountOwners").Objects.Cast<AccountOwner>().Select(o => o.fio));
                });
                Assert.Equal(new[] { "Ошибка в параметре фильтра.", "Выполнено" }, dialogs.Closed);
                Assert.Equal(new[] { "Укажите хотя бы один режим фильтра!", "Дебеторы отобраны!" }, dialogs.Texts);
            }
        }
    }
}
