/*
 * Lets the user pick an account, a period, an actual date and whether to combine services, then
 * shows the resulting debt report in an embedded FastReport preview. The presenter is injected
 * through the Presenter setter, which links it back to the view. OnLoad calls the presenter before
 * reading its services, so injection has to happen before load. Generation checks the inputs, gets
 * a DataSet from the presenter, names and stamps its tables, and then binds them by name to a
 * single page of the embedded plea template.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView
{
    /// <summary>
    /// Report on the structure of an account's debt: its charges and payments month by month over
    /// the chosen period, printed as the charge and payment page of the plea package.
    /// </summary>
    [SmartPart]
    public partial class DebitStructAnalyzeView : PrometheusView, IDebitStructAnalyzeView
    {
        /// <summary>
        /// Stays null until injection sets it, which is why Dispose checks it.
        /// </summary>
        private DebitStructAnalyzeViewPresenter _presenter;

        public DebitStructAnalyzeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each view gets a fresh presenter, and the setter points that presenter's View back at
        /// this control.
        /// </summary>
        [CreateNew]
        public DebitStructAnalyzeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lblTitle.Text;

            // The presenter's data source must also implement IAccountPickerService, or this cast
            // throws during load.
            accPicker.AccountPickerService = (IAccountPickerService)_presenter.DataSourceService;
            // The default period starts at whatever BegOfMonth returns for the date three years
            // before today and ends today.
            dtpPeriodStart.Value = _presenter.SuitService.BegOfMonth(DateTime.Today.AddYears(-3));
            dtpPeriodEnd.Value = DateTime.Today;
            dtpActualDate.Value = DateTime.Today;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // An AccountId of 0 is treated as no account chosen.
            if (accPicker.AccountFullNumber.AccountId == 0)
            {
                Informant.ShowWarning(ViewTitle, "Не выбран лицевой счёт!");
                return;
            }
            // Only the dates are compared, so a one-day period with equal start and end passes.
            if (dtpPeriodStart.Value.Date > dtpPeriodEnd.Value.Date)
            {
                Informant.ShowWarning(ViewTitle, "Период указан не верно!");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataSet data = _presenter.GenerateReportData(accPicker.AccountFullNumber, dtpPeriodStart.Value.Date, dtpPeriodEnd.Value.Date,
                                                             chbServiceCombined.Checked, dtpActualDate.Value.Date);
                // The charges and the account table come first; either is missing when its query
                // failed, and the service has already shown why.
                if (data.Tables.Count < 3)
                {
                    return;
                }
                data.Tables[0].TableName = "tChargePayment";
                data.Tables[1].TableName = "tPleaAccount";
                // A missing tCommon table or an empty one throws here, and the catch below reports
                // it.
                DataRow title = data.Tables["tCommon"].Rows[0];
                title["filterDateStart"] = dtpPeriodStart.Value.ToString("dd.MM.yyyy");
                title["filterDateEnd"] = dtpPeriodEnd.Value.ToString("dd.MM.yyyy");
                UpdateReportViewer(data);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            finally
            {
                // This also runs on the early return above, so the wait cursor never sticks.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the charge and payment page of the plea template is kept.
        /// </summary>
        private void UpdateReportViewer(DataSet data)
        {
            Report report = new Report();
            report.Load(GetType().Assembly.GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.PleaFrx.Plea.frx"));
            // The pages are copied to a list first because Delete changes the collection being
            // looped over.
            foreach (ReportPage page in report.Pages.Cast<ReportPage>().ToList())
            {
                if (!page.Name.Equals("ChargePayment"))
                {
                    page.Delete();
                }
            }
            foreach (DataTable table in data.Tables)
            {
                report.RegisterData(table, table.TableName);
            }
            report.FileName = string.Format("Структура задолженности {0}", accPicker.AccountFullNumber.FullNumberFormatted);
            report.Preview = frViewer;
            // When Prepare fails, the preview keeps its previous content.
            if (report.Prepare())
            {
                report.ShowPrepared();
            }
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
    }
}
