namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using System.Collections.Generic;

    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;

    using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;

    /// <summary>
    /// Switches the content workspace to a module's view. The request goes out as the
    /// "SwitchContent" event topic, which the module controllers hand to their "SwitchContent"
    /// action: it adds the controller's work item when missing, checks the access to the view
    /// and shows it in the content workspace. The views shown before are kept, so that
    /// SwitchContentBack returns to them, the latest first.
    /// </summary>
    public class SwitchContentService : ISwitchContentService
    {
        private const string ContentWorkspace = "ContentWorkspace";

        private readonly WorkItem _rootWorkItem;
        private readonly Stack<object> _shownBefore = new Stack<object>();
        private object[] _arguments;

        [InjectionConstructor]
        public SwitchContentService([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem.RootWorkItem;
        }

        /// <summary>
        /// The arguments of the latest switch.
        /// </summary>
        public object[] Arguments
        {
            get { return _arguments; }
        }

        public bool HasArguments
        {
            get { return _arguments != null && _arguments.Length > 0; }
        }

        /// <summary>
        /// A module that is not loaded switches nothing.
        /// </summary>
        public void SwitchContent(SwitchContentEventArgs eventArgs)
        {
            WorkItem moduleWorkItem = _rootWorkItem.WorkItems.Get(eventArgs.ModuleAssemblyName);
            if (moduleWorkItem == null)
            {
                return;
            }
            IWorkspace workspace = _rootWorkItem.Workspaces[ContentWorkspace];
            object shown = workspace.ActiveSmartPart;
            _arguments = eventArgs.Arguments;
            _rootWorkItem.EventTopics["SwitchContent"].Fire(this, eventArgs, moduleWorkItem, PublicationScope.Global);
            if (shown != null && workspace.ActiveSmartPart != shown)
            {
                _shownBefore.Push(shown);
            }
        }

        public void SwitchContent(string moduleAssamblyName, string workItemControllerName, string viewName, object[] arguments)
        {
            SwitchContent(new SwitchContentEventArgs(moduleAssamblyName, workItemControllerName, viewName, arguments));
        }

        public void SwitchContent(string moduleAssamblyName, string workItemControllerName, string viewName)
        {
            SwitchContent(moduleAssamblyName, workItemControllerName, viewName, null);
        }

        /// <summary>
        /// Shows the view shown before the latest switch again; views closed since are passed over.
        /// </summary>
        public void SwitchContentBack()
        {
            IWorkspace workspace = _rootWorkItem.Workspaces[ContentWorkspace];
            while (_shownBefore.Count > 0)
            {
                object view = _shownBefore.Pop();
                if (workspace.SmartParts.Contains(view))
                {
                    workspace.Show(view);
                    return;
                }
            }
        }

        public void SwitchContentBack(object[] arguments)
        {
            _arguments = arguments;
            SwitchContentBack();
        }
    }
}
