/*
 * Wraps a PleaGeneratorService that OnViewReady builds from the heat region read through the
 * "BillingCenterModule" setting service. The current suit is held inside that generator: vSuit
 * reads it from there, and writing it reloads the suit by id through SuitService. SwitchContent
 * shows a named WorkItem item in "ContentWorkspace". For PleaView it can also generate a report,
 * and for the settings view it opens the statement-generation panel. PrepareDataSet and ShowReport
 * build and display report data for the current suit. The remaining methods query or update
 * judicial sectors, judges and suit attributes through SuitService.
 */
namespace Solvotia.Prometheus.JuristModule.Views.PleaView
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Infrastructure.Interface;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.BusinessEntities.Jurist;
    using Infrastructure.Interface.Constants;
    using Infrastructure.Interface.Services;
    using Infrastructure.Interface.Services.Jurist;
    using Infrastructure.Library.Services.Jurist;
    using JuristModule.Services;
    using JuristModule.Views.JuristEditorSettingsView;
    using Microsoft.Practices.CompositeUI.WinForms;
    using Microsoft.Practices.ObjectBuilder;

    #region snippet1
    public class PleaViewPresenter : Presenter<IPleaView>
    {
        private SuitService _suitService;
        private PleaGeneratorService _pleaGeneratorModule;
        private ISettingService _settingService;
        private HeatRegion heatRegion;
        private DataSet _currentDataSet;

        /// <summary>
        /// Returns null until OnViewReady creates the generator. The setter reports an error
        /// instead of throwing when the generator is missing. Otherwise it stores what GetSuit
        /// returns for value.SuitId, so value must not be null.
        /// </summary>
        public Suit vSuit
        {
            get { return _pleaGeneratorModule == null ? null : _pleaGeneratorModule.vSuit; }
            set
            {
                if (_pleaGeneratorModule == null)
                    Informant.ShowError(new PrometheusException("Не инициализирован экземпляр класса PleaGeneratorService!", null, "support@vendor.example", GetType().ToString()));
                else _pleaGeneratorModule.vSuit = _suitService.GetSuit(value.SuitId);
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();

            // Инициализация сервиса загружаемых настроек
            _settingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();

            _suitService = (SuitService)WorkItem.Services.Get<ISuitService>();

            // The heat region has to be read before the generator is initialized with it.
            heatRegion = _settingService.GetHeatRegion();
            _pleaGeneratorModule = new PleaGeneratorService();
            _pleaGeneratorModule.InitializeModule(heatRegion, WorkItem, null, null);
        }

        public List<JuristSettingValue> GetSettingValueTemplates()
        {
            return _pleaGeneratorModule.GetSettingValueTemplates();
        }

        /// <summary>
        /// Returns null when no item is registered under the name or when IsAllowedAccess is false;
        /// otherwise it shows the item and returns it. The cast throws if the item is not a
        /// PrometheusView. ShowReport passes generateReport false, so showing PleaView there does
        /// not regenerate the report it is about to display.
        /// </summary>
        public object SwitchContent(string view, bool generateReport = true)
        {
            object newView = WorkItem.Items.Get(view);
            if (newView == null) return null;
            if (! ((PrometheusView) newView).IsAllowedAccess) return null;
            WorkItem.Workspaces["ContentWorkspace"].Show(newView);

            if (newView is PleaView)
            {
                if (generateReport) (newView as PleaView).GenerateReport();
            }
            // For the settings view, the "AllStatementGeneration" panel is opened and the view is
            // tagged with the plea view id string.
            if(view.Equals(ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»")))
            {
                (newView as JuristEditorSettingsView).ShowPanel("AllStatementGeneration");
                ((PrometheusView) newView).Tag = "PleaView|Исковой пакет документов";
            }

            return newView;
        }

        /// <summary>
        /// Unlike the overload above, this one has no access check. It reloads the suit through
        /// vSuit and fills the form from the reloaded suit, not from the passed one.
        /// </summary>
        internal void SwitchContent(string view, Suit suit)
        {
            SuitView.SuitView newView = (SuitView.SuitView)WorkItem.Items.Get(view);
            if(newView == null) return;
           WorkItem.Workspaces["ContentWorkspace"].Show(newView);

            vSuit = suit;
            newView.FillFormControls(vSuit);
        }

        public DataSet PrepareDataSet(bool isServiceCombined, DateTime dateTopicality)
        {
            // The region is reset from the current suit's ServiceGroupId before each preparation,
            // so vSuit must be set. The result is also kept in _currentDataSet.
            _pleaGeneratorModule.SetHeatRegion(vSuit.ServiceGroupId);

            _currentDataSet = _pleaGeneratorModule.PrepareDataSet(isServiceCombined, dateTopicality, false);
            return _currentDataSet;
        }

        public void ShowReport(DataSet reportDataSet, FastReport.Preview.PreviewControl reportViewer)
        {
            // Shows PleaView without regenerating, then renders the given dataset into the viewer.
            SwitchContent(ViewNames.ViewId("PleaView|Исковой пакет документов"), false);
            _pleaGeneratorModule.ShowPlea(reportDataSet, reportViewer);
        }

        internal IEnumerable<Judge> GetJudges()
        {
            return _pleaGeneratorModule.GetJudges();
        }

        public List<JudicialSectorType> GetAllJudicialSectorTypes()
        {
            IEnumerable<JudicialSectorType> judicialSectorTypes = _suitService.GetJudicialSectorTypes();

            // A null result from the service becomes an empty list.
            return judicialSectorTypes != null ? judicialSectorTypes.ToList() : new List<JudicialSectorType>();
        }

        /// <summary>
        /// The default of -1 is passed straight to the service.
        /// </summary>
        public JudicialSector GetCurrentJudicialSector(long suitId, long sectorTypeId = -1)
        {
            return _suitService.GetOneJudicialSectorBySuitId(suitId, sectorTypeId);
        }

        public Suit UpdateSuitAttributeValue(long suitId, string attribute, string attrValue)
        {
            // vSuit is reloaded only when the update reports success; on failure the suit held
            // before is returned.
            if (_suitService.UpdateSuitAttributeValue(suitId, attribute, attrValue))
                vSuit = _suitService.GetSuit(suitId);

            return vSuit;
        }

        public List<JudicialSector> SetJudicialSectorsByJudicialSectorType(long sectorTypeId)
        {
            // An empty list is returned when the service gives null or no sectors.
            IEnumerable<JudicialSector> judicialSectors = _suitService.GetJudicialSectors(sectorTypeId, -1);

            return judicialSectors != null && judicialSectors.Count() > 0 ? judicialSectors.ToList() : new List<JudicialSector>();
        }
    }
    #endregion
}
