/*
 * User control that exports a register either to a bank as a semicolon-separated .csv file or to
 * the Gorod system as a .txt file built from a month and address filter. The presenter supplies
 * the settings, exchange and address-picker services. _exportDirectory is the folder shared
 * between the folder picker, the path text box and WriteFile. A click on the start button checks
 * the folder and asks for confirmation. It then calls WriteFile and appends the returned status
 * text to the read-only log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView
{
    /// <summary>
    /// Экспорт реестра ИПУ для банка и системы РНКО (Город)
    /// </summary>
    [SmartPart]
    public partial class CountersRegisterExportView : PrometheusView, ICountersRegisterExportView
    {
        /// <summary>
        /// Captured once per process, so any later change of working directory does not move the
        /// default export folder.
        /// </summary>
        private static readonly string CurrentWorkDirectory = Directory.GetCurrentDirectory();
        private string _exportDirectory;
        private const string FileOrdinalNumber = "000";
        private const string CurrentDatabaseColumnName = "current_database";
        private const string ExportToBank = "Экспорт для банка";
        private const string ExportToGorod = "Экспорт для системы РНКО(Город)";
        
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="CountersRegisterExportView"/>.
        /// </summary>
        public CountersRegisterExportView()
        {
            InitializeComponent();

            try
            {
                // If the folder cannot be created, the error is shown and the working directory is
                // used instead.
                _exportDirectory = CurrentWorkDirectory + @"\Export\Bank\";

                if (!Directory.Exists(_exportDirectory))
                {
                    Directory.CreateDirectory(_exportDirectory);
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
                _exportDirectory = CurrentWorkDirectory;
            }

        }

        private CountersRegisterExportViewPresenter _presenter;

        /// <summary>
        /// The container creates a new presenter and injects it here, and the setter links the
        /// presenter back to this view. OnLoad relies on this having happened first.
        /// </summary>
        [CreateNew]
        public CountersRegisterExportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Notifies the presenter before the base load runs, so its services are ready when the
            // controls below are filled.
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            // The default month is five days before the last charge date, so a charge date early
            // in a month selects the previous month.
            dtFilterMonth.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(-5);

            addressPanel.ServiceSettingService = _presenter.GetSettingService;

            // The picker service must also implement IAddressPanelService, otherwise this cast
            // throws InvalidCastException.
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressPanel.IsAutoShowAddressStripHouse = false;

            cbGroupType.Items.Add(ExportToBank);
            cbGroupType.Items.Add(ExportToGorod);
            // Setting the index raises SelectedIndexChanged, which disables the Gorod filters
            // while the bank export is selected.
            cbGroupType.SelectedIndex = 0;

            // Assigning the text fires tbFolderPath_TextChanged, which normalises _exportDirectory
            // again.
            tbFolderPath.Text = _exportDirectory;
        }

        //Начать экспорт
        private void buttonStartExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                var errors = new List<string>();

                // The folder's existence is the only check made before export.
                if (!Directory.Exists(_exportDirectory))
                {
                    errors.Add("Необходимо выбрать существующую папку для выгрузки реестра ИПУ");
                }

                if (errors.Count > 0)
                {
                    MessageBoxConstant.ValidationAbort("", errors);
                    return;
                }

                // Returns without writing when the user declines, because a file with the same
                // name is overwritten.
                if (!MessageBoxConstant.ExportToFileConfirm("реестр ИПУ (при наличии файла с таким же именем в папке выгрузки, файл будет перезаписан)"))
                {
                    return;
                }

				AppendLog(WriteFile());
            }
            catch (Exception exp)
            {
                // Any exception that escapes WriteFile is written to the log as a message instead
                // of propagating.
                AppendLog("Произошла ошибка. Попробуйте еще раз. Если ошибка будет повторяться свяжитесь с системным администратором." + "\r\n" + "Error: " + exp.Message + "\n\r");
            }

            Cursor.Current = Cursors.Default;
        }

		//Выбрать файл
		private void buttonChooseFile_Click(object sender, EventArgs e)
		{
			var openFileDialog = new FolderBrowserDialog();

			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// A trailing backslash is appended and doubled backslashes are collapsed, except a
			// leading network prefix, e.g. "C:\Out" and "C:\Out\" both become "C:\Out\".
			_exportDirectory = (openFileDialog.SelectedPath.StartsWith(@"\\") ? @"\" : "") + (openFileDialog.SelectedPath + @"\").Replace(@"\\", @"\");

			tbFolderPath.Text = _exportDirectory;
		}

		//Очистить журнал
		public void ClearLog()
		{
			richTextBoxLog.Clear();
		}

		//Добавление строчки в журнал работы
		public void AppendLog(string text)
		{
			richTextBoxLog.AppendText(text);
		}

		private void tbFolderPath_TextChanged(object sender, EventArgs e)
		{
			// Same normalisation as the folder picker, applied to typed text. For example
			// "\\srv\share" gets the prefix "\". The rest becomes "\srv\share\", so the result is
			// "\\srv\share\".
			_exportDirectory = (tbFolderPath.Text.StartsWith("\\\\") ? "\\" : "") + (tbFolderPath.Text + "\\").Replace("\\\\", "\\");
		}

        /// <summary>
        /// Запись в файл
        /// </summary>
        public string WriteFile()
        {
            var result = string.Empty;
            var filePath = string.Empty;
            // The bank export is written as UTF-8, and the Gorod export uses Windows code page
            // 1251.
            var enc = (cbGroupType.SelectedItem as string) == ExportToBank ? System.Text.Encoding.UTF8 : System.Text.Encoding.GetEncoding(1251);

            try
            {
                if (cbGroupType.SelectedItem == ExportToGorod)
                {
                    // The month is truncated to its first day, and the address comes from the
                    // panel's displayed text.
                    var filters = new FiltersGroup
                    {
                        Month = new DateTime(dtFilterMonth.Value.Year, dtFilterMonth.Value.Month, 1),
                        Address = addressPanel.SelectedText,
                    };

                    var data = _presenter.GetExchangeService.GetCountersRegisterExport2Gorod(filters);

                    // A null or empty result produces a log message and no file.
                    if (string.IsNullOrEmpty(data))
                    {
                        return "Нет данных для выгрузки";
                    }

                    // The month is not zero-padded, so a July export ends in "_7.txt". The heat
                    // region's string form is part of the name.
                    filePath = _exportDirectory + "gorod_" + addressPanel.CurrentHeatRegion + "_" + dtFilterMonth.Value.Year + "_" +
                               dtFilterMonth.Value.Month + ".txt";

                    using (var sw = new StreamWriter(filePath, false, enc))
                    {
                        sw.WriteLine(data);

                        result = "Сформирован файл: " + filePath + "\n\r";
                    }

                    return result;
                }

                // The bank export takes no filters, which is why the month and address controls
                // are disabled for it.
                var dataTable = _presenter.GetExchangeService.GetCountersRegisterExport();

                if (dataTable.Rows.Count <= 0)
                {
                    return "Нет данных для выгрузки";
                }

                #region Формирование реквизитов

                // The name is built from the current_database value of the first row, today's
                // short date with dots removed, and "_000". With a dd.MM.yyyy culture the date
                // becomes ddMMyyyy, and a second export on the same day overwrites the file.
                filePath = _exportDirectory + dataTable.Rows[0][CurrentDatabaseColumnName] + @"_" +
                           DateTime.Now.Date.ToShortDateString().Replace(@".", "") + "_" + FileOrdinalNumber + ".csv";

                #endregion Формирование реквизитов

                using (var sw = new StreamWriter(filePath, false, enc))
                {
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // Every column value is cast to string and joined with ";", one row per
                        // line and with no header.
                        sw.WriteLine(string.Join(";", dr.ItemArray.Cast<string>().ToArray()));
                    }

                    result = "Сформирован файл: " + filePath + "\n\r";
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);

                // The path is only included if it was already built when the failure happened.
                result = "Прерван экспорт данных в файл" + (string.IsNullOrEmpty(filePath) ? string.Empty : ": " + filePath) + ".\n\rОшибка: " + ex.Message + "\n\r";
            }

            return result;
        }

		//Закрыть, скрыть форму(не отсоединяя ее от контейнера)
		private void btHide_Click(object sender, EventArgs e)
		{
			HideView();
		}

        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the Gorod export uses the month and address filters, so they are enabled just
            // for it.
            if (cbGroupType.SelectedItem.ToString() == ExportToGorod)
            {
                dtFilterMonth.Enabled = true;
                addressPanel.Enabled = true;
            }
            else
            {
                dtFilterMonth.Enabled = false;
                addressPanel.Enabled = false;
            }
        }
    }
}
