/*
 * Lets the user pick either one account address or an address group, plus a month, then list,
 * calculate or delete automatic recalculations and view past-years recalculations through the
 * presenter's recalculation service. ValidateSelectFilter must run first because it writes
 * _address and _addressGroup, which every fill, recalculate and delete call then passes to the
 * service. FillAncientYearReportList loads the past-years table into _ancientYears. It feeds the
 * detail list and three report viewers from it, and the export button later reads that same table.
 * UpdateReportViewer reads _requestedReportName, so each call must come right after that field is
 * set.
 */
using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Components;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using System.Data;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Library;
using System.IO;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Microsoft.Reporting.WinForms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationView
{
    [SmartPart]
    public partial class RecalculationView : PrometheusView, IRecalculationView
    {
        #region Constants

        /// <summary>
        /// These titles go to ReportCommonTable as the report heading and form the start of each
        /// viewer's display name. Detail and Group also name the exported Excel files;
        /// AccountAndPeriodGroup is only displayed.
        /// </summary>
        private const string ReportNameDetail = "Перерасчеты прошлых лет, детализация";
        private const string ReportNameAccountAndPeriodGroup = "Реестр перерасчетов прошлых лет населению _________________ филиала в ________ 201_г.";
        private const string ReportNameGroup = "Перерасчеты прошлых лет, сводный";

        #endregion

        #region Fields

        /// <summary>
        /// Перерасчеты прошлых лет
        /// </summary>
        private DataTable _ancientYears = null;

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only through the Presenter setter; OnLoad and every handler dereference it, so
        /// the presenter must be injected before the view loads.
        /// </summary>
        private RecalculationViewPresenter _presenter;

        /// <summary>
        /// Written by ValidateSelectFilter: after a successful validation exactly one of the two is
        /// non-empty (address mode or group mode), and both are handed unchanged to the service
        /// calls.
        /// </summary>
        private string _address = "";
        private string _addressGroup = "";
        /// <summary>
        /// Names both the embedded report resource and its data source for UpdateReportViewer; as a
        /// field rather than a parameter it must be set immediately before each call.
        /// </summary>
        private string _requestedReportName = "";

        /// <summary>
        /// Presenter real.
        /// </summary>
        [CreateNew]
        public RecalculationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its back reference to this view; [CreateNew] has the builder
                // create a fresh presenter and assign it here.
                _presenter.View = this;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public RecalculationView()
        {
            InitializeComponent();            
        }

        #endregion 

        #region Life Time

        /// <summary>
        /// On view load.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before base.OnLoad raises the Load event.
            _presenter.OnViewReady();            
            base.OnLoad(e);

            ViewTitle = lbTitle.Text;            

            Base.ControlDateTimeLimitSet(dtMonth);
            // The default month is the day after the last charge date, e.g. a last charge date of
            // 31 Jan starts the picker at 1 Feb.
            dtMonth.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            // Both casts throw InvalidCastException if the returned service does not implement the
            // target interface.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.WorkItem.Services.Get<IUiDataSourceService>();
            accountPicker1.SetAccountNumberFocus();
            accountPicker1.Enabled = true;

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            // The group panel starts disabled; checking rbAddress raises rbAddress_CheckedChanged,
            // which applies the same enabled states again through SetRadioButtonChanged.
            addressGroupPanel1.Enabled = false;
            rbAddress.Checked = true;
        }
        #endregion

        #region Methods

        #region Recalculation

        /// <summary>
        /// Filling main datagrid
        /// </summary>
        public void FillRecalculationsList()
        {
            // The query and list build run synchronously on the UI thread, so the wait cursor
            // covers the whole load.
            Cursor.Current = Cursors.WaitCursor;

            List<ListViewItem> items = new List<ListViewItem>();
            // Queried anew on each call with the current filter fields and the full picker date.
            // The four date columns are cast to DateTime, so a DBNull in any of them throws
            // InvalidCastException.
            foreach (DataRow row in _presenter.GetRecalculationService.GetRecalculations(_address, _addressGroup, dtMonth.Value).Rows)
            {
                // Array order must match the designer's column order; the "Тариф" column is filled
                // from rate_with_vat, not from a RateQuantity field.
                items.Add(new ListViewItem(new string[] {
                    ((DateTime)row["RegisterDate"]).ToShortDateString(),
                    row["AccountId"].ToString(),
                    row["FullNumber"].ToString(),
                    row["Address"].ToString(),
                    row["AbonentName"].ToString(),
                    row["ServiceName"].ToString(),
                    row["RegisterLevel"].ToString(),
                    ((DateTime)row["GeneralStartDate"]).ToShortDateString(),
                    ((DateTime)row["GeneralEndDate"]).ToShortDateString(),
                    row["Amount"].ToString(),     
                    ((DateTime)row["PeriodStartDate"]).ToShortDateString(),
                    ((DateTime)row["PeriodEndDate"]).ToShortDateString(),
                    row["Square"].ToString(),
                    row["GeneralSquare"].ToString(),
                    row["IsActive"].ToString(),
                    row["PeopleNumber"].ToString(),                    
                    row["rate_with_vat"].ToString(),
                    row["QuotaQuantity"].ToString(),                    
                    row["Volume"].ToString(),
                    row["ManualFactor"].ToString(),
                    row["CntDays"].ToString(),
                    row["ServiceGroupName"].ToString(),
                }));
            }
            
            // All items are built first, then swapped in between BeginUpdate and EndUpdate so the
            // list redraws once; Clear drops the previous result.
            lvRecalculations.BeginUpdate();

            lvRecalculations.SuspendLayout();
            lvRecalculations.Items.Clear();
            lvRecalculations.Items.AddRange(items.ToArray());            
            lvRecalculations.ResumeLayout();

            lvRecalculations.EndUpdate();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Проверяем выбранный адрес в фильтре
        /// <returns>Верно ли?</returns>
        /// </summary>
        private bool ValidateSelectFilter()
        {            
            // Both fields are cleared first, so a failed validation leaves them empty rather than
            // holding the last selection.
            string errorText = string.Empty;
            _address= _addressGroup = "";
            
            // The radio buttons decide which control is read; the other field stays empty.
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _address = accountPicker1.SelectedText;
                    _addressGroup = string.Empty;
                }
                else
                {
                    // The error text is built from the radio button's caption, so the warning
                    // names the filter the user left empty.
                    errorText += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                _address= string.Empty;
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                if (string.IsNullOrEmpty(_addressGroup))
                {
                    errorText += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }                
            }

            // On any error the warning is shown and false is returned, and every caller exits
            // before calling the service.
            if (!string.IsNullOrEmpty(errorText))
            {
                Informant.ShowWarning(errorText, ButtonsSet.Ok);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Проверяем выбранный Месяц в фильтре
        /// <returns>Верно ли?</returns>
        /// </summary>
        private bool ValidateMonthFilterSelect()
        {
            // The limit comes from the heat region of the account picker in address mode and from
            // that of the address group panel in address-group mode.
            DateTime lastChargeMonth = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(rbAddress.Checked ? accountPicker1.CurrentHeatRegion : addressGroupPanel1.CurrentHeatRegion);
            // dtMonth displays only month and year, but Value keeps a day, so the comparison is by
            // full date. It must be strictly later: if lastChargeMonth is 31 Jan 2011, 31 Jan
            // fails and 1 Feb passes.
            if (dtMonth.Value.Date <= lastChargeMonth)
            {
                // In the "MMMM yyyy)" format the ")" is not a format specifier and is copied
                // as-is, closing the parenthesis opened in the text; ToLower then lowercases the
                // month name.
                MessageBoxConstant.ValidationAbort(string.Empty,
                        new List<string> { "\r\nМесяц перерасчетов должен быть больше месяца последнего начисления ("
                            + lastChargeMonth.ToString("MMMM yyyy)").ToLower() });

                // Focus goes back to the month picker so the user can correct it right away.
                dtMonth.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// обновляем информацию о перерасчетах
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh checks only the address filter, not the month, so recalculations of months
            // already charged can still be viewed.
            if (!ValidateSelectFilter())
                return;

            FillRecalculationsList();

            FillAncientYearReportList();
        }

        /// <summary>
        /// рассчитываем перерасчеты за выбранный месяц
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetRecalc_Click(object sender, EventArgs e)
        {
            // The cursor is set before validation, which is why the early-return branch restores
            // it itself.
            Cursor.Current = Cursors.WaitCursor;

            if (!ValidateSelectFilter() || !ValidateMonthFilterSelect()) // если пользователь что-то не сделал из "фильтра перерасчетов", то сообщаем ему об этом и выходим без вычисления месяца для перерасчетов
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            try
            {
                // An empty result means success. Any other text, including null, goes to the else
                // branch, where a null result is replaced by the fallback message.
                string error = _presenter.GetRecalculationService.RecalculateAccounts(_address, _addressGroup, -1, dtMonth.Value);

                if (error == string.Empty)
                {
                    // After a successful run both the main list and the past-years list and
                    // reports are reloaded for the same filter.
                    FillRecalculationsList();
                    FillAncientYearReportList();
                    Informant.ShowApply("Обработка завершена!");
                }
                else
                {
                    Informant.ShowCancel("Формирование перерасчетов прервано", error ?? "Произошла ошибка в функции перерасчетов в базе данных", ButtonsSet.Ok);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the service are shown to the user; execution then falls through
                // to restore the cursor.
                Informant.ShowError(ex);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обновляем информацию о перерасчетах при изменении текущего аккаунта
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void accountPicker1_AddressChanged(object sender, EventArgs e)
        {
            // Selecting an account reloads only the main list; the past-years tab keeps its data
            // until Refresh or Calculate.
            if (!ValidateSelectFilter()) // если пользователь что-то не сделал из "фильтра перерасчетов", то сообщаем ему об этом и выходим без вычисления месяца для перерасчетов
                return;            

            FillRecalculationsList();
        }

        /// <summary>
        /// Копировать список перерасчетов в буфер обмена
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLvCopy_Click(object sender, EventArgs e)
        {
            // Copies the rows of the main list, not of the past-years list.
            Base.CopyListViewToClipboard(lvRecalculations);
        }

        /// <summary>
        /// delete recalc objects from tables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteRecalc_Click(object sender, EventArgs e)
        {
            // Validation runs before the wait cursor is set, so this early return needs no cursor
            // reset.
            if (!ValidateSelectFilter() || !ValidateMonthFilterSelect()) // если пользователь что-то не сделал из "фильтра перерасчетов", то сообщаем ему об этом и выходим без вычисления месяца для перерасчетов
                return;

            Cursor.Current = Cursors.WaitCursor;

            string result = string.Empty;

            // If the user declines, nothing is deleted and only the cursor is restored.
            if (MessageBoxConstant.DeleteConfirm("перерасчеты"))
            {
                try
                {
                    result = _presenter.GetRecalculationService.DeleteTransactionsForRecalculationByAddress(_address, _addressGroup, -1, dtMonth.Value);

                    if (result == string.Empty)
                    {
                        // Only the main list is reloaded after deletion; the past-years list and
                        // reports keep their previous content.
                        FillRecalculationsList(); MessageBoxConstant.DeleteCompleted("перерасчетов");
                    }
                    else
                    {
                        Constants.MessageBoxConstant.DeleteAbort("перерасчетов", result);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are reported through the same abort message as a non-empty
                    // service result.
                    Constants.MessageBoxConstant.DeleteAbort("перерасчетов", ex.Message);
                }
            }

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Ancient year

        /// <summary>
        /// Заполнить список "Перерасчеты прошлых лет"
        /// </summary>
        public void FillAncientYearReportList()
        {
            Cursor.Current = Cursors.WaitCursor;

            List<ListViewItem> items = new List<ListViewItem>();

            // The filter object carries the same address, group and full picker date as the main
            // list query.
            FiltersGroup fGroup = new FiltersGroup();
            fGroup.Address = _address;
            fGroup.AddressGroup = _addressGroup;
            fGroup.Month = dtMonth.Value;

            // The table is kept in a field: the export button iterates it, and each list item's
            // Tag points to one of its rows.
            _ancientYears = _presenter.GetRecalculationService.GetRecalculationAncientYears(fGroup);

            foreach (DataRow row in _ancientYears.Rows)
            {
                ListViewItem item = new ListViewItem(row["address"].ToString());
                item.SubItems.Add(row["account_number"].ToString());
                item.SubItems.Add(row["fio"].ToString());
                item.SubItems.Add(row["month_date"].ToString());
                item.SubItems.Add(row["service_name"].ToString());
                item.SubItems.Add(row["amount"].ToString());
                item.SubItems.Add(row["recalculation_type_name"].ToString());
                item.SubItems.Add(row["change_comment"].ToString());
                item.SubItems.Add(row["document_name"].ToString());

                // Keeping the whole DataRow lets the double-click handler read columns not shown
                // in the list, such as accountid and servicegroupid.
                item.Tag = row;

                items.Add(item);
            }

            // Same one-redraw replace pattern as the main list.
            lvAncientYearDetail.BeginUpdate();

            lvAncientYearDetail.SuspendLayout();
            lvAncientYearDetail.Items.Clear();
            lvAncientYearDetail.Items.AddRange(items.ToArray());
            lvAncientYearDetail.ResumeLayout();

            lvAncientYearDetail.EndUpdate();

            // для отчетов сначала нужно задать используемый отчет
            _requestedReportName = "RegisterRecalculationAncientYear";
            // закидываем результат в MS (на вывод, чтобы выгрузить потом в эксель)
            UpdateReportViewer(_ancientYears, this.reportViewerDetail, ReportNameDetail);
            // Each assignment must come right before its UpdateReportViewer call because that
            // method reads the field for both the resource and the data source name.
            _requestedReportName = "RegisterRecalculationAncientYearAccountAndPeriodGroup";
            // закидываем результат в MS (на вывод, чтобы выгрузить потом в эксель)
            UpdateReportViewer(_ancientYears, this.reportViewerAccountAndPeriodGroup, ReportNameAccountAndPeriodGroup);
            _requestedReportName = "RegisterRecalculationAncientYearGroup";
            // закидываем результат в MS (на вывод, чтобы выгрузить потом в эксель)
            UpdateReportViewer(_ancientYears, this.reportViewerGroup, ReportNameGroup);

            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Обновить вьювер
        /// </summary>
        /// <param name="table">полученная таблица с результатами</param>
        /// <param name="reportViewer">вьювер</param>
        /// <param name="reportSaveAsName">имя отчета</param>
        public void UpdateReportViewer(DataTable table, ReportViewer reportViewer, string reportSaveAsName)
        {
            // Reset drops the previous report definition and data sources, so the Add calls below
            // do not pile up across refreshes.
            reportViewer.Reset();
            // The data source name equals the report name, so the embedded report's dataset must
            // carry that same name.
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Recalculation", _requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, table));
            // A second data source, tCommon, supplies the title row built from reportSaveAsName.
            reportViewer.LocalReport.DataSources.Add(
                new ReportDataSource("tCommon", ReportCommonTable.GetTitle(reportSaveAsName)));
            reportViewer.RefreshReport();

            // The format places "за" and the picker's short date right after the capitalized
            // title, with no separator added by the format itself.
            reportViewer.LocalReport.DisplayName = String.Format("{0}за{1}", 
                                                    UtilityBillingCenter.UppercaseFirstForAll(reportSaveAsName, ' ', true),
                                                    dtMonth.Value.ToShortDateString());
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;
        }

        /// <summary>
        ///Событие Двойное нажатие на строке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvAncientYearDetail_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is opened; with no selection the double-click does
            // nothing.
            if (lvAncientYearDetail.SelectedItems.Count > 0)
            {
                DataRow dr = ((DataRow)(lvAncientYearDetail.SelectedItems[0].Tag));
                AccountFullNumber currentAccount = new AccountFullNumber();
                // Both ids go through ToString and Convert.ToInt64, so an empty or non-numeric
                // value throws FormatException.
                currentAccount.AccountId = Convert.ToInt64(dr["accountid"].ToString());
                currentAccount.ServiceGroupId = Convert.ToInt64(dr["servicegroupid"].ToString());
                currentAccount.FullNumber = dr["account_number"].ToString();
                _presenter.OnAccountEditorOpen(currentAccount);
            }
        }

        /// <summary>
        /// Событие нажатия на кноп сохранения документов - выгрузить пакет документов по перерасчетам прошлых лет
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileExport_Click(object sender, EventArgs e)
        {
            // The folder must already exist; the code never creates it.
            if (String.IsNullOrEmpty(this.tbFolderPath.Text) || !Directory.Exists(this.tbFolderPath.Text))
            {
                Constants.MessageBoxConstant.ExportToFileAbort("Папка для сохранения не указана или не существует");
                return;
            }

            try
            {
                List<long> fileList = new List<long>();
                // Rows whose document_period_id does not parse as a long, such as empty values,
                // are skipped without a message.
                foreach (DataRow row in _ancientYears.Rows)
                {
                    long documentPeriodId;
                    if (long.TryParse(row["document_period_id"].ToString(), out documentPeriodId))
                    {
                        DocumentPeriod doc = new DocumentPeriod(documentPeriodId);
                        doc.FilePath = row["file_path"].ToString();
                        // The exported name is the account number, an underscore and the document
                        // name, e.g. 12345 and Act give 12345_Act.pdf.
                        doc.Name = row["account_number"].ToString() + "_" + row["document_name"].ToString();
                        // The source path is resolved against the document storage folder setting;
                        // an empty result skips the row.
                        string sourcefilename = doc.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);
                        if (!string.IsNullOrEmpty(sourcefilename))
                        {
                            // Several rows can reference one document period; fileList records
                            // copied ids so each file is copied once.
                            if(!fileList.Contains(documentPeriodId))
                            {
                                FileInfo sourcefileinfo = new FileInfo(sourcefilename);
                                fileList.Add(doc.Id);
                                // The target always gets a .pdf extension, whatever the source
                                // file's extension is.
                                string targetfilename = this.tbFolderPath.Text + String.Format("\\{0}.pdf", doc.Name);
                                // FileInfo.CopyTo(string) throws when the target exists, so an
                                // existing file is deleted first.
                                if (File.Exists(targetfilename))
                                {
                                    File.Delete(targetfilename);
                                }
                                sourcefileinfo.CopyTo(targetfilename);
                            }
                        }
                    }
                }
                // экспортируем наборы
                SetFilter(ReportNameDetail, this.tbFolderPath.Text, reportViewerDetail);
                // Only the detail and group viewers are exported, and they must already hold
                // rendered data from FillAncientYearReportList.
                SetFilter(ReportNameGroup, this.tbFolderPath.Text, this.reportViewerGroup);
                
                // по завершении работы сообщаем и открываем папку со всеми файлами
                Constants.MessageBoxConstant.ExportToFileComplete();
                // Starting the folder path opens it in the shell so the user sees the exported
                // files.
                System.Diagnostics.Process.Start(this.tbFolderPath.Text);
            }
            catch (Exception ex)
            {
                // A failure partway stops the export; files copied before it stay in the folder.
                Constants.MessageBoxConstant.ExportToFileAbort("Ошибка при сохранении файлов :" + ex.Message);
            }
        }

        /// <summary>
        /// Сохранить отчет в выбранную папку в формате xls
        /// </summary>
        /// <param name="fileName">Имя конечного файла</param>
        /// <param name="pathForXml">Путь к папке, куда нужно сохранить</param>
        /// <param name="rv">Вьювер с уже загруженным содержимым</param>
        public void SetFilter(String fileName, String pathForXml, ReportViewer rv)
        {
            // Render fills these out parameters, but only the returned bytes are used.
            Microsoft.Reporting.WinForms.Warning[] warns;
            string[] streamIds;
            string mimeType, encoding, extension;

            //  Setup the report viewer object and get the array of bytes
            byte[] bytes = rv.LocalReport.Render("Excel", null, out mimeType, out encoding, out extension, out streamIds, out warns);

            // The name is the folder, the capitalized title, "за" and the picker's short date,
            // with an .xls extension.
            string fname = String.Format("{0}\\{1}за{2}.xls", pathForXml,
                                            UtilityBillingCenter.UppercaseFirstForAll(fileName, ' ', true),
                                            dtMonth.Value.ToShortDateString());
            // FileMode.Create overwrites an existing file of the same name.
            FileStream fs = new FileStream(fname, FileMode.Create);
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();
        }

        /// <summary>
        /// Выбор папки для выгрузки файлов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChooseFolder_Click(object sender, EventArgs e)
        {
            // On Cancel the path text box keeps its previous value.
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                this.tbFolderPath.Text = folderDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Событие нажатия на кнопку "Инструкция"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenUserManualAncientYear_Click(object sender, EventArgs e)
        {
            // Opens the past-years recalculation manual, the same document the button's caption
            // names.
            UserManual.OpenUserManual(UserManual.ManualNameForRecalculationAncientYear);
        }
        #endregion

        #region Common
        /// <summary>
        /// Handles Hide button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btHide_Click(object sender, EventArgs e)
        {
            // Hides the view through the base class rather than disposing it.
            HideView();
        }

        #endregion
        #endregion

        #region Events for customers quick filter

        /// <summary>
        /// Обработчик события выбора радиобаттона(Адрес)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the guard acts only for
            // the newly checked one.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
            }
        }

        /// <summary>
        /// Обработчик события выбора радиобаттона(Группа адресов)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                // Focus moves to the group panel so the user can pick a group directly.
                addressGroupPanel1.Focus();
            }
        }

        /// <summary>
        /// Включение, выключение активности контролов на панели при выборе радиобаттонов
        /// </summary>
        /// <param name="isAddress"></param>
        /// <param name="isAddressGroup"></param>        
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            // Only the control of the active mode is enabled, matching the control
            // ValidateSelectFilter reads.
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        #endregion
    }
}
