// Stand-in for the Composite UI Application Block's event broker attributes and options
// (Microsoft.Practices.CompositeUI.EventBroker).
using System;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// The thread a subscriber's handler runs on.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>The thread that fires the topic.</summary>
        Publisher,
        /// <summary>A thread-pool thread.</summary>
        Background,
        /// <summary>The thread that created the subscriber (the UI thread for views and presenters).</summary>
        UserInterface,
    }

    /// <summary>
    /// Which subscribers a firing reaches, measured from the firing work item.
    /// </summary>
    public enum PublicationScope
    {
        /// <summary>Every subscriber of the topic.</summary>
        Global,
        /// <summary>Subscribers built in the firing work item only.</summary>
        WorkItem,
        /// <summary>Subscribers in the firing work item and the work items below it.</summary>
        Descendants,
    }

    /// <summary>
    /// A method (object sender, TEventArgs e) called when the topic fires.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic)
        {
            Topic = topic;
        }

        public EventSubscriptionAttribute(string topic, ThreadOption threadOption)
        {
            Topic = topic;
            ThreadOption = threadOption;
        }

        public string Topic { get; private set; }

        public ThreadOption ThreadOption { get; set; }
    }

    /// <summary>
    /// An event whose raising fires the topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic)
            : this(topic, PublicationScope.Global)
        {
        }

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }

        public PublicationScope Scope { get; private set; }
    }
}
