/*
 * Adds a child work item, keyed under the root work item that the injection constructor stores,
 * when the module loads, then starts its ModuleController so the module's services get registered.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency]WorkItem rootWorkItem)
        {
            this._rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();

            ControlledWorkItem<ModuleController> moduleWorkItem = this._rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>("Solvotia.Prometheus.Infrastructure.UI");
            // The ID is given the same string that was used as the key when adding the child work
            // item.
            moduleWorkItem.ID = "Solvotia.Prometheus.Infrastructure.UI";

            moduleWorkItem.Controller.Run();
        }
    }
}
