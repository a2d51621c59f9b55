namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorView
{
    /// <summary>
    /// Contract of the debtor report; its presenter calls nothing on the view.
    /// </summary>
    public interface IDebtorView
    {
    }
}
