/*
 * Edits one building-level meter in a WinForms smart part: its description, the addresses it
 * serves, its dated readings, its monthly house quantity and area records, and an open-heating
 * breakdown per account that can be exported to Excel. All loading and saving goes through the
 * presenter's services. The view keeps the current counter, the selected address, the selected
 * reading and the selected house record in fields that the selection and click handlers read and
 * replace. OnLoad must run first, because it caches the last charge date _lcd and fills the model
 * and service lists. Most enable and validation rules compare dates to _lcd, so periods that are
 * already charged stay read-only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using BrightIdeasSoftware;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView
{
    [SmartPart]
    public partial class PublicHouseCounterDetailsView : PrometheusView, IPublicHouseCounterDetailsView
    {
        #region Fields

        /// <summary>
        /// Caps the readings list when the six-month radio button is checked;
        /// FillCounterRegistrationsList tests the index against this value minus one, after the row
        /// has already been added.
        /// </summary>
        private const Byte NumOfRecentRegistrations = 6;
        /// <summary>
        /// Event name passed to LogEvents in btnCounterValueSave_Click, only when a reading is
        /// added, not when one is updated.
        /// </summary>
        private const String HouseCounterRegistrationAddEventName = "Ручное внесение показаний ОДПУ";

        /// <summary>
        /// Address record that the address editors work on. It comes from the lvAddress row Tag
        /// when a row is selected and is a fresh HouseServiceAddress otherwise; its IsNew flag
        /// drives StateFormAddressEdit.
        /// </summary>
        private HouseServiceAddress _houseServiceAddress;
        /// <summary>
        /// Holds the breakdown table built by btn4OpenHeatByAccount_Click.
        /// btnReportSaveAndOpenInExcel_Click exports this same DataSet, so exporting shows whatever
        /// was last generated, or an empty set after ShowPublicHouseCounterDetails replaces it.
        /// </summary>
        private DataSet _ds;
        /// <summary>
        /// Last charge date for the address panel's current heat region, read once in OnLoad. A
        /// date at or before it counts as an already-charged period in the enable, validation and
        /// colouring rules.
        /// </summary>
        private DateTime _lcd;
        /// <summary>
        /// Guards OnLoad so its one-time setup (combo lists, date limits, _lcd) runs only once,
        /// even though ShowPublicHouseCounterDetails calls OnLoad on every display.
        /// </summary>
        private Boolean _isLoaded;

        /// <summary>
        /// Service chosen in cbService, kept in sync by cbService_SelectedIndexChanged. With no
        /// selection it is a blank Service, whose Id below 1 makes ValidateForm ask for a service.
        /// </summary>
        private Service _service = new Service();

        /// <summary>
        /// Counter being edited. ClearForm and btnCounterAdd_Click replace it with a blank
        /// HouseCounter; IsNew or an Id below 1 selects the add path on save, and the Fill methods
        /// return early when Id is -1.
        /// </summary>
        private HouseCounter _houseCounter;
        /// <summary>
        /// First address-detail row of the counter's house, or an empty object when none is found.
        /// Its IsOpenHeatWater flag decides which reading editor is enabled for heating services.
        /// </summary>
        private AddressHouseDetail _addressHouseDetail;
        /// <summary>
        /// House quantity and area record being edited, taken from the lvHouseCounterReg row Tag or
        /// created by btnHouseCounterValueAdd_Click.
        /// </summary>
        private HouseCounterDetail _houseCounterDetail;
        /// <summary>
        /// Readings loaded by FillCounterRegistrationsList. The validation rules scan it, and
        /// ClearFormCounterValue copies its first entry into the editors.
        /// </summary>
        private List<CounterRegistration> _counterRegistrationList = new List<CounterRegistration>();
        /// <summary>
        /// Address rows last loaded for the counter. FillAddressList refills it and ClearForm
        /// resets it to an empty list.
        /// </summary>
        private List<HouseServiceAddress> _houseCounterAddressList;
        /// <summary>
        /// Reading being edited. IsValidNewCounterValue copies the editor values into it before
        /// validating, and the save and delete handlers pass it to the counter service.
        /// </summary>
        private CounterRegistration _counterRegistration;

        /// <summary>
        /// Number of listed addresses whose end date is after _lcd. FillAddressList also uses its
        /// zero value to take the house text from the rows it reads first.
        /// </summary>
        private Int32 _countActiveAddress;
        /// <summary>
        /// Last day of the month current at load time. It is the default date for new readings, set
        /// by ClearFormCounterValue and FillCounterRegistrationsList.
        /// </summary>
        private DateTime _periodLastday;
        /// <summary>
        /// Presenter that supplies every service used here; assigned through the Presenter setter
        /// before OnLoad runs.
        /// </summary>
        private PuplicHouseCounterDetailsViewPresenter _presenter;
        #endregion

        #region Constructors

        public PublicHouseCounterDetailsView()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// ObjectBuilder injects a newly created presenter through this setter, and the setter
        /// points the presenter back at this view, so the presenter can call view members such as
        /// FillFormCounterDetails.
        /// </summary>
        [CreateNew]
        public PuplicHouseCounterDetailsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #region Methods emplementation

        /// <summary>
        /// Runs its setup only on the first call. ShowPublicHouseCounterDetails calls it directly
        /// with null, so the lists and _lcd are ready before a counter is shown, whether or not the
        /// control has already been loaded by WinForms.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!_isLoaded)
            {
                // Builds the last day of the current month from today's year and month, using
                // DaysInMonth. For a 30-day month this gives day 30; for February in a leap year
                // it gives day 29.
                _periodLastday =
                    new DateTime(
                        DateTime.Today.Year,
                        DateTime.Today.Month,
                        DateTime.DaysInMonth(DateTime.Today.Year,
                        DateTime.Today.Month));
                // The presenter is told the view is ready before any of its service getters are
                // used below.
                _presenter.OnViewReady();
                base.OnLoad(e);
                base.ViewTitle = labelTitle.Text;
                // Applies the shared date limits to each date picker the user can edit, so later
                // Value assignments and picks stay inside that range.
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtSetupDate);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtCloseDate);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtCalibrationDate);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtCounterDate);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtChangeHouseCounterDate);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dt4OpenHeatByAccountMonth);
                // The breakdown month starts on the day after the last charge date;
                // GetLastChargeDate is the setting service's date, not the heat-region date held
                // in _lcd.
                dt4OpenHeatByAccountMonth.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                // The address panel gets its services before CurrentHeatRegion is read for _lcd on
                // the next lines.
                addressPanel.ServiceSettingService = _presenter.GetSettingService;
                addressPanel.AddressService = _presenter.GetAcccounPickerService;
                addressPanel.IsAutoShowAddressStripHouse = false;

                // _lcd is read from the address panel's current heat region; every date rule in
                // this view depends on this value.
                _lcd = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion);

                //Получение типов счетчиков
                foreach (CounterType counterType in _presenter.GetCounterService.GetCounterTypes(true))
                {
                    // Counter types from GetCounterTypes(true) fill the model combo; ValidateForm
                    // only checks that one is selected.
                    cbModel.Items.Add(counterType);
                }

                //Получение актуальных услуг
                foreach (Service service in _presenter.GetServiceService.GetServiceses(null))
                {
                    // Only services flagged CanMountOdpu reach the combo.
                    if (!service.CanMountOdpu) continue;

                    // Quota types for the service, used for the IsCounter check below.
                    List<QuotaType> quatyTypesInService =
                        _presenter.GetQuotaService.GetQuotaTypesToService(service);

                    // The service with Id 1 skips the obsolete, virtual and counter-quota filters
                    // and is always listed once it passes CanMountOdpu. Every other service must
                    // be current, non-virtual and have at least one quota type with IsCounter set.
                    if (service.Id != 1)
                    {
                        if (service.IsObsolete || service.IsVirtual)
                            continue;

                        if (!quatyTypesInService.Exists(delegate(QuotaType x)
                        {
                            return x.IsCounter;
                        })) continue;
                    }

                    cbService.Items.Add(service);

                }
                // Setting these radio buttons raises their CheckedChanged handlers. Both handlers
                // test _houseCounter first, which is still null on the first load, so no list is
                // filled yet.
                rbAddressPeriodAll.Checked = true;
                rbAll.Checked = true;
                // Resets the form to a blank counter so every later state method has non-null
                // objects to read.
                ClearForm();
                _isLoaded = true;
            }
        }

        /// <summary>
        /// Shows the given counter, or opens the add mode when it has no positive Id. The counter
        /// is re-read from the service by HouseServiceId, so the form shows stored values rather
        /// than the passed object.
        /// </summary>
        public void ShowPublicHouseCounterDetails(HouseCounter houseCounter)
        {
            OnLoad(null);
            _houseCounter = _presenter.GetCounterService.GetHouseCounterByHouseServiceId(houseCounter.HouseServiceId);
            _ds = new DataSet();

            // Address filter for the counter's house; the three flag fields are set to -1, the
            // same values btnCounterSave_Click uses for this lookup.
            FiltersGroup filtrsGroup = new FiltersGroup();
            filtrsGroup.Address = _houseCounter.AddressHouse;
            filtrsGroup.IsSelfManagement = -1;
            filtrsGroup.IsHotWater = -1;
            filtrsGroup.IsMultiflat = -1;

            List<AddressHouseDetail> addressHouseDetails = _presenter.GetAddressObjectService.GetAddressHouseDetails(filtrsGroup);

            // Takes the first matching house detail, or an empty one, so StateFormValuesEdit can
            // read IsOpenHeatWater without a null check.
            _addressHouseDetail = addressHouseDetails.Count > 0
                ? addressHouseDetails[0]
                : new AddressHouseDetail();

            //Если создается новый счетчик, то всегда - добавление
            if (_houseCounter != null && _houseCounter.Id > 0)
            {
                // Existing counter: fills all lists and details, sets the address controls and
                // puts focus on the new-reading button.
                FillFormCounterDetails();
                StateFormAddressEdit();
                btnCounterValueAdd.Focus();
            }
            //Счетчик не выбран
            else
            {
                // No saved counter: runs the same code as the New counter button. The handler
                // ignores both of its arguments.
                btnCounterAdd_Click(new object(), null);
            }


        }
        /// <summary>
        /// Switches the form to entering a new counter: a blank model, cleared controls, reading
        /// and house-value editors disabled, counter fields enabled. New counter and add house
        /// value stay disabled until a save reloads the form.
        /// </summary>
        private void btnCounterAdd_Click(object sender, EventArgs e)
        {
            _houseCounter = new HouseCounter();
            ClearForm();
            StateFormValuesEdit(false);
            StateFormHouseValuesEdit(false);
            StateFormCounterAdd();
            StateFormAddressEdit();
            this.btnHouseCounterValueAdd.Enabled = false;
            this.btnCounterAdd.Enabled = false;
            tbName.Focus();
        }

        /// <summary>
        /// Deletes the counter after the charge-date check and a Yes answer. The service's replies
        /// explain any refusal, and a successful delete leaves the form in new-counter mode.
        /// </summary>
        private void btnCounterDelete_Click(object sender, EventArgs e)
        {
            if (!IsDeletableCounter())
                return;

            String message = String.Format("Вы действительно хотите удалить счетчик:{0}  '{1}'{0}{0}Продолжить?",
                                           Environment.NewLine, tbName.Text);
            if (Informant.ShowQuestion(message) != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // The service returns a list of strings. Entries equal to this counter's
            // HouseServiceId, formatted with the invariant culture, are dropped; the rest are
            // joined on new lines as refusal reasons. Example: for id 123 and reply {"123", "has
            // charges"}, the message is "\r\nhas charges", so the delete is reported as refused.
            IEnumerable<String> result = _presenter.GetCounterService.DeleteHouseCounter(_houseCounter.HouseServiceId);
            message = result.Where(error => error != _houseCounter.HouseServiceId.ToString(CultureInfo.InvariantCulture))
                                 .Aggregate(String.Empty,
                                            (current, error) => current + String.Format("\r\n{0}", error));
            if (!String.IsNullOrEmpty(message))
            {
                // The wait cursor is reset before the dialog on both the refusal path and the
                // success path.
                Cursor.Current = Cursors.Default;
                Informant.ShowCancel(
                    String.Format("Удаление счетчика запрещено!{0}причины:{0}{1}", Environment.NewLine, message),
                    ButtonsSet.Ok);
                return;
            }
            Cursor.Current = Cursors.Default;
            Informant.ShowApply(String.Format("Удаление выполнено. Счетчик '{0}' удален.", tbName.Text));
            // After a successful delete the form switches to new-counter mode, so the deleted
            // counter is not shown any longer.
            btnCounterAdd_Click(null, new EventArgs());

        }

        /// <summary>
        /// Builds a Counter from the current control values plus the counter's Id. IsInteractive is
        /// kept only when the close date is after _lcd and is forced to false otherwise.
        /// </summary>
        private Counter GetCurrentCounter()
        {
            return new Counter
                       {
                           CounterType = (CounterType) cbModel.SelectedItem,
                           Number = tbNumber.Text,
                           CalibrationDate = dtCalibrationDate.Value,
                           ReleaseDate = dtReleaseDate.Value,
                           PeriodStartDate = dtSetupDate.Value,
                           PeriodEndDate = dtCloseDate.Value,
                           Name = tbName.Text,
                           Id = _houseCounter.Id,
                           UsagePercent = tbUsagePercent.Value,
                           IsInteractive = (dtCloseDate.Value > _lcd) ? cbIsInteractive.Checked : false,
                           QBase = this.nudQbase.Value,
                           QBaseGvs = this.nudQbaseGvs.Value,
                           Tin = this.nudTin.Value,
                           Customers = this.cbCustomers.Text,
                           Clarification = this.txtBoxClarification.Text
                       };
        }

        /// <summary>
        /// Saves the counter. An Id below 1 adds it, anything else updates it. A successful save
        /// re-reads the counter and its house details and refills the form with reading editing
        /// enabled; any error text is shown and the form is left as it is.
        /// </summary>
        private void btnCounterSave_Click(object sender, EventArgs e)
        {
            if (!ValidateForm()) return;
            String errorString = String.Empty;
            String result = String.Empty;
            var newHouseCounter = new HouseCounter();
            try
            {
                if (_houseCounter.Id < 1)
                {
                    // Add returns the new id as text. Text that does not parse as a number is
                    // treated as the error message.
                    String counterIdToString = _presenter.GetCounterService.AddHouseCounter(addressPanel.SelectedText,
                                                                                            _service,
                                                                                            GetCurrentCounter(),
                                                                                            0);
                    long newCounterId;
                    // Example: "456" sets HouseServiceId to 456 for the reload below; any
                    // non-numeric reply is appended to errorString, and the handler then returns
                    // before reloading.
                    if (Int64.TryParse(counterIdToString, out newCounterId))
                    {
                        newHouseCounter.HouseServiceId = newCounterId;
                    }
                    else
                    {
                        errorString += counterIdToString + Environment.NewLine;
                    }
                }
                else
                {
                    // The update builds a HouseCounter from the form values but keeps the stored
                    // HouseServiceId. IsAverage is set from the checkbox separately, because
                    // GetCurrentCounter does not carry it.
                    newHouseCounter = new HouseCounter(GetCurrentCounter()) { HouseServiceId = _houseCounter.HouseServiceId };

                    newHouseCounter.IsAverage = cbIsAverage.Checked;
                    // An empty reply means success; any other text is added to the errors below.
                    result = _presenter.GetCounterService.UpdateHouseCounter(newHouseCounter);
                }
            }
            catch (Exception ex)
            {
                // An exception from either service call becomes a warning message instead of
                // ending the handler.
                errorString += String.Format("Ошибка при сохранении счетчика:{0}{1}",
                                              ex.Message, Environment.NewLine);
            }
            // A null reply is treated the same as an empty one.
            if (result != String.Empty)
                errorString += (result ?? String.Empty);

            if (!String.IsNullOrEmpty(errorString))
            {
                Informant.ShowWarning(errorString, ButtonsSet.Ok);
                return;
            }

            // Re-reads the saved counter by HouseServiceId so the form shows stored values,
            // including the Id a new counter receives.
            _houseCounter = _presenter.GetCounterService.GetHouseCounterByHouseServiceId(newHouseCounter.HouseServiceId);
            // The same house-detail lookup as in ShowPublicHouseCounterDetails, with the same -1
            // flags, refreshed for the saved counter.
            List<AddressHouseDetail> addressHouseDetails = _presenter.GetAddressObjectService.GetAddressHouseDetails(new FiltersGroup() { Address = _houseCounter.AddressHouse, IsSelfManagement = -1, IsHotWater = -1, IsMultiflat = -1 });

            _addressHouseDetail = addressHouseDetails.Count > 0
                ? addressHouseDetails[0]
                : new AddressHouseDetail();

            //Если создается новый счетчик, то всегда - добавление
            if (_houseCounter != null && _houseCounter.Id > 0)
            {
                // Unlike ShowPublicHouseCounterDetails, this path also enables the reading
                // editors, so the user can enter a reading right after saving.
                FillFormCounterDetails();
                StateFormAddressEdit();
                StateFormValuesEdit(true);
                btnCounterValueAdd.Focus();
            }
        }
        /// <summary>
        /// Loads the selected reading into the editors and enables them; the date rules in
        /// StateFormValuesEdit still decide what is editable. With no selection a blank reading
        /// takes its place, whose CounterRegistrationId fails the id check in the delete handler.
        /// </summary>
        private void lvCounterReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCounterReg.SelectedItems.Count > 0)
            {
                // The row object is the CounterRegistration added by FillCounterRegistrationsList
                // through AddObject.
                _counterRegistration = (CounterRegistration)lvCounterReg.SelectedItem.RowObject;
                dtCounterDate.Value = _counterRegistration.Date;
                numCounterValue.Value = _counterRegistration.Value;
                tbCounerComment.Text = _counterRegistration.Note;
                numCounterIrregularDays.Value = _counterRegistration.IrregularDays;
                numCounterDeltaOpenHeat.Value = _counterRegistration.OpenHeatDelta;
                StateFormValuesEdit(true);
                numCounterValue.Focus();
            }
            else
            {
                _counterRegistration = new CounterRegistration();
            }
        }

        private void lvHouseCounterReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvHouseCounterReg.SelectedItems.Count > 0)
            {
                // The Tag holds the HouseCounterDetail set in FillHouseCounterRegistrationsList.
                // It is linked to the current counter so a later save or delete knows its owner.
                _houseCounterDetail = (HouseCounterDetail)lvHouseCounterReg.SelectedItems[0].Tag;
                _houseCounterDetail.HouseCounter = _houseCounter;
                dtChangeHouseCounterDate.Value = _houseCounterDetail.DetailMonth;
                numChangeHouseCounterValue.Value = _houseCounterDetail.Quantity;
                numHouseCounterSquareGeneralValue.Value = _houseCounterDetail.GeneralSquare;
                numChangeHouseCounterValue.Focus();
            }
            else
            {
                // With no selection a blank detail is used, whose Id fails the Id check in the
                // delete handler.
                _houseCounterDetail = new HouseCounterDetail();
            }
        }

        /// <summary>
        /// Starts a new reading. ClearFormCounterValue fills the editors with the first list
        /// entry's value and open-heat delta, or zeros, and the month's last day.
        /// </summary>
        private void btnCounterValueAdd_Click(object sender, EventArgs e)
        {
            _counterRegistration = new CounterRegistration();
            ClearFormCounterValue();
            StateFormValuesEdit(true);
            numCounterValue.Focus();
        }
        /// <summary>
        /// Starts a recalculation reading. IsNewRecalculation makes IsValidNewCounterValue skip its
        /// date and order checks, and StateFormValuesRec allows editing only for dates on or before
        /// the last charge date. The editors are not cleared, so they keep the values of the
        /// selected reading.
        /// </summary>
        private void btnCounterValueAddRec_Click(object sender, EventArgs e)
        {
            _counterRegistration = new CounterRegistration();
            _counterRegistration.IsNewRecalculation = true;
            StateFormValuesRec(true);
            numCounterValue.Focus();
        }

        private void btnCounterValueDelete_Click(object sender, EventArgs e)
        {
            // Deletes only a saved reading (id above zero) that passes IsDeletableValue and is
            // confirmed. Because of the short-circuit order, the warning and the prompt appear
            // only for saved readings.
            if (_counterRegistration.CounterRegistrationId > 0 && IsDeletableValue() && MessageBoxConstant.DeleteConfirm())
            {
                // An empty reply means success and reloads the list; any text aborts with that
                // text.
                String result = _presenter.GetCounterService.DeleteCounterRegistration(_counterRegistration);
                if (result != String.Empty)
                {
                    MessageBoxConstant.DeleteAbort("показание счетчика", "Счётчик удалён не будет. " + result);
                }
                else
                {
                    FillCounterRegistrationsList();
                }
            }
        }

        /// <summary>
        /// Saves the reading. IsValidNewCounterValue must run first, because it copies the editors
        /// into _counterRegistration. IsNew is read before the service call and used after it to
        /// decide whether to log the event.
        /// </summary>
        private void btnCounterValueSave_Click(object sender, EventArgs e)
        {
            if (!IsValidNewCounterValue()) return;

            long validationCounterResetId;
            Boolean isNewCounterRegistation = _counterRegistration.IsNew;
            String result = isNewCounterRegistation
                                ? _presenter.GetCounterService.AddCounterRegistration(_counterRegistration)
                                : _presenter.GetCounterService.UpdateCounterRegistration(_counterRegistration);

            // A numeric reply means success. Example: "789" reloads the list; any other text is
            // shown as the reason the save was aborted.
            if (Int64.TryParse(result, out validationCounterResetId))
            {
                FillCounterRegistrationsList();
                if (isNewCounterRegistation)
                {
                    // Only additions are logged, with an empty AccountFullNumber.
                    _presenter.GetSettingService.LogEvents(HouseCounterRegistrationAddEventName, new AccountFullNumber());
                }
            }
            else
            {
                MessageBoxConstant.AddAbort("показания счетчика", result);
            }
        }

        /// <summary>
        /// Starts a new house record linked to the current counter. The enable check here compares
        /// dtCounterDate, the reading date picker, with the setting service's last charge date.
        /// </summary>
        private void btnHouseCounterValueAdd_Click(object sender, EventArgs e)
        {
            StateFormHouseValuesEdit(true);
            _houseCounterDetail = new HouseCounterDetail { HouseCounter = _houseCounter };
            ClearFormHouseCounterValue();
            numChangeHouseCounterValue.Focus();
        }

        private void btnHouseCounterValueDelete_Click(object sender, EventArgs e)
        {
            // Only a saved record (Id above zero) is deleted, after confirmation. An empty reply
            // reloads the list and any other text shows a fixed error message.
            if (_houseCounterDetail.Id > 0 && MessageBoxConstant.DeleteConfirm())
            {
                String result = _presenter.GetCounterService.DeleteHouseCounterDetail(_houseCounterDetail);
                if (result != String.Empty)
                {
                    MessageBoxConstant.CounterRegistrationErrorOnDelete("Ошибка при удалении показаний счетчика.");
                }
                else
                {
                    FillHouseCounterRegistrationsList();
                }
            }
        }

        /// <summary>
        /// Validation fills _houseCounterDetail from the editors, then it is saved.
        /// </summary>
        private void btnHouseCounterValueSave_Click(object sender, EventArgs e)
        {
            if (!IsValidNewHouseCounterValue()) return;

            String result = _presenter.GetCounterService.SaveHouseCounterDetail(_houseCounterDetail);
            Int64 validationHouseId = -1;
            // An empty reply or a numeric reply counts as success. Example: "" or "789" reloads
            // the list, while any other text aborts with that text.
            if (result != String.Empty)
                if (!Int64.TryParse(result, out validationHouseId))
                {
                    MessageBoxConstant.AddAbort("показания", result);
                    return;
                }
            FillHouseCounterRegistrationsList();
        }

        /// <summary>
        /// Links another address to the saved counter. Each failing check overwrites errorString,
        /// so only the last failing check's message is shown. Example: a duplicate that also has a
        /// flat mismatch is reported only as a duplicate.
        /// </summary>
        private void btnAddAddress_Click(object sender, EventArgs e)
        {
            String errorString = String.Empty;

            if (String.IsNullOrEmpty(addressPanel.SelectedText))
            {
                errorString = "Должен быть выбран адрес";
            }
            // Both sides get a trailing comma so a house number cannot match a longer one.
            // Example: the house text "A, 1" becomes "A, 1,", which is not found in "A, 12, 5,",
            // so that address is refused.
            if (addressPanel.SelectedText != null && !(addressPanel.SelectedText + ",").Contains(tbHouse.Text + ","))
            {
                errorString = "Добавляемая квартира должна быть в том же доме что и счетчик";
            }

            // A counter linked to flats accepts only flat addresses, and a house counter accepts
            // only addresses without a flat. IsFlatsHouseCounter is set in FillAddressList when a
            // first row has a flat.
            if ((!_houseCounter.IsFlatsHouseCounter && !String.IsNullOrEmpty(addressPanel.SelectedAddress.Flat)) ||
                (_houseCounter.IsFlatsHouseCounter && String.IsNullOrEmpty(addressPanel.SelectedAddress.Flat)))
            {
                errorString = "Счетчик должен быть привязан либо к дому, либо к группе квартир. " +
                              "Одновременное добавление адреса квартиры и дома запрещено";
            }

            // Duplicate check: a listed row with the same address text blocks the add only if its
            // end date is after _lcd, so an address whose period is closed can be added again.
            foreach (ListViewItem item in lvAddress.Items)
            {
                var houseServiceAddress = (HouseServiceAddress)item.Tag;
                if (houseServiceAddress.Address != addressPanel.SelectedText) continue;
                if (houseServiceAddress.PeriodEndDate <= _lcd) continue;
                errorString = "Этот адрес уже добавлен";
                break;
            }
            // The selected record is filled from the form before the error check, so it is changed
            // in memory even when the warning stops the save.
            _houseServiceAddress.HouseServiceId = _houseCounter.HouseServiceId;
            _houseServiceAddress.Address = addressPanel.SelectedText;
            _houseServiceAddress.PeriodStartDate = dtAddressPeriodStart.Value;
            _houseServiceAddress.PeriodEndDate = dtAddressPeriodEnd.Value;
            if (!String.IsNullOrEmpty(errorString))
            {
                Informant.ShowWarning(errorString, ButtonsSet.Ok);
                return;
            }

            try
            {
                // Saves straight to the database and reloads the list; exceptions are shown to the
                // user instead of being thrown.
                _presenter.GetAddressObjectService.SaveAddress4HouseCounter(_houseServiceAddress);
                FillAddressList();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Removing needs a selected row and at least two rows, so the counter keeps one address.
        /// With more than one row and nothing selected, nothing happens.
        /// </summary>
        private void btnDeleteAddress_Click(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count > 0 && lvAddress.Items.Count > 1)
            {
                // The prompt shows the flat of _houseServiceAddress, the record chosen in
                // lvAddress_SelectedIndexChanged.
                string msg = string.Format("Вы действительно хотите удалить '{1}' из ОПУ:{0}" +
                                      "{0}Продолжить?", Environment.NewLine, _houseServiceAddress.AddressFlat);
                if (Informant.ShowQuestion(msg) == DialogResult.Yes)
                {
                    _presenter.GetAddressObjectService.DeleteAddressByHouseServiceId(_houseServiceAddress);
                    FillAddressList();
                }
            }
            else if (lvAddress.Items.Count <= 1)
            {
                Informant.ShowWarning("ОПУ должен быть связан хотя бы с одним адресом", ButtonsSet.Ok);
            }
        }

        /// <summary>
        /// Drops unsaved edits. ClearForm replaces _houseCounter first, then the Fill methods run
        /// against the current _houseCounter, and the counter fields become editable while both
        /// value editors are disabled.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClearForm();
            FillAddressList();
            FillCounterDetail();
            FillCounterRegistrationsList();
            tbName.Focus();
            StateFormCounterEdit();
            StateFormValuesEdit(false);
            StateFormHouseValuesEdit(false);
        }

        /// <summary>
        /// Builds the name "place,street,house" from the selected address, with the first
        /// comma-separated part of Place removed. Example: Place "R, Town", Street "Main", House
        /// "5" gives " Town,Main,5", trimmed to "Town,Main,5".
        /// </summary>
        private void btnAutoCounterName_Click(object sender, EventArgs e)
        {
            tbName.Text = string.Format("{1}{0}{2}{0}{3}", ",",
                         addressPanel.SelectedAddress.Place.Replace(addressPanel.SelectedAddress.Place.Split(',')[0] + ",", string.Empty),
                                        addressPanel.SelectedAddress.Street, addressPanel.SelectedAddress.House).Trim();
        }

        /// <summary>
        /// Makes the selected row, or a blank address, the working record. The panel is disabled
        /// first and StateFormAddressEdit may enable it again; then the period pickers and panel
        /// text are loaded.
        /// </summary>
        private void lvAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count > 0)
            {
                _houseServiceAddress = (HouseServiceAddress)lvAddress.SelectedItems[0].Tag;
            }
            else
            {
                _houseServiceAddress = new HouseServiceAddress();
            }
            addressPanel.Enabled = false;
            StateFormAddressEdit();
            FillAddressPeriodDetail();

        }
        /// <summary>
        /// Sets default periods. A new counter takes its setup and close dates. A new address on a
        /// saved counter starts on the day after _lcd, unless the counter starts later, in which
        /// case it starts with the counter. Example: counter starting after _lcd keeps its own
        /// start.
        /// </summary>
        private void FillAddressPeriodDetail()
        {
            if (_houseCounter.IsNew)
            {
                _houseServiceAddress.PeriodStartDate = dtSetupDate.Value;
                _houseServiceAddress.PeriodEndDate = dtCloseDate.Value;
            }
            else if (_houseServiceAddress.IsNew)
            {
                _houseServiceAddress.PeriodStartDate = (_lcd >= _houseCounter.PeriodStartDate)
                                                           ? _lcd.AddDays(1)
                                                           : _houseCounter.PeriodStartDate;
            }

            dtAddressPeriodStart.Value = _houseServiceAddress.PeriodStartDate;
            dtAddressPeriodEnd.Value = _houseServiceAddress.PeriodEndDate;
            // The panel text changes only when the record has an address, so a blank record leaves
            // the panel's current selection.
            if (!String.IsNullOrEmpty(_houseServiceAddress.Address))
            {
                addressPanel.SelectedText = _houseServiceAddress.Address;
            }
        }
        /// <summary>
        /// Enables the address controls from three facts: whether the counter is saved, whether the
        /// address record is saved, and how their end dates compare with _lcd.
        /// </summary>
        private void StateFormAddressEdit()
        {
            // The address picker is open for a new counter, or for a new address on a saved
            // counter.
            addressPanel.Enabled = _houseCounter.IsNew || (!_houseCounter.IsNew && _houseServiceAddress.IsNew)
                ? true
                : false;

            // Updating a period needs both a saved counter and a saved address.
            btnAddressUpdate.Enabled = !_houseCounter.IsNew && !_houseServiceAddress.IsNew
               ? true
               : false;

            // Only a new address on a saved counter can have its start chosen; saved addresses
            // keep their start date.
            dtAddressPeriodStart.Enabled = !_houseCounter.IsNew && _houseServiceAddress.IsNew
               ? true
               : false;

            // The end date can be edited only while the counter is still open after _lcd, and the
            // address is either new or ends on or after _lcd.
            dtAddressPeriodEnd.Enabled = (!_houseCounter.IsNew && (_houseCounter.PeriodEndDate > _lcd) &&
                                          (_houseServiceAddress.IsNew || (!_houseServiceAddress.IsNew && (_houseServiceAddress.PeriodEndDate >= _lcd))))
                ? true
                : false;


            btnAddressNew.Enabled = !_houseCounter.IsNew
                ? true
                : false;

            btnAddressAdd.Enabled = (!_houseCounter.IsNew && (_houseCounter.PeriodEndDate > _lcd))
                ? true
                : false;

            // Removing is allowed only while the counter is open after _lcd and the selected
            // address starts on or after _lcd, so addresses used in charged periods stay.
            btnAddressDelete.Enabled = (!_houseCounter.IsNew && (_houseCounter.PeriodEndDate > _lcd) &&
                                        (_houseServiceAddress.PeriodStartDate >= _lcd))
                ? true
                : false;
        }

        /// <summary>
        /// Starts a blank address record for the current counter and loads its default period.
        /// </summary>
        private void btnAddressNew_Click(object sender, EventArgs e)
        {
            _houseServiceAddress = new HouseServiceAddress();
            StateFormAddressEdit();
            FillAddressPeriodDetail();

        }

        /// <summary>
        /// Enter moves focus on to the next field of the form.
        /// </summary>
        private void tbNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                cbModel.Focus();
        }

        private void tbName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tbName.Focus();
        }

        private void cbModel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                cbService.Focus();
        }

        private void cbService_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                dtSetupDate.Focus();
        }

        /// <summary>
        /// Enables counter fields after a load or a cancel. periodIsEdit is true while the setup
        /// date is after _lcd and unlocks the service, setup date, delete and address picker;
        /// periodIsActual is true while the counter ends on or after _lcd and unlocks usage
        /// percent, close and calibration dates and the installation view.
        /// </summary>
        private void StateFormCounterEdit()
        {
            Boolean periodIsEdit = dtSetupDate.Value.Date > _lcd;
            Boolean periodIsActual = (_houseCounter.PeriodEndDate >= _lcd);
            tbName.Enabled = true;
            tbNumber.Enabled = true;
            cbModel.Enabled = true;
            cbService.Enabled = periodIsEdit;
            tbUsagePercent.Enabled = periodIsActual;
            dtSetupDate.Enabled = periodIsEdit;
            dtCloseDate.Enabled = periodIsActual;
            dtCalibrationDate.Enabled = periodIsActual;
            btnCounterAdd.Enabled = true;
            btnCounterDelete.Enabled = periodIsEdit;
            btnCounterSave.Enabled = true;
            addressPanel.Enabled = periodIsEdit;
            btnAddressDelete.Enabled = true;
            btnAddressAdd.Enabled = true;
            btnToInstalationView.Enabled = periodIsActual;
            // Averaging can change only on a saved counter whose close date is on or after _lcd.
            cbIsAverage.Enabled = !_houseCounter.IsNew && dtCloseDate.Value >= _lcd;
        }

        /// <summary>
        /// New-counter mode: everything is editable except delete, address removal, the
        /// installation view and averaging, which all need a saved counter.
        /// </summary>
        private void StateFormCounterAdd()
        {
            tbName.Enabled = true;
            tbNumber.Enabled = true;
            cbModel.Enabled = true;
            cbService.Enabled = true;
            tbUsagePercent.Enabled = true;
            dtSetupDate.Enabled = true;
            dtCloseDate.Enabled = true;
            dtCalibrationDate.Enabled = true;
            btnCounterAdd.Enabled = true;
            btnCounterDelete.Enabled = false;
            btnCounterSave.Enabled = true;
            addressPanel.Enabled = true;
            btnAddressDelete.Enabled = false;
            btnAddressAdd.Enabled = true;
            btnToInstalationView.Enabled = false;
            cbIsAverage.Enabled = false;

        }
        /// <summary>
        /// House values become editable only when isEnable is true and dtCounterDate is after the
        /// setting service's last charge date, not after _lcd.
        /// </summary>
        private void StateFormHouseValuesEdit(Boolean isEnable)
        {
            Boolean isPeriodHouseValueEdit = isEnable && dtCounterDate.Value.Date > _presenter.GetSettingService.GetLastChargeDate;
            numChangeHouseCounterValue.Enabled = isPeriodHouseValueEdit;
            numHouseCounterSquareGeneralValue.Enabled = isPeriodHouseValueEdit;
            dtChangeHouseCounterDate.Enabled = isPeriodHouseValueEdit;
            btnHouseCounterValueDelete.Enabled = isPeriodHouseValueEdit;
            btnHouseCounterValueSave.Enabled = isPeriodHouseValueEdit;
        }

        /// <summary>
        /// Reading editors are editable only when isEnable is true and the reading date is after
        /// _lcd.
        /// </summary>
        private void StateFormValuesEdit(Boolean isEnable)
        {
            Boolean isPeriodCounterValueEdit = isEnable && dtCounterDate.Value.Date > _lcd;

            // For heating, a house with open heat water edits the open-heat delta instead of the
            // reading value; other services never edit the delta.
            if (_houseCounter.Service.IsServiceHeating)
            {
                numCounterValue.Enabled = isPeriodCounterValueEdit && !_addressHouseDetail.IsOpenHeatWater;
                numCounterDeltaOpenHeat.Enabled = isPeriodCounterValueEdit && _addressHouseDetail.IsOpenHeatWater;
            }
            else
            {
                numCounterValue.Enabled = isPeriodCounterValueEdit;
                numCounterDeltaOpenHeat.Enabled = false;
            }

            dtCounterDate.Enabled = isPeriodCounterValueEdit;
            numCounterIrregularDays.Enabled = isPeriodCounterValueEdit;
            tbCounerComment.Enabled = isPeriodCounterValueEdit;
            // Delete is also allowed for a recalculation reading whose Version is on or after
            // _lcd, even when its date is already charged.
            btnCounterValueDelete.Enabled = isPeriodCounterValueEdit ||
                                            (isEnable && _counterRegistration.IsRecalculation && _counterRegistration.Version >= _lcd);
            btnCounterValueSave.Enabled = isPeriodCounterValueEdit;
            // A recalculation can be added only when a saved reading is selected.
            btnCounterValueAddRec.Enabled = isEnable && !_counterRegistration.IsNew;
        }
        /// <summary>
        /// The reverse of StateFormValuesEdit: editing is allowed only when the reading date is on
        /// or before the setting service's last charge date. Date and irregular days are always
        /// locked, and no second recalculation can be started.
        /// </summary>
        private void StateFormValuesRec(Boolean isEnable)
        {
            Boolean isPeriodCounterValueEdit = isEnable && dtCounterDate.Value.Date <= _presenter.GetSettingService.GetLastChargeDate;

            if (_houseCounter.Service.IsServiceHeating)
            {
                numCounterValue.Enabled = isPeriodCounterValueEdit && !_addressHouseDetail.IsOpenHeatWater;
                numCounterDeltaOpenHeat.Enabled = isPeriodCounterValueEdit && _addressHouseDetail.IsOpenHeatWater;
            }
            else
            {
                numCounterValue.Enabled = isPeriodCounterValueEdit;
                numCounterDeltaOpenHeat.Enabled = false;
            }

            dtCounterDate.Enabled = false;
            numCounterIrregularDays.Enabled = false;
            tbCounerComment.Enabled = isPeriodCounterValueEdit;
            btnCounterValueSave.Enabled = isPeriodCounterValueEdit;
            btnCounterValueAddRec.Enabled = false;
        }

        /// <summary>
        /// Checks the counter form before saving. All messages are collected and shown in one
        /// warning. If they all pass and averaging is being switched on, the user must also
        /// confirm; switching it off needs no confirmation.
        /// </summary>
        private Boolean ValidateForm()
        {
            String errorString = "Укажите: ";
            var correctString = String.Empty;
            string firstWrongRecConrol = string.Empty;
            // For a saved counter with readings, the close date may not be earlier than the date
            // of its latest reading.
            if (!_houseCounter.IsNew && _counterRegistrationList.Count > 0)
            {
                // Sorts by date and takes the last entry, so the list's own order does not matter.
                var cr =
                    _counterRegistrationList.OrderBy(cReg => cReg.Date).Last();
                if (dtCloseDate.Value < cr.Date)
                {
                    correctString +=
                        String.Format("'{0}' ОПУ не может быть меньше даты его последнего показания\r\n",
                        labelCloseDate.Text);
                }
            }
            // firstWrongRecConrol records the first empty required field, name or number; the
            // value is stored but not read again in this method.
            if (tbName.Text.Trim().Length < 1)
            {
                correctString += String.Format("{1} {2}{0}", Environment.NewLine, errorString,
                                               labelName.Text.Replace(":", String.Empty));
                firstWrongRecConrol = "name";
            }

            if (tbNumber.Text.Trim().Length < 1)
            {
                correctString += String.Format("{1} {2}{0}", Environment.NewLine, errorString,
                                               labelNumber.Text.Replace(":", String.Empty));
                if (String.IsNullOrEmpty(firstWrongRecConrol))
                {
                    firstWrongRecConrol = "number";
                }
            }
            // A counter number longer than 25 characters after trimming is refused.
            if (tbNumber.Text.Trim().Length > 25)
            {
                correctString += String.Format("Длина поля \"{1}\" не должна превышать 25 символов{0}",
                                   Environment.NewLine, labelNumber.Text.Replace(":", String.Empty));
            }

            if (cbModel.SelectedIndex < 0)
            {
                correctString += String.Format("{1} {2}{0}", Environment.NewLine, errorString,
                                               labelModel.Text.Replace(":", String.Empty));
            }

            // The service comes from _service, which cbService_SelectedIndexChanged keeps in sync
            // with the combo.
            if (_service.Id < 1)
            {
                correctString += String.Format("{1} {2}{0}", Environment.NewLine, errorString,
                                               labelService.Text.Replace(":", String.Empty));
            }
            // The setup date is checked against _lcd only when its picker is enabled, so a locked
            // setup date from a charged period is accepted.
            if (dtSetupDate.Enabled)
            {
                DateTime setupDate = dtSetupDate.Value;
                if (setupDate.Date <= _lcd)
                    correctString += String.Format("{1} ОПУ должна быть > даты последнего начисления ({2}){0}",
                                                    Environment.NewLine, labelSetupDate.Text, _lcd.ToShortDateString());
            }

            // The setup date may not be after the close date; equal dates pass.
            if (dtSetupDate.Value > dtCloseDate.Value)
            {
                correctString += String.Format("'{1}' должна быть >= '{2}'{0}",
                                              Environment.NewLine, labelCloseDate.Text, labelSetupDate.Text);
            }
            //длянового кариска проверяем что его установили истранее последнего начисления
            if (_houseCounter.IsNew)
            {
                // A new counter must be set up after _lcd, whether or not its picker is enabled.
                if (dtSetupDate.Value.Date <= _lcd)
                {
                    correctString += String.Format("'{1}' нового счетчика должна быть >= даты последнего начисления ({2}){0}",
                                              Environment.NewLine, labelSetupDate.Text, _lcd.ToShortDateString());
                }
            }
            //если не первый раз редачим то закрывающий счетчик должен иметь хотя бы 1 адрес
            if (!_houseCounter.IsNew && lvAddress.Items.Count < 1)
            {
                // A saved counter with no listed address is refused.
                correctString +=
                    String.Format("{0}ОПУ должен быть связан хотя бы с одним адресом{0}",
                    Environment.NewLine);
            }

            //если первый раз редачим то закрывающий счетчик должен иметь адрес-дом
            if (_houseCounter.IsNew && string.IsNullOrEmpty(addressPanel.SelectedAddress.House))
            {
                // A new counter needs a house selected in the address panel.
                correctString +=
                    String.Format("{0}ОПУ должен быть связан с домом{0}",
                    Environment.NewLine);
            }

            //запрет закрывать строую запись прошлых периодов
            if (_houseCounter.IsNew && dtCloseDate.Value < _lcd)
            {
                // A new counter may not close before _lcd.
                correctString +=
                    String.Format("'{1}' счетчика должна быть >= даты последнего начисления ({2}){0}",
                                      Environment.NewLine, labelCloseDate.Text, _lcd.ToShortDateString());
            }

            //Проверки если меняется расчет среднемесячного
            if (cbIsAverage.Checked != _houseCounter.IsAverage)
            {
                // Averaging can change only when the close date lies from _lcd to one month after
                // it, both ends included. Example: a close date two months after _lcd is refused.
                if (!(dtCloseDate.Value >= _lcd && dtCloseDate.Value <= _lcd.AddMonths(1)))
                {
                    correctString +=
                        String.Format("'{1}' можно изменять только если счетчик закрывается в текущем месяце{0}",
                                          Environment.NewLine, cbIsAverage.Text);
                }
            }
            if (cbIsAverage.Checked != _houseCounter.IsAverage)
            {
                // Averaging can change only with at least three readings whose Delta is above
                // zero. Example: deltas 5, 0, 7 count two, so the change is refused.
                var count = _counterRegistrationList.Count(item => item.Delta > 0);
                if (count < 3)
                {
                    correctString +=
                            String.Format("'{1}' можно изменять только если счетчик имеет 3 или больше месяцев с показаниями{0}",
                                          Environment.NewLine, cbIsAverage.Text);
                }
            }
            if (!String.IsNullOrEmpty(correctString))
            {
                Informant.ShowWarning(correctString, ButtonsSet.Ok);
                return false;
            }

            // Switching averaging on asks for confirmation; any answer other than Yes cancels the
            // save.
            if (cbIsAverage.Checked != _houseCounter.IsAverage
                && cbIsAverage.Checked)
            {

                if (
                    (Informant.ShowQuestion(String.Format("Если выставить свойство '{1}',{0}" +
                                                          "то при начислении будут удалено текущее показание счетчика и добавлено среднемесячное.{0}{0}" +
                                                          " Вы уверены что правильно выставили свойство?",
                                                           Environment.NewLine, cbIsAverage.Text))) != DialogResult.Yes)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the editors into _counterRegistration, then checks the reading against the
        /// counter and the other readings. The copy happens even if the checks fail, so the edited
        /// values stay in that object.
        /// </summary>
        private Boolean IsValidNewCounterValue()
        {

            string errorString = string.Empty;
            // The reading is tied to the current counter's Id before any check runs.
            _counterRegistration.CounterId = _houseCounter.Id;
            _counterRegistration.Date = dtCounterDate.Value.Date;
            _counterRegistration.Value = Convert.ToDecimal(numCounterValue.Value);
            _counterRegistration.IrregularDays = Convert.ToInt32(numCounterIrregularDays.Value);
            _counterRegistration.OpenHeatDelta = numCounterDeltaOpenHeat.Value;
            _counterRegistration.Note = tbCounerComment.Text;

            // Only a saved counter is checked; otherwise a single "no counter" message is
            // returned.
            if (_houseCounter.Id > 0)
            {
                // The reading date must lie within the counter's setup and close dates.
                if (_counterRegistration.Date < dtSetupDate.Value)
                {
                    errorString += string.Format("Дата показания счетчика не может быть раньше даты установки счетчика{0}",
                    Environment.NewLine);
                }

                if (_counterRegistration.Date > dtCloseDate.Value)
                {
                    errorString += string.Format("Дата показания счетчика не может быть позже даты закрытия счетчика{0}",
                    Environment.NewLine);
                }
                //добавление показания в периоде после последнего начисления - разрешено
                if (!_counterRegistration.IsNewRecalculation
                    && _counterRegistration.Date <= _presenter.GetSettingService.GetLastChargeDate)
                {
                    // Ordinary readings must be dated after the setting service's last charge
                    // date; recalculations skip this check.
                    errorString += string.Format("Дата показания счетчика должна быть больше даты последнего начисления {0}{1} ",
                                                 _presenter.GetSettingService.GetLastChargeDate.ToShortDateString(),
                                                 Environment.NewLine);
                }


                //новое показание должно быть больше пеового
                if (!_counterRegistration.IsNewRecalculation
                    && _counterRegistrationList.Any(item =>
                                                    item.CounterRegistrationId !=
                                                    _counterRegistration.CounterRegistrationId
                                                    && item.Value > _counterRegistration.Value))
                {
                    // An ordinary reading may not be below any other reading. Example: other
                    // values 100 and 120 with a new value of 110 are refused because 120 is
                    // larger.
                    errorString += string.Format("Нельзя вносить меньшее показания счетчика{0}",
                    Environment.NewLine);
                }

                //дата нового показания должна быть больше дат внесенных
                if (!_counterRegistration.IsNewRecalculation
                    && _counterRegistrationList.Any(item =>
                    item.CounterRegistrationId != _counterRegistration.CounterRegistrationId
                    && item.Date > _counterRegistration.Date))
                {
                    // An ordinary reading must not be dated earlier than any other reading; a date
                    // equal to another reading's date passes.
                    errorString += string.Format("Новая дата показания счетчика должна быть больше даты внесенных показаний{0}",
                    Environment.NewLine);
                }

                //в одном месяцер все кроме первого должны быть равны
                if (!_counterRegistration.IsNewRecalculation)
                {
                    // Takes the other readings in the same calendar month as this one and refuses
                    // the save when any of them has a date different from the first list entry's
                    // date.
                    foreach (CounterRegistration registration in _counterRegistrationList.Where(item =>
                                                      item.CounterRegistrationId !=
                                                      _counterRegistration.CounterRegistrationId
                                                      && item.Date.Year == _counterRegistration.Date.Year
                                                      && item.Date.Month == _counterRegistration.Date.Month))
                    {
                        // Compares with the first entry of _counterRegistrationList in the order
                        // the service returned it; the list is not sorted here.
                        if (_counterRegistrationList.First().Date != registration.Date)
                        {
                            errorString += string.Format(
"Нельзя вносить более одного показания за один и тот же месяц, который не является месяцем создания счетчика и более двух показаний за месяц создания счетчика{0}",
                            Environment.NewLine);
                        }
                    }
                }
            }
            else
            {
                errorString += string.Format("Не выбран счетчик{0}",
                   "\r\n");
            }
            if (!String.IsNullOrEmpty(errorString))
            {
                Informant.ShowWarning(errorString, ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a house record. A new record takes its month from the picker, while a saved one
        /// keeps its stored month; quantity and area are always copied. The month must fall between
        /// the first days of the setup and close months and after every other listed record.
        /// </summary>
        private Boolean IsValidNewHouseCounterValue()
        {
            String errorString = String.Empty;

            if (_houseCounterDetail.Id < 1)
            {
                _houseCounterDetail.DetailMonth = dtChangeHouseCounterDate.Value;
            }
            _houseCounterDetail.Quantity = Convert.ToDecimal(numChangeHouseCounterValue.Value);
            _houseCounterDetail.GeneralSquare = Convert.ToDecimal(numHouseCounterSquareGeneralValue.Value);

            // Compared with the first day of the setup month. Example: setup on the 20th of a
            // month still allows a record for that month.
            if (_houseCounterDetail.DetailMonth < new DateTime(dtSetupDate.Value.Year, dtSetupDate.Value.Month, 1))
            {
                errorString += string.Format("Дата показания по дому не может быть раньше даты установки счетчика{0}",
                Environment.NewLine);
            }

            if (_houseCounterDetail.DetailMonth > new DateTime(dtCloseDate.Value.Year, dtCloseDate.Value.Month, 1))
            {
                errorString += string.Format("Дата показания по дому не может быть позже даты закрытия счетчика{0}",
                Environment.NewLine);
            }

            //дата нового показания должна быть больше дат внесенных
            foreach (ListViewItem item in lvHouseCounterReg.Items)
            {
                // Another row with the same or a later month blocks the save; the record's own
                // row, found by Id, is skipped.
                var houseCounterDetail = (HouseCounterDetail)item.Tag;
                if (houseCounterDetail.Id == _houseCounterDetail.Id) continue;
                if (houseCounterDetail.DetailMonth >= _houseCounterDetail.DetailMonth)
                {
                    errorString += string.Format("Новая дата показания по дому должна быть больше даты внесенных показаний{0}",
                    Environment.NewLine);
                    break;
                }
            }
            if (!String.IsNullOrEmpty(errorString))
            {
                Informant.ShowWarning(errorString, ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A reading can be deleted when it is dated after _lcd, or when it is a recalculation
        /// whose Version is on or after _lcd. The warning re-reads the heat-region charge date for
        /// its text.
        /// </summary>
        private Boolean IsDeletableValue()
        {
            if (_counterRegistration.Date.Date <= _lcd
                && (!_counterRegistration.IsRecalculation || !(_counterRegistration.Version >= _lcd)))
            {
                Informant.ShowWarning(
                    "Удалять показания счетчика можно только, если дата показания больше даты последнего начисления "
                    + _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion).ToShortDateString(),
                    ButtonsSet.Ok);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A counter can be deleted only while its setup date is after the heat region's last
        /// charge date, re-read here rather than taken from _lcd.
        /// </summary>
        private Boolean IsDeletableCounter()
        {
            if (dtSetupDate.Value.Date <= _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion))
            {
                Informant.ShowWarning(
                    String.Format(
                    "Нельзя удалять счетчик, так как '{1}' <= даты последнего начисления ({2})",
                    Environment.NewLine, labelSetupDate.Text.Replace(":", String.Empty),
                    _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion).ToShortDateString()),
                    ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order matters: the address list sets the house text and the flat flag, the details set
        /// dtSetupDate, the edit state reads that date, and then both reading lists load.
        /// </summary>
        public void FillFormCounterDetails()
        {
            FillAddressList();
            FillCounterDetail();
            StateFormCounterEdit();
            FillCounterRegistrationsList();
            FillHouseCounterRegistrationsList();
        }

        private void FillAddressList()
        {
            // A counter with Id -1 has no addresses, so the list is left as it is.
            if (_houseCounter.Id == -1) return;

            lvAddress.Items.Clear();
            _houseCounterAddressList = _presenter.GetAddressObjectService.GetAddress4HouseCounter(_houseCounter.HouseServiceId);
            _countActiveAddress = 0;
            foreach (HouseServiceAddress houseCounterAddress in _houseCounterAddressList)
            {
                // While no active row has been listed yet, each row read sets the house text and
                // the panel address, so the first active row shown is the last one to set them.
                if (_countActiveAddress == 0)
                {
                    tbHouse.Text = houseCounterAddress.AddressHouse;
                    addressPanel.SelectedText = houseCounterAddress.Address;

                    if (!String.IsNullOrEmpty(houseCounterAddress.AddressFlat))
                    {
                        // A flat address among these first rows marks the counter as serving a
                        // group of flats, which btnAddAddress_Click then enforces.
                        _houseCounter.IsFlatsHouseCounter = true;
                    }
                }
                // The "all periods" button lists every row; the current-addresses button lists
                // only rows ending after _lcd.
                if (rbAddressPeriodAll.Checked || (rbAddressPeriodActual.Checked && houseCounterAddress.PeriodEndDate > _lcd))
                {
                    ListViewItem item = lvAddress.Items.Add(houseCounterAddress.AddressHouse);
                    item.SubItems.Add(houseCounterAddress.AddressFlat);
                    item.SubItems.Add(houseCounterAddress.PeriodStartDate.ToShortDateString());
                    item.SubItems.Add(houseCounterAddress.PeriodEndDate.ToShortDateString());
                    // The Tag keeps the record so the selection, delete and duplicate checks can
                    // read it back.
                    item.Tag = houseCounterAddress;
                    // Only listed rows ending after _lcd are counted as active.
                    if (Convert.ToDateTime(houseCounterAddress.PeriodEndDate) > _lcd)
                        _countActiveAddress++;
                }
            }
        }

        /// <summary>
        /// Loads the counter's fields into the controls. The tooltips are set even for a blank
        /// counter; Id -1 stops before any field is filled.
        /// </summary>
        private void FillCounterDetail()
        {
            var toolTip1 = new ToolTip
                               {
                                   AutoPopDelay = 5000,
                                   InitialDelay = 1000,
                                   ReshowDelay = 500,
                                   ShowAlways = true
                               };

            toolTip1.SetToolTip(tbName, string.Format("HouseCounterId = {0}, HouseServiceId = {01}", _houseCounter.Id, _houseCounter.HouseServiceId));
            toolTip1.SetToolTip(btnQuotaTypeUpdateForFlats, "Изменить для лс тип норматива с 'Среднегодовой 12(7)-и месячный' на 'Сезонный дифференцированный'");
            if (_houseCounter.Id == -1)
            {
                return;
            }

            tbName.Text = _houseCounter.Name;
            tbNumber.Text = _houseCounter.Number;
            cbModel.SelectedItem = _presenter.GetCounterService.GetCounterType(_houseCounter.CounterType.Id);
            Service serviceInCounter = _presenter.GetServiceService.GetServiceByHouseServiceId(_houseCounter.HouseServiceId);
            // Assigning the service raises cbService_SelectedIndexChanged, which updates _service
            // before the house-value button check at the end.
            cbService.SelectedItem = serviceInCounter;
            // A stored usage percent of -1 is shown as 100.
            tbUsagePercent.Value = _houseCounter.UsagePercent == -1 ? 100 : _houseCounter.UsagePercent;
            cbIsInteractive.Checked = _houseCounter.IsInteractive;

            nudQbase.Value = _houseCounter.QBase;
            nudQbaseGvs.Value = _houseCounter.QBaseGvs;
            nudTin.Value = _houseCounter.Tin;
            // Interactive input can change only while the counter ends after the setting service's
            // last charge date.
            cbIsInteractive.Enabled = (_houseCounter.PeriodEndDate > _presenter.GetSettingService.GetLastChargeDate);

            cbCustomers.Text = _houseCounter.Customers;
            txtBoxClarification.Text = _houseCounter.Clarification;

            cbIsAverage.Checked = _houseCounter.IsAverage;

            dtSetupDate.Value = _houseCounter.PeriodStartDate;
            dtCloseDate.Value = _houseCounter.PeriodEndDate;
            // An unset date, DateTime's default of year 1, is shown as the shared period start or
            // period maximum constant instead.
            dtCalibrationDate.Value = _houseCounter.CalibrationDate == new DateTime(1, 1, 1)
                                          ? Infrastructure.Interface.Constants.Base.DatePeriodStart
                                          : _houseCounter.CalibrationDate;
            dtReleaseDate.Value = _houseCounter.ReleaseDate == new DateTime(1, 1, 1)
                                      ? Infrastructure.Interface.Constants.Base.DatePeriodMax
                                      : _houseCounter.ReleaseDate;
            cbModel.Focus();
            cbService.Focus();
            // The quota fix button shows only for the service with Id 1 and when the service call
            // returns something other than "0". The call passes true here and false in
            // btnQuotaTypeUpdateForFlats_Click.
            btnQuotaTypeUpdateForFlats.Visible = (serviceInCounter.Id == 1 &&
                _presenter.GetCounterService.UpdateQuotatypeByHouseCounter(_houseCounter,
                _presenter.GetSettingService.GetLastChargeDate.AddDays(1), true) != "0");
            // House values can be added only for a saved counter whose selected service has Id 1.
            btnHouseCounterValueAdd.Enabled = _service.Id == 1 && !_houseCounter.IsNew;
        }

        /// <summary>
        /// Reloads readings from the service (the latest first) into _counterRegistrationList and
        /// shows them, the six latest with the six-month choice; the validation checks and a new
        /// reading (its value, the last one's) read this list.
        /// </summary>
        private void FillCounterRegistrationsList()
        {
            if (_houseCounter.Id == -1) return;
            // The recalculation button appears only for heating services.
            this.btnCounterValueAddRec.Visible = _houseCounter.Service.IsServiceHeating;
            lvCounterReg.Items.Clear();
            // Resets the reading editors to the month-end date, a zero value and no comment.
            dtCounterDate.Value = _periodLastday;
            numCounterValue.Value = 0;
            tbCounerComment.Text = string.Empty;
            List<CounterRegistration> counterRegistrationList = _presenter.GetCounterService.GetCounterRegistrations(_houseCounter.Id).ToList();
            // The field is replaced before the empty check, so the validation rules always see the
            // latest load, even when it is empty.
            _counterRegistrationList = counterRegistrationList;

            // With no readings the method returns here, so the empty list leaves the editor states
            // and the breakdown tab as they were.
            if (counterRegistrationList == null || !counterRegistrationList.Any())
            {
                return;
            }
            lvCounterReg.ClearObjects();
            lvCounterReg.Refresh();
            lvCounterReg.BeginUpdate();
            foreach (CounterRegistration cr in counterRegistrationList)
            {
                int itemPosinCollection = _counterRegistrationList.IndexOf(cr);
                lvCounterReg.AddObject(cr);
                // In six-month mode the break runs after AddObject, so the row whose index first
                // passes the limit is still shown.
                if (rbCurrent6Month.Checked && itemPosinCollection > (NumOfRecentRegistrations - 1))
                    break;
            }
            lvCounterReg.EndUpdate();
            // Selecting the first row raises lvCounterReg_SelectedIndexChanged, which loads that
            // reading into the editors.
            if (lvCounterReg.Items.Count > 0)
            {
                ListViewItem item = lvCounterReg.Items[0];
                item.Selected = true;
                item.EnsureVisible();
            }
            else
            {
                StateFormValuesEdit(false);
            }


            // The breakdown is cleared after each reload, since it may no longer match the
            // readings.
            tbCalculation4openHeatByAccount.Text = "";
            lv4OpenHeatByAccount.Items.Clear();
        }

        private void FillHouseCounterRegistrationsList()
        {
            lvHouseCounterReg.Items.Clear();
            foreach (HouseCounterDetail houseCounterDetail in _presenter.GetCounterService.GetHouseCounterDetail(_houseCounter))
            {
                // Substring(3) drops the day part of the short date. With a dd.MM.yyyy format this
                // leaves MM.yyyy.
                ListViewItem item = lvHouseCounterReg.Items.Add(houseCounterDetail.DetailMonth.ToShortDateString().Substring(3));
                item.SubItems.Add(houseCounterDetail.Quantity.ToString());
                item.SubItems.Add(houseCounterDetail.GeneralSquare.ToString());
                item.SubItems.Add(houseCounterDetail.Version.ToString());
                item.Tag = houseCounterDetail;
            }
            // The last row is selected, so its values are loaded into the editors through the
            // selection handler.
            if (lvHouseCounterReg.Items.Count > 0)
                lvHouseCounterReg.Items[lvHouseCounterReg.Items.Count - 1].Selected = true;
        }
        /// <summary>
        /// Resets to a blank counter: first the model objects and lists, then every editor group,
        /// so the state methods that run later read fresh, non-null objects.
        /// </summary>
        private void ClearForm()
        {
            _countActiveAddress = 0;
            _houseCounter = new HouseCounter();
            _houseServiceAddress = new HouseServiceAddress();
            _counterRegistrationList = new List<CounterRegistration>();
            _houseCounterAddressList = new List<HouseServiceAddress>();
            tbHouse.Text = string.Empty;
            lvAddress.Items.Clear();
            lvCounterReg.Items.Clear();
            lvHouseCounterReg.Items.Clear();
            ClearFormCounterAddress();
            ClearFormCounter();
            ClearFormCounterValue();
            ClearFormHouseCounterValue();
        }

        private void ClearFormCounter()
        {
            tbHouse.Text = string.Empty;
            tbName.Text = string.Empty;
            tbNumber.Text = string.Empty;
            cbModel.SelectedItem = null;
            cbService.SelectedItem = null;
            // Defaults: full usage, setup and calibration today, close and release at the shared
            // maximum date.
            tbUsagePercent.Value = 100;
            dtSetupDate.Value = DateTime.Today;
            dtCloseDate.Value = Infrastructure.Interface.Constants.Base.DatePeriodMax;
            dtCalibrationDate.Value = DateTime.Today;
            dtReleaseDate.Value = Infrastructure.Interface.Constants.Base.DatePeriodMax;
            cbIsInteractive.Checked = false;
            nudQbase.Value = 0;
            nudQbaseGvs.Value = 0;
            nudTin.Value = 0;
            cbCustomers.Text = string.Empty;
            txtBoxClarification.Text = string.Empty;
            cbIsAverage.Checked = false;
        }

        private void ClearFormCounterAddress()
        {
            addressPanel.SelectDefaultAddress();
        }

        /// <summary>
        /// Pre-fills a new reading with the first list entry's value and open-heat delta, or zeros
        /// when the list is empty, so the user starts from the value that entry holds.
        /// </summary>
        private void ClearFormCounterValue()
        {
            dtCounterDate.Value = _periodLastday;
            numCounterValue.Value = _counterRegistrationList.Count > 0
                                        ? _counterRegistrationList[0].Value
                                        : 0;
            numCounterDeltaOpenHeat.Value = _counterRegistrationList.Count > 0
                                        ? _counterRegistrationList[0].OpenHeatDelta
                                        : 0;
            tbCounerComment.Text = string.Empty;
        }

        private void ClearFormHouseCounterValue()
        {
            // Defaults the house record to the first day of the current month, matching the
            // month-only picker.
            dtChangeHouseCounterDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            numChangeHouseCounterValue.Value = 0;
            numHouseCounterSquareGeneralValue.Value = 0;
        }

        /// <summary>
        /// Selects every row whose Tag Id equals the object's Id; every Tag in the list must be a
        /// BusinessObject for the cast to succeed.
        /// </summary>
        private static void SetSelectedItem(BusinessObject obj, ListView lv)
        {
            foreach (ListViewItem item in lv.Items)
            {
                if (obj.Id == ((BusinessObject)item.Tag).Id)
                    item.Selected = true;
            }
        }

        #endregion

        /// <summary>
        /// The designer wires this to the "all periods" button. Since toggling the radio pair
        /// changes that button either way, one handler covers both; it reloads only for a saved
        /// counter.
        /// </summary>
        private void rbAddressPeriodActual_CheckedChanged(object sender, EventArgs e)
        {
            if (_houseCounter != null && _houseCounter.Id > 0)
            {
                FillAddressList();
            }
        }

        /// <summary>
        /// Switching between all readings and six months reloads the list for a saved counter.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_houseCounter != null && !_houseCounter.IsNew)
            {
                FillCounterRegistrationsList();
            }
        }

        /// <summary>
        /// Applies the quota type change for the counter's flats after a Yes answer and hides the
        /// button once the service replies.
        /// </summary>
        private void btnQuotaTypeUpdateForFlats_Click(object sender, EventArgs e)
        {
            String msg = String.Format("Вы действительно хотите выставить \"Сезонный дифференцированный\" тип норматива для квартир без счетчиков (по выбранному ОПУ):{0}" +
                                 "{0}Продолжить?", Environment.NewLine);
            if (Informant.ShowQuestion(msg) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                msg =
                    _presenter.GetCounterService.UpdateQuotatypeByHouseCounter(_houseCounter, _presenter.GetSettingService.GetLastChargeDate.AddDays(1), false);
                Cursor.Current = Cursors.Default;
                Informant.ShowInformation("Исправлено!", msg);
                btnQuotaTypeUpdateForFlats.Visible = false;
            }
        }

        /// <summary>
        /// Keeps _service in sync with the combo. Clearing the selection gives a blank service,
        /// which ValidateForm rejects.
        /// </summary>
        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbService.SelectedItem != null)
                _service = (Service)cbService.SelectedItem;
            else
                _service = new Service();
        }

        private void btnToInstalationView_Click(object sender, EventArgs e)
        {
            _presenter.OnCounterInstallationOpen(_houseCounter);
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForCounterInstallationView);
        }

        /// <summary>
        /// Undoes a check the presenter refuses. The undo raises this handler again, but with the
        /// box unchecked it passes straight through.
        /// </summary>
        private void cbIsInteractive_CheckedChanged(object sender, EventArgs e)
        {
            if (_houseCounter.Id == -1) return;

            if (cbIsInteractive.Checked && !_presenter.CanCheckInteractive(_houseCounter.Id))
            {
                cbIsInteractive.Checked = false;
            }
        }

        /// <summary>
        /// Hands a blank counter to the presenter before exiting, so nothing from this counter is
        /// passed on.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            _houseCounter = new HouseCounter();
            _presenter.OnPublicHouseCounterOpen(_houseCounter);

            _presenter.Exit();
        }

        /// <summary>
        /// Explains in a dialog that address changes go straight to the database and are not undone
        /// by Cancel.
        /// </summary>
        private void helpAddressEdit_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Редактирование адреса", "Если требуется создать ОПУ для группы квартир, то сначало нужно сохранить счетчик с одной квартирой, а потом добавлять адреса других квартир" + Environment.NewLine + Environment.NewLine + "Добавление и удаления адреса происходит в Базе данных, и кнопка 'Отмена' на эти действия не влияет");
        }

        /// <summary>
        /// Shows the averaging rule text in an information dialog; nothing on the form changes.
        /// </summary>
        private void helpIsAverage_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation(cbIsAverage.Text,
                                  String.Format("После закрытия счетчика, можно выставить свойство '{1}'{0}" +
                                                "{2}{0}{0}{3}",
                                                Environment.NewLine, cbIsAverage.Text,
                                                "Тогда при начислении к счетчику будет добавляться среднемесячное показание в соответствии с 354 постановлением:",
                                                "пункт 59(1). Плата за коммунальную услугу, предоставленную на общедомовые нужды за расчетный период, с учетом положений пункта 44 настоящих Правил, а также плата за коммунальную услугу отопления определяются исходя из рассчитанного среднемесячного объема потребления коммунального ресурса, определенного по показаниям коллективного (общедомового) прибора учета за период не менее 6 месяцев (для отопления - исходя из среднемесячного за отопительный период объема потребления), а если период работы прибора учета составил меньше 6 месяцев, - то за фактический период работы прибора учета, но не менее 3 месяцев (для отопления - не менее 3 месяцев отопительного периода) " +
                                                "- начиная с даты, когда вышел из строя или был утрачен ранее введенный в эксплуатацию коллективный (общедомовый) прибор учета либо истек срок его эксплуатации, а если дату установить невозможно, - то начиная с расчетного периода, в котором наступили указанные события, до даты, когда был возобновлен учет коммунального ресурса путем введения в эксплуатацию соответствующего установленным требованиям коллективного (общедомового) прибора учета, но не более 3 расчетных периодов подряд."
                                                ));
        }

        /// <summary>
        /// Explains the open-heat delta field in a dialog; the text is fixed apart from the label.
        /// </summary>
        private void helpCounterDeltaOpenHeat_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation(labelCounterDeltaOpenHeat.Text.Replace(":", string.Empty),
                                  String.Format("'{1}'{0}" +
                                                "{2}{0}" +
                                                "{3}{0}{0}" +
                                                "{4}{0}{0}" +
                                                "{5}",
                                                Environment.NewLine,
                                                labelCounterDeltaOpenHeat.Text,
                                                "Это общий объем тепловой энергии общедомового прибора учета ('Отопление' и 'Подогрев воды')",
                                                "В списке показаний это колонка 'Дельта ОСТ', где ОСТ - открытая система теплоснабжения",
                                                "Для 'открытой системы теплоснабжения' показания ОПУ Отопления рассчитываются, исходя из потребления ГВС",
                                                "Для домов с открытой системой теплоснабжения Норматив по отоплению рассчитывается после расчета начислений, при формировании автоматических перерасчетов. При этом на форме 'Редактора ОДПУ' эти вычисления не отображаются"
                                                ));
        }

        /// <summary>
        /// Runs the house charge and recalculation after confirmation. A non-empty reply aborts
        /// with that text; success reloads the readings and reports completion.
        /// </summary>
        private void btnOpenHeatCalculate_Click(object sender, EventArgs e)
        {
            if (Informant.ShowQuestion("Подтвердите выполнение операции", "Вы действительно хотите выполнить операцию расчета начисления и перерасчетов для Этого дома?" + Environment.NewLine + Environment.NewLine + "Эта операция может занять 10 минут!!!", DialogType.OkCancel)
                == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                string result = _presenter.GetCounterService.OpenHeatCalculate(_houseCounter);
                if (result != String.Empty)
                {
                    MessageBoxConstant.OperationExecuteAbort("расчета начисления и перерасчетов по дому", result);
                    return;
                }
                FillCounterRegistrationsList();
                MessageBoxConstant.OperationExecuteCompleted("расчета начисления и перерасчетов по дому");
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the breakdown for the counter and the chosen month. Each row shows columns 2 to
        /// 10 and keeps column 1, the account id, in its Tag for the double-click handler. _ds
        /// keeps the table for export.
        /// </summary>
        private void btn4OpenHeatByAccount_Click(object sender, EventArgs e)
        {
            FiltersGroup filtersGroup = new FiltersGroup();
            filtersGroup.Address = "";
            filtersGroup.Id = _houseCounter.Id;
            filtersGroup.Month = dt4OpenHeatByAccountMonth.Value;
            _ds = new DataSet();
            _ds.Tables.Add(_presenter.GetCounterService.GetCalculation4OpenHeatByAccount(filtersGroup));

            lv4OpenHeatByAccount.Items.Clear();
            foreach (DataRow row in _ds.Tables[0].Rows)
            {
                ListViewItem item = lv4OpenHeatByAccount.Items.Add(row[2].ToString());
                item.SubItems.Add(row[3].ToString());
                item.SubItems.Add(row[4].ToString());
                item.SubItems.Add(row[5].ToString());
                item.SubItems.Add(row[6].ToString());
                item.SubItems.Add(row[7].ToString());
                item.SubItems.Add(row[8].ToString());
                item.SubItems.Add(row[9].ToString());
                item.SubItems.Add(row[10].ToString());
                item.Tag = row[1].ToString();
            }
            // The house summary comes back with ';' separators, which become line breaks; a null
            // reply leaves the text box as it is.
            string buf = _presenter.GetCounterService.GetCalculation4OpenHeatByHouse(filtersGroup);
            if (buf != null)
                tbCalculation4openHeatByAccount.Text = buf.Replace(";", Environment.NewLine);
        }

        /// <summary>
        /// Opens the account register for the double-clicked row, parsing the account id stored in
        /// its Tag.
        /// </summary>
        private void lv4OpenHeatByAccount_DoubleClick(object sender, EventArgs e)
        {
            if (lv4OpenHeatByAccount.SelectedItems.Count > 0)
            {
                Int64 accountId = Convert.ToInt64(lv4OpenHeatByAccount.SelectedItems[0].Tag.ToString());
                var accountFullNumber = new AccountFullNumber(accountId, -1);
                _presenter.OnTransactionRegisterOpen(accountFullNumber);
            }
        }

        /// <summary>
        /// Returns four header lines (title, house, month, blank) when the breakdown has rows, and
        /// an empty array otherwise.
        /// </summary>
        private String[] ReportHeaderGenerate(String report_name)
        {
            List<String> list = new List<string>();
            if (lv4OpenHeatByAccount.Items.Count > 0)
            {
                list.Add("Детализация расчета для дома с открытой системой теплоснабжения");
                list.Add("Адрес дома: " + tbHouse.Text);
                list.Add("Месяц: " + dt4OpenHeatByAccountMonth.Value.ToShortDateString());

                list.Add("");
            }
            return list.ToArray();
        }
        /// <summary>
        /// Saves the last generated breakdown to an .xlsx file named after the house and month,
        /// then opens it. Cancelling the dialog does nothing.
        /// </summary>
        private void btnReportSaveAndOpenInExcel_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "Файлы excel|*.xlsx";
            saveFileDialog.Title = "Сохраняем отчет";
            saveFileDialog.FileName =
                "Детализация расчета для дома с открытой системой теплоснабжения" +
                "_Адрес=" + tbHouse.Text +
                "_Месяц=" + dt4OpenHeatByAccountMonth.Value.ToShortDateString();
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                String filename = saveFileDialog.FileName;
                String[] headerString = ReportHeaderGenerate(filename);
                _presenter.ExportToExcel(filename, _ds, true, headerString, false);

                // Forces a collection and waits for finalizers after the export, before the
                // success message and before the file is opened.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Informant.ShowApply("Файл успешно сохранен");
                // Opens the saved file with the program registered for it.
                Process.Start(filename);
            }
        }

        private void hlpCalculation4openHeat_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForCalculation4openHeatView);
        }

        /// <summary>
        /// Saves a new period for the selected saved address. The dates are copied into the record
        /// before the error check, so a blank record is changed in memory even when the warning
        /// stops the save.
        /// </summary>
        private void btnAddressUpdate_Click(object sender, EventArgs e)
        {
            String errorString = String.Empty;

            if (_houseServiceAddress.IsNew)
            {
                errorString = "Не выбрана запись с адресом";
            }

            _houseServiceAddress.PeriodStartDate = dtAddressPeriodStart.Value;
            _houseServiceAddress.PeriodEndDate = dtAddressPeriodEnd.Value;
            if (!String.IsNullOrEmpty(errorString))
            {
                Informant.ShowWarning(errorString, ButtonsSet.Ok);
                return;
            }

            try
            {
                // Exceptions are shown to the user; success reloads the address list.
                _presenter.GetAddressObjectService.SaveAddress4HouseCounter(_houseServiceAddress);
                FillAddressList();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }


        /// <summary>
        /// Colours reading rows. Recalculations are dark red when their Version is on or before
        /// _lcd and dark green otherwise; other readings dated on or before _lcd are black, and
        /// later ones keep the default colour.
        /// </summary>
        private void lvCounterReg_FormatRow(object sender, FormatRowEventArgs e)
        {
            var cr = (CounterRegistration) e.Item.RowObject;
            if (cr.IsRecalculation)
            {
               ((ListViewItem)e.Item).ForeColor = (cr.Version <= _lcd) ? Color.DarkRed : Color.DarkGreen;
               return;
            }
            if (cr.Date <= _lcd)
                ((ListViewItem)e.Item).ForeColor = Color.Black;
        }
    }
}
