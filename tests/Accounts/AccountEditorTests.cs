/*
 * Provides the shared helpers that the account tests use and tests the account editor and its
 * links on the sample accounts. Accounts finds the accounts controller's work item. OpenFor fires
 * a topic with an account's number and returns the screen it shows. NewAccount creates an account
 * through the service. OnNewAccount runs steps on such an account inside a started program and
 * always ends with Forget, which deletes the account and its tenants again. Each test runs inside
 * ScreenWorld.Run and checks the screens' controls, the database, and the message boxes met.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Accounts
{
    /// <summary>
    /// Абоненты › Редактор ЛС on the sample accounts (database/910_sample_accounts.sql and the other areas' samples): an
    /// account found by its number, imported number, unified number, code and address with its details, services and
    /// people; the
    /// comment and the person type saved; an account closed; each link opening its screen for the account, the document
    /// journal listing its transactions.
    /// </summary>
    public class AccountEditorTests
    {
        /// <summary>
        /// Building addresses in the form the address picker and addressobjectid use. Tests append
        /// ",кв. N" to name a flat.
        /// </summary>
        internal const string Lenina5 = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5";
        internal const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        internal static WorkItem Accounts(ScreenWorld world)
        {
            // Walks from the root work item to the billing module and then to its accounts
            // controller, whose services the helpers use.
            return world.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").WorkItems.Get("AccountWorkItemController");
        }

        /// <summary>
        /// Fires the topic that an account screen opens on, with the account's first number, and answers the screen shown.
        /// </summary>
        internal static Control OpenFor(ScreenWorld world, string topic, long accountId)
        {
            // First() throws if the account has no number, so OpenFor works only for an account
            // that has one.
            var number = Accounts(world).Services.Get<IAccountNumberService>().GetListAccountFullNumberByAccountId(accountId).First();
            world.RootWorkItem.EventTopics[topic].Fire(world, new EventArgs<AccountFullNumber>(number), null, PublicationScope.Global);
            // Processes the queued window messages so that the screen the topic opens is active
            // before ActiveSmartPart is read.
            Application.DoEvents();
            return (Control)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart;
        }

        /// <summary>
        /// A new account at the flat, opened through AccountService on 01.06.2024 (the first month not charged) for a new
        /// person of the surname, with 50 m2.
        /// </summary>
        internal static long NewAccount(ScreenWorld world, string flat, string surname)
        {
            // The new person always gets the same name and patronymic, so tests tell such persons
            // apart by surname.
            var personId = Convert.ToInt64(world.Scalar("INSERT INTO public.physical_persons (surname, name, middlename) VALUES (@p0, 'Тест', 'Тестович') RETURNING physicalpersonid", surname));
            var account = new Account { PhysicalPersonId = personId, AddressObjectId = flat, IsPhysicalPerson = true };
            var period = new AccountPeriod { Square = 50m, LivingSquare = 35m, PeriodStartDate = new DateTime(2024, 6, 1), DocumentPeriod = new DocumentPeriod() };
            // AddAccount returns the new id as a string, which is parsed here. long.Parse throws
            // if the string is not a number.
            return long.Parse(Accounts(world).Services.Get<IAccountService>().AddAccount(account, period));
        }

        /// <summary>
        /// Runs the steps in the started program on a new account (as NewAccount) and, for a topic, the screen it
        /// opens for the account; the message boxes are answered Yes. The account goes again at the end.
        /// </summary>
        internal static DialogCloser OnNewAccount(string flat, string surname, string topic, Action<ScreenWorld, long, Control> steps)
        {
            return ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var id = NewAccount(world, flat, surname);
                // The finally block removes the account even when a step's assertion fails, and
                // the failure still propagates out of Run.
                try
                {
                    // A null topic opens no screen and passes null to the steps.
                    steps(world, id, topic == null ? null : OpenFor(world, topic, id));
                }
                finally
                {
                    Forget(world, id);
                }
            });
        }

        /// <summary>
        /// Deletes an account that a test opened, with its registrations and its tenants, so that the other areas' tests
        /// find the sample as it was.
        /// </summary>
        internal static void Forget(ScreenWorld world, long accountId)
        {
            // Collects the account's tenants first, so they can still be named once the account's
            // rows are deleted.
            var tenants = world.Scalar("SELECT array_agg(physicalpersonid) FROM public.flat_lodgers WHERE accountid = @p0", accountId);
            world.Scalar("DELETE FROM public.registrations WHERE accountid = @p0", accountId);
            world.Scalar("DELETE FROM public.physicalperson_history WHERE accountid = @p0", accountId);
            world.Scalar("SELECT public.deleteaccount(@p0)", accountId);
            // Deletes a tenant only if no registration anywhere still refers to them, so a person
            // registered elsewhere stays.
            world.Scalar("DELETE FROM public.physical_persons p WHERE p.physicalpersonid = ANY (@p0) AND NOT EXISTS (SELECT 1 FROM public.registrations r WHERE r.physicalpersonid = p.physicalpersonid)", tenants);
        }

        /// <summary>
        /// For each row of the named list, returns the texts of the given columns, where column 0
        /// is the item's own text.
        /// </summary>
        private static string[][] Rows(Control screen, string list, params int[] columns)
        {
            return ScreenWorld.Find<ListView>(screen, list).Items.Cast<ListViewItem>()
                .Select(item => columns.Select(column => item.SubItems[column].Text).ToArray()).ToArray();
        }

        /// <summary>
        /// Finds account 1 by its formatted number and account 2 by its imported number, and checks
        /// that the unified number, the account id and the address switch between them.
        /// </summary>
        [Fact]
        public void AnAccountFoundByItsNumberShowsItsSquaresOwnershipTenantServicesAndPeople()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var editor = world.Open("AccountWorkItemController", "AccountEditorView");
                var picker = ScreenWorld.Find<AccountPicker>(editor, "accountPicker1");
                picker.SetByFullNumberId = "01-0000-1000-01";
                Application.DoEvents();

                // The squares of the latest period (a recalculation of 400's sample may have changed 910's).
                var squares = world.Scalar("SELECT square || ';' || livingsquare FROM public.account_periods WHERE accountid = 1 ORDER BY periodstartdate DESC LIMIT 1").ToString().Split(';')
                    .Select(square => decimal.Parse(square, System.Globalization.CultureInfo.InvariantCulture).ToString()).ToArray();
                // The squares are parsed with the invariant culture and printed in the current
                // one, so they compare with the text boxes whatever the stored scale.
                Assert.Equal(new object[] { squares[0], squares[1], "Частная собственность", "Сидоров Пётр Иванович" },
                    new object[] { ScreenWorld.Find<TextBox>(editor, "tbSquare").Text, ScreenWorld.Find<TextBox>(editor, "tbLivingSquare").Text,
                        ScreenWorld.Find<TextBox>(editor, "tbOwnershipform").Text, ScreenWorld.Find<TextBox>(editor, "tbPhysicalPerson").Text });
                // The services in list order, with columns 0, 2 and 5 giving the service name, its
                // status and how it is charged.
                Assert.Equal(new[]
                {
                    new[] { "Водоотведение", "Включена", "Норматив" }, new[] { "Горячее водоснабжение", "Выключена", "Норматив" },
                    new[] { "Отопление", "Включена", "Норматив" }, new[] { "Холодное водоснабжение", "Включена", "Счетчик" },
                    new[] { "Электроснабжение", "Включена", "Счетчик" }
                }, Rows(editor, "lvServices", 0, 2, 5));
                // The group box title includes the count of people living at the account.
                Assert.Equal("Регистрация.           Итого проживающих: 3", ScreenWorld.Find<GroupBox>(editor, "groupBoxRegistration").Text);

                // The imported number leads to account 2, whose subbalance label names the
                // unauthorised occupant.
                picker.SetByImportedNumber = "17003";
                Application.DoEvents();
                Assert.Equal(new object[] { 2L, "Кузнецов Олег Сергеевич", "Самовольщик: Петров А. А." },
                    new object[] { picker.AccountId, ScreenWorld.Find<TextBox>(editor, "tbPhysicalPerson").Text, ScreenWorld.Find<Label>(editor, "labelSubbalance").Text });
                // The unified number typed in lower case, Enter pressed.
                var gkh = ScreenWorld.Find<TextBox>(editor, "tbGkhNumber");
                gkh.Text = "25аб000001";
                // OnKeyDown is protected, so it is invoked by reflection to simulate pressing
                // Enter in the box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gkh, new object[] { new KeyEventArgs(Keys.Enter) });
                Application.DoEvents();
                // The unified number, typed in lower case, still finds account 1.
                Assert.Equal(1L, picker.AccountId);
                picker.SetByAccountId = 2;
                Application.DoEvents();
                Assert.Equal("Кузнецов Олег Сергеевич", ScreenWorld.Find<TextBox>(editor, "tbPhysicalPerson").Text);
                picker.SetByAccountId = 1;
                Application.DoEvents();
                Assert.Equal("Сидоров Пётр Иванович", ScreenWorld.Find<TextBox>(editor, "tbPhysicalPerson").Text);
                // Choosing a flat's address selects the account at that flat.
                picker.SelectedText = Mira17 + ",кв. 3";
                Application.DoEvents();
                Assert.Equal(2L, picker.AccountId);
            });
            Assert.Empty(dialogs.Texts);
        }

        /// <summary>
        /// Calls the number service directly: the formatted and digit-only forms of a number, an
        /// unknown number, a file's number with a name, and a phone number.
        /// </summary>
        [Fact]
        public void NumbersAreFoundByTheirDigitsAnUnknownOneAsAccountZeroAndAnOutsideOneWithItsTenantsNameOrPhone()
        {
            ScreenWorld.Run(world =>
            {
                var numbers = Accounts(world).Services.Get<IAccountNumberService>();
                Assert.Equal(new object[] { 1L, "01-0000-1000-01" }, new object[] { numbers.GetAccountFullNumberByFullNumber("01-0000-1000-01").AccountId,
                    numbers.GetAccountFullNumberByFullNumber("10000100001").FullNumberFormatted });
                // An unknown number yields account 0 rather than an exception.
                Assert.Equal(0L, numbers.GetAccountFullNumberByFullNumber("99-9999-9999-99").AccountId);
                // A file's number with the tenant's name: the whole name, or the surname and the first letters.
                Assert.Equal(new[] { 1L, 1L, 0L, 2L }, new[]
                {
                    numbers.GetAccountFullNumber_ByObtainNumberAndFio("010000100001", "", "СИДОРОВ", "Пётр", "Иванович", true).AccountId,
                    numbers.GetAccountFullNumber_ByObtainNumberAndFio("5012", "5012", "Сидоров", "П", "И", false).AccountId,
                    numbers.GetAccountFullNumber_ByObtainNumberAndFio("010000100001", "", "Сидоров", "П", "И", true).AccountId,
                    numbers.GetAccountFullNumber_ByObtainNumberAndFio("", "17003", "Кузнецов", "Олег", "", false).AccountId
                });
                // The extra spaces around and inside the full name do not stop the match.
                Assert.Equal(1L, Accounts(world).Services.Get<IAccountService>().GetAccountIdByNumberFio("", "5012", " Сидоров  Пётр Иванович "));
                Assert.Equal(new[] { 1L, 0L }, new[] { numbers.GetFlatLodgerByPhone("8 (914) 000-00-01").AccountId, numbers.GetFlatLodgerByPhone("8 (914) 999-99-99").AccountId });
            });
        }

        /// <summary>
        /// Account 2 opened before the last charge, so the same save stores its comment but refuses
        /// the change of person type.
        /// </summary>
        [Fact]
        public void TheCommentIsSavedAndThePersonTypeOnlyForAnAccountOpenedAfterTheLastChargeDate()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var editor = OpenFor(world, "AccountEditorOpen", 2);
                ScreenWorld.Find<TextBox>(editor, "tbComment").Text = "Звонить вечером";
                ScreenWorld.Find<RadioButton>(editor, "rbJuridicalPerson").Checked = true;
                ScreenWorld.Click(editor, "btnSave");
                // The comment is saved while the account stays a physical person, which is the
                // case the single "Сохранение прервано" box refers to.
                Assert.Equal(new object[] { "Звонить вечером", true },
                    new object[] { world.Scalar("SELECT time_comment FROM public.accounts WHERE accountid = 2"), world.Scalar("SELECT isphysicalperson FROM public.accounts WHERE accountid = 2") });
                // Clears the comment again so that other tests see account 2 as it was.
                world.Scalar("UPDATE public.accounts SET time_comment = '' WHERE accountid = 2");

                // A new account opened after the last charge date, on which the change of type is
                // saved.
                var id = NewAccount(world, Lenina5 + ",кв. 2", "Редакторов");
                editor = OpenFor(world, "AccountEditorOpen", id);
                ScreenWorld.Find<RadioButton>(editor, "rbJuridicalPerson").Checked = true;
                ScreenWorld.Click(editor, "btnSave");
                Assert.Equal(false, world.Scalar("SELECT isphysicalperson FROM public.accounts WHERE accountid = @p0", id));
                Forget(world, id);
            });
            Assert.Equal(new[] { "Сохранение прервано" }, dialogs.Closed);
            Assert.Contains("дата создания лицевого(", dialogs.Texts.Single());
        }

        /// <summary>
        /// Closes a new account at the end of its second month and then tries to close it again.
        /// </summary>
        [Fact]
        public void AClosedAccountsServicesEndOnItsDayAndItIsNotClosedTwice()
        {
            var dialogs = OnNewAccount(Lenina5 + ",кв. 4", "Закрываемый", "AccountEditorOpen", (world, id, editor) =>
            {
                ScreenWorld.Find<DateTimePicker>(editor, "dtCloseAccount").Value = new DateTime(2024, 7, 31);
                ScreenWorld.Click(editor, "btnCloseAccount");
                // The second click is refused, which adds the third and fourth titles checked
                // below.
                ScreenWorld.Click(editor, "btnCloseAccount");

                // The closing day becomes the account's closed date, the end of all its service
                // periods and the end of its tenant's period.
                Assert.Equal(new DateTime(2024, 7, 31), world.Scalar("SELECT closed FROM public.accounts WHERE accountid = @p0", id));
                Assert.Equal("2024-07-31", world.Scalar("SELECT string_agg(DISTINCT periodenddate::text, ',') FROM public.account_service_periods WHERE accountid = @p0", id));
                Assert.Equal(new DateTime(2024, 7, 31), world.Scalar("SELECT period_end FROM public.flat_lodgers WHERE accountid = @p0", id));
            });
            Assert.Equal(new[] { "Закрыть ЛС?", "Выполнено", "Закрыть ЛС?", "Закрыть ЛС не удалось." }, dialogs.Closed);
            // The last message names the day the account was already closed on.
            Assert.Equal("Лицевой счет уже закрыт 31.07.2024", dialogs.Texts.Last());
        }

        /// <summary>
        /// Opens the document journal from the editor's link and lists the transactions of the last
        /// charged month.
        /// </summary>
        [Fact]
        public void TheDocumentJournalLinkListsTheAccountsTransactionsOfTheLastChargedMonthUnderTheirHeaders()
        {
            ScreenWorld.Run(world =>
            {
                var journal = world.OpenFrom(OpenFor(world, "AccountEditorOpen", 1), "lblTransactionRegister");
                ScreenWorld.Click(journal, "btGet");
                var list = ScreenWorld.Find<BrightIdeasSoftware.ObjectListView>(journal, "dlvData");
                // One of the listed transactions has this sample amount.
                Assert.Contains(1641.61m, list.Objects.Cast<Infrastructure.Interface.BusinessEntities.Bank.TransactionJournal>().Select(row => row.Amount));
                // Every column but the hidden first is as wide as its header, so that the header and the cells show.
                Assert.All(list.Columns.Cast<ColumnHeader>().Skip(1), column => Assert.True(column.Width >= TextRenderer.MeasureText(column.Text, list.Font).Width, column.Text));
            });
        }

        /// <summary>
        /// Opens each link from a fresh editor for account 1 and records the type of the screen
        /// shown and the account it shows.
        /// </summary>
        [Fact]
        public void EachLinkOpensItsScreenForTheAccount()
        {
            var opened = new System.Collections.Generic.List<string>();
            var dialogs = ScreenWorld.Run(world =>
            {
                foreach (var link in new[] { "lblTrialBalance", "lblTransactionRegister", "lblDebtAbsenceInformation", "lblCollectorAgency",
                    "lblChangeAccountPersonSameAccount", "lblChangeAccountPerson", "lblOwners", "lblEditCounter", "lblAccountAdditionalInfo",
                    "lblServiceUsageVolumes" })
                {
                    var screen = world.OpenFrom(OpenFor(world, "AccountEditorOpen", 1), link);
                    // A screen without an accountPicker1 yields 0 through FirstOrDefault, which is
                    // why the owners screen is expected as 0.
                    var account = screen.Controls.Find("accountPicker1", true).OfType<AccountPicker>().Select(picker => picker.AccountId).FirstOrDefault();
                    opened.Add(screen.GetType().Name + " " + account);
                }
                var editor = OpenFor(world, "AccountEditorOpen", 1);
                ScreenWorld.Click(editor, "btnBill");
                // The bill is built for the editor's account (its bill rows' accounts).
                var bill = (Control)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart;
                // Reads the rows of the report's "BillAccount" data source, whose bill_accountId
                // must be the editor's account.
                var accounts = BillAndBalanceReports.ReportScreens.Shown(ScreenWorld.Find<FastReport.Preview.PreviewControl>(bill, "previewControl1"), "BillAccount");
                opened.Add(bill.GetType().Name + " " + string.Join(",", accounts.Rows.Cast<System.Data.DataRow>().Select(row => row["bill_accountId"])));
            });
            Assert.Equal(new[]
            {
                "InquiryChargePaymentView 1", "TransactionRegisterView 1", "DebtAbsenceInformationView 1", "CollectorAgencyContractPeriodView 1",
                "ChangeAccountPersonSameAccountView 1", "ChangeAccountPersonView 1", "ApartmentOwnersView 0", "CounterEditView 1",
                "AccountAdditionalInfoView 1", "ServiceUsageVolumesView 1", "BillView 1"
            }, opened);
            Assert.Empty(dialogs.Texts);
        }

        /// <summary>
        /// Runs without the program, on entities only.
        /// </summary>
        [Fact]
        public void ACopiedAccountsPeriodsServicesAndUtilitiesChangeWithoutTheOriginal()
        {
            var account = new Account(1);
            account.AddAccountPeriod(new AccountPeriod { Square = 50m });
            account.AddAccountService(new AccountServicePeriod());
            account.AddAccountUtility(new AccountUtility(1));

            // After Clone, adding a period to the copy and clearing its services and utilities
            // must leave the original's single entries alone.
            var copy = (Account)account.Clone();
            copy.AddAccountPeriod(new AccountPeriod { Square = 60m });
            copy.ClearAccountServices();
            copy.ClearAccountUtility();

            Assert.Single(account.AccountPeriods);
            Assert.Single(account.AccountService);
            Assert.Single(account.AccountUtility);
            Assert.Equal(2, copy.AccountPeriods.Count);
        }
    }
}
