/*
 * Covers two panels that pick an object from a hierarchy. AddressGroupPanel restores a group from
 * its full text through region, object-type and group lookups on a fake IAccountPickerService.
 * CompanyPanel builds a tool strip with one button per level of a comma-separated path, asking
 * ICompanyPanelService for each level's sub-companies. The tests check the rebuilt text and types,
 * the strip items, the order of service calls and that only one change event fires.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class GroupAndCompanyPanelTests
    {
        [Fact]
        public void AGroupIsRestoredFromItsTextThroughRegionTypeAndGroup()
        {
            var region = new HeatRegion(1) { Name = "Север", HeatregionName = "Север" };
            var boiler = new CompanyObjectType(4) { Name = "Котельная", IsInsider = true };
            var group = new CompanyObject("4.1.7", "Котельная, Север, Ленина 5");
            var service = new Fake<IAccountPickerService>()
                .On("GetHeatRegion", args => region)
                .On("get_GetHeatRegionsListTopAddress", args => new List<HeatRegion> { region })
                .On("GetCompany", args => (string)args[0] == group.FullName
                    ? new CompanyObject(group.CompanyObjectId, group.FullName) { HeatRegion = new HeatRegion(1), CompanyObjectType = new CompanyObjectType(4) }
                    : new CompanyObject())
                .On("GetCompanyObjectTypes", args => new List<CompanyObjectType> { new CompanyObjectType(2) { Name = "Скважина" }, boiler })
                .On("GetCompanyObjectByType", args => new List<CompanyObject> { new CompanyObject(group.CompanyObjectId, group.FullName) });

            using (var form = new Form())
            {
                var panel = new AddressGroupPanel();
                form.Controls.Add(panel);
                panel.ServiceSettingService = service.Object;
                panel.AddressService = service.Object;

                // A group text the service does not know leaves the selection as an empty string.
                panel.SelectedAddressGroupText = "Котельная, Юг, Мира 1";
                Assert.Equal("", panel.SelectedAddressGroupText);

                panel.SelectedAddressGroupText = group.FullName;
                Assert.Equal(group.FullName, panel.SelectedAddressGroupText);
                Assert.Equal(4, panel.CurrentCompanyObjectType.Id);
                Assert.Equal(AddressGroupPanel.AddressGroupType.AddressGroup, panel.GetCurrentAddressGroupType);
                // The name is the last comma part of the full text, with its leading space kept.
                Assert.Equal(" Ленина 5", panel.SelectedAddressGroup.Name);
            }
        }

        [Fact]
        public void ACompanyPathShowsOneButtonPerLevelWithItsSubCompanies()
        {
            var asked = new List<string>();
            var service = new Fake<ICompanyPanelService>()
                .On("GetCompany", args => new CompanyObject((string)args[0], (string)args[0]))
                .On("GetSubCompanyObject", args =>
                {
                    asked.Add((string)args[0]);
                    // Only "A, B" has a child. The drop-down must show that child's part address
                    // "C,1" as "C  1".
                    return (string)args[0] == "A, B" ? new List<CompanyObject> { new CompanyObject("A, B, C") { PartAddress = "C,1" } } : new List<CompanyObject>();
                });

            using (var panel = new CompanyPanel { CompanyService = service.Object, CompanyList = new[] { "A" } })
            {
                int changes = 0;
                panel.CompanyChanged += (sender, e) => changes++;

                panel.Company = "A, B, C";

                var strip = (ToolStrip)panel.Controls["companyStrip"];
                // A leading "::" item precedes one item per path part.
                Assert.Equal(new[] { "::", "A", "B", "C" }, strip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                // Sub-companies must be asked for each prefix of the path, from the root down.
                Assert.Equal(new[] { "A", "A, B", "A, B, C" }, asked);
                Assert.Equal("C  1", ((ToolStripDropDownButton)strip.Items[2]).DropDown.Items[0].Text);
                Assert.Equal("A, B, C", panel.Company);
                Assert.Equal(1, changes);
            }
        }
    }
}
