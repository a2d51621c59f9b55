using System;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    public partial class Pager : UserControl
    {
        private int _pageSize = 1;
        private long _itemCount;
        private int _currentPage = 1;

        /// <summary>
        /// Links for the first, previous, next and last pages around the current-page label.
        /// </summary>
        public Pager()
        {
            InitializeComponent();
            llbPrev.LinkClicked += (sender, e) => CurrentPage--;
            llbNext.LinkClicked += (sender, e) => CurrentPage++;
            llbLast.LinkClicked += (sender, e) => CurrentPage = PageCount;
            ShowPage();
        }

        /// <summary>
        /// Выбрана другая страница
        /// </summary>
        public event EventHandler PageChanged;

        /// <summary>
        /// Строк на странице, не меньше 1
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = Math.Max(1, value);
                ShowPage();
            }
        }

        /// <summary>
        /// Всего строк; текущая страница остается в пределах нового числа страниц
        /// </summary>
        public long ItemCount
        {
            get { return _itemCount; }
            set
            {
                _itemCount = Math.Max(0, value);
                ShowPage();
            }
        }

        /// <summary>
        /// Число страниц: строки делятся на PageSize с округлением вверх, и хотя бы одна страница
        /// есть всегда (например, 21 строка по 10 дают 3 страницы, 0 строк - 1)
        /// </summary>
        public int PageCount
        {
            get { return _itemCount == 0 ? 1 : (int)((_itemCount + _pageSize - 1) / _pageSize); }
        }

        /// <summary>
        /// Текущая страница, с 1; значение вне 1..PageCount прижимается к ближайшей границе
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                int page = Math.Min(Math.Max(1, value), PageCount);
                if (page == _currentPage)
                    return;
                _currentPage = page;
                ShowPage();
                if (PageChanged != null)
                    PageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps the current page within the page count and enables only the links that lead
        /// somewhere.
        /// </summary>
        private void ShowPage()
        {
            _currentPage = Math.Min(Math.Max(1, _currentPage), PageCount);
            lblCurrent.Text = string.Format("{0}/{1}", _currentPage, PageCount);
            llbFirst.Enabled = llbPrev.Enabled = _currentPage > 1;
            llbNext.Enabled = llbLast.Enabled = _currentPage < PageCount;
        }

        private void llbFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CurrentPage = 1;
        }
    }
}
