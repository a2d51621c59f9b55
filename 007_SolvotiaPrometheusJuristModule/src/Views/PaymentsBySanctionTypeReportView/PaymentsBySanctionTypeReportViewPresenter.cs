/*
 * Presenter for a payments-by-sanction-type report view. When the view is ready, it fetches the
 * suit and report services from its own work item and a UI data source service from the billing
 * center module's work item. GenerateReport wraps the report service's table in a DataSet, and
 * BegOfMonth hands its date to the suit service, so both rely on OnViewReady having run first.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView
{
    using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

   
    public class PaymentsBySanctionTypeReportViewPresenter : Presenter<IPaymentsBySanctionTypeReportView>
    {
        ISuitService SuitService;
        IReportService ReportService;

        public IUiDataSourceService AcccounPickerService;

        public override void OnViewReady()
        {
            string BCName = "Solvotia.Prometheus.BillingCenterModule";

            SuitService = WorkItem.Services.Get<ISuitService>();
            ReportService = WorkItem.Services.Get<IReportService>();

            // The picker service does not come from this presenter's work item; it is looked up in
            // a sibling work item found by module name under the root work item.
            AcccounPickerService = WorkItem.RootWorkItem.WorkItems.Get(BCName)
                                                         .Services.Get<IUiDataSourceService>();
            base.OnViewReady();
        }

        internal void SwitchContent(string view)
        {
            object viewItem = WorkItem.Items.Get(view);


            // The null check comes first so the cast is only reached for an item that exists; an
            // item that is not a PrometheusView would make the cast throw InvalidCastException.
            if (viewItem != null && ((PrometheusView)viewItem).IsAllowedAccess)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(viewItem);
            }
        }

        public override void OnCloseView()
        {
            // Closing the view only calls CloseView; nothing else is released here.
            CloseView();
        }

        public DateTime BegOfMonth(DateTime _date)
        {
            // If OnViewReady has not run, SuitService is still null and this call throws
            // NullReferenceException.
            return SuitService.BegOfMonth(_date);
        }

        public DataSet GenerateReport(DateTime firstMonth, DateTime lastMonth, bool Consolidated,
                                      String address, long accountId, bool useFreeDocs, bool ignSubsidy)
        {
            DataSet result = new DataSet();

            // The returned DataSet always holds exactly one table, whatever the report service
            // produces for these filters.
            result.Tables.Add(ReportService.GetPaymentsBySanctionType(firstMonth, lastMonth, Consolidated, address, accountId, useFreeDocs, ignSubsidy));

            return result;
        }
    }
}
