using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView
{
  public interface IRefinancingRatesView
  {
    /// <summary>
    /// Shows the refinancing rates.
    /// </summary>
    void ShowPaymentWays();
  }

  /// <summary>
  /// Состояние редактора ставок: заблокирован, просмотр списка, добавление или изменение ставки.
  /// </summary>
  public enum EditorMode
  {
    modeDisabled,
    modeBrowsing,
    modeInserting,
    modeEditing
  }
}
