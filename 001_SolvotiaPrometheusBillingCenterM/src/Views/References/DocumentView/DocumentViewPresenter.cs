/*
 * Presenter for the document reference view that only carries three services injected through
 * [Dependency] for the view's use and closes the view through the base presenter, adding no logic
 * of its own.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DocumentView
{
    public class DocumentViewPresenter : Presenter<IDocumentView>
    {
        public override void OnCloseView()
        {
            base.CloseView();
        }
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
    }
}
