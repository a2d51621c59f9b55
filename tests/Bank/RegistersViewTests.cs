/*
 * Drives the bank registers screen's presenter through a manual recalculation of −150 for account
 * 1's service 3, booked into a new register dated 15.06.2024. It reads that service's June balance
 * before and after adding the recalculation and after deleting it. A second recalculation, dated
 * in May, is refused deletion, so its −10 stays on the debt. BankScreens.Run returns the texts of
 * dialogs closed during the run, and none may appear here.
 */
using System;
using System.Linq;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Банк › Журнал перерасчетов: a recalculation by hand of account 1's cold water, booked into a register of
    /// recalculations of June 2024, lowers the service's debt and is deleted while its month is open; one of a
    /// charged month is kept.
    /// </summary>
    public class RegistersViewTests
    {
        [Fact]
        public void ARecalculationByHandChangesTheDebtAndIsDeletedOnlyInAnOpenMonth()
        {
            var closed = BankScreens.Run(root =>
            {
                var screen = BankScreens.Open<RegistersView>(root, "BankingWorkItemController");
                var presenter = BankScreens.Field<RegistersViewPresenter>(screen, "_presenter");
                var bank = presenter.GetBankService;
                var account = new AccountFullNumber(1, 1);
                // Recomputes the balance on every call, so each comparison sees the state left by
                // the step before it. The amount of 1 is passed only to obtain a distribution
                // whose TotalBalances are read.
                Func<decimal> debt = () =>
                {
                    PaymentDistribution split = bank.GetPaymentDistribution(account, new[] { new Service(3) }.ToList(), Scope.RealizationId, new DateTime(2024, 6, 1), 1m);
                    return split.TotalBalances[split.Services.Single()];
                };
                decimal before = debt();
                long register = presenter.GetRegisterService.AddTransactionRegister(2, 901, new DateTime(2024, 6, 15), "Перерасчёт холодной воды");

                long recalculation = bank.AddManualRecalculation(register, 1, 1, 3, Scope.RealizationId, new DateTime(2024, 6, 1), -150m);
                Assert.Equal(new[] { -150m }, presenter.GetRegisterService.GetTransactions(register).Select(payment => payment.Amount));
                Assert.Equal(before - 150m, debt());

                // An empty string is the success result of DeleteTransaction: the register is then
                // empty and the debt is back at its start.
                Assert.Equal("", bank.DeleteTransaction(recalculation));
                Assert.Empty(presenter.GetRegisterService.GetTransactions(register));
                Assert.Equal(before, debt());
                // May is refused because its month is closed: the returned text names the last
                // charge, 31.05.2024. The −10 therefore remains, and the debt ends 10 below the
                // start.
                Assert.Equal("Проводка от 01.05.2024 относится к закрытому месяцу (последнее начисление 31.05.2024)",
                    bank.DeleteTransaction(bank.AddManualRecalculation(register, 1, 1, 3, Scope.RealizationId, new DateTime(2024, 5, 1), -10m)));
                Assert.Equal(before - 10m, debt());
                // Removing the register is the last step, after the May recalculation could not be
                // removed on its own.
                presenter.GetRegisterService.DeleteRecalculationRegister(register);
            });
            Assert.Empty(closed);
        }
    }
}
