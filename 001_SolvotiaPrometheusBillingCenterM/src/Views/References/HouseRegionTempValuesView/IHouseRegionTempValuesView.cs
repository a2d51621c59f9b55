namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView
{
  /// <summary>
  /// Представление температурных параметров окружающей среды.
  /// </summary>
  public interface IHouseRegionTempValuesView
  {
  }
}
