/*
 * Checks that saving a new square on the square editor with a start in a charged month writes a
 * recalculation register for the account. It also checks that the recalculation screen then books
 * one heating difference per charged month from that start. Afterwards it deletes the
 * recalculations through the screen and restores the account's periods and removes the register
 * with direct SQL, so the sample database is left as the other tests expect it.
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
    /// The change registers the account screens write when they save: a square saved on Абоненты › Площади
    /// (SquareEditorView) from a charged month waits in its register for the recalculation of the open month.
    /// </summary>
    public class ChangeRegisterTests
    {
        /// <summary>
        /// The picker path of the flat used on both screens.
        /// </summary>
        private const string Mira17Flat3 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 3";

        [Fact]
        public void ASquareSavedFromAChargedMonthIsRecalculatedInTheOpenMonth()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var squares = world.Open("AccountWorkItemController", "SquareEditorView");
                ScreenWorld.Find<AccountPicker>(squares, "accountPicker1").SelectedText = Mira17Flat3;
                ScreenWorld.Click(squares, "btnNewSquare");
                ScreenWorld.Find<NumericEdit>(squares, "numSquare").Value = 64.00m;
                ScreenWorld.Find<NumericEdit>(squares, "numLivingSquare").Value = 44.20m;
                // A start in a charged month, before the open one, is what makes the save write a
                // recalculation register.
                ScreenWorld.Find<DateTimePicker>(squares, "dtSquareStart").Value = new DateTime(2024, 4, 1);
                ScreenWorld.Find<TextBox>(squares, "tbComment").Text = "Перемер";
                ScreenWorld.Click(squares, "btnSaveSquare");
                var register = world.Scalar("SELECT transactionregisterid FROM public.account_periods WHERE accountid = 2 AND square = 64");
                // The register is found through the account period holding the new square. Its
                // detail is expected to run from the square's start to the last day of the last
                // charged month, for account 2, with recalculation type 3.
                Assert.Equal("3 2024-04-01 2024-05-31 2", world.Scalar("SELECT recalculationtypeid || ' ' || periodstartdate || ' ' || " +
                    "periodenddate || ' ' || accountid FROM registers.recalculation_register_details WHERE transactionregisterid = @p0", register));

                var recalculations = world.Open("BankingWorkItemController", "RecalculationView");
                ScreenWorld.Find<AccountPicker>(recalculations, "accountPicker1").SelectedText = Mira17Flat3;
                ScreenWorld.Click(recalculations, "btnGetRecalc");
                // Columns 5, 9 and 10 are joined. Each expected row is heating with an amount and
                // a month start, formatted in the current culture as the list shows them.
                Assert.Equal(new[] { string.Format("Отопление {0} {1:d}", 156.77m, new DateTime(2024, 4, 1)), string.Format("Отопление {0} {1:d}", 75.86m, new DateTime(2024, 5, 1)) },
                    ScreenWorld.Find<ListView>(recalculations, "lvRecalculations").Items.Cast<ListViewItem>()
                        .Select(row => row.SubItems[5].Text + " " + row.SubItems[9].Text + " " + row.SubItems[10].Text));

                Screens.ClickYes(world, recalculations, "btnDeleteRecalc");
                // The cleanup removes the periods added after the account's first one, reopens
                // that period to the open-ended end date and deletes the register the save
                // created.
                world.Scalar("DELETE FROM public.account_periods WHERE accountid = 2 AND periodstartdate > '2016-03-01'; " +
                    "UPDATE public.account_periods SET periodenddate = '9998-12-01' WHERE accountid = 2; " +
                    "DELETE FROM registers.transaction_registers WHERE transactionregisterid = @p0", register);
            });
            Assert.Equal(new[] { "Сохранение завершено", "Выполнено", "Удалить?", "Удаление завершено" }, dialogs.Closed);
        }
    }
}
