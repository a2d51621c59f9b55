/*
 * Serves the evidence-request view with court types, court sectors, judges and the finished
 * document, and hands data preparation and preview to a PleaGeneratorService. OnViewReady has to
 * run before the other methods, because it fetches the services they use. ActiveSuit is set by the
 * view before a report is prepared, and it is also the suit that the suit view is refilled with on
 * return.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Solvotia.Prometheus.JuristModule.Services;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FastReport.Preview;

namespace Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView
{
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    public class RequestTakingEvidenceViewPresenter : Presenter<IRequestTakingEvidenceView>
    {
        private ISuitService _suitService;
        private IReportService _reportService;
        private ISettingService _settingService;
        private PleaGeneratorService _pleaGeneratorModule;
        private HeatRegion _heatRegion;

        #region Properties
        public Suit ActiveSuit { get; set; }
        #endregion

        public override void OnViewReady()
        {
            base.OnViewReady();

            // The setting service is taken from another work item, looked up by name. Its heat
            // region is needed to initialise the plea generator below.
            _suitService = WorkItem.Services.Get<ISuitService>();
            _reportService = WorkItem.Services.Get<IReportService>();
            _settingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            _heatRegion = _settingService.GetHeatRegion();

            _pleaGeneratorModule = new PleaGeneratorService();
            _pleaGeneratorModule.InitializeModule(_heatRegion, WorkItem, null, null);


            // Points report loading at the embedded templates of this module.
            _reportService.SetEmbeddedReportsPath("Solvotia.Prometheus.JuristModule.ReportTemplates");
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        internal void SwitchContent(string view)
        {
            // Only the suit view's id is handled, and any other id is ignored.
            if (view == ViewNames.ViewId("SuitView|Информация о исковом документе"))
            {
                var activeView =WorkItem.Items.Get(view) as SuitView.SuitView;
                if (activeView == null) return;

                if (activeView != null && activeView.IsAllowedAccess)
                {
                    WorkItem.Workspaces[Constants.WorkspaceNames.ContentWorkspace].Show(activeView);
                    // Filled after it is shown, with the suit that was last passed in through
                    // ActiveSuit.
                    activeView.FillFormControls(ActiveSuit);
                }
            }
        }

        public DataSet PrepareDataSet(string destination, string judge)
        {
            // The judge and destination arguments are passed in the order the generator expects,
            // which differs from this method's own parameter order.
            return _pleaGeneratorModule.PrepareDataSetFromRequestTakingEvidenceOnly(ActiveSuit, judge, destination);
        }

        public void ShowReport(DataSet reportDataSet, PreviewControl reportViewer)
        {
            _pleaGeneratorModule.ShowRequestTakingEvidence(reportDataSet, reportViewer);
        }

        /// <summary>
        /// Получить список всех судей
        /// </summary>
        /// <returns>List of judges</returns>
        internal IEnumerable<Judge> GetJudges()
        {
            return _pleaGeneratorModule.GetJudges();
        }

        /// <summary>
        /// Получить список всех видов судебных участков
        /// </summary>
        /// <returns>Ответ</returns>
        public List<JudicialSectorType> GetAllJudicialSectorTypes()
        {
            var item = _suitService.GetJudicialSectorTypes();
            // A null result becomes an empty list, so the view can read Count and build no
            // buttons.
            if (item != null) return item.ToList();
            return new List<JudicialSectorType>();
        }

        /// <summary>
        /// Получить текущий судебный участок по иску
        /// </summary>
        /// <returns>Ответ</returns>
        public JudicialSector GetCurrentJudicialSector(long suitId, long sectorTypeId)
        {
            return _suitService.GetOneJudicialSectorBySuitId(suitId, sectorTypeId);
        }

        /// <summary>
        /// Запрос судебный участков по типу суда и заполнение выпадающего списка судебных участков
        /// </summary>
        public List<JudicialSector> SetJudicialSectorsByJudicialSectorType(long sectorTypeId)
        {
            var item = _suitService.GetJudicialSectors(sectorTypeId, -1L);
            // Both a null result and an empty result give a new empty list.
            if (item != null && item.Count() > 0) return item.ToList();
            return new List<JudicialSector>();
        }
    }
}
