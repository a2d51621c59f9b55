/*
 * Builds the debit-contract report data for the view. Each report method fetches one table from
 * the report service for the given filters. It then adds a title table made from the report title
 * and the filter's month, and hands the resulting DataSet to the view. The data table is always
 * added first and the title table second, so the view receives them in that order.
 */
using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebitContractPaymentView
{
    /// <summary>
    /// Презентер отчетов по дебитным договорам
    /// </summary>
    public class DebitContractPaymentViewPresenter : Presenter<IDebitContractPaymentView>
    {
        /// <summary>
        /// These properties are filled by ObjectBuilder through the Dependency attribute after
        /// construction. The report methods call GetReportService, so it must be set before any of
        /// them runs.
        /// </summary>
        [Dependency] public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IDebitContractService GetDebitContractService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Only this report passes an account status to the service; the other three are filtered
        /// by the filters group alone.
        /// </summary>
        public void GetDebitContractPayment(string reportTitleName, FiltersGroup filtersGroup, string accountStatus)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetDebitContractPayment(filtersGroup, accountStatus));
               
            // This step reads filtersGroup.Month, so a null filtersGroup fails here at the latest.
            var titleDs = ReportCommonTable.GetTitleMonth(reportTitleName, filtersGroup.Month);
               
            dataSet.Tables.Add(titleDs);
            View.UpdateReportViewer(dataSet);
        }
        public void GetDebitContractMonth(string reportTitle, FiltersGroup filtersGroup)
        {
            // This follows the same steps as GetDebitContractPayment but without an account
            // status, and the title again takes the filter's month.
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetDebitContractMonth(filtersGroup));
               
            var titleDs = ReportCommonTable.GetTitleMonth(reportTitle, filtersGroup.Month);
               
            dataSet.Tables.Add(titleDs);

            View.UpdateReportViewer(dataSet);
        }
        public void GetDebitContractOverdue(string reportTitle, FiltersGroup filtersGroup)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetDebitContractOverdue(filtersGroup));
               
            var titleDs = ReportCommonTable.GetTitleMonth(reportTitle, filtersGroup.Month);
               
            dataSet.Tables.Add(titleDs);

            View.UpdateReportViewer(dataSet);
        }

        public void GetDebitContractDissolution(string reportTitle, FiltersGroup filtersGroup)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetDebitContractDissolution(filtersGroup));
               
            var titleDs = ReportCommonTable.GetTitleMonth(reportTitle, filtersGroup.Month);
               
            dataSet.Tables.Add(titleDs);

            View.UpdateReportViewer(dataSet);
        }
    }
}
