/*
 * Holds the constant name for the suit work item controller; unlike the other constant classes,
 * this one inherits nothing.
 */
namespace Solvotia.Prometheus.JuristModule.Interface.Constants
{
    public class WorkItemControllerNames
    {
        public const string SuitWorkItemController = "SuitWorkItemController";
        public WorkItemControllerNames()
        {
        }
    }
}
