/*
 * Drives the charges screen and its register chooser end to end on a sample database inside
 * ScreenWorld.Run. Run returns the captions of the dialogs that closed (Closed) and their texts
 * (Texts). The first test charges the open month for one house, checks the listed and stored
 * amounts, deletes the charges and then tries a closed month. The second saves a new register,
 * stores an act number and deletes the new register. Each test undoes its own changes, so the
 * sample stays as the other tests expect it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Charges
{
    /// <summary>
    /// Банк › Начисления (CalculationView) and the choice of its register (SelectionChargeRegistersView) on the sample
    /// of database/940_sample_charges.sql: the registers of December 2023 to May 2024 charged (their months closed),
    /// that of June 2024 open.
    /// </summary>
    public class CalculationViewTests
    {
        /// <summary>
        /// The account picker path of the house charged in the first test, in the picker's
        /// comma-separated form.
        /// </summary>
        private const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        /// <summary>
        /// Opens the register chooser from the charges screen, switches it to all registers so the
        /// list is not narrowed, selects the register by its id and confirms. Screens.Shown must be
        /// read while the chooser is the screen on top.
        /// </summary>
        private static void ChooseRegister(ScreenWorld world, Control charges, string id)
        {
            ScreenWorld.Click(charges, "btnFindRegister");
            var registers = Screens.Shown(world);
            ScreenWorld.Find<RadioButton>(registers, "rbAll").Checked = true;
            Screens.Select(registers, "lvRegisters", id);
            ScreenWorld.Click(registers, "btnSelect");
        }

        [Fact]
        public void TheOpenMonthIsChargedForAHouseListedAndDeletedAndAClosedMonthOrNoGroupIsRefused()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var charges = world.Open("BankingWorkItemController", "CalculationView");
                ChooseRegister(world, charges, "2607");
                // Confirming closes the chooser, which puts the charges screen back on top with
                // the chosen register's number filled in.
                Assert.Same(charges, Screens.Shown(world));
                Assert.Equal("7", ScreenWorld.Find<TextBox>(charges, "numNumber").Text);

                // Address-group mode with no group chosen makes this first start fail; the warning
                // it raises is the one checked in dialogs.Texts[0].
                ScreenWorld.Find<RadioButton>(charges, "rbAddressGroup").Checked = true;
                ScreenWorld.Click(charges, "btnStartBilling");
                ScreenWorld.Find<RadioButton>(charges, "rbAddress").Checked = true;
                ScreenWorld.Find<AccountPicker>(charges, "accountPicker1").SelectedText = Mira17;
                ScreenWorld.Find<CheckBox>(charges, "cbViewResult").Checked = true;
                ScreenWorld.Click(charges, "btnStartBilling");

                // Columns 6 and 8 hold the service and the amount. The decimal separator is turned
                // into a dot so that the expected strings hold under any culture.
                var rows = ScreenWorld.Find<ListView>(charges, "lvCalculations").Items.Cast<ListViewItem>()
                    .Select(row => row.SubItems[6].Text + " " + row.SubItems[8].Text.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")).ToList();
                Assert.Equal(new[] { "Водоотведение 266.70", "Горячее водоснабжение 630.90", "Подвоз воды 875.00", "Холодное водоснабжение 180.80" }, rows);
                // The listed amounts add up to the stored sum for account 2 in register 2607:
                // 266.70 + 630.90 + 875.00 + 180.80 = 1953.40.
                Assert.Equal(1953.40m, world.Scalar("SELECT sum(amount) FROM calculations.charges WHERE transactionregisterid = 2607 AND accountid = 2"));

                // ClickYes confirms the deletion. Afterwards the list must be empty and register
                // 2607 must have no charges left at all.
                Screens.ClickYes(world, charges, "btnDeleteBilling");
                Assert.Empty(ScreenWorld.Find<ListView>(charges, "lvCalculations").Items);
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM calculations.charges WHERE transactionregisterid = 2607"));

                // Register 2606 belongs to a charged month, so starting charges for it is
                // interrupted with the closed-month message in dialogs.Texts[4].
                ChooseRegister(world, charges, "2606");
                ScreenWorld.Click(charges, "btnStartBilling");
            });
            Assert.Equal(new[] { "Внимание", "Начисление завершено", "Удалить?", "Удаление завершено", "Начисление прервано" }, dialogs.Closed);
            Assert.StartsWith("Не выбранно значение фильтра 'Группа адресов'", dialogs.Texts[0]);
            Assert.Contains("Месяц 05.2024 закрыт: последнее начисление 31.05.2024", dialogs.Texts[4]);
        }

        [Fact]
        public void ARegisterIsAddedForAnOpenMonthOnlyItsServicesActNumberSavedAndItIsDeleted()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var charges = world.Open("BankingWorkItemController", "CalculationView");
                ScreenWorld.Click(charges, "btnFindRegister");
                var registers = Screens.Shown(world);
                ScreenWorld.Find<RadioButton>(registers, "rbAll").Checked = true;

                // The first save uses a month before the last charge date and is refused; the
                // second uses a later month with a number and a note, and is saved.
                ScreenWorld.Click(registers, "btnNewRegister");
                ScreenWorld.Find<DateTimePicker>(registers, "dtRegisterMonth").Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(registers, "btnSaveChargeRegister");
                ScreenWorld.Find<DateTimePicker>(registers, "dtRegisterMonth").Value = new DateTime(2024, 7, 1);
                ScreenWorld.Find<NumericEdit>(registers, "numNumber").Value = 8;
                ScreenWorld.Find<TextBox>(registers, "tbNote").Text = "Начисления за июль";
                ScreenWorld.Click(registers, "btnSaveChargeRegister");
                // The new register's id is read back by its start month; its period end is
                // expected on that month's last day.
                var added = Convert.ToInt64(world.Scalar("SELECT transactionregisterid FROM registers.charge_registers WHERE periodstartdate = '2024-07-01'"));
                Assert.Equal("2024-07-31 8 Начисления за июль", world.Scalar("SELECT c.periodenddate || ' ' || r.number || ' ' || r.note " +
                    "FROM registers.transaction_registers r JOIN registers.charge_registers c USING (transactionregisterid) WHERE transactionregisterid = @p0", added));

                Screens.Select(registers, "lvRegisters", "2606");
                // Column 2 of the service list holds act numbers. The row selected next has none,
                // and its new number is expected to be stored for service 3 of register 2606.
                Assert.Equal(new[] { "А-0524-01", "", "", "А-0524-02", "" },
                    ScreenWorld.Find<ListView>(registers, "lvRegisterService").Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text));
                ScreenWorld.Find<ListView>(registers, "lvRegisterService").Items[1].Selected = true;
                ScreenWorld.Find<TextBox>(registers, "tbActNumber").Text = "А-0524-03";
                ScreenWorld.Click(registers, "btnActNumberSave");
                Assert.Equal("А-0524-03", world.Scalar("SELECT act_number FROM registers.charge_register_acts WHERE transactionregisterid = 2606 AND serviceid = 3"));
                // The act row is deleted directly so that register 2606 keeps its acts as they
                // were.
                world.Scalar("DELETE FROM registers.charge_register_acts WHERE transactionregisterid = 2606 AND serviceid = 3");

                Screens.Select(registers, "lvRegisters", added.ToString());
                // Deleting the new register must remove it from the list and from
                // transaction_registers.
                Screens.ClickYes(world, registers, "btnDeleteRegister");
                Assert.DoesNotContain(added.ToString(), ScreenWorld.Find<ListView>(registers, "lvRegisters").Items.Cast<ListViewItem>().Select(row => row.Text));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM registers.transaction_registers WHERE transactionregisterid = @p0", added));
            });
            // Only the refused save and the delete confirmation appear; the successful saves show
            // no dialog.
            Assert.Equal(new[] { "Сохранение прервано", "Удалить?" }, dialogs.Closed);
            Assert.Contains("Выбранный месяц меньше даты последнего начисления", dialogs.Texts[0]);
        }
    }
}
