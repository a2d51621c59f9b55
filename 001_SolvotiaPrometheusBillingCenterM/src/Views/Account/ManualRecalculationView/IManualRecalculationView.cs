/*
 * Contract that shows the view from RecalculationRegisterDetails rather than an account, and
 * toggles the statistics group panel, which is enabled when the call omits its argument.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ManualRecalculationView
{
  public interface IManualRecalculationView
  {
    void ShowManualRecalculation(RecalculationRegisterDetails registerDetails);

    void SetGroupPanelStatisticsEnabled(bool _enabled = true);
  }
}
