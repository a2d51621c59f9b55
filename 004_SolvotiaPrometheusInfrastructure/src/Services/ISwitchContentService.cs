/*
 * Switches the shown content to a view of a module's work item controller, named by assembly,
 * controller and view, optionally with arguments, and switches back again; Arguments and
 * HasArguments expose the arguments that were passed.
 */
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    public interface ISwitchContentService
    {
        object[] Arguments { get; }
        bool HasArguments { get; }
        void SwitchContent(SwitchContentEventArgs eventArgs);
        void SwitchContent(string moduleAssamblyName, string workItemControllerName, string viewName, object[] arguments);
        void SwitchContent(string moduleAssamblyName, string workItemControllerName, string viewName);
        void SwitchContentBack();
        void SwitchContentBack(object[] arguments);
    }
}
