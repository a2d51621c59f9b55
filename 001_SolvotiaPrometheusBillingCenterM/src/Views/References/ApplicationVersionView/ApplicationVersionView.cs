/*
 * Fills a version drop-down from the presenter's database version list, then on each version pick
 * or full-history checkbox click loads that version's change history into the list view. The
 * presenter is injected through the Presenter setter before OnLoad runs. The DataSet from the
 * latest load is kept in _ds so the Excel export writes the same rows the list shows. Selecting a
 * row copies its change text into the read-only box below, and clicking a header sorts the list by
 * that column.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ApplicationVersionView
{
    [SmartPart]
    public partial class ApplicationVersionView : PrometheusView, IApplicationVersionView
    {
        ListViewColumnSorter _lvwColumnSorter;
        /// <summary>
        /// Replaced on every history load, and its column names are changed in place by the export.
        /// </summary>
        DataSet _ds;
        private ApplicationVersionViewPresenter _presenter;

        public ApplicationVersionView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public ApplicationVersionViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter a back-reference so it can call into this view.
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Relies on the presenter having been injected already; if it is null, this call
            // throws.
            _presenter.OnViewReady();

            base.OnLoad(e);

            base.ViewTitle = labelTitle.Text;
            _lvwColumnSorter = new ListViewColumnSorter();
            lvVersionHist.ListViewItemSorter = _lvwColumnSorter;

            // Keeps a version if l1 is not "0", or if l1 is "0" and l2 is 27 or more. For example,
            // l1 "0" with l2 "26" is skipped and l2 "27" is added. Because of short-circuiting, l2
            // is parsed only when l1 is "0".
            foreach (DataRow row in _presenter.GetDBVersions().Rows)
                if (row["l1"].ToString() != "0" || Convert.ToInt16(row["l2"].ToString()) >= 27)
                    cmbDBVersion.Items.Add(row["version"].ToString());

            //Растянуть колнку змен-й.
            FitColumns();
        }

        /// <summary>
        /// Clicking the current sort column flips its direction; clicking another column sorts by
        /// it ascending.
        /// </summary>
        private void lvVersionHist_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Определить, щелкнули ли мы по уже отсортированному столбцу.
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                // Изменить порядок сортировки.
                if (_lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    _lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                else
                    _lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                // Установить в поле SortColumn индекс текущего столбца.
                _lvwColumnSorter.SortColumn = e.Column;
                // Установить порядок по умолчанию = "по возрастанию".
                _lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Выполнить сортировку с помощью настраиваемого средства сравнения.
            lvVersionHist.Sort();
        }

        void UpdateVersionHist()
        {
            // The checkbox handler calls this without a version chosen, so it stops here with a
            // message instead of querying.
            if (string.IsNullOrEmpty(cmbDBVersion.Text)) { Informant.ShowInformation("Не задана версия!"); return; }

            lvVersionHist.Items.Clear();
            // Running row number shown in the first column; if it is still 1 after the loop, no
            // rows came back.
            int id = 1;

            _ds = new DataSet();
            _ds.Tables.Add(_presenter.GetVersionHist(cmbDBVersion.Text, chbFullHist.Checked));

            foreach (DataRow dr in _ds.Tables[0].Rows)
            {
                ListViewItem lvi = new ListViewItem(id.ToString());
                lvi.SubItems.Add(dr["task_number"].ToString());
                lvi.SubItems.Add(dr["change"].ToString());
                lvVersionHist.Items.Add(lvi);
                id++;
            }

            if (id == 1) Informant.ShowInformation("Нет информации о соверешенных изменениях для заданных параметров.");

            // Clearing the list drops the selection, so the detail box is emptied to match.
            tbChangeDescr.Text = "";
        }

        private void cmbDBVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDBVersion.SelectedItem != null)
            {
                UpdateVersionHist();
            }
        }

        private void chbFullHist_Click(object sender, EventArgs e)
        {
            UpdateVersionHist();
        }

        void FitColumns()
        {
            // The change column takes whatever width is left. For example, an 877-wide list with
            // columns of 60 and 90 gives it 727.
            lvVersionHist.Columns[2].Width = lvVersionHist.Width - lvVersionHist.Columns[0].Width - lvVersionHist.Columns[1].Width;
        }

        private void lvVersionHist_Resize(object sender, EventArgs e)
        {
            //Растянуть колнку змен-й.
            FitColumns();
        }

        private void lvVersionHist_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires on deselection, when nothing is selected, so the box then keeps
            // its previous text.
            if (lvVersionHist.SelectedItems.Count > 0)
            {
                tbChangeDescr.Text = lvVersionHist.SelectedItems[0].SubItems[2].Text;
            }
        }

        string VersionHistoryFileNameGenerate()
        {
            return string.Format("{0} изменений ИС \'\'Прометей\'\' - версия {1}",
                                 chbFullHist.Checked ? "Полная история" : "История",
                                 cmbDBVersion.Text
                );
        }

        private void btnSaveVersionHistoryInExcel_Click(object sender, EventArgs e)
        {
            // _ds is null until the first history load.
            if (lvVersionHist.Items.Count == 0 || _ds == null)
            {
                MessageBoxConstant.ValidationAbort("", new List<string>() { "\n\rИстория версий пуста и не будет сохранена" });
                return;
            }

            saveFileDialog.Filter = "Файлы excel|*.xlsx";
            saveFileDialog.Title = "Сохраняем историю версий";
            saveFileDialog.FileName = this.VersionHistoryFileNameGenerate();

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                string fileName = saveFileDialog.FileName;

                // Renames the data columns to the visible header texts so the sheet uses them. The
                // Contains checks matter on a second export, when the columns already carry the
                // new names.
                if (_ds.Tables[0].Columns.Contains("task_number"))
                    _ds.Tables[0].Columns["task_number"].ColumnName = lvVersionHist.Columns[1].Text;
                if (_ds.Tables[0].Columns.Contains("change"))
                    _ds.Tables[0].Columns["change"].ColumnName = lvVersionHist.Columns[2].Text;

                _presenter.ExportToExcel(fileName, _ds, true, new string[0], false);
                // Forces a collection after the export to free memory held by the DataSet.
                GC.Collect(); // вызываем для освобождения памяти, которую занимает DataSet
                GC.WaitForPendingFinalizers();
                Cursor.Current = Cursors.Default;
                MessageBoxConstant.ExportToFileComplete(fileName);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Hides the view.
            HideView();
        }
    }
}
