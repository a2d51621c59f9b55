/*
 * Tests run the real shell start against the database and loaded catalog, with the test steps
 * running on the root work item in place of the form's run. DialogCloser watches for any message
 * that appears during a start, and the Start helper fails a test if one was shown. TopMenu locates
 * a controller's top menu by its tag. The tests click menu items, fire event topics and check
 * which controller work items and smart parts appear in the content workspace.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RateView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Shell;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleCore
{
    /// <summary>
    /// The billing module as the program loads it from ProfileCatalog.xml, with the database of
    /// database/setup.sh (whose sample user may open every screen): its menus, a menu click, an
    /// account screen opened by its event.
    /// </summary>
    public class ModuleJoiningTests
    {
        private const string ModuleName = "Solvotia.Prometheus.BillingCenterModule";

        /// <summary>
        /// The program's start up to the shell form's run; instead of running the form it runs the
        /// test's steps on the root work item, then closes the database connection that the program
        /// keeps open while it runs (back to the pool, for the next start to take).
        /// </summary>
        internal class StartedShell : ShellApplication
        {
            private readonly Action<WorkItem> _steps;

            public StartedShell(Action<WorkItem> steps)
            {
                _steps = steps;
            }

            /// <summary>
            /// This replaces the form's run; by the time it is called, the shell has built the root
            /// work item and loaded the modules.
            /// </summary>
            protected override void Start()
            {
                try
                {
                    _steps(RootWorkItem);
                }
                finally
                {
                    // The finally block runs even when an assertion in the steps throws. The
                    // null-conditional calls skip the close when the service or its connection is
                    // absent.
                    RootWorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Database.IDataAccessService>()?.GetConnection()?.Close();
                }
            }
        }

        /// <summary>
        /// The check that no dialog was closed runs after Run returns but before disposal, so any
        /// message shown during the start or the steps fails the test.
        /// </summary>
        private static void Start(Action<WorkItem> steps)
        {
            using (var dialogs = new DialogCloser())
            {
                new StartedShell(steps).Run();
                Assert.Empty(dialogs.Closed);
            }
        }

        /// <summary>
        /// Single throws when no top menu item, or more than one, is tagged with the controller
        /// name.
        /// </summary>
        private static ToolStripMenuItem TopMenu(WorkItem root, string controllerName)
        {
            return root.Items.Get<MenuStrip>("MainMenu").Items.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == controllerName);
        }

        [Fact]
        public void StartShowsTheAccountEditorAndAMenuOfKnownScreensForEachController()
        {
            Start(root =>
            {
                // The module's work item is registered under its assembly name, which is held in
                // ModuleName.
                var module = root.WorkItems.Get(ModuleName);
                Assert.NotNull(module.WorkItems.Get("AccountWorkItemController"));
                Assert.Equal("AccountEditorView", root.Workspaces["ContentWorkspace"].ActiveSmartPart.GetType().Name);

                var knownScreens = ViewNames.FullViewsList.Select(view => view.Name).ToList();
                foreach (var controllerName in new[] { "AccountWorkItemController", "ExchangeWorkItemController", "BankingWorkItemController",
                    "CountersWorkItemController", "ReportWorkItemController", "ReferencesWorkItemController", "AdministrationWorkItemController" })
                {
                    // Items tagged with the controller's own name are left out; every other tag
                    // must be a view name known to ViewNames.
                    var screens = TopMenu(root, controllerName).DropDownItems.Cast<ToolStripMenuItem>()
                        .Where(item => (string)item.Tag != controllerName).Select(item => (string)item.Tag).ToList();
                    Assert.NotEmpty(screens);
                    Assert.All(screens, screen => Assert.Contains(screen, knownScreens));
                }
            });
        }

        [Fact]
        public void AMenuClickAddsTheControllerOfItsMenuAndShowsTheScreen()
        {
            Start(root =>
            {
                var module = root.WorkItems.Get(ModuleName);
                // This controller does not exist after start; the click below must create it.
                Assert.Null(module.WorkItems.Get("ReferencesWorkItemController"));

                var rates = TopMenu(root, "ReferencesWorkItemController").DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == "RateView");
                rates.PerformClick();

                var controller = module.WorkItems.Get("ReferencesWorkItemController");
                Assert.NotNull(controller);
                var shown = root.Workspaces["ContentWorkspace"].ActiveSmartPart;
                Assert.IsType<RateView>(shown);
                // The shown smart part must be the same instance the controller stored under its
                // view name.
                Assert.Same(controller.Items.Get("RateView"), shown);
            });
        }

        [Fact]
        public void ACounterScreenOpensOnItsEventWithTheCounterOnceTheControllerLetsTheUserIn()
        {
            Start(root =>
            {
                // Opening the screen from the menu first creates the counters controller, which
                // the event below needs.
                TopMenu(root, "CountersWorkItemController").DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == "PublicHouseCounterView").PerformClick();
                var counters = root.WorkItems.Get(ModuleName).WorkItems.Get("CountersWorkItemController");
                var counter = new HouseCounter();
                // The topic is fired globally, with the counter wrapped in the event arguments,
                // and without a handler being subscribed by the test.
                Action open = () => root.EventTopics["PublicHouseCounterOpen"].Fire(this, new EventArgs<HouseCounter>(counter), null, PublicationScope.Global);

                // A user whose role may not open the screen: the controller lets the event pass.
                var user = root.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Database.IDataAccessService>().CurrentUser;
                string role = user.role_name;
                // The role is swapped to a name no role has, and is restored before the second
                // fire so that it runs as the sample user again.
                user.role_name = "prometheus_test_no_such_role";
                open();
                user.role_name = role;
                // The controller stores the counter under the topic name only when it opens the
                // screen, so null here means the event was refused.
                Assert.Null(counters.Items.Get("PublicHouseCounterOpen"));

                open();
                Assert.Same(counter, counters.Items.Get("PublicHouseCounterOpen"));
                Assert.IsType<PublicHouseCounterView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
            });
        }

        [Fact]
        public void ScreensThatLoadReferenceListsOrTheModulesPenaltyServiceOpenLoadedFromTheirMenusAndTheReportList()
        {
            // Keys are compared in the order the screens were shown, and each value says whether
            // that screen's control was created.
            var loaded = new System.Collections.Generic.Dictionary<string, bool>();
            // A message that a screen shows on load is closed.
            using (new DialogCloser())
            {
                // Unlike Start, this test does not check the closed dialogs, because a screen may
                // show a message on load.
                new StartedShell(root =>
                {
                    var shell = (Form)root.Items.Get("Shell");
                    // The form is shown so that its controls can get handles; DoEvents then lets
                    // the load handlers run before the test reads Created.
                    shell.Show();
                    Action<Action> open = click =>
                    {
                        click();
                        Application.DoEvents();
                        var shown = (Control)root.Workspaces["ContentWorkspace"].ActiveSmartPart;
                        loaded[shown.GetType().Name] = shown.Created;
                    };
                    // Each entry names a controller and a view, separated by '|'.
                    foreach (var screen in new[] { "AccountWorkItemController|SquareEditorView", "ReportWorkItemController|Debtor4gvsView", "AdministrationWorkItemController|ProductionCalendarView", "ReportWorkItemController|ReportListView" })
                    {
                        var names = screen.Split('|');
                        open(TopMenu(root, names[0]).DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == names[1]).PerformClick);
                    }
                    // The report list opens a report on a click on its label.
                    var labels = Shell.ShellStartTests.Descendants((Control)root.Workspaces["ContentWorkspace"].ActiveSmartPart).OfType<Label>().ToList();
                    // OnClick is protected on Control, so it is invoked through reflection to
                    // raise Click on a label as a user's click would.
                    var onClick = typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    foreach (var name in new[] { "labelQuota", "lbManageCompanyRerportView" })
                        open(() => onClick.Invoke(labels.Single(label => label.Name == name), new object[] { EventArgs.Empty }));
                    shell.Close();
                }).Run();
            }
            Assert.Equal(new[] { "SquareEditorView", "Debtor4gvsView", "ProductionCalendarView", "ReportListView", "QuotaView", "ManageCompanyRerportView" }, loaded.Keys);
            Assert.All(loaded.Values, Assert.True);
        }
    }
}
