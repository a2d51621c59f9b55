using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.Constants
{
    /// <summary>
    /// Имена команд.
    /// </summary>
    public class CommandNames : Solvotia.Prometheus.Infrastructure.Interface.Constants.CommandNames
    {
    }
}
