/*
 * Exposes the infrastructure's UI extension site names unchanged, under this module's namespace.
 */
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.Constants
{
    public class UIExtensionSiteNames : Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
    }
}
