/*
 * Drives the account screens through their real controls and checks each outcome twice: in the
 * lists the screen shows and in the rows the database holds afterwards. Every test runs inside
 * ScreenWorld.Run. Afterwards it compares, in order, the captions of the dialogs closed along the
 * way and the texts of chosen ones, so a refusal is proved by both an unchanged table and its
 * message. The private helpers find controls by name and pump Application.DoEvents after a click
 * or selection, so the screen's handlers have run before the next step reads it. Most tests start
 * from AccountEditorTests.OnNewAccount, whose callback receives the world, the new account's id
 * and the opened screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Accounts
{
    /// <summary>
    /// The Абоненты screens of an account as a user goes through them: a new account, its ownership form, additional
    /// attributes, services and utilities, squares and one-off volumes; what each adds, saves or deletes read back from
    /// the database, and the messages of what it refuses.
    /// </summary>
    public class AccountScreensTests
    {
        /// <summary>
        /// Reads one sub-item column of every row of the named list view, in display order. An
        /// empty list gives an empty array, and a column past a row's sub-items throws. Callers
        /// compare these arrays with Assert.Equal, so row order matters.
        /// </summary>
        private static string[] Column(Control screen, string list, int column)
        {
            return ScreenWorld.Find<ListView>(screen, list).Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// Clicks the screen's own button of the name (a document panel inside it has buttons of the same names).
        /// </summary>
        private static void Press(Control screen, string button)
        {
            // Controls.Find with true searches the whole control tree, and First throws when no
            // Button of that name exists.
            screen.Controls.Find(button, true).OfType<Button>().First().PerformClick();
            // Lets the click's handlers and any posted messages finish before the test reads the
            // screen or the database.
            Application.DoEvents();
        }

        private static void Select(Control screen, string list, int row)
        {
            var view = ScreenWorld.Find<ListView>(screen, list);
            // Clearing first leaves exactly one row selected, so a handler reading the selection
            // sees only the wanted row.
            view.SelectedIndices.Clear();
            // Callers pass an IndexOf result, so a row that is not shown arrives as -1 and fails
            // the test here.
            view.Items[row].Selected = true;
            Application.DoEvents();
        }

        internal static void Choose(Control screen, string combo, string text)
        {
            var box = ScreenWorld.Find<ComboBox>(screen, combo);
            // Matches items by their ToString, so the combo's items must print as the shown name.
            // First throws if no item has that text. The method is internal so other test classes
            // can reuse it.
            box.SelectedItem = box.Items.Cast<object>().First(item => item.ToString() == text);
            Application.DoEvents();
        }

        /// <summary>
        /// Sets both ends of a period without pumping messages; the save that follows reads the two
        /// pickers.
        /// </summary>
        private static void Dates(Control screen, string start, DateTime from, string end, DateTime to)
        {
            ScreenWorld.Find<DateTimePicker>(screen, start).Value = from;
            ScreenWorld.Find<DateTimePicker>(screen, end).Value = to;
        }

        [Fact]
        public void ANewAccountOpensAtAFlatWithItsTenantSquaresNumberAndTheRegionsServices()
        {
            long id = 0;
            var dialogs = ScreenWorld.Run(world =>
            {
                // Every confirmation in this run is answered Yes, so the second create is not
                // stopped by its Создать? question.
                world.Dialogs.Answer = DialogResult.Yes;
                var screen = world.Open("AccountWorkItemController", "NewAccountView");
                // The first click comes before any field is filled, so creation is refused. The
                // text of that first dialog is checked below for both the missing flat and the
                // missing surname.
                ScreenWorld.Click(screen, "btnCreateAccount");
                // The flat is chosen by its full path, the house path with the flat appended after
                // a comma.
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = AccountEditorTests.Lenina5 + ",кв. 10";
                ScreenWorld.Find<TextBox>(screen, "tbSurname").Text = "Петренко";
                ScreenWorld.Find<TextBox>(screen, "tbName").Text = "Ольга";
                ScreenWorld.Find<TextBox>(screen, "tbImportedNumber").Text = "5007";
                ScreenWorld.Find<NumericEdit>(screen, "numSquare").Value = 48.3m;
                ScreenWorld.Find<NumericEdit>(screen, "numLivingSquare").Value = 30.1m;
                ScreenWorld.Click(screen, "btnCreateAccount");

                // max(accountid) picks the account just created at this flat, even if the address
                // held one before.
                id = Convert.ToInt64(world.Scalar("SELECT max(accountid) FROM public.accounts WHERE addressobjectid = @p0", AccountEditorTests.Lenina5 + ",кв. 10"));
                // The full number is 01, then the id padded to five digits, then 00001; for id 42
                // that gives 010004200001.
                Assert.Equal("01" + id.ToString("00000") + "00001", world.Scalar("SELECT fullnumber FROM public.account_full_numbers WHERE accountid = @p0", id));
                // A single query joins the account, tenant, person and period rows, so a missing
                // row in any of them fails the match. The square comes back with two decimals, so
                // 48.3 is read as 48.30.
                Assert.Equal("Петренко 5007 2024-06-01 48.30", world.Scalar("SELECT p.surname || ' ' || a.importednumber || ' ' || a.opened || ' ' || s.square FROM public.accounts a " +
                    "JOIN public.flat_lodgers l USING (accountid) JOIN public.physical_persons p USING (physicalpersonid) JOIN public.account_periods s USING (accountid) WHERE a.accountid = @p0", id));
                // The services editor opens for the new account with the flat services of the region's groups.
                var services = (Control)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart;
                // The services editor is the active smart part of the content workspace, opened on
                // its own for the new account.
                Assert.Equal(id, ScreenWorld.Find<AccountPicker>(services, "accountPicker1").AccountId);
                Assert.Contains("Отопление", Column(services, "lvServices", 0));
                // Counts the editor's services that also appear on the creation screen and
                // requires every one of them to be there, so the editor shows no service the
                // creation screen did not list.
                Assert.Equal(Column(screen, "lvServices", 0).Where(name => Column(services, "lvServices", 0).Contains(name)).Count(), Column(services, "lvServices", 0).Length);
                AccountEditorTests.Forget(world, id);
            });
            // Three dialogs in order: the refusal, the confirmation answered Yes, and the
            // completion.
            Assert.Equal(new[] { "создания лицевого счета", "Создать?", "Сохранение завершено" }, dialogs.Closed);
            Assert.Contains("Не выбрана квартира или частный дом", dialogs.Texts[0]);
            Assert.Contains("Не указана 'Фамилия'", dialogs.Texts[0]);
        }

        [Fact]
        public void AnOwnershipFormPeriodIsAddedRefusedWhereItMeetsAnotherAndDeleted()
        {
            // The address, the surname and the command that opens the ownership screen for the new
            // account.
            var dialogs = AccountEditorTests.OnNewAccount(AccountEditorTests.Mira17 + ",кв. 8", "Собственников", "OwnershipformViewOpen", (world, id, screen) =>
            {
                // Two periods of the same form, both running to DatePeriodMax. The second starts
                // inside the first, so only the first save succeeds.
                foreach (var from in new[] { new DateTime(2024, 6, 1), new DateTime(2024, 9, 1) })
                {
                    Press(screen, "btnNew");
                    Choose(screen, "cbOwnerforms", "Муниципальная собственность");
                    Dates(screen, "dtStartDate", from, "dtEndDate", Base.DatePeriodMax);
                    Press(screen, "btnSave");
                }
                // Column 2 holds the form name, and a single row proves the refused save added
                // nothing to the list.
                Assert.Equal(new[] { "Муниципальная собственность" }, Column(screen, "olvOwnershipformPeriod", 2));
                Assert.Equal(2L, world.Scalar("SELECT ownershipformid FROM public.account_ownershipform_periods WHERE accountid = @p0", id));

                Select(screen, "olvOwnershipformPeriod", 0);
                Press(screen, "btnDelete");
                Assert.Empty(Column(screen, "olvOwnershipformPeriod", 2));
                // The deletion is checked in the database as well as in the list.
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.account_ownershipform_periods WHERE accountid = @p0", id));
            });
            // Each save's outcome comes first, then the confirmed deletion.
            Assert.Equal(new[] { "Сохранение завершено", "Сохранение прервано", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            // The refusal text names the period the new one meets, with DatePeriodMax shown as its
            // end.
            Assert.Contains("Период пересекается с периодом с 01.06.2024 по 01.12.9998", dialogs.Texts[1]);
        }

        [Fact]
        public void AnAdditionalAttributesValueIsAddedRefusedWhereItMeetsAnotherOfItsKindAndDeleted()
        {
            var dialogs = AccountEditorTests.OnNewAccount(AccountEditorTests.Mira17 + ",кв. 9", "Атрибутов", "AccountAdditionalInfoViewOpen", (world, id, screen) =>
            {
                // Two values of one parameter over the same period: the first is stored, and the
                // second meets it and is refused.
                foreach (var value in new[] { "50", "30" })
                {
                    Press(screen, "btnNew");
                    Choose(screen, "cbAccountAdditionalParameter", "Процент льготы");
                    ScreenWorld.Find<TextBox>(screen, "tbAccountAdditionalValue").Text = value;
                    Dates(screen, "dtValuePeriodStart", new DateTime(2024, 6, 1), "dtValuePeriodEnd", Base.DatePeriodMax);
                    Press(screen, "btnSave");
                }
                // Column 3 holds the value, and only the first one remains.
                Assert.Equal(new[] { "50" }, Column(screen, "lvAdditionalValues", 3));
                Assert.Equal("50", world.Scalar("SELECT value FROM public.account_additional_values WHERE accountid = @p0", id));

                Select(screen, "lvAdditionalValues", 0);
                Press(screen, "btnDelete");
                Assert.Empty(Column(screen, "lvAdditionalValues", 3));
            });
            // A successful save on this screen closes no dialog, so the refusal is the first text
            // recorded.
            Assert.Equal(new[] { "Сохранение прервано", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            Assert.Contains("Период пересекается с периодом с 01.06.2024 по 01.12.9998", dialogs.Texts[0]);
        }

        [Fact]
        public void AServicePeriodIsAddedAndDeletedTheOneBeforeLastingAgainButNotInAChargedMonth()
        {
            var dialogs = AccountEditorTests.OnNewAccount(AccountEditorTests.Mira17 + ",кв. 10", "Услугин", "ServicesAndUtilitiesOpen", (world, id, screen) =>
            {
                // The new hot water period is set up inactive, on the standard quota, starting
                // after the account's opening and running to DatePeriodMax.
                Choose(screen, "cbService", "Горячее водоснабжение");
                Choose(screen, "cbQuotaType", "Норматив");
                ScreenWorld.Find<CheckBox>(screen, "chbServiceActive").Checked = false;
                Dates(screen, "dtServiceStart", new DateTime(2024, 9, 1), "dtServiceEnd", Base.DatePeriodMax);
                ScreenWorld.Click(screen, "btnAddService");
                // Lists every period of service 9 for the account as active flag, start and end,
                // ordered by start, in one comma-separated string.
                Func<string> hotWater = () => string.Join(" ", Convert.ToString(world.Scalar("SELECT string_agg(isactive || ' ' || periodstartdate || ' ' || periodenddate, ', ' ORDER BY periodstartdate) " +
                    "FROM public.account_service_periods WHERE accountid = @p0 AND serviceid = 9", id)));
                // Adding the later period ended the earlier active one the day before it starts,
                // and the new one runs open-ended.
                Assert.Equal("true 2024-06-01 2024-08-31, false 2024-09-01 9998-12-01", hotWater());

                // Column 3 holds the start date in the current culture's short form, so the lookup
                // formats the date the same way.
                var rows = Column(screen, "lvServices", 3).ToList();
                Select(screen, "lvServices", rows.IndexOf(new DateTime(2024, 9, 1).ToShortDateString()));
                ScreenWorld.Click(screen, "btnDeleteService");
                // Deleting the later period gives the earlier one its open end again, leaving a
                // single row.
                Assert.Equal("true 2024-06-01 9998-12-01", hotWater());

                // A sample account's period that starts in a charged month.
                var charged = AccountEditorTests.OpenFor(world, "ServicesAndUtilitiesOpen", 1);
                Select(charged, "lvServices", 0);
                // With Yes as the answer, the confirmation passes and the deletion itself is
                // refused with the Удаление прервано dialog.
                ScreenWorld.Click(charged, "btnDeleteService");
            });
            // Only the new period's save and the two deletions show dialogs. The last text
            // explains the refusal through the region's last charge date.
            Assert.Equal(new[] { "Сохранение завершено", "Удалить?", "Удаление завершено", "Удалить?", "Удаление прервано" }, dialogs.Closed);
            Assert.Contains("Период начинается 01.01.2015, в уже начисленном месяце (начислено по 31.05.2024): его меняет перерасчет", dialogs.Texts.Last());
        }

        [Fact]
        public void ASquaresPeriodIsAddedAndDeletedWithItsHistoryAndThatOfItsAddress()
        {
            var dialogs = AccountEditorTests.OnNewAccount(AccountEditorTests.Mira17 + ",кв. 11", "Площадкин", "AccountSquareOpen", (world, id, screen) =>
            {
                // The new period's start is typed in, and its end is set by the screen's own
                // button; the stored end below shows that the button gives DatePeriodMax.
                ScreenWorld.Click(screen, "btnNewSquare");
                ScreenWorld.Find<DateTimePicker>(screen, "dtSquareStart").Value = new DateTime(2024, 9, 1);
                ScreenWorld.Click(screen, "btnSquareMaxDate");
                ScreenWorld.Find<NumericEdit>(screen, "numSquare").Value = 56.2m;
                ScreenWorld.Find<NumericEdit>(screen, "numLivingSquare").Value = 40m;
                ScreenWorld.Click(screen, "btnSaveSquare");
                Func<string> squares = () => Convert.ToString(world.Scalar("SELECT string_agg(square || ' ' || periodstartdate || ' ' || periodenddate, ', ' ORDER BY periodstartdate) " +
                    "FROM public.account_periods WHERE accountid = @p0", id));
                // The account opened with 50.00. The new period cut that one to end the day before
                // its start.
                Assert.Equal("50.00 2024-06-01 2024-08-31, 56.20 2024-09-01 9998-12-01", squares());

                // Column 2 of the history holds the start date, in the current culture's short
                // form.
                Select(screen, "lvSquareHistory", Column(screen, "lvSquareHistory", 2).ToList().IndexOf(new DateTime(2024, 9, 1).ToShortDateString()));
                ScreenWorld.Click(screen, "btnDeleteSquare");
                // After the deletion, the earlier period runs open-ended again.
                Assert.Equal("50.00 2024-06-01 9998-12-01", squares());
                ScreenWorld.Click(screen, "btnSquareHistoryView");
                // The latest first: the deletion gives the period before its end again; the addition ended the one before.
                Assert.Equal(new[] { "Изменен", "Удален", "Добавлен", "Изменен", "Добавлен" }, Column(screen, "lvSquareHistoryAudit", 2));
                // The house's parameters (920's sample) in the history of the flat's address.
                ScreenWorld.Click(screen, "btnParametersHistoryView");
                // Items[0] is the latest audit entry. SubItems[4] holds the change text, where
                // addressobjectid went from empty to the house.
                Assert.Contains("addressobjectid:  -> " + AccountEditorTests.Mira17, ScreenWorld.Find<ListView>(screen, "lvParametersHistoryAudit").Items[0].SubItems[4].Text);
            });
            // The screen shows no dialog for the saved square; only the save of the new account
            // and the confirmed deletion appear.
            Assert.Equal(new[] { "Сохранение завершено", "Удалить?", "Удаление завершено" }, dialogs.Closed);
        }

        [Fact]
        public void AOneOffVolumeIsAddedAfterTheLastChargeDateAtItsRateAndDeleted()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                // Every confirmation is answered Yes, which lets the deletion below go ahead.
                world.Dialogs.Answer = DialogResult.Yes;
                var screen = AccountEditorTests.OpenFor(world, "ServiceUsageVolumesOpen", 2);
                Assert.Equal(new[] { "Подвоз воды" }, Column(screen, "lvServices", 0));
                Select(screen, "lvServices", 0);
                // The existing volume is shown with four decimals. Formatting 3.5m in the current
                // culture matches the list, decimal separator included.
                Assert.Equal(new[] { 3.5m.ToString("0.0000") }, Column(screen, "lvUsageVolumes", 1));
                // The first day lies before the region's last charge date and is refused with a
                // warning. The second is saved at 4.
                foreach (var day in new[] { new DateTime(2024, 5, 5), new DateTime(2024, 7, 5) })
                {
                    ScreenWorld.Click(screen, "btnUsageVolumeNew");
                    ScreenWorld.Find<DateTimePicker>(screen, "dtUsageVolumeDate").Value = day;
                    ScreenWorld.Find<NumericEdit>(screen, "numUsageVolume").Value = 4m;
                    ScreenWorld.Click(screen, "btnUsageVolumeSave");
                }
                // The stored row carries the rate found for the service on that date along with
                // the volume.
                Assert.Equal("4.0000 250.0000", world.Scalar("SELECT value || ' ' || rate FROM public.service_usage_volumes WHERE accountid = 2 AND date = '2024-07-05'"));

                // Row 0 is the volume just added: after its deletion only the older 3.5 is left.
                Select(screen, "lvUsageVolumes", 0);
                ScreenWorld.Click(screen, "btnUsageVolumeDelete");
                Assert.Equal(new[] { 3.5m.ToString("0.0000") }, Column(screen, "lvUsageVolumes", 1));

                // 970's radio point has no rate: the volume is refused with a warning alone.
                screen = AccountEditorTests.OpenFor(world, "ServiceUsageVolumesOpen", 2901);
                // The service is looked up by name, because its row position on this account's
                // list is not fixed.
                Select(screen, "lvServices", Column(screen, "lvServices", 0).ToList().IndexOf("Радиоточка"));
                ScreenWorld.Click(screen, "btnUsageVolumeNew");
                ScreenWorld.Find<DateTimePicker>(screen, "dtUsageVolumeDate").Value = new DateTime(2024, 7, 5);
                ScreenWorld.Find<NumericEdit>(screen, "numUsageVolume").Value = 1m;
                ScreenWorld.Click(screen, "btnUsageVolumeSave");
                // The count stays at 1, the row the account already had, so the refused volume was
                // not stored.
                Assert.Equal(1L, world.Scalar("SELECT count(*) FROM public.service_usage_volumes WHERE accountid = 2901"));
            });
            // The early date's warning, the confirmed deletion, and the missing-rate warning; the
            // successful save shows no dialog.
            Assert.Equal(new[] { "Внимание", "Удалить?", "Внимание" }, dialogs.Closed);
            Assert.Equal("Дата показания должна быть больше даты последнего начисления!", dialogs.Texts[0]);
            Assert.Equal("Не задан тариф для услуги на дату показания!", dialogs.Texts[2]);
        }
    }
}
