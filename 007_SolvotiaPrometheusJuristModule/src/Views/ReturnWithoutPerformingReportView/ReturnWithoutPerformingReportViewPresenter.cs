/*
 * Presenter for the "returned without performing" report, per its summary. OnViewReady resolves
 * the suit and report services from this module's work item, and the account picker data source
 * from the billing center module's work item. GenerateReport needs ReportService to be set, and it
 * uses BegOfMonth, which calls SuitService. Each call builds a new DataSet that holds the single
 * table returned by one of two report queries.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using System.Windows.Forms;

using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.JuristModule.Interface.Services;

namespace Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView
{
    using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

    /// <summary>
    /// ReturnWithoutPerformingReportViewPresenter - возвращено без исполнения
    /// </summary>
    public class ReturnWithoutPerformingReportViewPresenter : Presenter<IReturnWithoutPerformingReportView>
    {
        /// <summary>
        /// Сервис по взаимодействию с сущностью <see cref="Suit"/>
        /// </summary>
        private ISuitService SuitService;
        private IReportService ReportService;
        /// <summary>
        /// Сервис по взаимодействию с UI
        /// </summary>
        public IUiDataSourceService AcccounPickerService;

        public override void OnViewReady()
        {
            // This id has to match the id under which the billing center module's work item is
            // registered; otherwise the Get lookup cannot find that module.
            var _billingWorkItemId = "Solvotia.Prometheus.BillingCenterModule";
            SuitService = WorkItem.Services.Get<ISuitService>();
            ReportService = WorkItem.Services.Get<IReportService>();
            AcccounPickerService = WorkItem.RootWorkItem.WorkItems.Get(_billingWorkItemId).Services.Get<IUiDataSourceService>();
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }
        /// <summary>
        /// Первый день месяца
        /// </summary>
        public DateTime BegOfMonth(DateTime _date)
        {
            // The date is converted entirely by SuitService, so calling this before OnViewReady
            // fails, because SuitService is not set yet.
            return SuitService.BegOfMonth(_date);
        }


        public DataSet GenerateReport(string address, bool useCurrBalance, bool normalReport, DateTime begin, DateTime end)
        {
            var _report = new DataSet();
            // For the normal report only the address and the balance flag are used; begin and end
            // are ignored.
            if (normalReport)
            {
                _report.Tables.AddRange(new[]
                {
                    ReportService.GetReturnWithoutPerforming(address, useCurrBalance)
                });
            }
            else
            {
                // Both period bounds are passed through BegOfMonth first, so the period given to
                // the other query is built from month starts, not from the exact dates chosen.
                _report.Tables.AddRange(new[]
                {
                    ReportService.GetReturnWithout4Performing(address, useCurrBalance, BegOfMonth(begin), BegOfMonth(end))
                });
            }
            return _report;
        }
    }
}
