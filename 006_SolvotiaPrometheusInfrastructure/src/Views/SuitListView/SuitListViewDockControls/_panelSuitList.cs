/*
 * Shows a list of suits in an ObjectListView and passes user actions on that list to a
 * SuitListViewPresenter. UpdateSuitList asks the presenter for suits and hands them to
 * ShowSuitsList. Filtering, refreshing a single row and removing a row all change the same shown
 * list. After each reload these methods report the row count, and reset the checked count, through
 * ViewPresenter.View. Selection, double click, the Enter key and the context menu lead to
 * presenter events. The check boxes feed batch deletion and linking to the enforcement registry.
 * Manager's flags decide which menu items are visible, and the presenter supplies row and cell
 * colours.
 */
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    public partial class _panelSuitList : UserControl
    {
        /// <summary>
        /// Several handlers check this for null and do nothing until it is set, so the control can
        /// exist without a presenter.
        /// </summary>
        public SuitListViewPresenter ViewPresenter { get; set; }
        /// <summary>
        /// Read by cmSuit_Opening without a null check, so it must be assigned before the context
        /// menu first opens.
        /// </summary>
        public cdSuitListManager Manager { get; set; }
               
        public _panelSuitList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter returns the list's model objects. The setter replaces them and resets the
        /// status-bar counters.
        /// </summary>
        public IEnumerable OldSearchResult
        {
            get
            {
                return dlvSuits.Objects;
            }
            set
            {
                // Clearing to null first makes the list drop its old rows before the new sequence
                // is bound. BeginUpdate and EndUpdate batch both assignments into one redraw.
                dlvSuits.BeginUpdate();
                //Сброс предыдущего списка
                dlvSuits.Objects = null;
                //Выгружаю новый список отфильтрованных исков
                dlvSuits.Objects = value;
                dlvSuits.EndUpdate();
                // A reload drops all check marks, so the checked count goes back to 0 while the
                // total is read from the rebuilt Items.
                if (ViewPresenter != null)
                {
                    //Обновляю счетчик в строке статуса
                    ViewPresenter.View.SetAllCount(dlvSuits.Items.Count);
                    //Сброс счетчика отмеченных записей в строке статуса
                    ViewPresenter.View.SetCheckedCount(0);
                }
            }
        }

        /// <summary>
        /// Colours the four money columns through the presenter and marks the ID cell of some suits
        /// in italic strikeout.
        /// </summary>
        private void dlvSuits_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            // Column indexes are compared at format time, so the right cell is still matched after
            // the user reorders columns.
            if (e.ColumnIndex == balance.Index
                || e.ColumnIndex == duty_balance.Index
                || e.ColumnIndex == penalty_balance.Index
                || e.ColumnIndex == FullSuitAmount.Index)
            {
                Suit suit = (Suit)e.Model;
                // The nested conditional picks the value that belongs to the column being
                // formatted. For example, a cell in duty_balance passes suit.duty_balance, and any
                // other money column falls through to FullSuitAmount.
                e.SubItem.ForeColor = ViewPresenter.SetValueColor(e.ColumnIndex == balance.Index
                                                                      ? suit.Balance
                                                                      : e.ColumnIndex == duty_balance.Index
                                                                            ? suit.duty_balance
                                                                            : e.ColumnIndex == penalty_balance.Index
                                                                                  ? suit.penalty_balance
                                                                                  : suit.FullSuitAmount);
            }

            // Only the ID cell gets the font change below, so the rest of the row keeps its normal
            // font.
            if (e.ColumnIndex != suitid.Index)
            {
                return;
            }
            Suit row = (Suit) e.Model;
            // Only suits whose SuitStateId equals 27 get the italic strikeout font on their ID
            // cell.
            if(row.SuitStateId != 27){return;}
            // The new font keeps the row font's name and size and changes only the style.
            e.SubItem.Font = new Font(e.Item.Font.Name, e.Item.Font.Size, FontStyle.Italic | FontStyle.Strikeout);
        }

        private void dlvSuits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            // A cleared selection is passed to the presenter as a null suit, so the presenter also
            // hears about deselection.
            Suit suit = dlvSuits.SelectedItem != null
                                    ? (Suit)dlvSuits.SelectedItem.RowObject
                                    : null;
            ViewPresenter.SelectRowEvent(sender, suit);
        }

        private void dlvSuits_DoubleClick(object sender, EventArgs e)
        {
            ShowSuitForm(sender, e);
        }

        private void dlvSuits_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter opens the same form as a double click. The event args are not needed, so
                // null is passed.
                ShowSuitForm(sender, null);
            }
        }

        /// <summary>
        /// Отображение карточки иска
        /// </summary>
        /// <param name="sender">Объект элемента FastObjectListView</param>
        /// <param name="e">Событие</param>
        public void ShowSuitForm(object sender, EventArgs e)
        {
            // All three guards end silently, so a double click on empty space or with no presenter
            // does nothing.
            if (ViewPresenter == null)
            {
                return;
            }

            if (dlvSuits.SelectedItem == null)
            {
                return;
            }
            Suit suit = (Suit)dlvSuits.SelectedItem.RowObject;
            if (suit == null)
            {
                return;
            }

            ViewPresenter.DoubleClickEvent(sender, suit);
        }


        /// <summary>
        /// Форматирование строки по применёному фильтру
        /// </summary>
        /// <param name="row">Иск</param>
        private void FormatSuitRow(OLVListItem row)
        {
            // The background depends only on IsOldSuit, and the text colour only on SuitStateId.
            // The presenter maps each value to a colour.
            row.BackColor = ViewPresenter.SetBackgroundColor(((Suit)row.RowObject).IsOldSuit);
            row.ForeColor = ViewPresenter.SetForecolor(((Suit)row.RowObject).SuitStateId);
        }

        /// <summary>
        /// Форматирование строки
        /// </summary>
        /// <param name="sender">FastObjectListView</param>
        /// <param name="e">Событие</param>
        private void dlvSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            // FormatSuitRow uses ViewPresenter without its own check, so this guard must stay in
            // front of it.
            if (ViewPresenter == null)
            {
                return;
            }

            FormatSuitRow(e.Item);
        }

        /// <summary>
        /// Обновление Иска
        /// </summary>
        /// <param name="suitToRefresh">Старые данные Иска (по ним FindSuit определяет найден ли Иск)</param>
        /// <param name="newSuit">Новые данные Иска</param>
        public void RefreshItem(Suit suitToRefresh, Suit newSuit)
        {
            // FindSuit selects the matching row as a side effect. The next line depends on that:
            // with MultiSelect off, SelectedItem is that row. If the suit is not shown, nothing
            // changes.
            if (FindSuit(suitToRefresh.SuitId))
            {
                // The row is rebound to the new model object and then redrawn, so it shows
                // newSuit's data in the same place.
                dlvSuits.SelectedItem.RowObject = newSuit;
                dlvSuits.RefreshObject(newSuit);
            }
        }

        /// <summary>
        /// Обновление остатка долга по иску. Найденный иск обновляется, остальное без 
        /// изменений. Получается, что выделенный иск остаётся выделенным и остаётся строка
        /// в обзоре для текущего просмотра.
        /// </summary>
        /// <param name="suitToRefresh">Запись иска, в который нужно обновить остаток долга</param>
        /// <param name="newSuit">Запись иска с новыми данными из базы</param>
        public void RefreshItemBalance(Suit suitToRefresh, Suit newSuit)
        {
            // Only the first suit with a matching SuitId is updated. The model object stays the
            // same instance, so selection and check marks are kept.
            foreach (var obj in dlvSuits.Objects)
            {
                if (((Suit)obj).SuitId == suitToRefresh.SuitId)
                {
                    ((Suit)obj).Balance = newSuit.Balance;
                    ((Suit)obj).duty_balance = newSuit.duty_balance;
                    ((Suit)obj).penalty_balance = newSuit.penalty_balance;
                    dlvSuits.RefreshObject(obj);
                    break;
                }
            }
        }


        // Удаление Иска из списка
        public void RemoveItem(long suitId)
        {
            // Works on a copied list: the first suit with the given ID is removed, and the copy is
            // bound back to the control.
            var list = ((IEnumerable)dlvSuits.Objects).Cast<Suit>().ToList();
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].SuitId != suitId)
                {
                    continue;
                }
                // The loop stops after one removal, so a duplicate ID would leave its later copies
                // in place. An ID that is not found leaves the list unchanged, but the list is
                // still rebound.
                list.RemoveAt(i);
                break;
            }

            dlvSuits.BeginUpdate();
            // Rebinding the objects clears the check marks, which is why the checked counter is
            // reset below.
            dlvSuits.Objects = list.AsEnumerable();
            dlvSuits.EndUpdate();
            if (ViewPresenter != null)
            {
                //Обновляю счетчик в строке статуса
                ViewPresenter.View.SetAllCount(dlvSuits.Items.Count);
                //Сброс счетчика отмеченных записей в строке статуса
                ViewPresenter.View.SetCheckedCount(0);
            }
        }

        #region *** Методы для списков (Коллекции) ***

        public string EmptyListMessage
        {
            get
            {
                return dlvSuits.EmptyListMsg;
            }
            set
            {
                dlvSuits.EmptyListMsg = value;
            }
        }

        public IModelFilter AdditionalFilter
        {
            get
            {
                return dlvSuits.AdditionalFilter;
            }
            set
            {
                // The wait cursor covers the filtering work done inside the AdditionalFilter
                // assignment. Focus then returns to the list so keyboard navigation continues.
                Cursor.Current = Cursors.WaitCursor;
                dlvSuits.AdditionalFilter = value;
                Cursor.Current = Cursors.Default;
                dlvSuits.Focus();
            }
        }

        public int Count
        {
            get
            {
                // Counts the rows in Items, so it is the number shown after filtering.
                // cmSuit_Opening uses it to decide which menu items are visible.
                return dlvSuits.Items.Count;
            }
        }

        /// <summary>
        /// Обновление списка Исков
        /// </summary>
        public void UpdateSuitList(DateTime DateBegin, DateTime DateEnd, string paramStr, string filterStr)
        {
            // Pending window messages are processed first, so the form repaints before the
            // possibly long load.
            Application.DoEvents();
            if (DateBegin > DateEnd)
            {
                // A start date later than the end date stops the update after showing a message.
                // The list keeps its old content.
                Informant.ShowCancel("Неверно задан период создания иска!");
                DateBegin = DateEnd;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Refresh repaints the now-empty view so the "updating" text is visible while
                // GetAllSuits runs.
                dlvSuits.EmptyListMsg = "Список обновляется...";
                dlvSuits.Refresh();
                // Обновляю счетчик записей в строке статуса
                ViewPresenter.View.SetAllCount(dlvSuits.Items.Count);
                // The period, parameter string and filter string go unchanged to the presenter,
                // which builds the suit set. ShowSuitsList then binds it and resets the counters.
                IEnumerable<Suit> result = ViewPresenter.GetAllSuits(DateBegin, DateEnd, paramStr, filterStr);
                ShowSuitsList(result);
                dlvSuits.EmptyListMsg = "Иски не найдены";
                Cursor.Current = Cursors.Default;
                // The list-update event fires only after a successful load. The catch blocks below
                // do not raise it.
                ViewPresenter.ListUpdateEvent(this, null);
            }
            // ArgumentNullException при вызове из 1с, где явно не указан SourceId.
            catch (ArgumentNullException)
            {
                // Every failure path restores the normal empty-list text and cursor, so the
                // "updating" text does not remain after an error.
                dlvSuits.EmptyListMsg = "Иски не найдены";
                Cursor.Current = Cursors.Default;
                Informant.ShowCancel("Ошибка", "Не задан источник данных (SourceId) при вызове формы!");
            }
            catch (Exception e)
            {
                dlvSuits.EmptyListMsg = "Иски не найдены";
                Cursor.Current = Cursors.Default;
                Informant.ShowError(e);
            }
        }

        /// <summary>
        /// Отображение списка Исков
        /// </summary>
        /// <param name="suits">Иск</param>
        public void ShowSuitsList(IEnumerable<Suit> suits)
        {
            // The list is cleared and repainted before the new data is bound, so the old rows are
            // not left on screen during a slow bind.
            dlvSuits.ClearObjects();
            dlvSuits.Refresh();
            dlvSuits.BeginUpdate();

            //Сброс списка
            dlvSuits.Objects = null;
            // Removing the default renderer drops any highlighting that ApplyFilter installed, so
            // a new list starts without highlighted text.
            dlvSuits.DefaultRenderer = null;
            dlvSuits.Items.Clear();

            //Выгружаю новый список Исков
            dlvSuits.Objects = suits;
            dlvSuits.EndUpdate();

            if (ViewPresenter != null)
            {
                //Обновляю счетчик в строке статуса
                ViewPresenter.View.SetAllCount(dlvSuits.Items.Count);
                //Сброс счетчика отмеченных записей в строке статуса
                ViewPresenter.View.SetCheckedCount(0);
            }
        }

        /// <summary>
        /// Фильтрация списка Исков
        /// </summary>
        public void ApplyFilter(string text)
        {
            // With matchKind at 0, the switch always takes its default branch, so non-empty text
            // builds a Contains filter.
            int matchKind = 0;

            TextMatchFilter filter = null;

            // Empty or null text leaves filter null. Assigning null as AdditionalFilter below then
            // shows every row again.
            if (!String.IsNullOrEmpty(text))
            {
                switch (matchKind)
                {
                    case 1:
                        filter = TextMatchFilter.Prefix(dlvSuits, text);
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(dlvSuits, text);
                        break;
                    default:
                        filter = TextMatchFilter.Contains(dlvSuits, text);
                        break;
                }
            }

            if (filter == null)
            {
                dlvSuits.DefaultRenderer = null;
            }
            else
            {
                // text highlighting requested
                dlvSuits.DefaultRenderer = new HighlightTextRenderer(filter);
            }

            // Some lists have renderers that time the list filtering.
            // Normally, we would just let the model objects do the actual string comparison, but in this case
            // we want the renderers to use the filter's comparison logic, hence we pass the filter to them.
            var highlightingRenderer = dlvSuits.GetColumn(0).Renderer as HighlightTextRenderer;
            // The first column's renderer is pointed at the same filter only when it is itself a
            // HighlightTextRenderer. For other renderers this step is skipped.
            if (highlightingRenderer != null)
            {
                highlightingRenderer.Filter = filter;
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            //refresh list
            dlvSuits.AdditionalFilter = filter;

            sw.Stop();
        }

        /// <summary>
        /// Экспорт приложения в Excel по фильтру
        /// </summary>    
        /// <param name="fileName">Имя файла</param>
        public void ExportToExcelEX(string fileName)
        {
            // An empty list shows a warning and exports nothing.
            if (dlvSuits.GetItemCount() <= 0)
            {
                Informant.ShowWarning("Список пуст!");
                return;
            }
            List<string> displayName = new List<string>();
            List<string> lobjectfieldname = new List<string>();
            // Builds two parallel lists: header texts and the property names they come from, kept
            // in the same order. Columns holds only the columns shown, in their current order, so
            // hidden columns are left out of the export.
            foreach (ColumnHeader item in dlvSuits.Columns)
            {
                displayName.Add(item.Text);
                lobjectfieldname.Add(((OLVColumn)dlvSuits.Columns[item.Index]).AspectName);
                //Если колонка с суммами, укажем что мы их выводим отдельно 
                if (item.Text.Equals("Сумма долга"))
                {
                    displayName.Add("Госпошлина");
                    lobjectfieldname.Add("duty1");
                    displayName.Add("Накладные расходы");
                    lobjectfieldname.Add("duty2");
                    displayName.Add("Пеня");
                    lobjectfieldname.Add("Penalty");
                }
            }
            // This last pair always maps to IsOldSuit. The presenter receives it under the name
            // ExcRowFormat.
            displayName.Add("ExcRowFormat");
            lobjectfieldname.Add("IsOldSuit");

            // The model objects bound to the list are the rows passed to the presenter for export.
            var suits = ((IEnumerable)dlvSuits.Objects).Cast<Suit>().ToList();
            ViewPresenter.ExportSuitsToExcelEx(fileName, suits, displayName, lobjectfieldname);
            Informant.ShowInformation(@"Экспорт реестра исков завершён.", string.Format(@"Адрес файла: {0}", fileName));
        }

        /// <summary>
        /// Экспорт приложения в Excel по фильтру
        /// </summary>    
        /// <param name="fileName">Имя файла</param>
        ///<param name="DateBegin">Дата начала выборки</param>
        ///<param name="DateEnd">Дата окончания выборки</param>
        public void ExportToExcel(string fileName, DateTime DateBegin, DateTime DateEnd, string paramStr, string filterStr)
        {
            // Словарь для заполнения свойств компонента, чтобы потом использовать его в экспорте
            Dictionary<string, string> dColumns = new Dictionary<string, string>();

            // Словарь для подготовки связи нужных свойств на экспорт и колонок в слое пользовательского отображения
            Dictionary<string, string> dOrigin = new Dictionary<string, string>() 
                                                                                 {
                                                                                    {"suitid", "suitid"},
                                                                                    {"eventdate", "createddate"},  
                                                                                    {"number_case_court", "numbercasecourt"},
                                                                                    {"suitnumber", "suitnumber"},
                                                                                    {"fio", "fio"},
                                                                                    {"address", "address"},
                                                                                    {"debtsum", "debtsum"},
                                                                                    {"number", "number"},
                                                                                    {"paymentperiodstart", "paymentperiodstart"},
                                                                                    {"paymentperiodend", "paymentperiodend"},
                                                                                    {"suitstate", "suitstate"},
                                                                                    {"fullsuitamount", "fullsuitamount"},
                                                                                    {"balance", "balance"},
                                                                                    {"duty_balance", "duty_balance"},
                                                                                    {"penalty_balance", "penalty_balance"},
                                                                                    {"suittype", "suittypedescription"}
                                                                                  };

            // Maps each shown column's lower-cased aspect name to its header text. Two columns
            // with the same aspect name would make Add throw.
            for (int i = 0; i < dlvSuits.Columns.Count; i++)
            {
                OLVColumn col = (OLVColumn) dlvSuits.Columns[i];
                dColumns.Add(col.AspectName.ToLowerInvariant(), col.Text);
            }

            Dictionary<string, string> dlvkeysattr = new Dictionary<string, string>();
            // Each export key is kept only when its column is shown, and it is paired with that
            // column's header. For example, "eventdate" maps to "createddate", which matches
            // CreatedDate and gives "eventdate" paired with "Дата создания".
            foreach (var kv in dOrigin)
            {
                if (dColumns.ContainsKey(kv.Value))
                {
                    dlvkeysattr.Add(kv.Key, dColumns[kv.Value]);
                }
            }

            // The presenter runs its own query with the given period, parameter string and filter
            // string, so the listed models are not passed. With no shown column matched, this call
            // is skipped.
            if (dlvkeysattr.Count > 0)
            {
                ViewPresenter.ExportSuitsToExcel(fileName, DateBegin, DateEnd, dlvkeysattr, paramStr, filterStr);
            }
            Informant.ShowInformation("Экспорт реестра исков завершён.",
                                      string.Format("Файл находится в папке {0}", fileName));
        }

        /// <summary>
        /// Поиск (выделение) текущего иска
        /// </summary>
        public bool FindSuit(long suitId)
        {
            bool found = false;

            // Only rows in Items are searched, and the first row whose SuitId matches is selected
            // and focused. RefreshItem relies on that selection.
            foreach (OLVListItem item in dlvSuits.Items)
            {
                Suit cs = item.RowObject as Suit;
                if (cs.SuitId == suitId)
                {
                    dlvSuits.Items[item.Index].Selected = true;
                    dlvSuits.Items[item.Index].Focused = true;
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Показ флажков отбора иска в списке иска
        /// </summary>
        /// <param name="Checked">Показывать флажки отбора иска или нет</param>
        public void SetCheckedList(bool Checked)
        {
            // Turning the check boxes on or off changes how the list can be used. DropCheckedSuits
            // and the collection linking read CheckedItems.
            dlvSuits.CheckBoxes = Checked;
        }

        /// <summary>
        /// Отдает текущую строку выделенную в списке иска
        /// </summary>
        /// <returns>Текущую строку иска</returns>
        public OLVListItem GetCurrentSuitRow()
        {
            return dlvSuits.SelectedItem;
        }

        /// <summary>
        /// Отмечает все записи в списке иска
        /// </summary>
        /// <param name="check">Флаг отметки записей</param>
        public void CheckAllRows(CheckState check)
        {
            dlvSuits.BeginUpdate();
            // Any state other than Checked, Indeterminate included, clears every check mark.
            if (check.Equals(CheckState.Checked))
            {
                dlvSuits.CheckAll();
            }
            else
            {
                dlvSuits.UncheckAll();
            }
            dlvSuits.EndUpdate();
        }

        /// <summary>
        /// Отмеченные строки в списке иска в строку
        /// </summary>
        /// <param name="count">Количество отмеченных записей</param>
        /// <returns>Массив идентификаторов иска</returns>
        private long[] StrCheckedSuits(out int count)
        {
            // Collects the IDs of the checked rows in the order of CheckedItems. The count
            // returned equals the length of the array.
            List<long> suits = new List<long>();
            count = -1;
            foreach (OLVListItem item in dlvSuits.CheckedItems)
            {
                suits.Add((item.RowObject as Suit).SuitId);
            }
            count = suits.Count;
            return suits.ToArray();
        }

        /// <summary>
        /// Удаление множества исков из списка исков
        /// </summary>
        public bool DropCheckedSuits(out string errText)
        {
            int count;
            long[] suits = StrCheckedSuits(out count);
            errText = string.Empty;
            if (count == -1)
            {
                return false;
            }

            // Deletion needs three confirmations in a row: a yes/no warning, a non-cancelled
            // reason input, and a final yes. Declining any of them returns false and leaves
            // errText empty.
            if (Informant.ShowQuestion("ВНИМАНИЕ!", string.Format("Отобранные иски будут удалены без возможности восстановления!{0}Продолжить удаление?", Environment.NewLine)) != DialogResult.Yes)
            {
                return false;
            }

            string reasonstr = string.Empty;
            if (!Informant.InputString("Укажите причину-основание для удаления пакетов:", ref reasonstr))
                return false;
            if (Informant.ShowQuestion("ВНИМАНИЕ!", "Вы уверены?") != DialogResult.Yes)
            {
                return false;
            }

            // The reason is prefixed with the lower-cased Windows user name. For example, user
            // OPERATOR with reason "duplicate" gives "operator: duplicate".
            return ViewPresenter.DropSuits(suits, string.Format("{0}: {1}", Environment.UserName.ToLower(), reasonstr),out errText);
        }

        #endregion

        private void cmiOpenSuit_Click(object sender, EventArgs e)
        {
            ShowSuitForm(sender, e);
        }

        private void cmSuit_Opening(object sender, CancelEventArgs e)
        {
            // Both flags require a loaded list and either drop or enforcement mode. The first
            // needs at least one row and the second at least two. For example, with Count 1,
            // "mark" and "clear marks" are shown, while "mark all" and the separator are hidden.
            var isItemsChecked  = Manager.listIsUpdated && (Manager.DropMode || Manager.OwexMode) && Count > 0;
            var hasManyChecked = Manager.listIsUpdated && (Manager.DropMode || Manager.OwexMode) && Count > 1;
            var stateCollection = new[] { isItemsChecked, hasManyChecked };

            cmiOpenSuit.Visible = Count > 0;
            if (stateCollection[0])
            {
                var row = GetCurrentSuitRow();
                if (row != null)
                {
                    // The item's text follows the current row's check state, so the same item
                    // either marks or unmarks the row.
                    cmiSetCheckedState.Text = row.CheckState == CheckState.Unchecked ? "Отметить" : "Снять отметку";
                }
            }
            cmiSetCheckedState.Visible = stateCollection[0];
            cmiSetAllCheckedState.Visible = stateCollection[1];
            cmiUncheckAll.Visible = stateCollection[0];
            toolStripSeparator.Visible = stateCollection[0] && stateCollection[1];
        }

        private void cmiSetCheckedState_Click(object sender, EventArgs e)
        {
            var row = GetCurrentSuitRow();
            if (row != null)
            {
                if (row.CheckState == CheckState.Unchecked)
                {
                    // The check is toggled through the model object, and the ItemChecked handler
                    // then updates the status-bar counter.
                    dlvSuits.CheckObject(row.RowObject);
                }
                else
                {
                    dlvSuits.UncheckObject(row.RowObject);
                }
            }
        }

        private void cmiSetAllCheckedState_Click(object sender, EventArgs e)
        {
            CheckAllRows(CheckState.Checked);
        }

        private void cmiUncheckAll_Click(object sender, EventArgs e)
        {
            CheckAllRows(CheckState.Unchecked);
        }

        /// <summary>
        /// Связка иска с реестром печати заявлений на возбуждение исполнительного производства.
        /// </summary>
        public void LinkSuitToEnforcementRegistry()
        {
            var row = GetCurrentSuitRow();
            // Two separate mode flags are read here: the view's OwexMode and the manager's.
            // Manager.OwexMode is tested first and leads to the checked-rows path, while the
            // view's flag alone leads to the single-row path.
            if (ViewPresenter.View.OwexMode && row == null)
            {
                return;
            }
            // Если ни один документ не отмечен, покажем подсказку
            if (Manager.OwexMode && dlvSuits.CheckedItems.Count == 0)
            {
                Informant.ShowInformation(@"Выделите флажком судебные документы для добавления к реестру печати заявлений «о возбуждении исполнительного производства» и повторите попытку.");
                return;
            }
            // Если число документов более одного, покажем сообщение с выбором варианта добавления
            if (Manager.OwexMode)
            {
                LinkSuitCollectionToEnforcementRegistry();
                return;
            }
            // Если число документов равно одному, работаем как прежде.
            if (ViewPresenter.View.OwexMode)
            {
                LinkOneSuitToEnforcementRegistry();
                return;
            }
        }
        /// <summary>
        /// Связка выделенных иск с реестром печати заявлений на возбуждение исполнительного производства.
        /// </summary>
        private void LinkSuitCollectionToEnforcementRegistry()
        {
            int count;
            long[] suits = StrCheckedSuits(out count);
            // StrCheckedSuits sets count to the number of checked IDs.
            if (count == -1) return;

            string question = string.Format("Добавить судебные документы в количестве {0} штук к реестру печати заявлений «о возбуждении исполнительного производства»?", count);
            if (Informant.ShowQuestion(question) != DialogResult.Yes)
            {
                return;
            }
            long orderId = 0;
            // On success the presenter returns the registry number in orderId. That number is
            // shown, and all check marks are cleared so the same rows are not added twice by
            // mistake.
            if (ViewPresenter.LinkSuitCollectionToEnforcementRegistry(suits, out orderId))
            {
                Informant.ShowApply(string.Format("Документы успешно добавлены к реестру №:{0}.", orderId));
                CheckAllRows(CheckState.Unchecked);
            }
        }
        /// <summary>
        /// Связка текущей записи иска с реестром печати заявлений на возбуждение исполнительного производства.
        /// </summary>
        private void LinkOneSuitToEnforcementRegistry()
        {
            var row = GetCurrentSuitRow();
            if (row == null)
            {
                return;
            }

            string question = String.Format("Добавить судебный документ #{0} к реестру печати заявлений «о возбуждении исполнительного производства»?",
                                            ((Suit)row.RowObject).SuitId);
            if (Informant.ShowQuestion(question) != DialogResult.Yes)
            {
                return;
            }

            long orderId = 0;
            // A single suit goes through the same presenter call as a one-element array. On
            // success the check marks are cleared as well.
            if (ViewPresenter.LinkSuitCollectionToEnforcementRegistry(new long[] { ((Suit)row.RowObject).SuitId }, out orderId))
            {
                Informant.ShowApply("Документ добавлен");
                CheckAllRows(CheckState.Unchecked);
            }
        }


        private void dlvSuits_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (ViewPresenter != null)
            {
                // Runs on each check change and writes the number of checked rows to the status
                // bar. A null CheckedItems counts as 0.
                ViewPresenter.View.SetCheckedCount(dlvSuits.CheckedItems == null
                                                       ? 0
                                                       : dlvSuits.CheckedItems.Count);
            }
        }
    }
}
