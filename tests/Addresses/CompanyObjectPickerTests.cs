using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// The company objects that the reports (opened from the report list) pick from: the house passport's lists of boiler houses and address groups,
    /// and the boiler report's address group panel, which finds a group again from its full name.
    /// </summary>
    public class CompanyObjectPickerTests
    {
        private const string Boiler = "Котельные, Компания-пример: Энский район, Котельная №1";

        [Fact]
        public void TheReportsPickTheRegionsObjectsOfAKindAndFindOneByItsFullName()
        {
            string[] boilers = null, groups = null;
            string found = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var reports = world.Open("ReportWorkItemController", "ReportListView");
                var passport = world.OpenFrom(reports, "lblHousePassport");
                boilers = ScreenWorld.Find<ComboBox>(passport, "cbBoiler").Items.Cast<object>().Select(item => item.ToString().Trim()).ToArray();
                groups = ScreenWorld.Find<ComboBox>(passport, "cbAddressGroup").Items.Cast<object>().Select(item => item.ToString().Trim()).ToArray();

                var panel = ScreenWorld.Find<AddressGroupPanel>(world.OpenFrom(reports, "labelBoilerRoom"), "addressGroupPanel1");
                panel.SelectedAddressGroupText = Boiler;
                found = panel.SelectedAddressGroupText + " / " + panel.CurrentCompanyObjectType.Name + " / " + panel.SelectedAddressGroup.Name.Trim();
            });
            Assert.Empty(dialogs.Closed);
            Assert.Equal(new[] { "Котельная №1" }, boilers);
            Assert.Equal(new[] { "Окраина", "Центр" }, groups);
            Assert.Equal(Boiler + " / Котельные / Котельная №1", found);
        }

        [Fact]
        public void TheUnionOfAllObjectsIsMarkedAsTheUnion()
        {
            var union = CompanyObject.GetUnionCompanyObject();

            Assert.True(union.IsUnionCompanyObject);
            Assert.Equal("Все", union.FullName);
        }
    }
}
