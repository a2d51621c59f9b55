/*
 * Loads autopay rows from an Excel workbook, saves each row whose account number resolves, and
 * shows the result in a list with summary counts. It also lists previously imported files, from
 * which one can be reloaded or deleted. Data services come through the injected presenter, so the
 * Presenter setter must run before OnLoad, and OnLoad must run before an import because it sets
 * the last charge date used to stamp each row's target month. The file list is refreshed after
 * each import and on demand, and the list of rows currently shown is kept in _autopays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAccountView
{
    [SmartPart]
    public partial class ImportAccountView : PrometheusView, IImportAccountView
    {
        #region Поля

        private FileInfo _fileInfo;
        /// <summary>
        /// Last charge date, read once in OnLoad; each imported row gets the day after it as its
        /// target month.
        /// </summary>
        private DateTime _lcd;
        /// <summary>
        /// Rows currently shown in lvAccountList, filled either by the Excel import or by reloading
        /// a stored file.
        /// </summary>
        private List<Autopay> _autopays;
        public string[] Files;
        private ImportAccountViewPresenter _presenter;

        #endregion

        #region Свойства

        /// <summary>
        /// The attribute has ObjectBuilder create a new presenter and inject it, and the setter
        /// links it back to this view.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public ImportAccountViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        #region Конструктор и использование
        /// <summary>
        /// Конструктор
        /// </summary>
        public ImportAccountView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Обработчик при открытии формы
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before base.OnLoad so its services exist by the time the
            // picker service and settings are read below.
            _presenter.OnViewReady();

            base.OnLoad(e);

            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            // Read before any import, because LoadAccountFromExcelFile derives TargetMonth from
            // it.
            _lcd = _presenter.GetSettingService.GetLastChargeDate;

            ViewTitle = labelTitle.Text;

            FillSubsidyFiles();
        }

        #endregion

        #region Методы
    
        private void OpenFileDialogButton_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog { Filter = "Файлы (*.xlsx)|*.xlsx", Title = "Загрузка файла по автоплатежам" };

            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            _fileInfo = new FileInfo(ofd.FileName);
            tbImportFile.Text = _fileInfo.FullName;
            Cursor.Current = Cursors.WaitCursor;

            tbImportFile.Text = ofd.FileName;
            LoadAccountFromExcelFile();
            // The file list is refreshed so a file just imported appears on the second tab.
            FillSubsidyFiles();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Заполнение таблицы об автоплатежах
        /// </summary>
        /// <param name="rowNumber"></param>
        public void FillAutopay(int rowNumber)
        {
            lvAccountList.BeginUpdate();
            lvAccountList.Items.Clear();
            // Counts rows that have a resolved account and a positive amount; allAccountsCount
            // counts rows with a resolved account whatever the amount.
            int payemntAccountsCount = 0;
            int allAccountsCount = 0;
            foreach (Autopay autopay in _autopays)
            {
                ListViewItem lvi = lvAccountList.Items.Add(autopay.AccountFullNumber.FullNumberFormatted);
                lvi.SubItems.Add(autopay.AttachmentDate.ToShortDateString());
                lvi.SubItems.Add(autopay.NextPaymentDate.ToShortDateString());
                lvi.SubItems.Add(autopay.ClosedDate.ToShortDateString());
                lvi.SubItems.Add(autopay.PaymentDate.ToShortDateString());
                lvi.SubItems.Add(autopay.Amount.ToString());
                // The tag keeps the entity so a double-click can show its account in the picker.
                lvi.Tag = autopay;
                if (autopay.Amount > 0 && autopay.AccountFullNumber.AccountId > 0)
                    payemntAccountsCount++;
                if (autopay.AccountFullNumber.AccountId > 0)
                    allAccountsCount++;
            }
            lvAccountList.EndUpdate();

            // rowNumber is the value the caller supplies: the stop index of the Excel loop after
            // an import, or the number of stored rows after a reload.
            labelStatistica.Text = String.Format("Всего строк {0}: из них для данного ТР {1}, из них подключенных {2} и оплаченных {3}",
                rowNumber, _autopays.Count, allAccountsCount, payemntAccountsCount);    
        }


        public void LoadAccountFromExcelFile()
        {
            Exception error = null;
            // Excel is started through COM interop; the finally block quits it even when a row
            // error returns early.
            var app = new ApplicationClass();
            try
            {
                Workbooks workbooks = app.Workbooks;

                Workbook workbook = workbooks.Open(_fileInfo.FullName,
                                                   Missing.Value, Missing.Value,
                                                   Missing.Value, Missing.Value,
                                                   Missing.Value, Missing.Value,
                                                   Missing.Value, Missing.Value,
                                                   Missing.Value, Missing.Value,
                                                   Missing.Value, Missing.Value,
                                                   Missing.Value, Missing.Value);
                // Excel sheet indexes start at 1, so this is the first sheet.
                var worksheet = (Worksheet)workbook.Sheets[1];

                // Row 1 is skipped and reading starts at row 2.
                int rowIndex = 2;

                _autopays = new List<Autopay>();
                // Reading continues while rowIndex is below the used-range row count: with 10 used
                // rows, rows 2 through 9 are read.
                while (worksheet.UsedRange.Rows.Count > rowIndex)
                {
                    try
                    {

                        // Column 3 holds the account number; its text is trimmed and resolved to
                        // an account below.
                        var autopay = new Autopay
                        {
                           Lchet = ((worksheet.UsedRange[rowIndex, 3] as Range).Text ?? string.Empty).ToString().Trim()
                        };
                        autopay.AccountFullNumber = _presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber(autopay.Lchet);
                           // Columns 2 and 5 hold the attachment and next payment dates; text that
                           // does not convert throws and ends the import in the row catch.
                           autopay.AttachmentDate = Convert.ToDateTime(((worksheet.UsedRange[rowIndex, 2] as Range).Text).ToString().Trim());
                           autopay.NextPaymentDate = Convert.ToDateTime(((worksheet.UsedRange[rowIndex, 5] as Range).Text).ToString().Trim());
                        DateTime closedDate;
                        // An empty or unparseable closing date in column 7 becomes DatePeriodMax,
                        // so a row without a closing date still imports.
                        if (!DateTime.TryParse(((worksheet.UsedRange[rowIndex, 7] as Range).Text).ToString().Trim(), out closedDate))
                            closedDate = Infrastructure.Interface.Constants.Base.DatePeriodMax;
                        autopay.ClosedDate = closedDate;
                        decimal payAmount = 0;
                        // The amount in column 9 decides whether column 8 is read: with no
                        // parseable amount the payment date is set to DatePeriodMax and the amount
                        // to 0, and column 8 is never converted.
                        if (!Decimal.TryParse(((worksheet.UsedRange[rowIndex, 9] as Range).Text).ToString(), out payAmount))
                        {
                            autopay.PaymentDate = Infrastructure.Interface.Constants.Base.DatePeriodMax;
                            autopay.Amount = 0;
                        }
                        else
                        {
                            autopay.PaymentDate = Convert.ToDateTime(((worksheet.UsedRange[rowIndex, 8] as Range).Text).ToString().Trim());
                            autopay.Amount = payAmount;
                        }

                        // Only rows whose account resolves to a positive id are saved and listed;
                        // the rest are skipped silently.
                        if (autopay.AccountFullNumber.AccountId > 0)
                        {
                            autopay.FileName = _fileInfo.Name;
                            autopay.RowIndex = rowIndex;
                            // For example, a last charge date of 31 January gives a target month
                            // of 1 February.
                            autopay.TargetMonth = _lcd.AddDays(1);

                            try
                            {
                                autopay.Id = _presenter.GetExchangeService.SaveAutopay(autopay).Id;
                            }
                            catch (Exception ex2222)
                            {
                                Informant.ShowError(ex2222);
                                // A save failure stops the import; rows already saved stay stored,
                                // FillAutopay is not called, and Excel still quits in the finally.
                                return;
                            }
                            _autopays.Add(autopay);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A row error shows the row index with the message and stops the whole
                        // import, with the same effect on saved rows as a save failure.
                        MessageBox.Show(rowIndex + "  " + ex.Message);
                        return;
                    }
                    rowIndex++;
                }

                // Called only when the loop ends normally, so an early return leaves the previous
                // list on screen.
                FillAutopay(rowIndex);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                app.Quit();
            }

            // Errors from opening the workbook or reading the sheet are reported after Excel has
            // quit.
            if (error != null)
                MessageBoxConstant.ImportFileAbort(error.Message);
        }     

        /// <summary>
        /// Очистка формы
        /// </summary>
        public void ClearForm()
        {
            lvAccountList.Items.Clear();
            lvFileNames.Items.Clear();
            
            tbImportFile.Text = string.Empty;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void btnSubsidyFileDelete_Click(object sender, EventArgs e)
        {
            if (lvFileNames.SelectedItems.Count > 0 &&
                MessageBoxConstant.DeleteConfirm("файл с автоплатежами " + lvFileNames.SelectedItems[0].SubItems[0].Text))
            {

                string fileName = lvFileNames.SelectedItems[0].SubItems[0].Text;

                // The service returns an empty string on success and an error text otherwise, and
                // that text is shown to the user.
                var result = _presenter.GetExchangeService.DeleteAutopay(new Autopay(), fileName);
                    
                if (result == string.Empty)
                {
                    // The shown rows are cleared because they may belong to the file just deleted.
                    lvAccountList.Items.Clear();

                    MessageBoxConstant.DeleteCompleted("файл: " + fileName);
                    tbImportFile.Text = string.Empty;
                    FillSubsidyFiles();
                }
                else
                    MessageBoxConstant.DeleteAbort("файл: " + fileName, result);
            }
        }

        private void btnSubsidyFileLoadFromDb_Click(object sender, EventArgs e)
        {
            if (lvFileNames.SelectedItems.Count > 0 &&
                MessageBoxConstant.LoadFileConfirm("файл с автоплатежами  " + lvFileNames.SelectedItems[0].SubItems[0].Text))
            {
                string fileName = lvFileNames.SelectedItems[0].SubItems[0].Text;

                Cursor.Current = Cursors.WaitCursor;

                // Replaces the in-memory rows with those stored under the file name, so the
                // statistics count stored rows instead of sheet rows.
                _autopays = _presenter.GetExchangeService.GetAutopay(fileName);               
                tbImportFile.Text = fileName;
                FillAutopay(_autopays.Count);
                MessageBoxConstant.ExportFromDataBaseComplete();
                // Switches to the first tab so the reloaded rows are visible.
                tcSubsidyCharge.SelectTab(0);
                Cursor.Current = Cursors.Default;
            }
        }

        private void lvSubsidyFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete and reload act on the first selected item, so both buttons are enabled only
            // while there is a selection.
            if (lvFileNames.SelectedItems.Count > 0)
            {
                btnDeleteFile.Enabled = true;
                btnLoadFileFromDb.Enabled = true;
            }
            else
            {
                btnDeleteFile.Enabled = false;
                btnLoadFileFromDb.Enabled = false;
            }
        }

        private void FillSubsidyFiles()
        {
            Cursor.Current = Cursors.WaitCursor;
            lvFileNames.Items.Clear();

            // Columns are read by name from the returned table, in the same order as the headers
            // of lvFileNames.
            System.Data.DataTable dtRead = _presenter.GetExchangeService.GetAutopayFiles();
            
            foreach (DataRow row in dtRead.Rows)
            {
                var lvi = new ListViewItem(row["filename"].ToString());
                lvi.SubItems.Add(row["target_month"].ToString());
                lvi.SubItems.Add(row["count_rows"].ToString());
                lvi.SubItems.Add(row["import_date"].ToString());
                lvi.SubItems.Add(row["transactionRegisterID"].ToString());
                lvi.Tag = row;
                lvFileNames.Items.Add(lvi);
            }

            // Clearing the list removes the selection, so both buttons are disabled until a new
            // one is made.
            btnDeleteFile.Enabled = false;
            btnLoadFileFromDb.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        #endregion

        private void btnFileNamesUpdate_Click(object sender, EventArgs e)
        {
            FillSubsidyFiles();
        }

        private void lvAccountList_DoubleClick(object sender, EventArgs e)
        {
            if (lvAccountList.SelectedItems.Count > 0)
            {
                // The tag holds the Autopay set in FillAutopay, whose account is passed to the
                // picker.
                var autopay = (Autopay)lvAccountList.SelectedItems[0].Tag;
                accountPicker1.AccountFullNumber = autopay.AccountFullNumber;
            }
            else
            {
                // With no selection the picker is given an empty account number, which clears it.
                accountPicker1.AccountFullNumber = new AccountFullNumber();
            }
        }

        private void lvFileNames_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the load handler, which ignores its sender and still asks for confirmation
            // before reloading.
            if (lvFileNames.SelectedItems.Count > 0)
                btnSubsidyFileLoadFromDb_Click(null, new EventArgs());
        }        
    }
}
