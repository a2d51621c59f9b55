namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView
{
  /// <summary>
  /// The new account screen; it opens from the menu and its presenter asks nothing of it.
  /// </summary>
  public interface INewAccountView
  {
  }
}
