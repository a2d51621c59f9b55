/*
 * Contract whose single call, ShowAccountSquare, receives the account as an AccountFullNumber.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.SquareEditorView
{
  public interface ISquareEditorView
  {
    void ShowAccountSquare(AccountFullNumber account);
  }
}
