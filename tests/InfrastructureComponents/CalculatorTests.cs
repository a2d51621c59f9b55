/*
 * Drives a Calculator placed on a shown form by clicking its key buttons by code, and checks its
 * Value and the event it raises when a value is chosen. The second class checks NumericEdit's
 * limits, rounding and change events.
 */
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureComponents
{
    public class CalculatorTests
    {
        /// <summary>
        /// Presses the calculator's buttons by their key codes (the buttons are named "cbn_" plus the code).
        /// </summary>
        private static void Press(Calculator calculator, params int[] codes)
        {
            // A code with no button finds nothing, and the click then throws.
            foreach (int code in codes)
            {
                ((RadioButton)calculator.Controls["cbn_" + code]).PerformClick();
            }
        }

        private static void WithCalculator(System.Action<Calculator> test)
        {
            using (var form = new Form())
            {
                var calculator = new Calculator();
                form.Controls.Add(calculator);
                // Showing the form makes the buttons visible, which RadioButton.PerformClick needs
                // before it clicks. The using block disposes the form and the calculator after the
                // test.
                form.Show();
                test(calculator);
            }
        }

        [Fact]
        public void OperationsChainLeftToRightWithoutPrecedence()
        {
            WithCalculator(calculator =>
            {
                // 1 2 + 3 * 2 = : "+" is done when "*" comes, so (12 + 3) * 2.
                Press(calculator, 49, 50, 43, 51, 42, 50, 187);
                Assert.Equal(30m, calculator.Value);
            });
        }

        [Fact]
        public void DivisionByZeroGivesZeroAndSecondEqualsChoosesTheValue()
        {
            WithCalculator(calculator =>
            {
                // 9 / 0 = leaves 0 instead of throwing.
                Press(calculator, 57, 47, 48, 187);
                Assert.Equal(0m, calculator.Value);

                decimal chosen = -1;
                // The handler records the chosen value; -1 would show that it never ran.
                calculator.CalculatorValueChoosed += (sender, e) => chosen = e.value;
                // After 7 =, a second = chooses the shown value and raises the event with 7.
                Press(calculator, 55, 187, 187);
                Assert.Equal(7m, chosen);
            });
        }

        [Fact]
        public void TheResultIsShownAndTheNextDigitStartsANewNumber()
        {
            WithCalculator(calculator =>
            {
                // 2 + 3 = then + 0 = : 5 again, and 4 then replaces it.
                Press(calculator, 50, 43, 51, 187, 43, 48, 187);
                Assert.Equal(5m, calculator.Value);
                Press(calculator, 52);
                Assert.Equal(4m, calculator.Value);
            });
        }

        [Fact]
        public void AnOverflowGivesZero()
        {
            WithCalculator(calculator =>
            {
                // 5 followed by 28 zeros, times 2, is past decimal's range.
                Press(calculator, 53, 41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 42, 50, 187);
                Assert.Equal(0m, calculator.Value);
            });
        }

        [Fact]
        public void ClearResetsThePendingOperation()
        {
            WithCalculator(calculator =>
            {
                // 5 + then clear, then 4 =. With the pending + kept the result would be 9, but it
                // is 4.
                Press(calculator, 53, 43, 67, 52, 187);
                Assert.Equal(4m, calculator.Value);
            });
        }
    }

    public class NumericEditTests
    {
        [Fact]
        public void ValueIsKeptWithinTheLimitsAndRoundedToTheDecimalPlaces()
        {
            using (var edit = new NumericEdit { Minimum = 0, Maximum = 100, DecimalPlaces = 2 })
            {
                int changes = 0;
                edit.ValueChanged += (sender, e) => changes++;

                // 12.345 is kept to two places as 12.34, not 12.35.
                edit.Value = 12.345m;
                Assert.Equal(12.34m, edit.Value);
                // A value past a limit is set to that limit: -5 gives 0 and 1000 gives 100.
                edit.Value = -5;
                Assert.Equal(0m, edit.Value);
                edit.Value = 1000;
                Assert.Equal(100m, edit.Value);
                edit.Value = 100;
                // Three changes, to 12.34, 0 and 100. Setting 100 when the value is already 100
                // raises none.
                Assert.Equal(3, changes);
            }
        }
    }
}
