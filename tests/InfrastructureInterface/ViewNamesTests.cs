/*
 * Checks how view constants of the form "Id|Title" are split, and how FullViewsList and
 * ViewTitleByViewId find a view and its title by its id.
 */
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureInterface
{
    public class ViewNamesTests
    {
        [Theory]
        [InlineData("SuitView|Иск", "SuitView", "Иск")]
        [InlineData("DebtorsView|Список должников|старый", "DebtorsView", "Список должников|старый")]
        [InlineData("BillView", "BillView", "")]
        public void ViewIdAndTitleSplitAtTheFirstBar(string viewConstName, string id, string title)
        {
            // Only the first bar splits, so a title may hold more bars. Without a bar the title is
            // empty.
            Assert.Equal(id, ViewNames.ViewId(viewConstName));
            Assert.Equal(title, ViewNames.ViewTitle(viewConstName));
        }

        [Fact]
        public void FullViewsListNamesEveryViewByItsShortClassNameWithItsTitle()
        {
            var bill = ViewNames.FullViewsList.Single(view => view.Name == "BillView");

            Assert.Equal("Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView.BillView", bill.ClassName);
            Assert.Equal("Квитанция", bill.DetailsName);
            Assert.Equal("Квитанция", ViewNames.ViewTitleByViewId("BillView"));
            // An unknown id comes back unchanged as its own title.
            Assert.Equal("NoSuchView", ViewNames.ViewTitleByViewId("NoSuchView"));
        }
    }
}
