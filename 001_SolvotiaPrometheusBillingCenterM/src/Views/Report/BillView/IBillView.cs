/*
 * Declares BillFileType, which chooses one file for everything or one file per account, and
 * BillTemplateType, which has four template kinds. Also declares the bill view contract, whose
 * report update takes a DataTable.
 */
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView
{
  public enum BillFileType
  {
    OneFileForAll,
    OneFileForAccount
  }

  public enum BillTemplateType
  {
    Standard,
    WithDept,
    WithoutDept,
    OnlyDept
  }

  public interface IBillView
  {
    void ShowBillView(AccountFullNumber account);
      void UpdateReportViewer(DataTable dataTable);
    void SelectFirstBillDebitType();
    /// <summary>Отмен создания отчета </summary>
    void Dispose2();
  }
}
