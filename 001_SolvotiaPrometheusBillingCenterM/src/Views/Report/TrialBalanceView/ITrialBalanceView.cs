namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TrialBalanceView
{
    /// <summary>
    /// Contract of the trial balance report; its presenter calls nothing on the view.
    /// </summary>
    public interface ITrialBalanceView
    {
    }
}
