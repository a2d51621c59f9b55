/*
 * Decides, for the action catalog, whether an action may run. CanExecute answers true for every
 * action name. ShowHomeView and unlisted names return directly. SwitchContent first casts the
 * target to SwitchContentEventArgs and then defers to CanSwitchContext, which also returns true.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;

namespace Solvotia.Prometheus.BillingCenterModule
{
    /// <summary>
    /// Условие выполнения действия
    /// </summary>
    public class ModuleActionCondition : IActionCondition
    {
        private readonly IAdminService authenticationService;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="authenticationService">Компонент аутентификации</param>
        [InjectionConstructor]
        public ModuleActionCondition(
            [ServiceDependency] IAuthenticationService authenticationService)
        {
            // The explicit cast throws InvalidCastException when the supplied service does not
            // also implement IAdminService, so construction fails instead of storing null.
            this.authenticationService = (IAdminService)authenticationService;
        }

        public bool CanExecute(string action, WorkItem context, object caller, object target)
        {
            switch (action)
            {
                case "ShowHomeView":
                    return true;
                case "SwitchContent":
                    // A target that is not a SwitchContentEventArgs makes this cast throw instead
                    // of yielding an answer.
                    return CanSwitchContext((SwitchContentEventArgs)target);
            }
            return true;
        }

        public bool CanSwitchContext(SwitchContentEventArgs args)
        {
            return true;
        }
    }
}
