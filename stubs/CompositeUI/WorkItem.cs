// Stand-in for the Composite UI Application Block's WorkItem (Microsoft.Practices.CompositeUI): a
// container of services, items, smart parts, child work items and workspaces, with the event topics of
// its root.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    public class WorkItem : IDisposable
    {
        private readonly Dictionary<string, object> _items = new Dictionary<string, object>();
        private readonly ServiceCollection _services;
        private WorkItem _parent;
        private EventTopicCollection _eventTopics;
        private List<BuilderStrategy> _builderStrategies;

        public WorkItem()
        {
            _services = new ServiceCollection(this);
            _services.Add(typeof(WorkItem), this);
            Items = new ManagedObjectCollection<object>(this, _items, item => true, null);
            SmartParts = new ManagedObjectCollection<object>(this, _items,
                item => item != null && item.GetType().IsDefined(typeof(SmartPartAttribute), true), null);
            WorkItems = new ManagedObjectCollection<WorkItem>(this, _items, item => item is WorkItem, null);
            Workspaces = new ManagedObjectCollection<IWorkspace>(this, _items, item => item is IWorkspace, parent => parent.Workspaces);
        }

        public string ID { get; set; }

        public WorkItem Parent
        {
            get { return _parent; }
        }

        public WorkItem RootWorkItem
        {
            get { return _parent == null ? this : _parent.RootWorkItem; }
        }

        public ServiceCollection Services
        {
            get { return _services; }
        }

        public ManagedObjectCollection<object> Items { get; private set; }

        /// <summary>
        /// The items whose class carries [SmartPart].
        /// </summary>
        public ManagedObjectCollection<object> SmartParts { get; private set; }

        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }

        /// <summary>
        /// The workspaces among the items; a name not found here is looked up in the parent.
        /// </summary>
        public ManagedObjectCollection<IWorkspace> Workspaces { get; private set; }

        /// <summary>
        /// The topics are held by the root work item, so every work item of the tree shares them.
        /// </summary>
        public EventTopicCollection EventTopics
        {
            get
            {
                WorkItem root = RootWorkItem;
                if (root._eventTopics == null)
                    root._eventTopics = new EventTopicCollection();
                return root._eventTopics;
            }
        }

        /// <summary>
        /// The application's own build-up steps, held by the root work item for the whole tree.
        /// </summary>
        public IList<BuilderStrategy> BuilderStrategies
        {
            get
            {
                WorkItem root = RootWorkItem;
                if (root._builderStrategies == null)
                    root._builderStrategies = new List<BuilderStrategy>();
                return root._builderStrategies;
            }
        }

        public bool IsTerminated { get; private set; }

        /// <summary>
        /// Takes an object that leaves this work item out of the event broker and the builder strategies.
        /// </summary>
        internal void TearDown(object item)
        {
            EventTopics.RemoveRegistrations(item);
            foreach (BuilderStrategy strategy in BuilderStrategies)
                strategy.TearDown(this, item);
        }

        internal void SetParent(WorkItem parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Called by the builder once the work item is created, attached to its parent and injected.
        /// </summary>
        public virtual void OnBuiltUp(string id)
        {
            ID = string.IsNullOrEmpty(id) ? Guid.NewGuid().ToString() : id;
        }

        /// <summary>
        /// Ends the work item: its child work items first, then its items leave the event broker and
        /// are disposed, and it leaves its parent.
        /// </summary>
        public void Terminate()
        {
            if (IsTerminated)
                return;
            IsTerminated = true;
            foreach (KeyValuePair<string, WorkItem> child in new List<KeyValuePair<string, WorkItem>>(WorkItems))
                child.Value.Terminate();
            foreach (object item in new List<object>(_items.Values))
            {
                TearDown(item);
                IDisposable disposable = item as IDisposable;
                if (disposable != null && !(item is WorkItem))
                    disposable.Dispose();
            }
            _items.Clear();
            _services.DisposeOwned();
            if (_parent != null)
                _parent.Items.Remove(this);
        }

        public void Dispose()
        {
            Terminate();
        }

        /// <summary>
        /// Registers, under their Name, the workspaces that sit inside a control added as an item.
        /// </summary>
        internal void RegisterChildWorkspaces(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is IWorkspace && !string.IsNullOrEmpty(child.Name) && !_items.ContainsKey(child.Name))
                    Items.Add(child, child.Name);
                RegisterChildWorkspaces(child);
            }
        }
    }
}
