/*
 * Imports another company's subscriber debts from an Excel workbook and saves them for a month. It
 * also lists every file already loaded and lets the user view or delete one. All saving, listing
 * and deleting goes through the presenter's debit contract service, keyed by target month and bare
 * file name. Each file-list item keeps its source DataRow in Tag, and the show and delete handlers
 * read the month and name back from it. FillFiles re-syncs the button state, and FillDebits
 * redraws the detail list and the statistics line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView
{
    /// <summary>
    /// Представление "Загрузка долгов абонентов сторонних организаций"
    /// </summary>
    [SmartPart]
    public partial class OutCompanyAccountDebitView : PrometheusView, IOutCompanyAccountDebitView
    {
        private OutCompanyAccountDebitViewPresenter _presenter;

        public OutCompanyAccountDebitView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public OutCompanyAccountDebitViewPresenter Presenter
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
            ViewTitle = labelTitle.Text;
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpMonth);
            // Another company's debts are loaded for the month after the last charge date.
            dtpMonth.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            // The list of loaded files is filled only after the presenter is ready.
            FillFiles();
        }

        /// <summary>
        /// Reads the rows of the workbook's first sheet from its second row (code, name, address, debt), all of them
        /// before any is saved; each is matched to our account by its code as our account number, else by its address
        /// (in the database), and saved for the month chosen.
        /// </summary>
        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog { Filter = "Файлы (*.xlsx)|*.xlsx", Title = "Загрузка файла долгов сторонней организации" };
            if (ofd.ShowDialog() != DialogResult.OK) return;
            // The month is cut to its first day, so the saved TargetMonth and the later FillDebits
            // lookup use the same key.
            var month = new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1);
            // Only the name without its folder is kept, so the same file name loaded from two
            // folders gets the same key.
            var fileName = Path.GetFileName(ofd.FileName);
            var debits = new List<OutCompanyAccountDebit>();
            var app = new ApplicationClass();
            // Declared outside the try so that the catch can report the row being read, and set to
            // 2 to skip the header row.
            int rowIndex = 2;
            try
            {
                // Cell indices are relative to UsedRange, which is also the range the loop's upper
                // bound counts.
                var worksheet = (Worksheet)app.Workbooks.Open(ofd.FileName).Sheets[1];
                for (; rowIndex <= worksheet.UsedRange.Rows.Count; rowIndex++)
                {
                    // The lambda captures rowIndex, so each call reads the row the loop is on now.
                    Func<int, string> cell = column => ((worksheet.UsedRange[rowIndex, column] as Range).Text ?? string.Empty).ToString().Trim();
                    // Rows with an empty code are skipped without error.
                    if (cell(1) == string.Empty) continue;
                    debits.Add(new OutCompanyAccountDebit
                                   {
                                       Code = cell(1), Fio = cell(2), ImportedAddress = cell(3),
                                       DebitSum = decimal.Parse(Convert.ToString((worksheet.UsedRange[rowIndex, 4] as Range).Value2, CultureInfo.InvariantCulture).Replace(',', '.'), CultureInfo.InvariantCulture),
                                       Fullnumber = _presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber(cell(1)),
                                       TargetMonth = month, FileName = fileName, RowIndex = rowIndex
                                   });
                }
            }
            catch (Exception ex)
            {
                // No debit has been saved yet when this runs, because saving starts only after
                // every row has parsed.
                MessageBoxConstant.ImportFileAbort(string.Format("Строка {0}: {1}", rowIndex, ex.Message));
                return;
            }
            finally
            {
                // Excel is closed on success and on failure, including after the return in the
                // catch.
                app.Quit();
            }
            // Each parsed row is saved with the current heat region.
            foreach (var debit in debits)
                _presenter.GetDebitContractService.SaveOutCompanyAccountDebit(debit, _presenter.GetSettingService.GetHeatRegion());
            // The new file's rows are shown first, then the file list is refreshed.
            FillDebits(month, fileName);
            FillFiles();
            MessageBoxConstant.ImportFileComplete();
        }

        private void FillFiles()
        {
            lvFiles.Items.Clear();
            foreach (DataRow row in _presenter.GetDebitContractService.GetOutCompanyAccountDebitFileNames().Rows)
            {
                var item = lvFiles.Items.Add(row["file_name"].ToString());
                item.SubItems.Add(((DateTime)row["target_month"]).ToString("MM.yyyy"));
                item.SubItems.Add(row["count_rows"].ToString());
                item.SubItems.Add(row["count_linked"].ToString());
                item.SubItems.Add(row["debit_sum"].ToString());
                item.SubItems.Add(row["import_date"].ToString());
                // The show and delete handlers read the month and file name back from this row.
                item.Tag = row;
            }
            // Clearing and refilling the list drops the selection, so the button state is
            // recomputed here.
            lvFiles_SelectedIndexChanged(null, EventArgs.Empty);
        }

        private void FillDebits(DateTime month, string fileName)
        {
            List<OutCompanyAccountDebit> debits = _presenter.GetDebitContractService.GetOutCompanyAccountDebits(month, fileName);
            lvDebits.Items.Clear();
            foreach (var debit in debits)
            {
                var item = lvDebits.Items.Add(debit.RowIndex.ToString());
                item.SubItems.Add(debit.Code);
                item.SubItems.Add(debit.Fio);
                item.SubItems.Add(debit.ImportedAddress);
                item.SubItems.Add(debit.DebitSum.ToString("0.00"));
                // A row counts as matched when its AccountId is above zero, and then the first
                // formatted number returned for that account is shown.
                item.SubItems.Add(debit.Fullnumber.AccountId > 0
                    ? _presenter.GetAcccounPickerService.GetListAccountFullNumberByAccountId(debit.Fullnumber.AccountId).First().FullNumberFormatted
                    : string.Empty);
            }
            // With 3 rows, 2 of them matched, and debts of 10.00 and 5.50 and 1.25, the line shows
            // 3 rows, 2 matched and a total of 16.75.
            lblStatistics.Text = string.Format("Файл {0} за {1:MM.yyyy}: строк {2}, сопоставлено с лицевыми счетами {3}, сумма долга {4:0.00}",
                fileName, month, debits.Count, debits.Count(debit => debit.Fullnumber.AccountId > 0), debits.Sum(debit => debit.DebitSum));
        }

        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons are enabled only while an item is selected, which guarantees that
            // SelectedItems[0] exists in the show and delete handlers.
            btnShowFile.Enabled = btnDeleteFile.Enabled = lvFiles.SelectedItems.Count > 0;
        }

        private void btnShowFile_Click(object sender, EventArgs e)
        {
            var row = (DataRow)lvFiles.SelectedItems[0].Tag;
            FillDebits((DateTime)row["target_month"], row["file_name"].ToString());
        }

        private void btnDeleteFile_Click(object sender, EventArgs e)
        {
            var row = (DataRow)lvFiles.SelectedItems[0].Tag;
            var fileName = row["file_name"].ToString();
            if (!MessageBoxConstant.DeleteConfirm("файл долгов " + fileName)) return;
            _presenter.GetDebitContractService.DeleteOutCompanyAccountDebit((DateTime)row["target_month"], fileName);
            // The detail list and statistics are cleared because they may be showing the file that
            // was just deleted.
            lvDebits.Items.Clear();
            lblStatistics.Text = string.Empty;
            FillFiles();
            MessageBoxConstant.DeleteCompleted("файл: " + fileName);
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
