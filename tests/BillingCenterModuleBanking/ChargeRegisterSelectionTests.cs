/*
 * Checks on a bare CompositeUI WorkItem that a register chosen in the selection presenter reaches
 * the charges presenter's view, then checks Base's date filters and how a recalculation reason is
 * read from a data reader. Both presenters are built with AddNew after all their services are
 * added, so they share one work item. The date tests are counted from today, so they hold whatever
 * day they run.
 */
using System;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleBanking
{
    /// <summary>
    /// The charges screen and the registers it is run for: the register chosen in the selection
    /// goes back to the charges screen, the selection's "last 6 months" and the house services'
    /// "current year" filters, and the reasons offered for a recalculation by factor.
    /// </summary>
    public class ChargeRegisterSelectionTests
    {
        [Fact]
        public void ARegisterChosenInTheSelectionIsShownInTheChargesScreenAndNoChoiceLeavesItAsItWas()
        {
            var workItem = new WorkItem();
            workItem.Services.Add(new Fake<IServiceService>().Object);
            workItem.Services.Add(new Fake<ISettingService>().Object);
            workItem.Services.Add(new Fake<IUiDataSourceService>().Object);
            workItem.Services.Add(new Fake<ICalculationService>().Object);
            workItem.Services.Add(new Fake<IRegisterService>().Object);
            workItem.Services.Add(new Fake<ICompanyObjectService>().Object);
            ChargeRegister shown = null;
            // The handler keeps the register passed to ShowCalculationView so it can be compared
            // by reference.
            var calculationView = new Fake<ICalculationView>().On("ShowCalculationView", args => { shown = (ChargeRegister)args[0]; return null; });
            workItem.Items.AddNew<CalculationViewPresenter>().View = calculationView.Object;
            var selection = workItem.Items.AddNew<SelectionChargeRegistersViewPresenter>();
            var register = new ChargeRegister();

            // A real choice, then none; only the first may reach the charges view.
            selection.GoBack(register);
            selection.GoBack(null);

            Assert.Same(register, shown);
            // The call list must hold ShowCalculationView exactly once, so the null choice made no
            // call.
            Assert.Single(calculationView.Calls, "ShowCalculationView");
        }

        [Fact]
        public void TheLastSixMonthsStartOnTheFirstDayOfTheMonthFiveMonthsBack()
        {
            // The first of this month less five months: with today in month 6 that is month 1, six
            // months counting this one.
            DateTime firstDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-5);

            Assert.True(Base.InCurrent6Month(firstDay));
            // One day earlier is the last day of the month before, and falls outside.
            Assert.False(Base.InCurrent6Month(firstDay.AddDays(-1)));
            Assert.True(Base.InCurrent6Month(DateTime.Today));
        }

        [Fact]
        public void AServicePeriodIsInTheCurrentYearWhenItReachesIntoIt()
        {
            var newYear = new DateTime(DateTime.Today.Year, 1, 1);

            // A period counts if it reaches into the year: one ending at DatePeriodMax or on its
            // first day does, one ending the day before or starting next year does not.
            Assert.True(Base.InCurrentYear(newYear.AddYears(-2), Base.DatePeriodMax));
            Assert.True(Base.InCurrentYear(newYear.AddDays(-1), newYear));
            Assert.False(Base.InCurrentYear(newYear.AddYears(-1), newYear.AddDays(-1)));
            Assert.False(Base.InCurrentYear(newYear.AddYears(1), Base.DatePeriodMax));
        }

        [Fact]
        public void AReasonIsForFactorOnlyWhenItsRowSaysTrue()
        {
            var table = new DataTable();
            table.Columns.Add("recalculationreasonid", typeof(long));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("isforfactor", typeof(bool));
            table.Rows.Add(1L, "Коэффициент", true);
            table.Rows.Add(2L, "Прошлые годы", false);
            // The third flag is DBNull and must read as false.
            table.Rows.Add(3L, "Списание", DBNull.Value);
            var reader = table.CreateDataReader();
            var flags = new bool[3];

            // Each Read moves to the next row, and i numbers the rows for the flags array.
            for (int i = 0; reader.Read(); i++)
                flags[i] = RecalculationReason.GetObjFromDataReader(reader).IsForFactor;

            Assert.Equal(new[] { true, false, false }, flags);
        }
    }
}
