using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister
{
  public struct PenaltyAggregateInfo
  {
    public int NumberOfAccounts;
    public decimal StartOverdueDebtAmount;
    public decimal CurrentOverdueDebtAmount;
    public int NumberOfPaidOverdueDebtAccounts;
    public decimal PaidOverdueDebtAmount;
    public decimal TotalPenaltyAmount;
  }
}
