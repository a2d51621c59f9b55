/*
 * Contract with two calls: UpdateReportViewer takes a DataTable, and a second call opens the view
 * for an AccountFullNumber.
 */
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView
{
  public interface IInquiryChargePaymentView
  {
      void UpdateReportViewer(DataTable dataTable);
    void ShowInquiryChargePaymentViewByAccount(AccountFullNumber account);
  }
}
