/*
 * Declares FillPaymentRegister, which takes a PaymentRegister, plus an internal enum of DBF field
 * types.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
  /// <summary>
  /// Casting a member to char gives back its letter; for example, DbfDate gives 'D'.
  /// </summary>
  internal enum DbfFieldType { DbfChar = 'C', DbfDate = 'D', DbfLogical = 'L', DbfMemo = 'M', DbfNumerical = 'N' }

  public interface IPaymentRegisterView
  {
    void FillPaymentRegister(PaymentRegister paymentRegister);
  }

}
