/*
 * Shows the court order document for the presenter's active suit in an embedded FastReport
 * preview. GenerateReport only starts a one-shot timer. The timer's tick calls ShowReport, which
 * gets the report table from the suit service and, if the service marks it calculated, loads the
 * embedded CourtOrder.frx template, binds the table and renders it into frViewer. The buttons
 * rebuild the report, return to the suit view, open the template settings or hide the view.
 */
using FastReport;
using System;
using System.Data;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.JuristModule.Views.CourtOrderView
{
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class CourtOrderView : PrometheusView, ICourtOrderView
    {
        Report frReport;
        private CourtOrderViewPresenter _presenter;
        private readonly string _importednumber = string.Empty;

        protected override void OnLoad(EventArgs e)
        {
            // The presenter fetches its services before the base load runs, and the title set
            // afterwards replaces any title SetActiveSuit gave earlier.
            _presenter.OnViewReady();
            base.OnLoad(e);
            Text = "Исковой пакет документов № <Нет иска>";
        }

        public CourtOrderView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defers ShowReport to a timer tick 300 ms later, so the report is built after the caller
        /// has shown this view.
        /// </summary>
        public void GenerateReport()
        {
            timPrepare.Enabled = true;
        }

        void ShowReport()
        {
            // With no suit nothing is requested and the viewer keeps whatever it showed before.
            if (_presenter.vSuit == null)
                return;
            Cursor.Current = Cursors.WaitCursor;
            bool calculated = false;
            DataTable dtReport = _presenter.SuitService.CourtOrderReport(_presenter.vSuit.SuitId, out calculated);
            // When the service leaves calculated false, the table is dropped and no template is
            // loaded.
            if (calculated)
                UpdateReportViewer(dtReport, true);
            Cursor.Current = Cursors.Default;
        }

        void UpdateReportViewer(DataTable repTable, bool useTotals = true)
        {
            frReport = new Report();
            frReport.Refresh();
            // The template is a manifest resource of the module assembly, loaded from the
            // application base directory; a wrong resource name yields a null stream.
            Stream rptStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.CourtOrder.frx");
            frReport.Load(rptStream);
            // The template must refer to its data source by the name edData to receive this table.
            frReport.RegisterData(repTable, "edData");
            frReport.Preview = frViewer;
            if (frReport.Prepare())
            {
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;
                frReport.FileName = String.Format("Судебный приказ к заявлению № {0}", _presenter.vSuit.SuitId);
                frReport.ShowPrepared(false, this);
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        #region ICourtOrderView Members

        public void SetActiveSuit(Suit suit)
        {
            _presenter.vSuit = suit;
            Text = string.Format("Судебный приказ № {0}", (_presenter.vSuit != null) ? _presenter.vSuit.SuitId.ToString() : "<Нет иска>");
        }

        public Suit GetActiveSuit()
        {
            return _presenter.vSuit;
        }
        #endregion

        private void btReturn_Click(object sender, EventArgs e)
        {
            // Passing a Suit selects the presenter's internal overload, which refills the suit
            // view with the current suit before this view hides.
            _presenter.SwitchContent(ViewNames.ViewId("SuitView|Информация о исковом документе"), _presenter.vSuit);
            HideView();
        }

        private void timPrepare_Tick(object sender, EventArgs e)
        {
            // Switched off first so that each GenerateReport call builds the report only once.
            timPrepare.Enabled = false;
            ShowReport();
        }

        private void btToSettings_Click(object sender, EventArgs e)
        {
            _presenter.SwitchContent(ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»"), true);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Base members
        /// <summary>
        /// ObjectBuilder injects a new presenter here, and the setter links it back to this view;
        /// OnLoad and every handler depend on this having run.
        /// </summary>
        [CreateNew]
        public CourtOrderViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
