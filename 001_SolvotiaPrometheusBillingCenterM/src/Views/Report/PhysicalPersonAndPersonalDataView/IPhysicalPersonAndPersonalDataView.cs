namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PhysicalPersonAndPersonalDataView
{
    /// <summary>
    /// Contract of the physical persons and personal data report; its presenter calls nothing on the view.
    /// </summary>
    public interface IPhysicalPersonAndPersonalDataView
    {
    }
}
