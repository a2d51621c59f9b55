/*
 * Declares the editor contract that takes an AccountFullNumber, plus PersonType, whose two members
 * are Physical (0) and Juridical (1).
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView
{
  public interface IAccountEditorView
  {
    void ShowAccountEditor(AccountFullNumber account);
  }

  public enum PersonType
  {
    Physical,
    Juridical
  }
}
