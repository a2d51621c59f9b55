/*
 * Checks that Module.Load adds a child WorkItem, keyed by the UI assembly's name, under the root.
 * The child's services must resolve through the parent. The root's ISettingService comes back as
 * the same instance, while ISuitService, which the root lacks, is supplied as a SuitService.
 */
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class ModuleTests
    {
        [Fact]
        public void LoadRunsTheModulesWorkItemWhichAddsOnlyTheServicesNotYetReachable()
        {
            var root = new WorkItem();
            // The root gets data access and settings services from fakes before loading, so the
            // module has parent services to reuse.
            root.Services.Add<IDataAccessService>(new Fake<IDataAccessService>().Object);
            var settings = new Fake<ISettingService>().Object;
            root.Services.Add<ISettingService>(settings);

            new Module(root).Load();

            WorkItem moduleWorkItem = root.WorkItems["Solvotia.Prometheus.Infrastructure.UI"];
            Assert.Same(root, moduleWorkItem.Parent);
            Assert.Same(settings, moduleWorkItem.Services.Get<ISettingService>());
            Assert.IsType<SuitService>(moduleWorkItem.Services.Get<ISuitService>());
        }
    }
}
