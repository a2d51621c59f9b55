// Stand-in for ObjectBuilder's injection attributes (Microsoft.Practices.ObjectBuilder): marks what the
// work item's builder (WorkItemBuilder) fills in when it creates or builds up an object.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// A property or parameter resolved by type from the work item's services (up the parent chain); a
    /// concrete type that no service provides is created and built up instead.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class DependencyAttribute : Attribute
    {
    }

    /// <summary>
    /// A property or parameter that gets a new object of its type, built up in the same work item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class CreateNewAttribute : Attribute
    {
    }

    /// <summary>
    /// The constructor the builder calls when a type has several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public class InjectionConstructorAttribute : Attribute
    {
    }
}
