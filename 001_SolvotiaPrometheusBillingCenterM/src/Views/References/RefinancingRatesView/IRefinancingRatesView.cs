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
}
