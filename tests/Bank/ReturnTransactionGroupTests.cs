/*
 * Fires TransactionRegisterOpen to open account 2's journal of documents, picks payment group 2706
 * of register 3 and opens the return screen for it through the journal presenter. The return
 * screen is driven through its private handlers: its fill timer is ticked, sending to another
 * account is chosen, and Go is clicked twice, first with a too-short note and then with a proper
 * one. The take-back rows and the new register are read through the same bank service. The
 * register is deleted at the end.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Возврат оплаты, opened from an account's journal of documents: the sample payment of account 2 of 1241.12 for
    /// May 2024 (register № 3) moved to account 1.
    /// </summary>
    public class ReturnTransactionGroupTests
    {
        [Fact]
        public void APaymentOfTheWrongAccountIsTakenBackAndBookedOnTheRightOne()
        {
            var closed = BankScreens.Run(root =>
            {
                // Publishing the topic globally with account 2, branch 1 makes
                // TransactionRegisterView the active part of the content workspace, as the next
                // line asserts.
                root.EventTopics["TransactionRegisterOpen"].Fire(this, new EventArgs<AccountFullNumber>(new AccountFullNumber(2, 1)), null, PublicationScope.Global);
                var journal = Assert.IsType<TransactionRegisterView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
                var presenter = BankScreens.Field<TransactionRegisterViewPresenter>(journal, "_presenter");
                var bank = presenter.GetBankService;
                TransactionJournal payment = bank.GetTransactionsJournal(2, 1, new long[] { 3 }, null, -1, null, "без группировки")
                    .First(row => row.TransactionGroupID == 2706);
                presenter.OpenReturnTransactionGrupView(payment);
                var screen = Assert.IsType<ReturnTransactionGroupView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
                // The screen fills its fields from a timer. Calling the tick handler directly
                // fills them at once, so the amount can be checked in the same format the screen
                // uses.
                BankScreens.Handle(screen, "timFill_Tick");
                Assert.Equal(1241.12m.ToString("0,0.00 руб"), BankScreens.Field<TextBox>(screen, "tbTgAmount").Text);

                BankScreens.Field<RadioButton>(screen, "rbOpSend").Checked = true;
                // Full number 010000100001 selects account 1, the account the payment is moved to.
                BankScreens.Field<AccountPicker>(screen, "accountPicker").SetByFullNumberId = "010000100001";
                BankScreens.Set(screen, "tbNote", "Ошибка");
                // The note "Ошибка" is rejected as too short, giving the first closed dialog; the
                // note is then replaced and Go clicked again.
                BankScreens.Handle(screen, "btGo_Click");
                BankScreens.Set(screen, "tbNote", "Оплата зачислена не на тот лицевой счёт");
                BankScreens.Handle(screen, "btGo_Click");

                TransactionJournal[] back = bank.GetTransactionsJournal(2, 1, new long[] { 3 }, null, -1, null, "без группировки")
                    .Where(row => row.TransactionGroupID == 2706 || row.RetieveTransactiongroupID == 2706).ToArray();
                // Each row of group 2706 now points to the group that took it back. The rows
                // pointing back at 2706 sum to −1241.12, cancelling the payment in full.
                Assert.True(back.Where(row => row.TransactionGroupID == 2706).All(row => row.RetieveTransactiongroupID > 0));
                Assert.Equal(-1241.12m, back.Where(row => row.RetieveTransactiongroupID == 2706).Sum(row => row.Amount));
                long register = back.First(row => row.RetieveTransactiongroupID == 2706).TransactionRegister.Id;
                // The take-back's register also holds the one positive group: 1241.12 on account 1
                // in Scope.RealizationId.
                PaymentGroup moved = bank.GetPaymentGroups(register).Single(group => group.Amount > 0);
                Assert.Equal(new object[] { 1L, 1241.12m, Scope.RealizationId }, new object[] { moved.AccountFullNumber.AccountId, moved.Amount, moved.Scope.Id });

                bank.DeletePaymentRegister(bank.GetPaymentRegister(register));
            });
            // The dialogs appear in order: the refused first click, then the completed transfer.
            Assert.Equal(new[] { "Операция отменена: Слишком короткий текст основания операции!", "Выполнено: Перевод платежа выполнен." }, closed);
        }
    }
}
