namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using System;
    using System.Reflection;

    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.ObjectBuilder;

    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;

    /// <summary>
    /// Registers each public method marked [Action] of an object that a work item builds, such
    /// as a module's ModuleActions, with the action catalog of that work item, under each of its
    /// action names.
    /// </summary>
    public class ActionStrategy : BuilderStrategy
    {
        public override void BuildUp(WorkItem workItem, object item, string id)
        {
            var catalog = workItem.Services.Get<IActionCatalogService>();
            if (catalog == null)
            {
                return;
            }
            foreach (MethodInfo method in item.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (ActionAttribute action in method.GetCustomAttributes(typeof(ActionAttribute), true))
                {
                    catalog.RegisterActionImplementation(action.ActionName, (ActionDelegate)Delegate.CreateDelegate(typeof(ActionDelegate), item, method));
                }
            }
        }
    }
}
