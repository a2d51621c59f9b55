using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db26Charges
{
    /// <summary>
    /// Банк › Начисления (CalculationView) and the choice of its register (SelectionChargeRegistersView) on the sample
    /// of database/940_sample_charges.sql: the registers of December 2023 to May 2024 charged (their months closed),
    /// that of June 2024 open.
    /// </summary>
    public class CalculationViewTests
    {
        private const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        private static void ChooseRegister(ChargesWorld world, Control charges, string id)
        {
            world.Click(charges, "btnFindRegister");
            var registers = world.Shown;
            ChargesWorld.Find<RadioButton>(registers, "rbAll").Checked = true;
            ChargesWorld.Select(registers, "lvRegisters", id);
            world.Click(registers, "btnSelect");
        }

        [Fact]
        public void TheOpenMonthIsChargedForAHouseListedAndDeletedAndAClosedMonthOrNoGroupIsRefused()
        {
            var dialogs = ChargesWorld.Run(world =>
            {
                var charges = world.Open("BankingWorkItemController", "CalculationView");
                ChooseRegister(world, charges, "2607");
                Assert.Same(charges, world.Shown);
                Assert.Equal("7", ChargesWorld.Find<TextBox>(charges, "numNumber").Text);

                ChargesWorld.Find<RadioButton>(charges, "rbAddressGroup").Checked = true;
                world.Click(charges, "btnStartBilling");
                ChargesWorld.Find<RadioButton>(charges, "rbAddress").Checked = true;
                ChargesWorld.Find<AccountPicker>(charges, "accountPicker1").SelectedText = Mira17;
                ChargesWorld.Find<CheckBox>(charges, "cbViewResult").Checked = true;
                world.Click(charges, "btnStartBilling");

                var rows = ChargesWorld.Find<ListView>(charges, "lvCalculations").Items.Cast<ListViewItem>()
                    .Select(row => row.SubItems[6].Text + " " + row.SubItems[8].Text).ToList();
                Assert.Equal(new[] { "Водоотведение 266.70", "Горячее водоснабжение 630.90", "Подвоз воды 875.00", "Холодное водоснабжение 180.80" }, rows);
                Assert.Equal(1953.40m, world.Scalar("SELECT sum(amount) FROM calculations.charges WHERE transactionregisterid = 2607 AND accountid = 2"));

                world.Click(charges, "btnDeleteBilling", DialogResult.Yes);
                Assert.Empty(ChargesWorld.Find<ListView>(charges, "lvCalculations").Items);
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM calculations.charges WHERE transactionregisterid = 2607"));

                ChooseRegister(world, charges, "2606");
                world.Click(charges, "btnStartBilling");
            });
            Assert.Equal(new[] { "Внимание", "Начисление завершено", "Удалить?", "Удаление завершено", "Начисление прервано" }, dialogs.Closed);
            Assert.StartsWith("Не выбранно значение фильтра 'Группа адресов'", dialogs.Texts[0]);
            Assert.Contains("Месяц 05.2024 закрыт: последнее начисление 31.05.2024", dialogs.Texts[4]);
        }

        [Fact]
        public void ARegisterIsAddedForAnOpenMonthOnlyItsServicesActNumberSavedAndItIsDeleted()
        {
            var dialogs = ChargesWorld.Run(world =>
            {
                var charges = world.Open("BankingWorkItemController", "CalculationView");
                world.Click(charges, "btnFindRegister");
                var registers = world.Shown;
                ChargesWorld.Find<RadioButton>(registers, "rbAll").Checked = true;

                world.Click(registers, "btnNewRegister");
                ChargesWorld.Find<DateTimePicker>(registers, "dtRegisterMonth").Value = new DateTime(2024, 5, 1);
                world.Click(registers, "btnSaveChargeRegister");
                ChargesWorld.Find<DateTimePicker>(registers, "dtRegisterMonth").Value = new DateTime(2024, 7, 1);
                ChargesWorld.Find<NumericEdit>(registers, "numNumber").Value = 8;
                ChargesWorld.Find<TextBox>(registers, "tbNote").Text = "Начисления за июль";
                world.Click(registers, "btnSaveChargeRegister");
                var added = Convert.ToInt64(world.Scalar("SELECT transactionregisterid FROM registers.charge_registers WHERE periodstartdate = '2024-07-01'"));
                Assert.Equal("2024-07-31 8 Начисления за июль", world.Scalar("SELECT c.periodenddate || ' ' || r.number || ' ' || r.note " +
                    "FROM registers.transaction_registers r JOIN registers.charge_registers c USING (transactionregisterid) WHERE transactionregisterid = @p0", added));

                ChargesWorld.Select(registers, "lvRegisters", "2606");
                Assert.Equal(new[] { "А-0524-01", "", "", "А-0524-02", "" },
                    ChargesWorld.Find<ListView>(registers, "lvRegisterService").Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text));
                ChargesWorld.Find<ListView>(registers, "lvRegisterService").Items[1].Selected = true;
                ChargesWorld.Find<TextBox>(registers, "tbActNumber").Text = "А-0524-03";
                world.Click(registers, "btnActNumberSave");
                Assert.Equal("А-0524-03", world.Scalar("SELECT act_number FROM registers.charge_register_acts WHERE transactionregisterid = 2606 AND serviceid = 3"));
                world.Scalar("DELETE FROM registers.charge_register_acts WHERE transactionregisterid = 2606 AND serviceid = 3");

                ChargesWorld.Select(registers, "lvRegisters", added.ToString());
                world.Click(registers, "btnDeleteRegister", DialogResult.Yes);
                Assert.DoesNotContain(added.ToString(), ChargesWorld.Find<ListView>(registers, "lvRegisters").Items.Cast<ListViewItem>().Select(row => row.Text));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM registers.transaction_registers WHERE transactionregisterid = @p0", added));
            });
            Assert.Equal(new[] { "Сохранение прервано", "Удалить?" }, dialogs.Closed);
            Assert.Contains("Выбранный месяц меньше даты последнего начисления", dialogs.Texts[0]);
        }
    }
}
