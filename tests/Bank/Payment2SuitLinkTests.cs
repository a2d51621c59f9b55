using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Банк › Привязка оплат к искам: a payment of account 1 counted in part against its suit 1 (070's sample suits)
    /// and taken off it again.
    /// </summary>
    public class Payment2SuitLinkTests
    {
        [Fact]
        public void APaymentIsCountedAgainstASuitAsFarAsItIsFreeAndTakenOffIt()
        {
            var closed = BankScreens.Run(root =>
            {
                var screen = BankScreens.Open<Payment2SuitLinkView>(root, "BankingWorkItemController");
                var presenter = BankScreens.Field<Payment2SuitLinkViewPresenter>(screen, "_presenter");
                // The old suit 1 chosen in the list: its payments, the purpose filter off ({-1}), are those of
                // 2024, later than the suit's filing, so they can be counted against it.
                presenter.OnSuitListItemSelected(null, presenter.GetSuit(1));
                JuristCourtDocuments.JuristScreens.Wait();
                var list = BankScreens.Field<ObjectListView>(screen, "dlvPayments");
                list.SelectedObject = list.Objects.Cast<DebPayment>().Single(item => item.transaction_id == 2711);
                Assert.True(BankScreens.Field<Control>(screen, "numPartAmount").Enabled);
                presenter.SelectedSuit = new Suit { SuitId = 1, AccountId = 1, ServiceGroupId = 1 };
                bool ok;
                List<DebPayment> payments = presenter.GetPaymentsListForSelectedSuit(1, 1, new long[] { 1 }, out ok);
                Assert.True(ok);
                DebPayment payment = payments.Single(item => item.transaction_id == 2711);
                Assert.Equal(new object[] { 271.20m, 0m, 271.20m, "Холодное водоснабжение", "ПАО Сбербанк" },
                    new object[] { payment.payment_amount, payment.used_amount, payment.free_amount, payment.service_name, payment.transaction_register_way });
                decimal linked = presenter.GetLinkedPaymentsAmount(payment);

                presenter.LinkPaymentToSuit(payment, 100m, 1);
                presenter.LinkPaymentToSuit(payment, 500m, 1);
                DebPayment counted = presenter.GetPayment(payment);
                Assert.Equal(new object[] { 100m, 171.20m, "1" }, new object[] { counted.used_amount, counted.free_amount, counted.suit_ids });
                Assert.Equal(linked + 100m, presenter.GetLinkedPaymentsAmount(payment));

                presenter.RemoveSuitLink(counted);
                Assert.Equal(linked, presenter.GetLinkedPaymentsAmount(payment));
            });
            // The screen's list of suits is the lawyers': its functions may still be missing.
            Assert.Equal("ВНИМАНИЕ!: P0001\nсодержание:\nСвободный остаток платежа 2711 (171.20) меньше привязываемой суммы 500", closed.Last());
        }
    }
}
