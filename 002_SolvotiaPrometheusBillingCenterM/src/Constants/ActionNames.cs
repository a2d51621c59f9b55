using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.Constants
{
    /// <summary>
    /// Имена операций к обработчикам.
    /// </summary>
    public class ActionNames : Infrastructure.Interface.Constants.ActionNames
    {
    }
}
