/*
 * Describes a CompositeUI module and adds a name, set after construction through SetName, along
 * with a mutable list of names of the modules it depends on.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using System.Collections.Generic;

    using Microsoft.Practices.CompositeUI.Configuration;

    public class DependentModuleInfo : ModuleInfo, IDependentModuleInfo
    {
        private string _name;
        private readonly List<string> _dependencies = new List<string>();

        public DependentModuleInfo() : base() { }

        public DependentModuleInfo(string assemblyFilename) : base(assemblyFilename) { }

        #region IDependentModuleInfo Members

        public List<string> Dependencies
        { get { return _dependencies; } }

        /// <summary>
        /// The interface view returns the same list instance, so additions made through either view
        /// are shared.
        /// </summary>
        IList<string> IDependentModuleInfo.Dependencies
        { get { return Dependencies; } }

        public string Name
        { get { return _name; } }

        public void SetName(string name)
        { _name = name; }

        #endregion
    }
}
