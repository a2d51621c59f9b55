namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ApplicationVersionView
{
  /// <summary>
  /// Представление истории версий программы.
  /// </summary>
  public interface IApplicationVersionView
  {
  }
}
