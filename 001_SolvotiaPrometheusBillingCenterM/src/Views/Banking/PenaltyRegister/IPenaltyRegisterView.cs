/*
 * Declares an empty contract for the penalty register view, with no members.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister
{
  public interface IPenaltyRegisterView
  {
  }
}
