/*
 * Exercises the work item layer the modules use. A ControlledWorkItem added under a root work item
 * builds its controller, whose Run registers a service and shows a view in the workspace the root
 * holds as "ContentWorkspace". The tests check four things: that the view is reached through the
 * parent, that it is reused on a second run, that a service already in the parent is kept rather
 * than replaced, and that the controller's event subscription follows the publication scope.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Xunit;

namespace Solvotia.Prometheus.Tests.CompositeUI
{
    /// <summary>
    /// The work item jobs the modules rest on, run through Infrastructure.Interface's WorkItemController and
    /// ControlledWorkItem as a module's Load starts them.
    /// </summary>
    public class WorkItemControllerTests
    {
        public interface IGreeting
        {
        }

        public class RootGreeting : IGreeting
        {
        }

        public class ChildGreeting : IGreeting
        {
        }

        [SmartPart]
        public class SampleView : UserControl
        {
        }

        /// <summary>
        /// Shown and Calls let the tests see what Run displayed and how many SampleTopic events
        /// reached this controller. Calls is only ever incremented.
        /// </summary>
        public class SampleController : WorkItemController
        {
            public SampleView Shown { get; private set; }

            public int Calls { get; private set; }

            public override void Run()
            {
                AddService<ChildGreeting, IGreeting>();
                Shown = ShowViewInWorkspace<SampleView>("SampleView", "ContentWorkspace");
            }

            [EventSubscription("SampleTopic", ThreadOption.UserInterface)]
            public void OnSampleTopic(object sender, EventArgs e)
            {
                Calls++;
            }
        }

        /// <summary>
        /// The root holds the workspace under the name Run asks for, so a child work item's
        /// controller finds it through its parent.
        /// </summary>
        private static WorkItem NewRoot(DeckWorkspace workspace)
        {
            var root = new WorkItem();
            root.Items.Add(workspace, "ContentWorkspace");
            return root;
        }

        [Fact]
        public void ControllerAddedWithWorkItemsAddNewGetsItsWorkItemAndRunsIntoTheRootWorkspace()
        {
            var workspace = new DeckWorkspace();
            WorkItem root = NewRoot(workspace);

            var workItem = root.WorkItems.AddNew<ControlledWorkItem<SampleController>>("Sample");
            workItem.Controller.Run();

            Assert.Same(workItem, workItem.Controller.WorkItem);
            Assert.Same(root, workItem.Parent);
            Assert.Same(workItem.Controller.Shown, workspace.ActiveSmartPart);
            Assert.Same(workItem.Controller.Shown, workItem.SmartParts.Get("SampleView"));
            // A second run shows the stored view again instead of a new one.
            workItem.Controller.Run();
            Assert.Single(workspace.SmartParts);
        }

        [Fact]
        public void ServiceRegisteredInTheParentIsFoundFromTheChildAndKeptByAddService()
        {
            WorkItem root = NewRoot(new DeckWorkspace());
            var rootGreeting = root.Services.AddNew<RootGreeting, IGreeting>();

            var workItem = root.WorkItems.AddNew<ControlledWorkItem<SampleController>>("Sample");
            workItem.Controller.Run();

            Assert.Same(rootGreeting, workItem.Services.Get<IGreeting>());
            // Get finds the root's instance through the parent chain, while Contains looks at the
            // child alone. So AddService in Run left the child without its own IGreeting.
            Assert.False(workItem.Services.Contains<IGreeting>());
        }

        [Fact]
        public void SubscriptionIsCalledWhenItsTopicFiresWithinTheScope()
        {
            WorkItem root = NewRoot(new DeckWorkspace());
            var first = root.WorkItems.AddNew<ControlledWorkItem<SampleController>>("First");
            var second = root.WorkItems.AddNew<ControlledWorkItem<SampleController>>("Second");

            // The global firing reaches both controllers; the firing scoped to first's work item
            // reaches only first. That gives first 2 calls and second 1. Run is never called here,
            // so the subscription is in force from the controller's creation.
            first.EventTopics["SampleTopic"].Fire(this, EventArgs.Empty, null, PublicationScope.Global);
            first.EventTopics["SampleTopic"].Fire(this, EventArgs.Empty, first, PublicationScope.WorkItem);

            Assert.Equal(2, first.Controller.Calls);
            Assert.Equal(1, second.Controller.Calls);
        }
    }
}
