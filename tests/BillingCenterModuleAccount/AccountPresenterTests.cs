/*
 * Builds account and administration presenters in an AccountWorld's controller work item and
 * checks the calls they make, the topics they fire and the values they return. Each service a
 * presenter asks for is registered on the world first, either bare or with a handler that answers
 * by member name and arguments. The tests read world.Calls for calls made on services and views as
 * text, and, after Listen, world.Heard for the topics fired. Registration has to come before
 * AddNew, which builds the presenter with those services.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.SquareEditorView;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView;
using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleAccount
{
    /// <summary>
    /// The rules of the account and administration presenters, each built in its controller's
    /// work item as the program builds it.
    /// </summary>
    public class AccountPresenterTests
    {
        [Fact]
        public void AnAccountScreenOpensOnItsEventWithTheAccountAndIgnoresOneWithout()
        {
            // Every service the presenter asks for is registered before AddNew, even those the
            // test never looks at.
            var world = new AccountWorld();
            world.Service<IDocumentService>();
            world.Service<IUiDataSourceService>();
            world.Service<IRegisterService>();
            world.Service<IAccountService>();
            world.Service<ISettingService>();
            var presenter = world.Controller.Items.AddNew<SquareEditorViewPresenter>();
            // The view comes from the world, so its ShowAccountSquare calls are recorded in
            // world.Calls.
            presenter.View = world.Service<ISquareEditorView>();

            // Fired on the root's topic with global scope so the presenter in the controller item
            // hears it; the second firing carries a null account number.
            world.Root.EventTopics["AccountSquareOpen"].Fire(this, new EventArgs<AccountFullNumber>(new AccountFullNumber(42, 1)), null, PublicationScope.Global);
            world.Root.EventTopics["AccountSquareOpen"].Fire(this, new EventArgs<AccountFullNumber>(null), null, PublicationScope.Global);

            // Only the firing with an account opens the screen; the null one adds no call.
            Assert.Equal(new[] { "ShowAccountSquare(" + new AccountFullNumber(42, 1) + ")" }, world.Calls.ToArray());
        }

        /// <summary>
        /// Builds a registration presenter whose duration setting returns duration; the text holds
        /// years, months and days separated by semicolons, as the first test's message shows.
        /// </summary>
        private static RegistrationViewPresenter RegistrationPresenter(AccountWorld world, string duration)
        {
            world.Service<ISettingService>((member, args) => member == "GetNewSettingValueInLastDateByCurrentHeatRegion" ? duration : null);
            world.Service<IDocumentService>();
            world.Service<IUiDataSourceService>();
            world.Service<IRegisterService>();
            world.Service<IAccountService>();
            world.Service<IPhysicalPersonService>();
            return world.Controller.Items.AddNew<RegistrationViewPresenter>();
        }

        [Fact]
        public void TemporaryAbsenceEndsAfterTheSetYearsThenMonthsThenDays()
        {
            var presenter = RegistrationPresenter(new AccountWorld(), "1;1;1");

            // 31.01.2019 + 1 year = 31.01.2020, + 1 month = 29.02.2020 (the month's end), + 1 day.
            Assert.Equal(new DateTime(2020, 3, 1), presenter.DateStartPlusDurationRegistrationType3(new DateTime(2019, 1, 31)));
            // The message gives the three parts back in the order years, months, days.
            Assert.Equal("Допустимый период: лет - 1, месяцев - 1, дней - 1", presenter.GetDurationRegistrationType3ToString());
        }

        [Fact]
        public void DurationIsReadOnceAndAPartThatIsNoNumberCountsAsZero()
        {
            var world = new AccountWorld();
            // x is no number and the last part is empty, so the duration is zero years, two months
            // and zero days.
            var presenter = RegistrationPresenter(world, "x;2;");

            // Two months on from the 15th keeps the day: the 15th of month three.
            Assert.Equal(new DateTime(2021, 3, 15), presenter.DateStartPlusDurationRegistrationType3(new DateTime(2021, 1, 15)));
            // A second call, made only to see whether the setting is read again.
            presenter.DateStartPlusDurationRegistrationType3(new DateTime(2021, 1, 15));
            // One setting read over both calls shows the duration is kept after the first.
            Assert.Single(world.Calls, call => call.StartsWith("GetNewSettingValueInLastDateByCurrentHeatRegion"));
        }

        /// <summary>
        /// Builds a new-account presenter with heat region 7, a last charge date at a month's end,
        /// a single service 11 and an access check that answers editorAllowed.
        /// </summary>
        private static NewAccountViewPresenter NewAccountPresenter(AccountWorld world, bool editorAllowed)
        {
            world.Service<ISettingService>((member, args) =>
                member == "GetHeatRegion" ? new HeatRegion(7) :
                member == "get_GetLastChargeDate" ? (object)new DateTime(2021, 3, 31) : null);
            world.Service<IServiceService>((member, args) => member == "GetServicesBySourceId" ? new List<Service> { new Service(11) } : null);
            world.Service<IAdminService>((member, args) => member == "IsAllowedAccessToView" ? (object)editorAllowed : null);
            world.Service<IDocumentService>();
            world.Service<IRegisterService>();
            world.Service<IUiDataSourceService>();
            world.Service<IServiceGroupService>();
            world.Service<IAccountService>();
            world.Service<IQuotaService>();
            world.Service<IPhysicalPersonService>();
            world.Service<IAccountNumberService>();
            return world.Controller.Items.AddNew<NewAccountViewPresenter>();
        }

        [Fact]
        public void NewAccountServicesAreThoseOfTheHeatRegionFromTheDayAfterTheLastChargeDate()
        {
            var world = new AccountWorld();
            var services = NewAccountPresenter(world, true).GetServices();

            Assert.Equal(new long[] { 11 }, services.Select(service => service.Id));
            // The lookup gets the region's 7 and the day after the last charge date, which is the
            // first of the next month.
            Assert.Contains("GetServicesBySourceId(7, 2021-04-01)", world.Calls);
        }

        [Fact]
        public void NewAccountOpensItsServicesOnlyForAUserAllowedToTheirEditor()
        {
            var denied = new AccountWorld();
            // Listen starts recording fired topics in Heard; each case gets its own world so the
            // two runs do not mix.
            denied.Listen();
            NewAccountPresenter(denied, false).OnServicesAndUtilitiesOpen(new AccountFullNumber(42, 1));
            var allowed = new AccountWorld();
            allowed.Listen();
            NewAccountPresenter(allowed, true).OnServicesAndUtilitiesOpen(new AccountFullNumber(42, 1));

            // A denied user fires no topic at all.
            Assert.Empty(denied.Heard);
            Assert.Equal(new[] { "ServicesAndUtilitiesOpen: 42/" }, allowed.Heard);
            // The access check names the services editor view, and is made even when the answer is
            // yes.
            Assert.Contains(allowed.Calls, call => call.StartsWith("IsAllowedAccessToView(ServicesAndUtilitiesEditorView, , "));
        }

        [Fact]
        public void DebitContractSendsItsAccountToThePhysicalPersonCardAndBack()
        {
            var world = new AccountWorld();
            world.Listen();
            world.Service<IUiDataSourceService>();
            world.Service<ISettingService>();
            world.Service<IDebitContractService>();
            world.Service<IReportService>();
            var presenter = world.Controller.Items.AddNew<DebitContractViewPresenter>();

            // The card is opened with the account and DebitContractViewOpen as the topic to return
            // by, as the first heard text shows.
            presenter.OpenPhysicalPersonView(new AccountFullNumber(42, 1));
            presenter.GoBack(new AccountFullNumber(42, 1));

            // The card returns through the topic that reopens the agreements.
            Assert.Equal(new[] { "PhysicalPersonViewOpen: 42/DebitContractViewOpen", "AccountEditorOpen: 42/" }, world.Heard);
        }

        [Fact]
        public void UsersOperationsAreAskedForThePeriodDaysOfOneUserOrOfAll()
        {
            var world = new AccountWorld();
            // The presenter must hand back this very table, which Assert.Same checks.
            var table = new DataTable();
            FiltersGroup sent = null;
            // The handler keeps the FiltersGroup the presenter sends as the call's first argument.
            world.Service<IReportService>((member, args) =>
            {
                if (member == "GetUsersOperationsAggregate")
                {
                    sent = (FiltersGroup)args[0];
                    return table;
                }
                return null;
            });
            var presenter = world.Controller.Items.AddNew<UsersOperationsViewPresenter>();

            // Times of day go in, yet the filter gets midnight of both days, so the period is in
            // whole days.
            Assert.Same(table, presenter.GetUsersOperations(Reports.GetUsersOperations, new DateTime(2021, 3, 1, 15, 30, 0), new DateTime(2021, 3, 31, 9, 0, 0), "ivanov"));
            Assert.Equal(new object[] { Reports.GetUsersOperations, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), "ivanov" },
                         new object[] { sent.ReportType, sent.PeriodStart, sent.PeriodEnd, sent.UserName });
            // A null user is sent as an empty string, the case of all users.
            presenter.GetUsersOperations(Reports.GetUsersOperationsAgregate, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), null);
            Assert.Equal(new object[] { Reports.GetUsersOperationsAgregate, string.Empty }, new object[] { sent.ReportType, sent.UserName });
        }

        [Fact]
        public void SchemasAreTheServicesOnlyWhenItReportsSuccess()
        {
            var world = new AccountWorld();
            // The handler writes read into the first argument, which GetSchemas returns as its
            // success flag.
            var read = true;
            world.Service<IAdminService>((member, args) =>
            {
                if (member != "GetSchemas")
                    return null;
                args[0] = read;
                return new[] { new PrometheusSchema { schema_name = "public" } };
            });
            var presenter = world.Controller.Items.AddNew<UsersViewPresenter>();

            Assert.Equal(new[] { "public" }, presenter.GetShemas().Select(schema => schema.schema_name));
            // With the flag false, the schemas the service returns are dropped and the list is
            // empty.
            read = false;
            Assert.Empty(presenter.GetShemas());
        }
    }
}
