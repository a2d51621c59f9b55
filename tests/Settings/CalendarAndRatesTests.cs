/*
 * Drives the production calendar and refinancing rate presenters inside
 * SettingsAndUsersTests.OnScreen. Each presenter is made by Presenter with a fake view, so only
 * its service calls are tested. OnScreen passes the screen's controller work item to the callback
 * and returns the dialog texts it collected, which the tests expect to be empty or to hold the one
 * expected refusal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Settings
{
    /// <summary>
    /// The production calendar and the refinancing rates that the penalties are computed by, on the database of
    /// database/setup.sh, in the program started from the screen's menu (SettingsAndUsersTests.OnScreen).
    /// </summary>
    public class CalendarAndRatesTests
    {
        /// <summary>
        /// A presenter in the controller's work item, its view a fake, ready as its view's load makes it.
        /// </summary>
        internal static T Presenter<T, TView>(WorkItem controller) where T : Infrastructure.Interface.Presenter<TView> where TView : class
        {
            // Creating the presenter through controller.Items lets the work item inject its
            // services. The fake view and OnViewReady then leave it as a loaded view would.
            var presenter = controller.Items.AddNew<T>();
            presenter.View = new Fake<TView>().Object;
            presenter.OnViewReady();
            return presenter;
        }

        [Fact]
        public void TheCalendarShowsTheWorkingDaysOfTheYearsAndADayChangesItsType()
        {
            Assert.Empty(SettingsAndUsersTests.OnScreen("AdministrationWorkItemController", "ProductionCalendarView", controller =>
            {
                var presenter = Presenter<ProductionCalendarViewPresenter, IProductionCalendarView>(controller);
                List<ProductionCalendar> years;
                Assert.True(presenter.ProductionCalendarGet(out years));
                // Twelve years of twelve months each.
                Assert.Equal(12 * 12, years.Count);
                ProductionCalendar may = years.Single(month => month.Year == 2024 && month.Month == 5);
                // The 10th is in neither the holiday list nor the pre-holiday list, so it is a
                // working day, which is why the finally block sets it back to Worker.
                Assert.Equal(new[] { 1, 4, 5, 9, 11, 12, 18, 19, 25, 26 }, may.Holidays);
                Assert.Equal(new[] { 8 }, may.PreHolidays);
                Assert.Equal(20, may.Workers.Length);

                var day = new DateTime(2024, 5, 10);
                try
                {
                    Assert.True(presenter.CalendarDayTypeSet(day, CalendarDayType.Holiday));
                    ProductionCalendar changed;
                    Assert.True(presenter.ProductionCalendarFromMonthGet(day, out changed));
                    Assert.Contains(10, changed.Holidays);
                    Assert.DoesNotContain(10, changed.Workers);
                }
                finally
                {
                    presenter.CalendarDayTypeSet(day, CalendarDayType.Worker);
                }
            }));
        }

        [Fact]
        public void ARateIsAddedChangedAndDroppedAndASecondRateOfTheSameDateIsRefused()
        {
            List<string> closed = SettingsAndUsersTests.OnScreen("ReferencesWorkItemController", "RefinancingRatesView", controller =>
            {
                var presenter = Presenter<RefinancingRatesViewPresenter, IRefinancingRatesView>(controller);
                bool ok;
                // Rates are listed newest first.
                Assert.Equal(new DateTime(2024, 7, 29), presenter.RefinancingRatesGet(out ok).First().StartDate);

                RefinancingRate added = presenter.RefinancingRateApply(new RefinancingRate(new DateTime(2024, 9, 16), 19m, "Информация Банка России от 13.09.2024"), out ok);
                Assert.True(ok && added.Id > 0);
                try
                {
                    added.Value = 19.5m;
                    // Applying a rate that already has an id changes that rate.
                    Assert.Equal(19.5m, presenter.RefinancingRateApply(added, out ok).Value);
                    // The newest two are the changed 19.5 and the 18 before it.
                    Assert.Equal(new[] { 19.5m, 18m }, presenter.RefinancingRatesGet(out ok).Take(2).Select(rate => rate.Value));
                    // A second rate on the same start date is refused, which sets ok to false.
                    presenter.RefinancingRateApply(new RefinancingRate(new DateTime(2024, 9, 16), 20m, "Повтор"), out ok);
                    Assert.False(ok);
                }
                finally
                {
                    // The drop runs in finally, so the added rate is removed even if a check
                    // fails.
                    Assert.True(presenter.RefinancingRateDrop(added.Id));
                }
                Assert.DoesNotContain(presenter.RefinancingRatesGet(out ok), rate => rate.Id == added.Id);
            });
            // The refused rate's message.
            Assert.Single(closed);
        }
    }
}
