/*
 * Exercises the debtor warnings screen and the debtor inventory screen against the sample debts.
 * It also calls the inventory presenter's IReportService directly, read from the screen's private
 * _presenter field, for the limitation-period split and for saved filter groups. Screen tests set
 * controls by name and click buttons or invoke handlers through JuristScreens.Handle. Before a
 * handler that asks a question, world.Dialogs.Answer is preset, then reset afterwards. Rows a test
 * adds to shared tables are removed in finally blocks so later tests see the sample data as it
 * was.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.CustomAndInventoryReports
{
    /// <summary>
    /// Отчеты › Предупреждения для принудительного отключения услуги and Инвентаризация расчетов по дебиторской
    /// задолженности on the sample debts (accounts 1 and 2, and 972's д. 21 по ул. Мира), and the rule of an inventory's
    /// groups.
    /// </summary>
    public class DebtorReportTests
    {
        [Fact]
        public void TheWarningsOfTheHotWaterDebtorsAreListedSavedSignedAndFollowedBySecondOnes()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "Debtor4gvsView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel1").SelectedText = ReportScreens.Town + ",ул. Мира,д. 21";
                ScreenWorld.Find<ComboBox>(screen, "cbGroupOfService").SelectedIndex = 0;
                ScreenWorld.Find<DateTimePicker>(screen, "dtDateShear").Value = new DateTime(2024, 6, 30);
                // Generating saves a row in reports.debtor_4gvs_parameters; the finally block
                // empties that table even when an assertion fails.
                try
                {
                    ScreenWorld.Click(screen, "btnGenerate");

                    // кв. 1 owes for hot water more than twice its charge of a month.
                    var values = ScreenWorld.Find<ListView>(screen, "lvDebtor4gvsValues");
                    // Single() fails if any other flat also qualifies; subitems 0, 1, 3 and 4 are
                    // compared, and commas become dots so the sum matches under either decimal
                    // separator.
                    ListViewItem warning = values.Items.Cast<ListViewItem>().Single();
                    Assert.Equal(new[] { "010310100001", "Григорьев Павел Семёнович", "6050.00", "" },
                        new[] { 0, 1, 3, 4 }.Select(i => warning.SubItems[i].Text.Replace(',', '.')));
                    Assert.Equal("Горячее водоснабжение", ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer")).Rows[0]["service_name"]);

                    // A GUID-named folder under the temp path keeps this export apart from files
                    // of other runs, and it is deleted once checked.
                    string folder = Path.Combine(Path.GetTempPath(), "db31-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    JuristScreens.Field<FolderBrowserDialog>(screen, "folderBrowserDialog").SelectedPath = folder;
                    // OK answers the folder browser; resetting to None right after keeps later
                    // dialogs from being answered by this setting.
                    world.Dialogs.Answer = DialogResult.OK;
                    JuristScreens.Handle(screen, "btnSaveExcel_Click");
                    world.Dialogs.Answer = DialogResult.None;
                    // Only a non-empty file with the date-bearing name passes; its content is not
                    // read.
                    Assert.True(new FileInfo(Path.Combine(folder, "ПервичныеПредупрежденияОбОтключении_2024-06-30.xlsx")).Length > 0);
                    Directory.Delete(folder, true);

                    // Signing works on the selected warnings and records the lower-cased Windows
                    // user name.
                    warning.Selected = true;
                    JuristScreens.Handle(screen, "btnSetSignature_Click");
                    Assert.Equal(Environment.UserName.ToLower(), world.Scalar("SELECT signature_user FROM reports.debtor_4gvs_values WHERE warning_level = 1"));

                    // Back on the lists' tab the list is read again with its signature.
                    ScreenWorld.Find<TabControl>(screen, "tabControlBase").SelectedIndex = 0;
                    JuristScreens.Wait();
                    // The second-warning handler adds one level-2 row for the account and moves
                    // the warning-type box to its second entry.
                    JuristScreens.Handle(screen, "btnWarning2_Click");
                    Assert.Equal(1L, world.Scalar("SELECT count(*) FROM reports.debtor_4gvs_values WHERE warning_level = 2 AND accountid = 3101"));
                    Assert.Equal(1, ScreenWorld.Find<ComboBox>(screen, "cbWarningType").SelectedIndex);

                    // Yes confirms the delete question; afterwards only the level-2 rows are gone
                    // and the level-1 warning remains.
                    world.Dialogs.Answer = DialogResult.Yes;
                    JuristScreens.Handle(screen, "btnDeleteParameters_Click");
                    Assert.Equal(0L, world.Scalar("SELECT count(*) FROM reports.debtor_4gvs_values WHERE warning_level = 2"));
                    Assert.Equal(1L, world.Scalar("SELECT count(*) FROM reports.debtor_4gvs_values WHERE warning_level = 1"));

                    // With a multiplier of 50 no debtor qualifies: the run ends with the not-found
                    // text asserted last, yet still leaves one parameters row.
                    ScreenWorld.Find<NumericEdit>(screen, "numDebtorMultiplier").Value = 50;
                    ScreenWorld.Click(screen, "btnGenerate");
                    Assert.Equal(1L, world.Scalar("SELECT count(*) FROM reports.debtor_4gvs_parameters"));
                }
                finally
                {
                    world.Scalar("DELETE FROM reports.debtor_4gvs_parameters");
                }
            });
            // Closed lists every dialog in closing order, the folder browser included, so an extra
            // or missing confirmation breaks the sequence.
            Assert.Equal(new[] { "Browse For Folder", "Выгрузка завершена", "Сохранение завершено", "Удалить?", "Удаление завершено", "Сохранение прервано" }, dialogs.Closed);
            Assert.EndsWith("По заданным условиям должников не найдено", dialogs.Texts.Last());
        }

        [Fact]
        public void AnInventoryShowsItsAccountsDebtsPastAndWithinTheLimitationPeriodAndBySubsidyReportTheClosedAccounts()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, "DebtorInventoryView");
                ScreenWorld.Find<DateTimePicker>(screen, "dtMonthFilter").Value = new DateTime(2024, 6, 1);
                var documents = ScreenWorld.Find<ComboBox>(screen, "cbDocument");
                // Choosing the document by its number keeps the test independent of the combo's
                // order.
                documents.SelectedItem = documents.Items.Cast<DocumentPeriod>().Single(document => document.Number == "И-31");
                // The accounts with their flats; one added for 01.2024–05.2024 is kept to May's end, and goes again.
                var list = ScreenWorld.Find<ListView>(screen, "lvAccountDebtorInventorys");
                Assert.Equal(new[] { ReportScreens.Town + ",ул. Мира,д. 21,кв. 1", ReportScreens.Town + ",ул. Мира,д. 21,кв. 2" },
                    list.Items.Cast<ListViewItem>().Select(item => item.SubItems[3].Text));
                ScreenWorld.Click(screen, "btnNewAccount");
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 3103;
                ScreenWorld.Find<DateTimePicker>(screen, "dtDataStart").Value = new DateTime(2024, 1, 1);
                ScreenWorld.Find<DateTimePicker>(screen, "dtDataEnd").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnSaveAccount");
                Assert.Equal(new DateTime(2024, 5, 31), world.Scalar("SELECT periodenddate FROM contract.account_debtor_inventory WHERE accountid = 3103"));
                // The added account is the third item; deleting it brings the list back to the two
                // sample flats, so the act below covers only them.
                list.Items[2].Selected = true;
                ScreenWorld.Click(screen, "btnDeleteAccount");
                Assert.Equal(2, list.Items.Count);

                ScreenWorld.Click(screen, "btnRender");

                DataTable act = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "rvAct6"));
                // Per row, debt_period is debt_total less offbalance and splits into the debt past
                // and within the limitation period: 32650 − 10000 = 22650 = 10400 + 12250, and for
                // the second flat 7700 − 0 = 7700 = 0 + 7700.
                Assert.Equal(new[] { new object[] { "010310100001", 32650.00m, 10000.00m, 22650.00m, 10400.00m, 12250.00m },
                        new object[] { "010310200001", 7700.00m, 0m, 7700.00m, 0m, 7700.00m } },
                    ReportScreens.Rows(act, "fullnumber", "debt_total", "offbalance", "debt_period", "debt_out_limitation", "debt_in_limitation"));
                DataTable information = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "rvInformation"));
                Assert.Equal(new[] { "Горячее водоснабжение", "Отопление", "Отопление", "Холодное водоснабжение" },
                    information.Rows.Cast<DataRow>().Select(row => (string)row["service_name"]));

                ScreenWorld.Find<DateTimePicker>(screen, "dtDate4Report").Value = new DateTime(2024, 6, 30);
                ScreenWorld.Find<ComboBox>(screen, "cbReports").SelectedIndex = 0;
                // Rendering by the first entry of cbReports replaces the account list with the
                // accounts it returns. It also fills the write-off form with their debt by year.
                ScreenWorld.Click(screen, "btnRenderByReport");

                Assert.Equal(new[] { "010310300001" }, ScreenWorld.Find<ListView>(screen, "lvAccountDebtorInventorys").Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal(new[] { new object[] { 2021, 20400.00m }, new object[] { 2022, 10200.00m } },
                    ReportScreens.Rows(ReportScreens.Shown(ScreenWorld.Find<PreviewControl>(screen, "frPrintForm4Report").Report, "WriteoffDocument"), "year", "debt"));
            });
        }

        /// <summary>
        /// An inventory splits a debtor's debt by the limitation period: a month's debt is past it three years after the
        /// month's end (when it is due); the payments pay the oldest months first, so a payment takes from the debt past it.
        /// </summary>
        [Fact]
        public void AnInventorysDebtIsSplitByTheLimitationPeriodAndAPaymentPaysTheOldestMonthsFirst()
        {
            ScreenWorld.Run(world =>
            {
                IReportService reports = JuristScreens.Field<DebtorInventoryViewPresenter>(ReportScreens.Open(world, "DebtorInventoryView"), "_presenter").GetReportService;
                var filter = new FiltersGroup { HeatRegion = new HeatRegion(1) { RegionCode = "25" }, Date = new DateTime(2023, 11, 30), IsActive = true };
                // The lambda queries again on each call, so the second call sees the payment
                // inserted below; Single fails if the account appears twice.
                Func<object[]> debt = () => ReportScreens.Rows(reports.GetDebtorInventorys4Subsidy(filter), "fullnumber", "debt_period", "debt_out_limitation",
                    "debt_in_limitation").Single(row => (string)row[0] == "010310100001");
                // The debt left of 2020 (August's 1600, 2200 a month after) on 30.11.2023: August to October are past the
                // limitation period, November and December not.
                Assert.Equal(new object[] { "010310100001", 10400.00m, 6000.00m, 4400.00m }, debt());

                // A 3000 payment for the account goes in as a register, its transaction group and
                // one transaction, all dated before the filter's date.
                world.Scalar(@"INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note)
                    VALUES (3190, 1, 3190, '2023-11-01', 'проверка');
                  INSERT INTO bank.transaction_groups (transactiongroupid, transactionregisterid, accountid, scopeid, chargeperiod, date, amount)
                    VALUES (3190, 3190, 3101, 1, '2023-10-01', '2023-11-01', 3000);
                  INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, transactiongroupid,
                    scopeid, date, amount) VALUES (3, 3101, 1, 1, 3190, 3190, 1, '2023-11-01', 3000)");
                try
                {
                    // The payment takes the oldest months first: the past-limitation debt falls
                    // 6000 − 3000 = 3000 and debt_period 10400 − 3000 = 7400, while the 4400
                    // within the period stays.
                    Assert.Equal(new object[] { "010310100001", 7400.00m, 3000.00m, 4400.00m }, debt());
                }
                finally
                {
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = 3190");
                }
            });
        }
    
        [Fact]
        public void TheFiltersOfADebtorsReportAreSavedAsAnAlbumReadBackByItsIdAndDeleted()
        {
            ScreenWorld.Run(world =>
            {
                IReportService reports = JuristScreens.Field<DebtorInventoryViewPresenter>(ReportScreens.Open(world, "DebtorInventoryView"), "_presenter").GetReportService;
                var filter = new FiltersGroup
                {
                    ReportTitleName = "Предупреждения (2024-05)", Address = ReportScreens.Town, HeatRegion = new HeatRegion(1),
                    PeriodStart = new DateTime(2023, 12, 1), PeriodEnd = new DateTime(2024, 5, 31), DebtMin = 5000, DebtMonthCountMin = 2,
                    UserName = "ivanova"
                };

                // Storing the returned id on the filter lets the list and delete calls below
                // address the album just saved.
                filter.FiltersGroupId = reports.SaveFiltersGroup(filter);

                // Single() holds only if this filter matches exactly the one saved album.
                FiltersGroup album = reports.GetFiltersGroupList(filter).Single();
                Assert.Equal(new object[] { "Предупреждения (2024-05)", ReportScreens.Town, new DateTime(2024, 5, 31), 5000m, 2, "ivanova", 0L },
                    new object[] { album.ReportTitleName, album.Address, album.PeriodEnd, album.DebtMin, album.DebtMonthCountMin, album.UserName, album.CountRows });
                // Delete returns an empty string on success and a not-found message naming the id
                // once the album is gone, so a second delete is reported, not silently ignored.
                Assert.Equal("", reports.DeleteFiltersGroup(filter));
                Assert.Empty(reports.GetFiltersGroupList(filter));
                Assert.Equal("Альбом " + filter.FiltersGroupId + " не найден", reports.DeleteFiltersGroup(filter));
            });
        }
    }
}
