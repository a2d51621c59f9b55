/*
 * Lets the user view and edit dated additional attribute values for one account, with an optional
 * supporting document for each value. OnLoad connects the presenter's services to the account
 * picker and the document panel and loads the attribute list once. Picking an account reloads the
 * values into the list view, with each row's Tag holding its value object. Selecting a row makes
 * that object the current `_value`, and FillParameterValue copies it into the editors.
 * StateParameterEdit decides which fields are editable from whether `_value` is new and how its
 * Version compares with the last charge date. Save and delete go through the account service,
 * treat an empty message as success and then reload the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountAdditionalInfoView
{
    [SmartPart]
    public partial class AccountAdditionalInfoView : PrometheusView, IAccountAdditionalInfoView
    {
        /// <summary>
        /// Loaded from the document service in OnLoad.
        /// </summary>
        private List<DocumentType> _documentTypes;
        /// <summary>
        /// Documents last loaded by FillDocumentList; HandlerDocumentSaved searches it by Id to
        /// reselect the saved document.
        /// </summary>
        private List<DocumentPeriod> _docList;
        /// <summary>
        /// Loaded once in OnLoad. It must not be empty: OnLoad selects index 0 and
        /// FillParameterValue falls back to element 0.
        /// </summary>
        private List<AccountAdditionalParameter> _parameters;
        /// <summary>
        /// Values of the current account, replaced on each reload. The address-change handler swaps
        /// in an empty list without clearing the list view.
        /// </summary>
        private List<AccountAdditionalValue> _values;
        /// <summary>
        /// The value shown in the editors: either a fresh object or the same object stored in the
        /// selected row's Tag. Save writes the editor fields into it before calling the service, so
        /// that row's object changes even when the save is rejected.
        /// </summary>
        private AccountAdditionalValue _value;

        /// <summary>
        /// Assigned through the injected Presenter property and disposed together with the view.
        /// </summary>
        private AccountAdditionalInfoViewPresenter _presenter;

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and passes it in through this
        /// setter.
        /// </summary>
        [CreateNew]
        public AccountAdditionalInfoViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back-reference lets the presenter reach this view.
                _presenter.View = this;
            }
        }

        public AccountAdditionalInfoView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Every step below reads services from `_presenter`, so the injected setter must have
            // run before the control loads.
            _presenter.OnViewReady();
            base.OnLoad(e);
            // The cursor is reset at the end of the method, which is reached only if none of the
            // service calls below throw.
            Cursor.Current = Cursors.WaitCursor;
            base.IsServiceView = true;
            // ограничения на период
            Base.ControlDateTimeLimitSet(this.dtValuePeriodStart);
            Base.ControlDateTimeLimitSet(this.dtValuePeriodEnd);
            // инициализация ЛС
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;
            //
            _values = new List<AccountAdditionalValue>();
            _value = new AccountAdditionalValue();
            // установка режима доступа
            StateFormEdit();
            StateParameterEdit(false);
            // подготовка добавления/редактирования документов
            documentAddPanel1.DocumentService = _presenter.GetDocumentService;
            documentAddPanel1.SettingService = _presenter.GetSettingService;
            // подготовка к передаче ЛС
            documentAddPanel1.AccountPickerService = _presenter.GetAcccounPickerService;
            documentAddPanel1.EnableSelectDocumentType = false;
            documentAddPanel1.DocumentPeriod = _value.DocumentPeriod;
            documentAddPanel1.DocumentSaved += HandlerDocumentSaved;
            documentAddPanel1.DocumentDeleted += HandlerDocumentDeleted;
            // типы документов
            _documentTypes = _presenter.GetDocumentService.GetDocumentTypes();
            // доп. атрибуты
            _parameters = _presenter.GetAccountService.GetAccountAdditionalParameters();
            cbAccountAdditionalParameter.Items.AddRange(_parameters.ToArray());
            // Selecting index 0 raises cbAccountAdditionalParameter_SelectedIndexChanged, which
            // loads documents only when an account is already selected.
            cbAccountAdditionalParameter.SelectedIndex = 0;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// отображение представления редактора доп. атрибутов
        /// </summary>
        public void ShowAccountAdditionalInfoView(AccountFullNumber account)
        {
            // An id of zero or below leaves the picker unchanged.
            if (account.AccountId > 0)
            {
                // Auto-show is turned off only for this assignment and restored right after it.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        /// <summary>
        /// обновляем список дополнительных атрибутов при выборе ЛС
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // On failure the error is shown and the editors keep their previous state; the cursor
            // is reset on both paths.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FillParameterValues();
                StateFormEdit();
                StateParameterEdit(false);                
            }
            catch(Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// пользователь выбирает другой адрес объекта, с указанным лицевым счетом
        /// </summary>
        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _values = new List<AccountAdditionalValue>();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// документ сохранен, отображаем в фокусе дат действия сохраненного документа
        /// </summary>
        public void HandlerDocumentSaved(object sender, EventArgs e)
        {
            // The combo is enabled only when editing was allowed. In that case the newly saved
            // document becomes the one that will be bound on save.
            if (cbDocument.Enabled)
            {
                _value.DocumentPeriod = documentAddPanel1.DocumentPeriod;
                btnSave.Focus();
            }
            FillDocumentList();
            // Find returns null when the saved document falls outside the reload filter, and the
            // combo is then left without a selection.
            cbDocument.SelectedItem = _docList.Find(d => d.Id == _value.DocumentPeriod.Id);
        }

        /// <summary>
        /// документ удален, отображаем удаленный документ документом без периода
        /// </summary>
        public void HandlerDocumentDeleted(object sender, EventArgs e)
        {
            FillDocumentList();
            btnSave.Focus();
        }

        /// <summary>
        /// нажатие на кнопку "К форме редактора ЛС"
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The account is passed back only when one was picked; the view is hidden in either
            // case.
            if (accountPicker1.AccountFullNumber.AccountId > 0)
            {
                _presenter.GoBack(accountPicker1.AccountFullNumber);
            }
            HideView();
        }

        /// <summary>
        /// подготовка выбора документов, предназначенных для обеспечения дополнительного атрибута
        /// </summary>
        private void FillDocumentList()
        {
            cbDocument.Items.Clear();
            var filter = new DocumentPeriodFilter();
            // Requires a selected attribute, because the cast result is dereferenced directly.
            filter.DocumentType = ((AccountAdditionalParameter)cbAccountAdditionalParameter.SelectedItem).DocumentType;
            filter.IsIncludeDefaultDocType = false;
            // The list starts one day after the last charge date. The parameter-change handler
            // uses the date itself and leaves the default-type flag unset, so the two lists can
            // differ.
            filter.PeriodStart = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            filter.AccountFullnumber = accountPicker1.AccountFullNumber.FullNumber;
            _docList = _presenter.GetDocumentService.GetDocumentsByFilters(filter);
            cbDocument.Items.AddRange(_docList.ToArray());
            // Reselects the panel's current document by Id, so a document just edited in the panel
            // stays selected.
            foreach (var documentPeriod in _docList)
            {
                if (documentPeriod.Id == documentAddPanel1.DocumentPeriod.Id)
                {
                    cbDocument.SelectedItem = documentPeriod;
                    break;
                }
            }
            // Returns to the attribute tab after work in the document tab.
            tabControl1.SelectTab(0);
        }

        /// <summary>
        /// управление режимом доступа
        /// </summary>
        private void StateFormEdit()
        {
            // Editing at form level requires an account with a positive id.
            var stateFormEdit = accountPicker1.AccountFullNumber.AccountId > 0;
            btnBack.Enabled = stateFormEdit;
            documentAddPanel1.Enabled = stateFormEdit;
            cbDocument.Enabled = stateFormEdit;
            btnNew.Enabled = stateFormEdit;
            if (stateFormEdit)
            {
                // передаем ЛС в панель добавления редактирования документа
                documentAddPanel1.AccountFullNumber = accountPicker1.AccountFullNumber;
            }
        }

        /// <summary>
        /// установка доступности полей параметра доп. аттрибута
        /// </summary>
        /// <param name="enable"></param>
        private void StateParameterEdit(bool enable)
        {
            // Uses the last charge date of the picker's heat region, or of an empty HeatRegion
            // when the picker has none.
            var lastDateUnchangableData = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion ?? new HeatRegion());
            // Every call with false follows a reset of `_value` to a new object, so the Version
            // branch only matters when enable is true. An existing value whose Version is later
            // than the date can still get a different document.
            var isModify = (_value.IsNew && enable) || (!_value.IsNew && _value.Version > lastDateUnchangableData);
            // The attribute, start date and value are fixed once a record exists; only the end
            // date, note and document stay editable.
            cbAccountAdditionalParameter.Enabled = enable && _value.IsNew;
            dtValuePeriodStart.Enabled = enable && _value.IsNew;
            dtValuePeriodEnd.Enabled = enable;
            tbAccountAdditionalValue.Enabled = enable && _value.IsNew;
            tbAccountAdditionalNote.Enabled = enable;
            // This overrides the cbDocument state set by StateFormEdit, which always runs before
            // it.
            cbDocument.Enabled = btnDocumentAdd.Enabled = isModify;
            btnMax.Enabled = enable;
            // Only existing values whose Version is later than the region's last charge date can
            // be deleted.
            btnDelete.Enabled = enable && !_value.IsNew && _value.Version > lastDateUnchangableData;
            btnSave.Enabled = enable;
            documentAddPanel1.Enabled = enable && _value.IsNew;
        }

        /// <summary>
        /// обработчик обновления состояний дополнительных атрибутов
        /// </summary>
        private void FillParameterValues()
        {
            // The list is cleared even when no account is picked.
            lvAdditionalValues.Items.Clear();
            if (accountPicker1.AccountFullNumber.AccountId != 0)
            {
                _values = _presenter.GetAccountService.GetAccountAdditionalValues(accountPicker1.AccountFullNumber);
                foreach (var value in _values)
                {
                    // The document is fetched again by Id for each value, so one service call is
                    // made per row.
                    var doc = _presenter.GetDocumentService.GetDocumentsById(value.DocumentPeriod.Id);
                    value.DocumentPeriod = doc;
                    // Every value's parameter id must be present in `_parameters`, otherwise
                    // NameFull is read from null.
                    var vparam = _parameters.Find(p => p.Id == value.AccountAdditionalParameter.Id);
                    value.AccountAdditionalParameter = vparam;
                    var item = lvAdditionalValues.Items.Add(vparam.NameFull);
                    item.SubItems.Add(value.PeriodStartDate.ToShortDateString());
                    item.SubItems.Add(value.PeriodEndDate.ToShortDateString());
                    item.SubItems.Add(value.Value);
                    item.SubItems.Add(value.Note);
                    // элемент списка - всплывающая подсказка
                    item.ToolTipText = string.Format("valueID: {0}", value.Id);
                    // данные записи value для элемента списка
                    item.Tag = value;
                }
            }
            // After a reload the editors show a blank new value rather than the previous
            // selection.
            _value = new AccountAdditionalValue();
            FillParameterValue();
            // по умолчанию отобразитель не доступен для редактирования
            StateParameterEdit(false);
        }

        /// <summary>
        /// заполнение полей атрибута значением
        /// </summary>
        private void FillParameterValue()
        {
            var p = _parameters.Find(p1 => p1.Id == _value.AccountAdditionalParameter.Id);
            // A new value has no matching id, so it shows the first attribute.
            _value.AccountAdditionalParameter = p ?? _parameters[0];
            // Setting the item raises SelectedIndexChanged, which reloads cbDocument. For an
            // existing value with a document, the lines below then narrow the list to just that
            // document.
            cbAccountAdditionalParameter.SelectedItem = _value.AccountAdditionalParameter;
            dtValuePeriodStart.Value = _value.PeriodStartDate;
            dtValuePeriodEnd.Value = _value.PeriodEndDate;
            // Value and Note must be non-null for Trim.
            tbAccountAdditionalValue.Text = _value.Value.Trim();
            tbAccountAdditionalNote.Text = _value.Note.Trim();
            if (!_value.IsNew)
            {
                if (!_value.DocumentPeriod.IsNew)
                {
                    cbDocument.Items.Clear();
                    cbDocument.Items.Add(_value.DocumentPeriod);
                    cbDocument.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// добавление нового параметра доп. атрибута
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            _value = new AccountAdditionalValue();
            // Index -1 fires the change handler, which disables the panel. StateParameterEdit then
            // re-enables it for a new value, and FillParameterValue reselects an attribute.
            cbAccountAdditionalParameter.SelectedIndex = -1;
            StateParameterEdit(true);
            FillParameterValue();
        }

        /// <summary>
        /// сохранение параметра доп. атрибута
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved when no attribute is selected.
            if (cbAccountAdditionalParameter.SelectedIndex >= 0)
            {
                _value.AccountAdditionalParameter = (AccountAdditionalParameter)cbAccountAdditionalParameter.SelectedItem;
                _value.AccountFullNumber = accountPicker1.AccountFullNumber;
                _value.Value = tbAccountAdditionalValue.Text.Trim();
                _value.Note = tbAccountAdditionalNote.Text.Trim();
                _value.PeriodStartDate = dtValuePeriodStart.Value;
                _value.PeriodEndDate = dtValuePeriodEnd.Value;
                // Null when no document is chosen; it is passed to the service as is.
                _value.DocumentPeriod = (DocumentPeriod)cbDocument.SelectedItem;
                var msg = _presenter.GetAccountService.AddAccountAdditionalValue(_value);
                // An empty message means success; any other text is the service's reason and is
                // shown to the user.
                if (msg == string.Empty)
                {
                    FillParameterValues();
                }
                else
                {
                    MessageBoxConstant.AddAbort("дополнительного атрибута", msg);
                }
            }
        }

        /// <summary>
        /// удаление параметра доп. атрибута
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cbAccountAdditionalParameter.SelectedIndex >= 0)
            {
                // The service is called only after the user confirms.
                if (MessageBoxConstant.DeleteConfirm("дополнительный атрибут"))
                {
                    var msg = _presenter.GetAccountService.DeleteAccountAdditionalValue(_value);
                    if (msg == string.Empty)
                    {
                        MessageBoxConstant.DeleteCompleted("дополнительного атрибута");
                        FillParameterValues();
                    }
                    else
                    {
                        MessageBoxConstant.DeleteAbort("дополнительного атрибута", msg);
                    }
                }
            }
        }

        /// <summary>
        /// обработчик кнопки - дата действия атрибута - "нет"
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            // Sets the end of the period to Base.DatePeriodMax.
            dtValuePeriodEnd.Value = Base.DatePeriodMax;
        }

        /// <summary>
        /// обработчик события выбора параметра доп. атрибута
        /// </summary>
        private void lvAdditionalValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected.
            if (lvAdditionalValues.SelectedItems.Count > 0)
            {
                // The Tag holds the value object attached in FillParameterValues. Edit states are
                // applied before the fields are filled.
                _value = (AccountAdditionalValue)lvAdditionalValues.SelectedItems[0].Tag;
                StateParameterEdit(true);
            }
            else
            {
                _value = new AccountAdditionalValue();
                StateParameterEdit(false);
            }
            FillParameterValue();
        }

        /// <summary>
        /// управление отображением
        /// </summary>
        protected override void HideView()
        {
            // The picker is reset and the list reloaded before the view is hidden.
            accountPicker1.SelectDefaultAddress();
            FillParameterValues();
            base.HideView();
        }

        /// <summary>
        /// документ добавляется в связи с параметром
        /// </summary>
        private void btnDocumentAdd_Click(object sender, EventArgs e)
        {
            // The panel is reset and given the account, then the document tab is shown. A save
            // there returns to the first tab through HandlerDocumentSaved.
            documentAddPanel1.OnNewDocument();
            documentAddPanel1.AccountFullNumber = accountPicker1.AccountFullNumber;
            tabControl1.SelectTab(1);
        }

        /// <summary>
        /// изменен атрибут ДА - для вывода перечня документов
        /// </summary>
        private void cbAccountAdditionalParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Document handling is enabled only when both an attribute and an account are
            // selected.
            if ((cbAccountAdditionalParameter.SelectedItem != null) && accountPicker1.IsAccountFullNumberSelected)
            {
                var ap = (AccountAdditionalParameter)cbAccountAdditionalParameter.SelectedItem;
                // An attribute without a document type (Base.InvalidId) offers all types in the
                // panel.
                if (ap.DocumentType.Id != Base.InvalidId)
                {
                    documentAddPanel1.FillDocumentTypesForOne(ap.DocumentType.Id);
                }
                else
                {
                    documentAddPanel1.FillDocumentTypesAll();
                }
                documentAddPanel1.Enabled = true;
                btnDocumentView.Enabled = true;

                // список документов, если тип документа измениться
                var filter = new DocumentPeriodFilter();
                filter.AccountFullnumber = accountPicker1.AccountFullNumber.FullNumber;
                filter.DocumentType = ap.DocumentType;
                filter.PeriodStart = _presenter.GetSettingService.GetLastChargeDate;
                var docs = _presenter.GetDocumentService.GetDocumentsByFilters(filter);
                cbDocument.Items.Clear();
                cbDocument.Items.AddRange(docs.ToArray());
            }
            else
            {
                documentAddPanel1.Enabled = false;
                btnDocumentView.Enabled = false;
            }
        }

        /// <summary>
        /// обработчик кнопки просмотра документа
        /// </summary>
        private void btnDocumentView_Click(object sender, EventArgs e)
        {
            try
            {
                // The file path is built from the settings folder; an empty or null result means
                // no file is attached.
                var filename = _value.DocumentPeriod.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);
                if (string.IsNullOrEmpty(filename))
                {
                    Informant.ShowWarning("Файл не прикреплен", ButtonsSet.Ok);
                    return;
                }
                var fi = new System.IO.FileInfo(filename);
                // Opens the file through Process.Start by its full path.
                Process.Start(fi.FullName);
            }
            catch (Exception exception)
            {
                // Any exception from resolving or opening the file is shown to the user instead of
                // being rethrown.
                Informant.ShowError(exception);
            }
        }
    }
}
