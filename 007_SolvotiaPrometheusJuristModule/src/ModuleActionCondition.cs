using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;

namespace Solvotia.Prometheus.JuristModule
{
    /// <summary>
    /// Предоставляет определение возможности выполнения или отображения действия.
    /// </summary>
    public class ModuleActionCondition : IActionCondition
    {
        /// <summary>
        /// Указывает оределяется ли действие задачей.
        /// </summary>
        /// <param name="action">Название действия.</param>
        /// <param name="context">Контекст действия.</param>
        /// <param name="caller">Вызывающий объект.</param>
        /// <param name="target">Вызов.</param> 
        /// <returns>Возвращает "true", если выполняется определенная задача.</returns>
        public bool CanExecute(string action, WorkItem context, object caller, object target)
        {
            // Any action not listed falls through to the default branch. That branch also returns
            // true, so every action is currently allowed.
            switch (action)
            {
                case "Perform":
                    // Обработки 

                    return true;
                case "ShowDebtorsView":
                    // Список должников

                    return true;
                // target is cast directly to SwitchContentEventArgs, so a "SwitchContent" call
                // must pass those args as the target.
                case "SwitchContent":
                    return CanSwitchContext((SwitchContentEventArgs)target);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Определяет возможность смены контекста.
        /// </summary>
        public bool CanSwitchContext(SwitchContentEventArgs args)
        {
            return true;
        }

    }
}
