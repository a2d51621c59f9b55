/*
 * Presents a debt write-off view: the container fills the document, report, setting and suit
 * service properties, and the UI data source service is fetched from another module's work item
 * once the view is ready. Closing the view goes straight to the base close routine.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;
using Solvotia.Prometheus.Infrastructure.UI;
using System.Windows.Forms;

namespace Solvotia.Prometheus.JuristModule.Views.DebtWriteoffView
{
    public class DebtWriteoffViewPresenter : Presenter<IDebtWriteoffView>
    {
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }
        /// <summary>
        /// Not injected, so it stays null until OnViewReady assigns it; anything that uses it must
        /// run after that.
        /// </summary>
        public IUiDataSourceService GetAccountPickerService;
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
            // Fetched from a named child work item of the root work item, not from this
            // presenter's own work item.
            GetAccountPickerService =
                WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
        }
    }
}
