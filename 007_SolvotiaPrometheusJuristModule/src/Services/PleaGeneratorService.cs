/*
 * Builds court claim documents for one suit. PleaGeneratorService gathers account view, charge,
 * penalty, defendant and meter-reading request data from Jurist and BillingCenter services into a
 * DataSet. It then loads the embedded FastReport template Plea.frx, deletes the pages that do not
 * fit the suit, and shows, prints or exports the result to PDF. InitializeModule must run first,
 * because every other method relies on the services and the PleaSettings object it sets up. vSuit
 * must be set before data is prepared, either directly, through InitializeModule, or by PrintPlea
 * or PrepareDataSetFromRequestTakingEvidenceOnly. A second path renders with a Microsoft
 * ReportViewer local report and keeps EMF pages in m_streams between ReportToImage, Print and
 * PrintPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using HeatRegion = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.HeatRegion;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using PhysicalPersonService = Solvotia.Prometheus.BillingCenterModule.Services.PhysicalPersonService;
using AccountService = Solvotia.Prometheus.BillingCenterModule.Services.AccountService;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Penalty;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using AccountFullNumber = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

namespace Solvotia.Prometheus.JuristModule.Services
{
    /// <summary>
    /// Holds a suit, its services and its last DataSet between calls, so one instance serves one
    /// suit at a time; methods read vSuit instead of taking the suit as a parameter.
    /// </summary>
    public class PleaGeneratorService
    {
        #region Параметры и поля класса

        /// <summary>
        /// FastReport preview control used for somViewer output; it stays null when
        /// InitializeModule receives none, and ClearReportViewer then does nothing.
        /// </summary>
        public FastReport.Preview.PreviewControl reportViewer
        {
            get;
            set;
        }

        /// <summary>
        /// Empties the preview control when one is set; InitializeModule calls it right after
        /// assigning a new control.
        /// </summary>
        public void ClearReportViewer()
        {
            if (this.reportViewer != null)
            {
                reportViewer.Clear();
            }
        }

        #region preview
        /// <summary>
        /// Suit currently worked on; the two preview properties, GetSettingValueTemplates, the
        /// data-preparation methods, the renderers and GetSuitDefendantsTable all read it.
        /// </summary>
        public Suit vSuit { get; set; }

        /// <summary>
        /// Formatted full account number for the suit's account and service group, queried anew on
        /// every read.
        /// </summary>
        public string AccountFullNumber
        {
            get
            {
                if (this.vSuit == null)
                    return "Не инициализирован иск!";
                // First throws when no entry matches both the account id and the service group id,
                // and a null list from the service throws as well.
                List<AccountFullNumber> listFullNumber = this._accountNumberService.GetListAccountFullNumberByAccountId(vSuit.AccountId);
                return listFullNumber.Cast<AccountFullNumber>().Where(acc => acc.AccountId == vSuit.AccountId && acc.ServiceGroupId == vSuit.ServiceGroupId)
                                .Select(acc => acc.FullNumberFormatted).First();
            }
        }

        /// <summary>
        /// Date of the last penalty charge for the suit's account and service group, formatted as
        /// two-digit day, two-digit month and four-digit year separated by dots.
        /// </summary>
        public string LastPenaltyChargeDate
        {
            get
            {
                if (this.vSuit == null)
                    return "нет";
                DateTime? d = _penaltyService.GetLastPenaltyChargeDate(vSuit.AccountId, vSuit.ServiceGroupId);
                // A missing suit and a missing date both give the same fixed "none" text, so
                // callers cannot tell the two cases apart.
                return (d == null) ? "нет" : ((DateTime)d).ToString("dd.MM.yyyy");
            }
        }
        #endregion

        private ISuitService _suitService;
        private IReportService _reportService;
        private IPenaltyService _penaltyService;
        /// <summary>
        /// Created by InitSettings inside InitializeModule; SetHeatRegion, HeatRegionId and
        /// HeatRegionBranchCode all go through it, so they throw a null reference before
        /// initialization.
        /// </summary>
        private PleaSettings _settings = null;

        //получаем данные из базы данных
        private IAccountNumberService _accountNumberService;
        /// <summary>
        /// Passed to each defendant's full_data_for_statement when the defendant text is built.
        /// </summary>
        private IPhysicalPersonService _physicalPersonService;

        /// <summary>
        /// DataSet last prepared or rendered; PrepareDataSet replaces it with a fresh one, the
        /// render methods overwrite it with the DataSet they are given, and
        /// SubreportProcessingEventHandler reads it.
        /// </summary>
        private DataSet _currentDataSet;
        /// <summary>
        /// Index of the next EMF page PrintPage draws; Print sets it back to 0 before printing.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// In-memory EMF streams, one per rendered page, filled by ReportToImage through
        /// CreateStream and read by PrintPage.
        /// </summary>
        private IList<Stream> m_streams;

        /// <summary>
        /// Printer used for somPrinter output; PrintPlea also passes it as the output folder for
        /// somPDF and refuses any non-viewer output while it is empty.
        /// </summary>
        public string printerName = "";

        #endregion

        #region Инициализация
        /// <summary>
        /// Первоначальная инициализация модуля
        /// </summary>
        /// <param name="pHeatRegion">тзарегион, на который работаем</param>
        /// <param name="pWorkItem">рабочий элемент, нужен для получения сервисов</param>
        /// <param name="pReportViewer">визуализатор отчета</param>
        /// <param name="pSuit">редактируемый иск</param>
        public void InitializeModule(HeatRegion pHeatRegion, WorkItem pWorkItem, FastReport.Preview.PreviewControl pReportViewer = null, Suit pSuit = null)
        {
            // Jurist services come from the calling work item, while the account, person and
            // penalty services come from the BillingCenter module's work item below.
            this._suitService = pWorkItem.Services.Get<ISuitService>();
            this._reportService = pWorkItem.Services.Get<IReportService>();

            // Each BillingCenter service is registered on demand when the module's work item lacks
            // it, before the lookups that follow; IAccountNumberService is only read, never
            // registered here.
            if (pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAccountService>() == null)
                pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<AccountService, IAccountService>();

            if (pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPhysicalPersonService>() == null)
                pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<PhysicalPersonService, IPhysicalPersonService>();

            if (pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPenaltyService>() == null)
                pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<PenaltyService, IPenaltyService>();

            this._accountNumberService = pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAccountNumberService>();
            this._physicalPersonService = pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPhysicalPersonService>();
            this._penaltyService = pWorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPenaltyService>();
            
            // Sets the embedded template namespace that LoadReport, LoadSubReport and
            // LoadSubReportPart resolve names against.
            this._reportService.SetEmbeddedReportsPath("Solvotia.Prometheus.JuristModule.ReportTemplates");

            //инициализация объекта настроек
            this.InitSettings(pWorkItem.Services.Get<ISettingService>(), this._suitService);

            // A null viewer or suit leaves the earlier value in place, so a repeated call with
            // only a work item keeps the current viewer and suit.
            if (pReportViewer != null)
            {
                this.reportViewer = pReportViewer;
                this.ClearReportViewer();
            }

            if (pSuit != null)
            {
                this.vSuit = pSuit;
            }
            // Assigned after InitSettings because each call creates a new settings object, which
            // would otherwise lose the heat region.
            this._settings.HeatRegion = pHeatRegion;
        }

        /// <summary>
        /// Templates depend on the heat region, on whether the suit claims a share (Numerator
        /// differs from Denominator) and on the suit type; without a suit an empty list is
        /// returned.
        /// </summary>
        public List<JuristSettingValue> GetSettingValueTemplates()
        {
            if (this.vSuit != null)
                return this._suitService.GetSettingValueTemplates(this._settings.HeatRegionId, (vSuit.Numerator != vSuit.Denominator), vSuit.SuitType);
            else
                return new List<JuristSettingValue>();
        }

        /// <summary>
        /// Произвести инициализацию объекта, который содержит параметры из настроеек
        /// </summary>
        /// <param name="settingService">Сервис настроек</param>
        /// <param name="suitService">Сервис исков</param>
        private void InitSettings(ISettingService settingService, ISuitService suitService)
        {
            this._settings = new PleaSettings(settingService, suitService);
        }

        /// <summary>
        /// Judge list taken directly from the suit service with the argument -1 passed through
        /// unchanged.
        /// </summary>
        internal IEnumerable<Judge> GetJudges()
        {
            return this._suitService.GetJudges(-1);
        }


        /// <summary>
        /// Загружает конкретный суботчет
        /// </summary>
        /// <param name="reportViewer">объект визуализации</param>
        /// <param name="subReportName">имя встроенного суботчета</param>
        /// <param name="reportFileName">имя внешнего суботчета</param>
        private void LoadSubReport(ReportViewer reportViewer, string subReportName, string reportFileName)
        {
            // Thin wrapper; this method and the loaders below only forward to the report service,
            // and the ReportViewer path uses them.
            this._reportService.LoadSubReport(reportViewer, subReportName, reportFileName);
        }

        /// <summary>
        /// Загружает конкретный отчет
        /// </summary>
        /// <param name="reportViewer">объект визуализации</param>
        /// <param name="reportName">имя отчета</param>
        private void LoadReport(ReportViewer reportViewer, string reportName)
        {
            this._reportService.LoadReport(reportViewer, reportName);
        }

        /// <summary>
        /// Загрузить в объект визуализации часть компонентов платежного документа
        /// </summary>
        /// <param name="reportViewer">объект визуализации</param>
        public void LoadSubReportPart(ReportViewer reportViewer, string embeddedReportPathPrefix, string embeddedReportNamePrefix, string subReportPartType, string heatRegionCode)
        {
            this._reportService.LoadSubReportPart(reportViewer, embeddedReportPathPrefix, embeddedReportNamePrefix, subReportPartType, heatRegionCode);
        }

        private void LoadBillingSubReport(ReportViewer reportViewer, string embeddedSubReportName, string reportFileName)
        {
            this._reportService.LoadBillingSubReport(reportViewer, embeddedSubReportName, reportFileName);
        }

        /// <summary>
        /// Событие при привязке внешних поставщиков данных 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            foreach( DataTable dt in this._currentDataSet.Tables)
                e.DataSources.Add(new ReportDataSource(dt.TableName, dt));
        }

        #endregion

        #region Подготовка данных для отчёта
        /// <summary>
        /// Установка тепловой зоны по идентификатору услуги
        /// </summary>
        /// <param name="servicegroupId">Номер услуги</param>
        public void SetHeatRegion(long servicegroupId)
        {
            // Passes the service group id on to the settings object, which keeps the resulting
            // heat region for later template and branch-code lookups.
            this._settings.SetHeatRegion(servicegroupId);
        }

        /// <summary>
        /// Подготовка набора данных DataSet для исков
        /// </summary>
        /// <param name="isServiceCombined">Объединять услуги</param>
        /// <param name="dateTopicality">Дата актуальности данных</param>
        /// <param name="usetRequestTakingEvidence">Добавлять ходатайство о снятии показаний</param>
        /// <returns>Набор данных для печати</returns>
        public DataSet PrepareDataSet(bool isServiceCombined, DateTime dateTopicality,
                                        bool usetRequestTakingEvidence = false)
        {
            // Each call starts with a fresh DataSet so tables from an earlier suit are not carried
            // over; vSuit must already be set, or the next line throws.
            _currentDataSet = new DataSet();

            List<AccountFullNumber> listFullNumber = this._accountNumberService.GetListAccountFullNumberByAccountId(vSuit.AccountId);
            // A null account list ends the method with null, which PrintPlea reports as a
            // data-collection failure.
            if (listFullNumber == null)
                return null;

            _settings.SuitCreatedDate = vSuit.CreatedDate;

            // Picks the number for the suit's service group; First throws if no entry matches, for
            // example on an empty list.
            AccountFullNumber afn = listFullNumber.Cast<AccountFullNumber>().Where(acc => acc.ServiceGroupId == vSuit.ServiceGroupId && acc.AccountId == vSuit.AccountId).First();

            //решаем вопрос с множественными собственниками
            DataTable defendants = GetSuitDefendantsTable(vSuit.SuitId);
            // For a share suit, such as Numerator 1 and Denominator 2, the first defendant row
            // flagged is_owner supplies ownerId for the charge query; for a whole share or with no
            // owner row, ownerId stays -1. The defendants table is used only here and is not added
            // to the DataSet.
            long ownerId = -1;
            if (vSuit.Numerator != vSuit.Denominator)
            {
                foreach (DataRow dr in defendants.Rows)
                {
                    if ((Boolean)dr["is_owner"] == true)
                    {
                        ownerId = (long)dr["Id"];
                        break;
                    }
                }
            }


            //дополнительные параметры
            DataTable dtDopPereData = this._reportService.GetPleaAccountView(dateTopicality, afn.AccountId, afn.ServiceGroupId, vSuit.SuitId);
            // Each table is added only when its query returned one and is then renamed to the name
            // the template binds to; a missing table simply leaves its data out of the document.
            if (dtDopPereData != null)
            {
                dtDopPereData.TableName = "tPleaAccount";
                this._currentDataSet.Tables.Add(dtDopPereData);
            }

            DataTable dtCheckData = this._reportService.GetChargePayment(afn.AccountId, afn.ServiceGroupId, vSuit.PaymentPeriodStart, vSuit.PaymentPeriodEnd, isServiceCombined, dateTopicality, ownerId);
            if (dtCheckData != null)
            {
                // The charge table takes one of two names: tChargePayment for a whole share such
                // as 1/1 and tChargePaymentByPart otherwise such as 1/2, matching the
                // ChargePayment and ChargePaymentByPart pages that UpdateReportViewer keeps.
                dtCheckData.TableName = (vSuit.Numerator.Equals(vSuit.Denominator) ? "tChargePayment" : "tChargePaymentByPart");
                this._currentDataSet.Tables.Add(dtCheckData);
            }

            // Penalty tables are gathered only for a nonzero penalty, the same condition under
            // which UpdateReportViewer keeps a penalty page.
            if (vSuit.Penalty != 0)
            {
                // пеня
                DataTable penaltyRegistersTable = this._suitService.GetPenaltyRegistersIntervalTableBySuit(vSuit.SuitId);
                if (penaltyRegistersTable != null)
                {
                    penaltyRegistersTable.TableName = "tPenaltyInterval";
                    this._currentDataSet.Tables.Add(penaltyRegistersTable);
                }

                // Unlike the charge query, the penalty query receives the share itself as
                // Numerator and Denominator instead of an owner id.
                DataTable dtPenaltyData = this._reportService.GetChargePenalty(afn.AccountId, afn.ServiceGroupId, vSuit.PaymentPeriodStart, vSuit.PaymentPeriodEnd, vSuit.Numerator, vSuit.Denominator, vSuit.SuitId);
                if (dtPenaltyData != null)
                {
                    dtPenaltyData.TableName = "tChargePenalty";
                    this._currentDataSet.Tables.Add(dtPenaltyData);
                }
            }

            // The request text covers FirstPaymentPeriodStart to FirstPaymentPeriodEnd, not the
            // PaymentPeriodStart to PaymentPeriodEnd range used for charges and penalties.
            if (usetRequestTakingEvidence && vSuit.suitType == ESuitType.estPleaStatement)
            {
                //*********поиск по новой структуре заявлений о снятии показаний с ИПУ******************************************
                DataTable dtRequestTakingEvidence =
                        this._suitService.GetRequestTakingEvidenceText(vSuit.AccountId, vSuit.ServiceGroupId, vSuit.FirstPaymentPeriodStart, vSuit.FirstPaymentPeriodEnd);

                if (dtRequestTakingEvidence != null)
                {
                    dtRequestTakingEvidence.TableName = "tRequestTakingEvidence";
                    this._currentDataSet.Tables.Add(dtRequestTakingEvidence);
                }
            }

            return this._currentDataSet;
        }


        /// <summary>
        /// Builds data for the meter-reading request alone: it replaces vSuit, reads the account
        /// view as of now, writes the judge block into it and adds the request table with no
        /// suit-type check.
        /// </summary>
        public DataSet PrepareDataSetFromRequestTakingEvidenceOnly(Suit suit, string judgeFio, string judgeArea)
        {
            this.vSuit = suit;
            this._currentDataSet = new DataSet();

            List<AccountFullNumber> listFullNumber = this._accountNumberService.GetListAccountFullNumberByAccountId(vSuit.AccountId);
            if (listFullNumber == null)
                return null;

            _settings.SuitCreatedDate = vSuit.CreatedDate;

            AccountFullNumber afn = listFullNumber.Cast<AccountFullNumber>().Where(acc => acc.ServiceGroupId == vSuit.ServiceGroupId && acc.AccountId == vSuit.AccountId).First();

            //дополнительные параметры
            DataTable dtDopPereData = this._reportService.GetPleaAccountView(DateTime.Now, afn.AccountId, afn.ServiceGroupId, vSuit.SuitId);
            if (dtDopPereData != null)
            {
                dtDopPereData.TableName = "tPleaAccount";
                // judge_data is the area, a line break and then the judge name, so area A with
                // name B gives two lines, A then B; an empty area clears it. Row 0 must exist, and
                // a null judgeArea throws.
                dtDopPereData.Rows[0]["judge_data"] = (judgeArea.Equals(string.Empty) ? string.Empty : string.Format("{0}{1}{2}", judgeArea, Environment.NewLine, judgeFio));
                this._currentDataSet.Tables.Add(dtDopPereData);
            }

            DataTable dtRequestTakingEvidence =
                    this._suitService.GetRequestTakingEvidenceText(vSuit.AccountId, vSuit.ServiceGroupId, vSuit.FirstPaymentPeriodStart, vSuit.FirstPaymentPeriodEnd);

            if (dtRequestTakingEvidence != null)
            {
                dtRequestTakingEvidence.TableName = "tRequestTakingEvidence";
                this._currentDataSet.Tables.Add(dtRequestTakingEvidence);
            }

            return this._currentDataSet;
        }

        /// <summary>
        /// Converts the suit's defendants into a table named PleaRespondent and adds a full_data
        /// text to each row.
        /// </summary>
        private DataTable GetSuitDefendantsTable(long suitId)
        {
            IEnumerable<SuitDefendant> defendants = this._suitService.GetSuitDefendants(suitId);
            DataTable dt = this._suitService.ToDataTable<SuitDefendant>(defendants);

            dt.Columns.Add("full_data");
            foreach (DataRow dr in dt.Rows)
            {
                // Each row is matched back to its object by defendant_id, and the share flag
                // passed on is true when Numerator differs from Denominator; if nothing matches,
                // FirstOrDefault gives null and the call throws.
                dr["full_data"] = defendants.Cast<SuitDefendant>().Where(item => item.defendant_id.Equals((long)dr["defendant_id"])).FirstOrDefault().full_data_for_statement(!(vSuit.Numerator == vSuit.Denominator), this._physicalPersonService, this._suitService);
            }

            dt.TableName = "PleaRespondent";
            return dt;
        }

        /// <summary>
        /// Обновить содержимое объекта визуализации
        /// </summary>
        /// <param name="dataSet">Набор данных для печати</param>
        /// <param name="reportViewer">Объект визуализации</param>
        /// <param name="suitOutMode">Способ вывода документа</param>
        /// <param name="outDir">Выходной каталог (при выводе в PDF)</param>
        private void UpdateReportViewer(DataSet dataSet, FastReport.Preview.PreviewControl reportViewer, ESuitOutMode suitOutMode, string outDir = "",
                                        bool putRequestTakingEvidence = false)
        {
            FastReport.Report report = new FastReport.Report();
            report.Refresh();

            // From here on, _currentDataSet is the DataSet being rendered rather than the one last
            // prepared.
            this._currentDataSet = dataSet;

            // The template is read as a manifest resource of the module DLL found in the
            // application base folder.
            Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll"));
            Stream reportFilestream = assembly.GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.PleaFrx.Plea.frx");
            report.Load(reportFilestream);

            // Pages are copied to a list first, because deleting them while iterating report.Pages
            // would change that collection during the loop.
            List<FastReport.ReportPage> pages2delete = report.Pages.Cast<FastReport.ReportPage>().ToList();
            foreach (FastReport.ReportPage item in pages2delete)
            {
                switch (item.Name)
                {
                    // Each case keeps a page with "continue" and deletes it otherwise. A
                    // statement-of-claim page is removed for a estWritStatement suit and a writ page for
                    // a estPleaStatement suit, so at most one of the two remains.
                    case "SuitStatement":
                        if (!vSuit.suitType.Equals(ESuitType.estWritStatement))
                            continue;

                        item.Delete();
                        break;
                    case "WritStatement":
                        if (!vSuit.suitType.Equals(ESuitType.estPleaStatement))
                            continue;

                        item.Delete();
                        break;
                    // Exactly one of ChargePayment and ChargePaymentByPart remains: the first for
                    // a whole share (Numerator equals Denominator) and the second for a part,
                    // matching the name PrepareDataSet gave the charge table.
                    case "ChargePayment":
                        if (vSuit.Numerator == vSuit.Denominator)
                            continue;

                        item.Delete();
                        break;
                    case "ChargePaymentByPart":
                        if (vSuit.Numerator != vSuit.Denominator)
                            continue;

                        item.Delete();
                        break;
                    // Penalty pages follow the same split, and both are deleted when Penalty is 0;
                    // for example, Numerator 1, Denominator 2 and Penalty 150 keep only
                    // ChargePenaltyByPart.
                    case "ChargePenalty":
                        if (vSuit.Numerator == vSuit.Denominator && vSuit.Penalty != 0)
                            continue;

                        item.Delete();
                        break;
                    case "ChargePenaltyByPart":
                        if (vSuit.Numerator != vSuit.Denominator && vSuit.Penalty != 0)
                            continue;

                        item.Delete();
                        break;
                    case "RequestTakingEvidence":
                        // The meter-reading request page is kept only when requested and the suit
                        // is not estWritStatement; PrepareDataSet fills tRequestTakingEvidence only for
                        // estPleaStatement suits.
                        if (putRequestTakingEvidence && !vSuit.suitType.Equals(ESuitType.estWritStatement))
                            continue;

                        item.Delete();
                        break;
                }
            }

            // Each table is registered under its TableName, so renaming a table in PrepareDataSet
            // changes what the template finds.
            foreach (DataTable item in this._currentDataSet.Tables)
                report.RegisterData(item, item.TableName);

            // The name is the suit number, the suit type description passed through
            // UppercaseFirstForAll, today's date as dd-MM-yyyy and the suit id, joined by
            // underscores; the PDF export uses it as the file name.
            report.FileName = string.Format("{0}_{1}_{2}_{3}", vSuit.Number, vSuit.SuitTypeDescription.UppercaseFirstForAll(' ', true),
                                                                           DateTime.Now.ToString("dd-MM-yyyy"),
                                                                           vSuit.SuitId);
            // Output happens only when Prepare returns true; otherwise the method returns without
            // showing, printing or saving anything, and without raising an error.
            if(report.Prepare())
            switch (suitOutMode)
            {
                case ESuitOutMode.somViewer:
                    report.Preview = reportViewer;
                    report.ShowPrepared();
                    break;
                case ESuitOutMode.somPrinter:
                    // One simplex copy goes to printerName.
                    report.PrintSettings.Printer = printerName;
                    report.PrintSettings.Copies = 1;
                    report.PrintSettings.Duplex = Duplex.Simplex;
                    report.PrintPrepared();
                    break;
                case ESuitOutMode.somPDF:
                    FastReport.Export.Pdf.PDFExport pdfExport= new FastReport.Export.Pdf.PDFExport();
                    // The path is outDir, a backslash, the report file name and .pdf; an empty
                    // outDir gives a path that starts with the backslash.
                    pdfExport.Export(report, string.Format("{0}\\{1}.pdf", outDir, report.FileName));
                    break;
            }
        }

        /// <summary>
        /// Same flow as UpdateReportViewer, but it keeps only the RequestTakingEvidence page
        /// whatever the suit type or share.
        /// </summary>
        private void UpdateReportViewerFromRequestTakingEvidence(DataSet dataSet, FastReport.Preview.PreviewControl reportViewer,
                                                                                   ESuitOutMode suitOutMode, string outDir = "")
        {
            FastReport.Report report = new FastReport.Report();
            report.Refresh();

            this._currentDataSet = dataSet;

            Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll"));
            Stream reportFilestream = assembly.GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.PleaFrx.Plea.frx");
            report.Load(reportFilestream);

            List<FastReport.ReportPage> pages2delete = report.Pages.Cast<FastReport.ReportPage>().ToList();
            foreach (FastReport.ReportPage item in pages2delete)
            {
                if (!item.Name.Equals("RequestTakingEvidence"))
                    item.Delete();
            }

            foreach (DataTable item in this._currentDataSet.Tables)
                report.RegisterData(item, item.TableName);

            // The format uses placeholders 0, 2 and 3, so the name is the suit number, a fixed
            // word, the date and the suit id, and the type description argument does not appear in
            // it.
            report.FileName = string.Format("{0}_Ходотайство.{2}.{3}", vSuit.Number, vSuit.SuitTypeDescription.UppercaseFirstForAll(' ', true),
                                                                           DateTime.Now.ToString("dd-MM-yyyy"),
                                                                           vSuit.SuitId);
            if (report.Prepare())
                switch (suitOutMode)
                {
                    case ESuitOutMode.somViewer:
                        report.Preview = reportViewer;
                        report.ShowPrepared();
                        break;
                    case ESuitOutMode.somPrinter:
                        report.PrintSettings.Printer = printerName;
                        report.PrintSettings.Copies = 1;
                        report.PrintSettings.Duplex = Duplex.Simplex;
                        report.PrintPrepared();
                        break;
                    case ESuitOutMode.somPDF:
                        FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                        pdfExport.Export(report, string.Format("{0}\\{1}.pdf", outDir, report.FileName));
                        break;
                }
        }

        #endregion

        /// <summary>
        /// Viewer output of a DataSet already prepared for vSuit; with the default flag, the
        /// RequestTakingEvidence page is deleted.
        /// </summary>
        public void ShowPlea(DataSet reportDataSet, FastReport.Preview.PreviewControl reportViewer)
        {
            this.UpdateReportViewer(reportDataSet, reportViewer, ESuitOutMode.somViewer);
        }

        /// <summary>
        /// Viewer output of the request page only, for a DataSet such as the one
        /// PrepareDataSetFromRequestTakingEvidenceOnly returns.
        /// </summary>
        public void ShowRequestTakingEvidence(DataSet reportDataSet, FastReport.Preview.PreviewControl reportViewer)
        {
            this.UpdateReportViewerFromRequestTakingEvidence(reportDataSet, reportViewer, ESuitOutMode.somViewer);
        }

        /// <summary>
        /// Prepares data for pSuit as of now, writes the judge block from judgeInfo into
        /// tPleaAccount and renders in the chosen mode. judgeInfo needs four entries: index 1 and
        /// then index 0 form judge_data, while indexes 2 and 3 go to signer_part and bill_part.
        /// </summary>
        public bool PrintPlea(Suit pSuit, bool UnionServices, string[] judgeInfo, ESuitOutMode suitOutMode = ESuitOutMode.somViewer,
                              bool putRequestTakingEvidence = false)
        {
            // The wait cursor is restored at the end on every path, because failures inside are
            // caught and shown rather than rethrown.
            Cursor.Current = Cursors.WaitCursor;
            bool done = false;
            this.vSuit = pSuit;
            // Showing on screen always goes ahead, and printing or saving only when a printer name
            // (the folder for PDF files) is set; otherwise a warning is shown and false is returned.
            if (suitOutMode == ESuitOutMode.somViewer || !string.IsNullOrEmpty(printerName))
                try
                {
                    // The data is taken as of now, with the meter-reading request table when
                    // putRequestTakingEvidence is set.
                    DataSet _DataSet = PrepareDataSet(UnionServices, DateTime.Now, putRequestTakingEvidence); //тут нужно взять все как есть!
                    if (_DataSet != null)
                    {
                        /***** setting up judge data from suit *****/
                        if (_DataSet.Tables["tPleaAccount"] != null)
                        {
                            DataTable tPleaAccount = _DataSet.Tables["tPleaAccount"];
                            // signer_part and bill_part are overwritten only when a bill part is
                            // given; otherwise the values from the account view stay.
                            if (!judgeInfo[3].Equals(string.Empty))
                            {
                                tPleaAccount.Rows[0]["signer_part"] = judgeInfo[2];
                                tPleaAccount.Rows[0]["bill_part"] = judgeInfo[3];
                            }
                            
                            // An area A in judgeInfo[1] and a name B in judgeInfo[0] give A, a
                            // line break and B; an empty area clears judge_data.
                            tPleaAccount.Rows[0]["judge_data"] = (judgeInfo[1].Equals(string.Empty) ? string.Empty : string.Format("{0}{1}{2}", judgeInfo[1], Environment.NewLine, judgeInfo[0]));
                        }

                        try
                        {
                            // printerName is passed as outDir, so for somPDF it names the target
                            // folder; done becomes true once UpdateReportViewer returns, including
                            // when Prepare returned false inside it.
                            this.UpdateReportViewer(_DataSet, reportViewer, suitOutMode, printerName, putRequestTakingEvidence);
                            done = true;
                        }
                        catch (Exception e)
                        {
                            Informant.ShowError(e);
                        }
                    }
                    else
                    {
                        // A null DataSet, meaning no account numbers were found, is reported with
                        // a cancel message, and the method returns false.
                        Informant.ShowCancel("Не удача при сборе данных печати!");
                    }
                }
                catch (Exception exception)
                {
                    Informant.ShowError(exception);
                }
            else
            {
                Informant.ShowWarning("Не указан принтер!");
            }
            Cursor.Current = Cursors.Default;
            return done;
        }

        /// <summary>
        /// Adds an automatic history entry that moves the suit to the state whose str_id is
        /// "documents ready", then stores sectorId as its "judicial sector" attribute; it returns
        /// true only when both calls complete.
        /// </summary>
        public bool SetSuitStateInDocumentsReady(long suitId, string userName, string sectorId)
        {
            bool result = false;
            SuitHistory item = new SuitHistory
            {
                history_comment = string.Format("Массовая печать ({0})", DateTime.Now.ToShortDateString()),
                history_event_date = DateTime.Now,
                history_event_user = userName,
                history_is_automaticaly = true,
                history_type = "suit_history",
                history_removed = false,
                history_state_change_date = DateTime.Now,
                history_suit_id = suitId
            };

            try
            {
                IEnumerable<SuitState> suitStatesList = this._suitService.GetSuitsStates(false);
                // A null or empty state list returns false without changes. A list without that
                // state makes First throw, and the empty catch turns this into false, as it does
                // for any service failure, even after the history entry was already applied.
                if ((suitStatesList != null) && (suitStatesList.Count() > 0))
                {
                    item.history_suit_state_id = suitStatesList.First(_s => _s.str_id == "documents ready").suit_state_id;
                    this._suitService.ApplySuitHistory(item, false, false);
                    this._suitService.UpdateSuitAttributeValue(suitId, "judicial sector", sectorId);
                    result = true;
                }
            }
            catch 
            { }

            return result;
        }

        #region трешак

        /// <summary>
        /// Renders the ExecutoryProcessStatement report in local mode from the General, Debtor and
        /// tCommon tables, with Logo and BankDetails parts chosen by the heat region branch code
        /// and sub-reports fed by SubreportProcessingEventHandler.
        /// </summary>
        private void UpdateReportViewerFromExecutoryProcessStatement(DataSet dataSet, ReportViewer reportViewer)
        {
            this._currentDataSet = dataSet;
            // Reset drops the previous report first; the ReportError and SubreportProcessing
            // handlers are then attached again on every call.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            reportViewer.ReportError += new ReportErrorEventHandler(reportViewer_ReportError);

            this.LoadReport(reportViewer, "ExecutoryProcessStatement");

            reportViewer.LocalReport.EnableExternalImages = true;

            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("General", (DataTable)this._currentDataSet.Tables["General"]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Debtor", (DataTable)dataSet.Tables["Debtor"]));


            LoadSubReportPart(reportViewer, "ExecutoryProcessStatementParts", "Logo", "Logo", this._settings.HeatRegionBranchCode);
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", (DataTable)this._currentDataSet.Tables["tCommon"]));
            LoadSubReportPart(reportViewer, "ExecutoryProcessStatementParts", "BankDetails", "BankDetails", this._settings.HeatRegionBranchCode);

            reportViewer.LocalReport.ShowDetailedSubreportMessages = true;
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(this.SubreportProcessingEventHandler);

            // ReportToPDF uses this DisplayName as the PDF file name.
            reportViewer.LocalReport.DisplayName = string.Format("{0}_{1}.{2}.{3}", vSuit.Number, "Заявление о возбуждении исполнительного производства".UppercaseFirstForAll(' ', true),
                                                                       DateTime.Now.ToString("dd-MM-yyyy"),
                                                                       vSuit.SuitId);

            reportViewer.RefreshReport();
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;
        }

        /// <summary>
        /// Shows the error only when the event carries an exception.
        /// </summary>
        private void reportViewer_ReportError(object sender, ReportErrorEventArgs e)
        {
            if (e.Exception == null)
                return;

            Informant.ShowError(e.Exception);
        }

        /// <summary>
        /// Render callback: each call gives the renderer a new memory stream and records it in
        /// m_streams, so after an EMF render the list holds one stream per page.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream m_stream = new MemoryStream();
            m_streams.Add(m_stream);
            return m_stream;
        }

        /// <summary>
        /// Renders the local report as EMF pages on an 8.5 by 11 inch page with the given margins
        /// into a new m_streams list, then rewinds every stream to position 0 so PrintPage reads
        /// each one from the start; it must run before Print.
        /// </summary>
        private void ReportToImage(LocalReport report)
        {
            string deviceInfo = "<DeviceInfo>\r\n" +
                "                <OutputFormat>EMF</OutputFormat>\r\n" +
                "                <PageWidth>8.5in</PageWidth>\r\n" +
                "                <PageHeight>11in</PageHeight>\r\n" +
                "                <MarginTop>0.15in</MarginTop>\r\n" +
                "                <MarginLeft>0.20in</MarginLeft>\r\n" +
                "                <MarginRight>0.10in</MarginRight>\r\n" +
                "                <MarginBottom>0.15in</MarginBottom>\r\n" +
                "            </DeviceInfo>";

            this.m_streams = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, new CreateStreamCallback(this.CreateStream), out warnings);

            foreach (Stream stream in this.m_streams)
                stream.Position = 0;
        }

        /// <summary>
        /// Renders the whole report to PDF bytes in memory and writes them to Directory, a
        /// backslash, DisplayName and .pdf, replacing any existing file.
        /// </summary>
        private void ReportToPDF(LocalReport report, string Directory)
        {
            Warning[] warnings;
            string[] streamids;
            string mimeType, encoding, filenameExtension;
            byte[] bytes = report.Render("Pdf", null, out mimeType,
                                        out encoding, out filenameExtension,
                                        out streamids, out warnings);
            string filename = string.Format("{0}\\{1}.pdf", Directory, report.DisplayName);

            FileStream fs = new FileStream(filename, FileMode.Create);
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();
        }

        /// <summary>
        /// Draws the EMF page at m_currentPageIndex onto a white rectangle offset by parts of the
        /// margins. Margins of 100 hundredths of an inch give x 40, y 10 and a height of the page
        /// bounds minus 20.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(this.m_streams[m_currentPageIndex]);

            Rectangle adjustedRect = new Rectangle((int)(ev.PageSettings.Margins.Left / 2.50),
                                                   ev.PageSettings.Margins.Left / 10,
                                                   ev.PageBounds.Width,
                                                   ev.PageBounds.Height - (ev.PageSettings.Margins.Bottom / 5));

            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            ev.Graphics.DrawImage(pageImage, adjustedRect);

            this.m_currentPageIndex++;

            // Printing continues while unread streams remain, so three streams produce three
            // pages.
            ev.HasMorePages = (m_currentPageIndex < this.m_streams.Count);
        }

        /// <summary>
        /// Prints the pages in m_streams on printerName, with PrintPage drawing one page per event;
        /// it throws when nothing was rendered or the printer is not valid.
        /// </summary>
        private void Print(string docName)
        {
            if (this.m_streams == null || this.m_streams.Count == 0)
                throw new Exception("Ошибка: Нет задания для печати.");

            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = printerName;
            printDoc.DocumentName = docName;

            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception(string.Format("Ошибка: не обнаружен принтер {0}.", this.printerName));
            }

            printDoc.PrintPage += new PrintPageEventHandler(this.PrintPage);
            // The index is reset so that each print job starts at the first stream, even after an
            // earlier job.
            this.m_currentPageIndex = 0;
            printDoc.Print();
        }

        #endregion
    }
}
