namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorAggView
{
    /// <summary>
    /// Contract of the aggregate debtor report; its presenter calls nothing on the view.
    /// </summary>
    public interface IDebtorAggView
    {
    }
}
