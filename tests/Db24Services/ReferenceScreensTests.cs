using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RateView;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db24Services
{
    /// <summary>
    /// Справочники › Тарифы, Нормативы, Нормативы-электричество, Настройки отчетов, Архивные услуги and Отопительные
    /// сезоны on the sample data (database/921_sample_services.sql): what each shows, and what it adds, changes and
    /// deletes through its presenter's services. Each test deletes the rows it added.
    /// </summary>
    public class ReferenceScreensTests
    {
        private const string Region = "Компания-пример,Приморский край";
        private const string Lenina5 = Region + ",г. Энск,ул. Ленина,д. 5";
        private const string Mira17 = Region + ",г. Энск,ул. Мира,д. 17";

        [Fact]
        public void TheRatesOfAnAddressAndThoseAboveItAreListedAndARateIsAddedClosedAndDeleted()
        {
            ServiceScreens.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "RateView");
                ServiceScreens.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                var upkeep = ServiceScreens.Rows<Rate>(ServiceScreens.Find<ListView>(screen, "listViewRate")).Where(rate => rate.Service.Id == 70).ToList();
                Assert.Equal(new[] { Region, Mira17 }, upkeep.Select(rate => rate.Address));
                Assert.Equal(new[] { 28.50m, 32.00m }, upkeep.Select(rate => rate.Quantity));

                var rates = ServiceScreens.PresenterOf<RateViewPresenter>(screen).GetRateService;
                var rate = NewRate(new DateTime(2025, 1, 1), 30.10m);
                var next = NewRate(new DateTime(2025, 6, 1), 31.00m);
                Assert.Equal("", rates.SaveRate(rate));
                rate.Id = (long)world.Scalar("SELECT rateid FROM public.rates WHERE addressobjectid = @p0", Lenina5);
                Assert.Equal("Период пересекается с тарифом 30.10 (01.01.2025 - 01.12.9998) по этому адресу", rates.SaveRate(next));
                rate.PeriodEndDate = new DateTime(2025, 5, 31);
                Assert.Equal("", rates.SaveRate(rate));
                Assert.Equal("", rates.SaveRate(next));
                Assert.Equal(31.00m, rates.GetRateQuantity(Lenina5 + ",кв. 12", 70, new DateTime(2025, 6, 1)));

                next.Id = (long)world.Scalar("SELECT rateid FROM public.rates WHERE addressobjectid = @p0 AND quantity = 31", Lenina5);
                Assert.Equal("", rates.DeleteRate(next));
                Assert.Equal("", rates.DeleteRate(rate));
                Assert.Equal("По тарифу уже есть начисления, его можно только закрыть", rates.DeleteRate(upkeep[0]));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.rates WHERE addressobjectid = @p0", Lenina5));
            });
        }

        private static Rate NewRate(DateTime start, decimal quantity)
        {
            return new Rate
            {
                Service = new Service(70), Address = Lenina5, PeriodStartDate = start, PeriodEndDate = Base.DatePeriodMax,
                Quantity = quantity, QuantityJuridical = quantity, DocumentPeriod = new DocumentPeriod(), Note = "Решение собрания"
            };
        }

        [Fact]
        public void AServicesQuotasAreListedByUtilityAndOneIsAddedFromTheScreensFieldsOnceItsTypeIsChosen()
        {
            ServiceScreens.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "AddQuotaView");
                var services = ServiceScreens.Find<ComboBox>(screen, "cbService");
                services.SelectedItem = services.Items.OfType<Service>().Single(service => service.Id == 3);
                ServiceScreens.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                var list = ServiceScreens.Find<ListView>(screen, "lvQuota");
                Assert.Equal(new[] { "2: 3.50 " + Region, "2: 3.80 " + Mira17, "1: 4.50 " + Region, "1: 4.90 " + Region },
                    ServiceScreens.Rows<Quota>(list).Select(quota => string.Format(CultureInfo.InvariantCulture, "{0}: {1} {2}", quota.Utility.Id, quota.Quantity, quota.Address)));

                ServiceScreens.Select(list, row => row.Text == Base.HeaderForAddNew && ((Utility)row.Group.Tag).Id == 1);
                ServiceScreens.Find<NumericEdit>(screen, "nudQuotaValue").Value = 5.1m;
                ServiceScreens.Click(screen, "btnSaveQuota");
                Assert.Equal(new[] { "Операция прервана" }, world.Dialogs.Closed);
                var types = ServiceScreens.Find<ComboBox>(screen, "cbQuotaType");
                types.SelectedItem = types.Items.OfType<QuotaType>().Single(type => type.Id == 1);
                ServiceScreens.Click(screen, "btnSaveQuota");
                var added = ServiceScreens.Rows<Quota>(list).Single(quota => quota.Quantity == 5.1m);
                Assert.Equal(new object[] { Mira17, 1L, 1L, new DateTime(2024, 6, 1) }, new object[] { added.Address, added.Utility.Id, added.QuotaType.Id, added.StartDate });

                var quotas = ServiceScreens.PresenterOf<AddQuotaViewPresenter>(screen).GetQuotaService;
                Assert.Equal("По нормативу уже есть начисления, его можно только закрыть", quotas.DeleteQuota(ServiceScreens.Rows<Quota>(list)[0]));
                Assert.Equal("", quotas.DeleteQuota(added));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.quotas WHERE quantity = 5.1"));
            });
        }

        [Fact]
        public void ElectricityQuotasAreListedByUtilityAndOneForOtherRoomsIsAddedWhileOverlappingCountsAreRefused()
        {
            ServiceScreens.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "AddQuotaElectricView");
                var list = ServiceScreens.Find<ListView>(screen, "lvQuota");
                Assert.Equal(new[] { "4: 1-1 1-1 134", "3: 1-1 1-1 168", "3: 1-1 2-2 104", "3: 2-2 1-1 211" }, ServiceScreens.Rows<QuotaElectric>(list)
                    .Select(quota => string.Format("{0}: {1}-{2} {3}-{4} {5}", quota.Utility.Id, quota.FlatCountMin, quota.FlatCountMax, quota.RegCountMin, quota.RegCountMax, quota.Quantity)));

                ServiceScreens.Select(list, row => row.Text == Base.HeaderForAddNew && ((Utility)row.Group.Tag).Id == 3);
                ServiceScreens.Find<NumericEdit>(screen, "numFlatMin").Value = 1;
                ServiceScreens.Find<NumericEdit>(screen, "numFlatMax").Value = 2;
                ServiceScreens.Find<NumericEdit>(screen, "numRegMin").Value = 1;
                ServiceScreens.Find<NumericEdit>(screen, "numRegMax").Value = 1;
                ServiceScreens.Find<NumericEdit>(screen, "numQuotaValue").Value = 240;
                ServiceScreens.Click(screen, "btnSaveQuota");
                Assert.Equal(new[] { "Сохранение прервано" }, world.Dialogs.Closed);
                ServiceScreens.Find<NumericEdit>(screen, "numFlatMin").Value = 3;
                ServiceScreens.Find<NumericEdit>(screen, "numFlatMax").Value = 3;
                ServiceScreens.Click(screen, "btnSaveQuota");
                var added = ServiceScreens.Rows<QuotaElectric>(list).Single(quota => quota.Quantity == 240);
                Assert.Equal(new object[] { Region, 1L, 3L, 3L }, new object[] { added.Address, added.ServiceGroupId, added.FlatCountMin, added.FlatCountMax });

                ServiceScreens.PresenterOf<AddQuotaElectricViewPresenter>(screen).GetQuotaService.DeleteQuotaElectric(added);
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.quotas_electric WHERE quantity = 240"));
            });
        }

        [Fact]
        public void AnAddressIsLeftOutOfItsHeatRegionsBillSettingsOnceAndLinkedBack()
        {
            ServiceScreens.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "BillSettingsView");
                ServiceScreens.Find<TabControl>(screen, "tabControl1").SelectedTab = ServiceScreens.Find<TabPage>(screen, "tabPageExclusionAddressSource");
                Application.DoEvents();
                var list = ServiceScreens.Find<ListView>(screen, "lvAddressObject");
                Assert.Equal(new[] { Mira17 }, list.Items.Cast<ListViewItem>().Select(row => row.Text));

                ServiceScreens.Select(list, row => true);
                var panel = ServiceScreens.Find<AddressPanel>(screen, "addressPanel");
                panel.SelectedText = Lenina5;
                ServiceScreens.Click(screen, "btnAddressLinkAdd");
                Assert.Equal(new[] { Lenina5, Mira17 }, list.Items.Cast<ListViewItem>().Select(row => row.Text));
                panel.SelectedText = Lenina5;
                ServiceScreens.Click(screen, "btnAddressLinkAdd");
                Assert.Equal("Внимание", world.Dialogs.Closed.Last());

                var groups = ServiceScreens.PresenterOf<BillSettingsViewPresenter>(screen).GetServiceGroupService;
                Assert.Equal("", groups.DeleteExclusionAddressSourceLink(Convert.ToInt64(list.Items[0].Tag)));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM settings.exclusion_address_source_links WHERE addressobjectid = @p0", Lenina5));
            });
        }

        [Fact]
        public void AnArchivalServiceIsSavedForWholeMonthsInTheServiceGroupThatChargedItThen()
        {
            ServiceScreens.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "ArchivalServicesView");
                var panel = ServiceScreens.Find<AddressPanel>(screen, "addressPanel");
                panel.SelectedText = Mira17;
                var services = ServiceScreens.Find<ComboBox>(screen, "cbService");
                services.SelectedItem = services.Items.OfType<Service>().Single(service => service.Id == 80);
                var list = ServiceScreens.Find<ListView>(screen, "lvArchivalServices");
                Assert.Equal(new[] { new DateTime(2017, 1, 1) }, ServiceScreens.Rows<ArchivalService>(list).Select(service => service.PeriodStartDate));

                panel.SelectedText = Lenina5;
                ServiceScreens.Find<DateTimePicker>(screen, "dtpStart").Value = new DateTime(2018, 3, 10);
                ServiceScreens.Find<DateTimePicker>(screen, "dtpEnd").Checked = true;
                ServiceScreens.Find<DateTimePicker>(screen, "dtpEnd").Value = new DateTime(2019, 5, 3);
                ServiceScreens.Click(screen, "btnSave");
                var added = ServiceScreens.Rows<ArchivalService>(list).Single();
                Assert.Equal(new object[] { new DateTime(2018, 3, 1), new DateTime(2019, 5, 31), 1L }, new object[] { added.PeriodStartDate, added.PeriodEndDate, added.ServiceGroupId });
                // A new one from this month: the group has not charged the service since 2019.
                ServiceScreens.Click(screen, "btnSave");
                Assert.Equal(new[] { "Сохранение завершено", "Сохранение прервано" }, world.Dialogs.Closed);

                Assert.Equal("", ServiceScreens.PresenterOf<ArchivalServicesViewPresenter>(screen).GetServiceService.DeleteArchivalService(added.Id));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.archival_services WHERE addressobjectid = @p0", Lenina5));
            });
        }

        [Fact]
        public void AHeatingSeasonIsAddedForAHouseAndClosedWithTheOnesBelowItsAddress()
        {
            ServiceScreens.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "HeatingSeasonView");
                var list = ServiceScreens.Find<ListView>(screen, "lvPeriods");
                var boiler = (string)world.Scalar("SELECT companyobjectid FROM public.company_objects WHERE level_last = 'Котельная №1'");
                Assert.Equal(new[] { boiler, Region, Region }.OrderBy(address => address), ServiceScreens.Rows<HeatingSeason>(list).Select(season => season.Address).OrderBy(address => address));

                ServiceScreens.Click(screen, "btnNew");
                ServiceScreens.Find<AddressPanel>(screen, "addressPanelAdd").SelectedText = Mira17;
                ServiceScreens.Find<DateTimePicker>(screen, "dtPeriodStartDate").Value = new DateTime(2025, 10, 1);
                ServiceScreens.Click(screen, "btnSave");
                Assert.Contains(ServiceScreens.Rows<HeatingSeason>(list), season => season.Address == Mira17 && season.PeriodEndDate == Base.DatePeriodMax);

                var quotas = ServiceScreens.PresenterOf<HeatingSeasonViewPresenter>(screen).GetQuotaService;
                var close = new FiltersGroup { Address = Mira17, Date = new DateTime(2026, 5, 15), Comment = "Конец сезона" };
                Assert.Equal("", quotas.CloseHeatingSeason(close));
                Assert.StartsWith("Нет отопительных сезонов, открытых на 15.05.2026", quotas.CloseHeatingSeason(close));
                var closed = quotas.GetHeatingSeasons(new FiltersGroup { Address = Mira17 }).Single(season => season.Address == Mira17);
                Assert.Equal(new object[] { new DateTime(2026, 5, 15), "Конец сезона" }, new object[] { closed.PeriodEndDate, closed.Note });
                Assert.Equal("", quotas.DeleteHeatingSeason(closed));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.heating_seasons WHERE addressobjectid = @p0", Mira17));
            });
        }
    }
}
