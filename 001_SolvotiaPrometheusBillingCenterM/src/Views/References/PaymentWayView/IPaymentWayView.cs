/*
 * Parameterless contract: ShowPaymentWays is the only call and passes the view no data.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView
{
  public interface IPaymentWayView
  {
    void ShowPaymentWays();
  }
}
