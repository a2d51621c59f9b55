// Stand-in for the Composite UI Application Block's module entry point and module attributes
// (Microsoft.Practices.CompositeUI).
using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// The class a module assembly derives to be started: the module loader builds it in the root work
    /// item, calls AddServices on every loaded module, then Load on each.
    /// </summary>
    public class ModuleInit
    {
        public virtual void AddServices()
        {
        }

        public virtual void Load()
        {
        }
    }

    /// <summary>
    /// Names the module an assembly holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ModuleAttribute : Attribute
    {
        public ModuleAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Names a module that must be loaded before the assembly's own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ModuleDependencyAttribute : Attribute
    {
        public ModuleDependencyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
