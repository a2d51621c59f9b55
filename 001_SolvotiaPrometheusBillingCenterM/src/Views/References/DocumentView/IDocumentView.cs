namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DocumentView
{
  /// <summary>
  /// Представление нормативных документов и актов.
  /// </summary>
  public interface IDocumentView
  {
  }
}
