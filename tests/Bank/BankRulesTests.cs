/*
 * Checks the bank service rules the payment screens rest on, calling the service directly. One
 * test splits payments over services. Another shows that a register's payments are all dropped
 * once any of them is booked only in part. The last shows a closed register refusing every change.
 * BankScreens.Run returns the texts of the dialogs shown, which each test checks after the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// The rules the payment screens rest on, through the bank service of the Банк menu on the sample data: account 1
    /// (010000100001) owes for its cold water and sewage at the end of May 2024; the sample registers dated up to the
    /// last charge date (31.05.2024) are closed.
    /// </summary>
    public class BankRulesTests
    {
        /// <summary>
        /// Returns a new instance on each read, so no test sees another's changes to it.
        /// </summary>
        private static AccountFullNumber Account1
        {
            get { return new AccountFullNumber(1, 1) { FullNumber = "010000100001" }; }
        }

        /// <summary>
        /// Asks for the split of the amount over the listed services of account 1 for the May 2024
        /// charge period.
        /// </summary>
        private static PaymentDistribution Split(IBankService bank, long[] services, decimal amount)
        {
            return bank.GetPaymentDistribution(Account1, services.Select(id => new Service(id)).ToList(), Scope.RealizationId, new DateTime(2024, 5, 1), amount);
        }

        [Fact]
        public void APaymentIsSplitOverTheServicesDebtsAndWhatExceedsThemByTheMonthsCharges()
        {
            var closed = BankScreens.Run(root =>
            {
                IBankService bank = BankScreens.Bank(root);
                PaymentDistribution debts = Split(bank, new long[] { 3, 50, 80 }, 1m);
                // Only services 3 and 50 come back from the three asked for, each with both a debt
                // and a charge.
                Assert.Equal(new long[] { 3, 50 }, debts.Services.Select(service => service.Id));
                decimal debt = debts.Services.Sum(service => debts.TotalBalances[service]);
                decimal charge = debts.Services.Sum(service => debts.Charges[service]);
                Assert.True(debts.Services.All(service => debts.TotalBalances[service] > 0 && debts.Charges[service] > 0));

                foreach (decimal amount in new[] { Math.Round(debt / 3, 2), debt + 1000m })
                {
                    PaymentDistribution split = Split(bank, new long[] { 3, 50 }, amount);
                    Assert.Equal(amount, split.Services.Sum(service => split.Payments[service]));
                    foreach (Service service in split.Services)
                    {
                        // Below the debt, each service gets its share of the debt; above it, its
                        // whole balance plus the excess in proportion to its charge. For balances
                        // 600 and 400, charges 300 and 100 and 2000 paid, the excess of 1000
                        // splits 750 and 250, giving 1350 and 650.
                        decimal share = amount <= debt ? amount * split.TotalBalances[service] / debt
                            : split.TotalBalances[service] + (amount - debt) * split.Charges[service] / charge;
                        // The tolerance of just over a cent allows for each payment being rounded
                        // to cents.
                        Assert.InRange(split.Payments[service], share - 0.011m, share + 0.011m);
                    }
                }
                // With only service 80 there is nothing to pay, so no payment is made.
                Assert.Empty(Split(bank, new long[] { 80 }, 100m).Payments);
            });
            Assert.Empty(closed);
        }

        [Fact]
        public void ARegistersPaymentsAreKeptOnlyWhenTheyAreBookedInFull()
        {
            var closed = BankScreens.Run(root =>
            {
                IBankService bank = BankScreens.Bank(root);
                var paid = new ChargePeriod { StartDate = new DateTime(2024, 5, 1) };
                Func<string, decimal, PaymentData> payment = (number, amount) => new PaymentData(
                    new AccountFullNumber(number == "010000100001" ? 1 : 2, 1) { FullNumber = number }, Scope.RealizationId, new long?[0], amount, paid,
                    new DateTime(2024, 6, 10), new DateTime(2024, 6, 9), -1, "");

                // The overload taking a note creates a register for way 1; the empty string is its
                // success result.
                Assert.Equal("", bank.addPayments(new List<PaymentData> { payment("010000100001", 500m), payment("010000200001", 300m) },
                    new DateTime(2024, 6, 10), "Касса, 10 июня", 1));
                PaymentRegister register = bank.GetPaymentRegisters(new DateTime(2024, 6, 10), new DateTime(2024, 6, 10), 1, -1, -1, -1).Single();
                Assert.Equal(800m, bank.GetPaymentRegisterAmount(register.Id));
                // Fully booked, the register's amount and the amount in its transactions agree at
                // 800.
                Assert.Equal(800m, bank.GetAmountInTransaction(register.Id));

                // A payment booked in part (its group without all of its transactions) makes the totals differ, and the
                // next booking into the register takes all of its payments back.
                long group = bank.addTransactionGroup(1, register.Id, Scope.RealizationId, new DateTime(2024, 5, 1), new DateTime(2024, 6, 10), 100m, new DateTime(2024, 6, 10));
                bank.addTransaction(3, 1, 1, 1, register.Id, group, Scope.RealizationId, new DateTime(2024, 6, 10), 60m);
                // The group adds 100 to the register but its one transaction only 60, so the
                // totals are 900 against 860.
                Assert.Equal(900m, bank.GetPaymentRegisterAmount(register.Id));
                Assert.Equal(860m, bank.GetAmountInTransaction(register.Id));
                bank.addPayments(new List<PaymentData> { payment("010000200001", 200m) }, new DateTime(2024, 6, 10), register.Id);
                Assert.Empty(bank.GetPaymentGroups(register.Id));
                Assert.Equal(0m, bank.GetAmountInTransaction(register.Id));

                // Leaves the sample data as it was for the other tests.
                bank.DeletePaymentRegister(register);
            });
            Assert.Empty(closed);
        }

        [Fact]
        public void AClosedRegisterKeepsItsPaymentsAndItself()
        {
            string refusal = "Реестр № 1 от 10.04.2024 закрыт: его дата не позже даты последнего начисления 31.05.2024";
            var closed = BankScreens.Run(root =>
            {
                IBankService bank = BankScreens.Bank(root);
                // 2701 is the register numbered 1, dated 10.04.2024, which is not after the last
                // charge date, so each change below is refused.
                Assert.Equal(refusal, bank.DeletePayment(2701));
                Assert.StartsWith("Проводка от 10.04.2024 относится к закрытому месяцу", bank.DeleteTransaction(2701));
                Assert.ThrowsAny<Exception>(() => bank.addTransactionGroup(1, 2701, 1, new DateTime(2024, 3, 1), new DateTime(2024, 4, 10), 10m, new DateTime(2024, 4, 10)));
                // Deleting the register raises no error here, but both totals stay at the sample
                // 3200.29.
                bank.DeletePaymentRegister(bank.GetPaymentRegister(2701));
                Assert.Equal(3200.29m, bank.GetPaymentRegisterAmount(2701));
                Assert.Equal(3200.29m, bank.GetAmountInTransaction(2701));
            });
            // Every refusal shown carries the same text, so Distinct folds any repeats into one.
            Assert.Equal(new[] { "ВНИМАНИЕ!: P0001\nсодержание:\n" + refusal }, closed.Distinct());
        }
    }
}
