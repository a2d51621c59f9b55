/*
 * Backs the debt work report view by gathering services and producing report data. OnViewReady
 * resolves services from the billing center module's work item, first registering account and
 * debit type services there if they are missing, and sets the report service's embedded template
 * path. LoadReport and GetDebtWorAnalysisReport use that report service, so OnViewReady must run
 * before them. SwitchContent shows a named work item view in the content workspace.
 */
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;
using System.Data;

namespace Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView
{
    public class DebtWorkReportViewPresenter : Presenter<IDebtWorkReportView>
    {
        #region Properties

        public ISuitService SuitService;
        private IReportService _reportService;
        public IUiDataSourceService DataSourceService;
        public ICompanyObjectService CompanyObjectService;
        public IAccountService AccountService;
        public IDebitTypeService DebitTypeService;
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        #endregion

        #region Presenter

        public override void OnViewReady()
        {
            string module = "Solvotia.Prometheus.BillingCenterModule";
            // The data source and company object services come from the billing center module's
            // work item, while the suit and report services come from this presenter's own work
            // item.
            DataSourceService = WorkItem.RootWorkItem.WorkItems.Get(module).Services.Get<IUiDataSourceService>();
            SuitService = WorkItem.Services.Get<ISuitService>();
            CompanyObjectService = WorkItem.RootWorkItem.WorkItems.Get(module).Services.Get<ICompanyObjectService>();

            // When the billing module has no account service yet, a new one is created and
            // registered there, so the Get that follows returns it.
            if (WorkItem.RootWorkItem.WorkItems.Get(module).Services.Get<IAccountService>() == null)
            {
                WorkItem.RootWorkItem.WorkItems.Get(module).Services.AddNew<AccountService, IAccountService>();
            }
            AccountService = WorkItem.RootWorkItem.WorkItems.Get(module).Services.Get<IAccountService>();
            _reportService = WorkItem.Services.Get<IReportService>();

            if (WorkItem.RootWorkItem.WorkItems.Get(module).Services.Get<IDebitTypeService>() == null)
            {
                WorkItem.RootWorkItem.WorkItems.Get(module).Services.AddNew<DebitTypeService, IDebitTypeService>();
            }
            DebitTypeService = WorkItem.RootWorkItem.WorkItems.Get(module).Services.Get<IDebitTypeService>();

            // Report templates are resolved as embedded resources under this prefix, set during
            // view setup before reports are loaded here.
            _reportService.SetEmbeddedReportsPath("Solvotia.Prometheus.JuristModule.ReportTemplates");

            base.OnViewReady();
        }

        internal void SwitchContent(string view)
        {
            var contentView = WorkItem.Items.Get(view);
            // Nothing is shown when no item has that name or the view denies access.
            if (contentView != null && ((PrometheusView)contentView).IsAllowedAccess)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(contentView);
            }
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        #endregion

        public void LoadReport(ReportViewer reportViewer, string reportName)
        {
            _reportService.LoadReport(reportViewer, reportName);
        }

        /// <summary>
        /// The filter is sent in its string form, and the one returned table is renamed
        /// "DebtWorkReport" so callers can reach it by that name.
        /// </summary>
        public DataSet GetDebtWorAnalysisReport(DebtorFilter reportFiltter,bool totalReport)
        {
            var tables = new DataSet();

            tables.Tables.AddRange(new[]{
                _reportService.GetDebtWorAnalysisReport(reportFiltter.ToString(),totalReport)});

            tables.Tables[0].TableName = "DebtWorkReport";

            return tables;
        }
    }
}
