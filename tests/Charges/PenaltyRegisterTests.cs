/*
 * Opens the penalty register screen and checks that its single register row shows the sum of all
 * penalty charge transactions. It then selects that row, deletes the register with a confirmed
 * Yes, and checks in the database that both the register and every charge transaction are gone.
 * The deletion empties sample data, so the run charges the register again before it ends.
 */
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Charges
{
    /// <summary>
    /// Банк › Начисление пени (PenaltyRegisterView): the registers of penalties, the sample's of May 2024.
    /// </summary>
    public class PenaltyRegisterTests
    {
        [Fact]
        public void ThePenaltyRegisterIsListedWithItsSumAndChargesAndIsDeletedWithThem()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("BankingWorkItemController", "PenaltyRegisterView");
                var registers = ScreenWorld.Find<ObjectListView>(screen, "olPenaltyRegister");
                // The expected sum is read from the database, not written out. The row's amount
                // must equal the total of every charge transaction, which holds only while one
                // register exists.
                var sum = world.Scalar("SELECT sum(amount) FROM penalty.charge_transactions");
                Assert.Equal(new[] { "1 2024-05-31 Энский район " + sum },
                    registers.Objects.Cast<TransactionRegister>().Select(r => r.Number + " " + r.Date.ToString("yyyy-MM-dd") + " " + r.HeatregionName + " " + r.SumAmount));

                registers.SelectedIndex = 0;
                Application.DoEvents();
                Assert.NotEmpty(ScreenWorld.Find<ObjectListView>(screen, "olPenaltyRegisterTransactions").Objects.Cast<object>());
                Screens.ClickYes(world, screen, "btnDeleteRegister");
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM registers.transaction_registers WHERE transactionregistertypeid = 4"));
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM penalty.charge_transactions"));
                // The sample's register charged again.
                world.Scalar("SELECT penalty.do_charge('2024-05-31', 1)");
            });
            // Only the delete confirmation and its completion message may close during the run, in
            // this order.
            Assert.Equal(new[] { "Удалить?", "Удаление завершено" }, dialogs.Closed);
        }
    }
}
