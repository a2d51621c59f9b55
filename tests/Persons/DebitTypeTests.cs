/*
 * Checks the debit type reference screen and the per-account debit type periods through
 * ScreenWorld, reading results from list rows and from the presenter's service. The first test
 * adds a type and deletes it, then tries to delete one still linked to accounts. The second adds a
 * period for an account, which closes the one before it, then deletes it again. Refusals surface
 * as dialog texts returned by ScreenWorld.Run and are asserted after the run. The second test
 * restores account 2's periods in a finally block because its saves change database rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountDebitTypeView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Persons
{
    public class DebitTypeTests
    {
        [Fact]
        public void ADebitTypeIsAddedAndDeletedButNotOneThatAccountsHave()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (DebitTypeView)world.Open("ReferencesWorkItemController", "DebitTypeView");
                var list = ScreenWorld.Find<ListView>(view, "lvDebitTypes");
                // Each row reads code, name and the number of accounts having that type. Type 1
                // has 2 accounts, which is why its delete is refused below.
                Assert.Equal(new[] { "1 Текущая задолженность 2", "2 Реструктуризированная задолженность 1", "3 Задолженность, переданная коллекторам 1",
                    "4 Безнадежная к взысканию задолженность 0" }, list.Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.Text, item.SubItems[1].Text, item.SubItems[2].Text)));

                list.Items[1].Selected = true;
                Assert.Equal("По соглашению о рассрочке", ScreenWorld.Find<TextBox>(view, "tbNote").Text);

                Screens.Click(view, "buttonNew_Click");
                // Saving the blank new type is refused with the missing-name message that is
                // checked after the run.
                Screens.Click(view, "btnSave_Click");
                ScreenWorld.Find<Solvotia.Prometheus.Infrastructure.Components.NumericEdit>(view, "numCode").Value = 9;
                ScreenWorld.Find<TextBox>(view, "tbName").Text = "Спорная задолженность";
                Screens.Click(view, "btnSave_Click");
                // The new type with code 9 becomes the fifth row, at index 4.
                Assert.Equal("9 Спорная задолженность", list.Items[4].Text + " " + list.Items[4].SubItems[1].Text);

                // Deleting type 1 is refused, so the new row is still at index 4 for the second
                // delete. That delete succeeds and leaves four rows.
                list.Items[0].Selected = true;
                Screens.Click(view, "buttonDelete_Click");
                list.Items[4].Selected = true;
                Screens.Click(view, "buttonDelete_Click");
                Assert.Equal(4, list.Items.Count);
            });
            Assert.Contains("Не заполнено наименование типа задолженности", dialogs.Texts.Single(text => text.StartsWith("Сохранение типа задолженности прервано")));
            Assert.Contains("С данным типом задолженности связано лицевых счетов: 2.", dialogs.Texts.Single(text => text.StartsWith("Удаление типа задолженности 'Текущая задолженность' прервано")));
        }

        [Fact]
        public void AnAccountsNewDebitTypeEndsTheOneBeforeAndAResetTakesTheTypeOffFromTheFirstMonthNotCharged()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (AccountDebitTypeView)world.Open("AccountWorkItemController", "AccountDebitTypeView");
                var presenter = Screens.Presenter<AccountDebitTypeViewPresenter>(view);
                var account = presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber("010000200001");
                view.ShowDebitTypeView(account);
                var periods = ScreenWorld.Find<ListView>(view, "lvAccountDebitTypePeriod");
                // Column 2 holds the type code: account 2 starts with type 1 and then type 3.
                Assert.Equal(new[] { "1", "3" }, periods.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));
                try
                {
                    Screens.Click(view, "btnNew_Click");
                    ScreenWorld.Find<ListView>(view, "lvDebitTypes").Items.Cast<ListViewItem>().Single(item => item.Text == "4").Selected = true;
                    // A start in May 2024 is refused with the message that the date is less than
                    // the permitted date. The next save, with 15 July, succeeds.
                    ScreenWorld.Find<DateTimePicker>(view, "dtStartDate").Value = new DateTime(2024, 5, 1);
                    Screens.Click(view, "btnSave_Click");
                    ScreenWorld.Find<DateTimePicker>(view, "dtStartDate").Value = new DateTime(2024, 7, 15);
                    Screens.Click(view, "btnSave_Click");
                    // The 15 July start ends type 3 on 30 June, the last day of the month before.
                    // The new type 4 stays open.
                    Assert.Equal(new[] { "1 2023-12-31", "3 2024-06-30", "4 9998-12-01" }, presenter.GetDebitTypeService.GetAccountDebitTypes(account)
                        .Select(period => period.DebitType.Id + " " + period.PeriodEndDate.ToString("yyyy-MM-dd")));

                    // Deleting the new period does not reopen type 3. It ends on 31 May 2024, the
                    // day before the first month not charged, as the test name states.
                    Screens.Click(view, "buttonDelete_Click");
                    Assert.Equal(new[] { "1 2023-12-31", "3 2024-05-31" }, presenter.GetDebitTypeService.GetAccountDebitTypes(account)
                        .Select(period => period.DebitType.Id + " " + period.PeriodEndDate.ToString("yyyy-MM-dd")));
                }
                finally
                {
                    // Puts account 2 back: removes the periods started after January 2024 and
                    // reopens the one started on 1 January 2024.
                    world.Scalar("DELETE FROM public.account_debittype_periods WHERE accountid = 2 AND periodstartdate > '2024-01-01'; " +
                        "UPDATE public.account_debittype_periods SET periodenddate = '9998-12-01' WHERE accountid = 2 AND periodstartdate = '2024-01-01'");
                }
            });
            Assert.Contains(dialogs.Texts, text => text.Contains("меньше допустимой даты"));
        }
    }
}
