/*
 * Builds the SZS table for the chosen month and address and saves it as a DBF file in a folder the
 * user picks. The injected presenter gives the settings, report and address services. The Generate
 * click fills _szsTable and the grid. The save click reads that same table, so saving is possible
 * only after a generate has returned rows.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView
{
    /// <summary>
    /// Представление "Приложение №2 (SZS)"
    /// </summary>
    [SmartPart]
    public partial class OsznExchangeView : PrometheusView, IOsznExchangeView
    {
        /// <summary>
        /// Set by the injected Presenter property before OnLoad runs, which dereferences it without
        /// a null check.
        /// </summary>
        private OsznExchangeViewPresenter _presenter;
        /// <summary>
        /// Shared between the two button handlers: Generate replaces it and Save writes whatever it
        /// last held.
        /// </summary>
        private DataTable _szsTable;
        private readonly FolderBrowserDialog _folderBrowserDialog = new FolderBrowserDialog
                                                                        {
                                                                            Description = @"Выбор каталога для выгрузки файла SZS"
                                                                        };

        public OsznExchangeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter and assigns it here, and the setter links the
        /// presenter back to this view.
        /// </summary>
        [CreateNew]
        public OsznExchangeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before base.OnLoad, so its services are
            // usable in the rest of this method.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpMonth);
            // The picker starts on the first day of the last charge month, so a charge date on day
            // 17 of month 5 becomes day 1 of month 5 in the same year.
            dtpMonth.Value = new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year,
                                          _presenter.GetSettingService.GetLastChargeDate.Month, 1);
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = _presenter.GetUIDataSourceService;
        }

        /// <summary>
        /// The rows of the month at the chosen address: the charges, or the recalculations booked in the month.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            long heatRegionId = _presenter.GetSettingService.GetHeatRegion().Id;
            _szsTable = cbRecalculation.Checked
                ? _presenter.GetReportService.GetSzsExportRecalculation(heatRegionId, addressPanel.SelectedText, string.Empty, dtpMonth.Value, cbCollapseAddress.Checked)
                : _presenter.GetReportService.GetSzsExport(heatRegionId, addressPanel.SelectedText, string.Empty, dtpMonth.Value, cbCollapseAddress.Checked);
            dgvSzs.DataSource = _szsTable;
            // With no rows the save button stays disabled, so an empty table is never written.
            btnSaveDbf.Enabled = _szsTable.Rows.Count > 0;
            // The cursor is reset only when both service calls return.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes the rows into "SZS" + the region's code (3) + month (2) + year (4) + ".DBF" in the chosen folder, the
        /// name the subsidy screen reads.
        /// </summary>
        private void btnSaveDbf_Click(object sender, EventArgs e)
        {
            if (_folderBrowserDialog.ShowDialog() != DialogResult.OK) return;
            // The month comes from the picker at save time, not from the last Generate. Region
            // code "7" and month 03 of 2024 give SZS007032024.DBF.
            tbFileName.Text = Path.Combine(_folderBrowserDialog.SelectedPath, string.Format("SZS{0}{1:MMyyyy}.DBF",
                _presenter.GetSettingService.GetHeatRegion().RegionCode.PadLeft(3, '0'), dtpMonth.Value));
            try
            {
                DBFile.Save(tbFileName.Text, _szsTable, false);
                MessageBoxConstant.ExportToFileComplete(tbFileName.Text);
            }
            catch (Exception ex)
            {
                // After a failure the box is cleared, so it only ever shows a path that was
                // written.
                tbFileName.Text = string.Empty;
                MessageBoxConstant.ExportToFileAbort(ex.Message);
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// При выгрузке очищаем ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    // The presenter is owned by this view and is disposed with it.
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
