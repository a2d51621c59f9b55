/*
 * Edits one DocumentPeriod held in _documentPeriod and mirrors it in the controls. Assigning
 * DocumentPeriod, or calling OnNewDocument, pushes the values into the controls through
 * ShowDocument. Save validates the input, reads the controls into a clone through ReadDocument and
 * passes the clone to SaveDocument. SaveDocument stores it through the document service, fetches
 * the stored record again and copies a chosen file into the documents folder, after which the
 * panel shows the stored record. DocumentService must be assigned before saving or deleting;
 * assigning it also loads the type list, while SettingService supplies the documents folder and
 * the heat region.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    /// <summary>
    /// Панель создания и редактирования документа (DocumentPeriod): тип, название, номер, дата,
    /// период действия, сумма, лицевой и файл документа. Сохраняет и удаляет документ через
    /// DocumentService и сообщает об этом событиями DocumentSaved и DocumentDeleted.
    /// </summary>
    public partial class DocumentAddPanel : UserControl
    {
        private IDocumentService _documentService;
        private ISettingService _settingService;
        private List<DocumentType> _documentTypes = new List<DocumentType>();
        /// <summary>
        /// Starts as an empty document so that the constructor's ShowDocument has something to
        /// show; the DocumentPeriod setter replaces null with a new document, so this field never
        /// holds null.
        /// </summary>
        private DocumentPeriod _documentPeriod = new DocumentPeriod();
        private bool _enableSelectDocumentType = true;

        public DocumentAddPanel()
        {
            InitializeComponent();
            // Puts the empty document into the controls so that the buttons' enabled state matches
            // _documentPeriod from the start.
            ShowDocument();
        }

        /// <summary>
        /// Документ сохранен; сохраненный документ в DocumentPeriod
        /// </summary>
        public event EventHandler DocumentSaved;

        /// <summary>
        /// Документ удален
        /// </summary>
        public event EventHandler DocumentDeleted;

        #region Services

        /// <summary>
        /// Сервис документов; присвоение загружает список типов документов
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDocumentService DocumentService
        {
            get { return _documentService; }
            set
            {
                _documentService = value;
                // Goes through SetDocumentTypes so the combo box is refilled at once; a null
                // service leaves an empty type list.
                SetDocumentTypes = value != null ? value.GetDocumentTypes() : new List<DocumentType>();
            }
        }

        /// <summary>
        /// Сервис настроек: папка файлов документов и тепловой район новых документов
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISettingService SettingService
        {
            get { return _settingService; }
            set { _settingService = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAccountPickerService AccountPickerService
        {
            // The panel keeps no copy of this service; it belongs to the account picker.
            get { return accountPicker.AccountPickerService; }
            set { accountPicker.AccountPickerService = value; }
        }

        #endregion

        #region Document types

        /// <summary>
        /// Типы документов, из которых выбирается тип документа
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DocumentType> SetDocumentTypes
        {
            get { return _documentTypes; }
            set
            {
                // Replacing null with an empty list lets FillDocumentTypes and the LINQ queries
                // that follow run without null checks.
                _documentTypes = value ?? new List<DocumentType>();
                FillDocumentTypes(_documentTypes);
            }
        }

        /// <summary>
        /// Разрешен выбор типа документа
        /// </summary>
        public bool EnableSelectDocumentType
        {
            get { return _enableSelectDocumentType; }
            set
            {
                _enableSelectDocumentType = value;
                cbDocumentType.Enabled = value;
            }
        }

        /// <summary>
        /// В списке типов остается только тип с указанным кодом
        /// </summary>
        public void FillDocumentTypesForOne(long documentTypeId)
        {
            // Only the combo box is filtered; _documentTypes keeps every type, so
            // FillDocumentTypesAll can restore the full list. An Id that matches no type leaves
            // the combo box empty.
            FillDocumentTypes(_documentTypes.Where(type => type.Id == documentTypeId).ToList());
        }

        /// <summary>
        /// В списке типов все типы документов
        /// </summary>
        public void FillDocumentTypesAll()
        {
            FillDocumentTypes(_documentTypes);
        }

        private void FillDocumentTypes(List<DocumentType> documentTypes)
        {
            cbDocumentType.Items.Clear();
            // The items are replaced wholesale, so the current document's type is selected again
            // afterwards.
            cbDocumentType.Items.AddRange(documentTypes.Cast<object>().ToArray());
            SelectDocumentType();
        }

        /// <summary>
        /// Selects the document's type in the list, matched by Id; the first type when the list
        /// lacks it.
        /// </summary>
        private void SelectDocumentType()
        {
            // The cast holds because FillDocumentTypes is the only code shown that adds items, and
            // it adds only DocumentType objects. For example, if the document has type 5 and the
            // list is filtered to type 3, type 5 is not found and item 0 (type 3) is selected. An
            // empty list leaves SelectedItem null.
            var type = cbDocumentType.Items.Cast<DocumentType>().FirstOrDefault(item => item.Id == _documentPeriod.Type.Id);
            if (type == null && cbDocumentType.Items.Count > 0)
                type = (DocumentType)cbDocumentType.Items[0];
            cbDocumentType.SelectedItem = type;
        }

        #endregion

        #region Document

        /// <summary>
        /// Документ панели: присвоение показывает его, чтение отдает последний показанный или
        /// сохраненный документ
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DocumentPeriod DocumentPeriod
        {
            get { return _documentPeriod; }
            set
            {
                _documentPeriod = value ?? new DocumentPeriod();
                ShowDocument();
            }
        }

        /// <summary>
        /// Лицевой, к которому привязывается документ
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccountFullNumber AccountFullNumber
        {
            get { return accountPicker.AccountFullNumber; }
            set { accountPicker.AccountFullNumber = value; }
        }

        /// <summary>
        /// Новый документ выбранного типа в текущем тепловом районе
        /// </summary>
        public void OnNewDocument()
        {
            // Falls back from the selected type to the first loaded type, and then to a type built
            // from DefaultDocTypeId when no types are loaded.
            var type = cbDocumentType.SelectedItem as DocumentType ?? _documentTypes.FirstOrDefault() ?? new DocumentType(DocumentType.DefaultDocTypeId);
            var document = new DocumentPeriod(type);
            if (_settingService != null)
                document.HeatRegion = _settingService.GetHeatRegion();
            // Assigning through the property, not the field, makes ShowDocument refresh the
            // controls.
            DocumentPeriod = document;
            tbName.Focus();
        }

        private void ShowDocument()
        {
            SelectDocumentType();
            tbName.Text = _documentPeriod.Name;
            tbNumber.Text = _documentPeriod.Number;
            // Assigning a date outside a DateTimePicker's MinDate..MaxDate throws, so dates are
            // clamped first; a date before MinDate shows as MinDate.
            dtpDocumentDate.Value = LimitDate(_documentPeriod.DocumentDate);
            dtpPeriodStart.Value = LimitDate(_documentPeriod.PeriodStartDate);
            dtpPeriodEnd.Value = LimitDate(_documentPeriod.PeriodEndDate);
            // A NumericUpDown also throws on out-of-range values. An amount below Minimum shows as
            // Minimum, and because ReadDocument reads nudAmount, saving then stores the clamped
            // value.
            nudAmount.Value = Math.Min(Math.Max(_documentPeriod.DocumentAmount, nudAmount.Minimum), nudAmount.Maximum);
            tbFilePath.Text = _documentPeriod.SavedFileName;
            // With no stored file name, the box shows the path that GetFullFileName builds in the
            // documents folder; ReadDocument compares the box against this same path.
            if (string.IsNullOrEmpty(tbFilePath.Text) && _settingService != null)
                tbFilePath.Text = _documentPeriod.GetFullFileName(_settingService.GetFolder4Documents);
            // Save and Delete need an editable document, Delete also needs a document that already
            // exists, and the file buttons need a path.
            btnSave.Enabled = btnDelete.Enabled = _documentPeriod.Editable;
            btnDelete.Enabled &= !_documentPeriod.IsNew;
            btnFileView.Enabled = btnFileDelete.Enabled = !string.IsNullOrEmpty(tbFilePath.Text);
        }

        /// <summary>
        /// All three date pickers are clamped with the document-date picker's bounds.
        /// </summary>
        private DateTime LimitDate(DateTime date)
        {
            if (date < dtpDocumentDate.MinDate) return dtpDocumentDate.MinDate;
            if (date > dtpDocumentDate.MaxDate) return dtpDocumentDate.MaxDate;
            return date;
        }

        /// <summary>
        /// Copy of the shown document with the values the user entered.
        /// </summary>
        private DocumentPeriod ReadDocument()
        {
            // Working on a clone leaves the shown document untouched, so if the save fails
            // DocumentPeriod still returns the old values.
            var document = (DocumentPeriod)_documentPeriod.Clone();
            // Keeps the clone's type when nothing is selected in the combo box.
            document.Type = cbDocumentType.SelectedItem as DocumentType ?? document.Type;
            document.Name = tbName.Text.Trim();
            document.Number = tbNumber.Text.Trim();
            // Drops the time of day so that only calendar dates are stored.
            document.DocumentDate = dtpDocumentDate.Value.Date;
            document.PeriodStartDate = dtpPeriodStart.Value.Date;
            document.PeriodEndDate = dtpPeriodEnd.Value.Date;
            document.DocumentAmount = nudAmount.Value;
            // The account and address are overwritten only when the picker has a selection;
            // otherwise the clone keeps the document's own values.
            if (accountPicker.IsAccountFullNumberSelected)
            {
                document.AccountFullNumber = accountPicker.AccountFullNumber.FullNumber;
                document.Address = accountPicker.SelectedText;
            }
            // A box that still shows the computed stored path is not treated as a new file. Any
            // other text, including an empty box, becomes SavedFileName, and SaveDocument copies a
            // non-empty SavedFileName.
            if (tbFilePath.Text != _documentPeriod.GetFullFileName(_settingService != null ? _settingService.GetFolder4Documents : string.Empty))
                document.SavedFileName = tbFilePath.Text;
            return document;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            OnNewDocument();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Type and a non-blank number are required; the period may start and end on the same
            // day.
            if (cbDocumentType.SelectedItem == null || tbNumber.Text.Trim().Length == 0)
            {
                Informant.ShowWarning("Укажите тип и номер документа");
                return;
            }
            if (dtpPeriodEnd.Value.Date < dtpPeriodStart.Value.Date)
            {
                Informant.ShowWarning("Окончание периода действия документа раньше его начала");
                return;
            }

            // On failure SaveDocument has already shown a message, and the user's input stays in
            // the controls.
            var saved = SaveDocument(ReadDocument());
            if (saved == null)
                return;
            // Assigned before the event is raised so that handlers read the stored record from
            // DocumentPeriod.
            DocumentPeriod = saved;
            if (DocumentSaved != null)
                DocumentSaved(this, EventArgs.Empty);
        }

        /// <summary>
        /// Saves the document and copies its chosen file into the documents folder. The service
        /// answers with a row whose "id" is the saved document, or negative with "text_error".
        /// </summary>
        private DocumentPeriod SaveDocument(DocumentPeriod document)
        {
            try
            {
                // An empty table is treated as an unknown error; otherwise row 0 carries the id
                // or, when the id is negative, the error text.
                DataTable result = _documentService.SaveDocument(document);
                if (result.Rows.Count == 0)
                {
                    Informant.ShowCancel("Ошибка сохранения документа.", "Неустановленная ошибка!");
                    return null;
                }
                long id = Convert.ToInt64(result.Rows[0]["id"]);
                if (id < 0)
                {
                    Informant.ShowCancel("Ошибка сохранения документа.", Convert.ToString(result.Rows[0]["text_error"]));
                    return null;
                }

                // Reloads the record so that the panel shows what the service stored, and so that
                // the destination file name comes from the stored document.
                var saved = _documentService.GetDocumentsById(id);
                if (!string.IsNullOrEmpty(document.SavedFileName))
                {
                    var destination = new FileInfo(saved.GetFullFileName(_settingService.GetFolder4Documents));
                    var source = new FileInfo(document.SavedFileName);
                    // Skips the copy when the chosen file already is the destination, for example
                    // when the user picked the stored file itself.
                    if (source.FullName != destination.FullName)
                    {
                        if (!destination.Directory.Exists)
                            destination.Directory.Create();
                        // Overwrite is allowed, so a new file replaces the one already stored for
                        // this document.
                        source.CopyTo(destination.FullName, true);
                    }
                }
                return saved;
            }
            catch (Exception ex)
            {
                // Every exception in this method, whether from the service or from file access,
                // ends here: it is shown and null is returned.
                Informant.ShowError(ex);
                return null;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A new document has nothing to delete; otherwise the user must confirm, and the
            // prompt shows the document's ToString text.
            if (_documentPeriod.IsNew || Informant.ShowQuestion("Удаление документа", "Удалить документ " + _documentPeriod + "?") != DialogResult.Yes)
                return;

            // An empty or null answer means success; any other text is the error to show.
            string result = _documentService.DeleteDocument(_documentPeriod);
            if (!string.IsNullOrEmpty(result))
            {
                Informant.ShowCancel(result);
                return;
            }
            // Switches to a fresh document before raising the event, so handlers see the cleared
            // panel.
            OnNewDocument();
            if (DocumentDeleted != null)
                DocumentDeleted(this, EventArgs.Empty);
        }

        #endregion

        #region File

        private void btnFileLoad_Click(object sender, EventArgs e)
        {
            // PDF is the first filter and therefore the default; all files can still be chosen.
            using (var dialog = new OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf|Все файлы (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // Only the path is recorded here; the file is copied into the documents folder
                // when the document is saved.
                tbFilePath.Text = dialog.FileName;
                btnFileView.Enabled = btnFileDelete.Enabled = true;
            }
        }

        private void btnFileView_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tbFilePath.Text))
            {
                Informant.ShowWarning("Файл не найден: " + tbFilePath.Text);
                return;
            }
            // Opens the file with the program Windows associates with its type.
            Process.Start(tbFilePath.Text);
        }

        private void btnFileDelete_Click(object sender, EventArgs e)
        {
            // A saved file is dropped from the document in the database; a file only chosen is
            // simply forgotten.
            if (!_documentPeriod.IsNew && !string.IsNullOrEmpty(_documentPeriod.FilePath))
            {
                string result = _documentService.DeleteDocumentFile(_documentPeriod);
                if (!string.IsNullOrEmpty(result))
                {
                    Informant.ShowCancel(result);
                    return;
                }
                // The local FilePath is cleared only after the service reports success; on an
                // error the document keeps its file.
                _documentPeriod.FilePath = string.Empty;
            }
            _documentPeriod.SavedFileName = string.Empty;
            tbFilePath.Text = string.Empty;
            btnFileView.Enabled = btnFileDelete.Enabled = false;
        }

        #endregion
    }
}
