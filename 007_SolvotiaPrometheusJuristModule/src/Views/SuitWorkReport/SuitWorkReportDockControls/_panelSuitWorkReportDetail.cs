/*
 * Drives a report detail panel: the user picks a heat region, an attribute from a fixed list and,
 * if that attribute has groups, a group, then runs a query whose result fills the list view and
 * can be saved to an Excel file. The host sets ViewPresenter, which loads heat regions and
 * supplies data, colours and export, and Manager, whose address group supplies the filter.
 * ReportMonth must be set before a table can be shown. Selection handlers enable Show and Export
 * step by step, GenerateTable rebuilds the dynamic columns and binds a DataTable, and the format
 * events style rows and cells from Boolean fields of that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System.Drawing;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls
{
    /// <summary>
    /// Фрагмент панели отчёты
    /// </summary>
    public partial class _panelSuitWorkReportDetail : UserControl
    {
        #region Fields
        /// <summary>
        /// Filled once in InitializeThis; the same objects are the items of ltbAttributes, so the
        /// handlers cast SelectedItem back to this type.
        /// </summary>
        private List<SuitWorkReportAttributes> _WRAttributes;
        private SuitWorkReportPresenter _viewPresenter;
        /// <summary>
        /// Supplies the address filter; when null, GenerateTable builds a filter from the selected
        /// heat region alone, and the region consistency check is skipped.
        /// </summary>
        private _SuitWorkReportManager _reportManager;
        #endregion

        #region Properties
        /// <summary>
        /// На какой дате был сформирован отчёт.
        /// Нужно для формирования запроса к БД... 
        /// </summary>
        public DateTime ReportMonth { get; set; }
        /// <summary>
        /// Менеджер отчёта, содержащий адресный фильтр... 
        /// </summary>
        public _SuitWorkReportManager Manager
        {
            get { return _reportManager; }
            set { _reportManager = value; }
        }

        public SuitWorkReportPresenter ViewPresenter
        {
            get
            {
                return _viewPresenter;
            }
            set
            {
                _viewPresenter = value;
                // Filling the combo box selects its first item and fires
                // bcHeatRegion_SelectedIndexChanged, which checks the filter only if Manager is
                // already set; assign Manager first for that check to run.
                ReadServicegroups();
            }
        }
        #endregion
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public _panelSuitWorkReportDetail()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills and hides controls created there.
            InitializeThis();
        }
        #region Methods - Обработчики элементов управления

        private void InitializeThis()
        {
            _WRAttributes = new SuitWorkReportAttributes().PutSuitWorkReportAttributes();

            this.ltbAttributes.Items.AddRange(_WRAttributes.ToArray());
            // The grid stays hidden until BuildGridColumns has built columns for a chosen
            // attribute.
            dlvResult.Visible = false;
            SetGroupWindowEnabled(false);
        }
        /// <summary>
        /// Чтение тепловых районов...
        /// </summary>
        private void ReadServicegroups()
        {
            if (ViewPresenter == null) { return; }
            bcHeatRegion.Items.Clear();

            HeatRegion[] list = this.ViewPresenter.GetSettingService.GetHeatRegionList().ToArray();
            bcHeatRegion.Items.AddRange(list);
            // An empty region list sets SelectedIndex to -1, leaving nothing selected.
            bcHeatRegion.SelectedIndex = list.Count() == 0 ? -1 : 0;
        }

        /// <summary>
        /// Hides and empties the grid and restores the initial prompt; columns and button states
        /// are left as they are.
        /// </summary>
        public void ResetDetailPanel()
        {
            dlvResult.Visible = false;
            dlvResult.ClearObjects();
            lbStatus.Text = "Выберите теловой район, групу (раздел) и нажмите кнопку \"Показать\"";
            Refresh();
        }

        private void SetGroupWindowEnabled(bool Enabled)
        {
            this.lbGroups.Enabled = Enabled;
            this.ltbGroups.Enabled = Enabled;
        }
        /// <summary>
        /// Очистка атрибутов
        /// </summary>
        public void ClearAttributes()
        {
            if (_WRAttributes != null)
            {
                _WRAttributes.Clear();
            }
        }
        #region События элементов пользовательского интерфейса

        /// <summary>
        /// Выбор атрибута - показываем (или нет) группы атрибута
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltbAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of attribute makes the shown table stale, so both actions stay disabled
            // until a new valid selection is made.
            this.btToExcel.Enabled = false;
            this.btnGenerateTable.Enabled = false;
            this.ltbGroups.Items.Clear();

            if (ltbAttributes.SelectedItem == null)
            {
                SetGroupWindowEnabled(false);
                return;
            }

            SuitWorkReportAttributes attribute = ltbAttributes.SelectedItem as SuitWorkReportAttributes;

            // An attribute without groups needs no section choice, so Show is enabled at once;
            // otherwise enabling waits for ltbGroups_SelectedIndexChanged.
            if (attribute.Groups == null)
            {
                SetGroupWindowEnabled(false);
                btnGenerateTable.Enabled = true;
                return;
            }

            SetGroupWindowEnabled(true);
            this.ltbGroups.Items.AddRange(attribute.Groups.ToArray());
        }

        private void ltbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Show is available only while a group is selected; Export waits for a fresh table.
            this.btnGenerateTable.Enabled = !(ltbGroups.SelectedItem == null);
            this.btToExcel.Enabled = false;
        }

        private void btnGenerateTable_Click(object sender, EventArgs e)
        {
            if (ltbAttributes.SelectedItem == null) { return; }
            if (_reportManager == null) { return; }
            if (_reportManager.AddressGroup == null) { return; }
            // Reloads before the address group is read, so the checks below see the current filter
            // settings.
            _reportManager.ReloadAddressGroup();

            // Only the heat region report type may run with an empty address group string.
            if (!_reportManager.AddressGroup.ReportType.Equals(SuitWorkReportType.srtHeatRegion)
                && string.IsNullOrEmpty(_reportManager.AddressGroup.AddressGroup))
            {
                Informant.ShowWarning("Адресный фильтр указан не полностью!", ButtonsSet.Ok);
                return;
            }

            SuitWorkReportAttributes attribute = ltbAttributes.SelectedItem as SuitWorkReportAttributes;
            SuitWorkReportGroup group = ltbGroups.SelectedItem as SuitWorkReportGroup;

            if (attribute.Groups != null)
            {
                if (group == null)
                {
                    Informant.ShowWarning("Укажите раздел отчёта!", ButtonsSet.Ok);
                    return;
                }
            }
            // A DateTime that was never set has year 1 and month 1, so this stops the query while
            // ReportMonth is still at its default.
            if (ReportMonth.Month == 1) { if (ReportMonth.Year == 1) { Informant.ShowWarning("Сначала сформируйте отчёт!", ButtonsSet.Ok); return; } }
            dlvResult.Visible = false;
            GenerateTable(attribute, group);
        }

        private void dlvResult_FormatRow(object sender, BrightIdeasSoftware.FormatRowEventArgs e)
        {
            if (ViewPresenter == null) { return; }

            BrightIdeasSoftware.OLVListItem item = e.Item;
            if ((item == null)) { return; }

            DataRowView r = (DataRowView)item.RowObject;
            // RowObject is a DataRowView because the grid is bound to a DataTable; the row's fifth
            // field, read as Boolean, picks the background.
            item.BackColor = ViewPresenter.SetBackgroundColor((Boolean)r.Row.ItemArray[4]);
        }

        private void dlvResult_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            BrightIdeasSoftware.OLVListItem item = e.Item;
            if (item == null) return;

            DataRowView r = (DataRowView)item.RowObject;
            // When the row's fourth field is true, only cells whose column index is at most the
            // address column's index, the ID and address columns, get the presenter's fore colour
            // and an italic strikeout font built from the item's font name and size.
            if ((Boolean)r.Row.ItemArray[3] && e.ColumnIndex <= suit_address.Index)
            {
                e.SubItem.ForeColor = ViewPresenter.SetForeColor(-100);
                e.SubItem.Font = new Font(e.Item.Font.Name.ToString(),
                    e.Item.Font.Size,
                    FontStyle.Italic | FontStyle.Strikeout);
            }
        }

        private void BuildGridColumns(SuitWorkReportAttributes wrAttribute, SuitWorkReportGroup wrGroup)
        {
            // Columns come from the group when the attribute defines none, otherwise from the
            // attribute itself.
            List<SuitWorkReportColumn> wrColumns = wrAttribute.ColumnsCount == 0 ? wrGroup.Columns : wrAttribute.Columns;

            //Удаляем ранее созданные колонки, оставляя три постоянные
            for (int index = this.dlvResult.AllColumns.Count; index > 3; index--)
            {
                // Counts down so each removal takes the current last column; with 7 columns it
                // removes indices 6, 5, 4 and 3, keeping the three fixed designer columns.
                dlvResult.AllColumns.Remove(dlvResult.AllColumns[index - 1]);
            }

            //Формируем новые колонки для отображения результатов запроса...
            foreach (SuitWorkReportColumn column in wrColumns)
            {
                BrightIdeasSoftware.OLVColumn olvColumn = new BrightIdeasSoftware.OLVColumn(column.ColNameRu, column.ColNameEng);

                // Places each new column after those already displayed.
                olvColumn.DisplayIndex = dlvResult.Columns.Count;
                olvColumn.Groupable = false;
                olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
                olvColumn.IsEditable = false;
                olvColumn.TextAlign = HorizontalAlignment.Right;
                olvColumn.Width = 94;

                olvColumn.IsVisible = column.ColVisible;
                olvColumn.AspectToStringFormat = column.DisplayFormat;

                dlvResult.AllColumns.Add(olvColumn);
            }

            // Applies the changed AllColumns list to the visible columns before the grid is shown.
            dlvResult.RebuildColumns();
            this.dlvResult.Visible = true;
        }

        private void GenerateTable(SuitWorkReportAttributes wrAttribute, SuitWorkReportGroup wrGroup)
        {
            dlvResult.ClearObjects();
            
            dlvResult.DataSource = null;
            // Paired with EndUpdate in the finally block, which runs even when the query fails.
            dlvResult.BeginUpdate();

            lbStatus.Text = "Подождите, выполняется запрос данных...";
            // Repaints the label now, since the query below blocks the UI thread.
            lbStatus.Refresh();

            // Stays 0 unless a table is bound, so an error keeps Export disabled.
            Int32 rows = 0;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                btToExcel.Enabled = false;
                // Uses the manager's address group filter when both manager and group exist;
                // otherwise takes the Filter of a new address group holding only the selected heat
                // region id.
                var xFilter = _reportManager != null ? _reportManager.AddressGroup != null ?
                    _reportManager.AddressGroup.Filter : new SuitWorkReportAddressGroup
                    {
                        HeatRegionId = (this.bcHeatRegion.SelectedItem as HeatRegion).Id
                    }.Filter
                    : new SuitWorkReportAddressGroup
                    {
                        HeatRegionId = (this.bcHeatRegion.SelectedItem as HeatRegion).Id
                    }.Filter;
                

                BuildGridColumns(wrAttribute, wrGroup);

                // The function name is StrId followed by the group prefix; arguments are the group
                // id, the first day of ReportMonth, the heat region id and the filter. Without a
                // group the prefix is omitted and the first argument is an empty quoted string.
                string queryText = string.Format(
                    "SELECT * FROM jurist.{0}{1}('{2}', '{3}', {4}, '{5}');",
                    wrAttribute.StrId,                                          //определяем имя функции
                    wrGroup == null ? "" : wrGroup.Prefix,                      //определяем префикс функции
                    wrGroup == null ? "" : wrGroup.GroupId,                     //определяем код группы данных для формирования запроса
                    ViewPresenter.BegOfMonth(ReportMonth).ToShortDateString(),  //дата формирования отчёта
                    (this.bcHeatRegion.SelectedItem as HeatRegion).Id,          //идентификатор теловой район
                    xFilter
                    ); //формируем запрос

                DataTable dt = ViewPresenter.GetDetailData(queryText);
                // Name is description, optional group id and month start: description D with group
                // G gives D-G-date, without a group D-date; ExportToExcel reuses it in the file
                // name.
                dt.TableName = string.Format("{0}{1}-{2}", 
                    wrAttribute.Description, 
                    wrGroup == null ? "" : string.Format("-{0}", wrGroup.GroupId), 
                    ViewPresenter.BegOfMonth(ReportMonth).ToShortDateString());
                lbStatus.Text = string.Format("Колонки \"{0}\", найдено {1} записей.", wrGroup == null ? wrAttribute.ToString() : wrGroup.GroupId, dt == null ? 0 : dt.Rows.Count);
                dlvResult.DataSource = dt;
                rows = dt.Rows.Count;
            }
            catch (Exception eX)
            {
                Informant.ShowError(eX, "support@mail.example");
                lbStatus.Text = "Ошибка!";
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                dlvResult.EndUpdate();
                btToExcel.Enabled = rows > 0;
            }

        }

        private void ExportToExcel()
        {
            // Nothing is exported until a query has bound a DataTable.
            DataTable dt = dlvResult.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }

            sfDialog.FileName = string.Format("Детализация_{0}.{1}", dt.TableName, "xlsx");
            if (sfDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            DataSet ds = new DataSet("Детализация");

            // Clone copies only the schema and rows are imported one by one, so renaming columns
            // below leaves the bound table and the grid's aspect names untouched.
            ds.Tables.Add(dt.Clone());
            DataTable dt1 = ds.Tables[0];
            dt1.TableName = "Детализация";
            foreach (DataRow row in dt.Select())
            {
                dt1.ImportRow(row);
            }

            // Renames by position: the first N table columns get the header texts of the N list
            // view columns, so the workbook shows display headers.
            for (int index = 0; index < this.dlvResult.AllColumns.Count; index++)
            {
                dt1.Columns[index].ColumnName = dlvResult.AllColumns[index].Text;
            }

            try
            {
                ViewPresenter.Export2Excel(sfDialog.FileName, ds);

                Informant.ShowApply("Экспорт в Excel", "Выгрузка завершена.");
            }
            catch (Exception eX)
            {
                Informant.ShowError(eX, "support@mail.example");
            }
        }

        private void btToExcel_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        private void bcHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reportManager == null) { return; }
            _reportManager.ReloadAddressGroup();
            if (_reportManager.AddressGroup == null) { return; }

            // Acts only when the filter names a positive heat region id that differs from the
            // selected one.
            if (!_reportManager.AddressGroup.HeatRegionId.Equals((bcHeatRegion.SelectedItem as HeatRegion).Id)
                && _reportManager.AddressGroup.HeatRegionId > 0)
            {
                List<HeatRegion> list = new List<HeatRegion>();
                foreach (object item in bcHeatRegion.Items)
                {
                    list.Add((HeatRegion)item);
                }

                Informant.ShowWarning("В параметрах фильтра указан иной район!", ButtonsSet.Ok);
                // Selecting the filter's region raises this event again; the ids then match and
                // the handler stops.
                bcHeatRegion.SelectedIndex = list.IndexOf(list.FirstOrDefault(h => h.Id.Equals(_reportManager.AddressGroup.HeatRegionId)));
            }
        }
        #endregion privates

        #endregion        
    }
}
