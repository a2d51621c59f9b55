namespace Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView
{
  /// <summary>
  /// Представление настроек отчетов.
  /// </summary>
  public interface IBillSettingsView
  {
  }
}
