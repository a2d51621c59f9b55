/*
 * Calls the billing module's IAddressObjectService directly, with no screen, and checks its
 * answers as strings. An empty string means success, and any other text is the refusal message. A
 * flat's square periods are read, extended by a new period, refused where another would overlap,
 * and restored by deleting the new one. A house description is refused where its dates meet an
 * existing period. No dialog is expected at all.
 */
using System;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// The periods of an address's parameters (the squares the account screens edit) and of a house's description,
    /// through the billing module's address service: those of the house apply to its flats, a new period ends the one
    /// before it, one that would begin within another is refused, a deletion gives the period before its end again.
    /// </summary>
    public class AddressPeriodRulesTests
    {
        /// <summary>
        /// The house and one of its flats, given as address paths.
        /// </summary>
        private const string House = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5";
        private const string Flat = House + ",кв. 12";

        [Fact]
        public void PeriodsOfAnAddressFollowOneAnotherAndDoNotOverlap()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                // The service is taken from the billing module's own work item.
                var service = world.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAddressObjectService>();
                // Formats each square period as start, end and quantity with the invariant
                // culture, so the strings do not depend on the machine's settings.
                Func<string[]> squares = () => service.GetAddressParameterPeriods(1, Flat, AddressParameterType.IdForSquareLand)
                    .Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd} {1:yyyy-MM-dd} {2:0.#}", p.PeriodStart, p.PeriodEnd, p.Quantity)).ToArray();
                // With an empty address and type -1, the call returns three parameters, all named
                // for the house.
                Assert.Equal(new[] { "Общая площадь дома 3250.4", "Площадь кв по ГРК к обществу 52.4", "Количество квартир в жил доме по рек 12" },
                    service.GetAddressParameterPeriods(1, "", -1).Select(p => p.AddressParameterType.Name + " " + p.Quantity.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture)));

                var type = service.GetAddressParameterType(AddressParameterType.IdForSquareLand);
                var added = new AddressParameterPeriod { Address = Flat, AddressParameterType = type, Quantity = 55.5m, PeriodStart = new DateTime(2025, 1, 1), PeriodEnd = Base.DatePeriodMax };
                // Saving the later period ends the earlier one the day before, and the list
                // returns the newer period first.
                Assert.Equal("", service.SaveAddressParameterPeriod(added));
                Assert.Equal(new[] { "2025-01-01 9998-12-01 55.5", "2015-01-01 2024-12-31 52.4" }, squares());
                // A period starting before the new one but ending inside it is refused, and the
                // message names the start of the period it meets.
                Assert.Equal("Период пересекается с периодом с 01.01.2025", service.SaveAddressParameterPeriod(
                    new AddressParameterPeriod { Address = Flat, AddressParameterType = type, Quantity = 53m, PeriodStart = new DateTime(2024, 6, 1), PeriodEnd = new DateTime(2025, 3, 31) }));
                // Index 0 is the newest period, so deleting it opens the earlier one to
                // DatePeriodMax again.
                Assert.Equal("", service.DeleteAddressParameterPeriod(service.GetAddressParameterPeriods(1, Flat, type.Id)[0]));
                Assert.Equal(new[] { "2015-01-01 9998-12-01 52.4" }, squares());

                // The values of -1 in the filter appear to leave those conditions unset, so the
                // house's first description is returned.
                var description = service.GetAddressHouseDetails(new FiltersGroup { Address = House, IsSelfManagement = -1, IsHotWater = -1, IsMultiflat = -1 })[0];
                // The loaded description is reused as the one to add, with Id set to -1 and dates
                // that run into the existing period.
                description.Id = -1;
                description.PeriodStartDate = new DateTime(2023, 1, 1);
                description.PeriodEndDate = new DateTime(2024, 6, 30);
                Assert.Equal("Период пересекается с периодом с 01.04.2024", service.AddAddressHouseDetail(description));
            });
            Assert.Empty(dialogs.Closed);
        }
    }
}
