/*
 * Contract whose only call passes the view a ChargeRegister rather than an account.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView
{
  public interface ICalculationView
  {
    void ShowCalculationView(ChargeRegister chargeRegister);
  }
}
