/*
 * Runs the search panel against a faked search service. The fake's count reply is the given
 * number, and its page reply builds the requested slice of numbered names while logging each page
 * request's arguments in _pages. The tests cover a single hit that is chosen at once and dropped
 * when the text changes, and paging through many hits. They also cover a search by id that skips
 * counting, and a query shorter than the minimum that reaches the service not at all.
 */
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class SearchObjectPanelTests
    {
        private readonly Fake<ISearchObjectService> _service = new Fake<ISearchObjectService>();
        private readonly List<object[]> _pages = new List<object[]>();

        private SearchObjectPanel NewPanel(long found)
        {
            _service.On("GetCountFinedObject", args => found)
                    .On("GetFinedObject", args =>
                    {
                        _pages.Add(args);
                        // The page request's arguments are read as text, id, limit and page, the
                        // order the assertions below spell out.
                        int page = (int)args[3], limit = (int)args[2];
                        // For 25 found, limit 10 and page 3, this starts at id 21 and takes
                        // min(10, 25 - 20) = 5 names, ids 21 to 25.
                        return Enumerable.Range((page - 1) * limit + 1, (int)System.Math.Min(limit, found - (page - 1) * limit))
                            .ToDictionary(id => (long)id, id => "Лицо " + id);
                    });
            return new SearchObjectPanel { SearchObjectService = _service.Object, FinedObjectListLimit = 10, IsHasPaging = true, IsAutoShowFinedObjectList = false };
        }

        [Fact]
        public void ASingleObjectFoundIsChosenAndEditingTheTextDropsIt()
        {
            using (var panel = NewPanel(1))
            {
                var events = new List<string>();
                panel.FinedObjectSelect += (sender, e) => events.Add("select");
                panel.WaitngSelectFinedObject += (sender, e) => events.Add("wait");

                panel.SearchObjectByText("Лиц");
                Assert.Equal(1, panel.GetFinedObjectId());
                Assert.Equal("Лицо 1", panel.GetSearchText());

                // Any edit of the search text unselects the found object.
                panel.Controls["tbSearch"].Text = "Лицо";
                Assert.Equal(Base.InvalidId, panel.GetFinedObjectId());
                // Selection fires on the single hit, then waiting fires once the text no longer
                // matches it.
                Assert.Equal(new[] { "select", "wait" }, events);
            }
        }

        [Fact]
        public void ManyObjectsAreListedPageByPage()
        {
            using (var panel = NewPanel(25))
            {
                panel.SearchObjectByText("Лиц");
                var pager = (Pager)panel.Controls["pager"];
                // 25 hits at 10 a page make 3 pages.
                Assert.Equal(3, pager.PageCount);
                Assert.Equal(new object[] { "Лиц", Base.InvalidId, 10, 1 }, _pages.Last());

                pager.CurrentPage = 3;
                Assert.Equal(3, _pages.Last()[3]);
                Assert.Equal(Base.InvalidId, panel.GetFinedObjectId());
            }
        }

        [Fact]
        public void AnObjectIsFoundByItsId()
        {
            using (var panel = NewPanel(1))
            {
                panel.SearchObjectById(1);

                // A search by id sends empty text with the id as a long, and asks for the first
                // page only.
                Assert.Equal(new object[] { "", 1L, 10, 1 }, _pages.Single());
                Assert.Equal(1, panel.GetFinedObjectId());
                Assert.DoesNotContain("GetCountFinedObject", _service.Calls);
            }
        }

        [Fact]
        public void ATooShortSearchAsksNothing()
        {
            using (var panel = NewPanel(1))
            {
                panel.SearchStringLengthMin = 3;
                panel.SearchObjectByText("Л");

                Assert.Empty(_service.Calls);
            }
        }
    }
}
