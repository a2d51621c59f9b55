/*
 * Tests report screens the way a user drives them. Inside ScreenWorld.Run, each test opens a
 * report, sets its date and account pickers, and clicks generate; the rows behind the shown report
 * are read through ReportScreens.Shown. The certificate test calls button handlers by name through
 * JuristScreens.Handle and waits for background loads with JuristScreens.Wait. Run returns the
 * message dialogs shown along the way, which are checked after Run ends. Rows the tests write are
 * deleted in finally blocks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.JuristCourtDocuments;
using Xunit;

namespace Solvotia.Prometheus.Tests.CustomAndInventoryReports
{
    /// <summary>
    /// The reports of one account: its extract, its certificate of no debt (Отчеты › Список), and the versions of the
    /// database (Справочники), on the sample of 972.
    /// </summary>
    public class AccountReportTests
    {
        /// <summary>
        /// Builds the extract of account 3101 for June 2024 and checks it has one row per
        /// registered person.
        /// </summary>
        [Fact]
        public void TheExtractOfAnAccountListsThePersonsRegisteredWithItsSquaresAndDebt()
        {
            ScreenWorld.Run(world =>
            {
                // The report is chosen by the name of its label in the report list.
                Control screen = ReportScreens.Open(world, null, "labelAccountExtraction");
                ScreenWorld.Find<DateTimePicker>(screen, "dateTimePickerStart").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 3101;
                ScreenWorld.Click(screen, "btnGenerate");

                // Shown gives the DataTable that the viewer's report is bound to.
                DataTable extract = ReportScreens.Shown(ScreenWorld.Find<ReportViewer>(screen, "reportViewer"));
                Assert.Equal(new[] { "Григорьев Павел Семёнович", "Григорьева Нина Алексеевна" }, extract.Rows.Cast<DataRow>().Select(row => (string)row["fio"]));
                // The account's figures repeat on every person's row; index 1 is the second
                // person's row, with 2 people, the account's squares and its debt.
                Assert.Equal(new object[] { "010310100001", 48.00m, 32.00m, 2, 22650.00m, "Постоянная" },
                    ReportScreens.Rows(extract, "fullnumber", "square", "livingsquare", "people", "debt", "registration_type")[1]);
            });
        }

        /// <summary>
        /// Issues a certificate for account 2501, then checks the two refusals: a blank comment,
        /// and account 3102, which is in debt.
        /// </summary>
        [Fact]
        public void ACertificateOfNoDebtIsIssuedWithTheNextNumberAndRefusedWithADebtOrWithoutAComment()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                Control screen = ReportScreens.Open(world, null, "labelDebtAbsenceInformation");
                var picker = ScreenWorld.Find<AccountPicker>(screen, "accountPicker1");
                picker.SetByAccountId = 2501;
                JuristScreens.Wait();
                // Account 2501 has no debt, so the debt box stays empty, which lets the
                // certificate be issued.
                Assert.Equal("", ScreenWorld.Find<TextBox>(screen, "tbInformationDebtValue").Text);
                var number = ScreenWorld.Find<TextBox>(screen, "tbInformationNumber");
                // The number box already holds the number the next certificate will get.
                long next = long.Parse(number.Text);
                // Type index 1 is stored as SALE, as the database check below shows.
                ScreenWorld.Find<ComboBox>(screen, "cbDebtAbsenceInformationType").SelectedIndex = 1;
                ScreenWorld.Find<TextBox>(screen, "tbDebtAbsenceInformationComment").Text = "по заявлению";
                try
                {
                    JuristScreens.Handle(screen, "btnDebtAbsenceInformationGenerate_Click");

                    // One query joins the stored number, type and comment with "|" so they can be
                    // compared in a single assert.
                    Assert.Equal(next + "|SALE|по заявлению", world.Scalar(@"SELECT information_number || '|' || information_type || '|' ||
                        information_comment FROM reports.information_account_debt_absence WHERE accountid = 2501"));
                    // Single() also proves that exactly one certificate is listed for the account.
                    var issued = ScreenWorld.Find<ListView>(screen, "lvDebtAbsenceInformation").Items.Cast<ListViewItem>().Single();
                    Assert.Equal(new[] { "по заявлению", next.ToString(), "Справка для сделки с жильём" },
                        new[] { issued.SubItems[1].Text, issued.SubItems[3].Text, issued.SubItems[4].Text });
                    // Once a certificate is issued, the number box moves on to the next number.
                    Assert.Equal((next + 1).ToString(), number.Text);
                    Assert.Equal("Справка выдана для совершения сделки с жилым помещением.",
                        ScreenWorld.Find<ReportViewer>(screen, "rvDebtAbsenceInformation").LocalReport.GetParameters()["DebtAbsenceInformationTarget"].Values[0]);

                    // A comment made only of a space counts as empty and produces the first
                    // dialog.
                    ScreenWorld.Find<TextBox>(screen, "tbDebtAbsenceInformationComment").Text = " ";
                    JuristScreens.Handle(screen, "btnDebtAbsenceInformationGenerate_Click");

                    // Account 3102 has a debt of 7700, so issuing is refused with the second
                    // dialog, which shows that amount.
                    picker.SetByAccountId = 3102;
                    JuristScreens.Wait();
                    Assert.Equal("7700.00", ScreenWorld.Find<TextBox>(screen, "tbInformationDebtValue").Text.Replace(',', '.'));
                    JuristScreens.Handle(screen, "btnDebtAbsenceInformationGenerate_Click");
                }
                finally
                {
                    // Only account 2501 ever got a certificate, so it is the only one cleaned up.
                    world.Scalar("DELETE FROM reports.information_account_debt_absence WHERE accountid = 2501");
                }
            });
            // Commas are replaced with dots so the amount compares the same under any culture's
            // decimal separator.
            Assert.Equal(new[] { "Поле 'Комментарий' должно быть заполнено", "У абонента есть задолженность в размере: 7700.00" },
                dialogs.Texts.Select(text => text.Trim().Replace(',', '.')));
        }

        /// <summary>
        /// Lists the database versions and the changes of one version, first on its own and then
        /// with the history of older versions.
        /// </summary>
        [Fact]
        public void TheVersionsFromThe27thAreListedWithTheirChangesOrTheWholeHistoryUpToOne()
        {
            ScreenWorld.Run(world =>
            {
                Control screen = world.Open("ReferencesWorkItemController", "ApplicationVersionView");
                var versions = ScreenWorld.Find<ComboBox>(screen, "cmbDBVersion");
                // The versions are listed newest first, from 0.27.0 upward.
                Assert.Equal(new[] { "1.1.0", "1.0.0", "0.27.0" }, versions.Items.Cast<string>());
                // Index 1 is version 1.0.0, whose own changes are 201 and 207.
                versions.SelectedIndex = 1;
                var changes = ScreenWorld.Find<ListView>(screen, "lvVersionHist");
                Assert.Equal(new[] { "201", "207" }, changes.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));

                ScreenWorld.Find<CheckBox>(screen, "chbFullHist").Checked = true;
                // Setting Checked from code does not raise Click, so the handler is called
                // directly.
                JuristScreens.Handle(screen, "chbFullHist_Click");
                // The full history keeps 1.0.0's changes first and then adds those of older
                // versions.
                Assert.Equal(new[] { "201", "207", "118", "124", "101" }, changes.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            });
        }
    }
}
