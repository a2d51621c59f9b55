/*
 * Collects an address, a report form, a month interval and a balance flag, asks the presenter for
 * a DataSet, and renders its first table through a FastReport template into the embedded preview
 * control. OnLoad connects the presenter's services to the address panel and sets defaults. The
 * generate button validates the input with CheckReportMode, clears the viewer, fetches data and
 * passes it to UpdateReportViewer. The radio buttons tie the controls together: the subsidy form
 * enables the interval and forces the balance choice to "Да".
 */
namespace Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView
{
	using System;
	using System.Data;
	using System.Reflection;
	using System.Windows.Forms;
	using System.IO;
	using Microsoft.Practices.CompositeUI.SmartParts;
	using Microsoft.Practices.ObjectBuilder;
	using Solvotia.Prometheus.Infrastructure.Interface;
	using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
	using Solvotia.Prometheus.Infrastructure.Interface.Services;
	using FastReport;
	using Solvotia.Prometheus.Infrastructure.Components;
	using Solvotia.Prometheus.Infrastructure.Library;
	using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

	#region смарт-часть

	[SmartPart()]
	public partial class ReturnWithoutPerformingReportView : PrometheusView, IReturnWithoutPerformingReportView
	{
        /// <summary>
        /// Recreated on every successful generation and bound to frViewer, so it holds only the
        /// latest report.
        /// </summary>
        private Report frReturnWithoutPerformingReport;

		#region SmartPart

		/// <summary>
		/// Смарт-часть для ReturnWithoutPerformingReportView
		/// </summary>
		[CreateNew]
		public ReturnWithoutPerformingReportViewPresenter Presenter
		{
			// Setting the presenter also points its View back here; OnLoad dereferences
			// _presenter, so this must be assigned before the view loads.
			set
			{
				this._presenter = value;
				this._presenter.View = this;
			}
		}
		private ReturnWithoutPerformingReportViewPresenter _presenter;

		#endregion

		#endregion

		public ReturnWithoutPerformingReportView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The presenter is notified before base.OnLoad runs. The address panel takes its settings
		/// and address services from the presenter. Both month pickers then default to the first
		/// day of the current month, so on 17 March both show March.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this._presenter.OnViewReady();
			base.OnLoad(e);
			base.ViewTitle = lblTitle.Text;
            addressPanel.ServiceSettingService = _presenter.WorkItem.Services.Get<ISettingService>();
            addressPanel.AddressService = (IAddressPanelService)_presenter.AcccounPickerService;

            cbUseCurrBalance.SelectedIndex = 0;
            dtPeriodEnd.Value = dtPeriodBeg.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
		}

        /// <summary>
        /// Returns false when the user declines the slow current-balance mode or when the start
        /// month is later than the end. The prompt appears only for the normal form, because the
        /// subsidy form forces index 1 itself.
        /// </summary>
        private bool CheckReportMode()
        {
            bool result = true;

            if (cbUseCurrBalance.SelectedIndex.Equals(1) && !rbComplicated.Checked)
                result = (Informant.ShowQuestion("В Н И М А Н И Е!",
                    String.Format("Вы выбрали режим вывода баланса документов на текущий момент времени, в связи с этим время выполнения запроса может быть более пяти минут.{0}Продолжить в этом режиме?", Environment.NewLine),
                    DialogType.OkCancel) == DialogResult.Yes);

            if (result && dtPeriodBeg.Value > dtPeriodEnd.Value)
            {
                Informant.ShowWarning("В Н И М А Н И Е!",
                                      "Введённый интервал дат не верен!");
                result = false;
            }
            return result;
        }

        private void btGenerateReport_Click(object sender, EventArgs e)
        {
            if (!CheckReportMode()) return;

            // The finally block restores the cursor even when generation throws; any exception
            // goes to Informant instead of escaping the handler.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                frViewer.StatusbarVisible = false;
                frViewer.ToolbarVisible = false;
                frViewer.Clear();
                frViewer.UIStyle = FastReport.Utils.UIStyle.VisualStudio2012Light;
                frViewer.Refresh();

                // Index 1 of the combo means the current balance is included, and rbNormal selects
                // the fax-37 form rather than the subsidy form.
                DataSet reportData = _presenter.GenerateReport(addressPanel.SelectedText, cbUseCurrBalance.SelectedIndex.Equals(1), rbNormal.Checked, dtPeriodBeg.Value, dtPeriodEnd.Value);
                UpdateReportViewer(reportData);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "support@vendor.example");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private string GetTitleStr()
        {
            return String.Format("{0}", cbUseCurrBalance.SelectedIndex.Equals(0) ? "информация о текущем балансе документов исключена" : "информация о текущем балансе документов включена");
        }

        private void UpdateReportViewer(DataSet reportData)
        {
            // An empty DataSet returns without any message, while a table with zero rows shows a
            // warning.
            if (reportData.Tables.Count <= 0) return;

            DataTable reportTable = reportData.Tables[0];
            // The table is renamed so it matches the "Report" name registered with the template
            // below.
            reportTable.TableName = "Report";

            if (reportTable.Rows.Count <= 0)
            {
                Informant.ShowWarning("Нет данных для отчёта!");

                return;
            }

            frReturnWithoutPerformingReport = new Report();
            frReturnWithoutPerformingReport.Refresh();
            // The form choice picks both the embedded .frx template and the default save file
            // name.
            string resourceSName = rbNormal.Checked ? "Solvotia.Prometheus.JuristModule.ReportTemplates.ReturnWithoutPerformingReport.frx" : "Solvotia.Prometheus.JuristModule.ReportTemplates.ReturnWithoutPerforming4Report.frx";
            Stream resourceStream =
                Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream(resourceSName);
            frReturnWithoutPerformingReport.Load(resourceStream);

            frReturnWithoutPerformingReport.RegisterData(reportTable, "Report");
            frReturnWithoutPerformingReport.SetParameterValue("ReportTitle", GetTitleStr());
            frReturnWithoutPerformingReport.Preview = frViewer;
            frReturnWithoutPerformingReport.FileName = rbNormal.Checked ? "Форма_4(факсограмма_37)" : "Форма_4(для субсидий)";

            // The toolbar and status bar are shown only after Prepare succeeds, so a failed
            // preparation leaves a bare, cleared viewer.
            if (frReturnWithoutPerformingReport.Prepare())
            {
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;

                frReturnWithoutPerformingReport.ShowPrepared(false, this);
            }
        }

		private void btHide_Click(object sender, EventArgs e)
		{
			frViewer.Clear();
			HideView();
		}

        /// <summary>
        /// Fires for both radios on each switch, but the handler reads the current state and not
        /// the sender, so running twice gives the same result. Switching back to the normal form
        /// re-enables the combo but leaves it on "Да".
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            gbIntelval.Enabled = rbComplicated.Checked;

            if (rbComplicated.Checked)
                cbUseCurrBalance.SelectedIndex = 1;

            cbUseCurrBalance.Enabled = !rbComplicated.Checked;
        }
	}
}
