/*
 * Lists and edits the ownership-form periods of one account chosen in accountPicker1. Choosing an
 * account loads its periods into olvOwnershipformPeriod, selecting a row makes it the current
 * period in _period, FillDetail copies _period into the editor controls and StateEdit unlocks or
 * locks them. btnSave_Click writes the controls back into _period and sends it to the account
 * service. Documents are linked through cbDocument, which FillDocumentList fills. New documents
 * are made on the second tab by documentAddPanel1, whose saved and deleted events refill that
 * combo. The presenter must be injected through the Presenter setter before OnLoad, since OnLoad
 * and the handlers reach every service through _presenter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.OwnershipformView
{
    /// <summary>
    ///     Класс представления Форма собственности
    /// </summary>
    [SmartPart]
    public partial class OwnershipformView : PrometheusView, IOwnershipformView
    {
        /// <summary>
        ///     Текущий периода
        /// </summary>
        private AccountOwnershipformPeriod _period;

        /// <summary>
        ///     Текущий вид собственности
        /// </summary>
        private OwnershipForm _ownershipForm;

        /// <summary>
        /// Ownership forms from the account service, loaded in OnLoad only while still null.
        /// FillDetail matches _period's form against this list by Id.
        /// </summary>
        private List<OwnershipForm> _ownershipForms;

        /// <summary>
        /// Document types loaded in OnLoad; FillDetailDocument looks up a document's type name here
        /// by Id.
        /// </summary>
        private List<DocumentType> _documentTypes;

        /// <summary>
        /// Set by the Presenter property setter and disposed in Dispose.
        /// </summary>
        private OwnershipformViewPresenter _presenter;

        /// <summary>
        /// Rebuilt by FillDocumentList; HandlerDocumentSaved searches it for the document whose Id
        /// equals the current period's document.
        /// </summary>
        private List<DocumentPeriod> _docList; // список документов выбранных в комбобокс

        /// <summary>
        /// Set whenever the cbDocument selection changes; btnDocumentView_Click builds the file
        /// path from it.
        /// </summary>
        private DocumentPeriod _currenDocumentPeriod;  // текущий документ в комбобоксе


        /// <summary>
        ///     Стандартный конструктор
        /// </summary>
        public OwnershipformView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Метод отображает вид на экране для определенного лицевого счета
        /// </summary>
        /// <param name="account"></param>
        public void ShowView(AccountFullNumber account)
        {
            // Only a positive AccountId moves the view to the given account; otherwise the picker
            // keeps whatever it showed.
            if (account.AccountId > 0)
            {
                // Automatic display of the account list is turned off while the number is assigned
                // in code and turned back on afterwards, so the list does not pop up for a
                // programmatic change.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
                // Runs the address handler directly to refresh the editor and lock it, as if the
                // user had picked the address.
                AddressSelectedHandler(null, new EventArgs());
            }
        }

        /// <summary>
        ///     Событие возникает при первом показе вида
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (Cursor.Current != Cursors.WaitCursor)
                Cursor.Current = Cursors.WaitCursor;
            _presenter.OnViewReady(); // При первом вызове выполняется функция OnViewReady() на презентере
            base.OnLoad(e); // При первом вызове выполняется функция OnLoad() на базовом классе вида 
            base.ViewTitle = labelTitle.Text;
            // The view starts with an empty new period, so FillDetail and StateEdit have an object
            // to read and the document panel below can take its DocumentPeriod.
            _period = new AccountOwnershipformPeriod();
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService; //  для выбора ключа из Сервиса доступа
            accountPicker1.AddressChanged += AddressSelectedHandler;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;

            // Both pickers get their range from Base.ControlDateTimeLimitSet before FillDetail
            // assigns period dates to them.
            Base.ControlDateTimeLimitSet(dtStartDate);
            Base.ControlDateTimeLimitSet(dtEndDate);

            if (_ownershipForms == null)
                _ownershipForms = _presenter.GetAccountService.GetOwnershipForms().ToList();
            // The combo holds the OwnershipForm objects themselves, so btnSave_Click can cast
            // SelectedItem back to OwnershipForm.
            cbOwnerforms.Items.AddRange(_ownershipForms.ToArray());
            cbOwnerforms.SelectedIndex = 0;


            // The panel shares the presenter's document, setting and account picker services, and
            // its document type choice is switched off.
            _documentTypes = _presenter.GetDocumentService.GetDocumentTypes();
            documentAddPanel1.DocumentService = _presenter.GetDocumentService;
            documentAddPanel1.SettingService = _presenter.GetSettingService;
            documentAddPanel1.AccountPickerService = _presenter.GetAcccounPickerService;
            documentAddPanel1.EnableSelectDocumentType = false;

            documentAddPanel1.DocumentPeriod = _period.DocumentPeriod;
            documentAddPanel1.DocumentSaved += HandlerDocumentSaved;
            documentAddPanel1.DocumentDeleted += HandlerDocumentDeleted;

            // Editing starts locked until the user chooses New or Edit, or selects an account.
            StateEdit(false);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// событие возникает при выборе адреса в AccountPicker0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AddressSelectedHandler(object sender, EventArgs e)
        {
            // Shows the current _period again without reloading the list, and locks editing.
            FillDetail();
            StateEdit(false);
        }

        /// <summary>
        /// событие возникает при выборе ЛС в AccountPicker0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // FillPeriodList resets _period to a new period, so FillDetail shows an empty
                // editor and StateEdit(_period.IsNew) unlocks it straight away for entering a new
                // period.
                FillPeriodList();
                FillDetail();
                StateEdit(_period.IsNew);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// событие возникает после сохранения документа в documentAddPanel1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HandlerDocumentSaved(object sender, EventArgs e)
        {
            // сохранение периода
            if (cbDocument.Enabled)
            {
                // Focus moves to Save only while the combo is enabled, that is while the editor is
                // in edit mode, so the period can be stored with the new document.
                btnSave.Focus();
            }

            // After reloading, the combo reselects the document whose Id equals the period's
            // document Id. When no entry matches, Find returns null and the combo ends up with no
            // selection.
            FillDocumentList();

            cbDocument.SelectedItem = _docList.Find(d => d.Id == _period.DocumentPeriod.Id);
        }

        /// <summary>
        /// событие возникает после удаления документа в documentAddPanel1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HandlerDocumentDeleted(object sender, EventArgs e)
        {
            // Reloads the documents the combo offers after one is removed on the panel.
            FillDocumentList();
            btnSave.Focus();

        }

        /// <summary>
        /// заполнение полей документа
        /// </summary>
        private void FillDetailDocument(DocumentPeriod document)
        {
            // Each label keeps its caption in Tag, and Text is rebuilt as caption plus value, so
            // repeated calls do not stack values. For example, Tag "№ документа:" with Number 15
            // gives "№ документа: 15".
            lblDocumentOldDate.Text = lblDocumentOldDate.Tag + " " + document.DocumentDate.ToShortDateString();
            lblDocumentOldName.Text = lblDocumentOldName.Tag + " " + document.Name;
            lblDocumentOldNumber.Text = lblDocumentOldNumber.Tag + " " + document.Number;
            lblDocumentOldType.Text = lblDocumentOldType.Tag + " " +
                                      _documentTypes.Find(t => t.Id == document.Type.Id).Name;
            lblDocumentOldPeriodStart.Text = lblDocumentOldPeriodStart.Tag + " " +
                                             document.PeriodStartDate.ToShortDateString();
            btnDocumentView.Enabled = true;

            // The full path is built from the documents folder taken from the setting service.
            tbDocumentOldPath.Text =
                document.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);

            // The properties group is hidden for a document that is still new and shown for a
            // stored one.
            gbDocumentDetail.Visible = !document.IsNew;

        }

        /// <summary>
        /// Метод заполняет список периодов определенного ЛС
        /// </summary>
        private void FillPeriodList()
        {
            // Load errors are shown to the user rather than thrown, and the list is rebuilt inside
            // BeginUpdate and EndUpdate.
            olvOwnershipformPeriod.ClearObjects();
            try
            {
                List<AccountOwnershipformPeriod> periods =
                    _presenter.GetAccountService.GetAccountOwnershipformPeriods(accountPicker1.AccountFullNumber);
                olvOwnershipformPeriod.ClearObjects();
                olvOwnershipformPeriod.Refresh();
                olvOwnershipformPeriod.BeginUpdate();
                olvOwnershipformPeriod.Objects = periods;
                olvOwnershipformPeriod.EndUpdate();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            // Runs whether or not loading succeeded, so afterwards no list row counts as the
            // current period.
            _period = new AccountOwnershipformPeriod();
        }

        /// <summary>
        /// Gathers every problem into one text before showing it once. A trimmed comment of 501
        /// characters with no form selected yields both lines, and the method returns false.
        /// </summary>
        private bool IsVerification()
        {
            string errors = "";

            // значение поля Комментарий болше 500 символов
            if (tbComment.Text.Trim().Length > 500)
            {
                errors += $"'{labelComment.Text}' больше 500 символов{"\n\r"}";
            }
            if (cbOwnerforms.SelectedIndex < 0)
            {
                errors += $"'{lblOwnerforms.Text}' не выбран{"\n\r"}";
            }

            if (!string.IsNullOrEmpty(errors))
            {
                MessageBoxConstant.AddAbort("периода", errors);
                return false;
            }
            return true;
        }


        #region Events

        /// <summary>
        /// Обработка событияя нажатия кнопки "Новый"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Starts a blank period and unlocks the editor for it.
            _period = new AccountOwnershipformPeriod();
            FillDetail();
            StateEdit(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsVerification())
            {
                Cursor.Current = Cursors.WaitCursor;

                // Copies the editor values into _period. An empty document choice becomes a new
                // DocumentPeriod instead of null.
                _period.AccountId = accountPicker1.AccountFullNumber.AccountId;
                _period.PeriodStartDate = dtStartDate.Value;
                _period.PeriodEndDate = dtEndDate.Value;
                _period.Note = tbComment.Text;
                _period.DocumentPeriod = (DocumentPeriod) cbDocument.SelectedItem ?? new DocumentPeriod();
                _period.OwnershipForm = (OwnershipForm) cbOwnerforms.SelectedItem;
                String message = _presenter.GetAccountService.AddAccountOwnershipformPeriod(_period);

                // The service returns an empty string on success; any other text is shown as the
                // reason, and the editor stays unlocked for correction.
                if (message != String.Empty)
                {
                    MessageBoxConstant.AddAbort("периода", message);
                }
                else
                {
                    MessageBoxConstant.AddCompleted("периода");
                    // Reloading the list resets _period to a new period, so the editor is then
                    // cleared and locked.
                    FillPeriodList();
                    FillDetail();
                    StateEdit(false);
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Кнопка нового документа
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDocumentAdd_Click(object sender, EventArgs e)
        {
            // Resets the panel for a new document under the current account and switches to the
            // second tab, where it is entered.
            documentAddPanel1.OnNewDocument();
            documentAddPanel1.AccountFullNumber = accountPicker1.AccountFullNumber;
            tabControl1.SelectTab(1);
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Кнопка редактировать
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Shows the period again, then offers every document that fits the filter, with the
            // period's own document preselected, before unlocking the editor.
            FillDetail();
            FillDocumentList();
            StateEdit(true);
        }

        /// <summary>
        /// Кнопка открыть документ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDocumentView_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path means no file is attached. Otherwise the file is opened through
                // Process.Start with the program the shell associates with it.
                string path = _currenDocumentPeriod.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);

                if (string.IsNullOrEmpty(path))
                {
                    Informant.ShowWarning("Файл не прикреплен", ButtonsSet.OK);
                    return;
                }

                var fileInfo = new FileInfo(path);
                System.Diagnostics.Process.Start(fileInfo.FullName);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }


        /// <summary>
        /// При выделении строки в olvOwnershipformPeriod заполняются реквизиты выбранного периода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvOwnershipformPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection falls back to a new period, so Edit and Delete are turned off by
            // StateEdit.
            if (olvOwnershipformPeriod.SelectedItem == null)
            {
                _period = new AccountOwnershipformPeriod();
            }
            else
            {
                // The selected row's model object becomes the current period.
                _period = (AccountOwnershipformPeriod) olvOwnershipformPeriod.SelectedItem.RowObject;
            }
            FillDetail();
            StateEdit(false);
        }

        /// <summary>
        ///  Обработка нажатия кнопки MAX
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMax_Click(object sender, EventArgs e)
        {
            // Sets the end date to Base.DatePeriodMax.
            dtEndDate.Value = Base.DatePeriodMax;
        }

        /// <summary>
        /// Обработка нажатия кнопки Назад в Карточку ЛС
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The presenter is asked to go back only when an account is chosen; the view is hidden
            // in either case.
            if (accountPicker1.AccountFullNumber.AccountId > 0)
            {
                _presenter.GoBack(accountPicker1.AccountFullNumber);
            }
            HideView();
        }


        protected override void HideView()
        {
            // Resets the picker to its default address before the base class hides the view.
            accountPicker1.SelectDefaultAddress();
            base.HideView();
        }


        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        /// <summary>
        ///  Метод устанавливает состояние редактируемости контролов вида
        /// </summary>
        /// <param name="enable">Да - если контролы становятся доступными для редактирования</param>
        private void StateEdit(bool enable)
        {
            // These editors and the add-document button all follow the enable flag.
            cbOwnerforms.Enabled =
                dtStartDate.Enabled =
                    dtEndDate.Enabled =
                        tbComment.Enabled =
                            btnDocumentAdd.Enabled = enable;
            // New depends only on whether an account is selected; Edit and Delete need a period
            // that is already stored.
            btnNew.Enabled = accountPicker1.IsAccountFullNumberSelected;
            btnEdit.Enabled = !_period.IsNew;

            btnDelete.Enabled = !_period.IsNew;
            btnSave.Enabled = enable;
            btnMax.Enabled = enable;
            cbDocument.Enabled = enable;
        }

        private void FillDocumentList()
        {
            cbDocument.Items.Clear();

            // Documents of every type are asked for, without the default type, from the day after
            // the last charge date. A last charge on the 31st gives a start on the following day.
            var filter = new DocumentPeriodFilter();
            filter.DocumentType = new DocumentType();
            filter.IsIncludeDefaultDocType = false;
            filter.PeriodStart = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            filter.AccountFullnumber = accountPicker1.AccountFullNumber.FullNumber;

            // The same list fills the combo and is kept in _docList for later lookups.
            _docList = _presenter.GetDocumentService.GetDocumentsByFilters(filter);

            cbDocument.Items.AddRange(_docList.ToArray());

            // Preselects the current period's document so that it stays linked if the period is
            // saved unchanged.
            foreach (DocumentPeriod documentPeriod in _docList)
            {
                if (documentPeriod.Id == _period.DocumentPeriod.Id)
                {
                    cbDocument.SelectedItem = documentPeriod;
                    break;
                }
            }
            // Brings the period tab back into view.
            tabControl1.SelectTab(0);
        }

        /// <summary>
        /// заполняет реквезиты периода
        /// </summary>
        private void FillDetail()
        {
            // The form is matched by Id, and the dates and note come straight from _period.
            cbOwnerforms.SelectedItem = _ownershipForms.Find(o => o.Id == _period.OwnershipForm.Id);
            dtStartDate.Value = _period.PeriodStartDate;
            dtEndDate.Value = _period.PeriodEndDate;
            tbComment.Text = _period.Note;
            cbDocument.Items.Clear();
            // The period's document is reloaded from the service by Id and replaces the one held
            // in _period. The combo then holds only that one document, and only when it is stored,
            // until FillDocumentList offers the full list.
            _period.DocumentPeriod = _presenter.GetDocumentService.GetDocumentsById(_period.DocumentPeriod.Id);
            if (!_period.DocumentPeriod.IsNew)
            {
                cbDocument.Items.Add(_period.DocumentPeriod);
                cbDocument.SelectedIndex = 0;
            }

            FillDetailDocument(_period.DocumentPeriod);

        }

        private void cbDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the chosen document for the view button and shows its properties.
            _currenDocumentPeriod = (DocumentPeriod) cbDocument.SelectedItem;
            FillDetailDocument(_currenDocumentPeriod);
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs a selected row and the user's confirmation. An empty message means
            // success, after which the list reloads and _period is reset.
            if (olvOwnershipformPeriod.SelectedIndex >= 0)
            {
                if (MessageBoxConstant.DeleteConfirm("период"))
                {
                    String message =
                        _presenter.GetAccountService.DeleteAccountOwnershipformPeriod(_period);

                    if (message == String.Empty)
                    {
                        MessageBoxConstant.DeleteCompleted("период");
                        FillPeriodList();
                    }
                    else
                    {
                        MessageBoxConstant.DeleteAbort("период", message);
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        ///     Через этот атрибут презентер внедряется в представление
        /// </summary>
        [CreateNew]
        public OwnershipformViewPresenter Presenter
        {
            // ObjectBuilder creates the presenter because of [CreateNew]. The setter links it back
            // to this view so the presenter can reach it.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion


        #region Защита от мусора

        /// <summary>
        ///     Стандартная функция
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // On disposal, the presenter and designer components are disposed before the base
            // class.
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

        #endregion
    }
}
