/*
 * Adds one workspace name, JurContentWorkspace, to those inherited from the infrastructure class,
 * using the plain string "ContentWorkspace".
 */
namespace Solvotia.Prometheus.JuristModule.Interface.Constants
{
    public class WorkspaceNames : Infrastructure.Interface.Constants.WorkspaceNames
    {
        public const string JurContentWorkspace = "ContentWorkspace";
        public WorkspaceNames()
        {
        }
    }
}
