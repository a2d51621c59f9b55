// Stand-in for ObjectBuilder's build-up as the Composite UI Application Block runs it
// (Microsoft.Practices.ObjectBuilder): constructor and property injection, event broker registration and
// OnBuiltUp for the objects a work item creates or receives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using DependencyAttribute = Microsoft.Practices.ObjectBuilder.DependencyAttribute;

namespace Microsoft.Practices.CompositeUI
{
    internal static class WorkItemBuilder
    {
        private const BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Objects already built up, so an object added to a second collection is not injected twice.
        /// </summary>
        private static readonly ConditionalWeakTable<object, object> BuiltUp = new ConditionalWeakTable<object, object>();

        /// <summary>
        /// Calls the [InjectionConstructor] constructor (else the only public one, else the
        /// parameterless one) with its parameters resolved in the work item.
        /// </summary>
        public static object Create(Type type, WorkItem workItem, string id)
        {
            if (type.IsAbstract || type.IsInterface)
                throw new ArgumentException(string.Format("{0} cannot be created: it is abstract.", type), "type");
            ConstructorInfo[] constructors = type.GetConstructors();
            ConstructorInfo constructor = constructors.FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? (constructors.Length == 1 ? constructors[0] : type.GetConstructor(Type.EmptyTypes));
            if (constructor == null)
                throw new ArgumentException(string.Format("{0} has no constructor the builder can call.", type), "type");
            object[] arguments = constructor.GetParameters()
                .Select(parameter => Resolve(parameter.ParameterType, parameter, workItem)).ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException ex)
            {
                throw Unwrap(ex);
            }
        }

        /// <summary>
        /// Injects the marked properties, registers the event publications and subscriptions, runs the
        /// builder strategies, and for a work item attaches it to its parent and calls OnBuiltUp(id). Done
        /// once per object.
        /// </summary>
        public static void BuildUp(object item, WorkItem workItem, string id)
        {
            if (item == null || item is Type || BuiltUp.TryGetValue(item, out _))
                return;
            BuiltUp.Add(item, null);
            WorkItem child = item as WorkItem;
            if (child != null && !ReferenceEquals(child, workItem))
                child.SetParent(workItem);
            WorkItem context = child ?? workItem;
            foreach (PropertyInfo property in AllProperties(item.GetType()))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0 || !IsInjected(property))
                    continue;
                object value = Resolve(property.PropertyType, property, context);
                try
                {
                    property.SetValue(item, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw Unwrap(ex);
                }
            }
            RegisterWithEventBroker(item, context);
            foreach (BuilderStrategy strategy in context.BuilderStrategies)
                strategy.BuildUp(context, item, id);
            if (child != null)
                child.OnBuiltUp(id);
        }

        private static bool IsInjected(PropertyInfo property)
        {
            return Has(property, typeof(ServiceDependencyAttribute)) || Has(property, typeof(CreateNewAttribute))
                || Has(property, typeof(DependencyAttribute));
        }

        /// <summary>
        /// Whether a property (its overridden declarations included) or a parameter carries the attribute.
        /// </summary>
        private static bool Has(object member, Type attributeType)
        {
            PropertyInfo property = member as PropertyInfo;
            return property != null ? Attribute.IsDefined(property, attributeType, true)
                : Attribute.IsDefined((ParameterInfo)member, attributeType, true);
        }

        private static object Resolve(Type type, object member, WorkItem workItem)
        {
            if (Has(member, typeof(CreateNewAttribute)))
                return BuildNew(type, workItem);
            object service = workItem.Services.Get(type);
            if (service != null)
                return service;
            if (Has(member, typeof(ServiceDependencyAttribute)) || type.IsAbstract || type.IsInterface
                || type.IsValueType || type == typeof(string))
                throw new ServiceMissingException(type);
            return BuildNew(type, workItem);
        }

        /// <summary>
        /// A new object for [CreateNew] or an unregistered [Dependency]: kept among the work item's
        /// items so that it lives and ends with it.
        /// </summary>
        private static object BuildNew(Type type, WorkItem workItem)
        {
            return workItem.Items.AddNew(type, null);
        }

        private static void RegisterWithEventBroker(object item, WorkItem workItem)
        {
            Type type = item.GetType();
            foreach (MethodInfo method in AllMethods(type))
            {
                foreach (EventSubscriptionAttribute subscription in Attribute.GetCustomAttributes(method, typeof(EventSubscriptionAttribute), true))
                    workItem.EventTopics[subscription.Topic].AddSubscription(item, method, workItem, subscription.ThreadOption);
            }
            foreach (EventInfo eventInfo in OwnHierarchy(type).SelectMany(current => current.GetEvents(InstanceMembers | BindingFlags.DeclaredOnly)))
            {
                foreach (EventPublicationAttribute publication in eventInfo.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                    workItem.EventTopics[publication.Topic].AddPublication(item, eventInfo, workItem, publication.Scope);
            }
        }

        /// <summary>
        /// The type and its bases up to the first one from the framework (object, Control, Form...), whose
        /// members carry none of the builder's attributes.
        /// </summary>
        private static IEnumerable<Type> OwnHierarchy(Type type)
        {
            for (Type current = type; current != null && current.Assembly != typeof(object).Assembly
                && current.Assembly != typeof(System.Windows.Forms.Control).Assembly; current = current.BaseType)
                yield return current;
        }

        /// <summary>
        /// The instance properties of the type and its bases, private ones included, each once.
        /// </summary>
        private static IEnumerable<PropertyInfo> AllProperties(Type type)
        {
            var seen = new HashSet<string>();
            foreach (Type current in OwnHierarchy(type))
            {
                foreach (PropertyInfo property in current.GetProperties(InstanceMembers | BindingFlags.DeclaredOnly))
                {
                    if (seen.Add(property.Name))
                        yield return property;
                }
            }
        }

        /// <summary>
        /// The instance methods of the type and its bases, private ones included; an overridden method
        /// comes once, as its most derived override.
        /// </summary>
        private static IEnumerable<MethodInfo> AllMethods(Type type)
        {
            var seen = new HashSet<RuntimeMethodHandle>();
            foreach (Type current in OwnHierarchy(type))
            {
                foreach (MethodInfo method in current.GetMethods(InstanceMembers | BindingFlags.DeclaredOnly))
                {
                    if (seen.Add(method.GetBaseDefinition().MethodHandle))
                        yield return method;
                }
            }
        }

        internal static Exception Unwrap(TargetInvocationException ex)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            return ex;
        }
    }
}
