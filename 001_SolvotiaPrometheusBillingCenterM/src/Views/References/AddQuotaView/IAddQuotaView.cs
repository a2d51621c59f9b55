namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView
{
  /// <summary>
  /// Представление нормативов.
  /// </summary>
  public interface IAddQuotaView
  {
  }
}
