/*
 * Drives the billing module's reference screens through ScreenWorld. Each test opens a view by its
 * controller and view name, sets controls found by their names, clicks buttons, and reads the list
 * rows back as entities through ScreenRows. Some checks call the presenter's service directly, so
 * that a refusal comes back as a return value rather than a dialog. Dialogs are recorded and
 * answered through world.Dialogs, so a test sets Answer to Yes before any delete that asks for
 * confirmation. Every test removes what it added and confirms this by reading a count of zero with
 * world.Scalar.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.RateView;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Services
{
    /// <summary>
    /// Справочники › Тарифы, Нормативы, Нормативы-электричество, Настройки отчетов, Архивные услуги and Отопительные
    /// сезоны on the sample data (database/921_sample_services.sql): what each shows, and what it adds, changes and
    /// deletes through its presenter's services. Each test deletes the rows it added.
    /// </summary>
    public class ReferenceScreensTests
    {
        /// <summary>
        /// Addresses are comma-joined paths from the top of the address tree downwards, so Lenina5
        /// and Mira17 are houses under Region, and appending a flat gives an address below a house.
        /// </summary>
        private const string Region = "Компания-пример,Приморский край";
        private const string Lenina5 = Region + ",г. Энск,ул. Ленина,д. 5";
        private const string Mira17 = Region + ",г. Энск,ул. Мира,д. 17";

        [Fact]
        public void TheRatesOfAnAddressAndThoseAboveItAreListedAndARateIsAddedClosedAndDeleted()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "RateView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                // Only service 70's rates are kept. They come in order from the region down to the
                // house: the region's 28.50 first, then Mira17's own 32.00.
                var upkeep = ScreenRows.Rows<Rate>(ScreenWorld.Find<ListView>(screen, "listViewRate")).Where(rate => rate.Service.Id == 70).ToList();
                Assert.Equal(new[] { Region, Mira17 }, upkeep.Select(rate => rate.Address));
                Assert.Equal(new[] { 28.50m, 32.00m }, upkeep.Select(rate => rate.Quantity));

                // The service is called directly from here on. SaveRate returns an empty string
                // when it accepts a rate and the refusal text when it does not.
                var rates = ScreenRows.PresenterOf<RateViewPresenter>(screen).GetRateService;
                var rate = NewRate(new DateTime(2025, 1, 1), 30.10m);
                var next = NewRate(new DateTime(2025, 6, 1), 31.00m);
                Assert.Equal("", rates.SaveRate(rate));
                // The saved row's id is read back from the database and put on rate, so the later
                // save of rate with a closed end is made on that stored row.
                rate.Id = (long)world.Scalar("SELECT rateid FROM public.rates WHERE addressobjectid = @p0", Lenina5);
                // next starts in June while rate still runs to the far end, so the two periods
                // overlap. The save is refused with a text naming the clashing rate's quantity and
                // period.
                Assert.Equal("Период пересекается с тарифом 30.10 (01.01.2025 - 01.12.9998) по этому адресу", rates.SaveRate(next));
                // Closing rate on the last day of May leaves June free, so both saves that follow
                // are accepted.
                rate.PeriodEndDate = new DateTime(2025, 5, 31);
                Assert.Equal("", rates.SaveRate(rate));
                Assert.Equal("", rates.SaveRate(next));
                // A flat under Lenina5, on the first day of next's period, gets the house's 31.00,
                // not the closed 30.10 and not the region's 28.50.
                Assert.Equal(31.00m, rates.GetRateQuantity(Lenina5 + ",кв. 12", 70, new DateTime(2025, 6, 1)));

                // upkeep[0] is the region's rate, which already has charges, so the service
                // refuses to delete it and allows only closing it.
                Assert.Equal("По тарифу уже есть начисления, его можно только закрыть", rates.DeleteRate(upkeep[0]));
                // With the date filter off, the list is not narrowed to one date, so both Lenina5
                // rates, with their different periods, can be selected.
                ScreenWorld.Find<CheckBox>(screen, "checkBoxDateFilter").Checked = false;
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Lenina5;
                var list = ScreenWorld.Find<ListView>(screen, "listViewRate");
                // Each click on btnDelete asks for confirmation, and the Yes answer lets the
                // delete go through.
                world.Dialogs.Answer = DialogResult.Yes;
                foreach (var quantity in new[] { 30.10m, 31.00m })
                {
                    // Rows are matched through the Rate in their Tag, because both rates share
                    // service and address and differ only in quantity.
                    ScreenRows.Select(list, row => row.Tag is Rate && ((Rate)row.Tag).Quantity == quantity);
                    ScreenWorld.Click(screen, "btnDelete");
                }
                // A zero count shows that both clicks deleted their rows in the database and not
                // only in the list.
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.rates WHERE addressobjectid = @p0", Lenina5));
            });
        }

        [Fact]
        public void ANewRateOfTheRowsServiceIsStartedAfterCancel()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "RateView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                var list = ScreenWorld.Find<ListView>(screen, "listViewRate");
                // The add-new header row is selected and then cancelled, so the double click that
                // follows starts from a cancelled edit.
                ScreenRows.Select(list, row => row.Text == Base.HeaderForAddNew);
                ScreenWorld.Click(screen, "btnCancel");
                // The double-click handler and the _rate field are private, so they are reached by
                // reflection with instance and non-public binding flags.
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                screen.GetType().GetMethod("listViewRate_DoubleClick", flags).Invoke(screen, new object[] { screen, EventArgs.Empty });
                // An enabled quantity field shows that the double click started a new rate.
                Assert.True(ScreenWorld.Find<NumericEdit>(screen, "numRateQuantity").Enabled);
                // The rate held in _rate must carry the service of the row still selected in the
                // list.
                Assert.Equal(((Rate)list.SelectedItems[0].Tag).Service.Id, ((Rate)screen.GetType().GetField("_rate", flags).GetValue(screen)).Service.Id);
            });
        }

        /// <summary>
        /// Builds a service 70 rate at Lenina5 that runs to Base.DatePeriodMax, with the same
        /// figure for Quantity and QuantityJuridical, a fixed document period and a fixed note.
        /// Callers vary only the start date and the quantity.
        /// </summary>
        private static Rate NewRate(DateTime start, decimal quantity)
        {
            return new Rate
            {
                Service = new Service(70), Address = Lenina5, PeriodStartDate = start, PeriodEndDate = Base.DatePeriodMax,
                Quantity = quantity, QuantityJuridical = quantity, DocumentPeriod = new DocumentPeriod(3), Note = "Решение собрания"
            };
        }

        [Fact]
        public void AServicesQuotasAreListedByUtilityAndOneIsAddedFromTheScreensFieldsOnceItsTypeIsChosen()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "AddQuotaView");
                var services = ScreenWorld.Find<ComboBox>(screen, "cbService");
                // The service is chosen before the address, and the list then shows that service's
                // quotas at Mira17 and at the addresses above it.
                services.SelectedItem = services.Items.OfType<Service>().Single(service => service.Id == 3);
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                var list = ScreenWorld.Find<ListView>(screen, "lvQuota");
                // Each row is written as "utility: quantity address" with the invariant culture,
                // so decimals print with a dot on any machine. Rows are grouped by utility,
                // utility 2 first. Utility 1 has two region quotas, 4.50 and 4.90, for different
                // periods.
                Assert.Equal(new[] { "2: 3.50 " + Region, "2: 3.80 " + Mira17, "1: 4.50 " + Region, "1: 4.90 " + Region },
                    ScreenRows.Rows<Quota>(list).Select(quota => string.Format(CultureInfo.InvariantCulture, "{0}: {1} {2}", quota.Utility.Id, quota.Quantity, quota.Address)));

                // The add-new row is picked inside the group whose Utility tag has id 1, and the
                // new quota takes its utility from that group.
                ScreenRows.Select(list, row => row.Text == Base.HeaderForAddNew && ((Utility)row.Group.Tag).Id == 1);
                ScreenWorld.Find<NumericEdit>(screen, "nudQuotaValue").Value = 5.1m;
                // The first save has no quota type chosen and is refused. Texts.Single also proves
                // this is the only dialog text so far.
                ScreenWorld.Click(screen, "btnSaveQuota");
                Assert.Contains("Нужно выбрать значение в поле 'Тип норматива'", world.Dialogs.Texts.Single());
                var types = ScreenWorld.Find<ComboBox>(screen, "cbQuotaType");
                types.SelectedItem = types.Items.OfType<QuotaType>().Single(type => type.Id == 1);
                ScreenWorld.Click(screen, "btnSaveQuota");
                // The new quota is found by its unique quantity, 5.1. It carries Mira17 from the
                // panel, utility 1 from the group and type 1 from the combo box.
                var added = ScreenRows.Rows<Quota>(list).Single(quota => quota.Quantity == 5.1m);
                Assert.Equal(new object[] { Mira17, 1L, 1L, new DateTime(2024, 6, 1) }, new object[] { added.Address, added.Utility.Id, added.QuotaType.Id, added.StartDate });

                var quotas = ScreenRows.PresenterOf<AddQuotaViewPresenter>(screen).GetQuotaService;
                // Row 0 is utility 2's region quota of 3.50, which already has charges, so
                // deleting it is refused.
                Assert.Equal("По нормативу уже есть начисления, его можно только закрыть", quotas.DeleteQuota(ScreenRows.Rows<Quota>(list)[0]));
                world.Dialogs.Answer = DialogResult.Yes;
                ScreenRows.Select(list, row => row.Tag == added);
                ScreenWorld.Click(screen, "btnDelete");
                // Closed.Last is the dialog shown after the confirmed delete.
                Assert.Equal("Удаление завершено", world.Dialogs.Closed.Last());
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.quotas WHERE quantity = 5.1"));
            });
        }

        [Fact]
        public void ElectricityQuotasAreListedByUtilityAndOneForOtherRoomsIsAddedWhileOverlappingCountsAreRefused()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "AddQuotaElectricView");
                var list = ScreenWorld.Find<ListView>(screen, "lvQuota");
                // Each row is written as "utility: rooms min-max people min-max quantity". Utility
                // 4 comes first, then utility 3 with its three ranges.
                Assert.Equal(new[] { "4: 1-1 1-1 134", "3: 1-1 1-1 168", "3: 1-1 2-2 104", "3: 2-2 1-1 211" }, ScreenRows.Rows<QuotaElectric>(list)
                    .Select(quota => string.Format("{0}: {1}-{2} {3}-{4} {5}", quota.Utility.Id, quota.FlatCountMin, quota.FlatCountMax, quota.RegCountMin, quota.RegCountMax, quota.Quantity)));

                // The new quota goes into utility 3's group, so it is checked against that group's
                // three ranges.
                ScreenRows.Select(list, row => row.Text == Base.HeaderForAddNew && ((Utility)row.Group.Tag).Id == 3);
                ScreenWorld.Find<NumericEdit>(screen, "numFlatMin").Value = 1;
                ScreenWorld.Find<NumericEdit>(screen, "numFlatMax").Value = 2;
                ScreenWorld.Find<NumericEdit>(screen, "numRegMin").Value = 1;
                ScreenWorld.Find<NumericEdit>(screen, "numRegMax").Value = 1;
                ScreenWorld.Find<NumericEdit>(screen, "numQuotaValue").Value = 240;
                ScreenWorld.Click(screen, "btnSaveQuota");
                // Rooms 1 to 2 with people 1 to 1 contain the existing quota of 168 for rooms 1-1
                // and people 1-1, so the save is refused with a text naming that quota.
                Assert.Contains("Норматив пересекается с нормативом 168 (комнат от 1 до 1, проживающих от 1 до 1", world.Dialogs.Texts.Single());
                // Rooms 3 to 3 lie outside utility 3's room ranges of 1-1, 1-1 and 2-2, so the
                // same other fields now save.
                ScreenWorld.Find<NumericEdit>(screen, "numFlatMin").Value = 3;
                ScreenWorld.Find<NumericEdit>(screen, "numFlatMax").Value = 3;
                ScreenWorld.Click(screen, "btnSaveQuota");
                var added = ScreenRows.Rows<QuotaElectric>(list).Single(quota => quota.Quantity == 240);
                // No address is set on this screen, and the stored quota has Region and service
                // group 1.
                Assert.Equal(new object[] { Region, 1L, 3L, 3L }, new object[] { added.Address, added.ServiceGroupId, added.FlatCountMin, added.FlatCountMax });

                world.Dialogs.Answer = DialogResult.Yes;
                ScreenRows.Select(list, row => row.Tag == added);
                ScreenWorld.Click(screen, "btnDelete");
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.quotas_electric WHERE quantity = 240"));
            });
        }

        [Fact]
        public void AServiceGroupsBillSettingsAreListedAndAnAddressIsLeftOutOfThemOnceAndLinkedBack()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "BillSettingsView");
                var categories = ScreenWorld.Find<ComboBox>(screen, "cbSettingCategory");
                // Categories are matched by their displayed text, because the combo box items are
                // only reached as objects here.
                categories.SelectedItem = categories.Items.Cast<object>().Single(category => category.ToString() == "Квитанции");
                ScreenWorld.Find<ComboBox>(screen, "cbServiceGroup").SelectedItem = "Коммунальные услуги";
                Assert.Equal(new[] { "Сообщение в квитанции" }, ScreenWorld.Find<ListView>(screen, "lvSettingNames").Items.Cast<ListViewItem>().Select(row => row.Text));

                // Application.DoEvents runs the window messages queued by the tab change, so the
                // exclusion tab's list is filled before it is read.
                ScreenWorld.Find<TabControl>(screen, "tabControl1").SelectedTab = ScreenWorld.Find<TabPage>(screen, "tabPageExclusionAddressSource");
                Application.DoEvents();
                var list = ScreenWorld.Find<ListView>(screen, "lvAddressObject");
                // Before the test adds anything, only Mira17 is left out.
                Assert.Equal(new[] { Mira17 }, list.Items.Cast<ListViewItem>().Select(row => row.Text));

                // A row is selected before the add, using a predicate that accepts any row.
                ScreenRows.Select(list, row => true);
                var panel = ScreenWorld.Find<AddressPanel>(screen, "addressPanel");
                panel.SelectedText = Lenina5;
                ScreenWorld.Click(screen, "btnAddressLinkAdd");
                // The linked address appears in the list before Mira17.
                Assert.Equal(new[] { Lenina5, Mira17 }, list.Items.Cast<ListViewItem>().Select(row => row.Text));
                // Adding the same address a second time is refused, because the link already
                // exists.
                panel.SelectedText = Lenina5;
                ScreenWorld.Click(screen, "btnAddressLinkAdd");
                Assert.Equal("Адрес уже связан с выбранной УК", world.Dialogs.Texts.Last());

                world.Dialogs.Answer = DialogResult.Yes;
                // Deleting the Lenina5 link, confirmed with Yes, leaves Mira17 alone in the list,
                // and the count checks that the database row is gone too.
                ScreenRows.Select(list, row => row.Text == Lenina5);
                ScreenWorld.Click(screen, "btnAddressLinkDelete");
                Assert.Equal(new[] { Mira17 }, list.Items.Cast<ListViewItem>().Select(row => row.Text));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM settings.exclusion_address_source_links WHERE addressobjectid = @p0", Lenina5));
            });
        }

        [Fact]
        public void AnArchivalServiceIsSavedForWholeMonthsInTheServiceGroupThatChargedItThen()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "ArchivalServicesView");
                var panel = ScreenWorld.Find<AddressPanel>(screen, "addressPanel");
                panel.SelectedText = Mira17;
                var services = ScreenWorld.Find<ComboBox>(screen, "cbService");
                // For service 80 at Mira17, the list holds one archival period.
                services.SelectedItem = services.Items.OfType<Service>().Single(service => service.Id == 80);
                var list = ScreenWorld.Find<ListView>(screen, "lvArchivalServices");
                Assert.Equal(new[] { new DateTime(2017, 1, 1) }, ScreenRows.Rows<ArchivalService>(list).Select(service => service.PeriodStartDate));

                panel.SelectedText = Lenina5;
                // The start is mid-month and the end is early in a month. The saved period is
                // widened to whole months: the 10th becomes the 1st of its month, and the 3rd
                // becomes the last day of its month.
                ScreenWorld.Find<DateTimePicker>(screen, "dtpStart").Value = new DateTime(2018, 3, 10);
                // The end picker is checked before its value is set, so the saved period gets an
                // end.
                ScreenWorld.Find<DateTimePicker>(screen, "dtpEnd").Checked = true;
                ScreenWorld.Find<DateTimePicker>(screen, "dtpEnd").Value = new DateTime(2019, 5, 3);
                ScreenWorld.Click(screen, "btnSave");
                // Single proves the list now holds only the new Lenina5 row.
                var added = ScreenRows.Rows<ArchivalService>(list).Single();
                // The service group comes out as 1, the group that charged service 80 over that
                // period.
                Assert.Equal(new object[] { new DateTime(2018, 3, 1), new DateTime(2019, 5, 31), 1L }, new object[] { added.PeriodStartDate, added.PeriodEndDate, added.ServiceGroupId });
                // A new one from this month: the group has not charged the service since 2019.
                ScreenWorld.Click(screen, "btnSave");
                // Closed.First is the completion dialog of the first save, and Texts.Last is the
                // refusal of the second save.
                Assert.Equal("Сохранение завершено", world.Dialogs.Closed.First());
                Assert.Contains("Услуга не начисляется в группах услуг выбранной УК за этот период", world.Dialogs.Texts.Last());

                world.Dialogs.Answer = DialogResult.Yes;
                ScreenRows.Select(ScreenWorld.Find<ListView>(screen, "lvArchivalServices"), row => row.Tag == added);
                ScreenWorld.Click(screen, "buttonDelete");
                // A zero count shows that the confirmed delete removed the archival row from the
                // database.
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.archival_services WHERE addressobjectid = @p0", Lenina5));
            });
        }

        [Fact]
        public void AHeatingSeasonIsAddedForAHouseAndClosedWithTheOnesBelowItsAddress()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "HeatingSeasonView");
                var list = ScreenWorld.Find<ListView>(screen, "lvPeriods");
                // The boiler house's id is read from the database rather than written into the
                // test.
                var boiler = (string)world.Scalar("SELECT companyobjectid FROM public.company_objects WHERE level_last = 'Котельная №1'");
                // The list holds one season at the boiler house and two at Region. Both sides are
                // sorted, because the list's own order is not part of the check.
                Assert.Equal(new[] { boiler, Region, Region }.OrderBy(address => address), ScreenRows.Rows<HeatingSeason>(list).Select(season => season.Address).OrderBy(address => address));

                // btnNew starts a new season, and its address goes on addressPanelAdd.
                ScreenWorld.Click(screen, "btnNew");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanelAdd").SelectedText = Mira17;
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStartDate").Value = new DateTime(2025, 10, 1);
                ScreenWorld.Click(screen, "btnSave");
                // Saved without an end date, the season stays open to Base.DatePeriodMax.
                Assert.Contains(ScreenRows.Rows<HeatingSeason>(list), season => season.Address == Mira17 && season.PeriodEndDate == Base.DatePeriodMax);

                world.Dialogs.Answer = DialogResult.Yes;
                // The close runs twice with the same address, date and note. The first run closes
                // Mira17's season; the second finds nothing open on that date and says so.
                for (int i = 0; i < 2; i++)
                {
                    ScreenWorld.Find<AddressPanel>(screen, "addressPanelAdd").SelectedText = Mira17;
                    ScreenWorld.Find<DateTimePicker>(screen, "dtCloseDate").Value = new DateTime(2026, 5, 15);
                    ScreenWorld.Find<TextBox>(screen, "tbNote").Text = "Конец сезона";
                    ScreenWorld.Click(screen, "btnClosePeriods");
                }
                Assert.Contains("Нет отопительных сезонов, открытых на 15.05.2026", world.Dialogs.Texts.Last());
                var quotas = ScreenRows.PresenterOf<HeatingSeasonViewPresenter>(screen).GetQuotaService;
                // The closed season is read through the presenter's service, filtered by address,
                // and Single picks the one at Mira17.
                var closed = quotas.GetHeatingSeasons(new FiltersGroup { Address = Mira17 }).Single(season => season.Address == Mira17);
                // The close date and the note from the form are stored on the season.
                Assert.Equal(new object[] { new DateTime(2026, 5, 15), "Конец сезона" }, new object[] { closed.PeriodEndDate, closed.Note });
                // An empty string means the delete went through, and the count confirms that no
                // row is left.
                Assert.Equal("", quotas.DeleteHeatingSeason(closed));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.heating_seasons WHERE addressobjectid = @p0", Mira17));
            });
        }
    }
}
