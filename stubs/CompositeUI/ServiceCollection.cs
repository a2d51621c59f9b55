// Stand-in for the Composite UI Application Block's ServiceCollection (Microsoft.Practices.CompositeUI):
// the services of a work item, registered by type; a type not registered here is looked up in the
// parent work items.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI
{
    public class ServiceCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly List<object> _owned = new List<object>();

        internal ServiceCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public void Add<TService>(TService serviceInstance)
        {
            Add(typeof(TService), serviceInstance);
        }

        /// <summary>
        /// Registers an existing object as the service of the type and builds it up in the work item.
        /// </summary>
        public void Add(Type serviceType, object serviceInstance)
        {
            if (serviceInstance == null)
                throw new ArgumentNullException("serviceInstance");
            if (_services.ContainsKey(serviceType))
                throw new ArgumentException(string.Format("A service of type {0} is already registered.", serviceType), "serviceType");
            _services.Add(serviceType, serviceInstance);
            if (!ReferenceEquals(serviceInstance, _workItem))
                WorkItemBuilder.BuildUp(serviceInstance, _workItem, null);
        }

        public TService AddNew<TService>()
        {
            return (TService)AddNew(typeof(TService), typeof(TService));
        }

        /// <summary>
        /// Creates a TService with its injections and registers it as the service of TRegisterAs.
        /// </summary>
        public TService AddNew<TService, TRegisterAs>() where TService : TRegisterAs
        {
            return (TService)AddNew(typeof(TService), typeof(TRegisterAs));
        }

        public object AddNew(Type serviceType, Type registerAs)
        {
            if (_services.ContainsKey(registerAs))
                throw new ArgumentException(string.Format("A service of type {0} is already registered.", registerAs), "registerAs");
            object service = WorkItemBuilder.Create(serviceType, _workItem, null);
            _owned.Add(service);
            Add(registerAs, service);
            return service;
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService), false);
        }

        /// <param name="ensureExists">When true, a missing service throws instead of giving null.</param>
        public TService Get<TService>(bool ensureExists)
        {
            return (TService)Get(typeof(TService), ensureExists);
        }

        public object Get(Type serviceType)
        {
            return Get(serviceType, false);
        }

        public object Get(Type serviceType, bool ensureExists)
        {
            for (WorkItem workItem = _workItem; workItem != null; workItem = workItem.Parent)
            {
                object service;
                if (workItem.Services._services.TryGetValue(serviceType, out service))
                    return service;
            }
            if (ensureExists)
                throw new ServiceMissingException(serviceType);
            return null;
        }

        public bool Contains<TService>()
        {
            return Contains(typeof(TService));
        }

        /// <summary>
        /// Whether this work item itself registers the service (its parents are not asked).
        /// </summary>
        public bool Contains(Type serviceType)
        {
            return _services.ContainsKey(serviceType);
        }

        public void Remove<TService>()
        {
            Remove(typeof(TService));
        }

        public void Remove(Type serviceType)
        {
            object service;
            if (!_services.TryGetValue(serviceType, out service))
                return;
            _services.Remove(serviceType);
            _workItem.TearDown(service);
        }

        /// <summary>
        /// Disposes the services this collection created, when the work item ends.
        /// </summary>
        internal void DisposeOwned()
        {
            foreach (object service in _owned)
            {
                _workItem.TearDown(service);
                IDisposable disposable = service as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            _owned.Clear();
            _services.Clear();
        }
    }

    public class ServiceMissingException : Exception
    {
        public ServiceMissingException(Type serviceType)
            : base(string.Format("No service of type {0} is registered in the work item or its parents.", serviceType))
        {
        }
    }
}
