namespace Solvotia.Prometheus.BillingCenterModule.Views.References.CompanyObjectLinkView
{
  /// <summary>
  /// Представление групп адресов.
  /// </summary>
  public interface ICompanyObjectLinkView
  {
  }
}
