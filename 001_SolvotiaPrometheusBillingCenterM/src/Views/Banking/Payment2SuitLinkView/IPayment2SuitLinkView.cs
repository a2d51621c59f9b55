using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView
{
  /// <summary>
  /// Links payments to lawsuits; extends IAdvancedView.
  /// </summary>
  public interface IPayment2SuitLinkView : IAdvancedView
  {
    /// <summary>
    /// ClearPaymentsList Состояния грида "Платежи для привязки"
    /// </summary>
    void ClearPaymentsList();

    /// <summary>
    ///  RepaintPayments Состояния грида "Платежи для привязки"
    /// </summary>
    void RepaintPayments();


    /// <summary>
    ///   ShowPayments Состояния грида "Платежи для привязки"
    /// </summary>
    void ShowDebtPayments(long accountId, long serviceGroupId);

    /// <summary>
    /// OpenAValid Состояния грида "Платежи для привязки"
    /// </summary>
    void OpenAValid(bool IsOldSuit);

  }
}
