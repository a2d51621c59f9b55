namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using Microsoft.Practices.CompositeUI.Configuration;
    using Microsoft.Practices.CompositeUI.Services;

    /// <summary>
    /// Lists the modules to load: the catalog that the store gives, read by the parser in
    /// dependency order. No catalog lists no module.
    /// </summary>
    public class ModuleInfoStoreEnumerator : IModuleEnumerator
    {
        private readonly IModuleInfoStore _store;
        private readonly ISolutionProfileParser _parser;

        public ModuleInfoStoreEnumerator(IModuleInfoStore store, ISolutionProfileParser parser)
        {
            _store = store;
            _parser = parser;
        }

        public IModuleInfo[] EnumerateModules()
        {
            string xml = _store.GetModuleListXml();
            return xml == null ? new IModuleInfo[0] : _parser.Parse(xml);
        }
    }
}
