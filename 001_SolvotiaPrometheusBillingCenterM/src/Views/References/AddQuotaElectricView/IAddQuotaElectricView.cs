namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView
{
  /// <summary>
  /// Представление нормативов на электроэнергию.
  /// </summary>
  public interface IAddQuotaElectricView
  {
  }
}
