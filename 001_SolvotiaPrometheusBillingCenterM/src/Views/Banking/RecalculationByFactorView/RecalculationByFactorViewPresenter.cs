/*
 * Presenter for a recalculation-by-factor view. When asked to open an editor for a recalculation
 * id, it looks up an editor view among the work item's items, shows it in the content workspace,
 * and then raises a globally published event carrying that id. Its services arrive by property
 * injection.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorView
{
    public class RecalculationByFactorViewPresenter : Presenter<IRecalculationByFactorView>
    {
        #region Events
        /// <summary>
        /// Global scope delivers this topic to subscribers in any work item, not only this
        /// presenter's own.
        /// </summary>
        [EventPublication("ShowRecalculationByFactorEditor", PublicationScope.Global)]
        public event EventHandler<RecalculationByFactorEventArgs> ShowRecalculationByFactorEditor;
        #endregion Events
        #region Overrides
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        public override void OnCloseView()
        {
            CloseView();
        }
        #endregion Overrides
        #region Properties
        /// <summary>
        /// ObjectBuilder fills these [Dependency] properties when it builds the presenter, so they
        /// are null before that.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }
        
        [Dependency]
        public IAccountService GetAccountService { get; set; } 
        
        [Dependency]
        public IRegisterService GetRegisterService { get; set; }
    
        [Dependency]
        public IUtilityService GetUtilityService { get; set; }
        
        [Dependency]
        public IQuotaService GetQuotaService { get; set; }
        #endregion Properties
        #region Methods
        public void ShowRecalculationEditor(long recalulationId)
        {
            // The lookup key must match the key the editor view was registered under in the work
            // item's items.
            WorkItem.Workspaces["ContentWorkspace"].Show(
                WorkItem.Items.Get(ViewNames.ViewId("RecalculationByFactorEditorView|Перерасчеты по коэффициенту (редактор)")));
            // The event is raised only after Show returns, so handlers run with the editor already
            // displayed.
            InvokeShowRecalculationByFactorEditor(
                new RecalculationByFactorEventArgs(recalulationId));
        }
        #endregion Methods
        #region Invokation

        private void InvokeShowRecalculationByFactorEditor(RecalculationByFactorEventArgs e)
        {
            // Copying to a local keeps the delegate from becoming null between the check and the
            // call; with no subscribers nothing runs.
            EventHandler<RecalculationByFactorEventArgs> handler = ShowRecalculationByFactorEditor;
            if (handler != null) handler(this, e);
        }

        #endregion Invokation
    }
}
