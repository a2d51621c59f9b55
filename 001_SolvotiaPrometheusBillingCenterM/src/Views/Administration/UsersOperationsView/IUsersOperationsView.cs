namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView
{
  /// <summary>
  /// The users' operations report screen; its presenter asks nothing of it.
  /// </summary>
  public interface IUsersOperationsView
  {
  }
}
