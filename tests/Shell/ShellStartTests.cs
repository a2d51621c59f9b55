/*
 * Starts the whole program against the sample database and checks what the start leaves in place,
 * and which screens a database role may open. StartedShell runs the real start-up, but its Start
 * records the loaded modules, the main menu, the current heat region, the account editor's address
 * panel and the exchange screen, then shows a view so that the activation event reaches its
 * listener. HasModule makes the module-specific checks depend on which modules the built
 * assemblies hold. The role test needs no shell: it works on a bare WorkItem and creates and drops
 * its own roles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.UI;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Solvotia.Prometheus.Infrastructure.Shell;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.Shell
{
    public class ShellStartTests
    {
        /// <summary>
        /// The program's start, with the database of database/setup.sh, up to the shell form's run:
        /// instead of running the form it notes what the root work item holds.
        /// </summary>
        private class StartedShell : ShellApplication
        {
            /// <summary>
            /// Names of the module assemblies, in the order the loader reports them.
            /// </summary>
            public List<string> LoadedModules;
            public List<string> Menus;
            /// <summary>
            /// The view shown last in Start, which the listener must receive.
            /// </summary>
            public object ShownView;
            public ActivationListener Listener;
            public HeatRegion CurrentHeatRegion;
            /// <summary>
            /// The heat region that the account editor's address panel holds; it is set only when
            /// the editor is open.
            /// </summary>
            public HeatRegion PanelHeatRegion;
            public List<string> PanelPlaces;
            /// <summary>
            /// The active part of the content workspace after the exchange item is clicked.
            /// </summary>
            public object ExchangeScreen;

            protected override void Start()
            {
                LoadedModules = RootWorkItem.Services.Get<IModuleLoaderService>().LoadedModules.Select(assembly => assembly.GetName().Name).ToList();
                Menus = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.Cast<ToolStripItem>().Select(item => item.Text).ToList();
                CurrentHeatRegion = RootWorkItem.Services.Get<ISettingService>().GetHeatRegion();
                // The account editor that BillingCenterModule's start opens, loaded in the shown shell.
                var editor = RootWorkItem.Workspaces["ContentWorkspace"].SmartParts.OfType<AccountEditorView>().FirstOrDefault();
                // Null when the account editor is not open; the panel and exchange fields then
                // stay null.
                if (editor != null)
                {
                    Shell.Show();
                    // The form is shown and its messages are pumped, so the panel has loaded
                    // before it is read.
                    Application.DoEvents();
                    // Single throws unless the editor holds exactly one address panel.
                    PanelHeatRegion = Descendants(editor).OfType<AddressPanel>().Single().CurrentHeatRegion;
                    PanelPlaces = PanelHeatRegion.AddressTop.SubAddressList.Select(address => address.Place).ToList();
                    // A screen whose service takes one that only the root registers.
                    var exchange = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>().Single(item => item.Text == "Обмен");
                    // Found by its text, unlike OnScreen, which matches items by their tags.
                    exchange.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == "Обмен данными").PerformClick();
                    ExchangeScreen = ((DeckWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                }
                // The listener is added before the view is shown, so that it is subscribed when
                // the activation event is raised.
                Listener = RootWorkItem.Items.AddNew<ActivationListener>();
                ShownView = new UserControl();
                RootWorkItem.Workspaces["ContentWorkspace"].Show(ShownView);
            }
        }

        internal static IEnumerable<Control> Descendants(Control control)
        {
            // Pre-order and depth first: each child, then everything below it, then the next
            // child.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Subscribes to the topic as the presenters that refresh their view on its activation do.
        /// </summary>
        public class ActivationListener
        {
            public object Activated;

            /// <summary>
            /// ThreadOption.UserInterface has the broker call this handler on the UI thread.
            /// </summary>
            [EventSubscription("SmartPartActivated", ThreadOption.UserInterface)]
            public void OnViewActivated(object sender, EventArgs<WorkspaceEventArgs> e)
            {
                // Keeps only the latest activated part.
                Activated = e.Data.SmartPart;
            }
        }

        private static bool HasModule(string assemblyName)
        {
            // True when the assembly exports any type that ModuleInit is assignable from.
            return Assembly.Load(assemblyName).GetExportedTypes().Any(type => typeof(ModuleInit).IsAssignableFrom(type));
        }

        [Fact]
        public void StartLoadsTheCatalogsModulesAndTheirMenus()
        {
            var shell = new StartedShell();
            using (var dialogs = new DialogCloser())
            {
                // Run is inside the closer, so any message shown during the start is caught and
                // fails the next check.
                shell.Run();
                Assert.Empty(dialogs.Closed);
            }
            Assert.Equal(new[] { "Solvotia.Prometheus.Infrastructure.UI", "Solvotia.Prometheus.BillingCenterModule", "Solvotia.Prometheus.JuristModule" }, shell.LoadedModules);
            Assert.Same(shell.ShownView, shell.Listener.Activated);
            // The first heat region of database/900_sample.sql is current, with its only top address, and the
            // account editor's address panel starts from it with the town that has accounts.
            Assert.Equal(new object[] { 1L, "Компания-пример,Приморский край" }, new object[] { shell.CurrentHeatRegion.Id, shell.CurrentHeatRegion.AddressTop.AddressObject });
            // The checks below hold only when the module's assembly exports a ModuleInit type.
            if (HasModule("Solvotia.Prometheus.BillingCenterModule"))
            {
                Assert.Same(shell.CurrentHeatRegion, shell.PanelHeatRegion);
                Assert.Equal(new[] { "Приморский край,г. Энск" }, shell.PanelPlaces);
                Assert.Equal("ExchangeView", shell.ExchangeScreen.GetType().Name);
                Assert.Contains("Абоненты", shell.Menus);
            }
            // The JuristModule menu and Окно are the last two items.
            if (HasModule("Solvotia.Prometheus.JuristModule"))
                Assert.Equal(new[] { "Юрист", "Окно" }, shell.Menus.Skip(shell.Menus.Count - 2));
        }

        [Fact]
        public void RoleMayOpenTheScreensGrantedToItOrToARoleItIsAMemberOf()
        {
            // A bare work item with its own data and admin services; no shell is started.
            var root = new WorkItem();
            IDataAccessService data = root.Services.AddNew<DataAccessService, IDataAccessService>();
            AdminService admin = root.Services.AddNew<AdminService, IAdminService>();
            Action<string> execute = sql => data.ExecuteNonQuery(data.GetSqlStringCommand(sql));
            // Dropping first clears roles that a failed run may have left, so CREATE ROLE does not
            // fail. The clerk can log in and is a member of the group.
            execute("DROP ROLE IF EXISTS shell_test_clerk; DROP ROLE IF EXISTS shell_test_group; CREATE ROLE shell_test_group; CREATE ROLE shell_test_clerk LOGIN IN ROLE shell_test_group");
            try
            {
                var allowed = new Dictionary<string, bool>();
                using (var dialogs = new DialogCloser())
                {
                    // Registers both views by name and title before access to them is read.
                    admin.VerifyExistenceViews(new[] { "AccountEditorView|Редактор ЛС", "RateView|Тарифы" });
                    // Only the group gets the editor; the clerk has no row of its own.
                    NpgsqlCommand grant = data.GetSqlStringCommand("INSERT INTO admin.view_access (view_name, role_name) VALUES (@view, @role)");
                    grant.Parameters.AddWithValue("view", "AccountEditorView");
                    grant.Parameters.AddWithValue("role", "shell_test_group");
                    data.ExecuteNonQuery(grant);
                    allowed["clerk: AccountEditorView"] = admin.IsAllowedAccessToView("AccountEditorView", "shell_test_clerk");
                    allowed["clerk: RateView"] = admin.IsAllowedAccessToView("RateView", "shell_test_clerk");
                    // Without a role name, the check is made for the connected user, recorded here
                    // under superuser.
                    allowed["superuser: RateView"] = admin.IsAllowedAccessToView("RateView");
                    allowed["superuser: admin.roles_get"] = admin.IsAllowedAccessToFunction("admin.roles_get");
                    // The results are gathered in the dictionary and compared after the closer is
                    // disposed, so one comparison shows all four at once.
                    Assert.Empty(dialogs.Closed);
                }
                Assert.Equal(new Dictionary<string, bool>
                {
                    { "clerk: AccountEditorView", true }, { "clerk: RateView", false }, { "superuser: RateView", true }, { "superuser: admin.roles_get", true }
                }, allowed);
            }
            finally
            {
                // The access rows go first, then the login, then the group.
                execute("DELETE FROM admin.view_access WHERE role_name = 'shell_test_group'; DROP ROLE shell_test_clerk; DROP ROLE shell_test_group");
            }
        }
    }
}
