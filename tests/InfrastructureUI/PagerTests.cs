/*
 * Tests Pager's page arithmetic. PageCount is the item count divided by the page size, rounded up,
 * and is never below one. CurrentPage is clamped between 1 and PageCount, and PageChanged fires
 * only when the value actually changes.
 */
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class PagerTests
    {
        [Theory]
        [InlineData(0, 10, 1)]
        [InlineData(20, 10, 2)]
        [InlineData(21, 10, 3)]
        [InlineData(5, 0, 5)]
        public void PageCountRoundsUpAndIsNeverZero(long items, int pageSize, int pages)
        {
            using (var pager = new Pager { PageSize = pageSize, ItemCount = items })
            {
                Assert.Equal(pages, pager.PageCount);
            }
        }

        [Fact]
        public void CurrentPageStaysWithinThePagesAndReportsOnlyRealChanges()
        {
            using (var pager = new Pager { PageSize = 10, ItemCount = 35 })
            {
                int changes = 0;
                pager.PageChanged += (sender, e) => changes++;

                // Thirty-five items in pages of 10 make 4 pages, so 9 is clamped to 4. Setting 4
                // again then raises no event.
                pager.CurrentPage = 9;
                Assert.Equal(4, pager.CurrentPage);
                pager.CurrentPage = 4;
                Assert.Equal(1, changes);

                pager.CurrentPage = -3;
                Assert.Equal(1, pager.CurrentPage);
                Assert.Equal(2, changes);

                pager.CurrentPage = 4;
                // Twelve items make 2 pages, so current page 4 drops to 2.
                pager.ItemCount = 12;
                Assert.Equal(2, pager.CurrentPage);
            }
        }
    }
}
