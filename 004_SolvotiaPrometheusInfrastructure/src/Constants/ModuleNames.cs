/*
 * Assembly names of the modules as compile-time constants, so each name is spelled in one place.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    using System.Security.AccessControl;

    /// <summary>
    /// Имена сборок модулей
    /// </summary>
    public class ModuleNames
    {
        public const string BillingCenterModule = "Solvotia.Prometheus.BillingCenterModule";

        public const string JuristModule = "Solvotia.Prometheus.JuristModule";

        public const string InfrastructureUi = "Solvotia.Prometheus.Infrastructure.UI";

        public const string InfrastructureInterface = "Solvotia.Prometheus.Infrastructure.Interface";
    }
}
