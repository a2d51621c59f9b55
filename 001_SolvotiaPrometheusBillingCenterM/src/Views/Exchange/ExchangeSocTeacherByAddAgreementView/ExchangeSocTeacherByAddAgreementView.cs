/*
 * Shows one month of teacher lines from an exchange file in a list and lets the user load them,
 * import a file, link lines to accounts, remove links, export and build a report. Each button
 * handler gathers the selected month, the presenter's source id and, where needed, the chosen
 * lines, then calls the presenter. The presenter calls back through BindTeacherList and the
 * SetLink methods to redraw rows. Each row keeps its import line object in Tag, and FillItem
 * rebuilds the row's cells from that object, so rows and objects must stay paired. The presenter
 * must be injected before OnLoad, which uses it at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView
{
    /// <summary>
    /// Обмен с ОСЗН по педагогам: загрузка файла за месяц, привязка строк файла к лицевым и выгрузка.
    /// </summary>
    [SmartPart]
    public partial class ExchangeSocTeacherByAddAgreementView : PrometheusView, IExchangeSocTeacherByAddAgreementView
    {
        /// <summary>
        /// Assigned by the Presenter setter and disposed together with the view.
        /// </summary>
        private ExchangeSocTeacherByAddAgreementViewPresenter _presenter;

        public ExchangeSocTeacherByAddAgreementView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder builds a new presenter for this view and assigns it here. The setter
        /// points the presenter's View back at this instance so its callbacks reach the list.
        /// </summary>
        [CreateNew]
        public ExchangeSocTeacherByAddAgreementViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        private DateTime Month
        {
            // Normalizes the picked date to day 1 of its month, so a picker value on day 17 gives
            // day 1 of the same month and year; every presenter call receives this value.
            get { return new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1); }
        }

        /// <summary>
        /// The presenter is called before base.OnLoad, so it must already be set. The method then
        /// snaps the picker to the first of its month and gives the account picker the UI data
        /// source service from the presenter's WorkItem.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            dtpMonth.Value = Month;
            accountPicker1.AccountPickerService = _presenter.WorkItem.Services.Get<IUiDataSourceService>();
        }

        #region IExchangeSocTeacherByAddAgreementView

        /// <summary>
        /// Replaces all rows with one row per line, in the given order, and stores each line in Tag
        /// for FillItem and later lookups; an empty collection leaves the list empty. BeginUpdate
        /// and EndUpdate keep the control from redrawing after every row.
        /// </summary>
        public void BindTeacherList(ReadOnlyCollection<OsznTeacherImportLine> teacherList)
        {
            lvTeachers.BeginUpdate();
            lvTeachers.Items.Clear();
            foreach (var teacher in teacherList)
            {
                var item = new ListViewItem { Tag = teacher };
                FillItem(item);
                lvTeachers.Items.Add(item);
            }
            lvTeachers.EndUpdate();
        }

        /// <summary>
        /// Строка списка с той же строкой файла получает привязанную копию.
        /// </summary>
        public void SetLinkForTeacher(OsznTeacherImportLine teacherList)
        {
            // Rows whose Tag compares equal to the argument with == take the argument as their Tag
            // and are redrawn; all other rows stay as they are.
            foreach (ListViewItem item in lvTeachers.Items)
            {
                if ((OsznTeacherImportLine)item.Tag == teacherList)
                {
                    item.Tag = teacherList;
                    FillItem(item);
                }
            }
        }

        public void SetLinkForTeachers(List<OsznTeacherImportLine> teachers)
        {
            foreach (ListViewItem item in lvTeachers.Items)
            {
                // Redraws only rows whose Tag is the very same object as one in the list, so
                // callers must pass instances taken from the rows, such as those SelectedTeachers
                // returns; equal copies are ignored.
                if (teachers.Any(teacher => ReferenceEquals(teacher, item.Tag)))
                    FillItem(item);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds every cell from Tag, so a row can be refilled after linking. The cell order
        /// follows the column headers.
        /// </summary>
        private static void FillItem(ListViewItem item)
        {
            var teacher = (OsznTeacherImportLine)item.Tag;
            item.SubItems.Clear();
            item.Text = teacher.AccountNumber;
            // The address keeps only non-empty parts joined by comma and space, so the parts A, B,
            // empty, empty, 5 give "A, B, 5". An account id of zero or less shows an empty cell.
            item.SubItems.AddRange(new[]
            {
                teacher.SurName, teacher.Name, teacher.MiddleName,
                string.Join(", ", new[] { teacher.Place, teacher.Street, teacher.House, teacher.HouseDetails, teacher.Flat }.Where(part => !string.IsNullOrEmpty(part))),
                teacher.FirstObtainServiceName, teacher.FirstObtainServiceSocialPayment,
                teacher.SecondObtainServiceName, teacher.SecondObtainServiceSocialPayment,
                teacher.ThirdObtainServiceName, teacher.ThirdObtainServiceSocialPayment,
                teacher.AccountId > 0 ? teacher.AccountId.ToString() : string.Empty
            });
        }

        /// <summary>
        /// Выделенные строки, а если ничего не выделено - все строки списка.
        /// </summary>
        private List<OsznTeacherImportLine> SelectedTeachers()
        {
            // With no rows at all the result is an empty list, so auto-link and delete-link then
            // receive nothing.
            var items = lvTeachers.SelectedItems.Count > 0 ? lvTeachers.SelectedItems.Cast<ListViewItem>() : lvTeachers.Items.Cast<ListViewItem>();
            return items.Select(item => (OsznTeacherImportLine)item.Tag).ToList();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            _presenter.LoadData(_presenter._sourceId, Month);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only dbf, xls and xlsx files are offered; cancelling the dialog imports nothing.
            using (var dialog = new OpenFileDialog { Filter = @"Файлы ОСЗН (*.dbf;*.xls;*.xlsx)|*.dbf;*.xls;*.xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    _presenter.ImportFile(new FileInfo(dialog.FileName), _presenter._sourceId, Month);
            }
        }

        private void btnAutoLink_Click(object sender, EventArgs e)
        {
            _presenter.TryToSetLink(_presenter._sourceId, Month, SelectedTeachers());
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            // Does nothing unless exactly one row is selected and the picker holds an account id
            // of at least 1.
            if (lvTeachers.SelectedItems.Count != 1 || accountPicker1.AccountFullNumber.AccountId < 1)
                return;
            // Привязка идет на копии: при отказе сервиса строка списка остается прежней.
            var teacher = (OsznTeacherImportLine)((OsznTeacherImportLine)lvTeachers.SelectedItems[0].Tag).Clone();
            // The copy carries both the account id and its service group from the picker to the
            // presenter.
            teacher.AccountId = accountPicker1.AccountFullNumber.AccountId;
            teacher.ServiceGroupId = accountPicker1.AccountFullNumber.ServiceGroupId;
            _presenter.SetLink(_presenter._sourceId, Month, teacher);
        }

        private void btnDeleteLink_Click(object sender, EventArgs e)
        {
            _presenter.DeleteLinks(_presenter._sourceId, Month, SelectedTeachers());
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            _presenter.ExportData(_presenter._sourceId, Month);
        }

        private void btnExportReport_Click(object sender, EventArgs e)
        {
            _presenter.ExportReport(_presenter._sourceId, Month);
        }

        /// <summary>
        /// При выгрузке очищаем ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The view owns its presenter, so disposing the view disposes the presenter first,
            // then the designer components and the base control.
            if (disposing)
            {
                if (_presenter != null)
                {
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
