/*
 * Brings the jurist module into the composite UI shell. The constructor keeps the root work item.
 * AddServices registers ModuleActionCondition as a general condition with the action catalog. Load
 * adds the module's own work item under the root and a suit work item under that one, and runs
 * each controller as soon as it is created.
 */
using Solvotia.Prometheus.JuristModule.Constants;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.Services;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.JuristModule.Services;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.BillingCenterModule.Services;


namespace Solvotia.Prometheus.JuristModule
{
    /// <summary>
    /// Предоставляет реализованные функции 'Юристы'.
    /// </summary>
    public class Module : ModuleInit
    {
        #region  ' Инициализация

        private readonly WorkItem _rootWorkItem;
        /// <summary>
        /// Инициализация модуля.
        /// </summary>
        /// <param name="rootWorkItem">Корневая рабочая область.</param>
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            // Kept for Load and AddServices, which both attach to the root work item.
            _rootWorkItem = rootWorkItem;
        }

        #region Сервисы
        /// <summary>
        /// authenticationService. 
        /// </summary>
        [ServiceDependency]
        public IAuthenticationService AuthenticationService { get; set; }
        #endregion


        /// <summary>
        /// Загрузить.
        /// </summary>
        public override void Load()
        {
            base.Load();

            // Created first because the suit work item below is added to this work item's
            // WorkItems collection.
            ControlledWorkItem<ModuleController> module = this._rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>("Solvotia.Prometheus.JuristModule");
            // The ID repeats the key given to AddNew.
            module.ID = "Solvotia.Prometheus.JuristModule";
            // ModuleController.Run registers the module's services and builds the Юрист and Окно
            // menus before the suit controller runs.
            module.Controller.Run();
            // The key comes from WorkItemControllerNames and equals the Tag of the Юрист menu
            // item, which MenuSubitemClickHandler sends to the switch-content service.
            ControlledWorkItem<Solvotia.Prometheus.JuristModule.WorkItemControllers.SuitWorkItemController> suitWorkItemController = module.WorkItems.AddNew<ControlledWorkItem<Solvotia.Prometheus.JuristModule.WorkItemControllers.SuitWorkItemController>>(WorkItemControllerNames.SuitWorkItemController);
            suitWorkItemController.Controller.Run();
        }

        /// <summary>
        /// Добавить сервисы.
        /// </summary>
        public override void AddServices()
        {
            base.AddServices();
            // The module's condition joins the catalog's general conditions, as the billing module's does.
            _rootWorkItem.Services.Get<IActionCatalogService>().RegisterGeneralCondition(new ModuleActionCondition());
        }
        #endregion
    }
}
