/*
 * Parameterless view contract: FillPaymentRegisters takes no input and returns nothing.
 */
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView
{
  public interface IPaymentRegisterJournalView
  {
    void FillPaymentRegisters();
  }
}
