namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.AccountsWithoutDebtView
{
    /// <summary>
    /// Представление приложения №4: абоненты, оплатившие дебиторскую задолженность.
    /// </summary>
    public interface IAccountsWithoutDebtView
    {
    }
}
