// Stand-in for ObjectBuilder's builder strategies (Microsoft.Practices.ObjectBuilder): the way an
// application adds its own step to the build-up of every object, such as registering the [Action]
// methods of the objects a work item builds with the action catalog.
using Microsoft.Practices.CompositeUI;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// A step run for every object a work item builds up (after injection and event broker registration)
    /// and for every object that leaves its work item. Add it to RootWorkItem.BuilderStrategies before
    /// the objects it concerns are built.
    /// </summary>
    public abstract class BuilderStrategy
    {
        public virtual void BuildUp(WorkItem workItem, object item, string id)
        {
        }

        public virtual void TearDown(WorkItem workItem, object item)
        {
        }
    }
}
