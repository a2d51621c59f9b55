/*
 * Imports a social-subsidy DBF file, matches each of its rows to a billing account, lets the user
 * link unmatched rows by hand and writes the enriched table back out as a DBF file. The screen
 * also has a report tab, a tab that maps the file's service names to system services, and a list
 * of earlier imports that can be deleted or checked. The loaded file lives in _dt with four extra
 * columns added after the file's own. The two row lists reach _dt by position, so a list index and
 * a table row index must stay aligned. The expected order is Load (checks services and fills the
 * mapping), Process (asks the presenter about each row and fills the error list), optional hand
 * linking, then Export.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView
{
    [SmartPart]
    public partial class ObtainSubsidyView : PrometheusView, IObtainSubsidyView
    {
        // имя события в логе
        private const string OsznObtainSubsidyImportEventName = "Импорт данных из ОСЗН. Социальные субсидии";
        /// <summary>
        /// Logged after a file is written out, just as the import event name is logged after a file
        /// is loaded.
        /// </summary>
        private const string OsznObtainSubsidyExportEventName = "Экспорт данных в ОСЗН. Социальные субсидии";
        // зарезервированные имена колонок
        private const string ColumnNameColor = "Color";
        /// <summary>
        /// This and the names around it are added to every loaded table after the file's own
        /// columns. Loops over the file's columns stop _spareColumnCount short of the end, and
        /// export is given that count when it builds the output. Adding another reserved column
        /// means raising that count as well.
        /// </summary>
        private const string ColumnNameAccountId = "AccountId";
        /// <summary>
        /// Holds the account number settled on during processing. A file value of five to eleven
        /// characters arrives here already left-padded with zeros to twelve.
        /// </summary>
        private const string ColumnNameLchet = "Lchet";
        /// <summary>
        /// Holds the id the bank service returned for the row's last imported service, or "0" when
        /// no result row came back. Hand linking on the export tab uses it to find the error-list
        /// item that carries the same id in column 0.
        /// </summary>
        private const string ColumnNameObtainsubsidyId = "ObtainsubsidyId";
        /// <summary>
        /// таблица загружаемых данных
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// Список индексов в Error_rows
        /// </summary>
        private List<string> ErrorRowIndex = new List<string>();
        /// <summary>
        /// УК выбранная пользователем
        /// </summary>
        private HeatRegion _currentSettingHeatRegion;
        /// <summary>
        /// Запрошенный отчет
        /// </summary>
        private string _requestedReportName = string.Empty;
        /// <summary>
        /// Имя с которым будет сохранен отчет
        /// </summary>
        private string _reportSaveAsName = string.Empty;
        /// <summary>
        /// Полное имя выгружаемого файла
        /// </summary>
        private string _exportFileNameFull = string.Empty;
        /// <summary>
        /// Краткое имя выгружаемого файла
        /// </summary>
        private string _exportFileName = string.Empty;
        /// <summary>
        /// Количество связанных лицевых
        /// </summary>
        private int _relationCount;
        /// <summary>
        /// Количество связанных лицевых2
        /// </summary>
        private int _relationCount2;
        /// <summary>
        /// Количество зарезервированных колонок
        /// </summary>
        private int _spareColumnCount;
        /// <summary>
        /// Добавляем ли мы новую сущность или редактируем существующую на вкладке "настройки"
        /// </summary>
        private bool _isNewService;
        /// <summary>
        /// Все ли есть в файле услуги привязаными к сущностям Прометея
        /// </summary>
        private bool _isAllServiceValid;
        /// <summary>
        /// Глобальный презентер
        /// </summary>
        private ObtainSubsidyViewPresenter _presenter;

        /// <summary>
        /// ObjectBuilder creates a new presenter for the view. The setter hands the view back to
        /// it, so _presenter must be set before OnLoad runs. The designer's Dispose disposes the
        /// presenter along with the view.
        /// </summary>
        [CreateNew]
        public ObtainSubsidyViewPresenter Presenter
        {
            set { _presenter = value; _presenter.View = this; }
        }

        public ObtainSubsidyView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Загрузка формы
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before any of its services are used below to
            // fill the combos and the pickers.
            _presenter.OnViewReady();
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;
            Base.ControlDateTimeLimitSet(dtReportMonth);
            Base.ControlDateTimeLimitSet(dtpFinedDate);
            // Sets the first day of the previous month. Year and Month both come from
            // AddMonths(-1), so in January the year rolls back as well and the picker shows
            // December of the prior year.
            dtReportMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            // DatePeriodMin means "no date found yet". ObtainServiceLinkLoad overwrites it with
            // the date read from the loaded file.
            dtpFinedDate.Value = Base.DatePeriodMin;
            // The report tab offers every heat region and preselects the one from the current
            // settings.
            cbManageCompany.Items.AddRange(_presenter.GetSettingService.GetHeatRegionList().ToArray());
            cbManageCompany.SelectedItem = _presenter.GetSettingService.GetHeatRegion();
            cbService.Items.AddRange(_presenter.GetServiceService.GetServiceses().ToArray());
            // Guards against an empty service list, because setting SelectedIndex to 0 on an empty
            // ComboBox throws.
            if (cbService.Items.Count > 0) cbService.SelectedIndex = 0;
            // Both pickers share one account-picker service. Each picker gets its own handlers,
            // which move focus within its own list's tab.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AddressChangedHandler;
            accountPicker2.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker2.AccountFullNumberSelected += AccountIdSelectedHandler2;
            accountPicker2.AddressChanged += AddressChangedHandler2;
            rbReportMonth.Checked = true;
            // Tabs are indexed in the order they are added to tcSubsidyResults: 0 error rows, 1
            // exported rows, 2 report, 3 settings, 4 imported files.
            tcSubsidyResults.SelectTab(1);
            // Hides the id columns of the error list before any rows exist. The handlers still
            // read those columns.
            ErrorRowsItemColumnWidthSet();
            // By default the imported-files list shows only periods from the current year.
            rbCurrentYear.Checked = true;
            _currentSettingHeatRegion = _presenter.GetSettingService.GetHeatRegion();
            cbHeatRegion.Items.AddRange(_presenter.GetSettingService.GetHeatRegionList().ToArray());
            // If the region is in the list, assigning SelectedItem raises SelectedIndexChanged,
            // which sets the current region again and fills the imported-files list.
            cbHeatRegion.SelectedItem = _currentSettingHeatRegion;
            // Runs last, so every action except loading and reporting stays disabled until a file
            // is loaded, whatever the events above enabled.
            StateFormLoad();
        }
        /// <summary>
        /// Обработчик выбора лицевого счета
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // After the picker resolves an account, moves focus to the next useful button. That is
            // the cancel-link button when the one selected error row is already linked (any colour
            // but Invalid), and the link button otherwise. With no selection, or more than one,
            // nothing happens.
            try
            {
                if (lvErrorRows.SelectedItems != null && lvErrorRows.SelectedItems.Count == 1)
                {
                    if (lvErrorRows.SelectedItems[0].BackColor != ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                    {
                        btnBondLchetWithAccountDelete.Focus();
                    }
                    else
                    {
                        btnBondLchetWithAccount.Focus();
                    }
                }
            }
            catch
            {
                // Any exception while reading the selection is reported as an account that could
                // not be found.
                Informant.ShowCancel("Лицевой счет не найден.");
            }
        }
        /// <summary>
        /// Обработчик выбора лицевого счета
        /// </summary>
        public void AccountIdSelectedHandler2(object sender, EventArgs e)
        {
            // Same focus rule as the handler above, but for the exported-rows list and its own
            // link and cancel buttons.
            try
            {
                if (lvSubsidyExport.SelectedItems != null && lvSubsidyExport.SelectedItems.Count == 1)
                {
                    if (lvSubsidyExport.SelectedItems[0].BackColor != ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                    {
                        btnBondLchetWithAccountDelete2.Focus();
                    }
                    else
                    {
                        btnBondLchetWithAccount2.Focus();
                    }
                }
            }
            catch
            {
                Informant.ShowCancel("Лицевой счет не найден.");
            }
        }

        /// <summary>
        /// Обработчик смены адреса
        /// </summary>
        public void AddressChangedHandler(object sender, EventArgs e)
        {
            // Same focus rule as the account-selected handler, run when the picker's address
            // changes instead of its account.
            if (lvErrorRows.SelectedItems != null && lvErrorRows.SelectedItems.Count == 1)
            {
                if (lvErrorRows.SelectedItems[0].BackColor != ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                {
                    btnBondLchetWithAccountDelete.Focus();
                }
                else
                {
                    btnBondLchetWithAccount.Focus();
                }
            }
        }
        /// <summary>
        /// Обработчик смены адреса
        /// </summary>
        public void AddressChangedHandler2(object sender, EventArgs e)
        {
            // Address-change counterpart for the exported-rows list and its buttons.
            if (lvSubsidyExport.SelectedItems != null && lvSubsidyExport.SelectedItems.Count == 1)
            {
                if (lvSubsidyExport.SelectedItems[0].BackColor != ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                {
                    btnBondLchetWithAccountDelete2.Focus();
                }
                else
                {
                    btnBondLchetWithAccount2.Focus();
                }
            }
        }

        #region Хендлеры событий

        #region TabPageDelete

        /// <summary>
        /// Кнопка обновить
        /// </summary>
        private void btnOverloadByFileName_Click(object sender, EventArgs e)
        {
            // Re-reads the list of imported files from the bank service, applying the current
            // region and period filters.
            FillObtatinSubsideFiles();
        }

        #endregion

        #region tabPageErrorRows

        /// <summary>
        /// Загрузка строк ошибок
        /// </summary>
        private void lvErrorRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items in lvErrorRows come from ErrorRowsItemAdd with these columns: 0 obtain-subsidy
            // id, 1 row index in _dt, 2 account from the file, 3 full name from the file, 4
            // address from the file. Columns 5 to 8 hold the linked account id, number, name and
            // address, and stay empty until the row is linked.
            if (lvErrorRows.SelectedItems.Count > 0)
            {
                try
                {
                    tbSubsidyLchet.Text = lvErrorRows.SelectedItems[0].SubItems[2].Text;
                    tbSubsidyFio.Text = lvErrorRows.SelectedItems[0].SubItems[3].Text;
                    tbSubsidyAddress.Text = lvErrorRows.SelectedItems[0].SubItems[4].Text;
                    long accountId;
                    // TryParse leaves 0 when column 5 is empty, so an unlinked row takes the else
                    // branch.
                    long.TryParse(lvErrorRows.SelectedItems[0].SubItems[5].Text, out accountId);
                    // Auto-show is turned off while the picker is filled from code, so it doesn't
                    // pop up its account list, and is turned back on once filling ends.
                    accountPicker1.IsAccountListAutoShow = false;
                    if (accountId > 0)
                    //Если линкованый то сразу вставляем его зачем осталное
                    {
                        accountPicker1.SetByAccountId = Convert.ToInt64(lvErrorRows.SelectedItems[0].SubItems[5].Text);
                    }
                    else
                    {
                        // For an unlinked row, first tries the file's account as a full billing
                        // number. If that resolves no account (id below 1), it retries the value
                        // as an imported number, then focuses the id box for manual entry.
                        accountPicker1.SetByFullNumberId = tbSubsidyLchet.Text;
                        if (accountPicker1.AccountFullNumber.AccountId < 1)
                            accountPicker1.SetByImportedNumber = tbSubsidyLchet.Text;
                        accountPicker1.SetAccountIdFocus();
                    }
                    accountPicker1.IsAccountListAutoShow = true;
                }
                catch
                { }
                finally
                {
                    // Runs even when filling the picker throws, so the link and cancel buttons and
                    // the picker are enabled for any selected row.
                    StateErrorRowSelected();
                }
            }
            else
            {
                // With nothing selected, clears the file data boxes, resets the picker and
                // disables the row actions.
                tbSubsidyLchet.Text = string.Empty;
                tbSubsidyFio.Text = string.Empty;
                tbSubsidyAddress.Text = string.Empty;
                accountPicker1.SelectDefaultAddress();
                StateErrorRowLoad();
            }
        }
        /// <summary>
        /// Загрузка строк ошибок2
        /// </summary>
        private void lvSubsidyExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSubsidyExport.SelectedItems.Count > 0)
            {
                try
                {
                    // Uses the list item's index directly as the _dt row index. This holds because
                    // items are added one per table row, in table order, and the list is never
                    // sorted.
                    int rowIndexInTable = Convert.ToInt32(lvSubsidyExport.SelectedItems[0].Index);
                    tbSubsidyFio2.Text = ImportBaseFieldFio(_dt.Rows[rowIndexInTable]);
                    tbSubsidyAddress2.Text = ImportBaseFieldAddress(_dt.Rows[rowIndexInTable]);
                    tbSubsidyLchet2.Text = _dt.Rows[rowIndexInTable][ColumnNameLchet].ToString();
                    accountPicker2.IsAccountListAutoShow = false;
                    // Reads the hidden AccountId column that processing or hand linking filled for
                    // this row.
                    long accountId = Convert.ToInt64(_dt.Rows[rowIndexInTable][ColumnNameAccountId].ToString());
                    if (accountId > 0)
                    //Если линкованый то сразу вставляем его зачем осталное
                    {
                        accountPicker2.SetByAccountId = accountId;
                    }
                    else
                    {
                        // Uses the same full-number-then-imported-number fallback as the error
                        // tab, but leaves focus where it is.
                        accountPicker2.SetByFullNumberId = tbSubsidyLchet2.Text;
                        if (accountPicker2.AccountFullNumber.AccountId < 1)
                            accountPicker2.SetByImportedNumber = tbSubsidyLchet2.Text;
                    }
                    accountPicker2.IsAccountListAutoShow = true;
                }
                catch
                { }
                finally
                {
                    // Enables this tab's link and cancel buttons and the picker, whether or not
                    // the picker could be filled.
                    StateErrorRowSelected2();
                }
            }
            else
            {
                tbSubsidyLchet2.Text = string.Empty;
                tbSubsidyFio2.Text = string.Empty;
                tbSubsidyAddress2.Text = string.Empty;
                accountPicker2.SelectDefaultAddress();
                StateErrorRowLoad2();
            }
        }
        /// <summary>
        /// Связать выделенные строки (лицевой, сервис из импорта с любыми выбранными лицевым и сервисом Прометея)
        /// </summary>
        private void btnBondLchetWithAccount_Click(object sender, System.EventArgs e)
        {
            // Does nothing unless an error row is selected and the picker resolved a positive
            // account id. It writes the account, number, name and address into columns 5 to 8 and
            // marks the row as linked by hand. It then re-imports the matching file row with the
            // chosen account and gives the exported-rows item the same colour.
            try
            {
                if (lvErrorRows.SelectedItems.Count > 0 && accountPicker1.AccountFullNumber.AccountId > 0)
                {
                    lvErrorRows.SelectedItems[0].SubItems[5].Text = accountPicker1.AccountFullNumber.AccountId.ToString();
                    lvErrorRows.SelectedItems[0].SubItems[6].Text = accountPicker1.AccountFullNumber.FullNumber;
                    lvErrorRows.SelectedItems[0].SubItems[7].Text = accountPicker1.GetCurrentFlatLodger.Fio;
                    //Удаление даты в конце ФИО.
                    if (Regex.IsMatch(lvErrorRows.SelectedItems[0].SubItems[7].Text, @"\d\d\.\d\d\.\d\d\d\d"))
                    {
                        // Drops the last ten characters, the length of a dd.mm.yyyy date. For
                        // example "Surname N P 01.02.1950" becomes "Surname N P" once trimmed.
                        string fio = lvErrorRows.SelectedItems[0].SubItems[7].Text.Trim();
                        fio = fio.Substring(0, fio.Length - 10);
                        lvErrorRows.SelectedItems[0].SubItems[7].Text = fio.Trim();
                    }
                    // The linked address is cut from the picker's displayed text by
                    // Base.GetSubAddress, with 3 passed as shown.
                    lvErrorRows.SelectedItems[0].SubItems[8].Text = Base.GetSubAddress(accountPicker1.SelectedText, 3);
                    lvErrorRows.SelectedItems[0].BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.HandLink);

                    // Column 1 holds the row's index in _dt, which is also its index in
                    // lvSubsidyExport.
                    int rowIndexInTable = Convert.ToInt32(lvErrorRows.SelectedItems[0].SubItems[1].Text);
                    ImportServiceHand(_dt.Rows[rowIndexInTable], rowIndexInTable, accountPicker1.AccountFullNumber.AccountId);
                    lvSubsidyExport.Items[rowIndexInTable].BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.HandLink);
                    // Both setters add rather than assign, so each one raises its linked count by
                    // one. Each then refreshes its label and enables export once no
                    // Invalid-coloured item is left in its list.
                    RelationErrorRowsCount = 1;
                    RelationErrorRowsCount2 = 1;
                    lvErrorRows.Focus();
                    StateErrorRowBonded();
                }
            }
            catch (Exception exp)
            {
                Informant.ShowError(exp);
            }
        }
        /// <summary>
        /// Связать выделенные строки (лицевой, сервис из импорта с любыми выбранными лицевым и сервисом Прометея) 2
        /// </summary>
        private void btnBondLchetWithAccount2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requires a selected exported row and a picker resolved to a positive account id.
                // Otherwise nothing changes.
                if (lvSubsidyExport.SelectedItems.Count > 0 && accountPicker2.AccountFullNumber.AccountId > 0)
                {
                    lvSubsidyExport.SelectedItems[0].BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.HandLink);


                    // The selected item's index is the _dt row index, as in the selection handler.
                    int rowIndexInTable = Convert.ToInt32(lvSubsidyExport.SelectedItems[0].Index);
                    tbSubsidyFio2.Text = ImportBaseFieldFio(_dt.Rows[rowIndexInTable]);
                    tbSubsidyAddress2.Text = ImportBaseFieldAddress(_dt.Rows[rowIndexInTable]);
                    tbSubsidyLchet2.Text = _dt.Rows[rowIndexInTable][ColumnNameLchet].ToString();
                    // Re-imports the row with the chosen account. This rewrites the row's service
                    // values and hidden columns and copies them back into the list cells.
                    ImportServiceHand(_dt.Rows[rowIndexInTable], rowIndexInTable, accountPicker2.AccountFullNumber.AccountId);
                    RelationErrorRowsCount2 = 1;
                    lvSubsidyExport.Focus();
                    StateErrorRowBonded2();

                    // "0" means processing got no id for this row, so no error-list item can match
                    // it. Otherwise the error item whose column 0 equals the id gets the same
                    // account, name, address and colour.
                    if (_dt.Rows[rowIndexInTable][ColumnNameObtainsubsidyId].ToString() != "0")
                    {
                        foreach (ListViewItem item in lvErrorRows.Items)
                        {
                            if (item.SubItems[0].Text == _dt.Rows[rowIndexInTable][ColumnNameObtainsubsidyId].ToString())
                            {
                                
                                item.SubItems[5].Text = accountPicker2.AccountFullNumber.AccountId.ToString();
                                
                                item.SubItems[6].Text = accountPicker2.AccountFullNumber.FullNumber;
                                
                                item.SubItems[7].Text = accountPicker2.GetCurrentFlatLodger.Fio;

                                //Удаление даты в конце ФИО.
                                if (Regex.IsMatch(item.SubItems[7].Text, @"\d\d\.\d\d\.\d\d\d\d"))
                                {
                                    string fio = item.SubItems[7].Text.Trim();
                                    fio = fio.Substring(0, fio.Length - 10);
                                    item.SubItems[7].Text = fio.Trim();
                                }

                                
                                item.SubItems[8].Text = Base.GetSubAddress(accountPicker2.SelectedText, 3);
                                
                                item.BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.HandLink);
                                RelationErrorRowsCount = 1;
                                // Stops at the first matching error item, so at most one item is
                                // updated and the error counter rises by one at most.
                                break;
                            }
                        }
                    }


                }
            }
            catch (Exception exp)
            {
                Informant.ShowError(exp);
            }
        }
        /// <summary>
        /// Отменить связку выделенной строки и лицевого
        /// </summary>
        private void btnBondLchetWithAccountDelete_Click(object sender, EventArgs e)
        {
            // Column 1 turns the selected error item into the _dt row index. The link is deleted
            // and the row's values are cleared, then columns 5 onward of the item are blanked.
            int rowTableIndex = Convert.ToInt32(lvErrorRows.SelectedItems[0].SubItems[1].Text);
            BondLchetWithAccountDelete(rowTableIndex);

            for (int i = 5; i < lvErrorRows.SelectedItems[0].SubItems.Count; ++i)
            {
                lvErrorRows.SelectedItems[0].SubItems[i].Text = string.Empty;
            }
            // Re-enables linking and disables export through StateSaveValid(false). Because the
            // row turns Invalid again below, the counters' scans won't re-enable export until it
            // is linked again.
            StateErrorRowBondeDeleted();
            // Adding -1 lowers each linked count by one and refreshes both labels.
            RelationErrorRowsCount = -1;
            RelationErrorRowsCount2 = -1;
            lvErrorRows.SelectedItems[0].BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid);
        }
        /// <summary>
        /// Отменить связку выделенной строки и лицевого 2
        /// </summary>
        private void btnBondLchetWithAccountDelete2_Click(object sender, EventArgs e)
        {
            // Undoes the link for the selected exported row, whose list index is its _dt row
            // index. It then clears every error-list item that carries the row's obtain-subsidy
            // id.
            int rowTableIndex = Convert.ToInt32(lvSubsidyExport.SelectedItems[0].Index);
            BondLchetWithAccountDelete(rowTableIndex);
            StateErrorRowBondeDeleted2();
            RelationErrorRowsCount2 = -1;
            lvSubsidyExport.SelectedItems[0].BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid);
            if (_dt.Rows[rowTableIndex][ColumnNameObtainsubsidyId].ToString() != "0")
            {
                foreach (ListViewItem item in lvErrorRows.Items)
                {
                    // The "0" check is repeated for each item. There is no break, so every error
                    // item with that id is blanked, turned Invalid and lowers the error counter.
                    if (_dt.Rows[rowTableIndex][ColumnNameObtainsubsidyId].ToString() != "0" && item.SubItems[0].Text == _dt.Rows[rowTableIndex][ColumnNameObtainsubsidyId].ToString())
                    {
                        for (int i = 5; i < item.SubItems.Count; ++i)
                        {
                            item.SubItems[i].Text = string.Empty;
                        }
                        RelationErrorRowsCount = -1;
                        item.BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid);
                    }
                }
            }
        }
        /// <summary>
        /// Сохранить таблицу lv_ErrorRows в буфер обмена
        /// </summary>
        private void btnErrorRowsSaveToBuffer_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            try
            {
                // Copies the error rows to the clipboard as tab-separated text: a header row, then
                // one line per list item. Each line has the file fields read from _dt through the
                // row index in column 1, the file account from column 2, then the linked number,
                // name and address. Items still coloured Invalid get empty cells instead of linked
                // data.
                if (lvErrorRows.Items != null && lvErrorRows.Items.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("ID\t");
                    sb.Append("PKU\t");
                    sb.Append("FAMIL\t");
                    sb.Append("IMJA\t");
                    sb.Append("OTCH\t");
                    sb.Append("NASP\t");
                    sb.Append("KYLIC\t");
                    sb.Append("YLIC\t");
                    sb.Append("NDOM\t");
                    sb.Append("NKORP\t");
                    sb.Append("NKW\t");
                    sb.Append("NKOMN\t");
                    sb.Append("LCHET\t\t");
                    sb.Append("SVYAZ_LCHET\t");
                    sb.Append("SVYAZ_FIO\t");
                    sb.Append("SVYAZ_ADDRESS\t");
                    sb.Append("\n");
                    foreach (ListViewItem LI in lvErrorRows.Items)
                    {
                        // Column 1 is the row's index in _dt, where the original file fields are
                        // kept.
                        int i = Convert.ToInt32(LI.SubItems[1].Text);
                        sb.Append(_dt.Rows[i]["ID"] + "\t");
                        sb.Append(_dt.Rows[i]["PKU"] + "\t");
                        sb.Append(_dt.Rows[i]["FAMIL"] + "\t");
                        sb.Append(_dt.Rows[i]["IMJA"] + "\t");
                        sb.Append(_dt.Rows[i]["OTCH"] + "\t");
                        sb.Append(_dt.Rows[i]["NASP"] + "\t");
                        sb.Append(_dt.Rows[i]["KYLIC"] + "\t");
                        sb.Append(_dt.Rows[i]["YLIC"] + "\t");
                        sb.Append(_dt.Rows[i]["NDOM"] + "\t");
                        sb.Append(_dt.Rows[i]["NKORP"] + "\t");
                        sb.Append(_dt.Rows[i]["NKW"] + "\t");
                        sb.Append(_dt.Rows[i]["NKOMN"] + "\t");
                        sb.Append(LI.SubItems[2].Text + "\t");
                        if (LI.BackColor != ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                        {
                            sb.Append(LI.SubItems[6].Text + "\t");
                            sb.Append(LI.SubItems[7].Text + "\t");
                            sb.Append(LI.SubItems[8].Text + "\t");
                        }
                        else
                        {
                            sb.Append("\t");
                            sb.Append("\t");
                            sb.Append("\t");
                        }
                        sb.Append("\n");
                    }
                    // Runs only when the list has items, so the text always holds at least the
                    // header and a data line.
                    Clipboard.SetText(sb.ToString());
                }
            }
            catch (Exception exp)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(exp);
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region RichtextboxLog

        /// <summary>
        /// Перейти к обработке строк
        /// </summary>
        private void btnSubsidyLoad_Click(object sender, EventArgs e)
        {
            // {1} is the name of the heat region from the current settings and {0} is a line
            // break. The user confirms the region before any file is read, since processing passes
            // the same GetHeatRegion() result to the bank service for every service it imports.
            string choiceQuestion = string.Format("Для файла будет выбрана '{1}'. {0} Продолжить?", "\r\n", _presenter.GetSettingService.GetHeatRegion().Name);
            if (Informant.ShowQuestion(choiceQuestion) == DialogResult.Yes)
            {
                try
                {
                    //Сброс указателей отношений
                    RelationErrorRowsCount = -_relationCount;
                    // The setters add, so adding the negative of each current count brings both
                    // back to zero. For example, _relationCount 5 plus -5 gives 0.
                    RelationErrorRowsCount2 = -_relationCount2;

                    accountPicker1.SelectDefaultAddress();
                    accountPicker2.SelectDefaultAddress();
                    // A new list lets ErrorRowsItemAdd start its duplicate check from empty for
                    // the new file.
                    ErrorRowIndex = new List<string>();
                    //Действия для колонок в 1-м (right) списке:  1.Берем лицевой; 2.Связываем полученные данный для заполнения текщей строки в файле.
                    //Действия для колонок в 2-м (left) списке: 1.Берем лицевой; 2.Ищем этот лицевой в 1м списке  - если находим записываем.
                    var ofd = new OpenFileDialog { Filter = @"dBASE Files (*.dbf)|*.dbf" };
                    // Cancelling the dialog leaves the previous file, lists and counters as they
                    // were.
                    if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName.Length > 0)
                    {
                        // The full path names the export file and appears in the log. The short
                        // name is sent to the bank service with every imported service.
                        _exportFileNameFull = ofd.FileName;
                        _exportFileName = new FileInfo(ofd.FileName).Name;
                        Cursor.Current = Cursors.WaitCursor;
                        richTextBoxLog.Clear();
                        // ListView.Clear removes the columns as well as the items, so the columns
                        // are rebuilt below from the new file's fields.
                        lvSubsidyExport.Clear();
                        lvErrorRows.Items.Clear();
                        dtpFinedDate.Value = Base.DatePeriodMin;
                        //Читаем выбранный файл
                        richTextBoxLog.AppendText(string.Format("Попытка открыть файл '{0}'\r\n", ofd.FileName));
                        // Replaces the whole table with the file's contents, read with code page
                        // 866.
                        _dt = ParseDBF.ReadDBF(ofd.FileName, System.Text.Encoding.GetEncoding(866));
                        // The four reserved columns go after the file's own columns. Code finds
                        // them by counting back from the end, so they must stay last.
                        _dt.Columns.Add(ColumnNameAccountId, Type.GetType("System.String"));
                        _dt.Columns.Add(ColumnNameColor, Type.GetType("System.Object"));//тип записи
                        _dt.Columns.Add(ColumnNameLchet, Type.GetType("System.String"));
                        _dt.Columns.Add(ColumnNameObtainsubsidyId, Type.GetType("System.String"));
                        // Must equal the number of columns added just above. Column loops and the
                        // DBF export subtract it to reach the file's own fields.
                        _spareColumnCount = 4;


                        //Заполняем таблицу
                        //добавляем колонки
                        foreach (DataColumn dc in _dt.Columns)
                        {
                            // Adds a header for every column, the reserved ones included, so the
                            // list's column count matches _dt.
                            lvSubsidyExport.Columns.Add(dc.ColumnName);
                        }
                        //скрвание колонок таких как color, AccountId, Lchet, ObtainsubsidyId
                        for (int i = lvSubsidyExport.Columns.Count - _spareColumnCount + 1; i < lvSubsidyExport.Columns.Count; i++)
                        {
                            // Zero width hides these trailing reserved columns from view while
                            // keeping their cells in place.
                            lvSubsidyExport.Columns[i].Width = 0;
                        }
                        //добавляем строки
                        foreach (DataRow contact in _dt.Rows)
                        {
                            ListViewItem item = new ListViewItem(contact[0].ToString());
                            // Only the file's own fields get cells here. The reserved cells appear
                            // once processing rebuilds the list from the whole table.
                            for (int i = 1; i < _dt.Columns.Count - _spareColumnCount; i++)
                            {
                                item.SubItems.Add(contact[i].ToString());
                            }

                            lvSubsidyExport.Items.Add(item);
                        }
                        Cursor.Current = Cursors.Default;
                        richTextBoxLog.AppendText(string.Format("Файл '{0}' открыт. Загружено {1} строк.\r\n", Path.GetFileName(ofd.FileName), lvSubsidyExport.Items.Count));
                        //Связать услуги(приходит от ОСЗН) с нашими услугами. Привязать на конкретный месяц
                        ObtainServiceLinkLoad();
                        _presenter.GetSettingService.LogEvents(OsznObtainSubsidyImportEventName, new AccountFullNumber());
                        //Если есть не привязанные услуги к нашей системе то сразу перекидываем на вкладу 'Настройки'
                        if (_isAllServiceValid)
                        {
                            // With every service mapped, the user can go straight to processing on
                            // the exported-rows tab. Otherwise the settings tab opens so the
                            // missing mappings can be added first.
                            StateSubsidyFileLoad();
                            tcSubsidyResults.SelectTab(1);
                        }
                        else
                        {
                            StateObtainServiceLoad();
                            tcSubsidyResults.SelectTab(3);
                        }
                    }
                }
                catch (Exception exp)
                {
                    Informant.ShowError(exp);
                    // Also writes the exception message and stack trace to the on-screen log.
                    richTextBoxLog.AppendText(string.Format("Ошибка при открытии файла: '{0}'.", exp.Message + "\r\r" + exp.StackTrace));
                }
            }
        }
        /// <summary>
        /// Обработать загруженный файл
        /// </summary>
        private void btnSubsidyCalculate_Click(object sender, EventArgs e)
        {
            // Processes the rows in table order. For each it builds the name and address, picks
            // the file account, asks the presenter for the matching account and link kind, and has
            // ImportService write the results into the row. beginValue is the row's index in _dt,
            // passed along so error items and later hand links can point back to it.
            Cursor.Current = Cursors.WaitCursor;
            richTextBoxLog.AppendText(string.Format("Начало обработки файла '{0}'\r\n", Path.GetFileName(_exportFileNameFull)));
            int beginValue = 0;

            string rowFio, rowAddress, rowLchet;
            foreach (DataRow row in _dt.Rows)
            {
                rowFio = ImportBaseFieldFio(row);
                rowAddress = ImportBaseFieldAddress(row);
                rowLchet = "";
                // Tries each service's LCHET_i until a value reaches twelve characters or the
                // file's service blocks run out. A block i exists while the file's own columns
                // number at least BaseFieldCount plus i times ServiceFieldCount.
                for (int i = 1; _dt.Columns.Count - _spareColumnCount >= SubsidyUtility.BaseFieldCount + SubsidyUtility.ServiceFieldCount * i && rowLchet.Length < 12; i++)
                {
                    rowLchet = SubsidyUtility.GetStringValue(row, string.Format("LCHET_{0}", i));
                    if (rowLchet.Length < 12 && rowLchet.Length > 4)
                    {
                        // Pads values of five to eleven characters, which also ends the loop. For
                        // example "1234567" becomes "000001234567". Values of four characters or
                        // fewer stay as they are, and the next block is tried.
                        rowLchet = rowLchet.PadLeft(12, '0');
                    }
                }
                ObtainSubsidyLink rowLink;
                // The presenter looks the account up by account number, full name and address. It
                // returns the account id and, through the out parameter, how the match was made.
                long accountIdFined = _presenter.GetAccountIdForObtainSubsidy(rowLchet, rowFio, rowAddress, out rowLink);
                ImportService(row, beginValue, rowLchet, rowFio, rowAddress, accountIdFined, rowLink);
                beginValue++;
            }
            richTextBoxLog.AppendText(string.Format("Файл '{0}' обработан.\r\n", Path.GetFileName(_exportFileNameFull)));



            //Перезалив данных на экран так как мы изменяем значения в dataTable а не в lv
            lvSubsidyExport.Items.Clear();
            // The list is rebuilt from the table because processing changed _dt, not the list.
            // This time every column is copied, reserved ones included.
            foreach (DataRow contact in _dt.Rows)
            {
                ListViewItem item = new ListViewItem(contact[0].ToString());
                for (int i = 1; i < _dt.Columns.Count; i++)
                {
                    item.SubItems.Add(contact[i].ToString());
                }
                // The Color column holds the ObtainSubsidyLink that ImportService stored, and that
                // link supplies the item's background.
                ObtainSubsidyLink link = (ObtainSubsidyLink)contact[ColumnNameColor];
                item.BackColor = link.GetObtainSubsidyLink();
                lvSubsidyExport.Items.Add(item);
            }
            //Отношение строк с ошибками и строк выходного файла
            RelationErrorRowsCount2 = _dt.Rows.Count - lvErrorRows.Items.Count;
            // Error rows mean processing could not match some accounts. The error tab is shown and
            // export is disabled, overriding anything the counter setter just enabled.
            if (lvErrorRows.Items.Count > 0)
            {
                tcSubsidyResults.SelectTab(0);
                StateSaveValid(false);
            }
            StateSubsidyCalculated();
            // Adding 0 just refreshes the error label. New error items start Invalid, so export
            // stays disabled until every one of them is linked.
            RelationErrorRowsCount = 0;

            // Refreshes the imported-files tab so the newly processed file shows up there.
            FillObtatinSubsideFiles();
            Cursor.Current = Cursors.Default;
            Informant.ShowInformation("Обработка завершена.\r\nЕсли в файле есть услуги у которых не указан лицевой (поле lchet_XX) и дата (поле DATP1_XX), то такие строки не обрабатываются.\r\n");
        }
        #endregion

        #region TabPageResult

        /// <summary>
        /// Сформировать файл
        /// </summary>
        private void btnGenerateFile_Click(object sender, EventArgs e)
        {
            // Scans the exported rows once. At the first Invalid row the user is asked: Yes goes
            // on to export, any other answer cancels. There is never more than one prompt.
            foreach (ListViewItem item in lvSubsidyExport.Items)
            {
                if (item.BackColor == ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                {
                    if (Informant.ShowQuestion("Продолжить выгрузку?", "Есть строка с некорректными данными. Возможно не указана дата в файле. Продолжить выгрузку?", DialogType.YesNoCancel) == DialogResult.Yes)
                    {
                        break;
                    }
                    return;
                }
            }

            // The folder dialog opens at the last export folder, and cancelling it cancels the
            // export.
            folderBrowserDialog.SelectedPath = tbDirectoryForExport.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbDirectoryForExport.Text = folderBrowserDialog.SelectedPath;
            }
            else
            {
                return;
            }

            if (!string.IsNullOrEmpty(tbDirectoryForExport.Text))
            {
                if (Directory.Exists(tbDirectoryForExport.Text))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // ExportSubsidy returns an empty string on success or an error message on
                    // failure.
                    string result = ExportSubsidy(tbDirectoryForExport.Text);
                    if (!string.IsNullOrEmpty(result))
                    {
                        MessageBoxConstant.ExportToFileAbort(result);
                    }
                    else
                    {
                        richTextBoxLog.AppendText(string.Format("Файл '{0}' выгружен в директорию '{1}'.\r\n", Path.GetFileName(_exportFileNameFull), tbDirectoryForExport.Text));
                        // The export is logged only after the file was written without error.
                        _presenter.GetSettingService.LogEvents(OsznObtainSubsidyExportEventName, new AccountFullNumber());
                        MessageBoxConstant.ExportToFileComplete(_exportFileNameFull);
                    }
                }
                else
                {
                    MessageBoxConstant.ExportToFileAbort("Выбранный каталог не существует.");
                }
            }
            else
            {
                if (!Directory.Exists(tbDirectoryForExport.Text))
                {
                    MessageBoxConstant.ExportToFileAbort("Неоходимо выбрать каталог для выгрузки файла.");
                }
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Вкладка "Отчет"

        /// <summary>
        /// Кнопка отчет
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string reportHeader = "Отчет по субсидентам ";
            _requestedReportName = "ObtainSubsidy";
            // The combo is a DropDownList, so a selection can only be one of the HeatRegion items
            // added in OnLoad.
            HeatRegion heatRegion = (HeatRegion)cbManageCompany.SelectedItem;
            if (rbReportMonth.Checked)
            {
                // The month is added without a leading zero, so March gives " за 3." followed by
                // the year.
                reportHeader += " за " + dtReportMonth.Value.Month + "." + dtReportMonth.Value.Year;
                // _reportSaveAsName is kept for UpdateReportViewer, which joins it to the region
                // code to form the report's display name.
                _reportSaveAsName = string.Format("{0}", UtilityBillingCenter.UppercaseFirstForAll(reportHeader, ' ', true));
                // false asks for the single month. The other branch passes true, for a summary
                // from the chosen month onward.
                _presenter.GetObtainSubsidy(reportHeader, false, dtReportMonth.Value, heatRegion);
            }
            else
            {
                reportHeader += ", сводный c " + dtReportMonth.Value.Month + "." + dtReportMonth.Value.Year;
                _reportSaveAsName = string.Format("{0}", UtilityBillingCenter.UppercaseFirstForAll(reportHeader, ' ', true));
                _presenter.GetObtainSubsidy(reportHeader, true, dtReportMonth.Value, heatRegion);
            }
            // Switches to the report tab so the user sees the report once it is built.
            tcSubsidyResults.SelectTab(2);
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region tabPageSetting

        /// <summary>
        /// Выбор связки услуги
        /// </summary>
        private void lvSeviceLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Columns of lvSeviceLink items: 0 service name from the file, 1 system service name,
            // 2 link id, 3 system service id, 4 group. Placeholder rows for unmapped names hold an
            // empty name and "0" ids.
            cbService.SelectedItem = null;
            if (lvSeviceLink.SelectedItems.Count > 0)
            {
                cbObtainService.SelectedItem = lvSeviceLink.SelectedItems[0].SubItems[0].Text;//obtatinServiceName
                foreach (Service serv in cbService.Items)
                {
                    // Finds the system service by comparing its Id, as a string, with column 3. A
                    // placeholder's "0" matches nothing, so cbService stays empty.
                    if (serv.Id.ToString() == lvSeviceLink.SelectedItems[0].SubItems[3].Text)
                    {
                        cbService.SelectedItem = serv;
                        break;
                    }
                }
                // Delete is enabled only when the row resolved to a real service, which leaves it
                // disabled for placeholder rows.
                StateObtainServiceEdit(cbService.SelectedItem == null ? false : true);
                _isNewService = false;
            }
            else
            {
                // With nothing selected, the tab switches back to new-link mode and clears both
                // combos.
                _isNewService = true;
                cbService.SelectedItem = null;
                cbObtainService.SelectedText = "";
                StateObtainServiceLoad();
            }
        }
        /// <summary>
        /// Сохранить название услуги = услуге
        /// </summary>
        private void btnServiceLinkSave_Click(object sender, EventArgs e)
        {
            // Saves the mapping between the chosen file service name and the chosen system
            // service. The link id is 0 in new mode, and otherwise comes from column 2 of the
            // selected row.
            try
            {
                if (cbService.SelectedItem != null && cbObtainService.SelectedItem != null)
                {
                    Service service = (Service)cbService.SelectedItem;
                    long id = 0;
                    // TryParse leaves id at 0 if column 2 is not a number.
                    if (!_isNewService) long.TryParse(lvSeviceLink.SelectedItems[0].SubItems[2].Text, out id);
                    string obtainName = cbObtainService.SelectedItem.ToString();

                    _presenter.GetBankService.AddObtainSubsidyServiceLink(id, obtainName, service.Id);
                    // Rebuilds the mapping list from the loaded file's first row and the stored
                    // links, then checks again. IsAllServiceLinked moves on to the exported-rows
                    // tab once every name is mapped.
                    ObtainServiceListLoad();
                    _isNewService = false;
                    cbService.SelectedItem = null;
                    cbObtainService.SelectedText = "";
                    cbObtainService.Text = "";

                    IsAllServiceLinked();
                }
                else
                {
                    Informant.ShowWarning("Не выбрана услуга", "Необходимо выбрать услугу");
                }
            }
            catch (Exception exp)
            {
                Informant.ShowError(exp);
            }
        }
        /// <summary>
        /// Добавление новой связки
        /// </summary>
        private void btnServiceLinkAdd_Click(object sender, EventArgs e)
        {
            // Unlocks the two combos and the save button so a new link can be entered.
            _isNewService = true;
            StateObtainServiceAdd();
        }
        /// <summary>
        /// Удаление связки
        /// </summary>
        private void btnServiceLinkDelete_Click(object sender, EventArgs e)
        {
            if (lvSeviceLink.SelectedItems.Count > 0)
            {
                // Column 2 holds the stored link id. Placeholder rows hold "0" there, and their
                // delete button stays disabled when they are selected.
                long id = Convert.ToInt64(lvSeviceLink.SelectedItems[0].SubItems[2].Text);
                _presenter.GetBankService.DeleteObtainSubsidyServiceLink(id);

                ObtainServiceListLoad();
                IsAllServiceLinked();
                cbService.SelectedItem = null;
                cbObtainService.SelectedText = "";
                btnServiceLinkDelete.Enabled = false;
                // Returns here so the warning below appears only when no row was selected.
                return;
            }
            Informant.ShowWarning("Не выбрана строка для удаления");
        }
        #endregion

        #region TabPageDelete
        /// <summary>
        /// Управляющая компания
        /// </summary>
        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbHeatRegion.SelectedItem != null)
            {
                // Changing the region re-filters the imported-files list to files from that
                // region.
                _currentSettingHeatRegion = (HeatRegion)cbHeatRegion.SelectedItem;
                FillObtatinSubsideFiles();
            }
        }
        /// <summary>
        /// Удалить месяц, загруженный из файла 
        /// </summary>
        private void btnSubsidyDelete_Click(object sender, EventArgs e)
        {

            if (lvObtainSubsidyFileNames.SelectedItems.Count > 0)
            {
                // TryParse sets date to DateTime.MinValue if the displayed period can't be parsed.
                DateTime date = DateTime.MinValue;
                DateTime.TryParse(lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text, out date);
                 
                // The HeatRegion was stored in the Tag of column 3 when FillObtatinSubsideFiles
                // built the item.
                HeatRegion hr = (HeatRegion)lvObtainSubsidyFileNames.SelectedItems[0].SubItems[3].Tag;
                string filename = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text;
                // {0} is a line break, {1} the file name and {2} the period text as shown in the
                // list.
                string deleteMassage = string.Format(" данные о субсидиях загруженные из файла '{1}' за '{2}'{0}{0}", "\r\n", lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text, lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text);

                if (MessageBoxConstant.DeleteConfirm(deleteMassage))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    _presenter.GetBankService.DeleteObtainSubsidyMonth(date, filename, hr);
                    MessageBoxConstant.DeleteCompleted("");
                    // Resets the form to its load state, then rebuilds the list so the deleted
                    // month disappears.
                    StateFormLoad();
                    FillObtatinSubsideFiles();
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Выбор файла для удаления
        /// </summary>
        private void lvObtainSubsidyFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete and verification need a selected file, and the list allows selecting just
            // one.
            if (lvObtainSubsidyFileNames.SelectedItems.Count > 0)
            {
                btnSubsidyDelete.Enabled = true;
                btnSubsidyVerification.Enabled = true;
            }
            else
            {
                btnSubsidyDelete.Enabled = false;
                btnSubsidyVerification.Enabled = false;
            }
        }
        /// <summary>
        /// Удалить файл
        /// </summary>
        private void lvObtainSubsidyFileNames_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same confirmation as the delete button.
            btnSubsidyDelete_Click(null, new EventArgs());
        }
        /// <summary>
        /// Отчет созданый по файлу
        /// </summary>
        private void btnSubsidyVerification_Click(object sender, EventArgs e)
        {
            if (lvObtainSubsidyFileNames.SelectedItems.Count == 1)
            {
                string filename = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text;
                string createDate = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text;
                // Sends the verification key with the file name and the period text as displayed.
                _presenter.GetBankService.OSZNFileVerification("obtainsubsidy_oszn_verification", filename, createDate);
            }
            else
            {
                Informant.ShowWarning("Не выбран файл для сверки");
            }

        }
        /// <summary>
        /// Все периоды
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when rbCurrentYear is chosen, since that unchecks rbAll, so either choice
            // refills the list.
            FillObtatinSubsideFiles();
        }

        #endregion

        #endregion

        #region Методы без хэндлеров

        /// <summary>
        /// Лоадер для формы
        /// </summary>
        private void StateFormLoad()
        {
            // The starting state: loading a file and building a report are allowed, while
            // processing, export, both row-linking areas and the settings controls are off until a
            // file is loaded.
            btnSubsidyLoad.Enabled = true;
            btnGenerate.Enabled = true;
            btnSubsidyCalculate.Enabled = false;
            btnSubsidyFileGenerate.Enabled = false;
            StateErrorRowLoad();
            StateErrorRowLoad2();
            //Enabled для редактирования услуги
            btnServiceLinkSave.Enabled = false;
            lvSeviceLink.Enabled = false;
            cbService.Enabled = false;
            cbObtainService.Enabled = false;
            cbService.Enabled = false;
            btnServiceLinkAdd.Enabled = false;
            btnServiceLinkDelete.Enabled = false;
            btnServiceLinkSave.Enabled = false;
        }

        /// <summary>
        /// Лоадер по файлу
        /// </summary>
        private void StateSubsidyFileLoad()
        {
            // After a good load, processing is enabled and export waits until processing is done.
            // The mapping list becomes browsable.
            btnSubsidyLoad.Enabled = true;
            btnSubsidyCalculate.Enabled = true;
            btnSubsidyFileGenerate.Enabled = false;
            StateObtainServiceLoad();
        }

        /// <summary>
        /// Опработать
        /// </summary>
        private void StateSubsidyCalculated()
        {
            // After processing, loading another file stays possible and processing again is not.
            // Error-row actions wait for a selection, and mapping edits are locked.
            btnSubsidyLoad.Enabled = true;
            btnSubsidyCalculate.Enabled = false;
            StateErrorRowLoad();
            //Enabled для редактирования услуги
            btnServiceLinkSave.Enabled = false;
            lvSeviceLink.Enabled = false;
            cbService.Enabled = false;
        }

        /// <summary>
        /// Запрет действия над строкой неправильных результатов
        /// </summary>
        private void StateErrorRowLoad()
        {
            // Row-linking controls for the error tab stay off until a row is selected.
            btnBondLchetWithAccount.Enabled = false;
            btnBondLchetWithAccountDelete.Enabled = false;
            accountPicker1.Enabled = false;
        }

        private void StateErrorRowLoad2()
        {
            btnBondLchetWithAccount2.Enabled = false;
            btnBondLchetWithAccountDelete2.Enabled = false;
            accountPicker2.Enabled = false;
        }

        /// <summary>
        /// Строка выбрана
        /// </summary>
        private void StateErrorRowSelected()
        {
            // A selected error row unlocks both link and cancel along with the picker. The focus
            // handlers then pick which of the two buttons gets focus.
            btnBondLchetWithAccount.Enabled = true;
            btnBondLchetWithAccountDelete.Enabled = true;
            accountPicker1.Enabled = true;
        }

        private void StateErrorRowSelected2()
        {
            btnBondLchetWithAccount2.Enabled = true;
            btnBondLchetWithAccountDelete2.Enabled = true;
            accountPicker2.Enabled = true;
        }

        /// <summary>
        /// связать
        /// </summary>
        private void StateErrorRowBonded()
        {
            // Once a row is linked, only cancel makes sense for it.
            btnBondLchetWithAccount.Enabled = false;
            btnBondLchetWithAccountDelete.Enabled = true;
        }
        private void StateErrorRowBonded2()
        {
            btnBondLchetWithAccount2.Enabled = false;
            btnBondLchetWithAccountDelete2.Enabled = true;
        }

        /// <summary>
        /// Отменить связку
        /// </summary>
        private void StateErrorRowBondeDeleted()
        {
            // After a link is cancelled, linking is allowed again and export is turned off.
            btnBondLchetWithAccount.Enabled = true;
            btnBondLchetWithAccountDelete.Enabled = false;
            StateSaveValid(false);
        }

        private void StateErrorRowBondeDeleted2()
        {
            btnBondLchetWithAccount2.Enabled = true;
            btnBondLchetWithAccountDelete2.Enabled = false;
            StateSaveValid(false);
        }

        /// <summary>
        /// Проверка на возможность выгрузки
        /// </summary>
        private void StateSaveValid(bool valid)
        {
            // Turns file export and report building on or off together.
            btnSubsidyFileGenerate.Enabled = valid;
            btnGenerate.Enabled = valid;
        }

        /// <summary>
        /// Прогрузка данных на вкладку сервиса
        /// </summary>
        private void StateObtainServiceLoad()
        {
            // Browse mode for the mapping tab: rows can be selected and a link can be added, but
            // nothing is editable until one of these is done.
            lvSeviceLink.Enabled = true;
            cbObtainService.Enabled = false;
            cbService.Enabled = false;
            btnServiceLinkAdd.Enabled = true;
            btnServiceLinkDelete.Enabled = false;
            btnServiceLinkSave.Enabled = false;

        }

        /// <summary>
        /// Добавление услуг
        /// </summary>
        private void StateObtainServiceAdd()
        {
            // New-link mode: both combos and save are available, and add and delete are locked.
            cbObtainService.Enabled = true;
            cbService.Enabled = true;
            btnServiceLinkAdd.Enabled = false;
            btnServiceLinkDelete.Enabled = false;
            btnServiceLinkSave.Enabled = true;
        }

        /// <summary>
        /// Выбор связки для сервиса
        /// </summary>
        private void StateObtainServiceEdit(bool isDeletable)
        {
            // Edit mode for an existing link: the file name is fixed and only the system service
            // can change.
            cbObtainService.Enabled = false;
            cbService.Enabled = true;
            btnServiceLinkAdd.Enabled = true;
            btnServiceLinkDelete.Enabled = isDeletable;
            btnServiceLinkSave.Enabled = true;
        }
        /// <summary>
        /// Заполнить список загруженых файлов
        /// </summary>
        private void FillObtatinSubsideFiles()
        {
            // Rebuilds the list of imported files from the bank service, keeping rows whose source
            // id equals the chosen region's id. When "current year" is chosen, it also keeps only
            // periods in the current year.
            Cursor.Current = Cursors.WaitCursor;
            lvObtainSubsidyFileNames.Items.Clear();
            foreach (DataRow row in _presenter.GetBankService.GetSubsidyFileNames().Rows)
            {
                // Each row's period is parsed before the region filter is applied, so every row
                // from the service must carry a parsable date.
                DateTime dt = DateTime.Parse(row["periodStartDate"].ToString());
                if (_currentSettingHeatRegion != null && Convert.ToInt64(row["sourceid"].ToString()) == _currentSettingHeatRegion.Id)
                {
                    if (rbAll.Checked || (rbCurrentYear.Checked && Base.InCurrentYear(dt)))
                    {
                        ListViewItem item = new ListViewItem(row["filename"].ToString());
                        item.SubItems.Add(row["periodStartDate"].ToString());
                        item.SubItems.Add(row["countRow"].ToString());
                        HeatRegion hr = _presenter.GetSettingService.GetHeatRegionList().Find(h => h.Id == Convert.ToInt64(row["sourceid"]));
                        item.SubItems.Add(hr.Name);
                        // Keeps the HeatRegion on the cell so deletion can pass it to the bank
                        // service without looking it up again.
                        item.SubItems[3].Tag = hr;
                        lvObtainSubsidyFileNames.Items.Add(item);
                    }
                }
            }
            // The rebuilt list has no selection, so the buttons that need one are switched off.
            btnSubsidyDelete.Enabled = false;
            btnSubsidyVerification.Enabled = false;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Формирование строки ФИО (общая для всех запросов)
        /// </summary>
        /// <param name="row">строка</param>
        /// <returns>Строка с ФИО</returns>
        private static string ImportBaseFieldFio(DataRow row)
        {
            // Joins surname, first name and patronymic with single spaces, each trimmed.
            // "SURNAME", "NAME" and an empty patronymic give "SURNAME NAME " with a trailing
            // space.
            string fam = SubsidyUtility.GetStringValue(row, "FAMIL");
            string name = SubsidyUtility.GetStringValue(row, "IMJA");
            string otch = SubsidyUtility.GetStringValue(row, "OTCH");
            return string.Format("{0} {1} {2}", fam.Trim(), name.Trim(), otch.Trim());
        }
        /// <summary>
        /// Формирование строки адреса (общая для всех запросов)
        /// </summary>
        /// <param name="row">строка</param>
        /// <returns>Строка с адресом</returns>
        private static string ImportBaseFieldAddress(DataRow row)
        {
            // Joins settlement, street, house, block and flat with ", ", each trimmed. An empty
            // block leaves two commas in a row, as in "TOWN, STREET, 5, , 12".
            string ulicaPrefix = SubsidyUtility.GetStringValue(row, "NASP");
            string ulica = SubsidyUtility.GetStringValue(row, "YLIC");
            string dom = SubsidyUtility.GetStringValue(row, "NDOM");
            string korp = SubsidyUtility.GetStringValue(row, "NKORP");
            string kv = SubsidyUtility.GetStringValue(row, "NKW");
            return string.Format("{0}, {1}, {2}, {3}, {4}", ulicaPrefix.Trim(), ulica.Trim(), dom.Trim(), korp.Trim(), kv.Trim());
        }

        /// <summary>
        /// Выгрузить файл
        /// </summary>
        /// <param name="exportPath">директория для выгрузки файла</param>
        /// <returns>Сообщение о ошибке </returns>
        private string ExportSubsidy(string exportPath)
        {
            // Writes _dt as a DBF file, named after the imported file, into the chosen folder. It
            // returns an empty string on success or an error message.
            string result = "";
            try
            {
                //Удаляем лишние колонки
                using (Stream ms = SubsidyUtility.ConvertDataTableToDbf(_dt, _spareColumnCount))
                {
                    // The stream has just been written, so it is rewound before its contents are
                    // copied to the file.
                    ms.Position = 0;
                    // File.Create replaces any existing file with the same name, and the file is
                    // named after the imported one.
                    using (Stream fsOut = File.Create(string.Format("{0}\\{1}", exportPath, Path.GetFileName(_exportFileNameFull))))
                    {
                        SubsidyUtility.CopyStream(ms, fsOut);
                    }   
                }
            }
            catch(Exception ex)
            {
                // Any failure in converting or writing is returned as a message instead of being
                // thrown.
                result = "Не удалось сохранить файл. возможно он сейчас открыт другим приложением. Ошибка: "+ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Добавить строку в Error_rows
        /// </summary>
        private void ErrorRowsItemAdd(string obtainsubsidyId, string rowindex, string subsidyLchet, string fio, string address)
        {
            // ErrorRowIndex holds the row indexes already listed, so a file row with several
            // failing services gets a single error item.
            if (!ErrorRowIndex.Contains(rowindex))
            {
                ErrorRowIndex.Add(rowindex);
                // Builds the item with the column layout that the selection and link handlers
                // read. Columns 5 to 8 are left empty until the row is linked.
                ListViewItem item = lvErrorRows.Items.Add(obtainsubsidyId);
                item.SubItems.Add(rowindex);
                item.SubItems.Add(subsidyLchet);
                item.SubItems.Add(fio);
                item.SubItems.Add(address);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                // New items start Invalid, which keeps export disabled through the counter setters
                // until each one is linked.
                item.BackColor = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid);
            }
        }
        /// <summary>
        /// Выстравнивание колонок
        /// </summary>
        private void ErrorRowsItemColumnWidthSet()
        {
            // Zero width hides the id, row-index and account-id columns. Their text is still read
            // by the handlers.
            lvErrorRows.Columns[0].Width = 0;
            lvErrorRows.Columns[1].Width = 0;
            //от соцзащиты
            lvErrorRows.Columns[2].Width = 90;
            lvErrorRows.Columns[3].Width = 250;
            lvErrorRows.Columns[4].Width = 300;

            lvErrorRows.Columns[5].Width = 0;
            //выбранные из прометея
            lvErrorRows.Columns[6].Width = 90;
            lvErrorRows.Columns[7].Width = 250;

            lvErrorRows.Columns[8].Width = 350;
        }
        /// <summary>
        /// Отношение строк с ошибками и строк выходного файла
        /// </summary>
        private int RelationErrorRowsCount
        {
            set
            {
                // Adds value to the count of linked error rows and shows total, linked and
                // unlinked. For example, 10 error rows after 3 links shows 10, 3 and 7.
                _relationCount += value;
                labelRelationCount.Text = string.Format("Всего: {0}. Связанных лицевых: {1}. Несвязанных лицевых: {2}", ErrorRowIndex.Count, _relationCount,
                                                        ErrorRowIndex.Count - _relationCount);
                // Any Invalid item ends the setter early, leaving the export state as it was. This
                // setter never disables export.
                foreach (ListViewItem item in lvErrorRows.Items)
                {
                    if (item.BackColor == ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                    {
                        return;
                    }
                }
                // Export and report building are enabled only when every error item is linked.
                StateSaveValid(true);
            }
        }

        /// <summary>
        /// Отношение строк с ошибками и строк выходного файла 2
        /// </summary>
        private int RelationErrorRowsCount2
        {
            set
            {
                // Same pattern as the error counter, except the total is the number of exported
                // rows rather than error rows.
                _relationCount2 += value;
                labelRelationCount2.Text = string.Format("Всего: {0}. Связанных лицевых: {1}. Несвязанных лицевых: {2}", lvSubsidyExport.Items.Count, _relationCount2,
                                                         lvSubsidyExport.Items.Count - _relationCount2);
                // An Invalid exported row leaves the export state untouched.
                foreach (ListViewItem item in lvSubsidyExport.Items)
                {
                    if (item.BackColor == ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid))
                    {
                        return;
                    }
                }
                // Enables export and report building once no exported row is Invalid.
                StateSaveValid(true);
            }
        }
        /// <summary>
        /// Загружаем связки услуг Прометея и товарищей
        /// </summary>
        private void ObtainServiceListLoad()
        {
            // Service names come from the first file row, so the table needs at least one row.
            // ObtainServiceLinkLoad has already checked that all rows list the same names.
            DataRow _row = _dt.Rows[0];
            lvSeviceLink.Items.Clear();
            lvSeviceLink.SuspendLayout();
            DataTable dt = _presenter.GetBankService.GetObtainSubsidyServiceLink();
            cbObtainService.Items.Clear();
            // Starts valid, and becomes invalid as soon as a file service name has no stored link.
            _isAllServiceValid = true;

            // Walks service blocks 1 to ServiceCountMax and stops at the first block that the
            // table's column count can't hold.
            for (int i = 1; i <= SubsidyUtility.ServiceCountMax; ++i)
            {
                if (_dt.Columns.Count >= SubsidyUtility.BaseFieldCount + SubsidyUtility.ServiceFieldCount * i)
                {
                    string obtainName = SubsidyUtility.GetStringValue(_row, string.Format("GKYSL_{0}", i));
                    cbObtainService.Items.Add(obtainName);
                    bool added = false;
                    foreach (DataRow lvrow in dt.Rows)
                    {
                        // Every stored link with this name is added, so a name stored twice shows
                        // up twice.
                        if (obtainName == lvrow["obtatinName"].ToString())
                        {//Если мы нашли связку то добавляем их в таблицу на вкладке "Настройка"
                            ListViewItem item = new ListViewItem(lvrow["obtatinName"].ToString());
                            item.SubItems.Add(lvrow["service_Name"].ToString());
                            item.SubItems.Add(lvrow["obtainsubsidyservicenameid"].ToString());
                            item.SubItems.Add(lvrow["serviceid"].ToString());
                            item.SubItems.Add(lvrow["groupid"].ToString());

                            lvSeviceLink.Items.Add(item);
                            added = true;
                        }
                    }
                    if (!added)
                    {//А если не нашли то создаем пустую связку. Это значит, что в импортируемом файле зашита неизвестная услуга. В нормальной ситуация ее быть не должно.
                        // The placeholder has an empty system service name, which
                        // IsAllServiceLinked treats as unmapped. Its "0" ids keep delete disabled.
                        ListViewItem item = new ListViewItem(obtainName);
                        item.SubItems.Add("");
                        item.SubItems.Add("0");
                        item.SubItems.Add("0");
                        item.SubItems.Add("0");
                        lvSeviceLink.Items.Add(item);
                        _isAllServiceValid = false;
                    }
                }
                else
                {
                    break;
                }
            }
            // If every name is now mapped, the screen moves on to processing.
            IsAllServiceLinked();
            lvSeviceLink.ResumeLayout();
        }

        /// <summary>
        /// Сопоставить услуги в файле и храняищеся в системе
        /// </summary>
        private void ObtainServiceLinkLoad()
        {
            //Каждый файл содержит услуги ЖКХ которые он может выставить = определенной организации.
            //Эта строка содержит названия данных услуг. Если в конкретном файле есть разница то дальше работать не можем - возвращаем файл.
            string firstRowServiceNames = "";
            // Лицевые строк, в которых набор услуг отличается от первой строки
            List<string> differingAccounts = new List<string>();
            string differingAccountsText = "";
            DateTime? dateIntenvalDate = null;
            // Checks every row: each service block must have an account, some block must give a
            // date inside the allowed period range, and all rows must list the same service names.
            // The first two failures abort at once, and the last one is reported after the scan.
            foreach (DataRow row in _dt.Rows)
            {
                string rowServiceNames = "";
                //Собираем названия услуг из файла (максимально возможное количество услуг в одном счете).
                for (int i = 1; _dt.Columns.Count - _spareColumnCount >= SubsidyUtility.BaseFieldCount + SubsidyUtility.ServiceFieldCount * i; i++)
                {
                    // Service names are joined with no separator, so for instance "AB" plus "C"
                    // and "A" plus "BC" compare as equal.
                    rowServiceNames = rowServiceNames + SubsidyUtility.GetStringValue(row, string.Format("GKYSL_{0}", i));

                    // Если лицевой не указан - файл дальше не обрабатываем
                    if (string.IsNullOrEmpty(SubsidyUtility.GetStringValue(row, string.Format("LCHET_{0}", i))))
                    {
                        // A single missing account anywhere aborts the load, empties both lists
                        // and leaves the services invalid.
                        _isAllServiceValid = false;
                        lvSubsidyExport.Items.Clear();
                        lvSeviceLink.Items.Clear();
                        Informant.ShowCancel("Ошибка в файле", "Есть строка в которой не указан лс");
                        return;
                    }

                    // A date in the range (DatePeriodMin, DatePeriodMax] is kept. Any later valid
                    // date replaces it, so the shown date comes from the last valid block read.
                    DateTime? dt = SubsidyUtility.GetDateTimeValue(row, string.Format("DATP1_{0}", i));
                    // определяем дату файла, для закрытия кнопки выгрузить при неправильной дате
                    if (dt.HasValue && dt.Value > Base.DatePeriodMin && dt.Value <= Base.DatePeriodMax)
                    {
                        dateIntenvalDate = dt.Value;
                    }
                }
                // The found date is kept across rows, so only the rows read before a valid date
                // appears can trigger this error.
                if (!dateIntenvalDate.HasValue)
                {
                    dtpFinedDate.Value = Base.DatePeriodMin;
                    _isAllServiceValid = false;
                    Informant.ShowCancel("Ошибка в файле", "Не удается получить дату (месяц.год) субсидии.");
                    return;
                }
                // Shows the found date in the read-only date picker.
                dtpFinedDate.Value = dateIntenvalDate.Value;



                //Запоминаем набор услуг первой строки, остальные сравниваем с ним
                if (string.IsNullOrEmpty(firstRowServiceNames) && !string.IsNullOrEmpty(rowServiceNames))
                {
                    // The first row with non-empty service names sets the reference list. Rows
                    // before it with empty names compare equal to the empty reference and are not
                    // reported.
                    firstRowServiceNames = rowServiceNames;
                }
                else if (rowServiceNames != firstRowServiceNames) //При отличии набора услуг запоминаем лицевой строки
                {
                    // Records the row's first account for the error message. After seven differing
                    // rows the scan stops, which also ends the date check for the rows left.
                    differingAccounts.Add(SubsidyUtility.GetStringValue(row, "LCHET_1"));
                    if (differingAccounts.Count >= 7)
                    {
                        break;
                    }
                }
            }
            // Each differing account is put on its own line, shown as " LCHET_1: value".
            foreach (string item in differingAccounts)
            {
                differingAccountsText = differingAccountsText + string.Format(" LCHET_1: {1}{0}", "\r\n", item);
            }
        
            if (!string.IsNullOrEmpty(differingAccountsText))
            {
                Informant.ShowCancel("Ошибка в файле", string.Format("В файле есть отличие в названии услуг. название услуги в колонке должно совпадать для всех строк. {0}{1}", "\r\n", differingAccountsText));
                _isAllServiceValid = false;
                return;
            }

            // Fills the mapping list only when every check above passed.
            ObtainServiceListLoad();
        }
        /// <summary>
        /// Все ли выделенные услуги зафиксированны
        /// </summary>
        private bool IsAllServiceLinked()
        {
            // A mapping row without a system service name (column 1) counts as unmapped. When
            // every row is mapped, the form goes to the processing state and the exported-rows
            // tab.
            bool valid = true;
            foreach (ListViewItem item in lvSeviceLink.Items)
            {
                if (string.IsNullOrEmpty(item.SubItems[1].Text))
                {// 1 Обязательно связанное с Name нашей услуги)
                    valid = false;
                }
            }
            if (valid)
            {
                StateSubsidyFileLoad();
                tcSubsidyResults.SelectTab(1);
            }
            return valid;
        }

        /// <summary>
        /// Добавляем в строку множество субсидий
        /// </summary>
        /// <param name="row">Строка в DateTable</param>
        /// <param name="rowIndexInTable">индекс строки</param>
        /// <param name="accountIdFined">lchet который уже найден в системе (будет проставлен для всех строк)</param>
        private void ImportServiceHand(DataRow row, int rowIndexInTable, long accountIdFined)
        {
            // Takes the account, name and address from the row itself, so hand linking reuses the
            // account chosen during processing.
            string rowLchet = _dt.Rows[rowIndexInTable][ColumnNameLchet].ToString();
            string fioFromFile = ImportBaseFieldFio(_dt.Rows[rowIndexInTable]);
            string addressFromFile = ImportBaseFieldAddress(_dt.Rows[rowIndexInTable]);

            // Imports the row again with the account picked by hand and marks it as linked by
            // hand.
            ImportService(row, rowIndexInTable, rowLchet, fioFromFile, addressFromFile, accountIdFined, new ObtainSubsidyLink(ObtainSubsidyTypeLink.HandLink));
            //скопировали изменения в показываемую табличку
            for (int i = 1; i < _dt.Columns.Count; i++)
            {
                // Copies each cell after the first into the displayed item, reserved columns
                // included, so the list matches the table.
                lvSubsidyExport.Items[rowIndexInTable].SubItems[i].Text = _dt.Rows[rowIndexInTable][i].ToString();
            }
        }

        /// <summary>
        /// Добавляем в лицевой листок множество субсидий
        /// </summary>
        /// <param name="row">Строка в DateTable</param>
        /// <param name="rowIndexInTable">индекс строки</param>
        /// <param name="rowLchet">Лицевой из функции проверки</param>
        /// <param name="fio">фио из файла по строке</param>
        /// <param name="address">адрес из файла по строке</param>
        /// <param name="accountIdFined">lchet который уже найден в системе (будет проставлен для всех строк)</param>
        /// <param name="obtainSubsidyLink">тип записи</param>
        private void ImportService(DataRow row, int rowIndexInTable, string rowLchet, string fio, string address, long accountIdFined, ObtainSubsidyLink obtainSubsidyLink)
        {
            // Sends each service block of the row to the bank service and writes back what it
            // returns. isChecked is true for the first call only. The last returned id and account
            // end up in the hidden columns together with the link kind.
            string obtainsubsidyid = "0";
            bool isChecked = true;
            for (int i = 1; _dt.Columns.Count - _spareColumnCount >= SubsidyUtility.BaseFieldCount + SubsidyUtility.ServiceFieldCount * i; i++)
            {
                string rowLchetNew = SubsidyUtility.GetStringValue(row, string.Format("LCHET_{0}", i));
                // An empty or "0" account is replaced by the block's own LCHET_i, so later blocks
                // can supply an account the first one lacked.
                if (string.IsNullOrEmpty(rowLchet) || rowLchet == "0")
                {
                    rowLchet = rowLchetNew;
                }
                string rowObtainName = SubsidyUtility.GetStringValue(row, string.Format("GKYSL_{0}", i));

                DateTime? date = SubsidyUtility.GetDateTimeValue(row, string.Format("DATP1_{0}", i));
                // Blocks without an account, a date or a service name are skipped, which leaves
                // their output columns as they were.
                if (!string.IsNullOrEmpty(rowLchet) && date != null && !string.IsNullOrEmpty(rowObtainName))
                {
                    // Missing amounts count as 0.
                    decimal initialAmount = SubsidyUtility.GetDecimalValue(row, string.Format("SUMMA_{0}", i)) ?? 0;
                    decimal calculatedBenefit = SubsidyUtility.GetDecimalValue(row, string.Format("SUBSID_{0}", i)) ?? 0;
                    decimal factBenefit = SubsidyUtility.GetDecimalValue(row, string.Format("PSUBSID_{0}", i)) ?? 0;
                    // Passes this block's amounts, the row index, the file name and address, the
                    // account found so far and the current settings region. The result rows decide
                    // whether the block matched an account.
                    DataTable dt = _presenter.GetBankService.GetSubsidyServiceDetail(_exportFileName,
                        date.Value, rowLchet, rowObtainName, initialAmount, calculatedBenefit,
                        factBenefit, rowIndexInTable, fio, address, accountIdFined, isChecked, _presenter.GetSettingService.GetHeatRegion());
                    // Only the row's first imported block is sent with isChecked true.
                    isChecked = false;
                    foreach (DataRow row2 in dt.Rows)
                    {
                        obtainsubsidyid = row2["OBTAINSUBSIDYID2"].ToString();
                        // The returned account replaces the one passed in, so it carries over to
                        // later blocks and to the AccountId column.
                        accountIdFined = Convert.ToInt64(row2["accountid2"].ToString());
                        if (accountIdFined <= 0)
                        {
                            // A result without a positive account puts the row on the error list,
                            // once per row however many blocks fail.
                            ErrorRowsItemAdd(obtainsubsidyid, rowIndexInTable.ToString(), rowLchet, fio, address);
                        }
                        else
                        {
                            decimal? isumdolg = SubsidyUtility.GetDecimalValue(row2, "ISUMDOLG");
                            decimal? iopldolg = SubsidyUtility.GetDecimalValue(row2, "IOPLDOLG");
                            DateTime? idatdolg = SubsidyUtility.GetDateTimeValue(row2, "IDATDOLG");
                            decimal? icountdol = SubsidyUtility.GetDecimalValue(row2, "ICOUNT_DOL");
                            decimal? fakt = SubsidyUtility.GetDecimalValue(row2, "FAKT_XX");
                            decimal? sumtar = SubsidyUtility.GetDecimalValue(row2, "SUMTAR_XX");
                            decimal? tarif = SubsidyUtility.GetDecimalValue(row2, "TARIF_XX");
                            // Debt fields are shared by all of the row's blocks, so a later
                            // matched block overwrites what an earlier one wrote. Missing values
                            // are stored as DBNull.
                            row["ISUMDOLG"] = isumdolg == null ? DBNull.Value : (object)isumdolg;
                            row["IOPLDOLG"] = iopldolg == null ? DBNull.Value : (object)iopldolg;
                            row["IDATDOLG"] = idatdolg == null ? DBNull.Value : (object)idatdolg;
                            row["ICOUNT_DOL"] = icountdol == null ? DBNull.Value : (object)icountdol;
                            // Per-block fields use missing values as 0.
                            row[string.Format("FAKT_{0}", i)] = fakt == null ? 0 : fakt;
                            row[string.Format("SUMTAR_{0}", i)] = sumtar == null ? 0 : sumtar;
                            // The flag is 1 when the tariff sum is below the file's amount. For
                            // example, a sum of 80 against 100 gives 1, while 100 against 100
                            // gives 0.
                            row[string.Format("PRIZN_{0}", i)] = (sumtar == null ? 0 : sumtar) < initialAmount ? 1 : 0;
                            row[string.Format("SUMLGT_{0}", i)] = 0;
                            row[string.Format("SUMOPL_{0}", i)] = sumtar == null ? 0 : sumtar;
                            row[string.Format("TARIF_{0}", i)] = tarif == null ? 0 : tarif;
                        }
                    }

                }
            }
            // These writes happen even when no block was sent, so the row gets id "0" and the
            // account that was passed in.
            row[ColumnNameColor] = obtainSubsidyLink;
            row[ColumnNameAccountId] = accountIdFined.ToString();
            row[ColumnNameLchet] = rowLchet;
            row[ColumnNameObtainsubsidyId] = obtainsubsidyid;
        }

        /// <summary>
        /// Отменить привязку протчитанных субсидий к конкретному счету
        /// </summary>
        /// <param name="rowTableIndex">ID строки в DataSource</param>
        private void BondLchetWithAccountDelete(int rowTableIndex)
        {
            // The hidden column holds the id from processing. It is converted to Int32 and the
            // stored link is deleted through the bank service.
            string obtainSubsidyId = _dt.Rows[rowTableIndex][ColumnNameObtainsubsidyId].ToString();
            _presenter.GetBankService.DeleteObtainSubsidyLink(Convert.ToInt32(obtainSubsidyId));
            _dt.Rows[rowTableIndex][ColumnNameAccountId] = "0";
            _dt.Rows[rowTableIndex][ColumnNameColor] = new ObtainSubsidyLink(ObtainSubsidyTypeLink.Invalid);

            // Clears the computed values in each service block and sets the flag and the benefit
            // field to 0.
            for (int i = 1; _dt.Columns.Count - _spareColumnCount >= SubsidyUtility.BaseFieldCount + SubsidyUtility.ServiceFieldCount * i; i++)
            {
                _dt.Rows[rowTableIndex][string.Format("FAKT_{0}", i)] = DBNull.Value;
                _dt.Rows[rowTableIndex][string.Format("SUMTAR_{0}", i)] = DBNull.Value;
                _dt.Rows[rowTableIndex][string.Format("PRIZN_{0}", i)] = 0;
                _dt.Rows[rowTableIndex][string.Format("SUMLGT_{0}", i)] = 0;
                _dt.Rows[rowTableIndex][string.Format("SUMOPL_{0}", i)] = DBNull.Value;
            }
            // Debt fields are cleared for the whole row.
            _dt.Rows[rowTableIndex]["ISUMDOLG"] = DBNull.Value;
            _dt.Rows[rowTableIndex]["IOPLDOLG"] = DBNull.Value;
            _dt.Rows[rowTableIndex]["IDATDOLG"] = DBNull.Value;
            _dt.Rows[rowTableIndex]["ICOUNT_DOL"] = DBNull.Value;

            _dt.Rows[rowTableIndex][ColumnNameAccountId] = "0";
            _dt.Rows[rowTableIndex][ColumnNameColor] = ObtainSubsidyLink.ColorForTypeLink(ObtainSubsidyTypeLink.Invalid);

            // скопировали изменения в показываемую табличку
            for (int i = 1; i < _dt.Columns.Count; i++)
            {
                lvSubsidyExport.Items[rowTableIndex].SubItems[i].Text = _dt.Rows[rowTableIndex][i].ToString();
            }
        }

        #region Report

        public void UpdateReportViewer(DataSet dataSet)
        {
            // Reset drops the previous report definition and data sources, so the ones added below
            // aren't added on top of an earlier run.
            reportViewer.Reset();
            _requestedReportName = "ObtainSubsidy";
            // The embedded report definition is looked up by the report name "ObtainSubsidy".
            reportViewer.LocalReport.ReportEmbeddedResource = string.Format(ReportConstants.GetReportLocation(_requestedReportName));

            reportViewer.LocalReport.EnableExternalImages = true;
            //Подключаем все таблицы к отчету
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

            //Рефрешим вьюер
            reportViewer.RefreshReport();
            // DisplayName becomes the default file name when the report is exported from the
            // viewer. It joins the selected region's code and the header-based name set by
            // btnGenerate_Click.
            reportViewer.LocalReport.DisplayName = ((HeatRegion)cbManageCompany.SelectedItem).RegionCode + "_" + _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 150;
        }


        #endregion

        #endregion

        private void lvErrorRows_DoubleClick(object sender, EventArgs e)
        {
            // A double-click jumps to the picker's account id box so an account can be typed for
            // the row.
            accountPicker1.SetAccountIdFocus();
        }

        private void lvSubsidyExport_DoubleClick(object sender, EventArgs e)
        {
            // Exported-rows counterpart: focuses the second picker's account id box.
            accountPicker2.SetAccountIdFocus();
        }
        /// <summary>
        /// Запуск инструкции
        /// </summary>
        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            // Opens the user manual registered for this screen.
            UserManual.OpenUserManual(UserManual.ManualNameForObtainSubsidyView);
        }

        private void bntHelpTitle_Click(object sender, EventArgs e)
        {
            // Shows a short description of social subsidies in a help box.
            MessageBoxConstant.HelpInformation("Социальные Субсидии", "Социальные Субсидии, предоставляются гражданам, которые имеют доход менее определенного минимума");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Hides this view.
            HideView();
        }
    }
}
