// Stand-in for the Composite UI Application Block's EventTopic and EventTopicCollection
// (Microsoft.Practices.CompositeUI.EventBroker): a named topic that calls its subscribers' handlers when
// it is fired directly or through a publisher's event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public class EventTopic
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();
        private readonly List<Publication> _publications = new List<Publication>();

        public EventTopic(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Calls the handlers of the subscribers that the scope reaches from the work item (all of them
        /// for Global or a null work item), each on the thread its subscription asked for. A handler's
        /// exception is thrown once all handlers have run.
        /// </summary>
        public void Fire(object sender, EventArgs e, WorkItem workItem, PublicationScope scope)
        {
            List<Subscription> reached;
            lock (_subscriptions)
                reached = _subscriptions.Where(subscription => Reaches(subscription.WorkItem, workItem, scope)).ToList();
            var errors = new List<Exception>();
            foreach (Subscription subscription in reached)
            {
                try
                {
                    subscription.Invoke(sender, e);
                }
                catch (TargetInvocationException ex)
                {
                    errors.Add(ex.InnerException);
                }
            }
            // A single failure is rethrown with its original stack trace and several failures are
            // wrapped in an AggregateException; the library instead throws its own
            // EventTopicException holding all of the handlers' exceptions.
            if (errors.Count == 1)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(errors[0]).Throw();
            if (errors.Count > 1)
                throw new AggregateException(string.Format("Handlers of the event topic \"{0}\" failed.", Name), errors);
        }

        private static bool Reaches(WorkItem subscriber, WorkItem publisher, PublicationScope scope)
        {
            if (scope == PublicationScope.Global || publisher == null)
                return true;
            if (scope == PublicationScope.WorkItem)
                return ReferenceEquals(subscriber, publisher);
            for (WorkItem current = subscriber; current != null; current = current.Parent)
            {
                if (ReferenceEquals(current, publisher))
                    return true;
            }
            return false;
        }

        internal void AddSubscription(object subscriber, MethodInfo handler, WorkItem workItem, ThreadOption threadOption)
        {
            lock (_subscriptions)
                _subscriptions.Add(new Subscription(subscriber, handler, workItem, threadOption));
        }

        /// <summary>
        /// Hooks the publisher's event so that raising it fires this topic from the work item.
        /// </summary>
        internal void AddPublication(object publisher, EventInfo eventInfo, WorkItem workItem, PublicationScope scope)
        {
            var publication = new Publication(this, publisher, eventInfo, workItem, scope);
            eventInfo.AddEventHandler(publisher, publication.Handler);
            lock (_publications)
                _publications.Add(publication);
        }

        internal void RemoveRegistrations(object item)
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(subscription => ReferenceEquals(subscription.Subscriber, item));
            lock (_publications)
            {
                foreach (Publication publication in _publications.Where(p => ReferenceEquals(p.Publisher, item)).ToList())
                {
                    publication.EventInfo.RemoveEventHandler(item, publication.Handler);
                    _publications.Remove(publication);
                }
            }
        }

        private class Subscription
        {
            private readonly MethodInfo _handler;
            private readonly ThreadOption _threadOption;
            private readonly SynchronizationContext _context;
            private readonly Thread _thread;

            public Subscription(object subscriber, MethodInfo handler, WorkItem workItem, ThreadOption threadOption)
            {
                // The subscriber is held by a strong reference, so it stays alive until
                // RemoveRegistrations; the library keeps only a weak reference to it.
                Subscriber = subscriber;
                WorkItem = workItem;
                _handler = handler;
                _threadOption = threadOption;
                _context = SynchronizationContext.Current;
                _thread = Thread.CurrentThread;
            }

            public object Subscriber { get; private set; }

            public WorkItem WorkItem { get; private set; }

            public void Invoke(object sender, EventArgs e)
            {
                object[] arguments = { sender, e };
                switch (_threadOption)
                {
                    case ThreadOption.Background:
                        ThreadPool.QueueUserWorkItem(state => _handler.Invoke(Subscriber, arguments));
                        break;
                    case ThreadOption.UserInterface:
                        if (_context != null && Thread.CurrentThread != _thread)
                        {
                            Exception error = null;
                            _context.Send(state =>
                            {
                                try { _handler.Invoke(Subscriber, arguments); }
                                catch (Exception ex) { error = ex; }
                            }, null);
                            if (error != null)
                                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
                        }
                        else
                            _handler.Invoke(Subscriber, arguments);
                        break;
                    default:
                        _handler.Invoke(Subscriber, arguments);
                        break;
                }
            }
        }

        private class Publication
        {
            private static readonly MethodInfo OnEventMethod = typeof(Publication).GetMethod("OnEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            private readonly EventTopic _topic;
            private readonly WorkItem _workItem;
            private readonly PublicationScope _scope;

            public Publication(EventTopic topic, object publisher, EventInfo eventInfo, WorkItem workItem, PublicationScope scope)
            {
                _topic = topic;
                _workItem = workItem;
                _scope = scope;
                Publisher = publisher;
                EventInfo = eventInfo;
                Handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, OnEventMethod);
            }

            public object Publisher { get; private set; }

            public EventInfo EventInfo { get; private set; }

            public Delegate Handler { get; private set; }

            private void OnEvent(object sender, EventArgs e)
            {
                _topic.Fire(sender, e, _workItem, _scope);
            }
        }
    }

    /// <summary>
    /// The topics of a root work item, each made on first use of its name.
    /// </summary>
    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> _topics = new Dictionary<string, EventTopic>();

        public EventTopic this[string topicName]
        {
            get
            {
                lock (_topics)
                {
                    EventTopic topic;
                    if (!_topics.TryGetValue(topicName, out topic))
                    {
                        topic = new EventTopic(topicName);
                        _topics.Add(topicName, topic);
                    }
                    return topic;
                }
            }
        }

        public bool Contains(string topicName)
        {
            lock (_topics)
                return _topics.ContainsKey(topicName);
        }

        internal void RemoveRegistrations(object item)
        {
            List<EventTopic> topics;
            lock (_topics)
                topics = _topics.Values.ToList();
            foreach (EventTopic topic in topics)
                topic.RemoveRegistrations(item);
        }
    }
}
