/*
 * Declares an empty contract for the registers view, with no members at all.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView
{
  public interface IRegistersView
  {
  }
}
