/*
 * Builds discount registers from the journal's New button on two days and checks that only an
 * account paid in advance gets a discount. The payment groups are captured inside the run. Every
 * register the test made is deleted before the run ends, so the checks after Run see only the
 * captured groups and the recorded dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// A register of the energy supplier's discount (way 65) made in Банк › Журнал реестров оплат: its payments are
    /// the discount (3 per cent, 950's setting DiscountForAdvancePercent) of the accounts that paid in advance. Account
    /// 3001 (010300100001) owes nothing after its payment of 08.06.2024; this test pays it 1000.00 ahead and takes all
    /// it adds back at its end.
    /// </summary>
    public class DiscountRegisterTests
    {
        /// <summary>
        /// Opens a new register from the journal, fills it as a discount register with payment
        /// order 65 for 30.00, and saves it; the register gets an id even when the save is refused
        /// for having nobody to pay.
        /// </summary>
        private static PaymentRegisterView SaveDiscountRegister(PaymentRegisterJournalView journal, WorkItem root, DateTime date)
        {
            BankScreens.Handle(journal, "buttonNew_Click");
            // The New button shows the editor as the active smart part of the content workspace.
            var editor = Assert.IsType<PaymentRegisterView>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
            BankScreens.Set(editor, "dtRegisterDate", date);
            BankScreens.Set(editor, "cbRegisterPaymentWay", "Скидка от энергопоставщика");
            BankScreens.Set(editor, "tbRegisterNote", "Скидка за аванс");
            BankScreens.Set(editor, "dtPaymentOrderDate", date);
            BankScreens.Set(editor, "tbPaymentOrderNumber", "65");
            BankScreens.Set(editor, "numPaymentOrderAmount", 30m);
            BankScreens.Handle(editor, "btnSavePaymentRegister_Click");
            Assert.True(BankScreens.Field<PaymentRegister>(editor, "_paymentRegister").Id > 0);
            return editor;
        }

        [Fact]
        public void TheDiscountRegisterPaysTheAccountsThatPaidInAdvanceAndSaysWhenNoneDid()
        {
            string none = "Нет лицевых счетов теплорайона «Энский район», оплативших аванс на 11.06.2024 и ещё не получивших скидку в этом месяце";
            IList<PaymentGroup> discounts = null;
            var closed = BankScreens.Run(root =>
            {
                // On the 11th no account has paid ahead: the register is kept empty, and the screen says why.
                var journal = BankScreens.Open<PaymentRegisterJournalView>(root, "BankingWorkItemController");
                // The service of the journal's presenter is the one the checks and the clean-up
                // use.
                IBankService bank = BankScreens.Field<PaymentRegisterJournalViewPresenter>(journal, "_presenter").GetBankService;
                var registers = new List<PaymentRegister> { BankScreens.Field<PaymentRegister>(SaveDiscountRegister(journal, root, new DateTime(2024, 6, 11)), "_paymentRegister") };
                Assert.Empty(bank.GetPaymentGroups(registers[0].Id));

                var account = new AccountFullNumber(3001, 1) { FullNumber = "010300100001" };
                Assert.Equal("", bank.addPayments(new List<PaymentData> { new PaymentData(account, Scope.RealizationId, new long?[0], 1000m,
                    new ChargePeriod { StartDate = new DateTime(2024, 6, 1) }, new DateTime(2024, 6, 12), new DateTime(2024, 6, 12), -1, "") },
                    new DateTime(2024, 6, 12), "Касса, аванс", 1));
                // Read before the second discount register exists, so on the 12th this cash
                // register is the only one for way 1.
                registers.Add(bank.GetPaymentRegisters(new DateTime(2024, 6, 12), new DateTime(2024, 6, 12), 1, -1, -1, -1).Single());
                // On the 12th 3001 is 1000.00 ahead: its discount is booked and the editor shows it.
                var editor = SaveDiscountRegister(journal, root, new DateTime(2024, 6, 12));
                registers.Add(BankScreens.Field<PaymentRegister>(editor, "_paymentRegister"));
                // One row: the discount of account 3001.
                Assert.Equal(1, BankScreens.Field<BrightIdeasSoftware.ObjectListView>(editor, "lvPayments").GetItemCount());
                discounts = bank.GetPaymentGroups(registers[2].Id);

                // Payments first, then the register itself, for all three: the first discount
                // register, the cash register and the second discount register.
                foreach (PaymentRegister register in registers)
                {
                    foreach (PaymentGroup group in bank.GetPaymentGroups(register.Id))
                        Assert.Equal("", bank.DeletePayment(group.Id));
                    bank.DeletePaymentRegister(register);
                }
            }, System.Windows.Forms.DialogResult.Yes);

            // Invariant culture keeps the amount as 30.00 in any locale: 3 per cent of 1000.00,
            // for June 2024. The Yes passed to Run answers the question shown before each discount
            // register is created.
            Assert.Equal(new[] { "010300100001:30.00:2024-06-01" },
                discounts.Select(group => group.AccountFullNumber.FullNumber + ":" + group.Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ":" + group.ChargePeriod.ToString("yyyy-MM-dd")));
            string report = "'Отчет для анализа оплат для формирования скидки за аванс'";
            string question = "Создать?: Внимание!\r\nПри создании реестра, оплаты будет сформированы автоматически на основании " + report
                + Environment.NewLine + " Вы уверены, что хотите создать Реестр оплат на основании " + report + "?";
            Assert.Equal(new[] { question, "Сохранение прервано: Сохранение Реестр оплат прервано. \r\n" + none, question,
                "Сохранение завершено: Сохранение реестра оплат завершено." }, closed);
        }
    }
}
