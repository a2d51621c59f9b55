namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView
{
  /// <summary>
  /// The group meters screen; it opens from the menu and its presenter asks nothing of it.
  /// </summary>
  public interface ICounterGroupEditView
  {
  }
}
