/*
 * Presenter for the register of applications to open enforcement proceedings, per its summary.
 * OnViewReady resolves the UI data source and setting services from the billing center module's
 * work item, and the suit service from this presenter's own work item. SwitchContent then needs
 * SuitService to be set before a suit view is opened. SwitchContent shows a named view in the
 * shared content workspace and prepares two known targets: the settings view opens its enforcement
 * statements panel, and the suit view is filled with the chosen suit.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
using System;
using System.Windows.Forms;

using Solvotia.Prometheus.JuristModule.Interface;

namespace Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView
{
    /// <summary>
    /// EnforcementProceedingsRegisterViewPresenter - Заявления «о возбуждении исполнительного производства»
    /// </summary>
    public class EnforcementProceedingsRegisterViewPresenter : Presenter<IEnforcementProceedingsRegisterView>
    {
        /// <summary>
        /// Сервис по взаимодействию с сущностью <see cref="Suit"/>
        /// </summary>
        public ISuitService SuitService;
        /// <summary>
        /// Сервис по взаимодействию с UI
        /// </summary>
        public IUiDataSourceService DataSourceService;
        public ISettingService SettingService;

        public override void OnViewReady()
        {
            // The data source and setting services come from the billing center module's work
            // item, looked up by its id string, not from this module's own services.
            DataSourceService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>(); 
            SuitService = WorkItem.Services.Get<ISuitService>();
            SettingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            base.OnViewReady();

           
        }

        /// <summary>
        /// Меняем шаблон на форме
        /// </summary>
        /// <param name="view">id шаблона</param>
        /// <param name="suit_id">Id дела</param>
        internal void SwitchContent(string view, long suit_id = -1)
        {
            // An unknown view id or a view whose IsAllowedAccess is false makes the method return
            // quietly, so nothing is shown and nothing is filled.
            var _view = WorkItem.Items.Get(view);
            if (_view == null) return;
            if (!((PrometheusView)_view).IsAllowedAccess) return;
            WorkItem.Workspaces["ContentWorkspace"].Show(_view);

            // The view id is compared with ids built by ViewNames.ViewId from the same strings the
            // views are registered with, so these strings must match exactly.
            if (view.Equals(ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»")))
            {
                (_view as JuristEditorSettingsView.JuristEditorSettingsView).ShowPanel("EnforcementProceedingStatements");
            }
            else if (view.Equals(ViewNames.ViewId("SuitView|Информация о исковом документе")))
            {
                var _suitView = (SuitView.SuitView)_view;
                // If the caller gives no suit id, the default of -1 is passed to GetSuit
                // unchanged.
                _suitView.FillFormControls(SuitService.GetSuit(suit_id));
                // The suit view's Tag is set to this register view's id.
                _suitView.Tag = ViewNames.ViewId("EnforcementProceedingsRegisterView|Печать заявлений «о возбуждении исполнительного производства»");
            }
        }

        public override void OnCloseView()
        {
            // Closing only delegates to CloseView.
            CloseView();
        }

    }
}
