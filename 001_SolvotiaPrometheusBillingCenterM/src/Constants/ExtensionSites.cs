/*
 * Gives the module its own UI extension site and workspace name classes. UIExtensionSiteNames adds
 * the side bar and navigation menu sites to the inherited ones, and WorkspaceNames adds nothing.
 */
using Solvotia.Prometheus.BillingCenterModule.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    public class UIExtensionSiteNames : Solvotia.Prometheus.BillingCenterModule.Interface.Constants.UIExtensionSiteNames
    {
        /// <summary>
        /// Site names are plain strings, so anything registered or looked up under these sites must
        /// use the same text.
        /// </summary>
        public const string SideBar = "SideBar";
        public const string NavigationMenu = "NavigationMenu";
    }

    public class WorkspaceNames : Solvotia.Prometheus.BillingCenterModule.Interface.Constants.WorkspaceNames
    {
    }
}
