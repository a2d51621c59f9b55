namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.SmartParts;

    using Solvotia.Prometheus.Infrastructure.Interface.Services;

    /// <summary>
    /// Finds the workspace that shows a smart part among the workspaces of the work item and then
    /// of its parents; null when none shows it.
    /// </summary>
    public class WorkspaceLocatorService : IWorkspaceLocatorService
    {
        public IWorkspace FindContainingWorkspace(WorkItem workItem, object smartPart)
        {
            for (WorkItem current = workItem; current != null; current = current.Parent)
            {
                foreach (var workspace in current.Workspaces)
                {
                    if (workspace.Value.SmartParts.Contains(smartPart))
                    {
                        return workspace.Value;
                    }
                }
            }
            return null;
        }
    }
}
