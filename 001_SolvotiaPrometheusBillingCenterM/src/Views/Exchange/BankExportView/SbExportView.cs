/*
 * Exports bank account data from a Windows Forms view. The user picks a month, an output folder
 * and a bank, then starts an export; CreateFile asks the presenter's bank service for
 * service-group requisites and for rows in the format of the chosen bank type. It writes one text
 * file per requisite, appends the rows to an existing file, or packs the files into a zip, and
 * reports each step in the log box. Two fields carry shared state: _bank, which only the combo's
 * selection handler sets, and _exportDirectory, which the folder box, the folder dialog and each
 * export rewrite. The presenter must be injected before OnLoad, which fills the bank list and sets
 * defaults.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Constants;
    using Infrastructure.Components;
    using Infrastructure.Interface;
    using Infrastructure.Interface.BusinessEntities;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Ionic.Zip;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using ServiceStack;

    [SmartPart]
    public partial class SbExportView : PrometheusView, ISbExportView
    {
        /// <summary>
        /// Format for the event recorded after an export; {0} receives the selected combo item's
        /// text.
        /// </summary>
        private const string BankDataExportEventName = "Выгрузка лицевых счетов в {0}";

        /// <summary>
        /// Static, so this is the process working directory at the moment the class is first used,
        /// not at each export.
        /// </summary>
        private static readonly string CurrentWorkDirectory = Directory.GetCurrentDirectory();
        private string _exportDirectory;
        private SbExportViewPresenter _presenter;

        /// <summary>
        /// Fixed contract fragments that CreateFile joins with region codes to build zip archive
        /// names.
        /// </summary>
        private string sbNumberContract = "00906";
        private string postNumberContract = "1914";
        private string rnkoNumberContract = "80041";
        /// <summary>
        /// {0} is the export folder with its trailing backslash and {1} is today's date as
        /// dd.MM.yyyy, so the name does not depend on the selected month.
        /// </summary>
        private string capitalRepairFundFilename = "{0}Реестр фонда кап. ремонта на {1}.csv";
        /// <summary>
        /// Starts as an empty object so the flag checks in the click handlers have a non-null
        /// target before any bank is selected; cbBanks_SelectedIndexChanged replaces it with the
        /// selected item.
        /// </summary>
        private BankObject _bank = new BankObject();

        #region Constructors

        /// <summary>
        /// Prepares the default Export\Bank folder under the working directory. If creating it
        /// fails, the error is shown and the working directory itself becomes the export folder.
        /// </summary>
        public SbExportView()
        {
            InitializeComponent();

            try
            {
                _exportDirectory = CurrentWorkDirectory + @"\Export\Bank\";

                if (!Directory.Exists(_exportDirectory))
                {
                    Directory.CreateDirectory(_exportDirectory);
                }
            }
            catch (Exception exception)
            {
                Informant.ShowError(exception);
                _exportDirectory = CurrentWorkDirectory;
            }
        }

        #endregion

        /// <summary>
        /// The ObjectBuilder injects a newly created presenter through this setter, which also
        /// points the presenter back at this view; OnLoad and Dispose rely on it being set.
        /// </summary>
        [CreateNew]
        public SbExportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #region Event Handlers

        /// <summary>
        /// The presenter is readied before base.OnLoad runs, so anything reacting to the load
        /// already has a connected presenter. The date defaults to the day after the last charge
        /// date: a last charge on 2024-02-29 gives 2024-03-01, which shows as March 2024.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Подключаем Presenter к View
            _presenter.OnViewReady();

            base.OnLoad(e);

            // регистрируем имя вкладки
            ViewTitle = labelTitle.Text;

            // задаем минимальную и максимальную дату (согласно базе)
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtStartDate);
            
            // Setting the text fires tbFolderPath_TextChanged, which normalises _exportDirectory
            // again.
            tbFolderPath.Text = _exportDirectory;
            cbIsIncludeLastCharge.Checked = false;
            cbImportedAccount.Checked = false;

            // ставим дату начальную для выгрузки
            dtStartDate.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);

            // заполняем список банков
            List<BankObject> list = _presenter.GetBankService.GetListBankObject();

            // SingleOrDefault expects at most one bank with IsSberBank set; two such banks would
            // throw here.
            var sberBank = list.SingleOrDefault(bank => bank.IsSberBank);

            // добавляем в комбо списка банка этот список
            cbBanks.Items.AddRange(list.ToArray());

            // с ЕЛС с 11.2020
            if (sberBank != null)
            {
                // Only the short name of the copy is changed here. The copy is inserted directly
                // after the original; the combo holds the items in list order, so list.IndexOf
                // gives the original's position in the combo.
                var sberBankWithEls202011 = sberBank.CreateCopy();
                sberBankWithEls202011.BankShortName = @"ОАО «Сбербанк России» (с ЕЛС с 11.2020)";
                cbBanks.Items.Insert(list.IndexOf(sberBank) + 1, sberBankWithEls202011);
            }

            // With exactly one bank, it is selected automatically, so the user does not have to
            // open the combo.
            if (cbBanks.Items.Count == 1)
            {
                cbBanks.SelectedIndex = 0;
                var isSberBank = ((BankObject) cbBanks.SelectedItem).IsSberBank || ((BankObject) cbBanks.SelectedItem).IsSberBankWithEls202011;
                rbSolvotiaHeating.Enabled = rbSuppliersHeating.Enabled = isSberBank;
                cbIsIncludeLastCharge.Enabled = isSberBank || _bank.IsRnko || _bank.IsVtb;
                cbImportedAccount.Enabled = !isSberBank && !_bank.IsCapitalRepairFund && !_bank.IsVtb && !_bank.IsSberBankIpu202001 && !_bank.IsSberBankIpu202005;
            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Сохранить в файл".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStartExport_Click(object sender, EventArgs e)
        {
            // The export runs synchronously on the UI thread, so the wait cursor stays until
            // CreateFile returns. CreateFile catches its own exceptions, so the cursor is always
            // restored.
            Cursor.Current = Cursors.WaitCursor;

            if (cbBanks.SelectedItem != null)
            {
                // Writes a separate file per requisite, with no zip and no appending.
                CreateFile(false, false);
            }
            else
            {
                Informant.ShowWarning(@"Выберите банк", ButtonsSet.OK);
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnStartExportZip_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (cbBanks.SelectedItem != null)
            {
                // Writes the same files as a plain export, then packs them into one archive and
                // deletes the loose files.
                CreateFile(true, false);
            }
            else
            {
                Informant.ShowWarning(@"Выберите банк", ButtonsSet.OK);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Выбрать путь" для файла.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonChooseFile_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();

            // The dialog opens in the folder shown in the text box only if that folder exists;
            // otherwise it keeps its own default.
            dialog.SelectedPath = Directory.Exists(tbFolderPath.Text) ? tbFolderPath.Text : dialog.SelectedPath;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Collapses doubled backslashes and ensures a trailing one, then restores the UNC
                // prefix that the collapse reduced. Example: "\\srv\exp" becomes "\\srv\exp\" and
                // "C:\Exp\" stays "C:\Exp\".
                _exportDirectory = (dialog.SelectedPath.StartsWith("\\\\") ? "\\" : "") + (dialog.SelectedPath + "\\").Replace("\\\\", "\\");
                tbFolderPath.Text = _exportDirectory;
            }
        }

        /// <summary>
        /// Очистка окна с журналом обработки лицевых счетов.
        /// </summary>
        public void ClearLog()
        {
            richTextBoxLog.Clear();
        }

        /// <summary>
        /// Добавление строки в журнал обработки лицевых счетов.
        /// </summary>
        /// <param name="text">Строка, добавляемая в текст.</param>
        public void AppendLog(string text)
        {
            richTextBoxLog.AppendText(text);
        }
        #endregion

        private void tbFolderPath_TextChanged(object sender, EventArgs e)
        {
            // Same normalisation as the folder dialog, so text typed by hand also yields a path
            // ending in a single backslash.
            _exportDirectory = (tbFolderPath.Text.StartsWith("\\\\") ? "\\" : "") + (tbFolderPath.Text + "\\").Replace("\\\\", "\\");
        }

        private void btnFolderPathBaseFile_Click(object sender, EventArgs e)
        {
            try
            {
                var openDialog = new OpenFileDialog { Filter = @"Текстовые файлы (*.txt)|*.txt" }; 
                openDialog.InitialDirectory = tbFolderPath.Text;

                if (openDialog.ShowDialog() == DialogResult.OK && openDialog.FileName.Length > 0)
                {
                    tbFolderPathBaseFile.Text = openDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
                richTextBoxLog.AppendText(string.Format("Ошибка при открытии файла: '{0}'.", ex.Message + "\r" + "\r" + ex.StackTrace));
            }
        }

        /// <summary>
        /// The target file is chosen first, with a csv filter for the capital repair fund and a txt
        /// filter for other banks. If the dialog is cancelled, the path already in the box is still
        /// used, and CreateFile rejects it only if that file no longer exists.
        /// </summary>
        private void btnStartExport2BaseFile_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                var filter = _bank.IsCapitalRepairFund ? @"Текстовые csv файлы (*.csv)|*.csv" : @"Текстовые файлы (*.txt)|*.txt";
                var openDialog = new OpenFileDialog { Filter = filter };
                openDialog.InitialDirectory = tbFolderPath.Text;

                if (openDialog.ShowDialog() == DialogResult.OK && openDialog.FileName.Length > 0)
                {
                    tbFolderPathBaseFile.Text = openDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
                richTextBoxLog.AppendText(string.Format("Ошибка при открытии файла: '{0}'.", ex.Message + "\r" + "\r" + ex.StackTrace));
                // An error opening the dialog stops the export before any data is fetched.
                return;
            }

            if (cbBanks.SelectedItem != null)
            {
                CreateFile(false, true);
            }
            else
            {
                Informant.ShowWarning(@"Выберите банк", ButtonsSet.OK);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// isZipAuto packs the written files into one archive; inBaseFile appends rows to the file
        /// named in tbFolderPathBaseFile instead of writing new files. The options are read once at
        /// the start, and disabled checkboxes still report their last Checked value.
        /// </summary>
        public void CreateFile(bool isZipAuto, bool inBaseFile)
        {
            string filename = "";
            string zip = "";
            var date = dtStartDate.Value;
            var isImportedAccount = cbImportedAccount.Checked;
            var isIncludeLastCharge = cbIsIncludeLastCharge.Checked;
            var isSuppliersHeating = rbSuppliersHeating.Checked;

            try
            {
                // проверки на валидность
                var ErrorsList = new List<string>();
                // Both checks run before aborting, so the user sees every problem in one message.
                if (!Directory.Exists(_exportDirectory))
                {
                    ErrorsList.Add(@"Необходимо выбрать существующую папку для выгрузки лицевых");
                }
                if (inBaseFile && !File.Exists(tbFolderPathBaseFile.Text))
                {
                    ErrorsList.Add(@"Необходимо выбрать файл в который будет записаны новые строки");
                }
                if (ErrorsList.Count > 0)
                {
                    MessageBoxConstant.ValidationAbort("", ErrorsList);
                    return;
                }

                // && binds tighter than ||, so the placeholder region -1 is used either for a zip
                // export to a bank that is neither Rnko nor Post, or for the capital repair fund.
                // In every other case the configured heat region selects the requisites.
                HeatRegion heatRegion = isZipAuto && !_bank.IsRnko && !_bank.IsPost || _bank.IsCapitalRepairFund ? new HeatRegion(-1L) : _presenter.GetSettingService.GetHeatRegion();

                List<ServiceGroupBankRequisites> list = _presenter.GetBankService.GetListServiceGroupBankRequisites(_bank, heatRegion);

                // Appends a "yyyy-MM" subfolder to the folder box path once per export; starting
                // from that path stops a repeat export from nesting it again. Example: "C:\Exp\"
                // with March 2024 becomes "C:\Exp\2024-03\".
                _exportDirectory = (tbFolderPath.Text.StartsWith("\\\\") ? "\\" : "") + (tbFolderPath.Text + "\\").Replace("\\\\", "\\");
                if (!_exportDirectory.Contains(@"\" + date.ToString("yyyy-MM") + @"\"))
                    _exportDirectory = _exportDirectory + date.ToString("yyyy-MM") + @"\";

                if (!Directory.Exists(_exportDirectory))
                {
                    Directory.CreateDirectory(_exportDirectory);
                }

                List<string> filenames = new List<string>();
                List<string> csvList = new List<string>();

                var filenamePrev = "";
                // Each requisite gets its own heat region looked up by service group, except for
                // the capital repair fund, which uses the general one. Requisites whose region has
                // no company are skipped and produce no file.
                foreach (var serviceGroupRequisite in list)
                {
                    heatRegion = _bank.IsCapitalRepairFund ? _presenter.GetSettingService.GetHeatRegion() : _presenter.GetSettingService.GetHeatRegion(serviceGroupRequisite.ServiceGroup);

                    if (heatRegion.Company != null)
                    {
                        if (_bank.IsCapitalRepairFund)
                        {
                            // The name depends only on the folder and today's date, so every
                            // iteration targets the same file and each write replaces the previous
                            // one.
                            filename = string.Format(capitalRepairFundFilename, _exportDirectory, DateTime.Now.ToString("dd.MM.yyyy"));
                        }
                        else if (_bank.IsOOORC)
                        {
                            // OOORC names carry the selected month as MMyy, whereas VTB names
                            // below carry today's month and day.
                            filename = string.Format(@"{0}{1}_{2}_{3}_{4}.txt", _exportDirectory, heatRegion.Company.TaxNumber, serviceGroupRequisite.AccountNumber, heatRegion.RegionCode, dtStartDate.Value.ToString("MMyy"));
                        }
                        else if (_bank.IsVtb)
                        {
                            filename = string.Format(@"{0}{1}_{2}_{3}_{4}.txt", _exportDirectory, heatRegion.Company.TaxNumber, serviceGroupRequisite.AccountNumber, heatRegion.RegionCode, DateTime.Now.ToString("MMdd"));
                        }
                        else
                        {
                            // IsSberBank gives "{tax}_{account}_{region padded to 11 with
                            // zeros}_UTF.txt", for example region "25ab" becomes "0000025AB".
                            // IsSberBankWithEls202011 ends with today's MMdd instead of UTF.
                            // IsSberBankIpu202001 gives "{tax}_{account}_INF_001_{MMdd}.txt".
                            // IsSberBankIpu202005 gives "COUNTERS_{tax}_{account}_001_{MMdd}.txt".
                            // Other banks give "{tax}_{account}_UTF.txt".
                            filename = string.Format(@"{0}{1}_{2}{3}_{4}.txt", _exportDirectory, _bank.IsSberBankIpu202005 ? "COUNTERS" : heatRegion.Company.TaxNumber, _bank.IsSberBankIpu202005 ? heatRegion.Company.TaxNumber : serviceGroupRequisite.AccountNumber, _bank.IsSberBank || _bank.IsSberBankWithEls202011 ? "_" + heatRegion.RegionCode.ToUpper().PadLeft(11, '0') : _bank.IsSberBankIpu202001 ? "_INF_001" : _bank.IsSberBankIpu202005 ? "_" + serviceGroupRequisite.AccountNumber + "_001" : string.Empty, _bank.IsSberBankIpu202001 || _bank.IsSberBankIpu202005 || _bank.IsSberBankWithEls202011 ? DateTime.Now.ToString("MMdd") : "UTF");
                        }

                        if (_bank.IsPrimBank)
                        {
                            csvList = _presenter.GetBankService.GetPrimBankExport(serviceGroupRequisite, date, isImportedAccount).ToList();
                        }
                        else if (_bank.IsCapitalRepairFund)
                        {
                            csvList = _presenter.GetBankService.GetCapitalRepairFundExport(!inBaseFile).ToList();
                        }
                        else if (_bank.IsOOORC)
                        {
                            csvList = _presenter.GetBankService.GetExportCharge2oorc(serviceGroupRequisite, date, isIncludeLastCharge, isSuppliersHeating).ToList();
                        }
                        else if (_bank.IsVtb)
                        {
                            csvList = _presenter.GetBankService.GetVtbExport202010(serviceGroupRequisite, date, isIncludeLastCharge).ToList();
                        }
                        else
                        {
                            var csv = _bank.IsSberBank ? _presenter.GetBankService.GetSberBankExport201802(serviceGroupRequisite, date, isIncludeLastCharge, isSuppliersHeating).ToList()
                                                       : _bank.IsSberBankWithEls202011 ? _presenter.GetBankService.GetSberBankExport202011(serviceGroupRequisite, date, isIncludeLastCharge, isSuppliersHeating).ToList()
                                                       : _bank.IsSberBankIpu202001 ? _presenter.GetBankService.GetSberBankIpuExport202001(serviceGroupRequisite).ToList()
                                                       : _bank.IsSberBankIpu202005 ? _presenter.GetBankService.GetSberBankIpuExport202005(serviceGroupRequisite, !inBaseFile).ToList()
                                                       : _presenter.GetBankService.GetSberBankExport201301(serviceGroupRequisite, date, isIncludeLastCharge, isImportedAccount).ToList();

                            // When consecutive requisites map to the same file name, the file
                            // already written is deleted and dropped from the list, and the new
                            // rows are added to the previous ones. The file is then rewritten once
                            // with the combined rows.
                            if (filenamePrev == filename)
                            {
                                File.Delete(filenamePrev);
                                filenames.Remove(filenamePrev);
                                csvList.AddRange(csv);
                            }
                            else
                            {
                                csvList = csv;
                            }

                            filenamePrev = filename;
                        }

                        // Append mode adds a blank separator before each requisite's rows and
                        // leaves the file list empty, so nothing is zipped or deleted afterwards.
                        if (inBaseFile && File.Exists(tbFolderPathBaseFile.Text))
                        {
                            // The two IPU formats and the ELS 11.2020 format are written in the
                            // Win1251 encoding; all other formats use UTF-8.
                            using (var sw = new StreamWriter(tbFolderPathBaseFile.Text, true, _bank.IsSberBankIpu202001 || _bank.IsSberBankIpu202005 || _bank.IsSberBankWithEls202011 ? Infrastructure.Interface.Constants.Base.EncodingWin1251 :  Encoding.UTF8))
                            {
                                sw.WriteLine(Environment.NewLine);
                                foreach (var s in csvList)
                                {
                                    sw.WriteLine(s);
                                }

                                sw.Close();

                                AppendLog("Добалены строки в файл: " + tbFolderPathBaseFile.Text + "\n\r");
                            }
                        }
                        else
                        {
                            // The file is listed even if WriteFile reported a failure.
                            AppendLog(WriteFile(csvList, filename, _bank.IsSberBankIpu202001 || _bank.IsSberBankIpu202005 || _bank.IsSberBankWithEls202011 ? Infrastructure.Interface.Constants.Base.EncodingWin1251 : Encoding.UTF8));
                            filenames.Add(filename);
                        }
                    }
                }

                if (isZipAuto)
                {
                    // heatRegion here is the value from the last loop iteration, or the one chosen
                    // before the loop if the list was empty. Ids 13, 14 and 15 give "A"; any other
                    // id gives "V".
                    var availability = heatRegion.Id == 13 || heatRegion.Id == 14 || heatRegion.Id == 15 ? "A" : "V";
                    string numberContract = "";
                    if (_bank.IsPrimBank)
                    {
                        numberContract = _bank.BankBic + "O" + pbNumberContract(date);
                    }
                    else if (_bank.IsPost)
                    {
                        // Substring(1) drops the first character of the region code, for example
                        // "025" gives "25". An empty code throws, and the outer catch reports it
                        // in the log.
                        numberContract = heatRegion.RegionCode.Substring(1) + postNumberContract;
                    }
                    else if (_bank.IsRnko)
                    {
                        numberContract = _bank.IsRnko + rnkoNumberContract + heatRegion.RegionCode.Substring(1);
                    }
                    else
                    {
                        numberContract = availability + sbNumberContract + heatRegion.RegionCode.Substring(1);
                    }

                    // The archive is named from the contract string inside the month subfolder and
                    // passed through GetUniqueFileName before writing.
                    zip = Infrastructure.Interface.Constants.Base.GetUniqueFileName(string.Format(@"{0}{1}.zip", _exportDirectory, numberContract));
                    AppendLog(WriteZipFiles(filenames, zip, _bank.IsSberBankIpu202001 || _bank.IsSberBankIpu202005 || _bank.IsSberBankWithEls202011 ? Infrastructure.Interface.Constants.Base.EncodingWin1251 : Encoding.UTF8));
                }

                // The event is recorded only when no exception escaped, including when the loop
                // produced no files.
                _presenter.GetSettingService.LogEvents(string.Format(BankDataExportEventName, cbBanks.SelectedItem), new AccountFullNumber());
            }
            catch (Exception e)
            {
                // Errors here go to the log box rather than a dialog, and files written before the
                // error stay on disk.
                AppendLog("Произошла ошибка. Попробуйте еще раз. Если ошибка будет повторяться свяжитесь с системным администратором. \r\n Error: " + e.Message + "\n\r");
            }
        }

        /// <summary>
        /// Each source file is added, the archive is saved, and the source is deleted. On any
        /// exception, every listed source and the archive are deleted; File.Delete does not throw
        /// for a missing file. The result is a log line rather than an exception.
        /// </summary>
        public string WriteZipFiles(List<string> filenames, string zipFileName, Encoding encoding)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    foreach (string s in filenames)
                    {
                        zip.AddFile(s, ".");
                        zip.Save(zipFileName);
                        File.Delete(s);
                    }
                }

                return "Сформирован архивный файл: " + zipFileName + "\n\r";
            }
            catch (Exception ex)
            {
                foreach (string s in filenames)
                {
                    File.Delete(s);
                }

                File.Delete(zipFileName);

                return "Прерван экспорт данных в архивный файл: " + zipFileName + ".\r\n Ошибка: " + ex.Message + "\n\r";
            }
        }

        /// <summary>
        /// Overwrites fileName, or creates it, and writes one line per row. Encoding.UTF8 writes a
        /// byte order mark at the start of a new file. On failure an error dialog is shown and an
        /// abort message is returned for the log.
        /// </summary>
        public string WriteFile(IEnumerable<string> rows, string fileName, Encoding encoding)
        {
            try
            {
                // Open comma-delimited .csv file for output
                using (StreamWriter sw = new StreamWriter(fileName, false, encoding))
                {
                    foreach (string s in rows)
                    {
                        sw.WriteLine(s);
                    }

                    return "Сформирован файл: " + fileName + "\n\r";
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);

                return "Прерван экспорт данных в файл: " + fileName + ".\r\n Ошибка: " + ex.Message + "\n\r";
            }
        }

        public string pbNumberContract(DateTime date)
        {
            // Moves to the last day of the month when the date is the first of a month: 2024-03-01
            // gives 2024-03-31. Any other day gives the day before the same day next month.
            date = date.AddMonths(1).AddDays(-1);
            string month;
            month = date.Day.ToString("00");

            // Months 10 to 12 become one letter so the code stays one character long; for example,
            // March gives "313" and October gives "31O".
            if (date.Month == 10)
            {
                month = month + "O";
            }
            else if (date.Month == 11)
            {
                month = month + "N";
            }
            else if (date.Month == 12)
            {
                month = month + "D";
            }
            else
            {
                month = month + date.Month.ToString();
            }

            return month;
        }

        /// <summary>
        /// Enables only the options that the chosen bank's export reads. Heating choice applies
        /// only to the two IsSberBank variants. Current-month charges also apply to Rnko and VTB.
        /// Imported accounts are off for the Sber, capital repair fund, VTB and IPU formats. The
        /// month is off for IPU, and zip is off for the capital repair fund.
        /// </summary>
        private void cbBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            _bank = (BankObject)cbBanks.SelectedItem;
            var isSberBank =  _bank.IsSberBank || _bank.IsSberBankWithEls202011;
            rbSolvotiaHeating.Enabled = rbSuppliersHeating.Enabled = isSberBank;
            cbIsIncludeLastCharge.Enabled = isSberBank || _bank.IsRnko || _bank.IsVtb;
            cbImportedAccount.Enabled = !isSberBank && !_bank.IsCapitalRepairFund && !_bank.IsVtb && !_bank.IsSberBankIpu202001 && !_bank.IsSberBankIpu202005;
            dtStartDate.Enabled = !_bank.IsSberBankIpu202001 && !_bank.IsSberBankIpu202005;
            btnStartExportZip.Enabled = !_bank.IsCapitalRepairFund;
        }

        /// <summary>
        /// Shows fixed help text about how the heating service code is chosen; it does not depend
        /// on the selected bank.
        /// </summary>
        private void btnSuppliersHeatingHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation(@"Услуга ""Отопление""", "Только для выгрузки в Сбербанк:\r\n\r\n" +
                "При выборе \"Отопление по поставщикам\" код услуги \"Отопление\"\r\n" +
                "выбирается исходя из принадлежности абонента к одному из\r\n" +
                "поставщиков услуг из \"Группы адресов -> Поставщики услуг\"\r\n" +
                "по оговоренному ранее со Сбербанком принципу (для Находки):\r\n\r\n" +
                "1001 - Поставщики услуг, ТР Находкинский, ООО \"Энергокомплекс\"\r\n" +
                "1002 - Поставщики услуг, ТР Находкинский, ООО \"Техстройдом\"\r\n" +
                "1003 - Поставщики услуг, ТР Находкинский, ПАО \"Находкинский судоремонтный завод\"\r\n" +
                "1004 - Поставщики услуг, ТР Находкинский, ОАО \"НМТП\"\r\n" +
                "1005 - Поставщики услуг, ТР Находкинский, ООО \"Тепловые сети Находка\"\r\n\r\n" +
                "При \"Отопление Альфатепло\" всегда выгружается код \"1\".\r\n\r\n" +
                "P.S. Кол-во абонентов в выгрузке одинаково для обоих вариантов");
        }

        /// <summary>
        /// The help text depends on the selected bank, and each {0} becomes a line break.
        /// </summary>
        private void btnExportHelp_Click(object sender, EventArgs e)
        {
            if (cbBanks.SelectedItem != null)
            {
                Informant.ShowInformation(cbBanks.SelectedItem + ". Информация",
                    string.Format(
                        _bank.IsCapitalRepairFund
                            ? @"1. В первой строке файла - заголовки{0}2. Разделители колонок - ""точка с запятой""{0}3. Фильтр ""Месяц"" влияет только на название директории выгрузки файла, непосредственно же данные берутся всегда на текущую дату{0}4. Берутся только те адреса, на которых заведены собственники{0}5. Данные выводятся исключительно целиком по всей базе"
                            : _bank.IsSberBankIpu202005
                                ? @"Изменения формата с 05.2020:{0}{0}1. В наименовании формирующегося реестра ""INF"" заменено на ""COUNTERS""{0}2. Теперь первые две строки реестра - заголовки с интервалом приема показаний. А два последних поля в реестре, соответственно, убраны{0}3. После поля ""Лицевой счет"" теперь идет поле ""ФИО Плательщика""{0}4. Изменен порядок, наименование и кол-во полей информации непосредственно по ИПУ.{0}Теперь поля для очередного счетчика следующие: ""Тип счетчика"", ""Номер счетчика"", ""Наименование счетчика"", ""Дата будущей поверки счетчика"", ""Предыдущие показания"", ""Дата передачи предыдущих показаний"", ""Дополнительная информация"""
                                : @"Выгрузка данных в файл построчно в соответствии с соглашением", "\r\n"));
            }
        }

        /// <summary>
        /// Hides the view through the base class rather than closing it.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
