/*
 * Tests the condition object the billing module attaches to catalog actions. The condition is
 * built from the authentication service and needs the concrete admin service type. It allows any
 * action, but when the action is a content switch it first casts its argument to the
 * switch-content argument type.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Solvotia.Prometheus.BillingCenterModule;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleCore
{
    /// <summary>
    /// The condition the billing module puts on every action of the catalog, built on the program's
    /// authentication service (Infrastructure.Library's AdminService).
    /// </summary>
    public class ModuleActionConditionTests
    {
        /// <summary>
        /// Implements the authentication interface without being the admin service. The condition's
        /// constructor casts it and throws an InvalidCastException.
        /// </summary>
        private class PasswordOnly : IAuthenticationService
        {
            public void Authenticate()
            {
            }
        }

        [Fact]
        public void EveryActionMayRunAndASwitchOfContentTakesOnlyItsArguments()
        {
            var workItem = new WorkItem();
            var condition = new ModuleActionCondition(new AdminService());

            // Null and arbitrary arguments are accepted for ordinary actions. Only SwitchContent
            // casts its argument, so a plain string throws instead of returning false.
            Assert.True(condition.CanExecute("ShowHomeView", workItem, this, null));
            Assert.True(condition.CanExecute("ShowAccountEditorViewEditor", workItem, this, new object()));
            Assert.True(condition.CanExecute("SwitchContent", workItem, this,
                new SwitchContentEventArgs("Solvotia.Prometheus.BillingCenterModule", "AccountWorkItemController", "AccountEditorView")));
            Assert.Throws<InvalidCastException>(() => condition.CanExecute("SwitchContent", workItem, this, "AccountEditorView"));
        }

        [Fact]
        public void TheConditionNeedsTheAdministrationService()
        {
            Assert.Throws<InvalidCastException>(() => new ModuleActionCondition(new PasswordOnly()));
        }
    }
}
