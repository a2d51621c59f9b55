/*
 * Presenter for the batch plea printing view. It turns unpaid debt periods into suits, prints
 * their document packages and handles the related screens, exports and registry lookups.
 * OnViewReady must run first. It resolves the suit, report and Excel services from this work item,
 * and the setting and data source services from the billing center module's work item. It also
 * loads the heat region and overhead types. Most later calls delegate to the suit service, scoped
 * by heatRegion.Id. Printing goes through a plea generator that only exists after
 * InitialyseReportModule has run.
 */
namespace Solvotia.Prometheus.JuristModule.Views.BatchPleaView
{
    using Infrastructure.Components;
    using Infrastructure.Interface;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.BusinessEntities.Jurist;
    using Infrastructure.Interface.Services;
    using Infrastructure.Interface.Services.Common;
    using Infrastructure.Interface.Services.Jurist;
    using Infrastructure.Library.Services.Jurist;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;


    public class BatchPleaViewPresenter : Infrastructure.Interface.Presenter<IBatchPleaView>
    {

        #region Fields (8)

        /// <summary>
        /// The as-cast gives null if the registered ISuitService is not a SuitService.
        /// _overheadTypes then stays unloaded, so GenerateSuit returns null.
        /// </summary>
        public SuitService _suitService;
        public IUiDataSourceService _dataSourceService;
        ISettingService _settingService;
        Interface.Services.IReportService _reportService;
        Services.PleaGeneratorService _pleaGeneratorModule;
        IExcelService _excelService;
        /// <summary>
        /// Loaded once in OnViewReady. GenerateSuit clones its first entry with ovt_is_system set
        /// as the state duty fee of each new suit.
        /// </summary>
        List<OverheadType> _overheadTypes;
        /// <summary>
        /// Scopes settings, suit lookups, templates and debt list drops. It is read from settings
        /// in OnViewReady and replaced by OnRegionChanged.
        /// </summary>
        public HeatRegion heatRegion = null;

        #endregion Fields

        #region Properties (1)

        /// <summary>
        /// The lower-cased OS login is recorded as the creating user of generated suits and passed
        /// when suits are marked documents-ready.
        /// </summary>
        string UserName { get; set; }

        #endregion Properties

        #region Methods (24)

        public override void OnViewReady()
        {
            _suitService = WorkItem.Services.Get<ISuitService>() as SuitService;

            // The settings and data source services are looked up by module name in the root work
            // item, not in this presenter's own work item.
            _settingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            _dataSourceService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            _reportService = WorkItem.Services.Get<Interface.Services.IReportService>();
            _reportService.SetEmbeddedReportsPath("Solvotia.Prometheus.JuristModule.ReportTemplates");
            _excelService = WorkItem.Services.Get<IExcelService>();
            UserName = Environment.UserName.ToLower();

            heatRegion = _settingService.GetHeatRegion();

            // Overhead types load only when the cast succeeded; otherwise _overheadTypes stays
            // null.
            if (_suitService != null)
            {
                _overheadTypes = _suitService.OverheadTypesGet();
            }

            base.OnViewReady();
        }

        /// <summary>
        /// switching to module content
        /// </summary>
        /// <param name="view">uid view id</param>
        internal void SwitchContent(string view)
        {
            // Nothing is shown when the id is not found, the item is not a PrometheusView, or
            // IsAllowedAccess is false.
            var _view = WorkItem.Items.Get(view) as PrometheusView;
            if ((_view != null) && (_view.IsAllowedAccess))
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(_view);
            }
        }

        /// <summary>
        /// view is closing
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
        /// <summary>
        /// region is changed 
        /// </summary>
        /// <param name="pHeatRegion">the new heat region</param>
        public void OnRegionChanged(HeatRegion pHeatRegion)
        {
            // Only the field changes. A plea generator created earlier keeps the region it was
            // given until InitialyseReportModule runs again.
            this.heatRegion = pHeatRegion;
        }

        /// <summary>
        /// returns installed printers names
        /// </summary>
        public string[] GetPrinterNames()
        {
            // Mono's printer collection has no CopyTo, so the names are taken by enumeration.
            return PrinterSettings.InstalledPrinters.Cast<string>().ToArray();
        }
        /// <summary>
        /// returns all WastedPeriods
        /// </summary>
        public IEnumerable<NoWastedDebtPeriod> GetWastedPeriods(string filterStr)
        {
            return _suitService.GetAllNoWastedDebtPeriod(filterStr);
        }
        /// <summary>
        /// returns all Settings for MWFR
        /// </summary>
        public List<JuristSettingValue> GetSettingValues(string settingName)
        {
            // Like every call that reads heatRegion.Id, this needs a non-null region from
            // OnViewReady or OnRegionChanged.
            return _suitService.GetSettingValues(settingName, heatRegion.Id);
        }
        /// <summary>
        /// returns already created suits by address
        /// </summary>
        public List<SSuit> GetCreatedSuits(string address, long judge_area_id)
        {
            return _suitService.GetSuitsByAddress(address, heatRegion.Id, judge_area_id, true);
        }
        /// <summary>
        /// returned suit by id
        /// </summary>
        /// <param name="suitId">suitId</param>
        public Suit GetSuit(long suitId)
        {
            return _suitService.GetSuit(suitId);
        }
        /// <summary>
        /// returns suit defendantes by id
        /// </summary>
        /// <param name="suitId">suitId</param>
        public List<SuitDefendant> GetSuitDefendantes(long suitId)
        {
            // The result is never null: a null or empty sequence from the service gives an empty
            // list.
            List<SuitDefendant> result = new List<SuitDefendant>();
            IEnumerable<SuitDefendant> defendantes = _suitService.GetSuitDefendants(suitId);
            if ((defendantes != null) && (defendantes.Count() > 0))
            {
                result.AddRange(defendantes.ToArray());
            }
            return result;
        }
        /// <summary>
        /// generates new suit on the basis of wasted period
        /// </summary>
        public Suit GenerateSuit(NoWastedDebtPeriod period, long[] suitTemplates)
        {
            // No suit is created when overhead types were not loaded or none is marked as system;
            // the caller gets null in both cases.
            if (_overheadTypes == null)
            {
                return null;
            }
            OverheadType stateDutyType = _overheadTypes.FirstOrDefault(item => item.ovt_is_system.Equals(true));
            if (stateDutyType == null)
            {
                return null;
            }
            // Stays 0 until CreateSuit returns the stored id.
            long suitId = 0;
            Suit suit = new Suit();
            suit.Fio = period.debtor.Fio;
            suit.Number = period.debtor.AccountFormatted;
            suit.AccountId = period.debtor.AccountId;
            suit.Address = period.debtor.Address;
            suit.CreatedDate = DateTime.Now;
            suit.DebtMonthCount = period.debtor.DebtMonthCount;
            suit.DebtSum = period.debt_sum;
            suit.HeatingDebt = period.heating_debt;
            suit.HotWaterDebt = period.hot_water_debt;
            suit.DutySum = period.duty;
            // Both the payment period and the first payment period start as first_month through
            // last_month of the debt period.
            suit.PaymentPeriodStart = period.first_month;
            suit.PaymentPeriodEnd = period.last_month;
            suit.FirstPaymentPeriodStart = period.first_month;
            suit.FirstPaymentPeriodEnd = period.last_month;
            suit.Penalty = period.penalty;
            suit.ServiceGroupId = period.debtor.ServiceGroupId;
            // Only estPleaStatement maps to "suit statement"; every other suit type maps to "writ
            // statement".
            suit.SuitType = period.suit_type == ESuitType.estPleaStatement ? "suit statement" : "writ statement";
            suit.CanCheckOverlaps = true;
            suit.SuitStateId = 1;
            // suitTemplates needs at least three ids: index 0 declarative, 1 petitionary, 2
            // attach. A shorter array throws IndexOutOfRangeException.
            SuitCreateOptions suitCreateOptions = new SuitCreateOptions()
            {
                suit_defendantes = period.Defendantes
                ,
                suit_create_user = UserName
                ,
                suit_type = suit.SuitType
                ,
                suit = suit
                ,
                numerator = 1
                ,
                denominator = 1
                ,
                suit_comment = "Массовая печать"
                ,
                declarative_template = suitTemplates[0]
                ,
                petitionary_template = suitTemplates[1]
                ,
                attach_template = suitTemplates[2]
            };
            // Cloning leaves the shared entry in _overheadTypes unchanged. Only the copy takes the
            // period's duty as its cost and becomes the suit's single overhead.
            OverheadType fee = stateDutyType.Clone();
            fee.ovt_cost_value = period.duty;
            suitCreateOptions.suit_overheads = new List<OverheadType>();
            suitCreateOptions.suit_overheads.Add(fee);
            suitId = _suitService.CreateSuit(suitCreateOptions);
            // The suit is read back by the returned id, so the caller gets what the service
            // stored, not the local object.
            return _suitService.GetSuit(suitId);
        }

        /// <summary>
        /// switches to settings view
        /// </summary>
        public void SwitchToSettings()
        {
            // Returns without showing anything when the settings view is missing or access is
            // denied.
            var view = WorkItem.Items.Get(Infrastructure.Interface.Constants.ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»")) as PrometheusView;
            if (view == null)
            {
                return;
            }
            else if (!view.IsAllowedAccess)
            {
                return;
            }
            // After the view is shown, its AllStatementGeneration panel is opened and its Tag is
            // set to this view's id string.
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
            (view as Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView.JuristEditorSettingsView).ShowPanel("AllStatementGeneration");
            view.Tag = "BatchPleaView|Массовая печать исковых пакетов";
        }
        /// <summary>
        /// deletes suit by suitId
        /// </summary>
        /// <param name="suitId">ssuit identifier</param>
        public bool DeleteSuit(long suitId)
        {
            return _suitService.DeleteSuit(suitId, string.Empty);
        }
        /// <summary>
        /// deletes all records in data_debt_list
        /// </summary>
        public bool DropDebtList()
        {
            // Any exception from the service is swallowed and reported as false. True only means
            // the call completed without throwing.
            bool result = false;
            try
            {
                _suitService.DropDebtList(heatRegion.Id);
                result = true;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Инициализация модуля печати отчетных документов
        /// </summary>
        /// <param name="reportViewer">viewer control</param>
        /// <param name="printerName">printer name</param>
        public void InitialyseReportModule(FastReport.Preview.PreviewControl reportViewer, string printerName = null)
        {
            // Each call replaces the generator with a new one bound to the current heatRegion,
            // work item, viewer and printer. ShowReport, ShowReportBySuit and
            // SetSuitStateInDocumentsReady depend on it.
            _pleaGeneratorModule = new Services.PleaGeneratorService();
            _pleaGeneratorModule.InitializeModule(heatRegion, WorkItem, reportViewer, null);
            _pleaGeneratorModule.printerName = printerName;
        }
        /// <summary>
        /// Вызов событий в модуле печати
        /// </summary>
        /// <param name="pSuit">иск</param>
        /// <param name="suitDefendantes">список должников</param>
        /// <returns>результат печати</returns>
        public bool ShowReport(Suit pSuit, List<SuitDefendant> suitDefendantes, bool UnionServices, string[] judgeInfo, ESuitOutMode suitOutMode, bool putRequestTakingEvidence)
        {
            // If applying the defendants fails, nothing prints and false is returned. The -1 and
            // the edamBySuit mode are passed through unchanged.
            bool result = false;
            //Apply suit defendands
            if (_suitService.ApplySuitDefendants(pSuit.SuitId, suitDefendantes, -1, DefendentApplyMode.edamBySuit))
            {
                result = _pleaGeneratorModule.PrintPlea(pSuit, UnionServices, judgeInfo, suitOutMode, putRequestTakingEvidence);
            }
            return result;
        }
        /// <summary>
        /// Печать отчетного документа
        /// </summary>
        public bool ShowReportBySuit(Suit suit, bool UnionServices, ESuitOutMode suitOutMode, bool putRequestTakingEvidence)
        {
            // The wait cursor is set here and is not reset within this method.
            Cursor.Current = Cursors.WaitCursor;
            // The slots hold: 0 the judge name (left empty when the sector has no judge), 1 the
            // appeal text (null becomes empty), 2 the statement signer and 3 the debt signer.
            string[] judgeInfo = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
            IEnumerable<JudicialSector> judges = _suitService.GetJudicialSectors(-1, suit.CourtDepartmentId);
            // Only the first sector returned for the suit's court department is used. With none, a
            // warning is shown and the suit is not printed.
            JudicialSector judge = (judges == null) || (judges.Count() == 0) ? null : judges.ToList()[0];
            if (judge != null)
            {
                if (judge.judge != null)
                {
                    judgeInfo[0] = judge.judge.judge_name;
                }
                judgeInfo[1] = judge.js_appeal ?? string.Empty;
                judgeInfo[2] = judge.js_statement_signer;
                judgeInfo[3] = judge.js_debt_signer;
            }
            else
            {
                Informant.ShowWarning("Массовая печать исковых пакетов", string.Format("Для иска #{0} не найден судебный участок!{1}Печать остановлена.", suit.SuitId, Environment.NewLine));
                return false;
            }
            // The generator is switched to this suit's service group before printing, so each suit
            // in a batch prints under its own group.
            _pleaGeneratorModule.SetHeatRegion(suit.ServiceGroupId);
            _pleaGeneratorModule.vSuit = suit;
            return _pleaGeneratorModule.PrintPlea(suit, UnionServices, judgeInfo, suitOutMode, putRequestTakingEvidence);
        }
        /// <summary>
        /// marks suit as prepared for sudom
        /// </summary>
        /// <param name="suitId">suit identifier</param>
        public bool SetSuitStateInDocumentsReady(long suitId, string sectorId)
        {
            // Goes through the plea generator, so InitialyseReportModule must have run.
            return _pleaGeneratorModule.SetSuitStateInDocumentsReady(suitId, UserName, sectorId);
        }

        public List<JuristSettingValue> GetSettingValueTemplates(string suitType, bool isPart)
        {
            // The arguments are reordered for the service as region id, part flag, then suit type.
            return _suitService.GetSettingValueTemplates(heatRegion.Id, isPart, suitType);
        }
        
        public Suit UpdateSuitAttributeValue(long suitId, string attribute, string attrValue)
        {
            // Returns the reread suit when the update reports success, and null otherwise.
            if (_suitService.UpdateSuitAttributeValue(suitId, attribute, attrValue))
            {
                return _suitService.GetSuit(suitId);
            }
            return null;
        }
        

        /// <summary>
        /// returns default printer name
        /// </summary>
        public string GetDefaultPrinterName()
        {
            // Returns the first value name under the per-user printer key of the current user's
            // registry hive. The result is an empty string when there are no names or any step
            // throws, for example GetValueNames on a null key when the subkey is absent.
            string deviceName = "";
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                Key = Key.OpenSubKey("Printers\\\\DevModePerUser");
                string[] pkgPrinters = Key.GetValueNames();
                if (pkgPrinters.Length > 0)
                {
                    deviceName = pkgPrinters[0];
                }
            }
            catch
            {
            }
            finally
            {
                if (Key != null)
                {
                    Key.Close();
                }
            }
            return deviceName;
        }

        public void Export2Excel(string fileName, DataSet ds, bool showColumnNames)
        {
            // Excel is released after each export. If Ds2Excel throws, FreeExcel is not reached.
            _excelService.Ds2Excel(fileName, ds, showColumnNames);
            _excelService.FreeExcel();
        }

        public decimal CalculateDuty(NoWastedDebtPeriod period)
        {
            // The duty is recomputed from the debt sum and penalty as of now. Here only
            // estWritStatement maps to "writ statement" and every other type to "suit statement".
            return _suitService.RecalcDutyValue(period.debt_sum
                , period.penalty
                , (period.suit_type == ESuitType.estWritStatement) 
                    ? "writ statement" 
                    : "suit statement"
                , DateTime.Now);
        }
        public void OpenPhysicalPersonView(PhysicalPerson person)
        {
            // Without a selected person, a notice is shown and no event fires.
            if (person == null)
            {
                Informant.ShowCancel("Выделите физлицо из списка!");
                return;
            }
            var topic = WorkItem.RootWorkItem.EventTopics["PhysicalPersonViewOpen"];
            // The global PhysicalPersonViewOpen topic carries the person and the
            // "BatchPleaViewOpen" source tag, so subscribers in any work item receive it.
            topic.Fire(this, new Infrastructure.Interface.EventArgs<PhysicalPerson>(person, "BatchPleaViewOpen"), null, PublicationScope.Global);
        }
        #endregion Methods
    }
}
