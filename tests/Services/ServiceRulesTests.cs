/*
 * Runs two screens through ScreenWorld, then calls the billing services and database functions
 * directly. Each service is built by Service<T> in a fresh work item, and each query goes through
 * Scalar. The screen tests restore their rows with direct SQL in finally blocks, so a failed
 * assertion still leaves the data as it was. The service tests read their answers as return values
 * inside a DialogCloser and check that no dialog had to be closed.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportList;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Services
{
    /// <summary>
    /// Счётчики › Общедомовые услуги and the report template editor on the sample data, then the rules the charges and
    /// the other screens rest on: the rate and the quota that hold for an account's address, utility, date and
    /// household, and the services a heat region's service groups charge on a date. Each test puts back what it changed.
    /// </summary>
    public class ServiceRulesTests
    {
        private const string Lenina5 = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5";
        private const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        [Fact]
        public void AHouseServiceIsSwitchedOffForMonthsInsideItsPeriodThatGoesOnAfterThem()
        {
            ScreenWorld.Run(world =>
            {
                var screen = world.Open("CountersWorkItemController", "HouseServiceView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Lenina5;
                ScreenWorld.Find<RadioButton>(screen, "rbAll").Checked = true;
                var list = ScreenWorld.Find<ListView>(screen, "lvServices");
                // The predicate accepts every row, so which row ends up selected rests on
                // ScreenRows.Select.
                ScreenRows.Select(list, row => true);
                ScreenWorld.Click(screen, "btnServicePeriodAdd");
                ScreenWorld.Find<DateTimePicker>(screen, "dtServiceStart").Value = new DateTime(2025, 7, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtServiceEnd").Value = new DateTime(2025, 8, 31);
                ScreenWorld.Find<ComboBox>(screen, "cbServiceStatus").SelectedItem = "Выключена";
                // The switched-off July–August period falls inside the one open period, which is
                // split into three: the months before it, the off months, and the rest, active
                // again.
                ScreenWorld.Click(screen, "btnServiceSave");
                var periods = ScreenRows.Rows<HouseServicePeriod>(list);
                // The finally block puts house service 1 back to a single period whether the
                // checks pass or fail.
                try
                {
                    Assert.Equal(new[] { "2015-01-01 2025-06-30 True", "2025-07-01 2025-08-31 False", "2025-09-01 9998-12-01 True" },
                        periods.Select(period => string.Format("{0:yyyy-MM-dd} {1:yyyy-MM-dd} {2}", period.PeriodStartDate, period.PeriodEndDate, period.IsActive)));
                    var services = ScreenRows.PresenterOf<HouseServiceViewPresenter>(screen).GetServiceService;
                    // The first period already has charges, so the service refuses to delete it.
                    Assert.Equal("По периоду услуги уже есть начисления, его нельзя удалить", services.DeleteHouseService(periods[0]));
                    world.Dialogs.Answer = DialogResult.Yes;
                    // The last period, from September on, is deleted, which leaves two rows.
                    ScreenRows.Select(list, row => row.Tag == periods[2]);
                    ScreenWorld.Click(screen, "btnServicePeriodDelete");
                    Assert.Equal("Период услуги удален", world.Dialogs.Texts.Last());
                    Assert.Equal(2, ScreenRows.Rows<HouseServicePeriod>(list).Count);
                }
                finally
                {
                    // Removing every period that starts after the first, and reopening the first
                    // to the far end, restores the one period the test split.
                    world.Scalar("DELETE FROM public.house_service_periods WHERE houseserviceid = 1 AND periodstartdate > '2015-01-01'; " +
                                 "UPDATE public.house_service_periods SET periodenddate = '9998-12-01' WHERE houseserviceid = 1");
                }
            });
        }

        [Fact]
        public void AnUploadedTemplateBecomesTheActiveOneOfItsTypeAndAddressAndTheFirstStaysListed()
        {
            ScreenWorld.Run(world =>
            {
                var reports = world.Open("ReportWorkItemController", "ReportListView");
                // SwitchContent must run first: it places the template editor in ContentWorkspace,
                // where the next line finds it as the active smart part.
                ScreenRows.PresenterOf<ReportListViewPresenter>(reports).SwitchContent(ViewNames.ViewId("ReportTemplateEditorView|Форма «Редактор отчётов» - в разработке"));
                var editor = ScreenRows.PresenterOf<ReportTemplateEditorViewPresenter>((Control)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart);
                const string town = "Приморский край, г.Артем";
                var file = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><Report/>");
                try
                {
                    // An empty string means the template was added.
                    Assert.Equal("", editor.ReportTemplateItemAdd(new ReportTemplateItem(ReportTemplateType.PleaStatement, town, "Иск.rdlc", file, "Новая форма", new DateTime(2025, 2, 1))));

                    var active = editor.GetReportTemplateItemActive(ReportTemplateType.PleaStatement, town);
                    // The upload becomes the active, valid template for its type and town, with
                    // the name and bytes it was given.
                    Assert.Equal(new object[] { "Иск.rdlc", file, true, true }, new object[] { active.FileName, active.FileValue, active.IsActive, active.Isvalid });
                    // The same type and town now list the new template first and template 1 after
                    // it.
                    Assert.Equal(new[] { active.ReportTemplateId, 1L }, editor.GetReportTemplateList(ReportTemplateType.PleaStatement, town).Select(item => item.ReportTemplateId));
                    var first = editor.GetReportTemplateItem(1);
                    // Template 1 is still kept, but it is no longer active.
                    Assert.Equal(new object[] { "PleaStatement.rdlc", false }, new object[] { first.FileName, first.IsActive });
                }
                finally
                {
                    // Removes the uploaded template and makes template 1 active again.
                    world.Scalar("DELETE FROM public.report_templates WHERE filename = 'Иск.rdlc'; UPDATE public.report_templates SET isactive = true WHERE reporttemplateid = 1");
                }
            });
        }

        /// <summary>
        /// The services as the module's controllers build them, on the program's database connection.
        /// </summary>
        private static T Service<T>()
        {
            // Each call builds a new WorkItem, registers DataAccessService under
            // IDataAccessService, and has the work item create T, so T is built with that data
            // service injected.
            var workItem = new WorkItem();
            workItem.Services.AddNew<DataAccessService, IDataAccessService>();
            return workItem.Items.AddNew<T>();
        }

        /// <summary>
        /// The first column of the first row of the query, on the program's database connection; @p0, @p1 … are the values.
        /// </summary>
        private static object Scalar(string sql, params object[] values)
        {
            var data = new WorkItem().Services.AddNew<DataAccessService, IDataAccessService>();
            var command = data.GetSqlStringCommand(sql);
            // Parameters are named p0, p1 and so on in the order of the values, matching the @p0,
            // @p1 placeholders.
            command.Parameters.AddRange(values.Select((value, i) => new Npgsql.NpgsqlParameter("p" + i, value)).ToArray());
            return data.ExecuteScalar(command);
        }

        [Fact]
        public void ARateHoldsOverItsPeriodAtItsAddressAndBelowUnlessANearerAddressHasOne()
        {
            var rates = Service<RateService>();
            using (var dialogs = new DialogCloser())
            {
                // A flat under Mira17 gets Mira17's own 32.00. A flat under Lenina5, which has no
                // rate of its own, gets the region's 28.50.
                Assert.Equal(32.00m, rates.GetRateQuantity(Mira17 + ",кв. 3", 70, new DateTime(2024, 6, 1)));
                Assert.Equal(28.50m, rates.GetRateQuantity(Lenina5 + ",кв. 12", 70, new DateTime(2024, 6, 1)));
                // Service 1's rate changes overnight: 2850.50 on June 30, then 3020.75 from July
                // 1.
                Assert.Equal(2850.50m, rates.GetRateQuantity(Lenina5 + ",кв. 12", 1, new DateTime(2024, 6, 30)));
                Assert.Equal(3020.75m, rates.GetRateQuantity(Lenina5 + ",кв. 12", 1, new DateTime(2024, 7, 1)));
                // GetRates over June and July returns both rates in date order.
                Assert.Equal(new[] { 2850.50m, 3020.75m }, rates.GetRates(Lenina5, 1, new DateTime(2024, 6, 1), new DateTime(2024, 7, 31)).Select(rate => rate.Quantity));

                var later = new Rate
                {
                    Service = new Service(1), Address = "Компания-пример,Приморский край", PeriodStartDate = new DateTime(2025, 1, 1),
                    PeriodEndDate = Base.DatePeriodMax, Quantity = 3100m, DocumentPeriod = new DocumentPeriod()
                };
                // The open 3020.75 rate at the region already covers 2025, so a second region rate
                // starting then is refused.
                Assert.Equal("Период пересекается с тарифом 3020.75 (01.07.2024 - 01.12.9998) по этому адресу", rates.SaveRate(later));
                // No dialog was closed, so the refusal came back only as the return value.
                Assert.Empty(dialogs.Closed);
            }
        }

        [Fact]
        public void AnAccountsQuotaIsThatOfItsUtilityOnTheDateAtTheNearestAddressAndForElectricityOfItsRoomsAndPeople()
        {
            var utilities = Service<UtilityService>();
            // The date is cast to date in SQL, so the function receives a date rather than a
            // timestamp.
            Func<long, long, long, DateTime, object> quota = (account, service, type, date) =>
                Scalar("SELECT quantity FROM public.quota_of_account(@p0, @p1, @p2, @p3::date)", account, service, type, date);
            // Account 1 gets 4.50 in 2023 and 4.90 in 2024, the region's two utility 1 quotas.
            // Account 2 gets Mira17's 3.80. Type 4 has no quota, which gives null.
            Assert.Equal(4.50m, quota(1, 3, 1, new DateTime(2023, 6, 1)));
            Assert.Equal(4.90m, quota(1, 3, 1, new DateTime(2024, 6, 1)));
            Assert.Equal(3.80m, quota(2, 3, 1, new DateTime(2024, 6, 1)));
            Assert.Null(quota(1, 3, 4, new DateTime(2024, 6, 1)));
            try
            {
                // Moving account 1 to utility 3 for the first quarter of 2025 splits its utility 1
                // period around the new one.
                var stove = new AccountUtility { AccountId = 1, Utility = new Utility(3), PeriodStartDate = new DateTime(2025, 1, 1), PeriodEndDate = new DateTime(2025, 3, 31) };
                Assert.True(utilities.AddAccountUtility(stove) > 0);
                Assert.Equal(new[] { "1: 2015-01-01 2024-12-31", "3: 2025-01-01 2025-03-31", "1: 2025-04-01 9998-12-01" }, utilities.GetAccountUtilities(1)
                    .Select(period => string.Format("{0}: {1:yyyy-MM-dd} {2:yyyy-MM-dd}", period.Utility.Id, period.PeriodStartDate, period.PeriodEndDate)));
                // In February there is no type 1 quota for utility 3, so the result is null. From
                // April the account is back on utility 1 and gets 4.90 again.
                Assert.Null(quota(1, 3, 1, new DateTime(2025, 2, 1)));
                Assert.Equal(4.90m, quota(1, 3, 1, new DateTime(2025, 4, 1)));

                // Taken for account 1 in February, while it is on utility 3: rooms and people of
                // (1,1) give 168, (1,2) give 104, (2,1) give 211, and no range holds 3 rooms.
                Func<long, long, object> electric = (rooms, people) =>
                    Scalar("SELECT quantity FROM public.quota_electric_of_account(1, 300, '2025-02-01', @p0, @p1)", rooms, people);
                Assert.Equal(168m, electric(1, 1));
                Assert.Equal(104m, electric(1, 2));
                Assert.Equal(211m, electric(2, 1));
                Assert.Null(electric(3, 1));
            }
            finally
            {
                // Removes the added utility periods and reopens row 2401 to the far end, which
                // restores account 1's single period.
                Scalar("DELETE FROM public.account_utilities WHERE accountid = 1 AND periodstartdate >= '2025-01-01'; " +
                       "UPDATE public.account_utilities SET periodenddate = '9998-12-01' WHERE accountutilityid = 2401");
            }
        }

        [Fact]
        public void AHeatRegionsServicesAreThoseItsServiceGroupsChargeOnTheDate()
        {
            var services = Service<ServiceService>();
            var groups = Service<ServiceGroupService>();
            var utilities = Service<UtilityService>();
            using (var dialogs = new DialogCloser())
            {
                // Service 300 is not charged for heat region 1 on the last day of 2023, but it is
                // from the first day of 2024.
                Assert.DoesNotContain(300L, services.GetServicesBySourceId(1, new DateTime(2023, 12, 31)).Select(service => service.Id));
                Assert.Equal(new[] { "Водоотведение", "Горячее водоснабжение", "Отопление", "Холодное водоснабжение", "Электроснабжение",
                                     "Электроснабжение по числу комнат и проживающих", "Электроснабжение по числу комнат и проживающих (ночь)" },
                    services.GetServicesBySourceId(1, new DateTime(2024, 1, 1)).Select(service => service.Name));
                Assert.Equal(new[] { 1L }, groups.GetSourceServiceGroupIds(1, new DateTime(2024, 1, 1)));
                // No group of region 1 charged service 80 in 2020, yet the archival lookup for a
                // period from 2019 onwards names group 1.
                Assert.Empty(groups.GetSourceServiceGroupIds(1, new[] { 80L }, new DateTime(2020, 1, 1)));
                Assert.Equal(1L, groups.ArchivalServiceGetServiceGroupId(80, new DateTime(2019, 1, 1), Base.DatePeriodMax, 1));
                Assert.Equal(new[] { "Коммунальные услуги" }, groups.ServiceGroupListByHeatRegion(1).Rows.Cast<System.Data.DataRow>().Select(row => row["s_name"]));
                // Service 300 belongs to utilities 4 and 3, in that order.
                Assert.Equal(new[] { 4L, 3L }, utilities.GetUtilityService(new Service(300)).Select(utility => utility.Id));
                Assert.Equal("Содержание общего имущества", services.GetServiceByHouseServiceId(1).Name);
                Assert.Empty(dialogs.Closed);
            }
        }
    }
}
