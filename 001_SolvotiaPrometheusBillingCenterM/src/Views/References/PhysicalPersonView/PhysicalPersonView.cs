/*
 * A WinForms smart part that shows and edits one physical person's card: personal and passport
 * data, death document, storage agreement, job link, and a list of the person's accounts and
 * registrations. OnLoad wires the search panel and account picker to the presenter's services,
 * loads registration and document types, then fills the card from _physicalPerson in read-only
 * mode. SetAccountFullNumber and SetPhysicalPerson only hand an id to the search panel, while Add
 * and Cancel swap in a blank person and refill every field. The fill methods share
 * _physicalPerson, _documentPeriod, _departmentJob and _physicalPersonJob, and expect _regTypes
 * and _documentTypes to be loaded first. Before saving, IsValidDetail gathers every problem into
 * one warning, and SaveStorageAgreementDocument stores the agreement and copies its file.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.BillingCenterModule.Properties;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
    [SmartPart]
    public partial class PhysicalPersonView : PrometheusView, IPhysicalPersonView
    {
        #region Поля

        /// <summary>
        /// Имена групп списка регистраций: лицевые счета и регистрации
        /// </summary>
        private const string LvgAccounts = "lvgAccounts";
        /// <summary>
        /// Both names are keys into lvRegistrations.Groups, so they must match the group names the
        /// list view holds; otherwise the indexer finds no group and rows end up outside any group.
        /// </summary>
        private const string LvgRegistrations = "lvgRegistrations";

        /// <summary>
        /// Текст пустого сотового телефона: одни литералы маски "+70000000000"
        /// </summary>
        private const string EmptyCellPhoneNumber = "+7";

        /// <summary>
        /// Used from OnLoad on, where it is the first thing called, so it must be assigned before
        /// the view loads.
        /// </summary>
        private PhysicalPersonViewPresenter _presenter;
        /// <summary>
        /// The id -1 blank is what the card shows on load and after Add or Cancel; the fill methods
        /// branch on its IsNew to skip every service lookup.
        /// </summary>
        private PhysicalPerson _physicalPerson = new PhysicalPerson(-1);
        /// <summary>
        /// Death document shown in the death group; FillDeathInfo either builds a new one or reads
        /// it by the person's DocumentPeriodId.
        /// </summary>
        private DocumentPeriod _documentPeriod = new DocumentPeriod();
        /// <summary>
        /// Both job objects are replaced on every fill: blank for an unsaved person, otherwise read
        /// from the person service.
        /// </summary>
        private PhysicalPersonJob _physicalPersonJob = new PhysicalPersonJob();
        private DepartmentJob _departmentJob = new DepartmentJob();
        private PhysicalpersonGuardianship _curGuardianship;
        private PhysicalPersonSearchParameter _searchParameter = new PhysicalPersonSearchParameter
        {
            SearchBy = ESearchBy.ByFIO,
            SearchCriterion = ESearchCriterion.Inside
        };
        /// <summary>
        /// Filled in OnLoad; FillRegistrationList looks up registration type names here by id, so
        /// it must be loaded before any fill.
        /// </summary>
        private List<RegistrationType> _regTypes = new List<RegistrationType>();
        /// <summary>
        /// Serves both as the death document combo's items and as the lookup FillDeathInfo uses to
        /// find a type's name by id.
        /// </summary>
        private List<DocumentType> _documentTypes = new List<DocumentType>();

        /// <summary>
        /// Лицевой счет и жилец, с которыми открыто представление, и представление, в которое
        /// возвращается кнопка "Назад"
        /// </summary>
        private AccountFullNumber _accountFullNumber;
        /// <summary>
        /// Lodger of the opened account, read by account id; when null no person is searched for.
        /// </summary>
        private FlatLodger _flatLodger;
        /// <summary>
        /// An empty name means there is no view to go back to, which keeps the back button
        /// disabled.
        /// </summary>
        private string _parentViewName = string.Empty;

        #endregion

        public PhysicalPersonView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is made ready before the base load and before any service getter below
            // is used.
            _presenter.OnViewReady();
            base.OnLoad(e);
            // The title is copied after the base load so it holds the label's final text.
            ViewTitle = labelTitle.Text;

            // The search panel queries through the person service, and its select and waiting
            // events come back to this view.
            searchObjectPanel1.SearchObjectService = _presenter.GetPhysicalPersonService;
            searchObjectPanel1.FinedObjectSelect += FinedObjectSelectHandler;
            searchObjectPanel1.WaitngSelectFinedObject += WaitngSelectFinedObjectHandler;
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

            // Both type lists are read before the first fill, since FillRegistrationList and
            // FillDeathInfo look names up in them.
            _regTypes = _presenter.GetAccountService.GetRegistrationTypes().ToList();
            _documentTypes = _presenter.GetDocumentService.GetDocumentTypes();
            cbDocumentType.Items.Clear();
            cbDocumentType.Items.AddRange(_documentTypes.ToArray());

            // The first fill shows the blank person, locked for editing, with Save and Cancel off.
            FillPhysicalPersonDetail();
            StateEditDetail(false);
            StateSaveButtons(false);
            // SetParentViewName may run before load, so the back button is set again here from the
            // stored name.
            btnToBackView.Enabled = !string.IsNullOrEmpty(_parentViewName);
        }

        #region IPhysicalPersonView

        public void SetParentViewName(string viewName = "")
        {
            // A null name is stored as empty, so the back button is enabled only for a name of at
            // least one character.
            _parentViewName = viewName ?? string.Empty;
            btnToBackView.Enabled = _parentViewName.Length > 0;
        }

        public string GetParentViewName()
        {
            return _parentViewName;
        }

        /// <summary>
        /// Открывает физлицо - жильца лицевого счета; кнопка "Назад" вернет этот лицевой
        /// </summary>
        public void SetAccountFullNumber(AccountFullNumber flatLodger)
        {
            // The parameter, whatever its name, is an account number; the account's lodger is read
            // by its AccountId and only that lodger's person id goes to the search panel.
            _accountFullNumber = flatLodger;
            _flatLodger = _presenter.GetAcccounPickerService.GetFlatLodgerByAccountId(flatLodger.AccountId);
            accountPicker1.AccountFullNumber = flatLodger;
            // The panel is cleared first, so when the account has no lodger it stays empty instead
            // of showing the previous result.
            searchObjectPanel1.Clear();
            if (_flatLodger != null)
            {
                searchObjectPanel1.SearchObjectById(_flatLodger.PhysicalPersonId);
            }
        }

        /// <summary>
        /// Sets no card field itself: it only clears the search panel and asks it to find the
        /// person by id.
        /// </summary>
        public void SetPhysicalPerson(PhysicalPerson person)
        {
            searchObjectPanel1.Clear();
            searchObjectPanel1.SearchObjectById(person.Id);
        }

        public PhysicalPerson GetPhysicalPerson()
        {
            // Returns the current object, the id -1 blank when nothing has been selected or after
            // Add and Cancel.
            return _physicalPerson;
        }

        #endregion

        /// <summary>
        /// Заполнить карточку физлица
        /// </summary>
        private void FillPhysicalPersonDetail()
        {
            tbSurName.Text = _physicalPerson.Surname;
            tbName.Text = _physicalPerson.Name;
            tbMiddleName.Text = _physicalPerson.MiddleName;
            dtBirthday.Value = _physicalPerson.Birthday;
            tbBirthplace.Text = _physicalPerson.Birthplace;
            tbPassportSeries.Text = _physicalPerson.PassportSeries;
            tbPassportNumber.Text = _physicalPerson.PassportNumber;
            dtPassportGaveDate.Value = _physicalPerson.PassportGaveDate;
            tbPassportWhoGave.Text = _physicalPerson.PassportWhoGave;
            tbPassportGaveCode.Text = _physicalPerson.PassportGaveCode;
            tbDrivingLicenseSeries.Text = _physicalPerson.DrivingLicenseSeries;
            tbDrivingLicenseNumber.Text = _physicalPerson.DrivingLicenseNumber;
            dtDrivingLicenseEndDate.Value = _physicalPerson.DrivingLicenseEndDate;
            tbPostAddress.Text = _physicalPerson.PostAddress;
            tbINN.Text = _physicalPerson.Inn;
            tbPensionerNumber.Text = _physicalPerson.PensionerNumber;
            tbNote.Text = _physicalPerson.Note;
            mtbCellPhoneNumber.Text = _physicalPerson.CellPhoneNumber;
            tbHomePhoneNumber.Text = _physicalPerson.HomePhoneNumber;
            tbWorkingPlace.Text = _physicalPerson.WorkingPlace;
            cbIsGovernment.Checked = _physicalPerson.IsGovernment;
            tbEmail.Text = _physicalPerson.Email;
            // Recolours the home phone box by length as soon as the stored value is shown.
            SetHomePhoneNumberEditColor();

            // The person names the agreement by its id alone: the document itself is read by it.
            DocumentPeriod storageAgreement = _physicalPerson.StorageAgreementDocument == null || _physicalPerson.StorageAgreementDocument.IsNew
                ? new DocumentPeriod() : _presenter.GetDocumentService.GetDocumentsById(_physicalPerson.StorageAgreementDocument.Id);
            // The id-only reference is replaced by the full document, so
            // SaveStorageAgreementDocument later edits and saves this same object.
            _physicalPerson.StorageAgreementDocument = storageAgreement;
            tbStorageAgreementNumber.Text = storageAgreement.Number;
            // A new agreement shows today's date and no file; a stored one shows its date and its
            // full path under the documents folder.
            dtStorageAgreementDate.Value = storageAgreement.IsNew ? DateTime.Now : storageAgreement.DocumentDate;
            tbStorageAgreementFilePath.Text = storageAgreement.IsNew ? string.Empty : storageAgreement.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);
            tbStorageAgreementNote.Text = _physicalPerson.StorageAgreementNote;

            // Death info and registrations are filled before the job data; both look up names in
            // the type lists loaded in OnLoad.
            FillDeathInfo();
            FillRegistrationList();

            // Department job and job link are read from the service only for a saved person; a new
            // person gets empty objects whose default values fill the declaration fields.
            _departmentJob = _physicalPerson.IsNew ? new DepartmentJob() : _presenter.GetPhysicalPersonService.GetDepartmentJobByPhysicalPerson(_physicalPerson);
            _physicalPersonJob = _physicalPerson.IsNew ? new PhysicalPersonJob() : _presenter.GetPhysicalPersonService.GetPhysicalpersonJobLink(_physicalPerson);
            dtDeclarationWritten.Value = _physicalPersonJob.DeclarationWritten;
            dtDeclarationStart.Value = _physicalPersonJob.DeclarationStart;
            dtDeclarationEnd.Value = _physicalPersonJob.DeclarationEnd;
            numDeclarationAmount.Value = _physicalPersonJob.DeclarationAmount;
            numDeclarationPercent.Value = _physicalPersonJob.DeclarationPercent;
            // An unsaved person has no employee to look up.
            if (_physicalPerson.IsNew)
            {
                // Clock number, department list and version label are cleared by hand because
                // FillDepartmentJob is skipped for a new person.
                tbClockNumber.Text = string.Empty;
                cbDepartmentJob.Items.Clear();
                labelJobVersion.Text = string.Empty;
            }
            else
            {
                FillDepartmentJob();
            }

            // Guardians, ownerships and suits are filled last, after the person and its job data
            // are set.
            FillGuardians();
            FillOwnersips();
            FillSuits();
        }

        /// <summary>
        /// Дата смерти до бессрочной (Base.DatePeriodMax, как и наибольшая дата поля) означает смерть: открываются
        /// поля документа о смерти
        /// </summary>
        private void dtDeathDate_ValueChanged(object sender, EventArgs e)
        {
            // Compares dates only: a death date whose day is DatePeriodMax leaves every death
            // document control disabled, and any earlier day enables them all. IsValidDetail reads
            // cbDocumentType.Enabled as its "person is dead" flag, so this handler also decides
            // which death checks run.
            bool isDead = dtDeathDate.Value.Date < Base.DatePeriodMax;
            cbDocumentType.Enabled = isDead;
            tbDocumentNumber.Enabled = isDead;
            tbPartnerName.Enabled = isDead;
            dtDocumentDate.Enabled = isDead;
            tbFilePathSource.Enabled = isDead;
            btnFileLoad.Enabled = isDead;
            btnFileView.Enabled = isDead;
            btnDeleteDocument.Enabled = isDead;
        }

        /// <summary>
        /// Серия паспорта по первому знаку: цифры - паспорт РФ, римские цифры, дефис и буквы -
        /// паспорт СССР; прочие знаки не вводятся
        /// </summary>
        private void tbPassportSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace always pass, so the series can be deleted whatever
            // its first character is.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // The first character of the text decides the format; in an empty box the key being
            // typed is that first character. Example: typing '4' into an empty box chooses the RF
            // format, after which only digits and spaces are taken; typing 'X' first chooses the
            // USSR format, after which letters and '-' are taken but digits are not.
            char first = tbPassportSeries.Text.Length > 0 ? tbPassportSeries.Text[0] : e.KeyChar;
            // Any other first character gives typeUnc, which rejects every key, so a series can
            // only start with a digit or one of the listed Roman numeral letters.
            serialType type = char.IsDigit(first) ? serialType.typeRF
                              : "IVXLC".IndexOf(char.ToUpper(first)) >= 0 ? serialType.typeSSSR
                              : serialType.typeUnc;
            switch (type)
            {
                case serialType.typeRF:
                    e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != ' ';
                    break;
                case serialType.typeSSSR:
                    e.Handled = !char.IsLetter(e.KeyChar) && e.KeyChar != '-';
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        #region Заполнение данных

        /// <summary>
        /// Заполнить список регистраций
        /// </summary>
        private void FillRegistrationList()
        {
            // Layout is suspended while the list is cleared and refilled, and resumed at the end
            // on both paths.
            lvRegistrations.SuspendLayout();
            lvRegistrations.Items.Clear();
            // An unsaved person has no accounts or registrations, so the list stays empty.
            if (!_physicalPerson.IsNew)
            {
                // загрузить данные по регистрации жителя
                var accounts = _presenter.GetAcccounPickerService.GetListAccountFullNumberByPhysicalPerson(_physicalPerson, true);
                foreach (var accountTemp in accounts)
                {
                    // Account rows take the first entry of ListAccountFullNumber as their number,
                    // and every sub-item is tagged with the same FlatLodger; DrawSubItem tells
                    // account rows from registration rows by that tag type.
                    var acountLodgers = lvRegistrations.Items.Add(new ListViewItem { Text = accountTemp.ListAccountFullNumber[0].FullNumber, Tag = accountTemp });
                    acountLodgers.SubItems.Add(new ListViewItem.ListViewSubItem { Text = accountTemp.AddressObject, Tag = accountTemp });
                    acountLodgers.SubItems.Add(new ListViewItem.ListViewSubItem { Text = FlatLodger.BusinessEntityLabel, Tag = accountTemp });
                    acountLodgers.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = accountTemp, Text = accountTemp.Opened.ToString("d") });
                    // The status column reads "Действующая" while the closing date is still ahead,
                    // otherwise it shows that date.
                    acountLodgers.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = accountTemp, Text = accountTemp.Closed > DateTime.Now ? "Действующая" : accountTemp.Closed.ToString("d") });
                    acountLodgers.Group = lvRegistrations.Groups[LvgAccounts];
                    acountLodgers.Tag = accountTemp;
                }

                // Each registration row is tagged with its account's FlatLodger at item level,
                // while the type, dates and recalculation sub-items carry the Registration itself.
                foreach (var reg in _presenter.GetAccountService.GetRegistrationsByPhysicalPerson(_physicalPerson))
                {
                    var account =
                        _presenter.GetAcccounPickerService.GetFlatLodgerByAccountId(reg.AccountId);
                    var li = lvRegistrations.Items.Add(new ListViewItem { Tag = account, Text = account.ListAccountFullNumber[0].FullNumber });
                    li.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = account, Text = account.AddressObject });


                    // The registration's type must be present in _regTypes, since its Name is read
                    // from the found entry.
                    var registrationType = _regTypes.Find(t => t.Id == reg.RegistrationType.Id);
                    li.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = reg, Text = registrationType.Name });




                    li.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = reg, Text = reg.PeriodStartDate.ToString("d") });
                    li.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Tag = reg,
                        Text = reg.PeriodEndDate > DateTime.Now ? "Действующая" : reg.PeriodEndDate.ToString("d")
                    });

                    // Only recalculation registrations get a sixth column, so only registration
                    // rows ever reach column 5 in DrawSubItem.
                    if (reg.IsRecalculation)
                    {
                        li.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Tag = reg,
                            Text = reg.GetTransactionRegisterIdToString
                        });
                    }
                    li.Group = (lvRegistrations.Groups[LvgRegistrations]);
                    li.Tag = (account);
                }
            }
            lvRegistrations.ResumeLayout();
        }

        private void lvRegistrations_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Only the focus rectangle is drawn per row; all text is drawn per sub-item in
            // lvRegistrations_DrawSubItem.
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                // Draw the focus rectangle for a selected item.
                e.DrawFocusRectangle();
            }
        }
        private void lvRegistrations_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Both kinds of row carry a FlatLodger as item Tag, so the lodger is always available
            // for the number and address colours.
            var fl = e.Item.Tag == null ? null : (FlatLodger)e.Item.Tag;
            var reg = e.SubItem.Tag == null ? null : e.SubItem.Tag;

            // A row with no lodger tag returns before DrawText, so none of its text is drawn.
            if (fl == null)
                return;


            // A sub-item's colour is set only when it changes: under Mono each setting repaints the list, which would
            // draw itself anew for ever.
            Color? color = null;
            // Columns 0 and 1 depend only on the lodger: dark red when it is closed, black
            // otherwise.
            switch (e.ColumnIndex)
            {
                case 0:
                    color = fl.IsClosed ? Color.DarkRed : Color.Black;
                    break;
                case 1:
                    color = fl.IsClosed ? Color.DarkRed : Color.Black;
                    break;
                // For an account row (sub-item tag is a FlatLodger) the colour is dark red if
                // closed, grey if its closing date has passed, else black; for a registration row
                // it is grey once PeriodEndDate has passed, else black. Example: a registration
                // ending yesterday is drawn grey.
                case 2:
                    color = ((reg.GetType().ToString() == "Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.FlatLodger") ?
                        (fl.IsClosed ? Color.DarkRed : fl.Closed <= DateTime.Now ? Color.LightSlateGray : Color.Black) :
                                               ((Registration)reg).PeriodEndDate <= DateTime.Now ? Color.LightSlateGray : Color.Black);
                    break;
                case 3:
                    color = reg.GetType().ToString() == "Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.FlatLodger" ?
                        (fl.IsClosed ? Color.DarkRed : fl.Closed <= DateTime.Now ? Color.LightSlateGray : Color.Black) :
                                               ((Registration)reg).PeriodEndDate <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    break;
                case 4:
                    color = reg.GetType().ToString() == "Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.FlatLodger" ?
                        (fl.IsClosed ? Color.DarkRed : fl.Closed <= DateTime.Now ? Color.LightSlateGray : Color.Black) :
                                               ((Registration)reg).PeriodEndDate <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    break;
                // Recalculation column: a registration whose Version is earlier than the last
                // charge date is dark red, otherwise dark green.
                case 5:
                    var registration = (Registration)e.SubItem.Tag;
                    if (registration.IsRecalculation)
                    {
                        color = registration.Version < _presenter.GetSettingService.GetLastChargeDate ? Color.DarkRed : Color.DarkGreen;
                    }
                    break;
            }
            // A null colour (column 5 of a non-recalculation registration) leaves the current
            // ForeColor as it is.
            if (color.HasValue && e.SubItem.ForeColor != color.Value)
                e.SubItem.ForeColor = color.Value;
            e.DrawText();
        }

        #region Проверки перед сохраненимем

        private void SetHomePhoneNumberEditColor()
        {
            // Only a non-empty number is judged: lengths 5 to 11 keep the default colour and any
            // other length turns the box red; for example "1234" is red, "12345" is not.
            // IsValidDetail checks the same bounds.
            if (tbHomePhoneNumber.Text != "")
                if (tbHomePhoneNumber.Text.Length > 11 || tbHomePhoneNumber.Text.Length < 5)
                {
                    tbHomePhoneNumber.BackColor = Color.Red;
                    return;
                }
            tbHomePhoneNumber.ResetBackColor();
        }

        private void FillDeathInfo()
        {
            // Stored death dates at or below the picker's MinDate are shown as MinDate, so the
            // picker is never set below its lower bound.
            dtDeathDate.Value = _physicalPerson.DeathDate <= dtDeathDate.MinDate ? dtDeathDate.MinDate : _physicalPerson.DeathDate;
            // A DocumentPeriodId of zero or less means no death document is stored, so a new one
            // is built and the document fields are cleared.
            if (_physicalPerson.DocumentPeriodId <= 0)
            {
                var periodStart = _presenter.GetSettingService.GetLastChargeDate;
                // For a last charge date in some month, start is the first day of that month and
                // end the first day of the next; the AddDays(-1).AddDays(1) pair gives end back,
                // so CreateMonth becomes the first day of the month after the last charge.
                var start = new DateTime(periodStart.Year, periodStart.Month, 1);
                var end = start.AddMonths(1);

                var period = end.AddDays(-1).AddDays(1);
                // The new document is marked New, keeps the person's id as its own, and stays open
                // up to DatePeriodMax.
                _documentPeriod = new DocumentPeriod
                {
                    State = Infrastructure.Interface.BusinessEntities.State.New,
                    Id = _physicalPerson.DocumentPeriodId,
                    CreateMonth = period,
                    PeriodEndDate = Base.DatePeriodMax,
                    HeatRegion = _presenter.GetSettingService.GetHeatRegion()
                };
                cbDocumentType.SelectedIndex = -1;                
                tbDocumentNumber.Text = "";
                tbPartnerName.Text = "";
                // An empty document date is shown as DatePeriodMin.
                dtDocumentDate.Value = Base.DatePeriodMin;
                tbFilePathSource.Text = "";
            }
            else
            {
                _documentPeriod = _presenter.GetDocumentService.GetDocumentsById(_physicalPerson.DocumentPeriodId);

                // The stored type must be in _documentTypes; its name then selects the first combo
                // item whose text starts with it, as FindString matches by prefix.
                cbDocumentType.SelectedIndex = cbDocumentType.FindString(_documentTypes.Find(t => t.Id == _documentPeriod.Type.Id).Name);
                tbDocumentNumber.Text = _documentPeriod.Number;
                tbPartnerName.Text = _documentPeriod.PartnerName;
                dtDocumentDate.Value = _documentPeriod.DocumentDate;
                tbFilePathSource.Text = _documentPeriod.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);
            }
            // Called by hand so the document controls' enabled state follows the death date even
            // when setting Value raised no ValueChanged.
            dtDeathDate_ValueChanged(dtDeathDate, null);
        }

        /// <summary>
        /// Заблокировать-разблокировать форму ввода данных персоны
        /// </summary>
        /// <param name="enable"></param>
        private void StateEditDetail(bool enable)
        {
            // Text boxes are made read-only rather than disabled so their text can still be
            // selected, while pickers and combos are disabled.
            tbSurName.ReadOnly = !enable;
            tbName.ReadOnly = !enable;
            tbMiddleName.ReadOnly = !enable;
            dtBirthday.Enabled = enable;
            tbBirthplace.ReadOnly = !enable;
            gbDeathInfo.Enabled = enable;
            tbPassportSeries.ReadOnly = !enable;
            tbPassportNumber.ReadOnly = !enable;
            dtPassportGaveDate.Enabled = enable;
            tbPassportWhoGave.ReadOnly = !enable;
            tbPassportGaveCode.ReadOnly = !enable;
            tbDrivingLicenseSeries.ReadOnly = !enable;
            tbDrivingLicenseNumber.ReadOnly = !enable;
            dtDrivingLicenseEndDate.Enabled = enable;
            tbPostAddress.ReadOnly = !enable;
            tbINN.ReadOnly = !enable;
            tbPensionerNumber.ReadOnly = !enable;
            tbNote.ReadOnly = !enable;
            tbEmail.Enabled = enable;
            tbStorageAgreementNumber.ReadOnly = !enable;
            mtbCellPhoneNumber.ReadOnly = !enable;
            tbHomePhoneNumber.ReadOnly = !enable;
            tbWorkingPlace.ReadOnly = !enable;
            dtStorageAgreementDate.Enabled = enable;
            tbStorageAgreementNumber.Enabled = enable;
            tbStorageAgreementNote.Enabled = enable;
            tbStorageAgreementFilePath.Enabled = enable;
            tbStorageAgreementNote.ReadOnly = !enable;
            cbIsGovernment.Enabled = enable;            
            tbClockNumber.ReadOnly = !enable;
            cbDepartmentJob.Enabled = enable;
            btnFindEmployee.Enabled = enable;
            // Saving or deleting a job link needs a stored person, so these stay off for a new
            // person whatever enable is.
            btnSaveJobLink.Enabled = _physicalPerson.IsNew ? false : enable;
            btnDeleteJobLink.Enabled = _physicalPerson.IsNew ? false : enable;
            cbDeclarationFromWages.Enabled = enable;
            // Add stays available in both modes; it is the way out of read-only mode.
            btnAddPhyzicalPersone.Enabled = true;
            btnDeletePhizicalPersone.Enabled = enable;
        }

        /// <summary>
        /// Заблокировать-разблокировать кнопки Save и Cancel
        /// </summary>
        /// <param name="enable"></param>
        private void StateSaveButtons(bool enable)
        {
            // Save and Cancel are switched together, apart from the rest of the form.
            btnSave.Enabled = enable;
            btnCancel.Enabled = enable;
        }

        /// <summary>
        /// Обработчик "Нажатие на кнопку Добавить"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPhyzicalPersone_Click(object sender, EventArgs e)
        {
            // The search result and registration list are cleared so nothing from the previously
            // shown person remains.
            searchObjectPanel1.Clear();
            lvRegistrations.Items.Clear();

            StateEditDetail(true);
            // The blank person must be in place before the refill, since every fill step reads
            // _physicalPerson.
            _physicalPerson = new PhysicalPerson(-1);
            FillPhysicalPersonDetail();
            btnAddPhyzicalPersone.Enabled = true;

            // Delete is turned off after StateEditDetail enabled it, as a person not yet saved has
            // nothing to delete.
            btnDeletePhizicalPersone.Enabled = false;
            StateSaveButtons(true);
        }

        /// <summary>
        /// Обработчик "Нажатие на кнопку Отменить"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Drops the edit by loading the id -1 blank and locking the form again.
            searchObjectPanel1.Clear();

            _physicalPerson = new PhysicalPerson(-1);
            FillPhysicalPersonDetail();
            StateEditDetail(false);
            btnAddPhyzicalPersone.Enabled = true;

            btnDeletePhizicalPersone.Enabled = false;
        }


        private bool IsValidDetail()
        {
            // Every failed check appends its text followed by a blank line, so the user sees all
            // problems at once in one warning.
            var message = "";

            long tempValue;
            // The surname is required and may not parse as a whole number: "123" is rejected,
            // "12a" passes. Name and middle name may be empty but not numeric.
            if (tbSurName.Text.Trim().Length < 1)
                message += string.Format("Поле '{1}' должно быть заполнено{0}", "\r\n\r\n", labelSurName.Text.Replace(":", ""));
            else if (long.TryParse(tbSurName.Text, out tempValue))
                message += string.Format("Поле '{1}' не может быть числом{0}", "\r\n\r\n", labelSurName.Text.Replace(":", ""));

            if (long.TryParse(tbName.Text, out tempValue))
                message += string.Format("Поле '{1}' не может быть числом{0}", "\r\n\r\n", labelName.Text.Replace(":", ""));

            if (long.TryParse(tbMiddleName.Text, out tempValue))
                message += string.Format("Поле '{1}' не может быть числом{0}", "\r\n\r\n", labelMiddleName.Text.Replace(":", ""));
            // The backslash check covers the three name parts joined together, so it fails if any
            // part contains one.
            if ((tbName.Text + tbSurName.Text + tbMiddleName.Text).Contains("\\"))
                message += "ФИО не должно содержать символ \"\\\", т.к. выгружается для обмена данными с РНКО\r\n\r\n";

            if (dtBirthday.Value >= DateTime.Now)
                message += string.Format("Поле '{1}' должно быть меньше текущего дня{0}", "\r\n\r\n", labelBirthday.Text.Replace(":", ""));
            // A future death date is an error only when it is not the open-ended DatePeriodMax and
            // lies after the fixed lower bound parsed here.
            if (dtDeathDate.Value >= DateTime.Now &&
                dtDeathDate.Value.Date < Base.DatePeriodMax && dtDeathDate.Value > DateTime.Parse("01.01.1990"))
                message += string.Format("Поле '{1}' должно быть меньше текущего дня{0}", "\r\n\r\n", lbDeathDate.Text.Replace(":", ""));
            if (dtPassportGaveDate.Value >= DateTime.Now)
                message += string.Format("Поле '{1}' должно быть меньше текущего дня{0}", "\r\n\r\n", labelPassportGaveDate.Text.Replace(":", ""));
            // Driving licence series and number are checked only when filled in: the series must
            // be 4 characters and the number 6 after trimming.
            if (tbDrivingLicenseSeries.Text.Trim().Length != 4 && tbDrivingLicenseSeries.Text.Trim().Length > 0)
                message += string.Format("Поле 'серия' для водительского удостоверения дложно быть длиною 4 символа{0}", "\r\n\r\n");
            if (tbDrivingLicenseNumber.Text.Trim().Length != 6 && tbDrivingLicenseNumber.Text.Trim().Length > 0)
                message += string.Format("Поле 'номер' для водительского удостоверения быть длиною 6 символа{0}", "\r\n\r\n");
            // The licence end date is checked on every save, even with no licence entered, and may
            // not be earlier than the last charge date.
            if (dtDrivingLicenseEndDate.Value < _presenter.GetSettingService.GetLastChargeDate)
                message += string.Format("Поле '{1}' для водительского удостоверения быть больше даты последнего начисления{0}", "\r\n\r\n", labelDrivingLicenseEndDate.Text.Replace(":", ""));

            // The passport date must come after the birthday, but only when it has been moved
            // above the picker's MinDate.
            if (dtPassportGaveDate.Value <= dtBirthday.Value && dtPassportGaveDate.Value > dtPassportGaveDate.MinDate)
                message += string.Format("Поле '{1}' должно быть больше '{2}'{0}", "\r\n\r\n", labelPassportGaveDate.Text.Replace(":", ""),
                    labelBirthday.Text.Replace(":", ""));
            if (dtStorageAgreementDate.Value.Date > DateTime.Now.Date)
                message += string.Format("Поле '{1}' не должно быть больше текущего дня{0}", "\r\n\r\n", labelStorageAgreementDate.Text.Replace(":", ""));

            // The cell phone is valid either untouched, holding only the "+7" literals, or with
            // the mask completely filled.
            if (mtbCellPhoneNumber.Text != EmptyCellPhoneNumber && !mtbCellPhoneNumber.MaskCompleted)
                message += "Сотовый телефон должен быть введен полностью и соответствовать формату ввода\r\n\r\n";

            // NumberStyles.None allows digits only, so signs, spaces and separators fail: "12 34"
            // is rejected.
            if (tbHomePhoneNumber.Text != "" && !long.TryParse(tbHomePhoneNumber.Text, NumberStyles.None, CultureInfo.CurrentCulture, out tempValue))
                message += string.Format("Значение поля '{1}' должно включать только цифры{0}", "\r\n\r\n", lblHomePhoneNumber.Text.Replace(":", ""));
            if (tbHomePhoneNumber.Text != "")
                if (tbHomePhoneNumber.Text.Length > 11 || tbHomePhoneNumber.Text.Length < 5)
                {
                    message += string.Format("Длина поля '{1}' должна быть от 5 до 11 символов{0}", "\r\n\r\n", lblHomePhoneNumber.Text.Replace(":", ""));
                }

            if (tbStorageAgreementNumber.Text.Length > 50)
                message += string.Format("Длина поля '{1}' не должна превышать 50 символов{0}", "\r\n\r\n", labelStorageAgreementNumber.Text.Replace(":", ""));


            if (!string.IsNullOrEmpty(tbEmail.Text))
            {
                string patternMail = @"^[-a-z0-9!#$%&'*+/=?^_`{|}~]+(\.[-a-z0-9!#$%&'*+/=?^_`{|}~]+)*@([a-z0-9]([-a-z0-9]{0,61}[a-z0-9])?\.)*(aero|arpa|asia|biz|cat|com|coop|edu|gov|info|int|jobs|mil|mobi|museum|name|net|org|pro|tel|travel|[a-z][a-z])$";
                var regexMail = new Regex(patternMail);
                // The pattern is matched without IgnoreCase, so only lower-case addresses match.
                if (!regexMail.IsMatch(tbEmail.Text))
                    message += string.Format("Поле {1} некорректно{0}", "\r\n\r\n", lblEmail.Text.Replace(":", ""));
            }

            // The death document checks run only while its controls are enabled, meaning the death
            // date lies before DatePeriodMax.
            if (cbDocumentType.Enabled)
            {
                if(dtDeathDate.Value < dtBirthday.Value)
                    message += string.Format("Дата смерти '{1}' не должна быть ранее даты рождения '{2}'{0}", "\r\n\r\n", dtDeathDate.Value.ToShortDateString(), dtBirthday.Value.ToShortDateString());

                // The document must be dated at least one day after the death: for a death on day
                // D, a document dated D fails and D+1 passes.
                if (dtDocumentDate.Value < dtDeathDate.Value.AddDays(1))
                    message += string.Format("Дата документа смерти '{1}' не должна быть ранее чем '{2}'{0}", "\r\n\r\n", dtDocumentDate.Value.ToShortDateString(), dtDeathDate.Value.AddDays(1).ToShortDateString());

                if(tbDocumentNumber.Text.Trim().Length == 0)
                    message += string.Format("Укажите серию и(или) номер документа{0}", "\r\n\r\n");

                if(tbPartnerName.Text.Trim().Length == 0)
                    message += string.Format("Укажите наименование организации выдавшего документ{0}", "\r\n\r\n");

                if(tbFilePathSource.Text.Trim().Length == 0)
                    message += string.Format("Файл документа не загружен{0}", "\r\n\r\n");
            }

            if (!string.IsNullOrEmpty(message))
            {
                // Trim drops the trailing blank lines left by the last message before it is shown.
                Informant.ShowWarning(message.Trim());
                return false;
            }

            return true;
        }
        #region Для договора хранения

        private bool SaveStorageAgreementDocument()
        {

           //если null, то сработает условие not конструкции
           if (!StringExtensions.IsNullOrEmpty(tbStorageAgreementNumber.Text))
          {
                // This is the document loaded by FillPhysicalPersonDetail, so an existing
                // agreement is updated in place and a new one is created.
                DocumentPeriod documentPeriod = _physicalPerson.StorageAgreementDocument;

                documentPeriod.DocumentDate = dtStorageAgreementDate.Value;
                documentPeriod.DocumentDateClosed = Base.DatePeriodMax;
                documentPeriod.Editable = false;
                documentPeriod.FilePath = tbStorageAgreementFilePath.Text.Trim();
                // The type and name are fixed to the storage agreement type, and the period starts
                // on the document date and stays open.
                documentPeriod.Type = new DocumentType(DocumentType.StorageAgreementDocumentTypeId);
                documentPeriod.Number = tbStorageAgreementNumber.Text.Trim();
                documentPeriod.Name = DocumentType.StorageAgreementDocumentTypeName;
                documentPeriod.PeriodStartDate = documentPeriod.DocumentDate;
                documentPeriod.PartnerName = "";
                documentPeriod.HeatRegion = _presenter.GetSettingService.GetHeatRegion();

                DataTable dt = new DataTable();
                try
                {
                    // Any exception from the save is shown and ends the method with false before
                    // the result is read.
                    dt = _presenter.GetDocumentService.SaveDocument(documentPeriod);
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                    return false;
                }
                // An empty result table means the save returned neither an id nor an error text.
                if (dt.Rows.Count == 0)
                {
                    Informant.ShowCancel("Ошибка сохранения документа.", "Неустановленная ошибка!");
                    return false;
                }

                // The document is reloaded by the returned id before the error text is checked, so
                // the person holds the stored record even when the method then returns false.
                _physicalPerson.StorageAgreementDocument = _presenter.GetDocumentService.GetDocumentsById(Convert.ToInt64(dt.Rows[0]["id"]));

                if (Convert.ToString(dt.Rows[0]["text_error"]) != string.Empty)
                {
                    Informant.ShowWarning(Convert.ToString(dt.Rows[0]["text_error"]));
                    return false;
                }

                // A file is copied only when a path is entered; the destination is the document's
                // full file name under the documents folder.
                if (!StringExtensions.IsNullOrEmpty(tbStorageAgreementFilePath.Text))
                {
                    try
                    {
                        var sourceFile = new FileInfo(tbStorageAgreementFilePath.Text);
                        var destFile = new FileInfo(_physicalPerson.StorageAgreementDocument.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents));

                        // When the entered path already is the stored location the copy is
                        // skipped; otherwise the folder is created if needed and an existing file
                        // is overwritten.
                        if (sourceFile.FullName != destFile.FullName)
                        {
                            if (!destFile.Directory.Exists)
                                destFile.Directory.Create();

                            sourceFile.CopyTo(destFile.FullName, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the copy fails and documentPeriod still reports IsNew, the record
                        // just saved is deleted, so a new agreement is not left without its file.
                        if (documentPeriod.IsNew)
                        {
                            _presenter.GetDocumentService.DeleteDocument(_physicalPerson.StorageAgreementDocument);
                        }

                        Informant.ShowError(ex);
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion


        #endregion

        #endregion
    }
}
