/*
 * Tests the module's service reader against the real database, using a DataAccessService
 * registered in a work item the same way the controllers register it. Unfiltered reading is
 * checked field by field for one service. Three filtered reads then check which services the first
 * and second arguments keep or drop. Messages raised during the reads are collected and must be
 * empty at the end.
 */
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleCore
{
    /// <summary>
    /// BillingCenterModule's ServiceService reads the rows of public.get_services (database/030_services.sql, created by
    /// database/setup.sh) into Service entities, built in a work item as the controllers build it.
    /// </summary>
    public class ServiceServiceTests
    {
        [Fact]
        public void GetServicesesReadsTheServicesOfTheKindAsked()
        {
            var workItem = new WorkItem();
            // The real data access service is registered under its interface, so ServiceService
            // resolves it when it is added to the work item.
            workItem.Services.AddNew<DataAccessService, IDataAccessService>();
            var serviceService = workItem.Items.AddNew<ServiceService>();
            // The closer is disposed by hand at the end, and its Closed list is checked only after
            // that.
            var dialogs = new DialogCloser();

            // Passing null applies no filter, so the list holds both services that are looked up
            // by name below.
            var all = serviceService.GetServiceses(null).ToList();
            var water = all.Single(service => service.Name == "Холодное водоснабжение");
            Assert.True(water.Id > 0);
            Assert.Equal("м3", water.ServiceUnit);
            Assert.Equal("м3/чел.", water.QuotaUnit);
            Assert.Equal("руб./м3", water.RateUnit);
            Assert.True(water.IsQuotaPerPerson);
            Assert.True(water.IsCoolWater);
            Assert.False(water.IsHouseService);
            Assert.Equal(-1, water.QuantityFromServiceId);
            // This service's quota unit comes back as an empty string, not null.
            Assert.Equal("", all.Single(service => service.Name == "Радиоточка").QuotaUnit);

            // Passing true keeps exactly one service, and passing false leaves that service out.
            // With the second argument true, the first argument null still drops a service that
            // the unfiltered list holds.
            Assert.Equal(new[] { "Содержание общего имущества" }, serviceService.GetServiceses(true).Select(service => service.Name));
            Assert.DoesNotContain("Содержание общего имущества", serviceService.GetServiceses(false).Select(service => service.Name));
            Assert.DoesNotContain("Радиоточка", serviceService.GetServiceses(null, true).Select(service => service.Name));
            dialogs.Dispose();
            Assert.Empty(dialogs.Closed);
        }
    }
}
