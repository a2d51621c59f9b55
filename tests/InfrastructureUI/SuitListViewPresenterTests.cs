/*
 * Checks the presenter's Excel export of suits, using faked suit and Excel services placed in a
 * composite UI work item. StartedPresenter registers the fakes under their interfaces and calls
 * OnViewReady before any test call. The export is caught as the DataSet handed to Ds2Excel, whose
 * "suits" table has one column per requested field. In that table, duty1 holds the claimed amount
 * of overhead type 1, and duty2 the sum of all other overheads, including types absent from the
 * type list.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class SuitListViewPresenterTests
    {
        private static SuitListViewPresenter StartedPresenter(Fake<ISuitService> suits, Fake<IExcelService> excel)
        {
            var workItem = new WorkItem();
            workItem.Services.Add<ISuitService>(suits.Object);
            workItem.Services.Add<IExcelService>(excel.Object);
            var presenter = new SuitListViewPresenter { WorkItem = workItem, View = new Fake<ISuitListView>().Object };
            presenter.OnViewReady();
            return presenter;
        }

        [Fact]
        public void ExportPutsTheStateDutyAndTheOtherOverheadsInTheirOwnColumns()
        {
            DataSet exported = null;
            // Suit 10 has 400 of type 1, 500 of type 2 and 120 of type 3, which the type list
            // lacks; every other suit has none.
            var suits = new Fake<ISuitService>()
                .On("OverheadTypesGet", args => new List<OverheadType> { new OverheadType { ovt_id = 1, ovt_name = "Госпошлина" }, new OverheadType { ovt_id = 2, ovt_name = "Почта" } })
                .On("SuitOverheadTrunsGet", args => (long)args[0] == 10
                    ? new List<OverheadTurns>
                      {
                          new OverheadTurns { ovt_id = 1, claimed_amount = 400 },
                          new OverheadTurns { ovt_id = 2, claimed_amount = 500 },
                          new OverheadTurns { ovt_id = 3, claimed_amount = 120 }
                      }
                    : new List<OverheadTurns>());
            // The exported DataSet is the second argument of Ds2Excel.
            var excel = new Fake<IExcelService>().On("Ds2Excel", args => exported = (DataSet)args[1]);
            var presenter = StartedPresenter(suits, excel);

            presenter.ExportSuitsToExcelEx("suits.xlsx",
                new List<Suit> { new Suit { SuitId = 10, IsOldSuit = true }, new Suit { SuitId = 11 } },
                new List<string> { "Иск", "Госпошлина", "Прочие", "Старый" },
                new List<string> { "SuitId", "duty1", "duty2", "IsOldSuit" });

            DataTable table = exported.Tables["suits"];
            // Suit 10 gets duty 400, the rest 500 + 120 = 620, and its true IsOldSuit flag written
            // as 1.
            Assert.Equal(new object[] { 10L, 400m, 620m, 1 }, table.Rows[0].ItemArray);
            // A suit with no overheads gets zero in both columns and its false flag as 0.
            Assert.Equal(new object[] { 11L, 0m, 0m, 0 }, table.Rows[1].ItemArray);
            // FreeExcel is expected among the calls once the export is done.
            Assert.Contains("FreeExcel", excel.Calls);
        }

        [Fact]
        public void ExportOfASuitWithOverheadsButNoStateDutyGivesZeroDuty()
        {
            DataSet exported = null;
            var suits = new Fake<ISuitService>()
                .On("OverheadTypesGet", args => new List<OverheadType> { new OverheadType { ovt_id = 1, ovt_name = "Госпошлина" }, new OverheadType { ovt_id = 2, ovt_name = "Почта" } })
                .On("SuitOverheadTrunsGet", args => new List<OverheadTurns> { new OverheadTurns { ovt_id = 2, claimed_amount = 500 } });
            var excel = new Fake<IExcelService>().On("Ds2Excel", args => exported = (DataSet)args[1]);
            var presenter = StartedPresenter(suits, excel);

            presenter.ExportSuitsToExcelEx("suits.xlsx", new List<Suit> { new Suit { SuitId = 12 } },
                new List<string> { "Иск", "Госпошлина", "Прочие" }, new List<string> { "SuitId", "duty1", "duty2" });

            // With no type-1 entry the duty column stays 0, while the 500 lands in the other
            // column.
            Assert.Equal(new object[] { 12L, 0m, 500m }, exported.Tables["suits"].Rows[0].ItemArray);
        }
    }
}
