// Stand-in for the Composite UI Application Block's application services
// (Microsoft.Practices.CompositeUI.Services): authentication, module enumeration and module loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Practices.CompositeUI.Configuration;

namespace Microsoft.Practices.CompositeUI.Services
{
    /// <summary>
    /// Signs the user in; the application calls it before the shell and the modules start.
    /// </summary>
    public interface IAuthenticationService
    {
        void Authenticate();
    }

    /// <summary>
    /// Lists the modules the application loads, in loading order.
    /// </summary>
    public interface IModuleEnumerator
    {
        IModuleInfo[] EnumerateModules();
    }

    public interface IModuleLoaderService
    {
        /// <summary>
        /// The assemblies loaded as modules so far.
        /// </summary>
        IList<Assembly> LoadedModules { get; }

        void Load(WorkItem workItem, params IModuleInfo[] modules);
    }

    /// <summary>
    /// Loads each module assembly, builds its ModuleInit classes in the work item, then calls
    /// AddServices on all of them and Load on each.
    /// </summary>
    public class ModuleLoaderService : IModuleLoaderService
    {
        private readonly List<Assembly> _loadedModules = new List<Assembly>();

        public IList<Assembly> LoadedModules
        {
            get { return _loadedModules.AsReadOnly(); }
        }

        public void Load(WorkItem workItem, params IModuleInfo[] modules)
        {
            var initializers = new List<ModuleInit>();
            foreach (IModuleInfo module in modules.Where(IsAllowed))
            {
                string path = module.AssemblyFile;
                if (!Path.IsPathRooted(path))
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                Assembly assembly = Assembly.LoadFrom(path);
                if (_loadedModules.Contains(assembly))
                    continue;
                _loadedModules.Add(assembly);
                foreach (Type type in assembly.GetExportedTypes().Where(t => typeof(ModuleInit).IsAssignableFrom(t) && !t.IsAbstract))
                    initializers.Add((ModuleInit)workItem.Items.AddNew(type, null));
            }
            foreach (ModuleInit initializer in initializers)
                initializer.AddServices();
            foreach (ModuleInit initializer in initializers)
                initializer.Load();
        }

        private static bool IsAllowed(IModuleInfo module)
        {
            return module.AllowedRoles == null || module.AllowedRoles.Count == 0
                || module.AllowedRoles.Any(role => Thread.CurrentPrincipal.IsInRole(role));
        }
    }
}
