// Stand-in for the Composite UI Application Block's module descriptions
// (Microsoft.Practices.CompositeUI.Configuration): which assembly to load, from where, for which roles.
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Configuration
{
    public interface IModuleInfo
    {
        /// <summary>
        /// The module's assembly file, relative to the program's folder or absolute.
        /// </summary>
        string AssemblyFile { get; }

        string UpdateLocation { get; }

        /// <summary>
        /// The roles allowed to load the module; empty for everyone.
        /// </summary>
        IList<string> AllowedRoles { get; }
    }

    public class ModuleInfo : IModuleInfo
    {
        private readonly List<string> _allowedRoles = new List<string>();

        public ModuleInfo()
        {
        }

        public ModuleInfo(string assemblyFile)
        {
            AssemblyFile = assemblyFile;
        }

        public string AssemblyFile { get; set; }

        public string UpdateLocation { get; set; }

        public IList<string> AllowedRoles
        {
            get { return _allowedRoles; }
        }
    }
}
