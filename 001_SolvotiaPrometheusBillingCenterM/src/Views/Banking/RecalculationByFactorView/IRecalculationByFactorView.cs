/*
 * Declares an empty contract for the recalculation-by-factor view, with no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorView
{
  public interface IRecalculationByFactorView
  {
  }
}
