/*
 * Opens the account counter editors and drives their presenters' counter service directly. The
 * tests list an account's counters and add readings whose consumption is derived from the reading
 * before. They cover the refusals of readings out of order or in a charged month, the checks
 * applied to imported readings, a counter's verification date, and how a group counter's reading
 * is shared among its flats by their number of people. Counters a test creates are deleted in
 * finally blocks, so the account's sample counters are left as they were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterEditView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.Counters
{
    /// <summary>
    /// Абоненты › ИПУ and Групповые счетчики: an account's counters and their readings, and the rules the readings keep.
    /// </summary>
    public class FlatCounterTests
    {
        [Fact]
        public void TheCounterEditorShowsTheAccountsCountersAndItsNewReadingWithItsConsumption()
        {
            CounterScreens.Open("AccountWorkItemController", "CounterEditView", (root, view) =>
            {
                // The presenter is read from the view's private field; its counter service is the
                // one the screen itself calls.
                var presenter = CounterScreens.Member<CounterEditViewPresenter>(view, "_presenter");
                var account = CounterScreens.Account(presenter, "010250400001");
                // Firing the open topic with the account's full number gives the screen its
                // account. DoEvents lets the counter list fill before it is read.
                root.EventTopics["CounterEditOpen"].Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
                Application.DoEvents();
                var list = CounterScreens.Member<ListView>(view, "lvCounters");
                Assert.Equal(new[] { "ГВС | Горячее водоснабжение | СГВ-15" },
                    list.Items.Cast<ListViewItem>().Select(item => item.Text + " | " + item.SubItems[2].Text + " | " + item.SubItems[5].Text));

                // A new counter on the same account with an initial value of 10. Its first reading
                // row holds that value with no consumption.
                var counter = CounterScreens.NewFlatCounter(presenter.GetCounterService, 10, account.AccountId);
                try
                {
                    // AddCounterRegistration returns the new reading's id as text on success and a
                    // message otherwise. That is why results are parsed or compared with message
                    // strings throughout.
                    var saved = presenter.GetCounterService.AddCounterRegistration(new CounterRegistration { CounterId = counter.Id, Value = 13.5m, Date = new DateTime(2024, 6, 30), Note = "по телефону" });
                    var readings = presenter.GetCounterService.GetCounterRegistrations(counter.Id).ToList();
                    Assert.Equal(long.Parse(saved), readings[0].CounterRegistrationId);
                    // Readings come newest first: 13.5 less the initial 10 gives a delta of 3.5,
                    // and the initial row keeps 10 with delta 0.
                    Assert.Equal(new object[] { 13.5m, 3.5m, "по телефону", 10m, 0m },
                        new object[] { readings[0].Value, readings[0].Delta, readings[0].Note, readings[1].Value, readings[1].Delta });
                    // The new counter is listed beside the account's sample counter. The names are
                    // sorted so the check does not depend on the service's order.
                    Assert.Equal(new[] { "ГВС", "ХВС ванная" }, presenter.GetCounterService.GetFlatCounters(account.AccountId).Select(c => c.Name).OrderBy(name => name));
                }
                finally
                {
                    presenter.GetCounterService.DeleteFlatCounter(counter.Id);
                }
            });
        }

        [Fact]
        public void AReadingLowerThanTheLastOneOrNotAfterItOrInAClosedMonthIsRefusedWithTheScreensWords()
        {
            CounterScreens.Open("AccountWorkItemController", "CounterEditView", (root, view) =>
            {
                var counters = CounterScreens.Member<CounterEditViewPresenter>(view, "_presenter").GetCounterService;
                // The helper puts this counter, with initial value 100, on account 2505. The
                // lookup of that account's other counter below excludes it by id.
                var counter = CounterScreens.NewFlatCounter(counters, 100);
                try
                {
                    // add returns the service's text result, so each case can be compared with the
                    // message fields of a blank CounterRegistration.
                    Func<decimal, DateTime, string> add = (value, date) => counters.AddCounterRegistration(new CounterRegistration { CounterId = counter.Id, Value = value, Date = date });
                    var words = new CounterRegistration();
                    Assert.True(long.TryParse(add(104, new DateTime(2024, 6, 30)), out _));
                    // 103 is below the stored 104 and is refused even though its date is later.
                    Assert.Equal(words.ErorrValueLessThenExist, add(103, new DateTime(2024, 7, 31)));
                    // 105 is higher but is dated before the stored 104 reading.
                    Assert.Equal(words.ErrorDateLessExist, add(105, new DateTime(2024, 6, 15)));
                    // A date before the counter's start and before the last charged day returns
                    // both messages joined, the creation one first.
                    Assert.Equal(words.ErorrDateLessCounterCreate + words.ErrorDateLessLcd, add(105, new DateTime(2024, 5, 31)));
                    var sample = counters.GetFlatCounters(2505).Single(c => c.Id != counter.Id);
                    // The sample counter's mid-month reading falls in the charged month and is
                    // refused with the last-charge message alone.
                    Assert.Equal(words.ErrorDateLessLcd, counters.AddCounterRegistration(new CounterRegistration { CounterId = sample.Id, Value = 50, Date = new DateTime(2024, 5, 15) }));
                    // A charged month's reading is corrected by a new one of its date, with a change register for its recalculation.
                    var correction = long.Parse(counters.AddCounterRegistration(new CounterRegistration { CounterId = sample.Id, Value = 37.5m, Date = new DateTime(2024, 5, 31) }));
                    Assert.True(counters.GetCounterRegistrations(sample.Id).Single(r => r.Id == correction).IsRecalculation);
                    // Deleting the correction returns an empty string, which leaves the sample's
                    // readings as before. Its older reading is refused.
                    Assert.Equal("", counters.DeleteCounterRegistration(new CounterRegistration { CounterRegistrationId = correction }));
                    Assert.StartsWith("Удалять можно только показание", counters.DeleteCounterRegistration(counters.GetCounterRegistrations(sample.Id).First()));

                    // The check of a bank's file of readings (SbImportView): lower, over 30 cubic metres, far over the usual.
                    Assert.Equal("less_than_preceding", counters.VerifyCounterRegistrationValue(counter.Id, 103, 5));
                    // Against the stored 104: 103 is lower, 140 adds 36, 130 adds 26 yet is still
                    // refused, and 108 adds 4 and passes with an empty string. The third argument
                    // is 5 in every call.
                    Assert.Equal("delta_exceeding_30", counters.VerifyCounterRegistrationValue(counter.Id, 140, 5));
                    Assert.Equal("incorrect", counters.VerifyCounterRegistrationValue(counter.Id, 130, 5));
                    Assert.Equal("", counters.VerifyCounterRegistrationValue(counter.Id, 108, 5));
                }
                finally
                {
                    // Deleting in finally removes the counter from the sample account even when an
                    // assertion failed.
                    counters.DeleteFlatCounter(counter.Id);
                }
            });
        }

        [Fact]
        public void TheVerificationDateIsKeptAndChangedWithTheCounterAndACounterOfAChargedMonthIsNotDeleted()
        {
            CounterScreens.Open("AccountWorkItemController", "CounterEditView", (root, view) =>
            {
                var counters = CounterScreens.Member<CounterEditViewPresenter>(view, "_presenter").GetCounterService;
                var counter = CounterScreens.NewFlatCounter(counters, 0);
                try
                {
                    Assert.Equal(new DateTime(2024, 5, 20), counters.GetFlatCounters(2505).Single(c => c.Id == counter.Id).CalibrationDate);
                    counter.CalibrationDate = new DateTime(2030, 5, 20);
                    // UpdateCounter returns the counter's id as text when saved. Reading the
                    // account's list again shows the new date was stored, not only set on the
                    // object.
                    Assert.Equal(counter.Id.ToString(), counters.UpdateCounter(counter));
                    Assert.Equal(new DateTime(2030, 5, 20), counters.GetFlatCounters(2505).Single(c => c.Id == counter.Id).CalibrationDate);
                }
                finally
                {
                    // DeleteFlatCounter returns a table: one row holding the id when deleted, or
                    // rows of reasons when refused, as the sample counter below shows.
                    Assert.Equal(new[] { counter.Id.ToString() }, counters.DeleteFlatCounter(counter.Id).Rows.Cast<DataRow>().Select(row => row[0]));
                }
                // After the delete the account is back to its single sample counter. Its
                // installation date is not after the last charged day, so deletion is refused.
                var sample = counters.GetFlatCounters(2505).Single();
                var reasons = counters.DeleteFlatCounter(sample.Id).Rows.Cast<DataRow>().Select(row => (string)row[0]).ToList();
                Assert.Contains("Дата установки счетчика 01.01.2023 не больше даты последнего начисления 31.05.2024", reasons);
            });
        }

        [Fact]
        public void AGroupCountersReadingIsSharedByItsFlatsPeople()
        {
            CounterScreens.Open("AccountWorkItemController", "CounterGroupEditView", (root, view) =>
            {
                var counters = CounterScreens.Member<CounterGroupEditViewPresenter>(view, "_presenter").GetCounterService;
                // A group base counter is stored through AddFlatCounter with initial value 0; the
                // returned text is its new id.
                var group = new FlatCounter { Service = new Service(9), CounterType = new CounterType(1), Name = "Групповой_Мира_19", Number = "ГР-19-1", PeriodStartDate = new DateTime(2024, 6, 1), IsGroupBase = true };
                group.Id = long.Parse(counters.AddFlatCounter(group, 0));
                try
                {
                    var flats = new Dictionary<long, string> { { 2504, "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19,кв. 1" }, { 2505, "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19,кв. 2" } };
                    foreach (var flat in flats)
                    {
                        // Each flat gets a part counter starting at 0 on its own account for the
                        // group's service. Its number of people is set before it is linked.
                        var part = CounterScreens.NewFlatCounter(counters, 0, flat.Key, 9);
                        part.Address = flat.Value;
                        part.CountPerson4GroupPart = flat.Key == 2504 ? 1 : 3;
                        // AddGroupPartCounter returns an empty string when the part is linked.
                        Assert.Equal("", counters.AddGroupPartCounter(group, part));
                    }
                    Assert.Equal(new[] { 1L, 3L }, counters.GetGroupPartCounters(group).Select(part => part.CountPerson4GroupPart));
                    // The group is found by the street's prefix, and its address comes back as
                    // that of flat 2504's part.
                    Assert.Contains(counters.GetGroupBaseCounters("Компания-пример,Приморский край,г. Энск,ул. Мира", 9), c => c.Id == group.Id && c.Address == flats[2504]);

                    counters.AddCounterRegistration(new CounterRegistration { CounterId = group.Id, Value = 8, Date = new DateTime(2024, 6, 30) });

                    // The reading of 8 on the group is shared by people, 1 and 3 of 4. That gives
                    // 8 × 1/4 = 2 and 8 × 3/4 = 6, each stored as its part's newest reading delta.
                    Assert.Equal(new[] { 2m, 6m }, counters.GetGroupPartCounters(group).Select(part => counters.GetCounterRegistrations(part.Id).First().Delta));
                }
                finally
                {
                    // Deleting the group returns its id. The check after the block shows no part
                    // counter is left on account 2504.
                    Assert.Equal(group.Id.ToString(), (string)counters.DeleteFlatCounter(group.Id).Rows[0][0]);
                }
                Assert.DoesNotContain(counters.GetFlatCounters(2504), c => c.IsGroupPart);
            });
        }
    }
}
