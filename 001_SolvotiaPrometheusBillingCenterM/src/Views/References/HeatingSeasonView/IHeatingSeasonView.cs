namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView
{
  /// <summary>
  /// Представление отопительных сезонов.
  /// </summary>
  public interface IHeatingSeasonView
  {
  }
}
