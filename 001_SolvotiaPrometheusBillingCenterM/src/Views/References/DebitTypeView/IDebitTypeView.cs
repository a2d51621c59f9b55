namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView
{
  /// <summary>
  /// Представление типов дебиторской задолженности.
  /// </summary>
  public interface IDebitTypeView
  {
  }
}
