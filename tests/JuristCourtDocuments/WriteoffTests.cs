/*
 * Works through the two write-off screens on the sample database. The first test filters the
 * write-off documents, selects register РС-1 and reads its single debt line and its printed
 * report. The second filters the write-off orders, selects the one listed and checks its result
 * line. It then runs the write-off with a Yes answer and compares account 2's debt before and
 * after. Finally it deletes the posted transaction, clears the link and flags, and rebuilds the
 * account's analysis data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.JuristModule.Views.DebtWriteoffView;
using Solvotia.Prometheus.JuristModule.Views.WriteoffDocumentView;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristCourtDocuments
{
    /// <summary>
    /// Юрист › Реестры на списание and Списание дебиторской задолженности: the sample register of hopeless debt with
    /// its order; the order carried out writes the register's 1000.00 of March off account 2's debt (put back afterwards).
    /// </summary>
    public class WriteoffTests
    {
        // The debt left of account 2's charges (the payments, the write-off's among them, paying the oldest months first).
        private const string Debt = "SELECT sum(debt) FROM jurist.account_debt_months(2, 1, current_date)";

        [Fact]
        public void TheRegisterListsItsDebtsWithTheAccountAndPeriod()
        {
            ScreenWorld.Run(world =>
            {
                var screen = JuristScreens.Open<WriteoffDocumentView>(world);
                JuristScreens.Field<DateTimePicker>(screen, "dtpWriteoffDocumentDateStartFilter").Value = new DateTime(2024, 1, 1);
                JuristScreens.Handle(screen, "btnFilter_Click");
                var documents = JuristScreens.Field<ListView>(screen, "lvWriteoffDocuments");
                // The register is picked by any subitem reading РС-1, wherever that column sits.
                ListViewItem register = documents.Items.Cast<ListViewItem>().Single(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(sub => sub.Text == "РС-1"));
                register.Selected = true;
                JuristScreens.Handle(screen, "lvWriteoffDocuments_SelectedIndexChanged");
                ListViewItem debt = JuristScreens.Field<ListView>(screen, "lvWriteoffDocumentDetails").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "1", "01-0000-2000-01", "г. Энск, ул. Мира, д. 17, кв. 3", "03.2024 - 03.2024" },
                    debt.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(item => item.Text));
                // The amount is shown grouped with spaces and with a decimal comma, so both are
                // removed or replaced before invariant parsing: "1 000,00" reads as 1000.00.
                Assert.Equal(1000.00m, decimal.Parse(debt.SubItems[4].Text.Replace(" ", "").Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture));

                // Its print: the register's template of hopeless debt shows its debt.
                JuristScreens.Handle(screen, "btnGenerateWriteoffDocumentPrint_Click");
                // Reads the rows the shown report holds for its WriteoffDocument data.
                var print = CustomAndInventoryReports.ReportScreens.Shown(JuristScreens.Field<FastReport.Preview.PreviewControl>(screen, "fpcWriteoffDocumentPrint").Report, "WriteoffDocument");
                Assert.Equal(1, print.Rows.Count);
            });
        }

        [Fact]
        public void AnOrderCarriedOutWritesItsRegistersDebtOffTheAccount()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = JuristScreens.Open<DebtWriteoffView>(world);
                var done = JuristScreens.Field<ComboBox>(screen, "cbWriteoffOrderIsDidWriteoffFilter");
                // The filter runs once with no done-state chosen, then again with index 2
                // selected.
                done.SelectedIndex = -1;
                JuristScreens.Handle(screen, "btnFilter_Click");
                done.SelectedIndex = 2;
                // The default dates (from the month after the last charge date) hold П-7's of 05.06.2024.
                JuristScreens.Handle(screen, "btnFilter_Click");
                var orders = JuristScreens.Field<ListView>(screen, "lvWriteoffOrders");
                // Subitem 2 holds the order number.
                Assert.Equal(new[] { "П-7" }, orders.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));

                orders.Items[0].Selected = true;
                JuristScreens.Handle(screen, "lvWriteoffOrders_SelectedIndexChanged");
                var result = JuristScreens.Field<ListView>(screen, "lvDebtWriteoffResult");
                // Compares column 0 and columns 3 onward; the amounts are compared through
                // ToString in the current culture, the way the list shows them.
                Assert.Equal(new[] { "01-0000-2000-01", 1000.00m.ToString(), 4980.33m.ToString(), "Сумма к списанию не больше долга" },
                    result.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Where((item, i) => i == 0 || i >= 3).Select(item => item.Text));
                // The debt is measured before the write-off, for comparison afterwards.
                decimal before = (decimal)world.Scalar(Debt);

                world.Dialogs.Answer = DialogResult.Yes;
                JuristScreens.Handle(screen, "btnDebtWriteoffStart_Click");
                world.Dialogs.Answer = DialogResult.None;
                try
                {
                    // The write-off lowers the debt by exactly the order's 1000.00.
                    Assert.Equal(before - 1000.00m, (decimal)world.Scalar(Debt));
                    Assert.Equal(true, world.Scalar("SELECT is_did_writeoff FROM contract.document_periods WHERE document_period_id = 3302"));
                    // The order details give the result and the written-off amount as one string.
                    Assert.Equal("Списано 1000.00", world.Scalar("SELECT result || ' ' || ds_debt FROM jurist.get_writeoff_order_details(3302)"));
                }
                finally
                {
                    // Undoes the write-off: deletes the transaction register posted for link 3301,
                    // clears the link, resets the flag on both periods and rebuilds the analysis
                    // data of account 2.
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = (SELECT transactionregisterid " +
                        "FROM jurist.writeoff_document_debt_links WHERE wddl_id = 3301); UPDATE jurist.writeoff_document_debt_links " +
                        "SET transactionregisterid = NULL WHERE wddl_id = 3301; UPDATE contract.document_periods SET is_did_writeoff = false " +
                        "WHERE document_period_id IN (3301, 3302); SELECT olap.debitstructurerebuildaccount(2)");
                }
            });
            Assert.Contains(dialogs.Texts, text => text.Contains("Вы действительно хотите выполнить операцию"));
            // The run is also expected to show a message starting with this text.
            Assert.Contains(dialogs.Texts, text => text.StartsWith("Обновление списка приказов на списание прервано"));
        }
    }
}
