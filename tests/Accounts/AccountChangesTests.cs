/*
 * Drives the account screens inside a started program (ScreenWorld.Run) and checks both what the
 * screens show and the database rows they leave behind. The cases cover a change of tenant and its
 * rollback, a renamed tenant, the owners' shares, a service switched off by address and the manual
 * recalculation. Most cases build a throwaway account with AccountEditorTests.NewAccount or
 * OnNewAccount, open a screen with OpenFor, and remove the account with Forget, so the sample data
 * is left as it was. Each run returns the message boxes it met: Closed holds their titles in order
 * and Texts holds their messages.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Accounts
{
    /// <summary>
    /// The changes of an account that reach beyond one record: a change of tenant and its rollback, the tenant's new
    /// name, the owners' shares, a service switched off for the accounts of an address, and the manual recalculation's
    /// scopes and debt structure.
    /// </summary>
    public class AccountChangesTests
    {
        /// <summary>
        /// Lists every account at the flat as "id opened closed surname", in account id order, with
        /// "-" while the account is still open. The inner joins to flat_lodgers and
        /// physical_persons leave out an account that has no tenant row. The flat's full address
        /// string is matched against addressobjectid.
        /// </summary>
        private static string Accounts(ScreenWorld world, string flat)
        {
            return Convert.ToString(world.Scalar("SELECT string_agg(a.accountid || ' ' || a.opened || ' ' || coalesce(a.closed::text, '-') || ' ' || p.surname, ', ' ORDER BY a.accountid) " +
                "FROM public.accounts a JOIN public.flat_lodgers l USING (accountid) JOIN public.physical_persons p USING (physicalpersonid) WHERE a.addressobjectid = @p0", flat));
        }

        /// <summary>
        /// Gives one entry per registration of the flat's accounts, ordered by account and then by
        /// registration id. Two people registered on one account therefore give two identical
        /// entries.
        /// </summary>
        private static string Registrations(ScreenWorld world, string flat)
        {
            return Convert.ToString(world.Scalar("SELECT string_agg(r.accountid || ' ' || r.periodstartdate || ' ' || r.periodenddate, ', ' ORDER BY r.accountid, r.registrationid) " +
                "FROM public.registrations r JOIN public.accounts a USING (accountid) WHERE a.addressobjectid = @p0", flat));
        }

        /// <summary>
        /// One screen both changes the tenant (closing the old account and opening a new one) and
        /// rolls the change back. The test checks that a rollback restores the accounts, the
        /// registrations and the service periods.
        /// </summary>
        [Fact]
        public void AChangeOfTenantClosesTheAccountOpensANewOneWithItsServicesAndPeopleAndIsRolledBack()
        {
            const string flat = AccountEditorTests.Lenina5 + ",кв. 6";
            var dialogs = ScreenWorld.Run(world =>
            {
                // A Yes answer to every confirmation ("Сменить?", "Удалить?") lets both the change
                // and the rollback go through.
                world.Dialogs.Answer = DialogResult.Yes;
                var id = AccountEditorTests.NewAccount(world, flat, "Прежний");
                var heir = world.Scalar("INSERT INTO public.physical_persons (surname, name, middlename) VALUES ('Наследников', 'Тест', 'Тестович') RETURNING physicalpersonid");
                // Registers the account's current tenant and the new person on the old account
                // from its opening day. The old account therefore carries two registrations, and
                // both of them must move.
                world.Scalar("INSERT INTO public.registrations (accountid, physicalpersonid, registrationtypeid, periodstartdate) " +
                    "SELECT @p0, physicalpersonid, 1, '2024-06-01' FROM public.flat_lodgers WHERE accountid = @p0 UNION ALL SELECT @p0, @p1, 1, '2024-06-01'::date", id, heir);
                var screen = AccountEditorTests.OpenFor(world, "ChangeAccountPersonOpen", id);
                var persons = ScreenWorld.Find<ComboBox>(screen, "cbNewPerson");
                persons.SelectedItem = persons.Items.Cast<PhysicalPerson>().Single(person => person.Surname == "Наследников");
                var date = ScreenWorld.Find<DateTimePicker>(screen, "dtDateStart");
                // The first attempt uses a date in the month before the account opened, which is
                // not after the last charge. It is refused with the message checked in
                // dialogs.Texts[0], so nothing changes.
                date.Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnChange");
                // The second attempt is one month after the opening month, so it succeeds. The old
                // account closes on the day before this date and a new account opens on it.
                date.Value = new DateTime(2024, 7, 1);
                ScreenWorld.Click(screen, "btnChange");

                // This assumes the new account takes the next id in the sequence, which holds only
                // if nothing else takes an id between the two inserts.
                var newId = id + 1;
                Assert.Equal(string.Format("{0} 2024-06-01 2024-06-30 Прежний, {1} 2024-07-01 - Наследников", id, newId), Accounts(world, flat));
                // Both registrations of the old account end on its closing day. Both are copied to
                // the new account, starting on the change day and running to the far-future end
                // value used for open periods.
                Assert.Equal(string.Format("{0} 2024-06-01 2024-06-30, {0} 2024-06-01 2024-06-30, {1} 2024-07-01 9998-12-01, {1} 2024-07-01 9998-12-01", id, newId),
                    Registrations(world, flat));
                // The new account gets the same set of service ids as the old one, all starting on
                // the change day.
                Assert.Equal(world.Scalar("SELECT string_agg(serviceid::text, ',' ORDER BY serviceid) FROM public.account_service_periods WHERE accountid = @p0", id),
                    world.Scalar("SELECT string_agg(serviceid::text, ',' ORDER BY serviceid) FROM public.account_service_periods WHERE accountid = @p0 AND periodstartdate = '2024-07-01'", newId));
                // A successful change leaves the owners screen as the active content.
                Assert.IsType<ApartmentOwnersView>(world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart);

                // The rollback is opened for the new account and given the date of the change.
                screen = AccountEditorTests.OpenFor(world, "ChangeAccountPersonOpen", newId);
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateStart").Value = new DateTime(2024, 7, 1);
                ScreenWorld.Click(screen, "btnRollback");
                // After the rollback only the old account remains, open again. Its registrations
                // and all of its service periods run to the open-ended value once more.
                Assert.Equal(string.Format("{0} 2024-06-01 - Прежний", id), Accounts(world, flat));
                Assert.Equal(string.Format("{0} 2024-06-01 9998-12-01, {0} 2024-06-01 9998-12-01", id), Registrations(world, flat));
                Assert.Equal("9998-12-01", world.Scalar("SELECT string_agg(DISTINCT periodenddate::text, ',') FROM public.account_service_periods WHERE accountid = @p0", id));
                Assert.Equal("Прежний Тест Тестович", ScreenWorld.Find<TextBox>(screen, "tbCurrentPerson").Text);
                // Forget only removes persons who are tenants of the account, and the heir is not
                // one after the rollback, so the heir is deleted separately.
                AccountEditorTests.Forget(world, id);
                world.Scalar("DELETE FROM public.physical_persons WHERE physicalpersonid = @p0", heir);
            });
            // The titles in order: the refused early date, then the confirmation and result of the
            // change, then the confirmation and result of the rollback.
            Assert.Equal(new[] { "смены отв. квартиросъемщика", "Сменить?", "Смена выполнена", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            Assert.Contains("Дата смены должна быть позже даты последнего начисления 31.05.2024", dialogs.Texts[0]);
        }

        /// <summary>
        /// The same-account screen keeps the tenant and the account but changes the tenant's name,
        /// keeping the old name in a history list.
        /// </summary>
        [Fact]
        public void TheTenantsNewNameIsSavedWithItsHistory()
        {
            var dialogs = AccountEditorTests.OnNewAccount(AccountEditorTests.Lenina5 + ",кв. 8", "Девичья", "ChangeAccountPersonSameAccountOpen", (world, id, screen) =>
            {
                // Clicking Change before any field is edited is refused with "ФИО не изменены",
                // which gives the first title and message checked below.
                ScreenWorld.Click(screen, "btnChange");
                ScreenWorld.Find<TextBox>(screen, "tbSurname").Text = "Замужняя";
                ScreenWorld.Find<TextBox>(screen, "tbComment").Text = "Свидетельство о браке";
                ScreenWorld.Click(screen, "btnChange");

                // The tenant linked through flat_lodgers now has the new surname.
                Assert.Equal("Замужняя", world.Scalar("SELECT p.surname FROM public.flat_lodgers l JOIN public.physical_persons p USING (physicalpersonid) WHERE l.accountid = @p0", id));
                // The history shows the name before the change.
                var change = ScreenWorld.Find<ListView>(screen, "lvHistory").Items.Cast<ListViewItem>().Single();
                // The history row's text is the full old name, and its fifth column holds the
                // comment given with the change.
                Assert.Equal(new[] { "Девичья Тест Тестович", "Свидетельство о браке" }, new[] { change.Text, change.SubItems[4].Text });
            });
            Assert.Equal(new[] { "смены ФИО", "Сменить?", "Смена выполнена" }, dialogs.Closed);
            Assert.Contains("ФИО не изменены", dialogs.Texts[0]);
        }

        /// <summary>
        /// Calls the owners presenter directly rather than through its grid, reaching it through
        /// the view's private _presenter field by reflection.
        /// </summary>
        [Fact]
        public void OwnersSharesAreListedCheckedSavedAndDropped()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var account = AccountEditorTests.Accounts(world).Services.Get<IAccountNumberService>().GetListAccountFullNumberByAccountId(1).First();
                var screen = world.OpenFrom(AccountEditorTests.OpenFor(world, "AccountEditorOpen", 1), "lblOwners");
                var presenter = (ApartmentOwnersViewPresenter)typeof(ApartmentOwnersView).GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                var owners = presenter.GetApartmentOwners(account);
                // Account 1 has two owners, each with a half share, both backed by the same kind
                // of document.
                Assert.Equal(new[] { "Сидоров Пётр Иванович 1/2 Выписка из ЕГРП", "Сидорова Анна Петровна 1/2 Выписка из ЕГРП" },
                    owners.Select(owner => owner.fio + " " + owner.own_numerator_property + "/" + owner.own_denominator_property + " " + owner.document_period.Name));

                // Changes the second owner's share in memory to 2/3. The sum becomes 1/2 + 2/3 =
                // 7/6 ≈ 1.1667, which the check reports as more than one, naming the date it
                // applies to.
                owners[1].own_numerator_property = 2;
                owners[1].own_denominator_property = 3;
                Assert.Equal("на 01.01.2015 сумма долей собственников (1.1667) больше единицы", presenter.ApartmentOwnersVerifi(owners.Select(owner => new ApartmentOwnerSmall(owner)).ToList()));

                // A new owner for the account's responsible person with a quarter share over half
                // a year, reusing the first owner's document type.
                var newOwner = new ApartmentOwner(presenter.GetResponsiblePerson())
                {
                    own_account_id = 1, own_start_date = new DateTime(2024, 6, 1), own_end_date = new DateTime(2024, 12, 31),
                    own_numerator_property = 1, own_denominator_property = 4, document_period = owners[0].document_period
                };
                // ApplyApartmentOwner returns the stored owner with its own_id, which the query
                // below reads back.
                var saved = presenter.ApplyApartmentOwner(newOwner);
                Assert.Equal("1 1/4 2024-06-01", world.Scalar("SELECT own_physicalperson_id || ' ' || own_numerator_property || '/' || own_denominator_property || ' ' || own_start_date " +
                    "FROM public.apartment_owners WHERE own_id = @p0", saved.own_id));
                // Dropping the new owner returns true and brings the list back to the two sample
                // owners, so other tests see the sample unchanged.
                Assert.True(presenter.ApartmentOwnerDrop(saved.own_id));
                Assert.Equal(2, presenter.GetApartmentOwners(account).Count);
            });
            Assert.Empty(dialogs.Texts);
        }

        /// <summary>
        /// Searches persons through the owners screen's search parameter, read from the private
        /// _searchParameter field by reflection.
        /// </summary>
        [Fact]
        public void AnOwnerIsFoundByTheBeginningOfTheirFullName()
        {
            // The results are taken out of the run and asserted afterwards.
            string[] fromStart = null, fromInside = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.OpenFrom(AccountEditorTests.OpenFor(world, "AccountEditorOpen", 1), "lblOwners");
                var presenter = (ApartmentOwnersViewPresenter)typeof(ApartmentOwnersView).GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                var search = (PhysicalPersonSearchParameter)typeof(ApartmentOwnersView).GetField("_searchParameter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                // A query that starts with the surname finds the person, while the same person's
                // name and patronymic on their own find nobody. The match is therefore made from
                // the start of the full name.
                fromStart = presenter.SearchPhysicalpersons(search.GetConditionStr("Сидоров Пётр")).Select(person => person.Surname + " " + person.Name).ToArray();
                fromInside = presenter.SearchPhysicalpersons(search.GetConditionStr("Пётр Иванович")).Select(person => person.Surname + " " + person.Name).ToArray();
            });
            Assert.Empty(dialogs.Texts);
            Assert.Equal(new[] { "Сидоров Пётр" }, fromStart);
            Assert.Empty(fromInside);
        }

        /// <summary>
        /// Account 2 has a single owner, whose share is set to 1/3 in the grid's own list and then
        /// checked.
        /// </summary>
        [Fact]
        public void ASoleOwnersShareOtherThanAWholeIsRefused()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.OpenFrom(AccountEditorTests.OpenFor(world, "AccountEditorOpen", 2), "lblOwners");
                // The grid's Objects is cast to the list it was filled with, so the edit changes
                // the same objects that the check reads.
                var owner = ((System.Collections.Generic.List<ApartmentOwner>)ScreenWorld.Find<BrightIdeasSoftware.ObjectListView>(screen, "dlvData").Objects).Single();
                owner.own_numerator_property = 1;
                owner.own_denominator_property = 3;
                owner.is_modify = true;
                // Verified is private, so it is called by reflection. It returns false and shows a
                // message that a sole owner's share must be 1.
                Assert.False((bool)typeof(ApartmentOwnersView).GetMethod("Verified", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, null));
            });
            Assert.Contains(dialogs.Texts, text => text.Contains("для единственного собственника доля должна быть равна 1"));
        }

        /// <summary>
        /// Finds the new account's active cold-water service by its address and a date, switches it
        /// off from that date, and then finds it switched off.
        /// </summary>
        [Fact]
        public void AServiceIsSwitchedOffForTheAccountsOfAnAddressFromADateAndFoundSwitchedOff()
        {
            const string flat = AccountEditorTests.Mira17 + ",кв. 12";
            // No topic is given, so no account screen opens and the third argument is null.
            var dialogs = AccountEditorTests.OnNewAccount(flat, "Отключаемый", null, (world, id, none) =>
            {
                var screen = world.Open("AccountWorkItemController", "ServicesTriggerView");
                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = flat;
                AccountScreensTests.Choose(screen, "cbFilterService", "Холодное водоснабжение");
                AccountScreensTests.Choose(screen, "cbFilterServiceStatus", "Включена");
                // The filter date is two months after the account opened, inside its active
                // period.
                ScreenWorld.Find<DateTimePicker>(screen, "dtFilterDate").Value = new DateTime(2024, 8, 1);
                ScreenWorld.Click(screen, "buttonFilter");
                var found = ScreenWorld.Find<ListView>(screen, "olAccountServicePeriod");
                // The list shows the number as "01", then the account id padded to five digits,
                // then "00001". For example, id 123 gives 010012300001.
                Assert.Equal(new[] { "01" + id.ToString("00000") + "00001" }, found.Items.Cast<ListViewItem>().Select(item => item.Text));
                ScreenWorld.Find<ComboBox>(screen, "cbServicesTriggerDocument").SelectedIndex = 0;
                ScreenWorld.Click(screen, "btnSetNewStatusForService");
                // The active period ends on the day before the switch-off date. An inactive period
                // then starts on that date and runs to the open-ended value.
                Assert.Equal("true 2024-06-01 2024-07-31, false 2024-08-01 9998-12-01", world.Scalar("SELECT string_agg(isactive || ' ' || periodstartdate || ' ' || periodenddate, ', ' ORDER BY periodstartdate) " +
                    "FROM public.account_service_periods WHERE accountid = @p0 AND serviceid = 3", id));

                // Filtering on the switched-off status finds the same row, now shown as
                // "Выключена".
                AccountScreensTests.Choose(screen, "cbFilterServiceStatus", "Выключена");
                ScreenWorld.Click(screen, "buttonFilter");
                Assert.Equal(new[] { "Выключена" }, found.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            });
            // The only box is the "Внимание!" warning, which the Yes answer passes.
            Assert.Equal(new[] { "Внимание!" }, dialogs.Closed);
        }

        /// <summary>
        /// Uses a fixed sample account in a building other than the ones the new accounts use.
        /// </summary>
        [Fact]
        public void ColdWaterIsNotSwitchedOffOnTheLastChargeDayWhateverItsTimeOfDay()
        {
            const string flat = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 2";
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var screen = world.Open("AccountWorkItemController", "ServicesTriggerView");
                ScreenWorld.Find<RadioButton>(screen, "rbAddress").Checked = true;
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = flat;
                AccountScreensTests.Choose(screen, "cbFilterService", "Холодное водоснабжение");
                AccountScreensTests.Choose(screen, "cbFilterServiceStatus", "Включена");
                // The date is the last charge day with a morning time. The time of day must not
                // move the date past the charge day.
                ScreenWorld.Find<DateTimePicker>(screen, "dtFilterDate").Value = new DateTime(2024, 5, 31, 10, 0, 0);
                ScreenWorld.Click(screen, "buttonFilter");
                Assert.Equal(1, ScreenWorld.Find<ListView>(screen, "olAccountServicePeriod").Items.Count);
                ScreenWorld.Find<ComboBox>(screen, "cbServicesTriggerDocument").SelectedIndex = 0;
                ScreenWorld.Click(screen, "btnSetNewStatusForService");
                // The refused switch-off leaves the service as it was, with a single active period
                // that stays open.
                Assert.Equal("true 2019-01-01 9998-12-01", world.Scalar("SELECT string_agg(isactive || ' ' || periodstartdate || ' ' || periodenddate, ', ' ORDER BY periodstartdate) " +
                    "FROM public.account_service_periods WHERE accountid = 3102 AND serviceid = 3"));
            });
            // The refusal is a message box saying the service cannot be switched off.
            Assert.Contains(dialogs.Texts, text => text.Contains("Невозможно выключение услуги"));
        }

        /// <summary>
        /// Opens the manual recalculation with empty details, then rebuilds one account's debt
        /// structure through the service.
        /// </summary>
        [Fact]
        public void TheManualRecalculationOffersItsScopesAndRebuildsTheAccountsDebtStructure()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                world.RootWorkItem.EventTopics["ManualRecalculationOpen"].Fire(world, new EventArgs<RecalculationRegisterDetails>(new RecalculationRegisterDetails()), null, PublicationScope.Global);
                // Lets the screen the topic opens become the active content before it is read.
                Application.DoEvents();
                var screen = (Control)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart;
                // The scope list offers exactly these three entries, in this order.
                Assert.Equal(new[] { "Реализация", "Социальные Выплаты", "Судебные расходы" }, ScreenWorld.Find<ComboBox>(screen, "cbScope").Items.Cast<object>().Select(scope => scope.ToString()));

                // Clears account 1's debt structure first, so the non-zero count afterwards can
                // only come from the rebuild.
                world.Scalar("DELETE FROM olap.debit_structure WHERE accountid = 1");
                var account = AccountEditorTests.Accounts(world).Services.Get<IAccountNumberService>().GetListAccountFullNumberByAccountId(1).First();
                AccountEditorTests.Accounts(world).Services.Get<IAccountService>().UpdateDebitStructure(account);
                Assert.NotEqual(0L, world.Scalar("SELECT count(*) FROM olap.debit_structure WHERE accountid = 1"));
            });
            Assert.Empty(dialogs.Texts);
        }
    }
}
