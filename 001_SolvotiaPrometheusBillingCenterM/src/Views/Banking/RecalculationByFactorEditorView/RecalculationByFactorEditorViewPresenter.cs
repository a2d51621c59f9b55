/*
 * Presenter for the editor view of recalculations by factor, built by ObjectBuilder with its
 * services injected through properties. Closing the view defers to the base presenter, and the
 * return method brings an already registered recalculation view back into the content workspace.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorEditorView
{
    public class RecalculationByFactorEditorViewPresenter : Presenter<IRecalculationByFactorEditorView>
    {
        public override void OnViewReady()
        { 
            base.OnViewReady();
        }

        /// <summary>
        /// ObjectBuilder fills each property marked with this attribute while building the
        /// presenter, so these services are set only after construction and not inside the
        /// constructor.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IQuotaService GetQuotaService { get; set; }

        [Dependency]
        public IUtilityService GetUtilityService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        public void ReturnToRecalculationByFactorView()
        {
            // The key must match the one the recalculation view was stored under in this
            // WorkItem's items.
            WorkItem.Workspaces["ContentWorkspace"].Show(WorkItem.Items.Get(ViewNames.ViewId("RecalculationByFactorView|Перерасчёты по коэффициенту")));
        }
    }
    
}
