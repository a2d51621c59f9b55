using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    /// <summary>
    /// Панель поиска объекта по строке: Enter ищет объекты через SearchObjectService и выводит
    /// найденные списком по FinedObjectListLimit строк на страницу, страницы листает Pager. Выбор
    /// строки вызывает FinedObjectSelect, правка строки поиска после выбора - WaitngSelectFinedObject.
    /// </summary>
    public partial class SearchObjectPanel : UserControl
    {
        private long _finedObjectId = Base.InvalidId;
        private string _searchText = string.Empty;
        private long _searchId = Base.InvalidId;
        // Set while the panel writes the chosen object's text into the search box.
        private bool _isTextSetBySelection;

        public SearchObjectPanel()
        {
            InitializeComponent();
            FinedObjectListLimit = 10;
            SearchStringLengthMin = 1;
            IsAutoShowFinedObjectList = true;
            PageNameForPaging = "страница";
            pager.PageChanged += (sender, e) => ShowFinedObjects(pager.CurrentPage);
        }

        /// <summary>
        /// Выбран найденный объект; его код в GetFinedObjectId()
        /// </summary>
        public event EventHandler FinedObjectSelect;

        /// <summary>
        /// Строка поиска изменена после выбора: объект не выбран, пока не выбран новый
        /// </summary>
        public event EventHandler WaitngSelectFinedObject;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISearchObjectService SearchObjectService { get; set; }

        /// <summary>
        /// Строк найденных объектов на странице
        /// </summary>
        public int FinedObjectListLimit
        {
            get { return pager.PageSize; }
            set { pager.PageSize = value; }
        }

        /// <summary>
        /// Наименьшая длина строки поиска
        /// </summary>
        public int SearchStringLengthMin { get; set; }

        /// <summary>
        /// Раскрывать список найденных объектов сразу после поиска
        /// </summary>
        public bool IsAutoShowFinedObjectList { get; set; }

        /// <summary>
        /// Найденное листается по страницам; иначе выводится только первая страница
        /// </summary>
        public bool IsHasPaging { get; set; }

        /// <summary>
        /// Слово "страница" в подсказке листания
        /// </summary>
        public string PageNameForPaging { get; set; }

        /// <summary>
        /// Код выбранного объекта, Base.InvalidId пока ничего не выбрано
        /// </summary>
        public long GetFinedObjectId()
        {
            return _finedObjectId;
        }

        public string GetSearchText()
        {
            return tbSearch.Text;
        }

        public void Clear()
        {
            _finedObjectId = Base.InvalidId;
            _searchText = string.Empty;
            _searchId = Base.InvalidId;
            _isTextSetBySelection = true;
            tbSearch.Text = string.Empty;
            _isTextSetBySelection = false;
            lbFinedObjects.Items.Clear();
            ddFinedObjects.Close();
            pager.ItemCount = 0;
            pager.Visible = false;
        }

        /// <summary>
        /// Ищет объекты по строке; единственный найденный сразу выбирается
        /// </summary>
        public void SearchObjectByText(string text)
        {
            _isTextSetBySelection = true;
            tbSearch.Text = text;
            _isTextSetBySelection = false;
            Search(text, Base.InvalidId);
        }

        /// <summary>
        /// Находит и выбирает объект по его коду
        /// </summary>
        public void SearchObjectById(long id)
        {
            Search(string.Empty, id);
        }

        private void Search(string text, long id)
        {
            if (SearchObjectService == null || (id == Base.InvalidId && text.Trim().Length < SearchStringLengthMin))
                return;
            _searchText = text.Trim();
            _searchId = id;
            pager.ItemCount = id == Base.InvalidId ? SearchObjectService.GetCountFinedObject(_searchText) : 1;
            pager.CurrentPage = 1;
            pager.Visible = IsHasPaging && pager.PageCount > 1;
            toolTip.SetToolTip(pager, string.Format("{0} {1} из {2}", PageNameForPaging, pager.CurrentPage, pager.PageCount));
            ShowFinedObjects(1);
        }

        /// <summary>
        /// Lists one page of the objects found. A single object found is chosen at once.
        /// </summary>
        private void ShowFinedObjects(int page)
        {
            Dictionary<long, string> fined = SearchObjectService.GetFinedObject(_searchText, _searchId, FinedObjectListLimit, page);
            toolTip.SetToolTip(pager, string.Format("{0} {1} из {2}", PageNameForPaging, page, pager.PageCount));
            lbFinedObjects.Items.Clear();
            lbFinedObjects.Items.AddRange(fined.Cast<object>().ToArray());

            if (fined.Count == 1 && pager.PageCount == 1)
            {
                SelectFinedObject(fined.First());
                return;
            }
            if (fined.Count > 0 && IsAutoShowFinedObjectList)
                ShowFinedObjectList();
        }

        private void ShowFinedObjectList()
        {
            if (lbFinedObjects.Items.Count == 0 || !IsHandleCreated)
                return;
            lbFinedObjects.Width = tbSearch.Width;
            lbFinedObjects.Height = Math.Min(lbFinedObjects.Items.Count, FinedObjectListLimit) * lbFinedObjects.ItemHeight + 4;
            ddFinedObjects.Show(tbSearch, 0, tbSearch.Height);
            lbFinedObjects.Focus();
        }

        private void SelectFinedObject(KeyValuePair<long, string> fined)
        {
            ddFinedObjects.Close();
            _finedObjectId = fined.Key;
            _isTextSetBySelection = true;
            tbSearch.Text = fined.Value;
            _isTextSetBySelection = false;
            if (FinedObjectSelect != null)
                FinedObjectSelect(this, EventArgs.Empty);
        }

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            if (_isTextSetBySelection || _finedObjectId == Base.InvalidId)
                return;
            _finedObjectId = Base.InvalidId;
            if (WaitngSelectFinedObject != null)
                WaitngSelectFinedObject(this, EventArgs.Empty);
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Search(tbSearch.Text, Base.InvalidId);
            }
            else if (e.KeyCode == Keys.Down)
            {
                ShowFinedObjectList();
            }
        }

        private void lbFinedObjects_Choose(object sender, EventArgs e)
        {
            if (lbFinedObjects.SelectedItem != null)
                SelectFinedObject((KeyValuePair<long, string>)lbFinedObjects.SelectedItem);
        }

        private void lbFinedObjects_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                lbFinedObjects_Choose(sender, e);
        }
    }
}
