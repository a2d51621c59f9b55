namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressHouseDetailView
{
  /// <summary>
  /// Представление редактора описания дома.
  /// </summary>
  public interface IAddressHouseDetailView
  {
  }
}
