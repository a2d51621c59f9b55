/*
 * Checks the reference screens' presenters against recording services provided by ReportWorld. The
 * constructor registers the services that every presenter needs. Each test then adds the one
 * service it exercises, creates the presenter through _world.Presenter, and reads _world.Calls,
 * the text of each recorded call in order. Keep lets a test also look at the exact objects a
 * member was last given. The tests cover input refused before any service call, periods widened to
 * whole months, and the hand-off of an account from the person card back to the account editor
 * through event topics.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.CompanyObjectLinkView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Tests.BillingCenterModuleReport;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReferences
{
    /// <summary>
    /// The reference screens' presenters: the input they refuse, the periods they make whole
    /// months of, and what they send to their services.
    /// </summary>
    public class ReferencesPresenterTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the recorded calls and _sent never carry
        /// over between tests.
        /// </summary>
        private readonly ReportWorld _world = new ReportWorld();

        /// <summary>
        /// The objects the last call of each recorded member was given.
        /// </summary>
        private readonly Dictionary<string, object[]> _sent = new Dictionary<string, object[]>();

        public ReferencesPresenterTests()
        {
            _world.Service<IUiDataSourceService>();
            _world.Service<ISettingService>();
            _world.Service<IAccountService>();
        }

        /// <summary>
        /// Wraps ReportWorld.On so that the handler first stores the call's arguments under the
        /// member name, replacing any earlier call, and then returns the fixed answer.
        /// </summary>
        private Tuple<string, Func<object[], object>> Keep(string member, object answer)
        {
            return ReportWorld.On(member, args =>
            {
                _sent[member] = args;
                return answer;
            });
        }

        [Fact]
        public void ADebitTypeIsSavedWithItsNameAndDeletedOnlyWithoutAccounts()
        {
            _world.Service<IDebitTypeService>(Keep("SaveDebitType", null), Keep("DeleteDebitType", ""));
            var presenter = _world.Presenter<DebitTypeViewPresenter, IDebitTypeView>();
            var debitType = new DebitType { Name = "Реструктуризация", Code = 7 };

            // A name of only spaces is refused with a message. A named type returns empty text,
            // which means success, and the service receives that very object.
            Assert.Equal("Не заполнено наименование типа задолженности", presenter.SaveDebitType(new DebitType { Name = "  " }));
            Assert.Equal("", presenter.SaveDebitType(debitType));
            Assert.Same(debitType, _sent["SaveDebitType"][0]);

            // The delete stub answers an empty string, so the delete succeeds. Each recorded call
            // shows the debit type by its name.
            Assert.Equal("", presenter.DeleteDebitType(debitType));
            Assert.Equal(new[] { "SaveDebitType(Реструктуризация)", "DeleteDebitType(Реструктуризация)" }, _world.Calls);
        }

        [Fact]
        public void ANewArchivalServiceIsAddedForWholeMonthsAndAnOpenEndStays()
        {
            _world.Service<IServiceService>(Keep("SaveArchivalService", ""), Keep("UpdateArchivalService", ""));
            var presenter = _world.Presenter<ArchivalServicesViewPresenter, IArchivalServicesView>();
            // Both services start in mid-February. The bounded one ends on 3 May and the open one
            // ends at Base.DatePeriodMax.
            var bounded = NewArchivalService(new DateTime(2024, 2, 14), new DateTime(2024, 5, 3));
            var open = NewArchivalService(new DateTime(2024, 2, 14), Base.DatePeriodMax);

            Assert.Equal("", presenter.SaveArchivalService(bounded));
            Assert.Equal("", presenter.SaveArchivalService(open));

            // Neither service has an Id, so both go to SaveArchivalService; the names are compared
            // up to the opening parenthesis so the arguments are ignored. The bounded period
            // widens to 1 February through 31 May, while DatePeriodMax is kept as it is.
            Assert.Equal(new[] { "SaveArchivalService", "SaveArchivalService" }, _world.Calls.ConvertAll(call => call.Substring(0, call.IndexOf('('))));
            Assert.Equal(new DateTime(2024, 2, 1), bounded.PeriodStartDate);
            Assert.Equal(new DateTime(2024, 5, 31), bounded.PeriodEndDate);
            Assert.Equal(Base.DatePeriodMax, open.PeriodEndDate);
        }

        [Fact]
        public void ASavedArchivalServiceIsUpdatedAndBadInputIsRefused()
        {
            _world.Service<IServiceService>(Keep("SaveArchivalService", ""), Keep("UpdateArchivalService", ""));
            var presenter = _world.Presenter<ArchivalServicesViewPresenter, IArchivalServicesView>();
            var saved = NewArchivalService(new DateTime(2023, 1, 1), new DateTime(2023, 12, 20));
            // Id 15 sends this service to UpdateArchivalService instead of SaveArchivalService,
            // and its 20 December end is not checked here.
            saved.Id = 15;

            // Refused in turn: a missing address, a Service without an id, and a start after the
            // end. The single recorded call shows that none of them reached the service.
            Assert.Equal("Не выбран адрес", presenter.SaveArchivalService(new ArchivalService { Service = new Service(3), HeatRegion = new HeatRegion(1) }));
            Assert.Equal("Не выбрана услуга", presenter.SaveArchivalService(NewArchivalService(new DateTime(2024, 1, 1), Base.DatePeriodMax, new Service())));
            Assert.Equal("Начало периода позже его окончания", presenter.SaveArchivalService(NewArchivalService(new DateTime(2024, 6, 1), new DateTime(2024, 5, 31))));
            Assert.Equal("", presenter.SaveArchivalService(saved));

            Assert.Single(_world.Calls);
            Assert.Same(saved, _sent["UpdateArchivalService"][0]);
        }

        [Fact]
        public void TemperaturesAreAskedForWholeMonthsByTheTypeAbbreviation()
        {
            _world.Service<IHouseRegionTempValuesService>(Keep("GetTempValues", new List<TempValues>()));
            var presenter = _world.Presenter<HouseRegionTempValuesViewPresenter, IHouseRegionTempValuesView>();

            // 20 January to 10 February widens to 1 January to 29 February, the end of February in
            // the leap year 2024. The type is sent by its Abbr, not its Name.
            presenter.GetTempValues("Лесная, 5", new DateTime(2024, 1, 20), new DateTime(2024, 2, 10), new TempValuesRefValues { Abbr = "$t_fd$", Name = "Температура" });

            Assert.Equal(new[] { "GetTempValues(Лесная, 5, 2024-01-01, 2024-02-29, $t_fd$)" }, _world.Calls);
        }

        [Fact]
        public void ATemperatureIsSavedWithItsNewValueAndANewOneForWholeMonths()
        {
            var answer = new List<TempValues> { new TempValues() };
            _world.Service<IHouseRegionTempValuesService>(Keep("SaveValue", answer));
            var presenter = _world.Presenter<HouseRegionTempValuesViewPresenter, IHouseRegionTempValuesView>();
            // added keeps IsNew at its default, while changed sets it to false. Only added has its
            // 5–9 March period widened to 1–31 March.
            var added = new TempValues { Address = "Лесная, 5", Abbr = "$t_fd$", PeriodStartDate = new DateTime(2024, 3, 5), PeriodEndDate = new DateTime(2024, 3, 9) };
            var changed = new TempValues { Address = "Лесная, 5", Abbr = "$t_fd$", PeriodStartDate = new DateTime(2024, 3, 5), PeriodEndDate = new DateTime(2024, 3, 9), IsNew = false, Value = -3m };

            // Both calls set NewValue from the argument. changed keeps its old Value of -3 next to
            // the new -4, and it is the last object passed to the service.
            Assert.Equal("", presenter.SaveValue(added, -12.5m));
            Assert.Equal("", presenter.SaveValue(changed, -4m));

            Assert.Equal(new DateTime(2024, 3, 1), added.PeriodStartDate);
            Assert.Equal(new DateTime(2024, 3, 31), added.PeriodEndDate);
            Assert.Equal(-12.5m, added.NewValue);
            Assert.Equal(new DateTime(2024, 3, 5), changed.PeriodStartDate);
            Assert.Equal(-4m, changed.NewValue);
            Assert.Same(changed, _sent["SaveValue"][0]);
        }

        [Fact]
        public void ATemperatureWithoutAddressOrTypeIsRefusedAndAnEmptyAnswerIsAFailure()
        {
            _world.Service<IHouseRegionTempValuesService>(Keep("SaveValue", new List<TempValues>()));
            var presenter = _world.Presenter<HouseRegionTempValuesViewPresenter, IHouseRegionTempValuesView>();

            // A missing address is reported before a missing type, and neither case reaches the
            // service.
            Assert.Equal("Не выбран адрес", presenter.SaveValue(new TempValues { Abbr = "$t_fd$" }, 1m));
            Assert.Equal("Не выбран тип показания", presenter.SaveValue(new TempValues { Address = "Лесная, 5" }, 1m));
            Assert.Empty(_world.Calls);

            // With both fields set the service is called, but its empty answer list counts as a
            // failure and the not-saved message is returned.
            Assert.Equal("Показание не сохранено",
                presenter.SaveValue(new TempValues { Address = "Лесная, 5", Abbr = "$t_fd$", PeriodStartDate = DateTime.Today, PeriodEndDate = DateTime.Today }, 1m));
        }

        [Fact]
        public void AnAddressIsLinkedToItsGroupByTheGroupsFullName()
        {
            _world.Service<ICompanyObjectService>(Keep("SaveCompanyObjectAddressLink", ""));
            var presenter = _world.Presenter<CompanyObjectLinkViewPresenter, ICompanyObjectLinkView>();
            // The second constructor argument is the group's full comma-separated name. On save it
            // is copied into the link's CompanyObjectId, not the first argument 7.
            var group = new CompanyObject("7", "Группы адресов для отчетов, Центр, Школы");
            var link = new CompanyObjectAddressLink(-1) { Address = "Лесная, 5", PeriodStartDate = new DateTime(2024, 1, 1) };

            // Refused in turn: a null group, a link without an address, and a start after the end.
            // Only the valid link reaches the service.
            Assert.Equal("Не выбрана группа адресов", presenter.SaveAddressLink(null, link));
            Assert.Equal("Не выбран адрес", presenter.SaveAddressLink(group, new CompanyObjectAddressLink(-1)));
            Assert.Equal("Начало периода позже его окончания",
                presenter.SaveAddressLink(group, new CompanyObjectAddressLink(-1) { Address = "Лесная, 5", PeriodStartDate = new DateTime(2024, 2, 1), PeriodEndDate = new DateTime(2024, 1, 31) }));
            Assert.Equal("", presenter.SaveAddressLink(group, link));

            Assert.Equal(new[] { "SaveCompanyObjectAddressLink(Лесная, 5)" }, _world.Calls);
            Assert.Equal("Группы адресов для отчетов, Центр, Школы", link.CompanyObjectId);
        }

        [Fact]
        public void TheCalendarSendsTheDayTypeAsItsNumberAndAnEmptyCalendarIsNotFound()
        {
            // Both recorders are added directly to the module's services. The penalty stub sets
            // any day type successfully and returns an empty calendar.
            _world.Module.Services.Add<IDataAccessService>(_world.Recorder<IDataAccessService>());
            _world.Module.Services.Add<IPenaltyService>(_world.Recorder<IPenaltyService>(
                ReportWorld.On("CalendarDayTypeSet", args => true),
                ReportWorld.On("ProductionCalendarGet", args => new List<ProductionCalendar>())));
            var presenter = _world.Presenter<ProductionCalendarViewPresenter, IProductionCalendarView>();
            presenter.OnViewReady();

            List<ProductionCalendar> calendar;
            // The day type is recorded as its number, 1 for dtHoliday, next to the date.
            Assert.True(presenter.CalendarDayTypeSet(new DateTime(2024, 5, 9), CalendarDayType.dtHoliday));
            // An empty calendar makes the getter return false, yet the out value is still the
            // empty list rather than null.
            Assert.False(presenter.ProductionCalendarGet(out calendar));

            Assert.Empty(calendar);
            Assert.Equal(new[] { "CalendarDayTypeSet(2024-05-09, 1)", "ProductionCalendarGet()" }, _world.Calls);
        }

        [Fact]
        public void RefinancingRatesWithoutThePenaltyServiceAreNotFoundNorDropped()
        {
            // No penalty service is registered and the only recorded call is the view's
            // ShowPaymentWays. So the getter returns null with ok false, and the drop returns
            // false, without calling any service.
            var presenter = _world.Presenter<RefinancingRatesViewPresenter, IRefinancingRatesView>(ReportWorld.On("ShowPaymentWays", args => null));
            presenter.OnViewReady();

            bool ok;
            Assert.Null(presenter.RefinancingRatesGet(out ok));
            Assert.False(ok);
            Assert.False(presenter.RefinancingRateDrop(4));
            Assert.Equal(new[] { "ShowPaymentWays()" }, _world.Calls);
        }

        [Fact]
        public void ThePersonCardTakesTheAccountItIsOpenedWithAndHandsItBackToTheOpeningScreen()
        {
            _world.Service<IRegisterService>();
            _world.Service<IPhysicalPersonService>();
            _world.Service<IDocumentService>();
            _world.Service<ISuitService>();
            var presenter = _world.Presenter<PhysicalPersonViewPresenter, IPhysicalPersonView>(
                ReportWorld.On("SetParentViewName", args => null),
                ReportWorld.On("SetAccountFullNumber", args => null),
                ReportWorld.On("GetParentViewName", args => "AccountEditorOpen"));
            // The subscriber is added to the root work item so that it receives the global
            // AccountEditorOpen publication.
            var back = _world.Root.Items.AddNew<AccountEditorOpenSubscriber>();
            var account = new AccountFullNumber(42, 1);

            // Both publications pass the opening screen's name to the view, but only the one that
            // carries an account sets it. A null account leaves the view's account untouched.
            _world.Root.EventTopics["PhysicalPersonViewSetAccount"].Fire(this, new EventArgs<AccountFullNumber>(account, "AccountEditorOpen"), null, PublicationScope.Global);
            _world.Root.EventTopics["PhysicalPersonViewSetAccount"].Fire(this, new EventArgs<AccountFullNumber>(null, "AccountEditorOpen"), null, PublicationScope.Global);
            // GoToBackView reads the parent name from the view (twice, as the recorded calls show)
            // and delivers the account to the subscriber of that topic.
            presenter.GoToBackView(account);

            Assert.Equal(new[]
            {
                "SetParentViewName(AccountEditorOpen)", "SetAccountFullNumber(" + account + ")", "SetParentViewName(AccountEditorOpen)",
                "GetParentViewName()", "GetParentViewName()"
            }, _world.Calls);
            Assert.Same(account, back.Received.Data);
        }

        /// <summary>
        /// The account editor's side of the way back from the person card.
        /// </summary>
        public class AccountEditorOpenSubscriber
        {
            /// <summary>
            /// Stays null until AccountEditorOpen is received.
            /// </summary>
            public EventArgs<AccountFullNumber> Received { get; private set; }

            /// <summary>
            /// ThreadOption.Publisher runs the handler on the publishing thread, so Received is set
            /// before GoToBackView returns.
            /// </summary>
            [EventSubscription("AccountEditorOpen", ThreadOption.Publisher)]
            public void OnAccountEditorOpen(object sender, EventArgs<AccountFullNumber> args)
            {
                Received = args;
            }
        }

        /// <summary>
        /// Builds an archival service that passes every check, with a fixed address and heat
        /// region; a given service replaces the default Service(3).
        /// </summary>
        private static ArchivalService NewArchivalService(DateTime start, DateTime end, Service service = null)
        {
            return new ArchivalService
            {
                Address = "Лесная, 5",
                Service = service ?? new Service(3),
                HeatRegion = new HeatRegion(1),
                PeriodStartDate = start,
                PeriodEndDate = end
            };
        }
    }
}
