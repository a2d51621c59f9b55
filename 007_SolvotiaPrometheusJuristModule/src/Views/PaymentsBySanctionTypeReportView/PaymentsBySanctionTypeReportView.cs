/*
 * Shows a FastReport preview built from a DataSet that the presenter returns for a chosen
 * interval, either as a summary or for one account address. The presenter is injected through the
 * Presenter setter, which links it back to this view, and the view disposes it with itself. OnLoad
 * prepares the presenter and then sets the default dates, address and combo choices. The generate
 * button checks the interval and passes the current control values to the presenter.
 * UpdateReportViewer then loads an embedded template chosen by mode, binds the first table as
 * "Report", sets two title parameters and shows the prepared pages.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using FastReport.Utils;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using System.Reflection;
namespace Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView
{
    [SmartPart]
    public partial class PaymentsBySanctionTypeReportView : PrometheusView, IPaymentsBySanctionTypeReportView
    {
        /// <summary>
        /// Replaced by a new instance on every generation that gets past the empty-data checks.
        /// </summary>
        private Report frPaymentsBySanctionTypeReport;
        /// <summary>
        /// Assigned by the Presenter setter, and OnLoad and the handlers use it without a null
        /// check.
        /// </summary>
        PaymentsBySanctionTypeReportViewPresenter _presenter;
        public PaymentsBySanctionTypeReportView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is prepared first, before any of its members are used below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            
            ViewTitle = lblTitle.Text;
            FillDates();
            apAddress.AccountPickerService = _presenter.AcccounPickerService;
            apAddress.SelectDefaultAddress();
            // Index 1 is "Да" in cbUseFreeDocs, but index 0 is "Да" in cbIgnoreSubsidy, so both
            // default to yes; btGenerateReport_Click turns the same indexes into flags.
            cbUseFreeDocs.SelectedIndex = 1;
            cbIgnoreSubsidy.SelectedIndex = 0;
        }

        private void FillDates()
        {
            var now = DateTime.Now;
            // Both pickers start at the presenter's beginning of the current month, so the default
            // interval is that single month and passes CheckDates.
            dtpStart.Value = _presenter.BegOfMonth(now);
            dtpEnd.Value = _presenter.BegOfMonth(now);
        }

        private bool CheckDates()
        {
            // Equal values are allowed; only a start later than the end is rejected, and focus
            // returns to the start picker.
            if (dtpStart.Value > dtpEnd.Value)
            {
                Informant.ShowCancel("Интервал указан не верно!");
                dtpStart.Focus();
                return false;
            }

            return true;
        }

        private void btGenerateReport_Click(object sender, EventArgs e)
        {
            if (!CheckDates())
            {
                return;
            }
            // The cursor is reset in finally even when the presenter or the report throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Old pages are cleared and the bars hidden so a failed or empty run leaves
                // nothing stale; UpdateReportViewer shows the bars again only after Prepare
                // succeeds.
                frViewer.StatusbarVisible = false;
                frViewer.ToolbarVisible = false;
                frViewer.Clear();
                frViewer.UIStyle = UIStyle.Office2013;
                frViewer.Refresh();

                // The address and account id are passed in both modes; in summary mode they come
                // from the default address that rbModeTotal_CheckedChanged restores.
                var reportData = _presenter.GenerateReport(
                    dtpStart.Value, dtpEnd.Value, rbModeTotal.Checked,
                    apAddress.SelectedAddress.AddressObject, apAddress.AccountFullNumber.AccountId,
                    cbUseFreeDocs.SelectedIndex.Equals(1), cbIgnoreSubsidy.SelectedIndex.Equals(0));
                UpdateReportViewer(reportData);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Mode 1 builds the main title and mode 2 the subtitle; any other value gives an empty
        /// string. If both picker values are equal only that month is printed, otherwise "периоды:
        /// start - end".
        /// </summary>
        private string GetTitleStr(byte mode)
        {
            var sb = new StringBuilder();

            switch (mode)
            {
                case 1:
                {
                    sb.AppendLine("Информация о поступлении денежных средств");
                    sb.Append("по исполнительным листам за " +
                                 (dtpStart.Value.Equals(dtpEnd.Value)
                                         ? dtpEnd.Value.ToString("MMMM yyyy")
                                         : ("периоды: " + dtpStart.Value.ToString("MMMM yyyy") + " - " +
                                            dtpEnd.Value.ToString("MMMM yyyy"))));
                    // In address mode the first line ends with a period and a grouping line with
                    // the selected address follows.
                    if (rbModeAccount.Checked)
                    {
                        sb.AppendLine(".");
                        sb.Append("Группировка: " + apAddress.SelectedAddress.AddressObject);
                    }
                }
                    break;
                case 2:
                {
                    sb.Append("Оплаты за " +
                              (dtpStart.Value.Equals(dtpEnd.Value)
                                    ? dtpEnd.Value.ToString("MMMM yyyy")
                                    : ("периоды: " + dtpStart.Value.ToString("MMMM yyyy") + " - " +
                                       dtpEnd.Value.ToString("MMMM yyyy"))));
                }
                    break;
            }

            return sb.ToString();
        }
        private void UpdateReportViewer(DataSet reportData)
        {
            // A DataSet with no tables returns without a warning, leaving the cleared viewer.
            if (reportData.Tables.Count <= 0) return;

            var dataTable = reportData.Tables[0];
            // Renamed to the same name it is registered under below.
            dataTable.TableName = "Report";

            if (dataTable.Rows.Count <= 0)
            {
                Informant.ShowWarning("Нет данных для отчёта!");
                return;
            }

            frPaymentsBySanctionTypeReport = new Report();
            frPaymentsBySanctionTypeReport.Refresh();

            // Summary mode loads PaymentsBySanctionTypeReport, address mode
            // PaymentsBySanctionTypeOnAddressReport, both read as manifest resources of the module
            // DLL in the application base directory.
            var resource = string.Format("Solvotia.Prometheus.JuristModule.ReportTemplates.{0}.frx", rbModeTotal.Checked ? "PaymentsBySanctionTypeReport" : "PaymentsBySanctionTypeOnAddressReport");
            var stream = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream(resource);
            frPaymentsBySanctionTypeReport.Load(stream);

            // Load data
            frPaymentsBySanctionTypeReport.RegisterData(dataTable, "Report");

            // Set parameters
            frPaymentsBySanctionTypeReport.SetParameterValue("ReportTitle", GetTitleStr(1));
            frPaymentsBySanctionTypeReport.SetParameterValue("ReportSubTitle", GetTitleStr(2));

            frPaymentsBySanctionTypeReport.Preview = frViewer;
            frPaymentsBySanctionTypeReport.FileName = "Форма_4(факсограмма_37)";
            // Preview points at frViewer, so a successful Prepare shows the pages there, and only
            // then are the toolbar and status bar shown.
            if (frPaymentsBySanctionTypeReport.Prepare())
            {
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;
                frPaymentsBySanctionTypeReport.ShowPrepared(false, this);
            }
        }

        private void btnOpenSuitReportInfo_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForReportPaymentsBySanctionType);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Returning to summary mode fires rbModeTotal_CheckedChanged, which restores the
            // default address and disables the picker before the view hides.
            rbModeTotal.Checked = true;
            frViewer.Clear();
            HideView();
        }

        /// <summary>
        /// CheckedChanged also fires when this button is unchecked, so entering address mode resets
        /// the picker to the default address as well.
        /// </summary>
        private void rbModeTotal_CheckedChanged(object sender, EventArgs e)
        {
            apAddress.SelectDefaultAddress();
            apAddress.Enabled = false;
        }

        private void rbModeAccount_CheckedChanged(object sender, EventArgs e)
        {
            apAddress.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter and injects it here, and the setter links it back
        /// to this view.
        /// </summary>
        [CreateNew]
        public PaymentsBySanctionTypeReportViewPresenter Presenter
        {
            set
            {
                _presenter = value; 
                _presenter.View = this;
            }
        }
    }
}
