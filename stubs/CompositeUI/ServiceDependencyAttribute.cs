// Stand-in for the Composite UI Application Block's ServiceDependencyAttribute
// (Microsoft.Practices.CompositeUI).
using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// A property or constructor parameter filled with the service of its type, looked up from the
    /// building work item up to the root; a missing service is an error.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class ServiceDependencyAttribute : Attribute
    {
    }
}
