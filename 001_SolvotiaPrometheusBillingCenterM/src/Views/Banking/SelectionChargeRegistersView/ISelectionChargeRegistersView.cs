/*
 * Declares an empty contract for the charge register selection view, with no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView
{
  public interface ISelectionChargeRegistersView
  {
  }
}
