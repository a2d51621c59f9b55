/*
 * Backs the debt-by-lawsuit view by gathering its services and fetching its report. When the view
 * is ready, it takes the data source, company object, account and debit type services from the
 * billing center module's work item. It takes the suit and report services from its own work item.
 * It can also show a named item in the content workspace and return the report as a DataTable for
 * a debtor filter. The report service is only assigned in OnViewReady, so a report request made
 * earlier finds that field null.
 */
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView
{
    public class DebtByLawsuitInfoViewPresenter : Presenter<IDebtByLawsuitInfoView>
    {
        public ISuitService SuitService;
        private Solvotia.Prometheus.JuristModule.Interface.Services.IReportService _reportService;
        public IUiDataSourceService DataSourceService;
        public ICompanyObjectService CompanyObjectService;
        public IAccountService AccountService;

        public IDebitTypeService DebitTypeService;

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IDocumentService GetDocumentService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISuitService GetSuitService { get; set; }

        public override void OnViewReady()
        {
            string billingCenterModule = "Solvotia.Prometheus.BillingCenterModule";
            DataSourceService = WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule).Services.Get<IUiDataSourceService>();
            SuitService = WorkItem.Services.Get<ISuitService>();
            CompanyObjectService = WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule).Services.Get<ICompanyObjectService>();
            // The account service is created in the billing module's work item only when none is
            // registered there, so the Get that follows returns that instance. The same check is
            // made for the debit type service below.
            if (WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule).Services.Get<IAccountService>() == null)
            {
                WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule)
                    .Services.AddNew<Solvotia.Prometheus.BillingCenterModule.Services.AccountService, IAccountService>();
            }
            AccountService = WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule).Services.Get<IAccountService>();
            _reportService = WorkItem.Services.Get<Solvotia.Prometheus.JuristModule.Interface.Services.IReportService>();
            
            if (WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule).Services.Get<IDebitTypeService>() == null)
            {
                WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule)
                    .Services.AddNew<Solvotia.Prometheus.BillingCenterModule.Services.DebitTypeService, IDebitTypeService>();
            }
            DebitTypeService = WorkItem.RootWorkItem.WorkItems.Get(billingCenterModule).Services.Get<IDebitTypeService>();
            // The base OnViewReady runs after every service field is assigned.
            base.OnViewReady();
        }

        internal void SwitchContent(string view)
        {
            var content = this.WorkItem.Items.Get(view);
            if (content != null)
            {
                // A null item is skipped. An item that is not a PrometheusView makes the cast
                // throw. An item without allowed access leaves the workspace as it is.
                if (((PrometheusView)content).IsAllowedAccess)
                    this.WorkItem.Workspaces["ContentWorkspace"].Show(content);
            }
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        public DataTable GetDebtByLawsuitInfoReport(DebtorFilter reportFiltter)
        {
            // The filter reaches the report service only in its string form, and a null filter
            // throws before the service is called.
            return this._reportService.GetDebtByLawsuitInfoReport(reportFiltter.ToString());
        }
    }
}
