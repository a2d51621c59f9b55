using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Tests.Db23Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db32Jurist
{
    /// <summary>
    /// Юрист › Список должников on the sample accounts 1 and 2 (their charges of 12.2023–05.2024 and payments, 070's old
    /// suits): the debtors by months and debt, a debtor's suits and free months, the details screen, the debtors' list.
    /// </summary>
    public class DebtorsTests
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// Lets the screen's timers and events run until the condition holds (two seconds at most).
        /// </summary>
        internal static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 40 && !done(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        [Fact]
        public void TheDebtorsAreListedByTheirMonthsAndDebtAndADebtorsSuitsFreeMonthsAndDetailsShow()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("SuitWorkItemController", "DebtorsView");
                var debtors = ScreenWorld.Find<DataListView>(screen, "dlvDebtors");
                ScreenWorld.Click(screen, "btnApplyFilter");
                Assert.Equal(new[] { "01-0000-2000-01 6 25612.55", "01-0000-1000-01 5 25282.74" },
                    debtors.Objects.Cast<Debtor>().Select(d => d.AccountFormatted + " " + d.DebtMonthCount + " " + d.DebtSum.ToString(Invariant)));

                ScreenWorld.Find<CheckBox>(screen, "cbMCountFrom").Checked = false;
                ScreenWorld.Click(screen, "btnApplyFilter");
                ScreenWorld.Find<CheckBox>(screen, "cbMCountFromTo").Checked = true;
                ScreenWorld.Find<NumericEdit>(screen, "nudMCountFrom").Value = 5;
                ScreenWorld.Find<NumericEdit>(screen, "nudMCountTo").Value = 5;
                ScreenWorld.Click(screen, "btnApplyFilter");
                Assert.Equal(new[] { 1L }, debtors.Objects.Cast<Debtor>().Select(d => d.AccountId));

                Debtor first = debtors.Objects.Cast<Debtor>().Single();
                debtors.SelectObject(first);
                var suits = ScreenWorld.Find<DataListView>(screen, "dlvWSuits");
                var free = ScreenWorld.Find<DataListView>(screen, "dlvNoWastedPeriods");
                Wait(() => free.Objects != null && free.Objects.Cast<object>().Any());
                Assert.Equal(new[] { "3 Документы готовы 10610.20", "1 Получен исполнительный лист 43110.75" },
                    suits.Objects.Cast<WSuit>().Select(s => s.suit_id + " " + s.suit_state + " " + s.suit_balance.ToString("0.00", Invariant)));
                Assert.Equal(new[] { "2024-01-01 2024-04-30 21686.84 Не пропущен" }, free.Objects.Cast<NoWastedDebtPeriod>()
                    .Select(p => p.first_month.ToString("yyyy-MM-dd") + " " + p.last_month.ToString("yyyy-MM-dd") + " " + p.debt_sum.ToString(Invariant) + " " + p.missed));

                debtors.CheckObject(first);
                ScreenWorld.Click(screen, "btToDebtList");
                Assert.Equal(1L, world.Scalar("SELECT count(*) FROM jurist.debt_list WHERE accountid = 1 AND sourceid = 1"));
                world.Scalar("DELETE FROM jurist.debt_list WHERE accountid = 1");

                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(debtors, new object[] { new KeyEventArgs(Keys.Enter) });
                Application.DoEvents();
                var details = (Control)((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                Assert.Equal("01-0000-1000-01", ScreenWorld.Find<TextBox>(details, "tbxAccount").Text);
                Assert.Equal(new[] { "5807.79", "5169.13", "5469.36", "5240.56" }, ScreenWorld.Find<ListView>(details, "lvDebtPeriods").Items.Cast<ListViewItem>()
                    .Select(item => ((DebtPeriod)item.Tag).Debt.ToString(Invariant)));
                Assert.Equal(new[] { "Сидоров Пётр Иванович", "Сидоров Пётр Иванович", "Сидорова Анна Петровна" },
                    ScreenWorld.Find<ObjectListView>(details, "dlvAccountOwners").Objects.Cast<AccountOwner>().Select(o => o.fio));
            });
            Assert.Equal(new[] { "Ошибка в параметре фильтра.", "Выполнено" }, dialogs.Closed);
            Assert.Equal(new[] { "Укажите хотя бы один режим фильтра!", "Дебеторы отобраны!" }, dialogs.Texts);
        }
    }
}
