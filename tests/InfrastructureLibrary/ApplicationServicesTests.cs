/*
 * Builds Composite UI work items by hand to check three services. The action catalog runs a
 * registered action only when every condition allows it. The switch-content service shows a
 * module's named view in the root's ContentWorkspace and can step back. The workspace locator
 * finds the workspace in a parent that shows a view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureLibrary
{
    public class ApplicationServicesTests
    {
        public class Actions
        {
            /// <summary>
            /// Every target the "Show" action was run for, in order.
            /// </summary>
            public readonly List<object> Shown = new List<object>();

            [Action("Show")]
            public void Show(object caller, object target)
            {
                Shown.Add(target);
            }
        }

        /// <summary>
        /// Allows every action except for the one target it was made with, compared by Equals so
        /// that equal strings match.
        /// </summary>
        private class Condition : IActionCondition
        {
            private readonly object _refused;

            public Condition(object refused)
            {
                _refused = refused;
            }

            public bool CanExecute(string action, WorkItem context, object caller, object target)
            {
                return !Equals(target, _refused);
            }
        }

        [Fact]
        public void ActionRunsOnlyWhenEveryConditionAllowsIt()
        {
            var root = new WorkItem();
            var catalog = root.Services.AddNew<ActionCatalogService, IActionCatalogService>();
            // The general condition applies to every action, and the specific one only to "Show".
            catalog.RegisterGeneralCondition(new Condition("general"));
            catalog.RegisterSpecificCondition("Show", new Condition("specific"));
            var module = root.WorkItems.AddNew<WorkItem>("Module");
            var actions = module.Items.AddNew<Actions>();

            // "general" is refused by the general condition and "specific" by the one for Show, so
            // only "allowed" gets through.
            foreach (var target in new[] { "general", "specific", "allowed" })
            {
                catalog.Execute("Show", module, this, target);
            }
            // An action with no handler does nothing.
            catalog.Execute("Other", module, this, "allowed");

            Assert.Equal(new object[] { "allowed" }, actions.Shown);
        }

        /// <summary>
        /// Stands for a module controller: shows the named view of its work item on "SwitchContent".
        /// </summary>
        public class ModuleController
        {
            /// <summary>
            /// Filled with the work item the controller is added to, here "Module".
            /// </summary>
            [ServiceDependency]
            public WorkItem WorkItem { get; set; }

            /// <summary>
            /// Runs on the publishing thread, so the view is shown before SwitchContent returns.
            /// </summary>
            [EventSubscription("SwitchContent", ThreadOption.Publisher)]
            public void OnSwitchContent(object sender, SwitchContentEventArgs eventArgs)
            {
                // Takes the view from the module's items by the event's view name and shows it in
                // the root's ContentWorkspace.
                WorkItem.RootWorkItem.Workspaces["ContentWorkspace"].Show(WorkItem.Items.Get(eventArgs.ViewName));
            }
        }

        [Fact]
        public void SwitchingShowsTheNamedViewAndBackReturnsToThePreviousOne()
        {
            var root = new WorkItem();
            var workspace = root.Items.AddNew<DeckWorkspace>("ContentWorkspace");
            var service = root.Services.AddNew<SwitchContentService, ISwitchContentService>();
            var module = root.WorkItems.AddNew<WorkItem>("Module");
            // The controller must be in the module before any switch, since it is what shows the
            // view.
            module.Items.AddNew<ModuleController>();
            var first = module.Items.AddNew<UserControl>("First");
            var second = module.Items.AddNew<UserControl>("Second");

            service.SwitchContent("Module", "Controller", "First");
            Assert.Same(first, workspace.ActiveSmartPart);
            service.SwitchContent("Module", "Controller", "Second", new object[] { 1 });
            // A module that is not loaded leaves Second showing, and the arguments of the last
            // switch are still reported.
            service.SwitchContent("Unloaded", "Controller", "First");
            Assert.Same(second, workspace.ActiveSmartPart);
            Assert.True(service.HasArguments);

            // Going back shows First, the view shown before Second.
            service.SwitchContentBack();

            Assert.Same(first, workspace.ActiveSmartPart);
        }

        [Fact]
        public void LocatorFindsTheWorkspaceOfAParentThatShowsTheView()
        {
            var root = new WorkItem();
            var workspace = root.Items.AddNew<DeckWorkspace>("ContentWorkspace");
            var module = root.WorkItems.AddNew<WorkItem>("Module");
            var view = module.Items.AddNew<UserControl>("View");
            var locator = new WorkspaceLocatorService();

            // Gives null until the workspace of the parent root shows the view.
            Assert.Null(locator.FindContainingWorkspace(module, view));
            workspace.Show(view);
            Assert.Same(workspace, locator.FindContainingWorkspace(module, view));
        }
    }
}
