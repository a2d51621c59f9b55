/*
 * Presenter for the write-off document view: its service properties are filled by dependency
 * injection when it is built, and the account picker data source is fetched from another module's
 * work item once the view is ready.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Microsoft.Practices.ObjectBuilder;


namespace Solvotia.Prometheus.JuristModule.Views.WriteoffDocumentView
{
    using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

    public class WriteoffDocumentViewPresenter: Presenter<IWriteoffDocumentView>
    {
        /// <summary>
        /// Stays null until OnViewReady runs, so reading it earlier yields no service.
        /// </summary>
        public IUiDataSourceService GetAccountPickerService;

        [Dependency]
        public IDocumentService GetDocumentService { get; set; }
        [Dependency]
        public IReportService GetReportService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public ISuitService GetSuitService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Fetched by module name from the root work item's children rather than injected,
            // after the base setup has run.
            this.GetAccountPickerService = this.WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
        }
    }
}
