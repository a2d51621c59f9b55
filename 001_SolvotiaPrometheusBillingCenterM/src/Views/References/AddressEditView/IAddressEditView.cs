namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressEditView
{
  /// <summary>
  /// Представление редактора адресов.
  /// </summary>
  public interface IAddressEditView
  {
  }
}
