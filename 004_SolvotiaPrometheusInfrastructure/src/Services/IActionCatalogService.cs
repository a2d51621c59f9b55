using Microsoft.Practices.CompositeUI;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    /// <summary>
    /// Каталог действий: методы, отмеченные [Action], выполняются по имени действия, если все
    /// зарегистрированные условия это разрешают.
    /// </summary>
    public interface IActionCatalogService
    {
        bool CanExecute(string action, WorkItem context, object caller, object target);

        void Execute(string action, WorkItem context, object caller, object target);

        void RegisterGeneralCondition(IActionCondition actionCondition);

        void RegisterSpecificCondition(string action, IActionCondition actionCondition);

        void RegisterActionImplementation(string action, ActionDelegate actionDelegate);
    }
}
