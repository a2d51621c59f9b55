/*
 * Contract with one call that hands the view a TransactionJournal instead of an account.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView
{
  public interface IReturnTransactionGroupView
  {
    void ShowReturnedTransactionGroup(TransactionJournal transactionJournal);
  }
}
