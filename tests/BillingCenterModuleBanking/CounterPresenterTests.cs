/*
 * Builds the house meter presenters in one work item and checks how a meter passes between them
 * and how the meter editor exports to Excel. The constructor adds the Excel fake and a fake of
 * each other service the presenters need, so AddNew can build them. xUnit makes a new instance for
 * each test, so the work item and the recorded calls start fresh every time.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleBanking
{
    /// <summary>
    /// The house meter screens hand a meter on to each other through their presenters' events, and
    /// the meter editor's report goes to Excel with its header.
    /// </summary>
    public class CounterPresenterTests
    {
        private readonly WorkItem _workItem = new WorkItem();
        /// <summary>
        /// A field, so a test can set its handlers and read its Calls after the presenters are
        /// built.
        /// </summary>
        private readonly Fake<IExcelService> _excel = new Fake<IExcelService>();

        public CounterPresenterTests()
        {
            _workItem.Services.Add(_excel.Object);
            Add<IUiDataSourceService>();
            Add<IAddressObjectService>();
            Add<ICounterService>();
            Add<IQuotaService>();
            Add<IServiceService>();
            Add<ISettingService>();
            Add<ICompanyObjectService>();
            Add<IServiceGroupService>();
        }

        /// <summary>
        /// Adds a fake of T for a service no test looks at.
        /// </summary>
        private void Add<T>() where T : class
        {
            _workItem.Services.Add(new Fake<T>().Object);
        }

        [Fact]
        public void AMeterGoesFromTheListToItsEditorToTheInstallationAndBack()
        {
            var shown = new List<object>();
            var detailsView = new Fake<IPublicHouseCounterDetailsView>().On("ShowPublicHouseCounterDetails", args => { shown.Add(args[0]); return null; });
            var installationView = new Fake<ICounterInstallationView>().On("ShowCounterInstallation", args => { shown.Add(args[0]); return null; });
            var list = _workItem.Items.AddNew<PublicHouseCounterViewPresenter>();
            var details = _workItem.Items.AddNew<PuplicHouseCounterDetailsViewPresenter>();
            details.View = detailsView.Object;
            var installation = _workItem.Items.AddNew<CounterInstallationViewPresenter>();
            installation.View = installationView.Object;
            var meter = new HouseCounter();

            // The list opens the editor, the editor opens the installation, and the installation
            // goes back; each step passes the same meter.
            list.OnPublicHouseCounterDetailsOpen(meter);
            details.OnCounterInstallationOpen(meter);
            installation.GoBack(meter);

            // The same meter reaches the views in order: editor, installation, then the editor
            // again.
            Assert.Equal(new object[] { meter, meter, meter }, shown);
            // The editor is shown twice, once on the way in and once on the way back.
            Assert.Equal(new[] { "ShowPublicHouseCounterDetails", "ShowPublicHouseCounterDetails" }, detailsView.Calls);
        }

        [Fact]
        public void TheMeterEditorsReportIsWrittenWithItsHeaderBetweenOpeningAndFreeingExcel()
        {
            object[] written = null;
            // The handler keeps all the arguments Ds2Excel receives.
            _excel.On("Ds2Excel", args => { written = args; return null; });
            var details = _workItem.Items.AddNew<PuplicHouseCounterDetailsViewPresenter>();
            var data = new DataSet();
            var header = new[] { "ОДПУ" };

            details.ExportToExcel("meters.xlsx", data, true, header, false);

            // Excel is opened, written and freed, each once and in this order.
            Assert.Equal(new[] { "InitExcel", "Ds2Excel", "FreeExcel" }, _excel.Calls);
            // The arguments reach Ds2Excel unchanged and in the order ExportToExcel got them.
            Assert.Equal(new object[] { "meters.xlsx", data, true, header, false }, written);
        }
    }
}
