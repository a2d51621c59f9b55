/*
 * Four tests open report screens through ReportScreens and ScreenWorld and set their filters as a
 * user would. They click generate and read back, as DataTables, the data handed to the report
 * viewer or preview, comparing chosen columns with ReportScreens.Row. The object returned by
 * ScreenWorld.Run carries both the dialog texts shown and those closed, and each test checks them
 * after the run. The file-writing test uses a fresh temporary folder and deletes it. The last test
 * also calls IReportService directly for a charge and two month-by-month splits.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillAndBalanceReports
{
    /// <summary>
    /// The reports on accounts' social payments, recalculations, kinds of payment and the social office's accounts, the
    /// one-off bill, a payment's charge and the split of a manual recalculation or an off-balance write-off by month,
    /// each from the screen that opens it on the sample data (the social charges of 02.2024 of 960, the account 2901 of
    /// 970, the debts of account 1 of 940).
    /// </summary>
    public class AccountReportTests
    {
        /// <summary>
        /// Start of the address path given to pickers' SelectedText, extended by town, street,
        /// house and flat.
        /// </summary>
        private const string Region = "Компания-пример,Приморский край";

        [Fact]
        public void TheSocialOfficesChargesAndPaymentsOfAMonthAndTwoMonthsCompared()
        {
            DataTable month = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.Open(world, "SocialChargePaymentView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtReportMonth").Value = new DateTime(2024, 2, 1);
                ScreenWorld.Click(screen, "btnGenerate");
                // The month's data is taken before the report type is switched, because the same
                // viewer shows the comparison next.
                month = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                ScreenWorld.Find<ComboBox>(screen, "cbReportType").SelectedIndex = 1;
                ScreenWorld.Find<DateTimePicker>(screen, "dtComparisonMonth").Value = new DateTime(2024, 2, 1);
                // Comparing February with itself is refused, which gives the only dialog text.
                ScreenWorld.Click(screen, "btnGenerate");
            });
            Assert.Equal(new[] { "Для сравнения выберите два разных месяца" }, dialogs.Texts);
            Assert.Equal(new[] { new object[] { "010000100001", "Отопление", 3392.67m, 420.00m, 0m }, new object[] { "010000200001", "Отопление", 3856.73m, 380.00m, 0m } },
                month.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "fullnumber", "service_name", "charge", "benefit", "social_payment")));
        }

        [Fact]
        public void TheRegisterOfRecalculationsByAccountShowsTheManualOneOfMayWithItsReason()
        {
            DataTable lines = null, culpable = null;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.Open(world, "RegisterRecalculationView");
                // 2901's house (ул. Мира, д. 17): 972's house д. 21 has a manual recalculation of May of its own.
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SelectedText = Region + ",г. Энск,ул. Мира,д. 17";
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodEnd").Value = new DateTime(2024, 5, 31);
                ScreenWorld.Click(screen, "btnGenerate");
                var viewer = ScreenWorld.Find<ReportViewer>(screen, "reportViewer");
                // The viewer's data is read by dataset name: the lines by account and month, and
                // the totals by culpable party.
                lines = ReportScreens.Shown(viewer, "RegisterRecalculationMonthAccount");
                culpable = ReportScreens.Shown(viewer, "tCulpable");
            });
            Assert.Empty(dialogs.Closed);
            Assert.Equal(new object[] { "010290100001", "Холодное водоснабжение", new DateTime(2024, 3, 1), "Ручной перерасчёт",
                "Некачественное предоставление услуги", -73.83m }, ReportScreens.Row(lines.Rows.Cast<DataRow>().Single(), "fullnumber", "service_name",
                "target_month", "recalculation_type", "recalculation_reason", "amount"));
            // With no culpable party given, the whole −73.83 falls under Не указан.
            Assert.Equal(new object[] { "Не указан", -73.83m }, ReportScreens.Row(culpable.Rows.Cast<DataRow>().Single(), "culpable", "amount"));
        }

        [Fact]
        public void TheAccountsWhoseKindOfPaymentChangedAreListedAndTheSocialOfficesNewAccountsWrittenToItsFile()
        {
            DataTable changed = null;
            ListView sza = null;
            // Created before the run because the save step writes the DBF into whatever folder the
            // export path box holds.
            string folder = Path.Combine(Path.GetTempPath(), "sza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = ReportScreens.Open(world, "ExportQuotaTypeChangesView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Region + ",г. Энск";
                ScreenWorld.Find<DateTimePicker>(screen, "dtQuotaTypeReviseMonth").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Click(screen, "btnQuotaTypeReviseReport");
                // April 2024's changes of kind of payment for the whole town are read from the
                // FastReport preview's Balance source.
                changed = ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "previewControl1"), "Balance");

                screen = ReportScreens.Open(world, "ExchangeSocialExportAccountView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = Region + ",г. Энск,ул. Ленина,д. 5,кв. 12";
                ScreenWorld.Find<RadioButton>(screen, "rbSzaOnlyNew").Checked = true;
                // Only accounts created in December 2014 under the flat's address are listed and
                // saved.
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonthAccountCreate").Value = new DateTime(2014, 12, 1);
                ScreenWorld.Click(screen, "btnCreate");
                sza = ScreenWorld.Find<ListView>(screen, "lvSZA");
                ScreenWorld.Find<TextBox>(screen, "tbExportPath").Text = folder;
                ScreenWorld.Click(screen, "btnSaveSza");
            });
            Assert.Equal(new[] { "Экспорт файла SZA завершен." }, dialogs.Texts);
            // The file of the new accounts of 12.2014 (branch 01) holds account 1's line.
            Assert.Contains("010000100001", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(folder, "SZA01122014onlyNew.DBF"))));
            Directory.Delete(folder, true);
            // 2901 pays for its heating over the year since April.
            Assert.Equal(new object[] { "010290100001", "Норматив", "Отопление равномерно (12 месяцев)" },
                ReportScreens.Row(changed.Rows.Cast<DataRow>().Single(), "fullnumber", "quota_type_before", "quota_type_after"));
            // Account 1, made in December 2014, with its tenant and address as the SZA file takes them.
            Assert.Equal(new[] { "010000100001 5012 Сидоров Пётр Иванович г. Энск ул. Ленина 5 12 20.12.2014" },
                sza.Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))));
        }

        [Fact]
        public void AOneOffServicesBillAPaymentsChargeAndTheMonthsOfAManualRecalculationOrAnOffBalanceWriteOff()
        {
            DataTable bill = null, split = null, writeOff = null;
            decimal charge = 0, open = -1;
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("AccountWorkItemController", "ServiceUsageVolumesView");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 2901;
                // Pending messages are processed so the services list reflects account 2901 before
                // it is searched.
                Application.DoEvents();
                // The service is found by its item's tag "80", and its first usage volume is
                // billed.
                ScreenWorld.Find<ListView>(screen, "lvServices").Items.Cast<ListViewItem>().Single(item => (string)item.Tag == "80").Selected = true;
                ScreenWorld.Find<ListView>(screen, "lvUsageVolumes").Items[0].Selected = true;
                ScreenWorld.Click(screen, "btnFormBill");
                bill = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "rvBill"), "BillOneShot");

                var service = world.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").WorkItems.Get("AccountWorkItemController")
                    .Services.Get<IReportService>();
                var account = new AccountFullNumber(2901, 1);
                charge = service.GetCharge4Account(account, new DateTime(2024, 4, 1));
                // open starts at −1, so asserting 0 shows the June call did set it.
                open = service.GetCharge4Account(account, new DateTime(2024, 6, 1));
                // The three months' charges sum to 221.48 + 221.48 + 147.65 = 590.61. March gets
                // −100 × 221.48 / 590.61 = −37.50, and May gets −100 × 147.65 / 590.61 = −25.00.
                split = service.GetRecalculationDistribution(account, new Service(3), new DateTime(2024, 3, 1), new DateTime(2024, 5, 31), -100m);
                // The three rows expected for 5000 add up exactly: 3225.92 + 600.92 + 1173.16 =
                // 5000.00.
                writeOff = service.GetOffbalanceWriteOffRecalcDistribution(new AccountFullNumber(1, 1), new DateTime(2023, 12, 1), new DateTime(2024, 1, 31), 5000m);
            });
            Assert.Empty(dialogs.Closed);
            // The one-off bill has a single line: volume 1 at rate 64.50 gives 64.50.
            Assert.Equal(new object[] { "Радиоточка", 1.0000m, 64.5000m, 64.50m }, ReportScreens.Row(bill.Rows.Cast<DataRow>().Single(), "service_name", "volume", "rate", "amount"));
            Assert.Equal(2290.94m, charge);
            Assert.Equal(0m, open);
            // -100 over March to May by the cold water charged in each: 221.48, 221.48 and 147.65 (less the recalculation).
            Assert.Equal(new[] { new object[] { new DateTime(2024, 3, 1), -37.50m }, new object[] { new DateTime(2024, 4, 1), -37.50m },
                new object[] { new DateTime(2024, 5, 1), -25.00m } }, split.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "target_month", "amount")));
            // 5000 written off account 1's debts of December and January, the oldest first: December's heating and
            // sewage in full, the rest of January's heating.
            Assert.Equal(new[] { new object[] { new DateTime(2023, 12, 1), 1L, 3225.92m }, new object[] { new DateTime(2023, 12, 1), 50L, 600.92m },
                new object[] { new DateTime(2024, 1, 1), 1L, 1173.16m } }, writeOff.Rows.Cast<DataRow>().Select(row => ReportScreens.Row(row, "target_month", "serviceid", "amount")));
        }
    }
}
