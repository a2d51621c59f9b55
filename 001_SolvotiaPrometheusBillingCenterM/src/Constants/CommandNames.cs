/*
 * Derives a module-level CommandNames class that adds nothing to its inherited command-name
 * constants.
 */
using Solvotia.Prometheus.BillingCenterModule.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    public class CommandNames : Solvotia.Prometheus.BillingCenterModule.Interface.Constants.CommandNames
    {
    }
}
