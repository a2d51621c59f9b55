/*
 * Lets the user check bank payment and meter-reading files in a chosen format, then import the
 * rows that passed the check. Files picked in the list are handed to the presenter's CSV import
 * service, and the presenter prepares them. The parsed rows come back in the presenter's
 * ImportFiles, and ShowRows lays them out in a grid with their field errors and counter conflicts.
 * Import stays disabled until a check finds at least one correct row. It is disabled again by any
 * change to the file list or the format, so every import runs on the result of the latest check.
 * The import sends each file to the presenter routine that matches its format and reports one
 * result line per file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Import.CSV;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView
{
    /// <summary>
    /// Импорт реестров оплат и показаний счетчиков из файлов банков: файлы выбранного формата
    /// проверяются, строки показываются с ошибками, корректные строки импортируются.
    /// </summary>
    [SmartPart]
    public partial class SbImportView : PrometheusView, ISbImportView
    {
        private SbImportViewPresenter _presenter;

        public SbImportView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public SbImportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter a reference back to this view so it can reach the view
                // through ISbImportView.
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Readies the presenter before base.OnLoad raises Load, so GetBankService and
            // ImportDirectory are available to the code below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // Lends the presenter the statistics label to write progress into; btnImport_Click
            // clears the label when an import ends.
            _presenter.StatisticsViewLabel = lblStatistics;

            cbImportType.Items.AddRange(new object[]
            {
                ImportFileType.SberBank, ImportFileType.SberBankWithEls202011, ImportFileType.SberBankIpu202001, ImportFileType.SberBankIpu202005,
                ImportFileType.OOOrc, ImportFileType.Vtb, ImportFileType.Rnko, ImportFileType.RnkoPost, ImportFileType.Post,
                ImportFileType.PrimBank, ImportFileType.CashBox, ImportFileType.Phoenix, ImportFileType.OnlineCabinet
            });
            cbImportType.SelectedIndex = 0;

            cbPaymentWay.DisplayMember = "Name";
            cbPaymentWay.Items.AddRange(_presenter.GetBankService.PaymentWays.Cast<object>().ToArray());
            long sbPaymentWayId = _presenter.GetBankService.GetSbPaymentWayId();
            // If no payment way has the id of the Sberbank way, FirstOrDefault yields null and
            // nothing is selected; btnImport_Click then refuses to run until the user picks one.
            cbPaymentWay.SelectedItem = cbPaymentWay.Items.Cast<PaymentWay>().FirstOrDefault(way => way.Id == sbPaymentWayId);
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                if (Directory.Exists(_presenter.ImportDirectory))
                    dialog.InitialDirectory = _presenter.ImportDirectory;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // Skips paths that are already in the list; the comparison is exact string
                // equality, so the same path typed with different case is added twice.
                lbFiles.Items.AddRange(dialog.FileNames.Where(name => !lbFiles.Items.Contains(name)).Cast<object>().ToArray());
            }
            // The list no longer matches what was last checked, so a new check is needed before
            // import.
            btnImport.Enabled = false;
        }

        private void btnClearFiles_Click(object sender, EventArgs e)
        {
            lbFiles.Items.Clear();
            lvRows.Items.Clear();
            btnImport.Enabled = false;
        }

        private void cbImportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnImport.Enabled = false;
        }

        /// <summary>
        /// Разбирает отмеченные файлы в выбранном формате и показывает их строки с ошибками.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Clears the previous check before the format, the Phoenix flag and the file names are
            // handed to the presenter for this check.
            _presenter.ResetImport();
            _presenter.ImportFileTypeValue = cbImportType.Text;
            _presenter.PhoenixImport = cbImportType.Text == ImportFileType.Phoenix;
            _presenter.FileNames = lbFiles.Items.Cast<string>().ToList();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The import and archive directories go along with the file names; the returned
                // files carry the parsed rows that ShowRows and the import read.
                _presenter.ImportFiles = _presenter.GetCSVImportService.InitImport(_presenter.FileNames.ToArray(), _presenter.ImportDirectory, _presenter.ArchiveDirectory);
                _presenter.GetServiceToSbCodeDictionary();
                _presenter.PrepareImport();
            }
            catch (Exception exception) when (exception is ArgumentException || exception is IOException)
            {
                Informant.ShowWarning(exception.Message, ButtonsSet.Ok);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // Runs even after a caught failure and shows whatever ImportFiles holds at that point.
            ShowRows();
            // Example: two files where one has no rows and the other has three rows, one of them
            // correct, enable import if IsValidFiles is true. With no correct row in any file, the
            // button stays disabled.
            btnImport.Enabled = _presenter.IsValidFiles && _presenter.ImportFiles.Any(file => file.Rows != null && file.Rows.Any(row => row.IsCorrect));
        }

        /// <summary>
        /// Rebuilds both the columns and the items. Fixed columns for file, row number and errors
        /// come first, then one column per field key found in any row. Keys follow the order of
        /// their first appearance, and a key with no header name is shown under its raw name.
        /// </summary>
        private void ShowRows()
        {
            var files = _presenter.ImportFiles.Where(file => file.Rows != null).ToList();
            var headers = ImportFileType.GetCollumnNames(_presenter.ImportFileTypeValue);
            var keys = files.SelectMany(file => file.Rows).SelectMany(row => row.Fields.Keys).Distinct().ToList();

            lvRows.BeginUpdate();
            lvRows.Items.Clear();
            lvRows.Columns.Clear();
            lvRows.Columns.Add("Файл", 120);
            lvRows.Columns.Add(ImportFileType.ColumnNumberText, 50);
            lvRows.Columns.Add(ImportFileType.ColumnErrorsText, 250);
            foreach (var key in keys)
                lvRows.Columns.Add(headers.ContainsKey(key) ? headers[key] : key, 90);

            foreach (var file in files)
            {
                foreach (var row in file.Rows)
                {
                    // Collects the non-empty field error messages and then, if the presenter
                    // recorded counter registration conflicts for this file and row, one "counter:
                    // description" entry per conflict.
                    var errors = row.Fields.Values.Where(field => !string.IsNullOrEmpty(field.ErrorMessage)).Select(field => field.ErrorMessage).ToList();
                    if (_presenter.CountersRegistrationsConflicts.ContainsKey(file) && _presenter.CountersRegistrationsConflicts[file].ContainsKey(row))
                        errors.AddRange(_presenter.CountersRegistrationsConflicts[file][row].Values.Select(conflict => conflict.Counter + ": " + conflict.ConflictDescriptor));

                    // Only the file name without its folder is shown; rows that are not correct
                    // get the warning background.
                    var item = new ListViewItem(new FileInfo(file.Name).Name) { BackColor = row.IsCorrect ? SystemColors.Window : InformantColor.colWarningDataBackColor };
                    // Shows the zero-based row number as one-based, so Number 0 displays as 1.
                    item.SubItems.Add((row.Number + 1).ToString());
                    item.SubItems.Add(string.Join("; ", errors));
                    foreach (var key in keys)
                        item.SubItems.Add(row.Fields.ContainsKey(key) ? row.Fields[key].Value : string.Empty);
                    lvRows.Items.Add(item);
                }
            }
            lvRows.EndUpdate();
        }

        /// <summary>
        /// Импортирует корректные строки каждого проверенного файла и сообщает результат по файлам.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cbPaymentWay.SelectedItem == null)
            {
                Informant.ShowWarning("Выберите способ оплаты", ButtonsSet.Ok);
                return;
            }
            // The chosen payment way and the remove-files option are passed to the presenter
            // before any file is imported.
            _presenter.PaymentWayId = ((PaymentWay)cbPaymentWay.SelectedItem).Id;
            _presenter.ImportedFilesRemove = cbImportedFilesRemove.Checked;
            // NonImportingCountersRows starts empty and FilesImportState starts with every file
            // (keyed by bare file name) marked false for this run.
            _presenter.NonImportingCountersRows = new CSVFileRow[0];
            _presenter.FilesImportState = _presenter.ImportFiles.ToDictionary(file => new FileInfo(file.Name).Name, file => false);

            var results = new List<string>();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Files with no rows or no correct row are not imported and get no line in the
                // result.
                foreach (var file in _presenter.ImportFiles.Where(file => file.Rows != null && file.Rows.Any(row => row.IsCorrect)))
                {
                    string result = ImportFile(file);
                    // An empty result from the import routine means success; any other text is
                    // reported as is.
                    results.Add(new FileInfo(file.Name).Name + ": " + (string.IsNullOrEmpty(result) ? "импортирован" : result));
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Clears the statistics even when an import throws.
                lblStatistics.Text = string.Empty;
            }
            // Disabled so the same check cannot be imported a second time without checking again.
            btnImport.Enabled = false;
            Informant.ShowInformation(string.Join(Environment.NewLine, results));
        }

        /// <summary>
        /// Picks the presenter routine by format text. Several formats share one routine, and
        /// formats not listed here, such as Phoenix and OnlineCabinet, go to the general
        /// ImportCSVFile with the format value.
        /// </summary>
        private string ImportFile(ImportCSVFile file)
        {
            switch (_presenter.ImportFileTypeValue)
            {
                case ImportFileType.SberBank:
                case ImportFileType.SberBankWithEls202011:
                case ImportFileType.OOOrc:
                    return _presenter.ImportCSVFileCberbank(file);
                case ImportFileType.SberBankIpu202001:
                case ImportFileType.SberBankIpu202005:
                    return _presenter.ImportCSVFileSberbankIpu012020(file);
                case ImportFileType.Vtb:
                    return _presenter.ImportCSVFileVtb(file);
                case ImportFileType.Rnko:
                case ImportFileType.RnkoPost:
                case ImportFileType.Post:
                    return _presenter.ImportCSVFileCberbank012013(file);
                case ImportFileType.PrimBank:
                    return _presenter.ImportCSVFilePrimbank(file);
                case ImportFileType.CashBox:
                    return _presenter.ImportCSVFileCashBox(file);
                default:
                    return _presenter.ImportCSVFile(file, _presenter.ImportFileTypeValue);
            }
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
                    // The presenter was created for this view through [CreateNew] and is disposed
                    // together with it.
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
