/*
 * Exposes the shared UI extension site names in this module, adding none.
 */
namespace Solvotia.Prometheus.JuristModule.Constants
{
    public class UIExtensionSiteNames : Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
        public UIExtensionSiteNames()
        {
        }
    }
}
