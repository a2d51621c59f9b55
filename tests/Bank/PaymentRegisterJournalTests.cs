/*
 * Drives the payment register journal and its editor on the sample registers. It checks the rows
 * and totals of registers 1 to 3 and the column widths of an opened register's payments. It also
 * checks that a payment on the last charge day is refused. Finally it follows one register from a
 * refused first save through payments and the receipt gateway to deletion. Rows reads the
 * journal's list as text, and OpenJournal shows the year 2024, which every test starts from; the
 * dialogs each run records are compared in full, in the order shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Банк › Журнал реестров оплат and the register editor it opens, on the sample registers of
    /// database/950_sample_bank.sql (the last charge date is 31.05.2024: the registers of April and May are closed).
    /// </summary>
    public class PaymentRegisterJournalTests
    {
        /// <summary>
        /// One string array per row, one string per column, in the order the list shows them.
        /// </summary>
        private static string[][] Rows(PaymentRegisterJournalView journal)
        {
            return BankScreens.Field<ListView>(journal, "lvPaymentRegisters").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
        }

        private static PaymentRegisterJournalView OpenJournal(WorkItem root)
        {
            var journal = BankScreens.Open<PaymentRegisterJournalView>(root, "BankingWorkItemController");
            BankScreens.Set(journal, "dtPeriodStart", new DateTime(2024, 1, 1));
            BankScreens.Set(journal, "dtPeriodEnd", new DateTime(2024, 12, 31));
            // Reloads the list for the period just set.
            journal.FillPaymentRegisters();
            return journal;
        }

        [Fact]
        public void TheJournalShowsTheRegistersOfThePeriodWithTheirTotalsAndOpensOneInTheEditor()
        {
            string[][] rows = null;
            PaymentRegisterView editor = null;
            var closed = BankScreens.Run(root =>
            {
                var journal = OpenJournal(root);
                // 950's registers 1, 2, 3 among those that other areas' samples add to the year.
                rows = Rows(journal).Where(row => new[] { "1", "2", "3" }.Contains(row[0])).ToArray();
                // 2703 is the sample register of May; the editor opens on the selected row.
                BankScreens.Field<ListView>(journal, "lvPaymentRegisters").Items.Cast<ListViewItem>().Single(item => ((PaymentRegister)item.Tag).Id == 2703).Selected = true;
                BankScreens.Handle(journal, "buttonEdit_Click");
                editor = Assert.IsType<PaymentRegisterView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
                Assert.Equal("Сбербанк, оплаты за май", BankScreens.Field<TextBox>(editor, "tbRegisterNote").Text);
                var payments = BankScreens.Field<BrightIdeasSoftware.ObjectListView>(editor, "lvPayments");
                Assert.Equal(2, payments.GetItemCount());
                // Each column of the payments (account, address, payer, date, sum, period …) is as wide as its widest cell.
                Assert.All(payments.Columns.Cast<ColumnHeader>(), column => Assert.True(column.Width >= payments.Items.Cast<ListViewItem>()
                    .Max(item => TextRenderer.MeasureText(item.SubItems[column.Index].Text, payments.Font).Width), column.Text));
            });

            Assert.Empty(closed);
            // Amounts are formatted with the current culture, as the journal formats them; columns
            // 1 and 3 are not checked.
            Assert.Equal(new[] { "1", "ПАО Сбербанк", 3200.29m.ToString(), 0.00m.ToString(), "125", "Сбербанк, оплаты за март", "Энский район" },
                new[] { rows[0][0], rows[0][2], rows[0][4], rows[0][5], rows[0][6], rows[0][7], rows[0][8] });
            Assert.Equal(new[] { "2", "Касса", 1050.00m.ToString() }, new[] { rows[1][0], rows[1][2], rows[1][4] });
            // Register 3's two amounts add up to 3500.00.
            Assert.Equal(new[] { "3", 3195.41m.ToString(), 304.59m.ToString(), "317" }, new[] { rows[2][0], rows[2][4], rows[2][5], rows[2][6] });
        }

        [Fact]
        public void APaymentDatedOnTheLastChargeDayIsRefusedWhateverItsTimeOfDay()
        {
            var closed = BankScreens.Run(root =>
            {
                BankScreens.Handle(OpenJournal(root), "buttonNew_Click");
                var editor = Assert.IsType<PaymentRegisterView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
                // Even 10:00 on the last charge day is refused, so the check compares dates
                // without their time of day.
                BankScreens.Set(editor, "dtPaymentDate", new DateTime(2024, 5, 31, 10, 0, 0));
                // Calls the editor's validation directly; its message appears among the recorded
                // dialogs.
                BankScreens.Handle(editor, "ValidatePaymentSave");
            });
            Assert.Contains(closed, text => text.EndsWith("Дата оплаты должна быть больше даты последнего начисления (" + new DateTime(2024, 5, 31).ToShortDateString() + ")"));
        }

        [Fact]
        public void ARegisterIsOpenedInTheEditorPaidIntoSentToTheGatewayAndDeletedFromTheJournal()
        {
            var closed = BankScreens.Run(root =>
            {
                var journal = OpenJournal(root);
                // The year's registers before this test adds its own (other areas' samples add theirs to 950's 1, 2, 3).
                string[] numbers = Rows(journal).Select(row => row[0]).ToArray();
                BankScreens.Handle(journal, "buttonNew_Click");
                var editor = Assert.IsType<PaymentRegisterView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
                // 20.05.2024 lies before the last charge date, outside 31.05.2024 to 31.07.2024,
                // so this first save is refused and the register stays new.
                BankScreens.Set(editor, "dtRegisterDate", new DateTime(2024, 5, 20));
                BankScreens.Set(editor, "cbRegisterPaymentWay", "Касса");
                BankScreens.Set(editor, "tbRegisterNote", "Касса, 20 июня");
                BankScreens.Set(editor, "numRegisterPlanAmount", 3000m);
                BankScreens.Handle(editor, "btnSavePaymentRegister_Click");
                Assert.True(BankScreens.Field<PaymentRegister>(editor, "_paymentRegister").IsNew);
                // 20.06.2024 is inside that window, so the second save gives the register an id.
                BankScreens.Set(editor, "dtRegisterDate", new DateTime(2024, 6, 20));
                BankScreens.Handle(editor, "btnSavePaymentRegister_Click");
                var register = BankScreens.Field<PaymentRegister>(editor, "_paymentRegister");
                Assert.True(register.Id > 0);

                // Two payments as the editor adds them: the account's debt split over its services.
                var presenter = BankScreens.Field<PaymentRegisterViewPresenter>(editor, "_presenter");
                foreach (var payment in new[] { Tuple.Create(1L, 1900m), Tuple.Create(2L, 1000m) })
                {
                    var account = presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber(payment.Item1 == 1 ? "010000100001" : "010000200001");
                    // The split of the amount over the account's services for May 2024; its scope
                    // is set before saving.
                    var distribution = presenter.GetPaymentDistribution(account, Scope.RealizationId, new DateTime(2024, 5, 1), payment.Item2);
                    distribution.Scope = new Scope(Scope.RealizationId);
                    var group = new PaymentGroup { ChargePeriod = new DateTime(2024, 5, 1), Date = new DateTime(2024, 6, 20), DateFact = new DateTime(2024, 6, 19), Raiting = "" };
                    // A result above zero marks a saved payment.
                    Assert.True(presenter.SavePayment(distribution, register, group) > 0);
                }
                // Reloads the editor's payment list after the payments were saved through the
                // presenter.
                BankScreens.Handle(editor, "FillPaymentList");
                var bank = presenter.GetBankService;
                var groups = bank.GetPaymentGroups(register.Id);
                Assert.Equal(new[] { 1900m, 1000m }, groups.Select(group => group.Amount));
                Assert.Equal(1900m, bank.GetPayments(groups[0]).Sum(payment => payment.Amount));
                // The 1900.00 group is split into several payments that add up to the group's
                // amount.
                Assert.True(bank.GetPayments(groups[0]).Count > 1);

                // The receipts go to the gateway, which queues them, and registers them when asked their status.
                BankScreens.Handle(editor, "btnImport2Ofd_Click");
                // Right after sending, both groups wait in the gateway's queue; the status check
                // then marks both as Success.
                Assert.Equal(new[] { "Wait", "Wait" }, bank.GetPaymentGroups(register.Id).Select(group => group.GroupUuidResultStatus));
                BankScreens.Handle(editor, "btnCheckOfd_Click");
                Assert.Equal(new[] { "Success", "Success" }, bank.GetPaymentGroups(register.Id).Select(group => group.GroupUuidResultStatus));

                // The journal deletes an open register with its payments, and keeps a closed one.
                journal.FillPaymentRegisters();
                var list = BankScreens.Field<ListView>(journal, "lvPaymentRegisters");
                foreach (long id in new[] { register.Id, 2701 })
                {
                    // Clears the previous selection so each click deletes only one register.
                    list.SelectedItems.Clear();
                    list.Items.Cast<ListViewItem>().Single(item => ((PaymentRegister)item.Tag).Id == id).Selected = true;
                    BankScreens.Handle(journal, "buttonDelete_Click");
                }
                // Read after its deletion, the test's register comes back as new and without
                // payment groups.
                Assert.True(bank.GetPaymentRegister(register.Id).IsNew);
                Assert.Empty(bank.GetPaymentGroups(register.Id));
                Assert.Equal(numbers, Rows(journal).Select(row => row[0]));
            }, DialogResult.Yes);
            // In order: the refused first save, the completed save, the sending and the status
            // check, then a question and a result for each deletion; the closed register 2701 is
            // refused as № 1.
            Assert.Equal(new[] { "Сохранение прервано: Сохранение реестра оплат прервано. \r\nДата реестра оплат должна быть внутри периода '"
                + new DateTime(2024, 5, 31).ToShortDateString() + "' - '" + new DateTime(2024, 7, 31).ToShortDateString() + "' (даты последнего начисления - 2 следующих месяца)",
                "Сохранение завершено: Сохранение реестра оплат завершено.", "Информация: Импорт платежей в ОФД завершён.",
                "Информация: Обновление статусов ОФД выполнено.", "Удалить?: Вы уверены, что хотите удалить ?", "Удаление завершено: Удаление реестра(ов) оплат завершено.",
                "Удалить?: Вы уверены, что хотите удалить ?", "Внимание: Реестры оплат со следующими номерами не могут быть удалены ввиду того, что их дата меньше даты последнего начисления '"
                + new DateTime(2024, 5, 31).ToShortDateString() + "':\n\r\n\r№ 1" }, closed);
        }
    }
}
