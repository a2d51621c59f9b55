namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorEmployeesView
{
    /// <summary>
    /// Contract of the employees' debt report; its presenter calls nothing on the view.
    /// </summary>
    public interface IDebtorEmployeesView
    {
    }
}
