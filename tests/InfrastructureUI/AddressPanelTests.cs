/*
 * Checks AddressPanel against the AddressWorld fake, which serves both its setting service and its
 * address service. Setting SelectedText resolves the comma-separated path level by level. The
 * tests assert the rebuilt text, the flat part, the address level and how often
 * SelectedAddressChanged fires.
 */
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class AddressPanelTests
    {
        private static AddressPanel NewPanel(AddressWorld world)
        {
            var panel = new AddressPanel();
            panel.ServiceSettingService = world.Service.Object;
            panel.AddressService = world.Service.Object;
            return panel;
        }

        [Fact]
        public void SelectedTextRebuildsTheAddressFromItsPartsAndReportsOnce()
        {
            var world = new AddressWorld();
            using (var panel = NewPanel(world))
            {
                int changes = 0;
                panel.SelectedAddressChanged += (sender, e) => changes++;

                // The panel walks town, street, house and flat, but must raise the change event
                // only once for the whole text.
                panel.SelectedText = AddressWorld.Flat6;

                Assert.Equal(AddressWorld.Flat6, panel.SelectedText);
                Assert.Equal("кв. 6", panel.SelectedAddress.Flat);
                Assert.Equal(AddressPanel.AddressType.Flat, panel.GetCurrentAddressType);
                Assert.True(panel.IsFlatOrPrivateHouseSelected);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void AnAddressUpToTheHouseStopsAtTheHouse()
        {
            var world = new AddressWorld();
            using (var panel = NewPanel(world))
            {
                // The house entry has sub-items, so the level is House and the selection does not
                // count as a flat or private house.
                panel.SelectedText = AddressWorld.House;

                Assert.Equal(AddressPanel.AddressType.House, panel.GetCurrentAddressType);
                Assert.True(panel.IsHouseAddressSelected);
                Assert.False(panel.IsFlatOrPrivateHouseSelected);
            }
        }

        [Fact]
        public void AnUnknownAddressChangesNothing()
        {
            var world = new AddressWorld();
            using (var panel = NewPanel(world))
            {
                panel.SelectedText = AddressWorld.Street;
                int changes = 0;
                panel.SelectedAddressChanged += (sender, e) => changes++;

                // This town is not in the fake world, so GetAddress answers null. The earlier
                // street must stay and no change be reported. The handler was attached after the
                // first assignment, so only this one is counted.
                panel.SelectedText = "Край,г. Другой";

                Assert.Equal(AddressWorld.Street, panel.SelectedText);
                Assert.Equal(0, changes);
            }
        }
    }
}
