/*
 * Shows documents filtered by type, document-date range and optional number and validity bounds,
 * and edits the selected one in an embedded DocumentAddPanel. The presenter arrives through the
 * Presenter setter before OnLoad, which reads the last charge date and document types through the
 * presenter's services, sets filter defaults, fills the type combo and wires the panel. The filter
 * button and the panel's save and delete events all rebuild the list through
 * FillDocumentsListByFilters. Selection changes push the selected DocumentPeriod, or a new empty
 * one, into the panel. _documentPeriod is the shared state that carries the current document
 * across list reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DocumentView
{
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    /// <summary>
    /// The presenter reaches this view through its View property, which the Presenter setter at the
    /// bottom of the class assigns.
    /// </summary>
    [SmartPart]
    public class DocumentView : PrometheusView, IDocumentView
    {
        /// <summary>
        /// список доступных типов документов из БД
        /// </summary>
        private List<DocumentType> _documentTypes;

        /// <summary>
        /// объект сортировщика таблицы для постролбовой сортировки
        /// </summary>
        private ListViewColumnSorter _lvColumnSorter;

        /// <summary>
        /// текущий выделенный документ
        /// </summary>
        private DocumentPeriod _documentPeriod;

        /// <summary>
        /// Представитель(Presenter) для этого представления.
        /// </summary>
        private DocumentViewPresenter _presenter;

        /// <summary>
        /// Container created first in InitializeComponent and passed to cbDocumentTypeFilter's
        /// constructor; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.Label lblDocumentTypeFilter;
        private Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox.TextSearchCombobox cbDocumentTypeFilter;
        private System.Windows.Forms.Label lblDocumentDateStartFilter;
        private System.Windows.Forms.DateTimePicker dtpDocumentDateStartFilter;
        private System.Windows.Forms.Label lblDocumentDateEndFilter;
        private System.Windows.Forms.DateTimePicker dtpDocumentDateEndFilter;
        private System.Windows.Forms.CheckBox chbDocumentPeriodStartFilter;
        private System.Windows.Forms.DateTimePicker dtpDocumentPeriodStartFilter;
        private System.Windows.Forms.DateTimePicker dtpDocumentPeriodEndFilter;
        private System.Windows.Forms.CheckBox chbDocumentPeriodEndFilter;
        private System.Windows.Forms.TextBox tbDocumentNumberFilter;
        private System.Windows.Forms.CheckBox chbDocumentNumberFilter;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.ListView lvDocuments;
        private System.Windows.Forms.ColumnHeader chDocumentNumber;
        private System.Windows.Forms.ColumnHeader chDocumentDate;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chPeriodStartDate;
        private System.Windows.Forms.ColumnHeader chPeriodEndDate;
        private System.Windows.Forms.ColumnHeader chEditable;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.ColumnHeader chDocumentType;
        private System.Windows.Forms.Label lblStatistics;
        private System.Windows.Forms.GroupBox gbDocumentEditing;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.ColumnHeader chCreateMonth;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ColumnHeader chIsApproved;
        private System.Windows.Forms.ColumnHeader chDocumentAmount;
        private System.Windows.Forms.ColumnHeader chIsDidWriteoff;
        private Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel documentAddPanel1;
        private System.Windows.Forms.ColumnHeader chAddress;

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public DocumentView()
        {
            // Only builds controls and wires handlers; no data is loaded here because all service
            // access goes through _presenter, which is injected after construction and is first
            // used in OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// Обработчик события соответствует прорисовке окна компоненты и является 
        /// точкой входа пользовательского интерфейса.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //Сначала уведомляется представитель, далее базовый обработчик и локальная логика
            _presenter.OnViewReady();
            // Runs after the presenter has been notified; the title label's designer text then
            // becomes the view title.
            base.OnLoad(e);
            base.ViewTitle = this.lbTitle.Text;

            //инициализиция объектов, заполнение полей объектными данными
            _lvColumnSorter = new ListViewColumnSorter();
            // The same sorter instance is later driven by lvDocuments_ColumnClick, so it must be
            // attached before any column click.
            lvDocuments.ListViewItemSorter = _lvColumnSorter; 
  
            // The last charge date anchors the default ranges below.
            DateTime lastcharge_date = _presenter.GetSettingService.GetLastChargeDate;
            lblStatistics.Text = "";

            Constants.Base.ControlDateTimeLimitSet(dtpDocumentDateStartFilter);
            Constants.Base.ControlDateTimeLimitSet(dtpDocumentDateEndFilter);
            Constants.Base.ControlDateTimeLimitSet(dtpDocumentPeriodStartFilter);
            Constants.Base.ControlDateTimeLimitSet(dtpDocumentPeriodEndFilter);

            // The document-date window starts the day after the date two months before the last
            // charge and ends today; for a last charge on 31.03, AddMonths(-2) gives 31.01 and
            // AddDays(1) gives 01.02.
            dtpDocumentDateStartFilter.Value = lastcharge_date.AddMonths(-2).AddDays(1);
            dtpDocumentDateEndFilter.Value = DateTime.Now.Date;

            // Validity-start defaults to the day after the last charge, and validity-end to
            // DatePeriodMax; both pickers are disabled in the designer, so these values only reach
            // the filter once their checkboxes are ticked.
            dtpDocumentPeriodStartFilter.Value = lastcharge_date.AddDays(1);
            dtpDocumentPeriodEndFilter.Value = Constants.Base.DatePeriodMax;

            // Types are cached once; the combo is filled from them, and loaded documents and the
            // saved document are matched against them by Id.
            _documentTypes = _presenter.GetDocumentService.GetDocumentTypes();
            // Starts with an empty period so the panel has an object before any row is selected.
            _documentPeriod = new DocumentPeriod();

            FillCbDocumentTypeFilterAndCbDocumentType();

            //инициализация панели редактора документов
            documentAddPanel1.DocumentService = _presenter.GetDocumentService;
            documentAddPanel1.SettingService = _presenter.GetSettingService;
            documentAddPanel1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;

            // The panel edits documents without letting the user change their type.
            documentAddPanel1.EnableSelectDocumentType = false;
            documentAddPanel1.DocumentPeriod = _documentPeriod;

            //регистрируем обработчики событий DocumentAddPanel
            documentAddPanel1.DocumentSaved += new EventHandler(this.HandlerDocumentSaved);
            // The list is not filled here; the first load happens only when the user applies the
            // filter.
            documentAddPanel1.DocumentDeleted += new EventHandler(this.HandlerDocumentDeleted);
        }

        /// <summary>
        /// Обработчик события документ сохранен
        /// </summary>
        public void HandlerDocumentSaved(Object sender, EventArgs e)
        {
            // Adopting the panel's period as current lets the reload below reselect the saved
            // document by Id.
            _documentPeriod = documentAddPanel1.DocumentPeriod;
            foreach (DocumentType dt in _documentTypes)
            {
                // Matching by Id selects the cached instance that the combo holds; if no Id
                // matches, the type filter keeps its previous selection. _documentPeriod.Type must
                // not be null here.
                if (dt.Id == _documentPeriod.Type.Id)
                {
                    cbDocumentTypeFilter.SelectedItem = dt;
                    break;
                }
            }
            // The document-date filter is reset to the first day of the month of the saved
            // period's start, and to that period's end. For a period of 15.03 to 30.06, the filter
            // becomes 01.03 to 30.06.
            dtpDocumentDateStartFilter.Value = new DateTime(_documentPeriod.PeriodStartDate.Year,
                _documentPeriod.PeriodStartDate.Month, 1);
            dtpDocumentDateEndFilter.Value = _documentPeriod.PeriodEndDate;

            //обновить список документов на форме
            FillDocumentsListByFilters();
        }

        /// <summary>
        /// Обработчик события документ удален
        /// </summary>
        public void HandlerDocumentDeleted(Object sender, EventArgs e)
        {
            //обновить список документов на форме
            FillDocumentsListByFilters();
        }

        /// <summary>
        /// Заполнение выпадающего списка cbDocumentTypeFilter
        /// на основе БД
        /// </summary>
        private void FillCbDocumentTypeFilterAndCbDocumentType()
        {
            // With no types, only a warning is shown and the combo is left unfilled.
            if (_documentTypes.Count <= 0)
            {
                Informant.ShowWarning("НЕТ ни одного типа документов", 
                    ButtonsSet.YesNo);
            }
            else
            {
                cbDocumentTypeFilter.Items.Clear();
                // The item from DocumentType.GetUnionDocumentType goes first, at index 0, and is
                // the default selection; the loaded types follow it in service order.
                cbDocumentTypeFilter.Items.Add(DocumentType.GetUnionDocumentType());
                cbDocumentTypeFilter.Items.AddRange(_documentTypes.OfType<Object>().ToArray());

                cbDocumentTypeFilter.UpdateCollectionList();
                cbDocumentTypeFilter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Заполнение листа документов lvDocuments на основе фильтров формы
        /// </summary>
        private void FillDocumentsListByFilters()
        {
            //получем список документов, соответсвующий фильтрам формы 
            DocumentPeriodFilter documentfilter = new DocumentPeriodFilter();
            // Either the first combo item or one of the cached types.
            documentfilter.DocumentType = (DocumentType)cbDocumentTypeFilter.SelectedItem;
            documentfilter.PeriodStart = dtpDocumentDateStartFilter.Value;
            documentfilter.PeriodEnd = dtpDocumentDateEndFilter.Value;

            // A control's Enabled state mirrors its checkbox, so a disabled number filter sends an
            // empty string and disabled validity filters send null.
            documentfilter.DocumentNumber = tbDocumentNumberFilter.Enabled ? tbDocumentNumberFilter.Text : "";
            documentfilter.DocumentStart = dtpDocumentPeriodStartFilter.Enabled ? dtpDocumentPeriodStartFilter.Value : (DateTime?)null;
            documentfilter.DocumentEnd = dtpDocumentPeriodEndFilter.Enabled ? dtpDocumentPeriodEndFilter.Value : (DateTime?)null;

            // The query runs before the wait cursor is shown.
            List<DocumentPeriod> documents = _presenter.GetDocumentService.GetDocumentsByFilters(documentfilter);

            //отображаем вычисленный список документов на экран
            Cursor.Current = Cursors.WaitCursor;

            lvDocuments.SuspendLayout();
            lvDocuments.Items.Clear();
            foreach (DocumentPeriod document in documents)
            {
                // Each returned document's Type is replaced by the cached instance with the same
                // Id. Every returned type Id must exist in _documentTypes, otherwise Find yields
                // null and the next line dereferences it.
                document.Type = _documentTypes.Find(docType => docType.Id == document.Type.Id);  //заполнение типа выбранного документа

                // The sub-item order must match the designer's column order: type, number, date,
                // amount, name, address, period start, period end, editable, version, creation
                // month, approved, write-off. That is thirteen columns, and changing one side
                // requires changing the other.
                ListViewItem item = new ListViewItem(document.Type.Name);
                item.SubItems.Add(document.Number);
                item.SubItems.Add(document.DocumentDate.ToShortDateString());
                item.SubItems.Add(document.DocumentAmount.ToString());
                item.SubItems.Add(document.Name);
                item.SubItems.Add(document.Address);
                item.SubItems.Add(document.PeriodStartDate.ToShortDateString());
                item.SubItems.Add(Constants.Base.GetShortDateByDispayLimit(document.PeriodEndDate));
                item.SubItems.Add(document.Editable ? "Да" : "Нет");
                item.SubItems.Add(document.Version.ToString());
                item.SubItems.Add(document.CreateMonth.ToShortDateString());
                item.SubItems.Add(document.IsApproved ? "Да" : "Нет");
                item.SubItems.Add(document.IsDidWriteoff ? "Да" : "Нет");

                // The Tag carries the DocumentPeriod back to lvDocuments_SelectedIndexChanged.
                item.Tag = document;
                // The previously current document is reselected by Id, so the row stays selected
                // after a save or a refilter.
                if (_documentPeriod.Id == document.Id)
                {
                    item.Selected = true;
                }
                lvDocuments.Items.Add(item);
            }
            lvDocuments.ResumeLayout();
            // Widths are fitted to the new content after layout resumes.
            lvDocuments.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            lblStatistics.Text = "Всего документов: " + documents.Count;

            // When nothing ends up selected, the handler is called directly so the panel receives
            // a fresh empty DocumentPeriod instead of keeping one that may no longer be listed.
            if (lvDocuments.SelectedItems.Count == 0)
            {
                lvDocuments_SelectedIndexChanged(null, new EventArgs());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обработчик события изменения состояния всех CheckBoxes на форме
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FiltersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all three checkboxes and refreshes all three controls, whichever
            // box changed.
            tbDocumentNumberFilter.Enabled = chbDocumentNumberFilter.Checked;
            dtpDocumentPeriodStartFilter.Enabled = chbDocumentPeriodStartFilter.Checked;
            dtpDocumentPeriodEndFilter.Enabled = chbDocumentPeriodEndFilter.Checked;
        }

        /// <summary>
        /// Сортировка documentsList по нажатой колонке (восходящий, нисходящий порядок)
        /// </summary>
        private void lvDocuments_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter records the clicked column and direction first; Sort then applies them.
            _lvColumnSorter.ColumnSorted(e);
            lvDocuments.Sort();
        }

        /// <summary>
        /// Обработчик события нажатия на кнопку "Фильтр" - заполнить documentsList
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            FillDocumentsListByFilters();
        }

        /// <summary>
        /// Обработчик события нажатия на кнопку "Копировать" - копирование списка в буфер обмена
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Constants.Base.CopyListViewToClipboard(lvDocuments);
        }

        /// <summary>
        /// Форма списка документов, горячие клавиши
        /// </summary>
        private void lvDocuments_KeyDown(object sender, KeyEventArgs e)
        {
            //ctrl+C - копирование списка в буфер обмена
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C copies the same data as the "Копировать" button.
                Constants.Base.CopyListViewToClipboard(lvDocuments);
            }
        }

        /// <summary>
        /// Обработчик события изменения выделения в списке документов
        /// </summary>
        private void lvDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDocuments.SelectedItems.Count == 1)
            {
                // Exactly one row is required; a multiple selection is treated like no selection
                // and resets the panel to an empty period.
                _documentPeriod = (DocumentPeriod)(lvDocuments.SelectedItems[0].Tag);
            }
            else
            {
                _documentPeriod = new DocumentPeriod();
            }

            // The panel always receives the current period, including an empty one.
            documentAddPanel1.DocumentPeriod = _documentPeriod;
        }

        /// <summary>
        /// Обработчик события нажатия на кнопку открытия инструкции в текущем окне
        /// </summary>
        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            Constants.UserManual.OpenUserManual(Constants.UserManual.ManualNameForDocumentsView);
        }

        /// <summary>
        /// Обработчик события нажатия на кнопку "закрыть" - закрыть контейнер формы
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Очистка ресурсов, занятых формой и ее компонентами
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view owns its presenter and disposes it with itself.
                if (_presenter != null) _presenter.Dispose();

                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The column AddRange order set here defines the sub-item order that
        /// FillDocumentsListByFilters must follow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTitle = new System.Windows.Forms.Label();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.tbDocumentNumberFilter = new System.Windows.Forms.TextBox();
            this.chbDocumentNumberFilter = new System.Windows.Forms.CheckBox();
            this.dtpDocumentPeriodEndFilter = new System.Windows.Forms.DateTimePicker();
            this.chbDocumentPeriodEndFilter = new System.Windows.Forms.CheckBox();
            this.dtpDocumentPeriodStartFilter = new System.Windows.Forms.DateTimePicker();
            this.chbDocumentPeriodStartFilter = new System.Windows.Forms.CheckBox();
            this.dtpDocumentDateEndFilter = new System.Windows.Forms.DateTimePicker();
            this.lblDocumentDateEndFilter = new System.Windows.Forms.Label();
            this.dtpDocumentDateStartFilter = new System.Windows.Forms.DateTimePicker();
            this.lblDocumentDateStartFilter = new System.Windows.Forms.Label();
            this.cbDocumentTypeFilter = new Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox.TextSearchCombobox(this.components);
            this.lblDocumentTypeFilter = new System.Windows.Forms.Label();
            this.lvDocuments = new System.Windows.Forms.ListView();
            this.chDocumentType = new System.Windows.Forms.ColumnHeader();
            this.chDocumentNumber = new System.Windows.Forms.ColumnHeader();
            this.chDocumentDate = new System.Windows.Forms.ColumnHeader();
            this.chDocumentAmount = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chPeriodStartDate = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEndDate = new System.Windows.Forms.ColumnHeader();
            this.chEditable = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.chCreateMonth = new System.Windows.Forms.ColumnHeader();
            this.chIsApproved = new System.Windows.Forms.ColumnHeader();
            this.chIsDidWriteoff = new System.Windows.Forms.ColumnHeader();
            this.lblStatistics = new System.Windows.Forms.Label();
            this.gbDocumentEditing = new System.Windows.Forms.GroupBox();
            this.documentAddPanel1 = new Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.gbFilters.SuspendLayout();
            this.gbDocumentEditing.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(6, 4);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(276, 22);
            this.lbTitle.TabIndex = 10;
            this.lbTitle.Text = "Нормативные документы/акты";
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.btnPrint);
            this.gbFilters.Controls.Add(this.btnFilter);
            this.gbFilters.Controls.Add(this.tbDocumentNumberFilter);
            this.gbFilters.Controls.Add(this.chbDocumentNumberFilter);
            this.gbFilters.Controls.Add(this.dtpDocumentPeriodEndFilter);
            this.gbFilters.Controls.Add(this.chbDocumentPeriodEndFilter);
            this.gbFilters.Controls.Add(this.dtpDocumentPeriodStartFilter);
            this.gbFilters.Controls.Add(this.chbDocumentPeriodStartFilter);
            this.gbFilters.Controls.Add(this.dtpDocumentDateEndFilter);
            this.gbFilters.Controls.Add(this.lblDocumentDateEndFilter);
            this.gbFilters.Controls.Add(this.dtpDocumentDateStartFilter);
            this.gbFilters.Controls.Add(this.lblDocumentDateStartFilter);
            this.gbFilters.Controls.Add(this.cbDocumentTypeFilter);
            this.gbFilters.Controls.Add(this.lblDocumentTypeFilter);
            this.gbFilters.Location = new System.Drawing.Point(7, 31);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(741, 120);
            this.gbFilters.TabIndex = 11;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры:";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(224, 91);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Копировать";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(7, 91);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(121, 23);
            this.btnFilter.TabIndex = 13;
            this.btnFilter.Text = "Применить фильтр";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // tbDocumentNumberFilter
            // 
            this.tbDocumentNumberFilter.Enabled = false;
            this.tbDocumentNumberFilter.Location = new System.Drawing.Point(554, 46);
            this.tbDocumentNumberFilter.Name = "tbDocumentNumberFilter";
            this.tbDocumentNumberFilter.Size = new System.Drawing.Size(181, 20);
            this.tbDocumentNumberFilter.TabIndex = 12;
            // 
            // chbDocumentNumberFilter
            // 
            this.chbDocumentNumberFilter.AutoSize = true;
            this.chbDocumentNumberFilter.Location = new System.Drawing.Point(434, 46);
            this.chbDocumentNumberFilter.Name = "chbDocumentNumberFilter";
            this.chbDocumentNumberFilter.Size = new System.Drawing.Size(120, 17);
            this.chbDocumentNumberFilter.TabIndex = 11;
            this.chbDocumentNumberFilter.Text = "Номер документа:";
            this.chbDocumentNumberFilter.UseVisualStyleBackColor = true;
            this.chbDocumentNumberFilter.CheckedChanged += new System.EventHandler(this.FiltersCheckBox_CheckedChanged);
            // 
            // dtpDocumentPeriodEndFilter
            // 
            this.dtpDocumentPeriodEndFilter.Enabled = false;
            this.dtpDocumentPeriodEndFilter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocumentPeriodEndFilter.Location = new System.Drawing.Point(640, 94);
            this.dtpDocumentPeriodEndFilter.Name = "dtpDocumentPeriodEndFilter";
            this.dtpDocumentPeriodEndFilter.Size = new System.Drawing.Size(95, 20);
            this.dtpDocumentPeriodEndFilter.TabIndex = 10;
            // 
            // chbDocumentPeriodEndFilter
            // 
            this.chbDocumentPeriodEndFilter.AutoSize = true;
            this.chbDocumentPeriodEndFilter.Location = new System.Drawing.Point(434, 94);
            this.chbDocumentPeriodEndFilter.Name = "chbDocumentPeriodEndFilter";
            this.chbDocumentPeriodEndFilter.Size = new System.Drawing.Size(197, 17);
            this.chbDocumentPeriodEndFilter.TabIndex = 9;
            this.chbDocumentPeriodEndFilter.Text = "Дата оконч. действия документа:";
            this.chbDocumentPeriodEndFilter.UseVisualStyleBackColor = true;
            this.chbDocumentPeriodEndFilter.CheckedChanged += new System.EventHandler(this.FiltersCheckBox_CheckedChanged);
            // 
            // dtpDocumentPeriodStartFilter
            // 
            this.dtpDocumentPeriodStartFilter.Enabled = false;
            this.dtpDocumentPeriodStartFilter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocumentPeriodStartFilter.Location = new System.Drawing.Point(640, 68);
            this.dtpDocumentPeriodStartFilter.Name = "dtpDocumentPeriodStartFilter";
            this.dtpDocumentPeriodStartFilter.Size = new System.Drawing.Size(95, 20);
            this.dtpDocumentPeriodStartFilter.TabIndex = 8;
            // 
            // chbDocumentPeriodStartFilter
            // 
            this.chbDocumentPeriodStartFilter.AutoSize = true;
            this.chbDocumentPeriodStartFilter.Location = new System.Drawing.Point(434, 68);
            this.chbDocumentPeriodStartFilter.Name = "chbDocumentPeriodStartFilter";
            this.chbDocumentPeriodStartFilter.Size = new System.Drawing.Size(200, 17);
            this.chbDocumentPeriodStartFilter.TabIndex = 7;
            this.chbDocumentPeriodStartFilter.Text = "Дата начала действия документа:";
            this.chbDocumentPeriodStartFilter.UseVisualStyleBackColor = true;
            this.chbDocumentPeriodStartFilter.CheckedChanged += new System.EventHandler(this.FiltersCheckBox_CheckedChanged);
            // 
            // dtpDocumentDateEndFilter
            // 
            this.dtpDocumentDateEndFilter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocumentDateEndFilter.Location = new System.Drawing.Point(335, 43);
            this.dtpDocumentDateEndFilter.Name = "dtpDocumentDateEndFilter";
            this.dtpDocumentDateEndFilter.Size = new System.Drawing.Size(93, 20);
            this.dtpDocumentDateEndFilter.TabIndex = 5;
            // 
            // lblDocumentDateEndFilter
            // 
            this.lblDocumentDateEndFilter.AutoSize = true;
            this.lblDocumentDateEndFilter.Location = new System.Drawing.Point(221, 46);
            this.lblDocumentDateEndFilter.Name = "lblDocumentDateEndFilter";
            this.lblDocumentDateEndFilter.Size = new System.Drawing.Size(108, 13);
            this.lblDocumentDateEndFilter.TabIndex = 4;
            this.lblDocumentDateEndFilter.Text = "Дата документа по:";
            // 
            // dtpDocumentDateStartFilter
            // 
            this.dtpDocumentDateStartFilter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocumentDateStartFilter.Location = new System.Drawing.Point(113, 43);
            this.dtpDocumentDateStartFilter.Name = "dtpDocumentDateStartFilter";
            this.dtpDocumentDateStartFilter.Size = new System.Drawing.Size(93, 20);
            this.dtpDocumentDateStartFilter.TabIndex = 3;
            // 
            // lblDocumentDateStartFilter
            // 
            this.lblDocumentDateStartFilter.AutoSize = true;
            this.lblDocumentDateStartFilter.Location = new System.Drawing.Point(6, 46);
            this.lblDocumentDateStartFilter.Name = "lblDocumentDateStartFilter";
            this.lblDocumentDateStartFilter.Size = new System.Drawing.Size(102, 13);
            this.lblDocumentDateStartFilter.TabIndex = 2;
            this.lblDocumentDateStartFilter.Text = "Дата документа с:";
            // 
            // cbDocumentTypeFilter
            // 
            this.cbDocumentTypeFilter.FormattingEnabled = true;
            this.cbDocumentTypeFilter.Location = new System.Drawing.Point(113, 16);
            this.cbDocumentTypeFilter.Name = "cbDocumentTypeFilter";
            this.cbDocumentTypeFilter.Size = new System.Drawing.Size(622, 21);
            this.cbDocumentTypeFilter.TabIndex = 1;
            // 
            // lblDocumentTypeFilter
            // 
            this.lblDocumentTypeFilter.AutoSize = true;
            this.lblDocumentTypeFilter.Location = new System.Drawing.Point(4, 18);
            this.lblDocumentTypeFilter.Name = "lblDocumentTypeFilter";
            this.lblDocumentTypeFilter.Size = new System.Drawing.Size(86, 13);
            this.lblDocumentTypeFilter.TabIndex = 0;
            this.lblDocumentTypeFilter.Text = "Тип документа:";
            // 
            // lvDocuments
            // 
            this.lvDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDocuments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDocumentType,
            this.chDocumentNumber,
            this.chDocumentDate,
            this.chDocumentAmount,
            this.chName,
            this.chAddress,
            this.chPeriodStartDate,
            this.chPeriodEndDate,
            this.chEditable,
            this.chVersion,
            this.chCreateMonth,
            this.chIsApproved,
            this.chIsDidWriteoff});
            this.lvDocuments.FullRowSelect = true;
            this.lvDocuments.GridLines = true;
            this.lvDocuments.HideSelection = false;
            this.lvDocuments.Location = new System.Drawing.Point(6, 151);
            this.lvDocuments.Name = "lvDocuments";
            this.lvDocuments.Size = new System.Drawing.Size(741, 185);
            this.lvDocuments.TabIndex = 12;
            this.lvDocuments.UseCompatibleStateImageBehavior = false;
            this.lvDocuments.View = System.Windows.Forms.View.Details;
            this.lvDocuments.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDocuments_ColumnClick);
            this.lvDocuments.SelectedIndexChanged += new System.EventHandler(this.lvDocuments_SelectedIndexChanged);
            this.lvDocuments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvDocuments_KeyDown);
            // 
            // chDocumentType
            // 
            this.chDocumentType.Text = "Тип документа";
            this.chDocumentType.Width = 88;
            // 
            // chDocumentNumber
            // 
            this.chDocumentNumber.Text = "Номер документа";
            this.chDocumentNumber.Width = 103;
            // 
            // chDocumentDate
            // 
            this.chDocumentDate.Text = "Подписан";
            this.chDocumentDate.Width = 95;
            // 
            // chDocumentAmount
            // 
            this.chDocumentAmount.Text = "Сумма";
            this.chDocumentAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDocumentAmount.Width = 90;
            // 
            // chName
            // 
            this.chName.Text = "Название";
            this.chName.Width = 65;
            // 
            // chPeriodStartDate
            // 
            this.chPeriodStartDate.Text = "Период: с";
            this.chPeriodStartDate.Width = 85;
            // 
            // chPeriodEndDate
            // 
            this.chPeriodEndDate.Text = "по";
            this.chPeriodEndDate.Width = 95;
            // 
            // chEditable
            // 
            this.chEditable.Text = "Редактируемый";
            this.chEditable.Width = 95;
            // 
            // chVersion
            // 
            this.chVersion.Text = "Добавлен(изменен)";
            this.chVersion.Width = 113;
            // 
            // chCreateMonth
            // 
            this.chCreateMonth.Text = "Мес. добавления";
            // 
            // chIsApproved
            // 
            this.chIsApproved.Text = "Утвержден";
            this.chIsApproved.Width = 70;
            // 
            // chIsDidWriteoff
            // 
            this.chIsDidWriteoff.Text = "Произведено списание";
            this.chIsDidWriteoff.Width = 135;
            // 
            // lblStatistics
            // 
            this.lblStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatistics.AutoSize = true;
            this.lblStatistics.Location = new System.Drawing.Point(9, 339);
            this.lblStatistics.Name = "lblStatistics";
            this.lblStatistics.Size = new System.Drawing.Size(186, 13);
            this.lblStatistics.TabIndex = 13;
            this.lblStatistics.Text = "Статистика: (Всего документов: xx)";
            // 
            // gbDocumentEditing
            // 
            this.gbDocumentEditing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDocumentEditing.Controls.Add(this.documentAddPanel1);
            this.gbDocumentEditing.Location = new System.Drawing.Point(7, 357);
            this.gbDocumentEditing.Name = "gbDocumentEditing";
            this.gbDocumentEditing.Size = new System.Drawing.Size(741, 204);
            this.gbDocumentEditing.TabIndex = 14;
            this.gbDocumentEditing.TabStop = false;
            this.gbDocumentEditing.Text = "Редактор документа:";
            // 
            // documentAddPanel1
            // 
            this.documentAddPanel1.EnableSelectDocumentType = false;
            this.documentAddPanel1.Location = new System.Drawing.Point(9, 17);
            this.documentAddPanel1.Name = "documentAddPanel1";
            this.documentAddPanel1.Size = new System.Drawing.Size(726, 178);
            this.documentAddPanel1.TabIndex = 0;
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(591, 6);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(75, 23);
            this.btnOpenUserManual.TabIndex = 15;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(672, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 16;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 180;
            // 
            // DocumentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.gbDocumentEditing);
            this.Controls.Add(this.lblStatistics);
            this.Controls.Add(this.lvDocuments);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.lbTitle);
            this.Name = "DocumentView";
            this.Size = new System.Drawing.Size(752, 562);
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.gbDocumentEditing.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Свойство для внедрения зависимости класса представителя от класса предствтеля
        /// </summary>
        [CreateNew]
        public DocumentViewPresenter Presenter
        {
            // Besides storing the presenter, the setter gives it a back reference to this view. It
            // must run before OnLoad, which calls _presenter without a null check.
            set { 
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
