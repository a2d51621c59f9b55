namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RateView
{
  /// <summary>
  /// Представление тарифов.
  /// </summary>
  public interface IRateView
  {
  }
}
