/*
 * Edits group meters as a WinForms view: a base meter, the flat address parts that share its
 * consumption, and the meter readings stored against it. OnLoad fills the model and service lists,
 * prepares a blank meter and runs the filter once. The filter fills lvGroupCounters. Selecting a
 * row there sets _groupCounter, and FillCounterDetail and FillCounterRegistrationsList then fill
 * the address list (lvAddress) and the readings list (lvCounterReg) from the presenter's counter
 * service. The handlers share their state through the fields _groupCounter, _partCounter,
 * _counterRegistration and _service. Almost every enable rule and validation rule compares a date
 * with the last charge date from the setting service.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView
{
    [SmartPart]
    public partial class CounterGroupEditView : PrometheusView, ICounterGroupEditView
    {
        #region константа наименований событий

        /// <summary>
        /// Event name passed to LogEvents when btnCounterValueSave_Click stores a reading entered
        /// by hand.
        /// </summary>
        private const string FlatCountersRegistrationsManualAddEventName = "Внесение показаний ИПУ вручную по л/с";
        /// <summary>
        /// Event name passed to LogEvents by btnCounterSave_Click when a meter is created or its
        /// end date changes.
        /// </summary>
        private const string FlatCountersCreateOrCloseEventName = "Создание ИПУ / Закрытие ИПУ";

        #endregion
 
        #region собственные объекты
        /// <summary>
        /// Sorter for lvGroupCounters, created and attached in OnLoad; lvGroupCounters_ColumnClick
        /// updates it and then re-sorts the list.
        /// </summary>
        private ListViewColumnSorter _lvwColumnSorterCounter;
        /// <summary>
        /// Sorter for lvAddress, created and attached in OnLoad and updated by
        /// lvAddress_ColumnClick.
        /// </summary>
        private ListViewColumnSorter _lvwColumnSorterAddress;
        /// <summary>
        /// Meter models filled in OnLoad. FillCounterDetail finds the model of a selected meter
        /// here by Id, so this list must be filled before any meter is shown.
        /// </summary>
        private List<CounterType> _counterTypes;
        /// <summary>
        /// Services the user can pick: flat services that are neither obsolete nor virtual and have
        /// at least one quota type with IsCounter. The list feeds both combo boxes, and
        /// FillCounterDetail and btnFilter_Click look up names in it.
        /// </summary>
        private List<Service> _services;
        /// <summary>
        /// Service picked in cbService. ValidateCounter copies it into the group meter and
        /// SaveFlatCounter copies it into each part it writes. It is reset to an empty Service when
        /// a new meter is started or the selection is cleared.
        /// </summary>
        private Service _service = new Service();
        /// <summary>
        /// Group base meter being edited. A fresh FlatCounter stands for a meter not yet stored;
        /// its Id decides which readings are listed and whether readings can be saved.
        /// </summary>
        private FlatCounter _groupCounter;
        /// <summary>
        /// Address part (generated meter) picked in lvAddress or just added; a fresh FlatCounter
        /// when none is picked. StateAdressEdit and btnDeleteAddress_Click read it.
        /// </summary>
        private FlatCounter _partCounter;
        /// <summary>
        /// Resident count shown in numPersons. It is recomputed from registrations for a new part,
        /// or read back from the persons column of a selected address row.
        /// </summary>
        private long _count_persons;
        /// <summary>
        /// Reading shown in the lower right panel. It is a fresh CounterRegistration (IsNew)
        /// whenever no stored row is picked, and the list refill resets it that way.
        /// </summary>
        private CounterRegistration _counterRegistration;
        /// <summary>
        /// Parts of the current meter whose end date is after the last charge date, rebuilt by
        /// FillCounterAdresses. btnAddAddress_Click checks it for a repeated address and appends
        /// new parts to it.
        /// </summary>
        private List<FlatCounter> _groupCounterParts;
        /// <summary>Сохранение значния "дата закрытия" групповой части при открытии карточки конкретного ИПУ</summary>
        private DateTime? _existingFlatCounterPeriodEndDate;
        #endregion

        #region конструкторы
        /// <summary>
        /// Builds only the designer layout. Data is loaded in OnLoad, because the presenter arrives
        /// through the Presenter property setter, which runs after construction.
        /// </summary>
        public CounterGroupEditView()
        {
            InitializeComponent();
        }
        #endregion

        #region евенты вьюхи

        /// <summary>
        /// The presenter is told the view is ready before the base load runs. Every later step
        /// pulls its services from the presenter, so none of them can move ahead of that call.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // Applies the Base helper to each date picker the user can edit. dtReleaseDate is left
            // out, because the designer disables it.
            Base.ControlDateTimeLimitSet(dtSetupDate);
            Base.ControlDateTimeLimitSet(dtCloseDate);
            Base.ControlDateTimeLimitSet(dtCalibrationDate);
            Base.ControlDateTimeLimitSet(dtCounterRegistrationDate);

            // The filter panel and the account picker get their services before any selection can
            // happen. The picker's events are hooked next: choosing an account recounts residents,
            // and changing the address only clears the count.
            addressPanelFilter.ServiceSettingService = _presenter.GetSettingService;
            addressPanelFilter.AddressService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;
            _services = new List<Service>();
            // All list filling below depends on the model list. If GetCounterTypes returns null,
            // the combos stay empty, no sorters are attached and no blank meter is prepared.
            IEnumerable<CounterType> counterTypes = _presenter.GetCounterService.GetCounterTypes(false);
            if (counterTypes != null)
            {
                _counterTypes = counterTypes.ToList();
                foreach (CounterType ct in _counterTypes)
                {
                    cbModel.Items.Add(ct);
                }
                List<QuotaType> listQuotaTypes;
                // Quota types are fetched for every flat service, but a service is kept only when
                // it is active, not virtual and has a counter quota. For example, a virtual
                // service with a counter quota is still skipped.
                foreach (Service s in _presenter.GetServiceService.GetFlatServices(false).ToList())
                {
                    listQuotaTypes = _presenter.GetQuotaService.GetQuotaTypesToService(s);
                    if (!s.IsObsolete && !s.IsVirtual)
                    {
                        if (listQuotaTypes.Exists(x => x.IsCounter))
                        {
                            _services.Add(s);
                        }
                    }
                }
                // The entry from Service.GetUnionService goes first in the filter combo and is
                // selected by default. cbService receives only the real services.
                cbServiceFilter.Items.Add(Service.GetUnionService());
                cbServiceFilter.Items.AddRange(_services.ToArray());
                cbServiceFilter.SelectedIndex = 0;
                cbService.Items.AddRange(_services.ToArray());
                // Checking this button unchecks rbViewAllCounters. That fires
                // rbViewAllCounters_CheckedChanged, which runs btnFilter_Click, so the meter list
                // is filled once during load.
                rbViewOpenCounters.Checked = true;
                // Starts from a blank meter, so every state field holds an object before the user
                // touches a handler.
                btnCounterAdd_Click(null, new EventArgs());
                _lvwColumnSorterCounter = new ListViewColumnSorter();
                lvGroupCounters.ListViewItemSorter = _lvwColumnSorterCounter;
                _lvwColumnSorterAddress = new ListViewColumnSorter();
                lvAddress.ListViewItemSorter = _lvwColumnSorterAddress;
                
            }
            // One tooltip instance serves both the persons field and its label.
            var tool = new ToolTip { AutoPopDelay = 2000, InitialDelay = 200, ReshowDelay = 1000, ShowAlways = true };
            tool.SetToolTip(numPersons, "Количество проживающих может отличаться от общего числа зарегестрированных жильцов");
            tool.SetToolTip(labelPersons, "Количество проживающих может отличаться от общего числа зарегестрированных жильцов");
            
        }

        /// <summary>
        /// Runs only while a new part is being entered. It counts the chosen account's
        /// registrations that end after the last charge date and have TransactionRegisterId -1. A
        /// temporary absence subtracts one and any other type adds one, and the total is floored at
        /// zero. Example: three residents plus one temporary absence give 2; a single temporary
        /// absence gives -1, shown as 0.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // The wait cursor is cleared on both the success path and the error path, and the
            // error is shown through Informant.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (_partCounter.IsNew)
                {
                    _count_persons = 0;
                    foreach (Registration registration in _presenter.GetAccountService.GetRegisteredPhysiscalPersons(accountPicker1.AccountFullNumber.AccountId))
                    {
                        if (registration.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate
                            && registration.TransactionRegisterId == -1)
                        {
                            if (registration.RegistrationType.Id == RegistrationType.TemporaryAbsent)
                            {
                                _count_persons--;
                            }
                            else
                            {
                                _count_persons++;
                            }
                        }
                    }
                    _count_persons = _count_persons > 0 ? _count_persons : 0;
                    numPersons.Value = _count_persons;
                }
            }
            catch (Exception error)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(error);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only clears the count. A new count comes from AccountIdSelectedHandler once an account
        /// is chosen.
        /// </summary>
        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
            numPersons.Value = 0;
        }

        #endregion

        #region методы формы

        #region счетчик

        /// <summary>
        /// Resets every state field to a fresh object and redraws all panels. OnLoad and a
        /// completed meter deletion also call it. The fields must be assigned before
        /// StateAdressEdit runs, because that method reads _partCounter.IsNew.
        /// </summary>
        private void btnCounterAdd_Click(object sender, EventArgs e)
        {
            _groupCounter = new FlatCounter();
            _partCounter = new FlatCounter();
            _service = new Service();
            _counterRegistration = new CounterRegistration();
            StateAdressEdit(true);
            FillCounterDetail();
            FillCounterRegistrationsList();
            FillCounterRegistrationDetail();
        }


        /// <summary>
        /// After confirmation, deletes only a stored meter (Id &gt; 0); for a meter never stored,
        /// nothing happens past the prompt. A meter whose setup date is on or before the last
        /// charge date is refused by IsDeletableCounter.
        /// </summary>
        private void btnCounterDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm("Групповой счетчик"))
            {
                return;
            }
            //назначаем минимальное значение по умолчанию, для сообщения
            string message = string.Format("счетчик '{0}'", tbName.Text);
            if (_groupCounter.Id > 0)
            {
                if (!IsDeletableCounter())
                {
                    return;
                }
                //Удаляем счетчик из базы данных
                DataTable dtbl = _presenter.GetCounterService.DeleteFlatCounter(_groupCounter.Id);
                // The delete call returns a table. A table with no columns is treated as a failed
                // database call.
                if (dtbl.Columns.Count < 1)
                {
                    MessageBoxConstant.DeleteAbort("группового счетчика", "Произошла ошибка в функции удаления счетчика в базе данных");
                    return;
                }
                // The first value of each row is compared with the meter's Id, and rows that
                // differ are joined into the abort text. Example: rows 15 and 22 for Id 15 give
                // "\r\n22", which aborts. No rows, or only the meter's own Id, gives an empty
                // text, counted as success.
                message = dtbl.Rows.Cast<DataRow>().Where(row => row.ItemArray[0].ToString() != _groupCounter.Id.ToString())
                    .Aggregate(string.Empty, (current, row) => current + string.Format("\r\n{0}", row.ItemArray[0]));
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBoxConstant.DeleteAbort("группового счетчика", message);
                    return;
                }
                // The deleted row is dropped from the search list, and the form goes back to a
                // blank meter.
                if (lvGroupCounters.SelectedItems.Count > 0)
                {
                    lvGroupCounters.Items.Remove(lvGroupCounters.SelectedItems[0]);
                }
                btnCounterAdd_Click(null, new EventArgs());
                MessageBoxConstant.DeleteCompleted("группового счетчика");
            }
        }

        /// <summary>
        /// ValidateCounter copies the form into _groupCounter. The meter is then added or updated;
        /// the service returns its id as text on success, or error text.
        /// </summary>
        private void btnCounterSave_Click(object sender, EventArgs e)
        {
            if (!ValidateCounter()) return;
            // Captured at entry, so the rollback and logging below still know the meter was new
            // after its Id is assigned.
            var newFlatCounter = _groupCounter.IsNew;
            try
            {
                //Добавляем новый счетчик в базу данных
                var message = _groupCounter.IsNew ? _presenter.GetCounterService.AddFlatCounter(_groupCounter, 0.00)
                    : _presenter.GetCounterService.UpdateCounter(_groupCounter);
                // A reply that does not parse as a number is the service's error text and is shown
                // as is.
                if (!long.TryParse(message, out var id))
                {
                    MessageBoxConstant.AddAbort("счетчика", "\r\n" + message);
                    return;
                }
                if (_groupCounter.IsNew)
                {
                    _groupCounter.Id = id;
                }
            }
            catch (Exception error)
            {
                MessageBoxConstant.AddAbort("счетчика", error.Message);
                return;
            }
            // Passing false pushes the group's fields into every open address part. If that fails
            // for a meter created in this call, the base row is deleted and its Id reset to a
            // fresh FlatCounter's Id, so the next save adds it again. For a meter that already
            // existed, a failure still goes on to logging.
            if (!SaveFlatCounter(false) && newFlatCounter)
            {
                _presenter.GetCounterService.DeleteFlatCounter(_groupCounter.Id);
                _groupCounter.Id = new FlatCounter().Id;
                _existingFlatCounterPeriodEndDate = null;
                return;
            }
            //логирование операции создания/закрытия счетчика
            if (newFlatCounter || (_existingFlatCounterPeriodEndDate != null && _groupCounter.PeriodEndDate != _existingFlatCounterPeriodEndDate))
            {
                // Logged on creation, or when the end date differs from the value captured on
                // selection. A null baseline (a new or unselected meter) skips the change test.
                _presenter.GetSettingService.LogEvents(FlatCountersCreateOrCloseEventName, new AccountFullNumber());
            }
            // The baseline moves to the saved end date, so saving again with the same end date
            // logs nothing more.
            _existingFlatCounterPeriodEndDate = _groupCounter.PeriodEndDate;
            //актуализация интерфейса поиска счетчиков
            Base.SetSelectedItem(_groupCounter, lvGroupCounters);
            // Reloads readings for the saved meter; this also resets _counterRegistration to a
            // blank reading.
            FillCounterRegistrationsList();
        }

        #endregion

        #region показания счетчика

        /// <summary>
        /// A picked row yields its tagged reading, and no selection yields a blank one; the detail
        /// fields then follow it.
        /// </summary>
        private void lvCounterReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            _counterRegistration = lvCounterReg.SelectedItems.Count > 0
                                       ? (CounterRegistration)lvCounterReg.SelectedItems[0].Tag
                                       : new CounterRegistration();
            FillCounterRegistrationDetail();
        }

        /// <summary>
        /// The new reading is bound to the current meter's Id, and the detail fields show its
        /// default values.
        /// </summary>
        private void btnCounterValueAdd_Click(object sender, EventArgs e)
        {
            _counterRegistration = new CounterRegistration { CounterId = _groupCounter.Id };
            FillCounterRegistrationDetail();
        }


        /// <summary>
        /// Deletion needs a stored meter, a reading dated after the last charge date and user
        /// confirmation; the meter must also keep at least one reading.
        /// </summary>
        private void btnCounterValueDelete_Click(object sender, EventArgs e)
        {
            if (_groupCounter.IsNew || !IsDeletableValue() || !MessageBoxConstant.DeleteConfirm("показание счетчика"))
            {
                return;
            }
            //единственное показание счетчика удалять нельзя
            if (lvCounterReg.Items.Count == 1)
            {
                MessageBoxConstant.DeleteAbort("показания счетчика", "У счетчика должно быть хоть одно показание.");
                return;
            }
            long account = 0;
            // Once the permit date has passed, a change may need a recalculation. _partCounter is
            // replaced by the first address row's part, and a positive account from
            // GetExistsChargeHouse4Account means a recalculation is due; the user must accept the
            // ErorrDatePermit text to go on.
            if (_presenter.GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
            {
                //Если на данный момент добавление в пред. периоды запрещено требуем пересчета
                _partCounter = (FlatCounter)lvAddress.Items[0].Tag;
                account = _presenter.GetRegisterService.GetExistsChargeHouse4Account(_partCounter.AccountId);
                if (account > 0 && !MessageBoxConstant.ChangeCounterRegistrationConfirm(_counterRegistration.ErorrDatePermit, false))
                {
                    MessageBoxConstant.DeleteAbort("показания счетчика", _counterRegistration.ErorrDatePermit);
                    return;
                }
            }

            // An empty reply means the reading was deleted; any other text is the reason it was
            // not.
            var message = _presenter.GetCounterService.DeleteCounterRegistration(_counterRegistration);
            if (message != string.Empty)
            {
                MessageBoxConstant.DeleteAbort("показания счетчика", message);
                return;
            }

            // With a positive account, AddCharge recalculates using the first part's address. An
            // empty result means success, and the readings list is reloaded only then.
            if (account > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                //произоводим пересчет
                var result = _presenter.GetCalculationService.AddCharge(account, _partCounter.Address, string.Empty, false);
                if (result != string.Empty)
                {
                    MessageBoxConstant.ChargeAbort(string.Empty, result);
                }
                else
                {
                    FillCounterRegistrationsList();
                    MessageBoxConstant.ChargeCompleted(string.Empty, "Показание счетчика удалено");
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // Without a recalculation, the list is reloaded; the reset reading then clears the
                // detail fields.
                FillCounterRegistrationsList();
                FillCounterRegistrationDetail();
            }
        }


        /// <summary>
        /// A null sender comes from UpdateCounterPartRegistration. IsValidCounterRegistration then
        /// returns true without reading the form, so the reading already in _counterRegistration is
        /// stored again unchanged. An unsaved meter (Id &lt;= 0) stops here.
        /// </summary>
        private void btnCounterValueSave_Click(object sender, EventArgs e)
        {
            if (_groupCounter.Id <= 0 || !IsValidCounterRegistration(sender))
            {
                return;
            }
            long account = 0;
            // Same permit-date rule as deletion. The account is taken from the first address row,
            // but _partCounter is left unchanged here.
            if (_presenter.GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
            {
                //Если на данный момент добавление в пред. периоды запрещено требуем пересчета
                account = _presenter.GetRegisterService.GetExistsChargeHouse4Account(((FlatCounter)lvAddress.Items[0].Tag).AccountId);
                if (account > 0 && !MessageBoxConstant.ChangeCounterRegistrationConfirm(_counterRegistration.ErorrDatePermit, true))
                {
                    MessageBoxConstant.AddAbort("показания счетчика", _counterRegistration.ErorrDatePermit);
                    return;
                }
            }
            
            //существующее показание удаляется и вносится заново
            if (!_counterRegistration.IsNew)
            {
                // Editing a stored reading deletes the old row; the edited copy is then added
                // below as a new row.
                _presenter.GetCounterService.DeleteCounterRegistration(_counterRegistration);
            }

            // A numeric reply is the id of the inserted reading; anything else is error text shown
            // in the final else.
            var message = _presenter.GetCounterService.AddCounterRegistration(_counterRegistration);
            if (long.TryParse(message, out var insertedRegistrationId))
            {
                FillCounterRegistrationsList();
                if (_counterRegistration.IsNew)
                {
                    //логирование, только если внесено новое показание
                    _presenter.GetSettingService.LogEvents(FlatCountersRegistrationsManualAddEventName, new AccountFullNumber());
                }
                // A placeholder carrying only the new id is passed to Base.SetSelectedItem when no
                // recalculation runs.
                _counterRegistration = new CounterRegistration { CounterRegistrationId = long.Parse(message) };
                // Recalculation follows the same rule as deletion, using the first address row's
                // account and address.
                if (account > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    //произоводим пересчет
                    var result = _presenter.GetCalculationService.AddCharge(account, ((FlatCounter)lvAddress.Items[0].Tag).Address, string.Empty, false);
                    if (result != string.Empty)
                    {
                        MessageBoxConstant.ChargeAbort(string.Empty, result);
                    }
                    else
                    {
                        FillCounterRegistrationsList();
                        MessageBoxConstant.ChargeCompleted(string.Empty, "Показание счетчика удалено");
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Base.SetSelectedItem(_counterRegistration, lvCounterReg);
                }
            }
            else
            {
                MessageBoxConstant.AddAbort("показания счетчика", message);
            }
        }
        #endregion

        #region адреса показаний

        /// <summary>
        /// Adds an address part to the current meter. An account must be chosen (AccountId of at
        /// least 1), and the picker's address text must not match an open part's address. All
        /// errors are shown together.
        /// </summary>
        private void btnAddAddress_Click(object sender, EventArgs e)
        {
            var errorList = new List<string>();
            if (accountPicker1.AccountFullNumber.AccountId < 1) errorList.Add("Должен быть выбран адрес квартиры");
            if (_groupCounterParts != null && _groupCounterParts.Any(flat => accountPicker1.SelectedText == flat.Address))
            {
                errorList.Add(string.Format("Адрес '{0}' уже добавлен", accountPicker1.SelectedText));
            }
            if (errorList.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("Добавление адреса прервано.", errorList);
                return;
            }
            // A new part starts the day after the last charge date, and that date is also its
            // calibration date. Example: last charge 31 January gives a start of 1 February. Its
            // end and release dates copy the group's end date.
            var periodStartDate = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            var periodEndDate = _groupCounter.PeriodEndDate;
            var cpart = new FlatCounter
                            {
                                AccountId = accountPicker1.AccountFullNumber.AccountId,
                                Address = accountPicker1.SelectedText,
                                PeriodStartDate = periodStartDate,
                                CalibrationDate = periodStartDate,
                                PeriodEndDate = periodEndDate,
                                ReleaseDate = periodEndDate
                            };
            // Null only before FillCounterAdresses has run for the first time.
            if (_groupCounterParts != null)
            {
                _groupCounterParts.Add(cpart);
            }

            var item = lvAddress.Items.Add(accountPicker1.AccountFullNumber.AccountId.ToString());
            item.SubItems.Add(accountPicker1.SelectedText);
            // SaveFlatCounter and lvAddress_SelectedIndexChanged read the resident count back from
            // this column.
            item.SubItems.Add(numPersons.Value.ToString());
            item.SubItems.Add(periodStartDate.GetShortDateByDispayStart());
            item.SubItems.Add(periodEndDate.GetShortDateByDispayLimit());

            item.Tag = cpart;
            // For a stored meter the part is written at once (only new parts) and the list is
            // reloaded from the database. For an unsaved meter it stays in the list until
            // btnCounterSave_Click.
            if (!_groupCounter.IsNew)
            {
                _partCounter = cpart;
                SaveFlatCounter(true);
                FillCounterAdresses();
            }
        }

        /// <summary>
        /// Writes address rows as group part meters, skipping rows whose part ends on or before the
        /// last charge date. With onlyNew it writes only unsaved parts, otherwise every open part.
        /// It returns false at the first failure; rows before it are already written. On success it
        /// re-saves the earliest reading.
        /// </summary>
        private bool SaveFlatCounter(bool onlyNew)
        {
            foreach (var item in from ListViewItem item in lvAddress.Items
                                 let cpart = (FlatCounter)item.Tag
                                 where cpart.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate
                                 where onlyNew && cpart.IsNew || !onlyNew
                                 select item)
            {
                var cpart = (FlatCounter)item.Tag;
                // Start and calibration dates come from the group only when the group starts after
                // the last charge date; otherwise each part keeps its own dates. End date, release
                // date, usage percent, model and service are copied every time.
                if (_groupCounter.PeriodStartDate > _presenter.GetSettingService.GetLastChargeDate)
                {
                    cpart.PeriodStartDate = _groupCounter.PeriodStartDate;
                    cpart.CalibrationDate = _groupCounter.CalibrationDate;
                }
                cpart.PeriodEndDate = _groupCounter.PeriodEndDate;
                cpart.ReleaseDate = _groupCounter.ReleaseDate;
                cpart.UsagePercent = _groupCounter.UsagePercent;
                cpart.CounterType = _groupCounter.CounterType;
                cpart.Service = _service;
                cpart.IsAverage = false;
                cpart.IsGroupBase = false;
                cpart.IsGroupPart = true;
                // New parts are named and numbered from the group's Id, so the group must be
                // stored first. Example: group 57 named "G" and flat " 12" give the name "G_ 12"
                // and the number "Гр.57 12"; only the number has its leading space trimmed.
                if (cpart.IsNew)
                {
                    var address = _presenter.GetAddressObjectService.GetAddress(cpart.Address);
                    cpart.Name = _groupCounter.Name + "_" + address.Flat;
                    cpart.Number = string.Format("Гр.{0} {1}", _groupCounter.Id, address.Flat.TrimStart(' '));
                }
                var message = cpart.IsNew ? _presenter.GetCounterService.AddFlatCounter(cpart, 0.00)
                    : _presenter.GetCounterService.UpdateCounter(cpart);
                if (!long.TryParse(message, out var id))
                {
                    MessageBoxConstant.AddAbort("счетчика", "\r\n" + message);
                    return false;
                }
                // After the insert, the persons column is parsed; non-numeric or negative text
                // gives 0. AddGroupPartCounter then links the part to the group, and an empty
                // reply means success.
                if (cpart.IsNew)
                {
                    cpart.Id = id;
                    var strPerson = item.SubItems[2].Text;
                    cpart.CountPerson4GroupPart = !string.IsNullOrEmpty(strPerson) && long.TryParse(strPerson, out var personCount) && personCount >= 0 ? long.Parse(strPerson) : 0;
                    message = _presenter.GetCounterService.AddGroupPartCounter(_groupCounter, cpart);
                    if (message != string.Empty)
                    {
                        MessageBoxConstant.AddAbort("счетчика", "\r\n" + message);
                        return false;
                    }
                }
                item.Tag = cpart;
            }
            UpdateCounterPartRegistration();
            return true;
        }

        /// <summary>
        /// Guards come first: a row must be picked, the meter must keep more than one address, the
        /// user must confirm and the part must be stored. A part that started on or before the last
        /// charge date and is still open can be closed instead of deleted. Otherwise, including
        /// when that close prompt is declined, the part meter is deleted.
        /// </summary>
        private void btnDeleteAddress_Click(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count <= 0)
            {
                return;
            }
            if (lvAddress.Items.Count == 1)
            {
                MessageBoxConstant.DeleteAbort("адреса (сгенерированный счетчик)", "У группового счетчика должен быть хоть один адрес");
                return;
            }
            if (!MessageBoxConstant.DeleteConfirm("адрес (сгенерированный счетчик) из Группового счетчика") || _partCounter.IsNew)
            {
                return;
            }
            if (_partCounter.PeriodStartDate <= _presenter.GetSettingService.GetLastChargeDate && _partCounter.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate
                && MessageBoxConstant.CloseObjectConfirm("адрес (сгенерированный счетчик) из Группового счетчика", string.Format("{0}Удалить адрес нельзя, так как по этому адресу уже создан сгенерированный счетчик.{0}Но можно закрыть (исключить) счетчик.", "\r\n")))
            {
                // Closing ends the part at the last charge date. Example: last charge 31 March and
                // an open part give an end of 31 March.
                _partCounter.PeriodEndDate = _presenter.GetSettingService.GetLastChargeDate;
                var message = _presenter.GetCounterService.UpdateCounter(_partCounter);
                long id;
                if (!long.TryParse(message, out id))
                {
                    MessageBoxConstant.DeleteAbort("адреса (сгенерированный счетчик)", message);
                    return;
                }
                UpdateCounterPartRegistration();
                FillCounterAdresses();
                MessageBoxConstant.AddCompleted("адреса (сгенерированный счетчик)");
                return;
            }
            // Uses the same table convention as deleting the group meter: other ids in the first
            // column become the abort text.
            DataTable dtbl = _presenter.GetCounterService.DeleteFlatCounter(_partCounter.Id);
            if (dtbl.Columns.Count < 1)
            {
                MessageBoxConstant.DeleteAbort("адреса (сгенерированный счетчик)", "Произошла ошибка в функции удаления счетчика в базе данных");
                return;
            }
            var message2 = dtbl.Rows.Cast<DataRow>().Where(row => row.ItemArray[0].ToString() != _partCounter.Id.ToString())
                .Aggregate(string.Empty, (current, row) => current + string.Format("\r\n{0}", row.ItemArray[0]));
            if (!string.IsNullOrEmpty(message2))
            {
                MessageBoxConstant.DeleteAbort("адреса (сгенерированный счетчик)", message2);
                return;
            }
            UpdateCounterPartRegistration();
            FillCounterAdresses();
            MessageBoxConstant.DeleteCompleted("адреса (сгенерированный счетчик)");
        }

        /// <summary>
        /// Builds a name from the picker's street. When the street is empty, it uses the last
        /// comma-separated piece of Place, which Split always supplies, with any leading space.
        /// House and list row count follow. Example: Place "A, B", house "5" and three rows give
        /// "Групповой_ B_5_3". The result is cut to 45 characters, the limit ValidateCounter
        /// checks.
        /// </summary>
        private void btnAutoCounterName_Click(object sender, EventArgs e)
        {
            var suffix = accountPicker1.SelectedAddress.Street;
            if (string.IsNullOrEmpty(suffix))
            {
                var place = accountPicker1.SelectedAddress.Place.Split(',');
                if (place.Length > 0)
                {
                    suffix = place.Last();
                }
            }
            tbName.Text = $"Групповой_{suffix}_{accountPicker1.SelectedAddress.House}_{lvGroupCounters.Items.Count}";
            tbName.Text = tbName.Text.Length > 45 ? tbName.Text.Substring(0, 45) : tbName.Text;
        }

        /// <summary>Управление доступностью полей ввода, для подчиненного счетчика</summary>
        /// <param name="enabled"></param>
        private void StateAdressEdit(bool enabled)
        {
            // true enables the fields for entering a new part. false locks them for viewing a
            // picked part, and delete is then enabled only for a stored part, so _partCounter must
            // be set before the call.
            accountPicker1.Enabled = enabled;
            numPersons.Enabled = enabled;
            btnAddressAdd.Enabled = enabled;
            btnAddressDelete.Enabled = !enabled && !_partCounter.IsNew;
        }
        #endregion

        #region Элементы управления

        /// <summary>
        /// Picking a row loads its part and resident count and locks the entry fields; no selection
        /// gives a blank part. The last line sets the delete button from the end date alone,
        /// overriding StateAdressEdit: it is enabled only while the part ends after the last charge
        /// date.
        /// </summary>
        private void lvAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count > 0)
            {
                _partCounter = (FlatCounter)this.lvAddress.SelectedItems[0].Tag;
                String StrPers = this.lvAddress.SelectedItems[0].SubItems[2].Text;
                _count_persons = Convert.ToInt64(StrPers);
                accountPicker1.SelectedText = _partCounter.Address;
                numPersons.Value = _count_persons;
                StateAdressEdit(false);
            }
            else
            {
                _partCounter = new FlatCounter();
            }
            btnAddressDelete.Enabled = _partCounter.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate;
        }

        /// <summary>
        /// Информирование пользователя о возможностях, отличиях ГС
        /// </summary>
        private void helpAddressEdit_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Групповой счетчик распределяет ежемесячное потребление между прикрепленными адресами, пропорционально проживающим");
        }

        /// <summary>
        /// The Enter key moves focus along the form: number to model, model to service, service to
        /// setup date.
        /// </summary>
        private void tbNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cbModel.Focus();
        }
        private void tbName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) tbName.Focus();
        }
        private void cbModel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cbService.Focus();
        }
        private void cbService_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dtSetupDate.Focus();
        }

        #endregion

        #region Основные методы

        #region Дополнительные методы формы

        /// <summary>
        /// Collects every error into one message, then copies the form into _groupCounter even when
        /// errors were found. Callers go on only on true.
        /// </summary>
        private bool ValidateCounter()
        {
            var errorMessage = string.Empty;
            var lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            if (dtSetupDate.Value.Date > dtCloseDate.Value.Date)
            {
                errorMessage += string.Format("'{1}' счетчика должна быть меньше '{2}'{0}", "\r\n", labelSetupDate.Text, labelCloseDate.Text);
            }
            // A setup date on or before the last charge date passes only for a stored meter whose
            // setup date is unchanged. Example: last charge 31 March; a stored meter set up 1
            // January and left unchanged passes, and moving it to 2 January fails.
            if (dtSetupDate.Value.Date <= lastChargeDate && (_groupCounter.IsNew || dtSetupDate.Value.Date != _groupCounter.PeriodStartDate))
            {
                errorMessage += string.Format("{1} счетчика должна быть больше даты последнего начисления '{2}'{0}", "\r\n", labelSetupDate.Text, lastChargeDate.ToShortDateString());
            }

            if (!_groupCounter.IsNew)
            {
                // The first and last rows of lvCounterReg set the bounds: the setup date may not
                // be after the last row's date, and the close date may not be before the first
                // row's date.
                if (lvCounterReg.Items.Count > 0)
                {
                    var lastRegistrationDate
                        = ((CounterRegistration)lvCounterReg.Items[lvCounterReg.Items.Count - 1].Tag).Date;
                    var firstRegistrationDate
                        = ((CounterRegistration)lvCounterReg.Items[0].Tag).Date;
                    if (dtSetupDate.Value.Date > lastRegistrationDate)
                    {
                        errorMessage += string.Format("Дата установки счетчика не должна быть больше даты его первого показания '{0}'{1}", lastRegistrationDate.ToShortDateString(), "\r\n");
                    }
                    if (dtCloseDate.Value.Date < firstRegistrationDate)
                    {
                        errorMessage += string.Format("Дата cнятия счетчика не должна быть меньше даты его последнего показания '{0}'{1}", firstRegistrationDate.ToShortDateString(), "\r\n");
                    }
                }
                // A stored meter may close on the last charge date but not before it.
                if (dtCloseDate.Value.Date < lastChargeDate)
                {
                    errorMessage += string.Format("Дата cнятия счетчика не должна быть меньше даты последнего начисления '{0}'{1}", lastChargeDate.ToShortDateString(), "\r\n");
                }
            }
            if (lvAddress.Items.Count < 1)
            {
                errorMessage += string.Format("Групповой счетчик должен быть связан хотя бы с одним адресом{0}", "\r\n");
            }
            if (tbName.Text.Trim().Length < 1)
            {
                errorMessage += @"Заполните поле " + labelName.Text + "\r\n";
            }
            // After trimming, the name must have 1 to 45 characters and no semicolon.
            if (tbName.Text.Trim().Length > 45)
            {
                errorMessage += labelName.Text + @" не должно превышать 45 символов" + "\r\n";
            }
            if (tbName.Text.Contains(";"))
            {
                errorMessage += labelName.Text + @" не должно содержать символа "";"". Т.к. такой счетчик не " +
                                @"сможет быть корректно импортирован в call-центр" + "\r\n";
            }
            // After trimming, the number must have 1 to 25 characters.
            if (tbNumber.Text.Trim().Length < 1)
            {
                errorMessage += @"Заполните поле " + labelNumber.Text + "\r\n";
            }
            if (tbNumber.Text.Trim().Length > 25)
            {
                errorMessage += string.Format("Длина поля \"{1}\" не должна превышать 25 символов{0}", "\r\n", labelNumber.Text.Replace(":", string.Empty));
            }
            if (tbNumber.Text.Trim().Length > 45)
            {
                errorMessage += labelNumber.Text + @" не должен превышать 45 символов" + "\r\n";
            }
            if (cbModel.SelectedIndex < 0)
            {
                errorMessage += @"Заполните поле " + labelModel.Text + "\r\n";
            }
            if (cbService.SelectedIndex < 0)
            {
                errorMessage += @"Заполните поле " + labelService.Text + "\r\n";
            }
            _groupCounter.Service = _service;
            _groupCounter.CounterType = (CounterType)cbModel.SelectedItem;
            _groupCounter.Name = tbName.Text;
            _groupCounter.Number = tbNumber.Text;
            _groupCounter.CalibrationDate = dtCalibrationDate.Value;
            _groupCounter.ReleaseDate = dtReleaseDate.Value;
            _groupCounter.PeriodStartDate = dtSetupDate.Value;
            _groupCounter.PeriodEndDate = dtCloseDate.Value;
            _groupCounter.UsagePercent = tbUsagePercent.Value;
            _groupCounter.IsGroupBase = true;
            _groupCounter.IsGroupPart = false;
            if (!string.IsNullOrEmpty(errorMessage))
            {
                Informant.ShowWarning(errorMessage, ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A meter may be deleted only when its setup date is after the last charge date; the
        /// warning shows that date.
        /// </summary>
        private bool IsDeletableCounter()
        {
            if (_groupCounter.PeriodStartDate <= _presenter.GetSettingService.GetLastChargeDate)
            {
                Informant.ShowWarning("Удалять счетчик можно только, если дата установки больше даты последнего начисления " +
                                      _presenter.GetSettingService.GetLastChargeDate.ToShortDateString(), ButtonsSet.Ok);
                return false;
            }
            return true;
        }
        /// <summary>
        /// The same rule applied to the date of the picked reading.
        /// </summary>
        private bool IsDeletableValue()
        {
            if (_counterRegistration.Date <= _presenter.GetSettingService.GetLastChargeDate)
            {
                Informant.ShowWarning("Удалять показания счетчика можно только, если дата показания больше даты последнего начисления " +
                                      _presenter.GetSettingService.GetLastChargeDate.ToShortDateString(), ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null sender returns true without checks or copying. An unsaved meter returns false
        /// with no message. Otherwise the form is copied into _counterRegistration and then
        /// checked.
        /// </summary>
        private bool IsValidCounterRegistration(object sender)
        {
            if (sender == null)
            {
                return true;
            }
            var errorMessage = string.Empty;
            if (!_groupCounter.IsNew)
            {
                _counterRegistration.CounterId = _groupCounter.Id;
                _counterRegistration.Date = dtCounterRegistrationDate.Value.Date;
                _counterRegistration.Value = numCounterRegistrationValue.Value;
                _counterRegistration.Note = tbComment.Text;
                if (_counterRegistration.Date < _groupCounter.PeriodStartDate)
                {
                    errorMessage += @"Дата показания счетчика не может быть меньше даты установки счетчика" + "\r\n";
                }
                if (_counterRegistration.Date > _groupCounter.PeriodEndDate)
                {
                    errorMessage += @"Дата показания счетчика не может быть больше даты снятия счетчика" + "\r\n";
                }

                // Each other reading (the one being edited is skipped by id) with a higher value
                // fails, and so does one dated the same day or later. Example: with readings (1
                // February, 100) and (1 March, 120), (1 April, 130) passes, (1 April, 110) fails
                // on value, and (15 February, 125) fails on date.
                foreach (ListViewItem listItem in lvCounterReg.Items)
                {
                    var items = (CounterRegistration)listItem.Tag;
                    if (items.CounterRegistrationId == _counterRegistration.CounterRegistrationId)
                    {
                        continue;
                    }
                    if (items.Value > _counterRegistration.Value)
                    {
                        errorMessage += @"Нельзя вносить меньшее или дублирующее показания счетчика" + "\r\n";
                        break;
                    }
                    if (items.Date < _counterRegistration.Date)
                    {
                        continue;
                    }
                    errorMessage += @"Новая дата показания счетчика должна быть больше даты внесенных показаний" + "\r\n";
                    break;
                }
                // The last charge date for the picker's current heat region; a reading must be
                // dated after it.
                var lastChargeDateByHeatReg
                    = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion);
                if (_counterRegistration.Date <= lastChargeDateByHeatReg)
                {
                    errorMessage += @"Дата показания счетчика должна быть больше даты последнего начисления "
                                    + lastChargeDateByHeatReg.ToShortDateString() + "\r\n";
                }
                // The end-date column holds either a short date or, for an open part, the empty text of
                // GetShortDateByDispayLimit (or SymbolEternity); both count as DatePeriodMax, so an open part
                // always passes the check below. The Max call needs at least one address row.
                var maxClosedDatePartCounter = lvAddress.Items.Cast<ListViewItem>().Select(
                    item => item.SubItems[4].Text == Base.SymbolEternity || item.SubItems[4].Text == string.Empty ? Base.DatePeriodMax : Convert.ToDateTime(item.SubItems[4].Text)
                    ).Max();
                // Example: every part ended 31 January and the heat region's last charge date is
                // 28 February, so the reading is refused.
                if (maxClosedDatePartCounter <= lastChargeDateByHeatReg)
                {
                    errorMessage
                        += "На данный момент все подчиненные счетчики закрыты до даты последнего начисления. "
                        + $"({lastChargeDateByHeatReg.ToShortDateString()})"
                        + " Для добавления показания должен быть хотя бы один активный";
                }
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    Informant.ShowWarning(errorMessage, ButtonsSet.Ok);
                    return false;
                }
                return true;
            }
            return false;
        }

        #endregion

        #region Методы заполнения формы

        /// <summary>
        /// Copies _groupCounter into the form. A new meter clears both combos; a stored one is
        /// matched by Id, and a service missing from _services leaves no selection. Addresses and
        /// button states follow.
        /// </summary>
        private void FillCounterDetail()
        {
            tbName.Text = _groupCounter.Name;
            tbNumber.Text = _groupCounter.Number;
            if (_groupCounter.IsNew)
            {
                cbService.SelectedIndex = -1;
                cbModel.SelectedIndex = -1;
            }
            else
            {
                cbService.SelectedItem = _services.Find(s => s.Id == _groupCounter.Service.Id);
                cbModel.SelectedItem = _counterTypes.Find(m => m.Id == _groupCounter.CounterType.Id);
            }
            dtSetupDate.Value = _groupCounter.PeriodStartDate;
            dtCloseDate.Value = _groupCounter.PeriodEndDate;
            dtCalibrationDate.Value = _groupCounter.CalibrationDate;
            dtReleaseDate.Value = _groupCounter.ReleaseDate;
            tbUsagePercent.Value = _groupCounter.UsagePercent;
            FillCounterAdresses();
            StateCounterEdit();
            StateCounterRegistrationEdit(true);
            tbName.Focus();
        }
        /// <summary>
        /// Every part is listed, but only parts ending after the last charge date enter
        /// _groupCounterParts, so the duplicate check ignores closed addresses.
        /// </summary>
        private void FillCounterAdresses()
        {
            lvAddress.Items.Clear();
            _groupCounterParts = new List<FlatCounter>();
            foreach (FlatCounter cpart in _presenter.GetCounterService.GetGroupPartCounters(_groupCounter))
            {
                var item = lvAddress.Items.Add(cpart.AccountId.ToString());
                item.SubItems.Add(cpart.Address);
                item.SubItems.Add(cpart.CountPerson4GroupPart.ToString());
                item.SubItems.Add(cpart.PeriodStartDate.GetShortDateByDispayStart());
                item.SubItems.Add(cpart.PeriodEndDate.GetShortDateByDispayLimit());
                item.Tag = cpart;
                if (cpart.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate)
                {
                    _groupCounterParts.Add(cpart);     
                }
                
            }
        }
        /// <summary>
        /// Rows appear in the order the service returns them; ValidateCounter and
        /// UpdateCounterPartRegistration read the first and last rows. A blank reading is set
        /// afterwards, so callers needing a selection must set it again.
        /// </summary>
        private void FillCounterRegistrationsList()
        {
            lvCounterReg.Items.Clear();
            foreach (CounterRegistration cr in _presenter.GetCounterService.GetCounterRegistrations(_groupCounter.Id))
            {
                var item = lvCounterReg.Items.Add(cr.Date.ToShortDateString());
                item.SubItems.Add(cr.Value.ToString());
                item.SubItems.Add(cr.Delta.ToString());
                item.SubItems.Add(cr.Note);
                item.SubItems.Add(cr.Version.ToShortDateString());
                item.ToolTipText = string.Format("counterRegistationID: {0}", cr.CounterRegistrationId);
                item.Tag = cr;
            }
            _counterRegistration = new CounterRegistration();
            StateCounterRegistrationEdit(true);
        }

        private void FillCounterRegistrationDetail()
        {
            dtCounterRegistrationDate.Value = _counterRegistration.Date;
            numCounterRegistrationValue.Value = _counterRegistration.Value;
            tbComment.Text = _counterRegistration.Note;
            StateCounterRegistrationEdit(true);
        }

        #endregion

        #region Построение списка для всех, 3-х видов счетчиков

        /// <summary>
        /// Needs at least two readings. It picks the first row and, when that reading is dated
        /// after the last charge date, stores it again through btnCounterValueSave_Click with a
        /// null sender, which skips validation.
        /// </summary>
        private void UpdateCounterPartRegistration()
        {
            if (lvCounterReg.Items.Count <= 1)
            {
                return;
            }
            lvCounterReg.Items[0].Selected = true;
            _counterRegistration = (CounterRegistration)lvCounterReg.Items[0].Tag;
            if (_counterRegistration.Date > _presenter.GetSettingService.GetLastChargeDate)
            {
                btnCounterValueSave_Click(null, new EventArgs());
            }
        }

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbService.SelectedItem != null)
            {
                _service = (Service)cbService.SelectedItem;
                return;
            }
            _service = new Service();
        }


        /// <summary>
        /// Loads base meters for the selected address object and filter service id. In open view it
        /// drops meters ending on or before the last charge date.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (cbServiceFilter.SelectedItem == null)
            {
                return;
            }
            lvGroupCounters.Items.Clear();
            var counters = _presenter.GetCounterService.GetGroupBaseCounters(addressPanelFilter.SelectedAddress.AddressObject, ((Service)cbServiceFilter.SelectedItem).Id);
            foreach (var counter in counters)
            {
                if (rbViewOpenCounters.Checked && counter.PeriodEndDate <= _presenter.GetSettingService.GetLastChargeDate)
                {
                    //не добавляем в список закрытые счетчики
                    continue;
                }
                var item = lvGroupCounters.Items.Add(counter.Address);
                // Find returns null for a service not in the filtered list, so the counter's own
                // service name is shown then.
                item.SubItems.Add(_services.Find(s => s.Id == counter.Service.Id)?.Name ?? counter.Service.Name);
                item.SubItems.Add(counter.Name);
                item.SubItems.Add(counter.PeriodStartDate.ToShortDateString());
                item.SubItems.Add(counter.PeriodEndDate.GetShortDateByDispayLimit());
                item.ToolTipText = string.Format("GroupCounterId: {0}", counter.Id);
                item.Tag = counter;
            }
        }

        /// <summary>
        /// Selecting a meter records its end date as the baseline btnCounterSave_Click uses to
        /// detect a close; clearing the selection also clears the baseline.
        /// </summary>
        private void lvGroupCounters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvGroupCounters.SelectedItems.Count > 0)
            {
                _groupCounter = (FlatCounter)lvGroupCounters.SelectedItems[0].Tag;
                //Сохранение даты закрытия ИПУ (для определения факта изменения)
                _existingFlatCounterPeriodEndDate = _groupCounter.PeriodEndDate;
            }
            else
            {
                _groupCounter = new FlatCounter();
                _existingFlatCounterPeriodEndDate = null;
            }
            FillCounterDetail();
            FillCounterRegistrationsList();
        }

        /// <summary>
        /// Fires on both check and uncheck, so each switch between the radio buttons re-runs the
        /// filter once.
        /// </summary>
        private void rbViewAllCounters_CheckedChanged(object sender, EventArgs e)
        {
            btnFilter_Click(null, new EventArgs());
        }

        /// <summary>
        /// Fields stay editable while the end date is on or after the last charge date; model,
        /// service and the auto-name button are enabled only for a new meter. Example: an end date
        /// equal to the last charge date leaves these fields editable but locks the readings panel,
        /// which requires a later end date.
        /// </summary>
        private void StateCounterEdit()
        {
            var enableCounter = _groupCounter.PeriodEndDate >= _presenter.GetSettingService.GetLastChargeDate;
            btnAutoCounterName.Enabled = _groupCounter.IsNew;
            tbName.Enabled = enableCounter;
            tbNumber.Enabled = enableCounter;
            cbModel.Enabled = _groupCounter.IsNew;
            cbService.Enabled = _groupCounter.IsNew;
            tbUsagePercent.Enabled = enableCounter;
            dtSetupDate.Enabled = enableCounter;
            dtCloseDate.Enabled = enableCounter;
            dtCalibrationDate.Enabled = enableCounter;
            btnCounterDelete.Enabled = enableCounter;
            btnCounterSave.Enabled = true;
            btnAddressDelete.Enabled = false;
            btnCounterValueDelete.Enabled = false;
        }

        /// <summary>
        /// Readings can be entered only for a stored meter ending after the last charge date; a
        /// stored reading stays editable only while it is dated after that date. Delete depends on
        /// the reading alone.
        /// </summary>
        private void StateCounterRegistrationEdit(bool enable)
        {
            var enableCounter = !_groupCounter.IsNew && _groupCounter.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate;
            var enableCounterRegistration = _counterRegistration.IsNew || _counterRegistration.Date > _presenter.GetSettingService.GetLastChargeDate;
            numCounterRegistrationValue.Enabled = enable && enableCounter && enableCounterRegistration;
            dtCounterRegistrationDate.Enabled = enable && enableCounter && enableCounterRegistration;
            tbComment.Enabled = enable && enableCounter && enableCounterRegistration;
            btnCounterValueAdd.Enabled = enable && enableCounter;
            btnCounterValueDelete.Enabled = enable && !_counterRegistration.IsNew && _counterRegistration.Date > _presenter.GetSettingService.GetLastChargeDate;
            btnCounterValueSave.Enabled = enable && enableCounter && enableCounterRegistration;
        }
        #endregion

        #endregion

        #region Сортировка по ListView

        private void lvGroupCounters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _lvwColumnSorterCounter.ColumnSorted(e);
            lvGroupCounters.Sort();
        }

        private void lvAddress_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _lvwColumnSorterAddress.ColumnSorted(e);
        }

        #endregion

        #endregion

        #region евенты формы

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            Solvotia.Prometheus.Infrastructure.Interface.Constants.UserManual.OpenUserManual(Solvotia.Prometheus.Infrastructure.Interface.Constants.UserManual.ManualNameForGroupCounterView);
        }


        private void btnAddressNew_Click(object sender, EventArgs e)
        {
            _partCounter = new FlatCounter();
            StateAdressEdit(true);
        }

        /// <summary>
        /// The picker is reset to its default address before the view hides.
        /// </summary>
        protected override void HideView()
        {
            accountPicker1.SelectDefaultAddress();
            base.HideView();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        /// <summary>
        /// Strips apostrophes while typing and puts the caret back at its earlier index.
        /// </summary>
        private void tbNumber_TextChanged(object sender, EventArgs e)
        {
            var st = tbNumber.SelectionStart;//для корректного стартового позиционирования
            tbNumber.Text = tbNumber.Text.Replace("'", string.Empty);
            tbNumber.SelectionStart = st;
        }

        #region свойства формы
        /// <summary>
        /// CreateNew has the object builder create a fresh presenter and inject it here; the setter
        /// links it back to this view. The designer's Dispose also disposes it.
        /// </summary>
        [CreateNew]
        public CounterGroupEditViewPresenter Presenter { set { _presenter = value; _presenter.View = this; } }

        #endregion

        #region переменные формы
        /// <summary>
        /// Set through the Presenter property, read from OnLoad onward, and disposed in Dispose.
        /// </summary>
        private CounterGroupEditViewPresenter _presenter;
        #endregion

    }
}
