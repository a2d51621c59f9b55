/*
 * Opens the exchange list and, for every label whose Tag is a string, checks that the label is
 * enabled and that opening from it gives a screen whose type name is the Tag's text before the
 * first '|'.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными: each exchange it lists is open to the sample user and opens from its label.
    /// </summary>
    public class ExchangeScreensTests
    {
        [Fact]
        public void EachExchangeOfTheListOpensFromItsLabel()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                Control exchange = world.Open("ExchangeWorkItemController", "ExchangeView");
                Label[] labels = Shell.ShellStartTests.Descendants(exchange).OfType<Label>().Where(label => label.Tag is string).ToArray();
                // The count fixes the number of exchanges listed, so adding or removing one means
                // changing it here.
                Assert.Equal(14, labels.Length);
                foreach (Label label in labels)
                {
                    // The label's name is used as the failure message, so a failure names the
                    // label.
                    Assert.True(label.Enabled, label.Name);
                    Control screen = world.OpenFrom(exchange, label.Name);
                    Assert.Equal(((string)label.Tag).Split('|')[0], screen.GetType().Name);
                }
            });
            Assert.DoesNotContain("Ошибка", dialogs.Closed);
        }
    }
}
