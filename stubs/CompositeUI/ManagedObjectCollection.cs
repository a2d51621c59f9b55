// Stand-in for the Composite UI Application Block's ManagedObjectCollection<T>
// (Microsoft.Practices.CompositeUI): a keyed view of a work item's items, filtered by kind (all items,
// smart parts, work items or workspaces). Objects added here are built up by the work item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI
{
    public class ManagedObjectCollection<TItem> : IEnumerable<KeyValuePair<string, TItem>>
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, object> _items;
        private readonly Func<object, bool> _filter;
        private readonly Func<WorkItem, ManagedObjectCollection<TItem>> _parentCollection;

        /// <param name="parentCollection">Where an id not found here is looked up next, or null.</param>
        internal ManagedObjectCollection(WorkItem workItem, Dictionary<string, object> items, Func<object, bool> filter,
            Func<WorkItem, ManagedObjectCollection<TItem>> parentCollection)
        {
            _workItem = workItem;
            _items = items;
            _filter = filter;
            _parentCollection = parentCollection;
        }

        public int Count
        {
            get { return this.Count(); }
        }

        public TItem this[string id]
        {
            get { return Get(id); }
        }

        /// <summary>
        /// Adds an object under a new id.
        /// </summary>
        public void Add(TItem item)
        {
            Add(item, null);
        }

        /// <summary>
        /// Adds an object under the id (a new one when null) and builds it up in the work item.
        /// </summary>
        public void Add(TItem item, string id)
        {
            if (string.IsNullOrEmpty(id))
                id = Guid.NewGuid().ToString();
            if (_items.ContainsKey(id))
                throw new ArgumentException(string.Format("An item with the id \"{0}\" is already in the work item.", id), "id");
            WorkItemBuilder.BuildUp(item, _workItem, id);
            _items.Add(id, item);
            Control control = item as Control;
            if (control != null)
                _workItem.RegisterChildWorkspaces(control);
        }

        public TTypeToBuild AddNew<TTypeToBuild>() where TTypeToBuild : TItem
        {
            return AddNew<TTypeToBuild>(null);
        }

        /// <summary>
        /// Creates an object of the type with its injections, stores it under the id and returns it.
        /// </summary>
        public TTypeToBuild AddNew<TTypeToBuild>(string id) where TTypeToBuild : TItem
        {
            return (TTypeToBuild)AddNew(typeof(TTypeToBuild), id);
        }

        public object AddNew(Type typeToBuild, string id)
        {
            if (string.IsNullOrEmpty(id))
                id = Guid.NewGuid().ToString();
            if (_items.ContainsKey(id))
                throw new ArgumentException(string.Format("An item with the id \"{0}\" is already in the work item.", id), "id");
            object item = WorkItemBuilder.Create(typeToBuild, _workItem, id);
            Add((TItem)item, id);
            return item;
        }

        /// <summary>
        /// The object stored under the id when it is of this collection's kind, else null.
        /// </summary>
        public TItem Get(string id)
        {
            object item;
            if (id != null && _items.TryGetValue(id, out item) && _filter(item))
                return (TItem)item;
            if (_parentCollection != null && _workItem.Parent != null)
                return _parentCollection(_workItem.Parent).Get(id);
            return default(TItem);
        }

        public TTypeToGet Get<TTypeToGet>(string id) where TTypeToGet : TItem
        {
            TItem item = Get(id);
            return item is TTypeToGet ? (TTypeToGet)(object)item : default(TTypeToGet);
        }

        public bool Contains(string id)
        {
            return id != null && _items.ContainsKey(id) && _filter(_items[id]);
        }

        /// <summary>
        /// Takes the object out of the work item (every id it is stored under) and out of the event
        /// broker.
        /// </summary>
        public void Remove(TItem item)
        {
            foreach (string id in _items.Where(pair => ReferenceEquals(pair.Value, item)).Select(pair => pair.Key).ToList())
                _items.Remove(id);
            if (item != null)
                _workItem.TearDown(item);
        }

        public ICollection<TSearchType> FindByType<TSearchType>()
        {
            return this.Select(pair => pair.Value).OfType<TSearchType>().ToList();
        }

        public IEnumerator<KeyValuePair<string, TItem>> GetEnumerator()
        {
            return _items.Where(pair => _filter(pair.Value))
                .Select(pair => new KeyValuePair<string, TItem>(pair.Key, (TItem)pair.Value))
                .ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
