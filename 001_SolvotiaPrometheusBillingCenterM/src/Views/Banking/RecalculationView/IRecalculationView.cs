/*
 * Declares an empty contract for the recalculation view, with no members at all.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationView
{
  public interface IRecalculationView
  {
  }
}
