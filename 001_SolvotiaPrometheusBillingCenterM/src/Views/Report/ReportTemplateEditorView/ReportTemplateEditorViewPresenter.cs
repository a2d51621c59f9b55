/*
 * Presenter for the template editor view: besides closing and content switching, each data method
 * resolves the report template service from the work item on every call and returns its answer
 * unchanged.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView
{
    public class ReportTemplateEditorViewPresenter : Solvotia.Prometheus.Infrastructure.Interface.Presenter<IReportTemplateEditorView>
    {
        //--------------------------------------------------
        //--------------------------------------------------
        #region Event Handlers
        //--------------------------------------------------
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        public void Exit()
        {
            // Exit and OnCloseView both end in CloseView, so either may be used to close the view.
            CloseView();
        }

        public void SwitchContent(string view)
        {
            var registeredView = WorkItem.Items.Get(view);
            // A view id that is not registered, or whose view denies access, leaves the workspace
            // unchanged.
            if (registeredView != null && ((PrometheusView)registeredView).IsAllowedAccess)
                WorkItem.Workspaces["ContentWorkspace"].Show(WorkItem.Items.Get(view));
        }

        #endregion

        public List<ReportTemplateItem> GetReportTemplateList(string templateType, string addresObject)
        {
            return WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IReportTemplateService>().GetReportTemplateList(templateType, addresObject);
        }

        public ReportTemplateItem GetReportTemplateItem(long templateId)
        {
            // Used by the editor view with a fixed id to pick the template whose local path or
            // embedded fallback drives a report viewer.
            return WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IReportTemplateService>().GetReportTemplateItem(templateId);
        }

        public ReportTemplateItem GetReportTemplateItemActive(string templateType, string addresObject)
        {
            return WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IReportTemplateService>().GetReportTemplateItemActive(templateType, addresObject);
        }
        
        public string ReportTemplateItemAdd(ReportTemplateItem reportTemplateItem)
        {
            // Returns the service's message string; the editor view treats a null or empty value
            // as success and anything else as an error to show.
            return WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IReportTemplateService>().ReportTemplateItemAdd(reportTemplateItem);
        }

    }
}
