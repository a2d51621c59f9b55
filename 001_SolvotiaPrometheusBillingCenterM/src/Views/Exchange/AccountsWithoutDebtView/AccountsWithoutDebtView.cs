/*
 * Shows a list of accounts for a chosen month and address and exports that list to a DBF or Excel
 * file. Generate fetches a table from the social payment service through the presenter and copies
 * each row into the list view. Both export handlers then read the same stored table and write it
 * to a path built from the folder the user picks. The presenter must be injected through the
 * Presenter setter before OnLoad, because loading reads its settings and address services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.AccountsWithoutDebtView
{
    [SmartPart]
    public partial class AccountsWithoutDebtView : PrometheusView, IAccountsWithoutDebtView
    {
        #region private fields

        /// <summary>
        /// Holds the table from the last Generate. It stays null until then, so the export buttons
        /// stay disabled until a Generate returns rows.
        /// </summary>
        private DataTable _debtServicedAccountsTable;
        /// <summary>
        /// A single dialog instance is reused, so SelectedPath carries over from one export to the
        /// next.
        /// </summary>
        private readonly FolderBrowserDialog _folderBrowserDialog = new FolderBrowserDialog
                                                                        {
                                                                            Description = @"Выбор каталога для выгрузки отчёта"
                                                                        };
        /// <summary>
        /// Holds only the current table while it is sent to Excel and is emptied before each
        /// export.
        /// </summary>
        private readonly DataSet _excelExportPurposeDataSet = new DataSet();
        /// <summary>
        /// Attached to the list view in OnLoad and told which column to sort on at each header
        /// click.
        /// </summary>
        private readonly ListViewColumnSorter _lvwColumnSorter = new ListViewColumnSorter();
        /// <summary>
        /// The full export path, set only when the user confirms a folder.
        /// </summary>
        private string _exportFileName = string.Empty;
        private AccountsWithoutDebtViewPresenter _presenter;
        #endregion

        public AccountsWithoutDebtView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad, so a missing presenter fails here first.
            _presenter.OnViewReady();
            base.OnLoad(e);

            Text = "Приложение №4. Список абонентов, оплативших дебиторскую задолженность...";
            Base.ControlDateTimeLimitSet(dtpMonth);
            // Defaults to the first day of the last charge month, for example a last charge date
            // of 17 March 2011 gives 1 March 2011.
            dtpMonth.Value =
                new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year,
                             _presenter.GetSettingService.GetLastChargeDate.Month, 1);
            // The address panel needs both services before the user can pick an address.
            addressPanel.ServiceSettingService = this._presenter.GetSettingService;
            addressPanel.AddressService = this._presenter.GetAcccounPickerService;
            

            lvAccountObjects.ListViewItemSorter = _lvwColumnSorter;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            // The query uses the current heat region, the picked month and the address selected in
            // the panel.
            _debtServicedAccountsTable =
                _presenter.GetSocialPaymentService.GetDebtServicedAccounts(_presenter.GetSettingService.GetHeatRegion(),
                                                                           dtpMonth.Value,
                                                                           addressPanel.SelectedAddress);
           
            lvAccountObjects.Items.Clear();

            lvAccountObjects.SuspendLayout();
            foreach (DataRow it in _debtServicedAccountsTable.Rows)
            {
                // Column 0 becomes the item text and columns 1 to n-1 become subitems, all as
                // strings, so DBNull values show as empty cells.
                ListViewItem lvItem = lvAccountObjects.Items.Add(it[0].ToString());
                for (var i = 1; i < _debtServicedAccountsTable.Columns.Count; i++)
                {
                    lvItem.SubItems.Add(it[i].ToString());
                }
            }
            lvAccountObjects.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvAccountObjects.ResumeLayout();

            // Both export buttons follow the row count, so a Generate that returns no rows
            // disables them again.
            btnSaveDbf.Enabled = btnSaveExcel.Enabled = lvAccountObjects.Items.Count > 0;

            Cursor.Current = Cursors.Default;
        }

        private void bntHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Пояснение к отчету.",
                "Данный отчет, предоставляющийся ежемесячно до 30 числа расчетного месяца, формирует список граждан, оплативших дебиторскую задолженность, либо заключивших соглашение о рассрочке платежа для восстановления территориальными отделами назначения социальной выплаты по данным гражданам.");
        }

        private void lvAccountObjects_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter first records the clicked column, and only then does Sort apply it.
            _lvwColumnSorter.ColumnSorted(e);

            lvAccountObjects.Sort();
        }

        /// <summary>
        /// Returns false when the folder dialog is cancelled, which leaves the previous path and
        /// text box unchanged.
        /// </summary>
        private bool ValidateExportInitialization(bool isToDbfile)
        {
            if (_folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // For example, folder C:\out, region code 7 and March 2011 give
                // C:\out\SZT7_032011.DBF. The month is padded to two digits and the year to four.
                tbFileName.Text = _exportFileName = string.Format(
                    _folderBrowserDialog.SelectedPath + "\\SZT{0}_{1:00}{2:0000}.{3}",
                    _presenter.GetSettingService.GetHeatRegion().RegionCode,
                    dtpMonth.Value.Month,
                    dtpMonth.Value.Year,
                    isToDbfile ? "DBF" : "xlsx");

                return true;

            }
            return false;
        }

        private void btnSaveDbf_Click(object sender, EventArgs e)
        {
            if(!ValidateExportInitialization(true)) return;
            
            var _file = new DBFile();
            try
            {
                var _fileInfo = new List<DbfColumnInformation>();
                // Each kept column is described with its own name and type and a fixed width of
                // 15. For example, in a 14-column table the ordinals 11, 12 and 13 are skipped.
                foreach (DataColumn it in _debtServicedAccountsTable.Columns)
                {
                    // игнорирование скрытых колонок
                    if (it.Ordinal == _debtServicedAccountsTable.Columns.Count - 1 ||
                        it.Ordinal == _debtServicedAccountsTable.Columns.Count - 2 ||
                        it.Ordinal == _debtServicedAccountsTable.Columns.Count - 3) continue;
                    _fileInfo.Add(new DbfColumnInformation {Name = it.ColumnName, Type = it.DataType, Size = 15, Dbf4 = false});
                }
                _file.WriteTable(_exportFileName, _debtServicedAccountsTable,
                                 new DbfInformation(_fileInfo));
                MessageBoxConstant.ExportToFileComplete(_exportFileName);
            }
            catch (Exception _ex)
            {
                // Clearing the file name shows that no file was written.
                if (!string.IsNullOrEmpty(tbFileName.Text)) tbFileName.Text = string.Empty;
                MessageBoxConstant.ExportToFileAbort(_ex.Message);
            }
            finally
            {
                // Runs whether the write succeeded or failed, so the file is always closed.
                _file.Close();

            }
        }

        private void btnSaveExcel_Click(object sender, EventArgs e)
        {
            if (!ValidateExportInitialization(false)) return;
            try
            {
                // A DataTable can belong to only one DataSet, and Tables.Clear detaches it, so the
                // same table can be added again on the next export.
                if (_excelExportPurposeDataSet.Tables.Count > 0) _excelExportPurposeDataSet.Tables.Clear();
                _excelExportPurposeDataSet.Tables.Add(_debtServicedAccountsTable);
                _presenter.GetExcelService.Ds2Excel(_exportFileName, _excelExportPurposeDataSet, true);
                MessageBoxConstant.ExportToFileComplete(_exportFileName);
            }
            catch (Exception _ex)
            {
                if (!string.IsNullOrEmpty(tbFileName.Text)) tbFileName.Text = string.Empty;
                MessageBoxConstant.ExportToFileAbort(_ex.Message);
            }
        }

        /// <summary>
        /// Resets the address filter and empties the list before the base class hides the view.
        /// </summary>
        protected override void HideView()
        {
            addressPanel.SelectDefaultAddress();
            lvAccountObjects.Items.Clear();

            base.HideView();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #region properties

        /// <summary>
        /// ObjectBuilder builds a new presenter for each view. The setter links it back to this
        /// view so that its calls reach it.
        /// </summary>
        [CreateNew]
        public AccountsWithoutDebtViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        #endregion

        #region Dispose implementation

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the view that owns it.
                if (_presenter != null) _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
