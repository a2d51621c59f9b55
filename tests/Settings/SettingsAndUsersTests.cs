/*
 * Drives the settings and administration services of the started program against the sample
 * database and checks what they return and store. OnScreen is the shared entry point: it starts
 * the shell, clicks a controller's menu item and then one of its screens, hands that controller's
 * work item to the test's steps and returns the titles of the messages closed meanwhile. Every
 * test expects that list to be empty. Tests that change the database undo it in a finally block or
 * by deleting what they saved, so the sample data stays as the other tests read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.Settings
{
    /// <summary>
    /// The settings by name and date, the Администратор screens' users, groups and operations, on the database of
    /// database/setup.sh, in the program started as ModuleJoiningTests starts it, from the screen's menu.
    /// </summary>
    public class SettingsAndUsersTests
    {
        /// <summary>
        /// Starts the program (ModuleJoiningTests.StartedShell), opens the screen from its controller's menu and runs
        /// the steps on the controller's work item; the titles of the messages shown meanwhile.
        /// </summary>
        internal static List<string> OnScreen(string controller, string screen, Action<WorkItem> steps)
        {
            // The closer collects the titles while the shell runs and is disposed only after they
            // are read.
            using (var dialogs = new DialogCloser())
            {
                new ModuleJoiningTests.StartedShell(root =>
                {
                    // Menu items are matched by their Tag, not their text. Single throws if the
                    // controller or the screen has no item or more than one, which fails the test
                    // before the steps run.
                    root.Items.Get<MenuStrip>("MainMenu").Items.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == controller)
                        .DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == screen).PerformClick();
                    // The controller's work item is a child of the BillingCenterModule work item
                    // under the root; the steps get it after the click has opened the screen.
                    steps(root.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").WorkItems.Get(controller));
                }).Run();
                // Read after Run returns, so it holds every message shown during the start and the
                // steps.
                return dialogs.Closed;
            }
        }

        [Fact]
        public void ASettingIsReadByNameAndDateForTheCurrentHeatRegion()
        {
            Assert.Empty(OnScreen("ReferencesWorkItemController", "BillSettingsView", controller =>
            {
                var settings = controller.Services.Get<ISettingService>();
                // Heat region 1 is the current one, so the readings by name below are for it.
                Assert.Equal(1L, settings.GetHeatRegion().Id);
                Assert.Equal("Главный бухгалтер Петрова А. В.", settings.GetSettingValueByDate("PenaltySigner", new DateTime(2022, 12, 31)));
                Assert.Equal("Главный бухгалтер Иванова Н. С.", settings.GetNewSettingValueInLastDateByCurrentHeatRegion("PenaltySigner"));
                // For 01.01.2014 there is no value, and null comes back rather than an empty
                // string.
                Assert.Null(settings.GetSettingValueByDate("PenaltySigner", new DateTime(2014, 1, 1)));
                // A service group's own setting, and the heat region a service group belongs to.
                Assert.Equal("Оплачивайте до 10-го числа", settings.SettingValueGet(1, "BillMessage", DateTime.Today, 1).Rows[0][0]);
                // The same call with its last argument 0 instead of 1 yields no rows.
                Assert.Empty(settings.SettingValueGet(1, "BillMessage", DateTime.Today, 0).Rows);
                // Service group 1 belongs to heat region 1.
                Assert.Equal(1L, settings.GetHeatRegion(new ServiceGroup(1)).Id);
            }));
        }

        [Fact]
        public void ASettingsValueIsSavedAndDeletedOnlyAfterTheHeatRegionsClosedMonths()
        {
            Assert.Empty(OnScreen("ReferencesWorkItemController", "BillSettingsView", controller =>
            {
                var settings = controller.Services.Get<ISettingService>();
                // The signer type is found by its short name among the PENALTY category's types
                // for the current heat region and service group -1.
                SettingType signer = settings.GetSetingTypes(settings.GetHeatRegion(), new ServiceGroup(-1), new SettingCategory("PENALTY"))
                    .Single(type => type.NameShort == "PenaltySigner");
                var closed = new SettingValue { SettingType = signer, StartDate = new DateTime(2024, 5, 1), Value = "Кузнецова" };
                var open = new SettingValue { SettingType = signer, StartDate = new DateTime(2024, 7, 1), Value = "Кузнецова" };

                // A start in May 2024 falls inside the period closed through 31.05.2024, so the
                // save is refused with a message that names that date.
                Assert.StartsWith("Период по 31.05.2024 закрыт", settings.SaveSetingValue(closed));
                // An empty string means the save went through, since July 2024 comes after the
                // closed months.
                Assert.Equal("", settings.SaveSetingValue(open));
                // The stored value is read back so that this same record can be given to
                // DeleteSetingValue.
                SettingValue saved = settings.GetSetingValues(signer).Single(value => value.StartDate == open.StartDate);
                Assert.Equal("Кузнецова", settings.GetSettingValueByDate("PenaltySigner", new DateTime(2024, 7, 1)));
                // The value read back has the signer type set on it again before it is deleted.
                saved.SettingType = signer;
                // An empty string again means success.
                Assert.Equal("", settings.DeleteSetingValue(saved));
                // With July's value gone, the date falls back to the value in force before it.
                Assert.Equal("Главный бухгалтер Иванова Н. С.", settings.GetSettingValueByDate("PenaltySigner", new DateTime(2024, 7, 1)));
            }));
        }

        [Fact]
        public void AGroupWithScreensAndADirectoryGroupIsGivenToANewUserWhoOpensOnlyThoseScreens()
        {
            const string editor = "AccountEditorView";
            const string users = "UsersView";
            Assert.Empty(OnScreen("AdministrationWorkItemController", "UsersView", controller =>
            {
                // The admin service is taken from the users screen's presenter, which is created
                // on the controller's work item.
                IAdminService admin = controller.Items.AddNew<UsersViewPresenter>().AdminService;
                bool ok;
                // The finally block drops the login and then the group even when an assertion
                // fails, so a rerun does not meet roles left over from before.
                try
                {
                    // As the role panel saves a new group, gives it a screen and a directory group.
                    var group = new PrometheusRole { is_new = true };
                    group.role_name = "db20_cashiers";
                    group.role_description = "Кассиры";
                    // ApplyRole returns the group as stored, with ok true and super_user false.
                    PrometheusRole saved = admin.ApplyRole(group, out ok);
                    Assert.Equal(new object[] { true, "db20_cashiers", "Кассиры", false }, new object[] { ok, saved.role_name, saved.role_description, saved.super_user });
                    admin.ApplyPrometheusViewAccess(editor, "db20_cashiers", true, out ok);
                    Assert.True(ok);
                    // Links the group to the directory group Prometheus-Cashiers by running the
                    // accordance's update statement.
                    Assert.True(admin.QueryExecute(new RoleAccordance { is_new = true, accordance_role = "db20_cashiers", accordance_ad = "Prometheus-Cashiers" }.SQLUpdateString));

                    // As the login panel saves a new user with the group among the roles it may join.
                    Assert.Contains("db20_cashiers", admin.GetRoles(out ok, ERoleType.Login).Select(role => role.role_name));
                    var user = new PrometheusUser("db20_kassir") { is_new = true, participation = new[] { "db20_cashiers" } };
                    // The new login comes back with the group as its only membership.
                    Assert.Equal(new[] { "db20_cashiers" }, admin.ApplyRole(user, out ok).participation);

                    Assert.Equal(new[] { "Prometheus-Cashiers" }, admin.GetRoles(out ok, ERoleType.Role, "db20_cashiers").Single().role_accordances.Select(a => a.accordance_ad));
                    // The group's own entry for the editor reads 0 and its member's entry reads 1.
                    // The member's access comes through the group, as the removal below shows.
                    Assert.Equal(0, admin.GetPrometheusViewsAccess("db20_cashiers", out ok).Single(view => view.view_name == editor).access);
                    Assert.Equal(1, admin.GetPrometheusViewsAccess("db20_kassir", out ok).Single(view => view.view_name == editor).access);
                    Assert.True(admin.IsAllowedAccessToView(editor, "db20_kassir"));
                    // The users screen was never granted to the group, so it stays closed to the
                    // member.
                    Assert.False(admin.IsAllowedAccessToView(users, "db20_kassir"));

                    // Taken out of the group, the user may open the screen no more.
                    user = new PrometheusUser(admin.GetRoles(out ok, ERoleType.Login, "db20_kassir").Single());
                    user.participation = new string[0];
                    admin.ApplyRole(user, out ok);
                    Assert.False(admin.IsAllowedAccessToView(editor, "db20_kassir"));
                }
                finally
                {
                    admin.DropRole("db20_kassir", ERoleType.Login);
                    admin.DropRole("db20_cashiers", ERoleType.Role);
                }
                // After the drops, no group of that name is left.
                Assert.Empty(admin.GetRoles(out ok, ERoleType.Role, "db20_cashiers"));
            }));
        }

        [Fact]
        public void AGroupsGrantLevelAndItsPrivilegesOnTablesAreThoseTheScreenGives()
        {
            Assert.Empty(OnScreen("AdministrationWorkItemController", "UsersView", controller =>
            {
                IAdminService admin = controller.Items.AddNew<UsersViewPresenter>().AdminService;
                bool ok;
                // The highest grant level among the sample user's roles.
                Assert.Equal(EGrantLevel.LEADING_SPECIALIST, admin.GetMaximumGrantLevel("ivanova").role_level);
                // The operators group's privileges on the table admin.views; select starts
                // revoked.
                GrantRelation views = admin.GetGrantRelations("operators", ERelationType.rtTable, out ok, "admin")
                    .Single(relation => relation.table_full_name == "admin.views");
                Assert.Equal(EPrivilegeOption.REVOKE, views.grant_select);
                try
                {
                    // Only select is granted, and the returned relation must still show update
                    // revoked.
                    views.grant_select = EPrivilegeOption.GRANT;
                    GrantRelation granted = admin.GrantRelationApply(views, "operators", out ok);
                    Assert.Equal(new object[] { true, EPrivilegeOption.GRANT, EPrivilegeOption.REVOKE }, new object[] { ok, granted.grant_select, granted.grant_update });
                    // The group's privilege script now holds the grant statement.
                    Assert.Contains("GRANT SELECT ON admin.views TO operators;", admin.GetRolePrivilegesScript("operators", ERoleType.Role, out ok));
                    // Of the roles through which the user holds select on admin.views, operators
                    // is the only one at GRANT or above in the enum's order.
                    Assert.Equal(new[] { "operators" }, admin.GetExistsGrantsToMeta("ivanova", out ok, views.rel_oid)
                        .Where(privilege => privilege.grant_select >= EPrivilegeOption.GRANT).Select(privilege => privilege.role_name));
                }
                finally
                {
                    // Revoking again restores the sample's privilege, even after a failed
                    // assertion.
                    views.grant_select = EPrivilegeOption.REVOKE;
                    admin.GrantRelationApply(views, "operators", out ok);
                }
            }));
        }

        [Fact]
        public void TheOperationsOfAUserAreListedOneByOneAndSummedUp()
        {
            Assert.Empty(OnScreen("AdministrationWorkItemController", "UsersOperationsView", controller =>
            {
                var presenter = controller.Items.AddNew<UsersOperationsViewPresenter>();
                var settings = controller.Services.Get<ISettingService>();
                // The connected user's login, under which both the event and the report calls are
                // logged.
                string login = controller.Services.Get<IDataAccessService>().CurrentUser.user_name;
                // The reports' calls are logged with their user; an event a screen records is logged too.
                settings.LogEvents("db20 событие", new AccountFullNumber(1, 1));
                // Its result is dropped; the call itself is logged, so the listing below finds it.
                presenter.GetUsersOperations(Reports.GetUsersOperationsAgregate, DateTime.Today, DateTime.Today, login);

                Assert.Contains(login, presenter.GetUsers());
                DataTable operations = presenter.GetUsersOperations(Reports.GetUsersOperations, DateTime.Today, DateTime.Today, login);
                Assert.Contains(operations.Rows.Cast<DataRow>(), row => (string)row["operation"] == "reports.Get_Users_Operations_Aggregate");
                // The event is listed with the full number of account (1, 1), 010000100001.
                Assert.Contains(operations.Rows.Cast<DataRow>(), row => (string)row["operation"] == "db20 событие" && (string)row["account"] == "010000100001");
                DataTable summed = presenter.GetUsersOperations(Reports.GetUsersOperationsAgregate, DateTime.Today, DateTime.Today, login);
                // The listing call just made is logged too, so its operation is counted at least
                // once.
                Assert.True((long)summed.Rows.Cast<DataRow>().Single(row => (string)row["operation"] == "reports.Get_Users_Operations")["operations_count"] >= 1);
                // The day before today holds no operations of this user, so the dates bound the
                // listing by day.
                Assert.Empty(presenter.GetUsersOperations(Reports.GetUsersOperations, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1), login).Rows);
            }));
        }
    }
}
