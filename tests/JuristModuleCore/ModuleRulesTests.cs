/*
 * Exercises the jurist module's two static rules directly, with no work item, services or
 * database. One rule is which actions ModuleActionCondition lets through and how it treats a
 * content switch's argument; the other is how ProcessingsFunctionNames splits a processing
 * constant at its bars.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.JuristModule;
using Solvotia.Prometheus.JuristModule.Constants;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristModuleCore
{
    /// <summary>
    /// The rules the lawyers' menus rest on: which actions the module's condition lets through, and how a
    /// processing item's "function|description" constant is split into the database function the item calls
    /// and the text the menu shows.
    /// </summary>
    public class ModuleRulesTests
    {
        [Theory]
        [InlineData("Perform")]
        [InlineData("ShowDebtorsView")]
        [InlineData("ShowHomeView")]
        public void TheConditionLetsEveryActionThrough(string action)
        {
            // The three trailing arguments are all null here and the answer is still true, so for
            // these plain actions the condition returns without reading them.
            Assert.True(new ModuleActionCondition().CanExecute(action, null, null, null));
        }

        [Fact]
        public void TheConditionLetsASwitchOfContentThroughOnlyWithItsEventArguments()
        {
            var condition = new ModuleActionCondition();

            // For "SwitchContent" the fourth argument carries the event arguments naming the
            // module, the controller and the processing function the switch asks for.
            Assert.True(condition.CanExecute("SwitchContent", null, null,
                new SwitchContentEventArgs("Solvotia.Prometheus.JuristModule", WorkItemControllerNames.SuitWorkItemController, "jurist.processing_addresses_search_of_debtors_list")));
            // Passing a plain string where the event arguments belong throws InvalidCastException.
            // For this action the condition therefore casts its fourth argument, rather than
            // testing its type and answering false.
            Assert.Throws<InvalidCastException>(() => condition.CanExecute("SwitchContent", null, null, "DebtorsView"));
        }

        [Fact]
        public void AProcessingConstantSplitsIntoItsFunctionAndItsDescription()
        {
            // The function part is the text before the bar and the description part the text after
            // it, taken from one constant, so the menu item and the database call cannot drift
            // apart.
            Assert.Equal("jurist.processing_show_current_debt_of_debtors_list",
                ProcessingsFunctionNames.ProcessingFunctionName(ProcessingsFunctionNames.ShowCurrentDebtOfDebtorsList));
            Assert.Equal("Установка текущего дебета по списку должников ОСП",
                ProcessingsFunctionNames.ProcessingDescription(ProcessingsFunctionNames.ShowCurrentDebtOfDebtorsList));
        }

        [Fact]
        public void ANameWithoutDescriptionIsBothItsFunctionAndItsDescription()
        {
            // With no bar in the text, both methods hand back the whole string unchanged rather
            // than an empty part.
            Assert.Equal("jurist.processing", ProcessingsFunctionNames.ProcessingFunctionName("jurist.processing"));
            Assert.Equal("jurist.processing", ProcessingsFunctionNames.ProcessingDescription("jurist.processing"));
        }

        [Fact]
        public void WithSeveralBarsTheFunctionEndsAtTheFirstAndTheDescriptionStartsAfterTheLast()
        {
            // For "a|b|c" the function stops at the first bar, giving "a", and the description
            // starts after the last, giving "c". The middle "b" appears in neither result.
            Assert.Equal("a", ProcessingsFunctionNames.ProcessingFunctionName("a|b|c"));
            Assert.Equal("c", ProcessingsFunctionNames.ProcessingDescription("a|b|c"));
        }
    }
}
