/*
 * Declares an empty contract for the recalculation-by-factor editor view, with no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorEditorView
{
  public interface IRecalculationByFactorEditorView
  {
  }
}
