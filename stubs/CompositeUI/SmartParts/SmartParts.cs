// Stand-in for the Composite UI Application Block's smart part contracts
// (Microsoft.Practices.CompositeUI.SmartParts): the [SmartPart] mark, the workspace interface and its
// event arguments.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// Marks a view class; a work item lists its instances in WorkItem.SmartParts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }

    /// <summary>
    /// A place in the UI that shows smart parts, one of them active.
    /// </summary>
    public interface IWorkspace
    {
        event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        object ActiveSmartPart { get; }

        ReadOnlyCollection<object> SmartParts { get; }

        void Show(object smartPart);

        void Activate(object smartPart);

        void Hide(object smartPart);

        void Close(object smartPart);
    }

    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
        public WorkspaceCancelEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    /// <summary>
    /// A designer component that describes the smart part it sits on; the views create it and read
    /// nothing from it.
    /// </summary>
    public class SmartPartInfoProvider : Component
    {
    }
}
