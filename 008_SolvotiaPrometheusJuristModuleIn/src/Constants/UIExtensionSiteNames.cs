/*
 * Adds no extension site names of its own; every name comes from the inherited infrastructure
 * class.
 */
namespace Solvotia.Prometheus.JuristModule.Interface.Constants
{
    public class UIExtensionSiteNames : Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
        public UIExtensionSiteNames()
        {
        }
    }
}
