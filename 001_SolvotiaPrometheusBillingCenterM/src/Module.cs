/*
 * Plugs the billing center module into the composite UI shell. Load creates a child work item
 * driven by ModuleController under the root work item, gives it an ID and starts its controller.
 * AddServices registers a ModuleActionCondition with the root action catalog, so catalogued
 * actions are checked against it. The injected AuthenticationService property must already be set
 * when AddServices runs, because its current value is handed to that condition.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;

namespace Solvotia.Prometheus.BillingCenterModule
{
    /// <summary>
    /// Модуль платежного центра
    /// </summary>
    public class Module : ModuleInit
    {
        private readonly WorkItem _rootWorkItem;

        [ServiceDependency]
        public IAuthenticationService AuthenticationService { get; set; }

        /// <summary>
        /// Confstructor
        /// </summary>
        /// <param name="rootWorkItem">Workitem for module</param>
        [InjectionConstructor]
        public Module(
           [ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            // Add Controller to the workitem collection
            var workItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>("Solvotia.Prometheus.BillingCenterModule");
            workItem.ID = "Solvotia.Prometheus.BillingCenterModule";
            // Run is called only after the ID is assigned, so the controller starts with its work
            // item already identified.
            workItem.Controller.Run();
        }

        public override void AddServices()
        {
            base.AddServices();

            var actionCatalog = _rootWorkItem.Services.Get<IActionCatalogService>();
            actionCatalog.RegisterGeneralCondition(new ModuleActionCondition(AuthenticationService));
        }
    }
}
