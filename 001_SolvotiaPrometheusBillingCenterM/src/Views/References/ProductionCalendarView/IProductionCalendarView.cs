namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView
{
  /// <summary>
  /// Представление графика рабочих и праздничных дней.
  /// </summary>
  public interface IProductionCalendarView
  {
  }
}
