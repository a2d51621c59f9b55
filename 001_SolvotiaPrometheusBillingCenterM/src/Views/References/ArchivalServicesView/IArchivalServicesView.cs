namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView
{
  /// <summary>
  /// Представление архивных услуг.
  /// </summary>
  public interface IArchivalServicesView
  {
  }
}
