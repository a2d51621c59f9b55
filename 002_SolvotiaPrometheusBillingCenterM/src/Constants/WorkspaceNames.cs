using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.Constants
{
    /// <summary>
    /// Набор констант с именами [Workspace] для перехода по [Href='PRMRouteDescription.html'].
    /// </summary>
    public class WorkspaceNames : Infrastructure.Interface.Constants.WorkspaceNames
    {
        /// <summary>
        /// Рабочее пространство контента.
        /// </summary>
        public const string ContentWorkspace = "ContentWorkspace";
    }
}
