/*
 * Provides a screen for managing a personal account's flat counters and their readings. OnLoad
 * loads the counter models and the counter-capable services, then reads the last charge date into
 * _lcd. Picking an account loads _acc and lists its counters. Selecting a counter fills the detail
 * fields and its readings list. Save and delete handlers validate the input, call the counter
 * service and reload the lists. Once the permit date has passed, a save or delete can also re-run
 * the charge for the account's house. The fields _flatCounter, _counterRegistration,
 * _counterRegistrationList and _lcd hold the shared state; the StateForm* methods derive every
 * enabled and visible flag from them, so those fields must be updated before the state methods
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterEditView
{
    /// <summary>
    /// Smart-part view whose presenter is injected through the Presenter setter; _presenter must be
    /// set before OnLoad runs, because OnLoad calls it first.
    /// </summary>
    [SmartPart]
    public class CounterEditView : PrometheusView, ICounterEditView
    {
        /// <summary>
        /// When rbCurrent6Month is checked, FillCounterRegistrationsList stops at index
        /// NumOfRecentRegistrations - 1. That keeps at most six readings, taken from the start of
        /// the order the service returns.
        /// </summary>
        const byte NumOfRecentRegistrations = 6;
        /// <summary>
        /// Event name passed verbatim to LogEvents after a new reading is saved by hand with a
        /// positive id.
        /// </summary>
        const string FlatCountersRegistrationsManualAddEventName = "Внесение показаний ИПУ вручную по л/с";
        /// <summary>
        /// Event name passed verbatim to LogEvents when a counter is created or its close date
        /// differs from the one it had when selected.
        /// </summary>
        const string FlatCountersCreateOrCloseEventName = "Создание ИПУ / Закрытие ИПУ";

        /// <summary>
        /// Last charge date of the current heat region. It is read in OnLoad and again after every
        /// account selection. It is the cut-off for most edit rules: dates after it may be changed,
        /// and dates on or before it are locked.
        /// </summary>
        DateTime _lcd;
        /// <summary>
        /// Null until an account is selected; FillCounterList reads _acc.Id, so it only runs after
        /// AccountIdSelectedHandler has loaded the account.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.Account _acc;
        /// <summary>
        /// The selected counter, or a blank FlatCounter meaning "nothing selected" or "being
        /// added". FillCounterList, ClearForm and the list selection handler all replace it.
        /// </summary>
        private FlatCounter _flatCounter = new FlatCounter();
        /// <summary>
        /// The selected reading, or a blank one while adding; FillCounterRegistrationsList always
        /// ends by resetting it to a blank instance.
        /// </summary>
        private CounterRegistration _counterRegistration = new CounterRegistration();
        /// <summary>
        /// Every reading the service returned for the current counter, not only the rows shown in
        /// last-6 mode. ValidateForm and IsValidCounterRegistration check dates and values against
        /// this full list.
        /// </summary>
        private List<CounterRegistration> _counterRegistrationList = new List<CounterRegistration>();

       
        /// <summary>
        /// Only flat services that are not obsolete, not virtual and have at least one IsCounter
        /// quota type; the service combo and the list's service column are limited to these.
        /// </summary>
        private List<Service> _services;
        /// <summary>
        /// Counter models loaded in OnLoad; stays null when the service returns no types, and then
        /// neither combo is filled.
        /// </summary>
        private List<CounterType> _counterTypes;
        /// <summary>
        /// Close date captured when a counter is selected; btnCounterSave_Click compares the saved
        /// close date with it to decide whether to log the create/close event.
        /// </summary>
        private DateTime? _existingFlatCounterPeriodEndDate;
        
        private CounterEditViewPresenter _presenter;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SplitContainer splitContainer3;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private ListView lvCounters;
        private ColumnHeader chName;
        private ColumnHeader chModel;
        private ColumnHeader chService;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox4;
        private Button btnCounterSave;
        private Button btnCounterAdd;
        private Label labelReleaseDate;
        private Label labelSetupDate;
        private DateTimePicker dtCalibrationDate;
        private Label labelCalibrationDate;
        private DateTimePicker dtSetupDate;
        private DateTimePicker dtReleaseDate;
        private ComboBox cbModel;
        private Label labelModel;
        private TextBox tbName;
        private TextBox tbNumber;
        private Label labelNumber;
        private Label labelName;
        private Button btnCounterValueSave;
        private Button btnCounterValueAdd;
        private DateTimePicker dtCounterRegistrationDate;
        private Label labelCounterRegistrationValue;
        private Label labeldtCounterRegistrationDate;
        private ComboBox cbService;
        private Label labelService;
        private Label labelCloseDate;
        private DateTimePicker dtCloseDate;
        private Label labelTitle;
        private AccountPicker accountPicker1;
        private Panel panel1;
        private Button btnBack;
        private Button btnCounterValueDelete;
        private Button btnCounterDelete;
        private NumericEdit numCounterRegistrationValue;
        private NumericEdit tbUsagePercent;
        private Label label1;
        private RadioButton rbViewAllCounters;
        private RadioButton rbViewOpenCounters;
        private ColumnHeader chaverage;
        private TextBox tbComment;
        private Label lblComment;
        private Button btHide;
        private RadioButton rbAll;
        private RadioButton rbCurrent6Month;
        private ObjectListView lvCounterReg;
        private OLVColumn chCounterValueDate;
        private OLVColumn chCounterValue;
        private OLVColumn chCounterValueDelta;
        private OLVColumn chComment;
        private Button btnCounter4Act;
        private NumericEdit numActValueDif;
        private GroupBox groupBoxAct;
        private DateTimePicker dtActDate;
        private Label labelActDate;
        private Label labelActValue;
        private TextBox tbActName;
        private Label labelActName;
        private Button btnActHelp;
        private Label labelSpecialProperty;
        private NumericEdit numActValueNewCounter;
        private Label labelActValueOld;
        private ColumnHeader chStart;
        private ColumnHeader chEnd;
        private DateTimePicker dtActPeriodEnd;
        private DateTimePicker dtActPeriodStart;
        private Label labelPeriod;
        private Label labelTransaction;
        private CheckBox cbAddNewCounter;
        private Button btnOpenUserManualCounterAct;
        private CheckBox cbIsChargeQuotaWithK;
        private CheckBox cbIsAutoClosed;
        private Button btnHelpIsChargeQuotaWithK;
        private Label labelPeriod4act;
        private Label labelNote4CloseCounter;
        private Button btnCounterValueAddRec;
        private OLVColumn olvRecalculation;
        private Button btnValueConvert;
        private NumericUpDown numCounterRegistrationValueKwt;
        private TextBox tbGkhImportCounterRegistrationResult;
        private Label labelGkhImportCounterRegistrationResult;

        public CounterEditView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Acts only for a positive AccountId. Auto-show of the account list is switched off while
        /// the number is assigned and switched back on afterwards.
        /// </summary>
        public void ShowCounterEdit(AccountFullNumber account)
        {
            if (account.AccountId > 0)
            {
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        /// <summary>
        /// The presenter is told the view is ready before base.OnLoad, so WorkItem services are
        /// available to the rest of the method.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            #region Ограничение даты
            dtSetupDate.ControlDateTimeLimitSet();
            dtCloseDate.ControlDateTimeLimitSet();
            dtCalibrationDate.ControlDateTimeLimitSet();
            dtCounterRegistrationDate.ControlDateTimeLimitSet();
            dtActPeriodStart.ControlDateTimeLimitSet();
            dtActPeriodEnd.ControlDateTimeLimitSet();
            #endregion

            // The auto-close checkbox, the quota-coefficient checkbox and its help button stay
            // hidden until FillCounterDetail shows them for an auto-closed counter.
            cbIsAutoClosed.Visible = cbIsChargeQuotaWithK.Visible = btnHelpIsChargeQuotaWithK.Visible = false;


            // Default filters are open counters and all readings. rbAll_CheckedChanged does
            // nothing here, because _flatCounter is still blank.
            rbViewOpenCounters.Checked = true;
            rbAll.Checked = true;


            #region ЛС - Картинка / Перезагрузка
            // The UI data source service is cast to the picker's service interface. The selection
            // and address handlers are attached here rather than in the designer, so account
            // events only reach the view after load.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.WorkItem.Services.Get<IUiDataSourceService>();
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;

            #endregion


            #region Фильтр списков

            _services = new List<Service>();

            // If no counter types come back, the service combo is left empty as well, because the
            // service loop is nested inside this check.
            var cts = _presenter.GetCounterService.GetCounterTypes(false);
            if (cts != null)
            {
                _counterTypes = cts.ToList();

                cbModel.Items.AddRange(_counterTypes.ToArray());

                var ss = _presenter.GetServiceService.GetFlatServices(false);

                if (ss != null)
                {
                    foreach (var service in ss)
                    {
                        // Quota types are fetched for every service; a service is kept only when
                        // it is active, not virtual, and one of its quota types has IsCounter set.
                        var qts = _presenter.GetQuotaService.GetQuotaTypesToService(service);
                        if (service.IsObsolete == false && service.IsVirtual == false)
                        {
                            if (qts.Exists(x => x.IsCounter))
                            {
                                _services.Add(service);
                            }
                            
                        }
                    }

                    cbService.Items.AddRange(_services.ToArray());
                }
            }
            #endregion

            // Initial _lcd for the picker's current heat region; AccountIdSelectedHandler reads it
            // again because a different account may belong to another region.
            _lcd = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion);

            accountPicker1.SetAccountNumberFocus();

            lvCounters.ShowItemToolTips = true;
            lvCounterReg.ShowItemToolTips = true;
            labelPeriod4act.Text = string.Empty;
            labelSpecialProperty.Text = string.Empty;
            labelTransaction.Text = string.Empty;
            // Everything stays locked until an account is chosen, which enables the Add button.
            StateFormCounterLock();
            StateFormValuesLock();

            labelNote4CloseCounter.Text = string.Empty;

        }

        /// <summary>
        /// Loads the account, leaves only Add enabled and refills both lists. FillCounterList
        /// resets _flatCounter to blank, so the readings list is requested for a blank counter. Any
        /// exception is shown to the user, and the wait cursor is restored on both paths.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _acc = _presenter.GetAccountService.GetAccountById(accountPicker1.AccountFullNumber.AccountId);
                StateFormAccountFined();

                FillCounterList();
                FillCounterRegistrationsList();

                _lcd = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A new address means a different account, so counters, readings and detail fields are all
        /// cleared and locked.
        /// </summary>
        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            StateFormReset();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Navigates back with the account number only when one is set; the view is hidden in
        /// either case.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (accountPicker1.AccountFullNumber != null)
            {
                _presenter.GoBack(accountPicker1.AccountFullNumber);
            }
            HideView();
        }

        /// <summary>
        /// This event also fires with an empty selection while the selected item changes. A blank
        /// counter then restores the account-found state.
        /// </summary>
        private void lvCounters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCounters.SelectedItems.Count > 0)
            {
                _flatCounter = (FlatCounter) lvCounters.SelectedItems[0].Tag;

                _existingFlatCounterPeriodEndDate = _flatCounter.PeriodEndDate;
                // isFull is true only for a counter installed after the last charge, which also
                // unlocks service, setup date and delete. For example, a setup date one day after
                // _lcd gives true, while a setup date equal to _lcd gives false.
                StateFormCounterEdit(_flatCounter.PeriodStartDate > _lcd);
                StateFormValuesAdd();
            }
            else
            {
                _flatCounter = new FlatCounter();
                StateFormAccountFined();
                _existingFlatCounterPeriodEndDate = null;
            }

            FillCounterDetail();
            FillCounterRegistrationsList();

            // Selecting the first reading row gives the user a current reading. The call that
            // follows uses whatever _counterRegistration holds after that selection.
            if (lvCounterReg.Items.Count > 0)
            {
                lvCounterReg.Items[0].Selected = true;
                lvCounterReg.Items[0].Focused = true;
            }
            StateCounterRegistrationEdit(_counterRegistration.Date > _lcd);
        }

        /// <summary>
        /// Unlocks every counter field and blanks the form; readings stay locked until the new
        /// counter is saved and selected.
        /// </summary>
        private void btnCounterAdd_Click(object sender, EventArgs e)
        {
            StateFormCounterAdd();

            _flatCounter = new FlatCounter();

            FillCounterDetail();
            FillCounterRegistrationsList();

            StateFormValuesLock();

            tbName.Focus();
        }

        private void btnCounterDelete_Click(object sender, EventArgs e)
        {
            var name = tbName.Text;
            // Deleting an act counter also deletes the recalculation that cancelled charges for
            // its period, so the confirmation text gains that warning when Is4Act is set.
            var message = $"счетчик '{tbName.Text}'{(_flatCounter.Is4Act ? "\r\nУдаление Счетчика по Акту приведет к удалению перерасчета по отмене начислений за указанный период" : string.Empty)}";

            // Conditions run left to right: a blank counter stops silently, and the last-charge
            // warning in IsDeletableCounter appears before any confirmation dialog.
            if (_flatCounter.Id > 0 && IsDeletableCounter() && MessageBoxConstant.DeleteConfirm(message))
            {
                var result = _presenter.GetCounterService.DeleteFlatCounter(_flatCounter.Id);

                // A result table with no columns is treated as a database error.
                if (result.Columns.Count < 1)//случай ошибки
                {
                    Informant.ShowCancel(
                        "Произошла ошибка в функции удаления ИПУ в базе данных",
                        ButtonsSet.Ok);
                    return;
                }
                // The first cell of each row is a reason; rows equal to the counter's own id are
                // skipped. For example, for counter 42 the rows "42" and "has readings" leave
                // "\r\nhas readings", which blocks deletion. A table holding only "42" lets the
                // deletion through.
                message = result.Rows.Cast<DataRow>().Where(row => row.ItemArray[0].ToString() != _flatCounter.Id.ToString())
                     .Aggregate( // ReSharper disable once RedundantStringFormatCall
                        string.Empty, (current, row) => current + string.Format("\r\n{0}" ,row.ItemArray[0]));
                if (!string.IsNullOrEmpty(message))
                {
                    Informant.ShowCancel(
                        $"Удаление счетчика запрещено!{"\r\n"}причины:{"\r\n"}{message}",
                        ButtonsSet.Ok);
                    return;
                }


                ClearForm();
                FillCounterList();
                FillCounterRegistrationsList();
                StateFormAccountFined();

                MessageBoxConstant.DeleteCompleted("счетчика " + name);
            }
        }

        /// <summary>
        /// ValidateForm copies the field values into _flatCounter only when every check passes, so
        /// a failed validation leaves the object untouched.
        /// </summary>
        private void btnCounterSave_Click(object sender, EventArgs e)
        {
            if (!ValidateForm())
            {
                return;
            }

            FlatCounter fc;

            try
            {
                _flatCounter.AccountId = _acc.Id;
                // New counters go through AddFlatCounter with 0 as the second argument and
                // existing ones through UpdateCounter; the returned string is the id on success
                // and error text otherwise.
                var res = _flatCounter.IsNew
                    ? _presenter.GetCounterService.AddFlatCounter(_flatCounter, 0)
                    : _presenter.GetCounterService.UpdateCounter(_flatCounter);
                long id;
                if (Int64.TryParse(res, out id))
                {
                    // For an update, AccountId and Service are taken from the selected list item,
                    // so editing relies on a counter still being selected in lvCounters.
                    fc = _flatCounter.IsNew
                        ? new FlatCounter {Id = Int64.Parse(res)}
                        : new FlatCounter
                          {
                              Id = Int64.Parse(res),
                              AccountId = ((FlatCounter) lvCounters.SelectedItems[0].Tag).AccountId,
                              Service = ((FlatCounter) lvCounters.SelectedItems[0].Tag).Service
                          };
                }
                else
                {
                    MessageBoxConstant.AddAbort("счетчика", "\r\n" + res);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxConstant.AddAbort("счетчика", ex.Message);
                return;
            }

            // Logs the create/close event for new counters and when the close date moved from the
            // value captured at selection; saving a counter that had no captured end date logs
            // nothing unless it is new.
            if (_flatCounter.IsNew ||
                (_existingFlatCounterPeriodEndDate.HasValue && _flatCounter.PeriodEndDate != _existingFlatCounterPeriodEndDate.Value))
            {
                _presenter.GetSettingService.LogEvents(FlatCountersCreateOrCloseEventName, accountPicker1.AccountFullNumber);
            }

            // FillCounterList blanks _flatCounter, so the saved id is restored from fc afterwards
            // and used to reselect the row.
            FillCounterList();

            _flatCounter = fc;
            _flatCounter.SetSelectedItem(lvCounters);

            FillCounterRegistrationsList();
            StateFormCounterEdit(false);
            StateCounterRegistrationEdit(false);
        }

        /// <summary>
        /// A reading is editable only when its Date is after _lcd; a reading dated exactly on _lcd
        /// stays read-only.
        /// </summary>
        private void dlvCounterReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCounterReg.SelectedItems.Count > 0)
            {
                _counterRegistration = (CounterRegistration) lvCounterReg.SelectedItem.RowObject;
            }
            else
            {
                _counterRegistration = new CounterRegistration();
                StateFormValuesLock();
            }

            StateCounterRegistrationEdit(_counterRegistration.Date > _lcd);
            FillCounterRegistrationDetail();
        }

        /// <summary>
        /// Starts a blank reading; FillCounterRegistrationDetail sets its date to the last day of
        /// the current month.
        /// </summary>
        private void btnCounterValueAdd_Click(object sender, EventArgs e)
        {
            _counterRegistration = new CounterRegistration();
            
            StateCounterRegistrationEdit(true);
            FillCounterRegistrationDetail();
            StateFormValuesAdd();
            numCounterRegistrationValue.Focus();
        }

        /// <summary>
        /// A recalculation entry reuses the date already in the picker. StateFormValuesAdd then
        /// locks the date, because IsNewRecalculation is set, and IsValidCounterRegistration skips
        /// its ordering and last-charge checks for it.
        /// </summary>
        private void btnCounterValueAddRec_Click(object sender, EventArgs e)
        {
            _counterRegistration = new CounterRegistration();
            _counterRegistration.Date = dtCounterRegistrationDate.Value;
            _counterRegistration.IsNewRecalculation = true;
            StateFormValuesAdd();
            numCounterRegistrationValue.Focus();
        }

        private void btnCounterValueDelete_Click(object sender, EventArgs e)
        {
            // Only readings of a saved counter can be deleted. IsDeletableValue runs before the
            // confirmation, so an old reading gets a warning instead of a dialog.
            if (!_flatCounter.IsNew && IsDeletableValue() && MessageBoxConstant.DeleteConfirm("показание счетчика"))
            {
                long chargehousid = 0;

                // Once the permit date has passed, an existing charge house for the account means
                // the deletion changes charged data. The user must then accept that, and the
                // charge is re-run afterwards.
                if (_presenter.GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
                {
                    chargehousid = _presenter.GetRegisterService.GetExistsChargeHouse4Account(accountPicker1.AccountFullNumber.AccountId);
                    if (chargehousid > 0 && !MessageBoxConstant.ChangeCounterRegistrationConfirm(_counterRegistration.ErorrDatePermit, false))
                    {
                        MessageBoxConstant.DeleteAbort("показания счетчика", _counterRegistration.ErorrDatePermit);
                        return;
                    }
                }

                var res = _presenter.GetCounterService.DeleteCounterRegistration(_counterRegistration);
                // An empty string from DeleteCounterRegistration means success; any other text is
                // shown as the reason.
                if (res == string.Empty)
                {
                    if (chargehousid > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Re-runs the charge for the house and the address object; on success,
                        // both lists reload and only Add stays enabled.
                        string resul = _presenter.GetCalculationService.AddCharge(chargehousid, accountPicker1.AccountFullNumber.AddressObjectId, string.Empty, false);
                        if (resul != string.Empty)
                        {
                            MessageBoxConstant.ChargeAbort(string.Empty, resul);
                        }
                        else
                        {
                            FillCounterList();
                            FillCounterRegistrationsList();
                            StateFormAccountFined();
                            MessageBoxConstant.ChargeCompleted(string.Empty, "Показание счетчика удалено");
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // Without a charge house only the readings list is refreshed and its first row
                    // reselected.
                    FillCounterRegistrationsList();
                    if (lvCounterReg.Items.Count > 0)
                    {
                        lvCounterReg.Items[0].Focused = true;
                        lvCounterReg.Items[0].Selected = true;
                    }

                    FillCounterRegistrationDetail();
                    StateCounterRegistrationEdit(false);
                    return;
                }

                MessageBoxConstant.DeleteAbort("показания счетчика", res);
            }
        }

        /// <summary>
        /// Needs a saved counter; IsValidCounterRegistration copies the picker values into
        /// _counterRegistration before checking them.
        /// </summary>
        private void btnCounterValueSave_Click(object sender, EventArgs e)
        {
            if (_flatCounter.Id <= 0 || !IsValidCounterRegistration())
            {
                return;
            }

            long chargehousid = 0;

            if (_presenter.GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
            {
                chargehousid = _presenter.GetRegisterService.GetExistsChargeHouse4Account(accountPicker1.AccountFullNumber.AccountId);
                if (chargehousid > 0 && !MessageBoxConstant.ChangeCounterRegistrationConfirm(_counterRegistration.ErorrDatePermit, true))
                {
                    MessageBoxConstant.AddAbort("показания счетчика", _counterRegistration.ErorrDatePermit);
                    return;
                }
            }

            // Add or update depending on whether the reading is new; a numeric result means
            // success and any other text is shown as the error.
            var id = _counterRegistration.IsNew
                         ? _presenter.GetCounterService.AddCounterRegistration(_counterRegistration)
                         : _presenter.GetCounterService.UpdateCounterRegistration(_counterRegistration);
            long res;

            if (Int64.TryParse(id, out res))
            {
                FillCounterRegistrationsList();
                // The first row of the refreshed list is treated as the newly saved reading and
                // reselected for further editing.
                if (_counterRegistration.IsNew && res>0)
                {
                    _presenter.GetSettingService.LogEvents(FlatCountersRegistrationsManualAddEventName, accountPicker1.AccountFullNumber);
                    _counterRegistration = (CounterRegistration) ((OLVListItem) lvCounterReg.Items[0]).RowObject;
                    lvCounterReg.Items[0].Selected = true;
                    lvCounterReg.Items[0].Focused = true;
                    StateCounterRegistrationEdit(true);
                }


                // As with deletion, an existing charge house means the account is charged again
                // after the save.
                if (chargehousid > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    var result = _presenter.GetCalculationService.AddCharge(chargehousid, accountPicker1.AccountFullNumber.AddressObjectId, string.Empty, false);
                    if (result != string.Empty)
                    {
                        MessageBoxConstant.ChargeAbort(string.Empty, result);
                    }
                    else
                    {
                        FillCounterList();
                        FillCounterRegistrationsList();
                        StateFormAccountFined();
                        MessageBoxConstant.ChargeCompleted(string.Empty, "Показание счетчика сохранено");
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                MessageBoxConstant.AddAbort("показания счетчика", id);
            }
        }

        /// <summary>
        /// Enter moves from the value to the comment, and tbComment_KeyDown then moves to Save, so
        /// a reading can be entered from the keyboard alone.
        /// </summary>
        private void numCounterValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                tbComment.Focus();
            }
        }

        /// <summary>
        /// CheckedChanged fires on the unchecked radio as well, so switching to either filter
        /// reloads the counter list once an account is loaded.
        /// </summary>
        private void rbViewAllCounters_CheckedChanged(object sender, EventArgs e)
        {
            if (accountPicker1.AccountFullNumber.FullNumber != null && _acc != null && _acc.Id > 0)
            {
                StateFormReset();
                FillCounterList();
            }
        }

        /// <summary>
        /// Fires when switching between all readings and the last six; a blank counter has no
        /// readings to reload.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!_flatCounter.IsNew)
            {
                FillCounterRegistrationsList();
            }
        }

        private void tbComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnCounterValueSave.Focus();
            }
        }


        /// <summary>
        /// The state after an account is found: all counter and reading controls are locked except
        /// the counter Add button.
        /// </summary>
        private void StateFormAccountFined()
        {
            StateFormCounterLock();
            StateFormValuesLock();
            btnCounterAdd.Enabled = true;
        }

        private void StateFormCounterLock()
        {
            tbName.Enabled = false;
            tbNumber.Enabled = false;
            cbModel.Enabled = false;
            cbService.Enabled = false;
            tbUsagePercent.Enabled = false;
            dtSetupDate.Enabled = false;
            dtCloseDate.Enabled = false;
            dtCalibrationDate.Enabled = false;
            btnCounterAdd.Enabled = false;
            btnCounterDelete.Enabled = false;
            btnCounterSave.Enabled = false;
        }

        /// <summary>
        /// isOpen means the counter's close date is on or after _lcd. Average and group-part
        /// counters are read-only apart from Add. Act counters keep only name, number and Save
        /// editable. For example, a close date before _lcd locks close date, calibration date,
        /// usage percent and Delete. With isFull false, service, setup date and Delete also stay
        /// locked.
        /// </summary>
        private void StateFormCounterEdit(bool isFull)
        {
            var isOpen = _flatCounter.PeriodEndDate >= _lcd;
            tbName.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            tbNumber.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            cbModel.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && _flatCounter.Is4Act == false;
            cbService.Enabled = isFull && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && _flatCounter.Is4Act == false;
            tbUsagePercent.Enabled = isOpen && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && _flatCounter.Is4Act == false;
            dtSetupDate.Enabled = isFull && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && _flatCounter.Is4Act == false;
            dtCloseDate.Enabled = isOpen && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && _flatCounter.Is4Act == false;
            dtCalibrationDate.Enabled = isOpen && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && _flatCounter.Is4Act == false;
            btnCounterAdd.Enabled = true;
            btnCounterDelete.Enabled = isOpen && isFull && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            btnCounterSave.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
        }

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
        }

        private void StateFormReset()
        {
            ClearForm();
            StateFormCounterLock();
            StateFormValuesLock();
        }

        private void StateFormValuesLock()
        {
            StateCounterRegistrationEdit(false);
            btnCounterValueAdd.Enabled = false;
            btnCounterValueAddRec.Enabled = false;
        }

        /// <summary>
        /// enable controls whether the value, date, comment and Save can be edited; Add depends
        /// only on the counter being open. The act group box appears for counters closed on or
        /// before _lcd, except group parts. For example, a counter closed before _lcd shows the box
        /// in blue.
        /// </summary>
        private void StateCounterRegistrationEdit(bool enable)
        {
            var isOpen = _flatCounter.PeriodEndDate >= _lcd;
            numCounterRegistrationValue.Enabled = enable && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            dtCounterRegistrationDate.Enabled = enable && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            tbComment.Enabled = enable && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            btnCounterValueAdd.Enabled = isOpen && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            // Adding a recalculation needs a selected ordinary reading dated on or before _lcd; an
            // existing recalculation row cannot start another one.
            btnCounterValueAddRec.Enabled = isOpen && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && !_counterRegistration.IsRecalculation && (_counterRegistration.Date <= _lcd);
            //Разрешаем удалить, если добавлено после последнего начисления
            btnCounterValueDelete.Enabled = (enable || (_counterRegistration.IsRecalculation && _counterRegistration.Version> _lcd)) && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            btnCounterValueSave.Enabled = enable && !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;

            // The kWt field and its convert button follow the Save button, so conversion is only
            // possible while a value can be saved.
            btnValueConvert.Enabled = btnCounterValueSave.Enabled;
            numCounterRegistrationValueKwt.Enabled = btnCounterValueSave.Enabled;

            groupBoxAct.Visible = (_flatCounter.PeriodEndDate <= _lcd) && !_flatCounter.IsGroupPart;
            groupBoxAct.BackColor = groupBoxAct.Visible ? Color.PowderBlue : Color.White;
        }


        /// <summary>
        /// While adding a reading, Delete and add-recalculation are off; the date is fixed for a
        /// recalculation entry so it keeps the selected reading's date.
        /// </summary>
        private void StateFormValuesAdd()
        {
            numCounterRegistrationValue.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            dtCounterRegistrationDate.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart && !_counterRegistration.IsNewRecalculation;
            tbComment.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            btnCounterValueAdd.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
            btnCounterValueAddRec.Enabled = false;
            btnCounterValueDelete.Enabled = false;
            btnCounterValueSave.Enabled = !_flatCounter.IsAverage && !_flatCounter.IsGroupPart;
        }

        /// <summary>
        /// Collects every message into one text and shows it once, so the user sees all problems
        /// together.
        /// </summary>
        private bool ValidateForm()
        {
            var err = string.Empty;

            if (dtSetupDate.Value.Date > dtCloseDate.Value.Date)
            {
                err += @"Дата установки счетчика не должна быть больше даты его снятия" + "\r\n";
            }

            // The setup date must be after _lcd for new counters and whenever it was changed. An
            // existing counter whose unchanged setup date is before _lcd still passes.
            if (dtSetupDate.Value.Date <= _lcd && (_flatCounter.IsNew || dtSetupDate.Value.Date != _flatCounter.PeriodStartDate))
            {
                err += $@"Дата установки счетчика должна быть больше даты последнего начисления '{_lcd.ToShortDateString()}'{"\r\n"}";
            }

            if (!_flatCounter.IsNew)
            {
                if (_counterRegistrationList.Count > 0)
                {
                    // Both bounds come from the full reading list, including readings hidden in
                    // last-6 mode. For example, a first reading dated before the setup date fails,
                    // unless the heat region has IsBolshoyKamen set.
                    var firstDate = _counterRegistrationList.OrderBy(cReg => cReg.Date).First().Date;
                    var lastDate = _counterRegistrationList.OrderBy(cReg => cReg.Date).Last().Date;
                    if (dtSetupDate.Value.Date > firstDate && !_presenter.GetSettingService.GetHeatRegion().IsBolshoyKamen)
                    {
                        err +=
                            $@"Дата установки счетчика не должна быть больше даты его первого показания '{firstDate.ToShortDateString()}'{"\r\n"}";
                    }

                    if (dtCloseDate.Value.Date < lastDate && !_presenter.GetSettingService.GetHeatRegion().IsBolshoyKamen)
                    {
                        err +=
                            $@"Дата cнятия счетчика не должна быть меньше даты его последнего показания '{lastDate.ToShortDateString()}'{"\r\n"}";
                    }
                }

                // A close date before _lcd is refused for existing counters; a close date equal to
                // _lcd passes.
                if (dtCloseDate.Value.Date < _lcd)
                {
                    err +=
                        $@"Дата cнятия счетчика не должна быть меньше даты последнего начисления '{_lcd.ToShortDateString()}'{"\r\n"}";
                }
            }

            if (accountPicker1.AccountFullNumber.AccountId <= 0)
            {
                err += @"Выберите лицевой счет " + "\r\n";
            }
            if (tbName.Text.Trim().Length < 1)
            {
                err += @"Выберите наименование " + "\r\n";
            }
            // The message states that semicolons and colons in a name prevent correct import into
            // the call centre and the bank.
            if (tbName.Text.Contains(";") || tbName.Text.Contains(":"))
            {
                err += @"Наименование не должно содержать символов "";"" или "":"". Т.к. данные по такому счетчику не " + 
                    "могут быть корректно импортированы в call-центр или Сбербанк" + "\r\n";
            }
            if (tbNumber.Text.Trim().Length < 1)
            {
                err += @"Выберите " + labelNumber.Text + "\r\n";
            }
            // The 25-character limits apply to trimmed text, while the untrimmed text is what gets
            // stored in _flatCounter.
            if (tbName.Text.Trim().Length > 25)
            {
                err += string.Format("Длина поля \"{0}\" не должна превышать {1} символов{2}", labelName.Text.Replace(":", String.Empty), 25, "\r\n");
            }
            if (tbNumber.Text.Trim().Length > 25)
            {
                err += string.Format("Длина поля \"{0}\" не должна превышать {1} символов{2}", labelNumber.Text.Replace(":", String.Empty), 25, "\r\n");
            }
            if (cbModel.SelectedIndex < 0)
            {
                err += @"Выберите " + labelModel.Text + "\r\n";
            }
            if (cbService.SelectedIndex < 0)
            {
                err += @"Выберите " + labelService.Text + "\r\n";
            }
            else
            { 
                // The service check runs only with a service selected, because
                // ValidateCounteService reads the selected item directly.
                err += ValidateCounteService();
            }

            if (!string.IsNullOrEmpty(err))
            {
                Informant.ShowWarning(err, ButtonsSet.Ok);
                return false;
            }

            // Values reach _flatCounter only after all checks passed; dates are stored with their
            // time part as the pickers hold them.
            var service = (Service)cbService.SelectedItem;
            _flatCounter.Service = service;
            _flatCounter.CounterType = (CounterType)cbModel.SelectedItem;

            _flatCounter.Name = tbName.Text;
            _flatCounter.Number = tbNumber.Text;
            _flatCounter.CalibrationDate = dtCalibrationDate.Value;
            _flatCounter.ReleaseDate = dtReleaseDate.Value;
            _flatCounter.PeriodStartDate = dtSetupDate.Value;
            _flatCounter.PeriodEndDate = dtCloseDate.Value;
            _flatCounter.UsagePercent = tbUsagePercent.Value;
            return true;
        }

        /// <summary>
        /// Returns false with no message when no counter is selected in the list. The reading
        /// fields are copied before checking, so they stay on _counterRegistration even when
        /// validation fails.
        /// </summary>
        private bool IsValidCounterRegistration()
        {
            var err = string.Empty;
            if (lvCounters.SelectedItems.Count > 0)
            {
                _counterRegistration.CounterId = _flatCounter.Id;
                _counterRegistration.Date = dtCounterRegistrationDate.Value.Date;
                _counterRegistration.Value = numCounterRegistrationValue.Value;
                _counterRegistration.Note = tbComment.Text;

                // The reading must fall within the counter's setup and close dates.
                if (_counterRegistration.Date < _flatCounter.PeriodStartDate)
                {
                    err += _counterRegistration.ErorrDateLessCounterCreate;
                }
                if (_counterRegistration.Date > _flatCounter.PeriodEndDate)
                {
                    err += _counterRegistration.ErorrDateGreaterCounterClose;
                }
                if (!_counterRegistration.IsNewRecalculation)
                {
                    // Each other reading must have a value no greater and a date strictly earlier
                    // than the new one; the first violation stops the loop. For example, an
                    // existing value of 100 and a new value of 90 give the value error. The same
                    // date with a value of 120 gives the date error.
                    foreach (
                        var counterRegistration in
                            _counterRegistrationList.Where(
                                ctr => ctr.CounterRegistrationId != _counterRegistration.CounterRegistrationId))
                    {
                        if (counterRegistration.Value > _counterRegistration.Value)
                        {
                            err += _counterRegistration.ErorrValueLessThenExist;
                            break;
                        }
                        if (counterRegistration.Date >= _counterRegistration.Date)
                        {
                            err += _counterRegistration.ErrorDateLessExist;
                            break;
                        }
                    }
                    // Ordinary readings must be dated after _lcd; a date equal to _lcd is refused.
                    if (_counterRegistration.Date <= _lcd)
                    {
                        err += _counterRegistration.ErrorDateLessLcd;
                    }
                }
                err += ValidateCounteService();
                if (!string.IsNullOrEmpty(err))
                {
                    Informant.ShowWarning(err, ButtonsSet.Ok);
                    return false;
                }
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Matches a quota type by the exact name "Счетчик", unlike OnLoad, which filters by
        /// IsCounter. The message is returned without a trailing newline, so it joins directly onto
        /// earlier text.
        /// </summary>
        private string ValidateCounteService()
        {
            var svs = (Service) cbService.SelectedItem;
            var list = _presenter.GetQuotaService.GetQuotaTypesToService(svs);
            var qt = list.Find(q => q.Name == "Счетчик");
            if (qt == null)
            {
                return "Выбранная услуга не может иметь счетчик. По ней нельзя создавать/изменять показания";
            }
            return string.Empty;
        }

        /// <summary>
        /// A reading can be deleted only when its Version date is after _lcd.
        /// </summary>
        private bool IsDeletableValue()
        {
            if (_counterRegistration.Version <= _lcd)
            {
                Informant.ShowWarning(
                    "Удалять показания счетчика можно только, если оно создано в текущем периоде" + _lcd.ToShortDateString(),
                    ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A counter can be deleted only when its setup date is after _lcd; a setup date equal to
        /// _lcd is refused.
        /// </summary>
        private bool IsDeletableCounter()
        {
            if (_flatCounter.PeriodStartDate <= _lcd)
            {
                Informant.ShowWarning(
                    "Удалять счетчик можно только, если дата установки больше даты последнего начисления " + _lcd.ToShortDateString(),
                    ButtonsSet.Ok);
                return false;
            }
            return true;
        }

        private void FillCounterList()
        {
            // _flatCounter is blanked first, so callers that need the previous selection keep a
            // copy and restore it afterwards.
            _flatCounter = new FlatCounter();
            lvCounters.Items.Clear();

            
            foreach (var flatCounter in _presenter.GetCounterService.GetFlatCounters(_acc.Id))
            {
                // Open-only mode hides counters closed on or before the setting service's last
                // charge date. For example, a counter closed exactly on that date is hidden.
                if (rbViewOpenCounters.Checked &&
                    flatCounter.PeriodEndDate <= _presenter.GetSettingService.GetLastChargeDate)
                    continue;

                var item = lvCounters.Items.Add(flatCounter.Name);
                // Subitems follow the designer's column order: name, average/act marker, service,
                // setup, close, model. A service outside _services leaves an empty cell.
                item.SubItems.Add(flatCounter.IsAverage ? "ср.мес." : flatCounter.Is4Act ? "Акт" : string.Empty);
                var service = _services.Find(s => s.Id == flatCounter.Service.Id);
                item.SubItems.Add(service == null ? string.Empty : service.Name);
                item.SubItems.Add(flatCounter.PeriodStartDate.ToShortDateString());
                item.SubItems.Add(flatCounter.PeriodEndDate.GetShortDateByDispayLimit());
                var cm = _counterTypes.Find(c => c.Id == flatCounter.CounterType.Id);
                item.SubItems.Add(cm.Model);
                item.ToolTipText = $"counterID: {flatCounter.Id}";
                // The list item carries the counter itself, and the selection handler reads it
                // back from Tag.
                item.Tag = flatCounter;
            }
        }

        private void FillCounterDetail()
        {
            tbName.Text = _flatCounter.Name;
            tbNumber.Text = _flatCounter.Number;
            
            
            // A blank counter clears both combos; otherwise the matching item is looked up by id
            // in the loaded lists.
            cbModel.SelectedItem = _flatCounter.IsNew 
                ? null 
                : _counterTypes.Find(m => m.Id == _flatCounter.CounterType.Id);

            cbService.SelectedItem = _flatCounter.IsNew ? null : _services.Find(s => s.Id == _flatCounter.Service.Id);
            
            dtSetupDate.Value = _flatCounter.PeriodStartDate;
            dtCloseDate.Value = _flatCounter.PeriodEndDate;
            // Dates at or below Base.DatePeriodMin fall back to Base.DatePeriodStart for
            // calibration and Base.DatePeriodMax for release.
            dtCalibrationDate.Value = _flatCounter.CalibrationDate <= Base.DatePeriodMin ? Base.DatePeriodStart : _flatCounter.CalibrationDate;
            dtReleaseDate.Value = _flatCounter.ReleaseDate <= Base.DatePeriodMin ? Base.DatePeriodMax : _flatCounter.ReleaseDate;
            tbUsagePercent.Value = _flatCounter.UsagePercent;

            // The auto-close and quota-coefficient controls are shown only for auto-closed
            // counters; both checkboxes are disabled in the designer and only display the flags.
            cbIsAutoClosed.Visible = cbIsChargeQuotaWithK.Visible = btnHelpIsChargeQuotaWithK.Visible = _flatCounter.IsAutoClosed;
            cbIsAutoClosed.Checked = _flatCounter.IsAutoClosed;
            cbIsChargeQuotaWithK.Checked = _flatCounter.IsChargeQuotaWithK;
            labelSpecialProperty.Text = 
                _flatCounter.IsAverage ? "Среднемесячный" :
                _flatCounter.Is4Act ? "по Акту" :
                string.Empty;

            labelPeriod4act.Text = _flatCounter.Is4Act ?
                $"Перид перерасчета по Акту: с {_flatCounter.PeriodStart4Act.ToShortDateString()} по {_flatCounter.PeriodEnd4Act.ToShortDateString()}"
                : string.Empty;
            labelNote4CloseCounter.Text = _flatCounter.Note4Closed;

            // The kWt converter is offered only for a heating service.
            btnValueConvert.Visible = _flatCounter.Service.IsServiceHeating;
            numCounterRegistrationValueKwt.Visible = _flatCounter.Service.IsServiceHeating;
        }

        /// <summary>
        /// The list is emptied and refreshed before BeginUpdate, and EndUpdate closes the batch of
        /// added rows.
        /// </summary>
        private void FillCounterRegistrationsList()
        {
            lvCounterReg.ClearObjects();
            lvCounterReg.Refresh();
            lvCounterReg.BeginUpdate();
            var counterRegistrations = _presenter.GetCounterService.GetCounterRegistrations(_flatCounter.Id);
            // With no readings, _counterRegistrationList stays empty.
            _counterRegistrationList = new List<CounterRegistration>();
            if (counterRegistrations != null && counterRegistrations.Count() > 0)
            {
                _counterRegistrationList = counterRegistrations.ToList();
                foreach (var reg in _counterRegistrationList)
                {
                    var index = _counterRegistrationList.IndexOf(reg);
                    // In last-6 mode, with ten readings, indices 0 to 5 are added and the loop
                    // breaks at index 6.
                    if (rbCurrent6Month.Checked && (index > NumOfRecentRegistrations - 1))
                        break;
                    lvCounterReg.AddObject(reg);
                    lvCounterReg.Items[lvCounterReg.Items.Count - 1].ToolTipText =
                        $"counterRegistationID: {reg.CounterRegistrationId}";
                }

                
            }
            lvCounterReg.EndUpdate();
            // Any previous reading selection is dropped, so callers reselect a row if they need
            // one.
            _counterRegistration = new CounterRegistration();
        }

        /// <summary>
        /// Empties both lists and blanks the counter, the reading and the reading list before
        /// refilling the detail fields from the blank objects.
        /// </summary>
        private void ClearForm()
        {
            lvCounters.Items.Clear();
            lvCounterReg.ClearObjects();
            _flatCounter = new FlatCounter();
            _counterRegistration = new CounterRegistration();
            _counterRegistrationList = new List<CounterRegistration>();
            FillCounterDetail();
            FillCounterRegistrationDetail();
        }

        private void FillCounterRegistrationDetail()
        {
            // A new reading defaults to the last day of the current month; for example, in a
            // 30-day month DaysInMonth gives day 30.
            dtCounterRegistrationDate.Value = _counterRegistration.IsNew
                                                  ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year,DateTime.Today.Month))
                                                  : _counterRegistration.Date;
            numCounterRegistrationValue.Value = _counterRegistration.Value;

            // For heating, the kWt field shows the stored value multiplied by Base.KwtInGkall;
            // btnValueConvert_Click divides by the same factor.
            if (_flatCounter.Service.IsServiceHeating)
            {
                numCounterRegistrationValueKwt.Value = _counterRegistration.Value*Base.KwtInGkall;
            }
            tbComment.Text = _counterRegistration.Note;

            // The act reading date is one month after the last charge date. The starting value for
            // the replacement counter is the largest recorded reading, or 0 when there are none.
            dtActDate.Value = _presenter.GetSettingService.GetLastChargeDate.AddMonths(1);
            numActValueNewCounter.Value = _counterRegistrationList.Count > 0 ? _counterRegistrationList.Max(x => x.Value) : 0;
            // An act counter shows its own recalculation period. Otherwise the period starts the
            // day after the latest reading, or at the counter's close date when it has no
            // readings.
            dtActPeriodStart.Value =
                _flatCounter.Is4Act
                    ? _flatCounter.PeriodStart4Act
                    : _counterRegistrationList.Count > 0
                        ? _counterRegistrationList.Max(d => d.Date).AddDays(1)
                        : _flatCounter.PeriodEndDate;
            dtActPeriodEnd.Value = _flatCounter.Is4Act ? _flatCounter.PeriodEnd4Act : _presenter.GetSettingService.GetLastChargeDate;
            // labelTransaction.Tag holds the template, filled with the transaction register id and
            // the counter's Version date.
            labelTransaction.Text = _flatCounter.Is4Act ? string.Format(labelTransaction.Tag.ToString(), _flatCounter.Transactionregisterid, _flatCounter.Version.GetShortDateByDispayLimit()) : string.Empty;

            tbActName.Text = string.Empty;

            tbGkhImportCounterRegistrationResult.Text = _counterRegistration.GkhImportResult;
        }

        /// <summary>
        /// Resets the picker to its default address before hiding.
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

        /// <summary>
        /// Builds the act counter to cover the month after the last charge. For example, if the
        /// last charge falls on a month's last day, it runs from the 1st to the last day of the
        /// next month. Its name is the current name plus "_Акт" and the act number.
        /// </summary>
        private void btnCounter4Act_Click(object sender, EventArgs e)
        {
            var message = $"счетчик '{tbName.Text}' по акту {tbActName.Text}. Новый счетчик создается только на текущий месяц";
            FlatCounter fc = new FlatCounter();
            fc.AccountId = _acc.Id;
            fc.Service = _flatCounter.Service;
            fc.CounterType = _flatCounter.CounterType;
            fc.Name = tbName.Text + "_Акт" + tbActName.Text;
            fc.Number = tbNumber.Text;
            fc.PeriodStartDate = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            fc.PeriodEndDate = fc.PeriodStartDate.AddMonths(1).AddDays(-1);
            fc.PeriodStart4Act = dtActPeriodStart.Value;
            fc.PeriodEnd4Act = dtActPeriodEnd.Value;
            fc.CalibrationDate = _flatCounter.CalibrationDate;
            fc.ReleaseDate = fc.PeriodEndDate;
            fc.UsagePercent = _flatCounter.UsagePercent;
            fc.IsGroupBase = false;
            fc.IsGroupPart = false;
            fc.Is4Act = true;
            // The act number is required, and the recalculation period may not start before the
            // original counter's setup date.
            if (tbActName.Text.Length < 1)
            {
                MessageBoxConstant.AddAbort("Нового счетчика", "поле '" + labelActName.Text + "' Должно быть заполнено");
                return;
            }
            if (dtActPeriodStart.Value < _flatCounter.PeriodStartDate)
            {
                MessageBoxConstant.AddAbort("Нового счетчика", "'" + labelPeriod.Text + "' должен не может быть меньше даты создания счетчика");
                return;
            }



            if (fc.IsNew && MessageBoxConstant.CreateConfirm(message, "Счетчик по Акту"))
            {
                try
                {
                    // The starting value is read before any service call and passed as the second
                    // argument when the open replacement counter is created.
                    var vForOpenCounter = (double)numActValueNewCounter.Value;
                    var res = _presenter.GetCounterService.AddFlatCounter(fc, 0);
                    long id;
                    if (Int64.TryParse(res, out id))
                    {
                        fc.Id = id;
                        // The act counter gets one reading holding the delta from the act, dated
                        // with dtActDate.
                        var cr = new CounterRegistration() { Value = numActValueDif.Value, Date = dtActDate.Value, CounterId = id };
                        res = _presenter.GetCounterService.AddCounterRegistration(cr);
                        if (!Int64.TryParse(res, out id))
                        {
                            MessageBoxConstant.AddAbort("счетчика", "\r\n" + res);
                            return;
                        }

                        // The optional replacement counter starts the day after the last charge,
                        // stays open until Base.DatePeriodMax, and takes the name without the
                        // "_Акт" separator.
                        if (cbAddNewCounter.Checked)
                        {
                            var fcNew = new FlatCounter();
                            fcNew.AccountId = _acc.Id;
                            fcNew.Service = _flatCounter.Service;
                            fcNew.CounterType = _flatCounter.CounterType;
                            fcNew.Name = tbName.Text + tbActName.Text;
                            fcNew.Number = tbNumber.Text;
                            fcNew.PeriodStartDate = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                            fcNew.PeriodEndDate = Base.DatePeriodMax;
                            fcNew.CalibrationDate = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                            fcNew.ReleaseDate = Base.DatePeriodMax;
                            fcNew.UsagePercent = _flatCounter.UsagePercent;
                            fcNew.IsGroupBase = false;
                            fcNew.IsGroupPart = false;
                            fcNew.Is4Act = false;
                            res = _presenter.GetCounterService.AddFlatCounter(fcNew, vForOpenCounter);
                            if (!Int64.TryParse(res, out id))
                            {
                                MessageBoxConstant.AddAbort("счетчика", "\r\n" + res);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBoxConstant.AddAbort("счетчика", "\r\n" + res);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxConstant.AddAbort("счетчика", ex.Message);
                    return;
                }
            }

            // This refresh also runs when the user declines the confirmation; the source counter
            // is kept because FillCounterList blanks _flatCounter.
            var sourceCounter = _flatCounter;
            FillCounterList();

            _flatCounter = sourceCounter;
            _flatCounter.SetSelectedItem(lvCounters);

            FillCounterRegistrationsList();
            StateFormCounterEdit(false);
            StateCounterRegistrationEdit(false);
        }

        private void btnActHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Счетчик по акту", "Счетчик по акту создается в том случае когда нужно отменить все начисления по услуге, которые были после последнего показания счетчика. При будет создано два счетчика: счетчик по Акту, и новый счетчик со старым названием с начальным показанием." );
        }

        private void btnOpenUserManualCounterAct_Click(object sender, EventArgs e)
        {
            //Инструкция для счетчика по акту
            UserManual.OpenUserManual(UserManual.ManualAddCounter4Act);
        }

        /// <summary>
        /// The starting value can only be entered while a new open counter is requested.
        /// </summary>
        private void cbAddNewCounter_CheckedChanged(object sender, EventArgs e)
        {
            numActValueNewCounter.Enabled = cbAddNewCounter.Checked;
        }

        /// <summary>
        /// Strips apostrophes from the number as it is typed and restores the earlier caret
        /// position.
        /// </summary>
        private void tbNumber_TextChanged(object sender, EventArgs e)
        {
            var cursor = tbNumber.SelectionStart;
            tbNumber.Text = tbNumber.Text.Replace("'", string.Empty);
            tbNumber.SelectionStart = cursor;
        }

        private void btnHelpIsChargeQuotaWithK_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation(
                cbIsChargeQuotaWithK.Text,
                "'" + cbIsChargeQuotaWithK.Text + "' информирует о том как начисляется услуга по нормативу (есть/нет повышающий коэффициент)\r\n" +
                     "Для отключения повышающего коэффициента нужно на форме 'Дополнительные атрибуты' добавить атрибут соответствующий услуге\r\n" +
                     "Например: Акт о поломке счетчика или отказе в допуске к ИПУ (ХВС на ГВС)\r\n\r\nГалочка на форме счетчика отобразится после начисления");
        }

        /// <summary>
        /// A recalculation row is dark red when created on or before _lcd and dark green when
        /// created after it. An ordinary reading dated on or before _lcd is black, and newer ones
        /// keep the default colour.
        /// </summary>
        private void lvCounterReg_FormatRow(object sender, FormatRowEventArgs e)
        {
            var cr = (CounterRegistration)e.Item.RowObject;
            if (cr.IsRecalculation)
            {
                e.Item.ForeColor = cr.Version <= _lcd ? Color.DarkRed : Color.DarkGreen;
            }
            else if (cr.Date <= _lcd)
            {
                e.Item.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Converts the kWt entry back into the main value by dividing by Base.KwtInGkall.
        /// </summary>
        private void btnValueConvert_Click(object sender, EventArgs e)
        {
            numCounterRegistrationValue.Value = numCounterRegistrationValueKwt.Value/Base.KwtInGkall;
        }

        /// <summary>
        /// Enter in the kWt field runs the conversion; the click handler does not read its event
        /// arguments, so null is passed.
        /// </summary>
        private void numCounterRegistrationValueKwt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnValueConvert_Click(sender, null);
            }
        }

        /// <summary>
        /// The presenter is disposed together with the view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        #region
        /// <summary>
        /// Designer layout. It wires the button, list, radio and key handlers, while the account
        /// picker events are attached in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelNote4CloseCounter = new System.Windows.Forms.Label();
            this.labelPeriod4act = new System.Windows.Forms.Label();
            this.btnHelpIsChargeQuotaWithK = new System.Windows.Forms.Button();
            this.cbIsChargeQuotaWithK = new System.Windows.Forms.CheckBox();
            this.cbIsAutoClosed = new System.Windows.Forms.CheckBox();
            this.btnOpenUserManualCounterAct = new System.Windows.Forms.Button();
            this.groupBoxAct = new System.Windows.Forms.GroupBox();
            this.cbAddNewCounter = new System.Windows.Forms.CheckBox();
            this.labelTransaction = new System.Windows.Forms.Label();
            this.dtActPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.dtActPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.numActValueNewCounter = new NumericEdit(this.components);
            this.labelActValueOld = new System.Windows.Forms.Label();
            this.btnActHelp = new System.Windows.Forms.Button();
            this.tbActName = new System.Windows.Forms.TextBox();
            this.labelActName = new System.Windows.Forms.Label();
            this.numActValueDif = new NumericEdit(this.components);
            this.btnCounter4Act = new System.Windows.Forms.Button();
            this.dtActDate = new System.Windows.Forms.DateTimePicker();
            this.labelActDate = new System.Windows.Forms.Label();
            this.labelActValue = new System.Windows.Forms.Label();
            this.labelSpecialProperty = new System.Windows.Forms.Label();
            this.tbUsagePercent = new NumericEdit(this.components);
            this.rbViewOpenCounters = new System.Windows.Forms.RadioButton();
            this.btnCounterDelete = new System.Windows.Forms.Button();
            this.rbViewAllCounters = new System.Windows.Forms.RadioButton();
            this.btnCounterSave = new System.Windows.Forms.Button();
            this.lvCounters = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chaverage = new System.Windows.Forms.ColumnHeader();
            this.chService = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.chModel = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelCalibrationDate = new System.Windows.Forms.Label();
            this.btnCounterAdd = new System.Windows.Forms.Button();
            this.dtCloseDate = new System.Windows.Forms.DateTimePicker();
            this.labelReleaseDate = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.dtCalibrationDate = new System.Windows.Forms.DateTimePicker();
            this.labelCloseDate = new System.Windows.Forms.Label();
            this.dtSetupDate = new System.Windows.Forms.DateTimePicker();
            this.labelService = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.dtReleaseDate = new System.Windows.Forms.DateTimePicker();
            this.labelSetupDate = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnValueConvert = new System.Windows.Forms.Button();
            this.numCounterRegistrationValueKwt = new System.Windows.Forms.NumericUpDown();
            this.btnCounterValueAddRec = new System.Windows.Forms.Button();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btnCounterValueDelete = new System.Windows.Forms.Button();
            this.lvCounterReg = new BrightIdeasSoftware.ObjectListView();
            this.chCounterValueDate = new BrightIdeasSoftware.OLVColumn();
            this.chCounterValue = new BrightIdeasSoftware.OLVColumn();
            this.chCounterValueDelta = new BrightIdeasSoftware.OLVColumn();
            this.olvRecalculation = new BrightIdeasSoftware.OLVColumn();
            this.chComment = new BrightIdeasSoftware.OLVColumn();
            this.btnCounterValueSave = new System.Windows.Forms.Button();
            this.lblComment = new System.Windows.Forms.Label();
            this.btnCounterValueAdd = new System.Windows.Forms.Button();
            this.rbCurrent6Month = new System.Windows.Forms.RadioButton();
            this.numCounterRegistrationValue = new NumericEdit(this.components);
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.dtCounterRegistrationDate = new System.Windows.Forms.DateTimePicker();
            this.labeldtCounterRegistrationDate = new System.Windows.Forms.Label();
            this.labelCounterRegistrationValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btHide = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelGkhImportCounterRegistrationResult = new System.Windows.Forms.Label();
            this.tbGkhImportCounterRegistrationResult = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxAct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numActValueNewCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActValueDif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUsagePercent)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterRegistrationValueKwt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvCounterReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterRegistrationValue)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1057, 645);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 73);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer3.Size = new System.Drawing.Size(1051, 569);
            this.splitContainer3.SplitterDistance = 633;
            this.splitContainer3.TabIndex = 45;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 569F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 569F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 569F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(633, 569);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.labelNote4CloseCounter);
            this.groupBox1.Controls.Add(this.labelPeriod4act);
            this.groupBox1.Controls.Add(this.btnHelpIsChargeQuotaWithK);
            this.groupBox1.Controls.Add(this.cbIsChargeQuotaWithK);
            this.groupBox1.Controls.Add(this.cbIsAutoClosed);
            this.groupBox1.Controls.Add(this.btnOpenUserManualCounterAct);
            this.groupBox1.Controls.Add(this.groupBoxAct);
            this.groupBox1.Controls.Add(this.labelSpecialProperty);
            this.groupBox1.Controls.Add(this.tbUsagePercent);
            this.groupBox1.Controls.Add(this.rbViewOpenCounters);
            this.groupBox1.Controls.Add(this.btnCounterDelete);
            this.groupBox1.Controls.Add(this.rbViewAllCounters);
            this.groupBox1.Controls.Add(this.btnCounterSave);
            this.groupBox1.Controls.Add(this.lvCounters);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbName);
            this.groupBox1.Controls.Add(this.labelCalibrationDate);
            this.groupBox1.Controls.Add(this.btnCounterAdd);
            this.groupBox1.Controls.Add(this.dtCloseDate);
            this.groupBox1.Controls.Add(this.labelReleaseDate);
            this.groupBox1.Controls.Add(this.tbNumber);
            this.groupBox1.Controls.Add(this.labelModel);
            this.groupBox1.Controls.Add(this.cbService);
            this.groupBox1.Controls.Add(this.dtCalibrationDate);
            this.groupBox1.Controls.Add(this.labelCloseDate);
            this.groupBox1.Controls.Add(this.dtSetupDate);
            this.groupBox1.Controls.Add(this.labelService);
            this.groupBox1.Controls.Add(this.labelNumber);
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.cbModel);
            this.groupBox1.Controls.Add(this.dtReleaseDate);
            this.groupBox1.Controls.Add(this.labelSetupDate);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(627, 563);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Список счетчиков:";
            // 
            // labelNote4CloseCounter
            // 
            this.labelNote4CloseCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNote4CloseCounter.AutoSize = true;
            this.labelNote4CloseCounter.Location = new System.Drawing.Point(6, 513);
            this.labelNote4CloseCounter.Name = "labelNote4CloseCounter";
            this.labelNote4CloseCounter.Size = new System.Drawing.Size(132, 13);
            this.labelNote4CloseCounter.TabIndex = 56;
            this.labelNote4CloseCounter.Tag = "";
            this.labelNote4CloseCounter.Text = "Комментраий закрытия:";

            // 
            // labelPeriod4act
            // 
            this.labelPeriod4act.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPeriod4act.AutoSize = true;
            this.labelPeriod4act.Location = new System.Drawing.Point(6, 498);
            this.labelPeriod4act.Name = "labelPeriod4act";
            this.labelPeriod4act.Size = new System.Drawing.Size(85, 13);
            this.labelPeriod4act.TabIndex = 55;
            this.labelPeriod4act.Tag = "Перерасчет за: {0} {1}";
            this.labelPeriod4act.Text = "Перерасчет за:";
            // 
            // btnHelpIsChargeQuotaWithK
            // 
            this.btnHelpIsChargeQuotaWithK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelpIsChargeQuotaWithK.Location = new System.Drawing.Point(331, 485);
            this.btnHelpIsChargeQuotaWithK.Name = "btnHelpIsChargeQuotaWithK";
            this.btnHelpIsChargeQuotaWithK.Size = new System.Drawing.Size(18, 23);
            this.btnHelpIsChargeQuotaWithK.TabIndex = 54;
            this.btnHelpIsChargeQuotaWithK.Text = "?";
            this.btnHelpIsChargeQuotaWithK.UseVisualStyleBackColor = true;
            this.btnHelpIsChargeQuotaWithK.Click += new System.EventHandler(this.btnHelpIsChargeQuotaWithK_Click);
            // 
            // cbIsChargeQuotaWithK
            // 
            this.cbIsChargeQuotaWithK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIsChargeQuotaWithK.AutoSize = true;
            this.cbIsChargeQuotaWithK.Checked = true;
            this.cbIsChargeQuotaWithK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsChargeQuotaWithK.Enabled = false;
            this.cbIsChargeQuotaWithK.Location = new System.Drawing.Point(150, 487);
            this.cbIsChargeQuotaWithK.Name = "cbIsChargeQuotaWithK";
            this.cbIsChargeQuotaWithK.Size = new System.Drawing.Size(186, 17);
            this.cbIsChargeQuotaWithK.TabIndex = 53;
            this.cbIsChargeQuotaWithK.Text = "Норматив начисляется с Коэф.";
            this.cbIsChargeQuotaWithK.UseVisualStyleBackColor = true;
            // 
            // cbIsAutoClosed
            // 
            this.cbIsAutoClosed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIsAutoClosed.AutoSize = true;
            this.cbIsAutoClosed.Checked = true;
            this.cbIsAutoClosed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsAutoClosed.Enabled = false;
            this.cbIsAutoClosed.Location = new System.Drawing.Point(5, 485);
            this.cbIsAutoClosed.Name = "cbIsAutoClosed";
            this.cbIsAutoClosed.Size = new System.Drawing.Size(144, 17);
            this.cbIsAutoClosed.TabIndex = 52;
            this.cbIsAutoClosed.Text = "Автоматически закрыт";
            this.cbIsAutoClosed.UseVisualStyleBackColor = true;
            // 
            // btnOpenUserManualCounterAct
            // 
            this.btnOpenUserManualCounterAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManualCounterAct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOpenUserManualCounterAct.Location = new System.Drawing.Point(349, 275);
            this.btnOpenUserManualCounterAct.Name = "btnOpenUserManualCounterAct";
            this.btnOpenUserManualCounterAct.Size = new System.Drawing.Size(272, 22);
            this.btnOpenUserManualCounterAct.TabIndex = 49;
            this.btnOpenUserManualCounterAct.Text = "Инструкция создания счетчика на основе Акта";
            this.btnOpenUserManualCounterAct.UseVisualStyleBackColor = true;
            this.btnOpenUserManualCounterAct.Click += new System.EventHandler(this.btnOpenUserManualCounterAct_Click);
            // 
            // groupBoxAct
            // 
            this.groupBoxAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAct.BackColor = System.Drawing.Color.White;
            this.groupBoxAct.Controls.Add(this.cbAddNewCounter);
            this.groupBoxAct.Controls.Add(this.labelTransaction);
            this.groupBoxAct.Controls.Add(this.dtActPeriodEnd);
            this.groupBoxAct.Controls.Add(this.dtActPeriodStart);
            this.groupBoxAct.Controls.Add(this.labelPeriod);
            this.groupBoxAct.Controls.Add(this.numActValueNewCounter);
            this.groupBoxAct.Controls.Add(this.labelActValueOld);
            this.groupBoxAct.Controls.Add(this.btnActHelp);
            this.groupBoxAct.Controls.Add(this.tbActName);
            this.groupBoxAct.Controls.Add(this.labelActName);
            this.groupBoxAct.Controls.Add(this.numActValueDif);
            this.groupBoxAct.Controls.Add(this.btnCounter4Act);
            this.groupBoxAct.Controls.Add(this.dtActDate);
            this.groupBoxAct.Controls.Add(this.labelActDate);
            this.groupBoxAct.Controls.Add(this.labelActValue);
            this.groupBoxAct.Location = new System.Drawing.Point(349, 300);
            this.groupBoxAct.Name = "groupBoxAct";
            this.groupBoxAct.Size = new System.Drawing.Size(272, 211);
            this.groupBoxAct.TabIndex = 39;
            this.groupBoxAct.TabStop = false;
            this.groupBoxAct.Text = "Новый счетчик на основе Акта";
            // 
            // cbAddNewCounter
            // 
            this.cbAddNewCounter.AutoSize = true;
            this.cbAddNewCounter.Checked = true;
            this.cbAddNewCounter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAddNewCounter.Location = new System.Drawing.Point(15, 119);
            this.cbAddNewCounter.Name = "cbAddNewCounter";
            this.cbAddNewCounter.Size = new System.Drawing.Size(195, 17);
            this.cbAddNewCounter.TabIndex = 48;
            this.cbAddNewCounter.Text = "Создать новый Открытый счетик";
            this.cbAddNewCounter.UseVisualStyleBackColor = true;
            this.cbAddNewCounter.CheckedChanged += new System.EventHandler(this.cbAddNewCounter_CheckedChanged);
            // 
            // labelTransaction
            // 
            this.labelTransaction.AutoSize = true;
            this.labelTransaction.Location = new System.Drawing.Point(12, 164);
            this.labelTransaction.Name = "labelTransaction";
            this.labelTransaction.Size = new System.Drawing.Size(67, 13);
            this.labelTransaction.TabIndex = 47;
            this.labelTransaction.Tag = "Перерасчет: {0}({1})";
            this.labelTransaction.Text = "Перерасчет";
            // 
            // dtActPeriodEnd
            // 
            this.dtActPeriodEnd.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtActPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtActPeriodEnd.Location = new System.Drawing.Point(185, 21);
            this.dtActPeriodEnd.Name = "dtActPeriodEnd";
            this.dtActPeriodEnd.Size = new System.Drawing.Size(80, 20);
            this.dtActPeriodEnd.TabIndex = 46;
            // 
            // dtActPeriodStart
            // 
            this.dtActPeriodStart.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtActPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtActPeriodStart.Location = new System.Drawing.Point(100, 21);
            this.dtActPeriodStart.Name = "dtActPeriodStart";
            this.dtActPeriodStart.Size = new System.Drawing.Size(80, 20);
            this.dtActPeriodStart.TabIndex = 44;
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(9, 24);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(85, 13);
            this.labelPeriod.TabIndex = 45;
            this.labelPeriod.Text = "Перерасчет за:";
            // 
            // numActValueNewCounter
            // 
            this.numActValueNewCounter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numActValueNewCounter.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numActValueNewCounter.DecimalPlaces = 8;
            this.numActValueNewCounter.ForeColor = System.Drawing.Color.Black;
            this.numActValueNewCounter.Location = new System.Drawing.Point(145, 142);
            this.numActValueNewCounter.Maximum = new decimal(new int[] {
            253190144,
            23280736,
            0,
            0});
            this.numActValueNewCounter.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numActValueNewCounter.Name = "numActValueNewCounter";
            this.numActValueNewCounter.Size = new System.Drawing.Size(120, 20);
            this.numActValueNewCounter.TabIndex = 43;
            this.numActValueNewCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numActValueNewCounter.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // labelActValueOld
            // 
            this.labelActValueOld.AutoSize = true;
            this.labelActValueOld.Location = new System.Drawing.Point(13, 144);
            this.labelActValueOld.Name = "labelActValueOld";
            this.labelActValueOld.Size = new System.Drawing.Size(125, 13);
            this.labelActValueOld.TabIndex = 42;
            this.labelActValueOld.Text = "Показание, начальное:";
            // 
            // btnActHelp
            // 
            this.btnActHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnActHelp.Location = new System.Drawing.Point(93, 181);
            this.btnActHelp.Name = "btnActHelp";
            this.btnActHelp.Size = new System.Drawing.Size(22, 23);
            this.btnActHelp.TabIndex = 41;
            this.btnActHelp.Text = "?";
            this.btnActHelp.UseVisualStyleBackColor = true;
            this.btnActHelp.Click += new System.EventHandler(this.btnActHelp_Click);
            // 
            // tbActName
            // 
            this.tbActName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbActName.Location = new System.Drawing.Point(145, 72);
            this.tbActName.MaxLength = 50;
            this.tbActName.Name = "tbActName";
            this.tbActName.Size = new System.Drawing.Size(120, 20);
            this.tbActName.TabIndex = 39;
            // 
            // labelActName
            // 
            this.labelActName.AutoSize = true;
            this.labelActName.Location = new System.Drawing.Point(9, 75);
            this.labelActName.Name = "labelActName";
            this.labelActName.Size = new System.Drawing.Size(69, 13);
            this.labelActName.TabIndex = 40;
            this.labelActName.Text = "Акт (номер):";
            // 
            // numActValueDif
            // 
            this.numActValueDif.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numActValueDif.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numActValueDif.DecimalPlaces = 8;
            this.numActValueDif.ForeColor = System.Drawing.Color.Black;
            this.numActValueDif.Location = new System.Drawing.Point(145, 95);
            this.numActValueDif.Maximum = new decimal(new int[] {
            253190144,
            23280736,
            0,
            0});
            this.numActValueDif.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numActValueDif.Name = "numActValueDif";
            this.numActValueDif.Size = new System.Drawing.Size(120, 20);
            this.numActValueDif.TabIndex = 38;
            this.numActValueDif.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numActValueDif.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // btnCounter4Act
            // 
            this.btnCounter4Act.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCounter4Act.Location = new System.Drawing.Point(8, 181);
            this.btnCounter4Act.Name = "btnCounter4Act";
            this.btnCounter4Act.Size = new System.Drawing.Size(79, 23);
            this.btnCounter4Act.TabIndex = 36;
            this.btnCounter4Act.Text = "Сохранить";
            this.btnCounter4Act.UseVisualStyleBackColor = true;
            this.btnCounter4Act.Click += new System.EventHandler(this.btnCounter4Act_Click);
            // 
            // dtActDate
            // 
            this.dtActDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtActDate.Enabled = false;
            this.dtActDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtActDate.Location = new System.Drawing.Point(185, 47);
            this.dtActDate.Name = "dtActDate";
            this.dtActDate.Size = new System.Drawing.Size(80, 20);
            this.dtActDate.TabIndex = 33;
            // 
            // labelActDate
            // 
            this.labelActDate.AutoSize = true;
            this.labelActDate.Location = new System.Drawing.Point(9, 48);
            this.labelActDate.Name = "labelActDate";
            this.labelActDate.Size = new System.Drawing.Size(93, 13);
            this.labelActDate.TabIndex = 32;
            this.labelActDate.Text = "Дата показания:";
            // 
            // labelActValue
            // 
            this.labelActValue.AutoSize = true;
            this.labelActValue.Location = new System.Drawing.Point(9, 99);
            this.labelActValue.Name = "labelActValue";
            this.labelActValue.Size = new System.Drawing.Size(88, 13);
            this.labelActValue.TabIndex = 1;
            this.labelActValue.Text = "Дельта по акту:";
            // 
            // labelSpecialProperty
            // 
            this.labelSpecialProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSpecialProperty.AutoSize = true;
            this.labelSpecialProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSpecialProperty.Location = new System.Drawing.Point(8, 277);
            this.labelSpecialProperty.Name = "labelSpecialProperty";
            this.labelSpecialProperty.Size = new System.Drawing.Size(82, 17);
            this.labelSpecialProperty.TabIndex = 23;
            this.labelSpecialProperty.Text = "Свойство:";
            // 
            // tbUsagePercent
            // 
            this.tbUsagePercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbUsagePercent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbUsagePercent.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.tbUsagePercent.DecimalPlaces = 2;
            this.tbUsagePercent.ForeColor = System.Drawing.Color.Black;
            this.tbUsagePercent.Location = new System.Drawing.Point(118, 385);
            this.tbUsagePercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.tbUsagePercent.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbUsagePercent.Name = "tbUsagePercent";
            this.tbUsagePercent.Size = new System.Drawing.Size(225, 20);
            this.tbUsagePercent.TabIndex = 15;
            this.tbUsagePercent.Tag = "";
            this.tbUsagePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUsagePercent.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // rbViewOpenCounters
            // 
            this.rbViewOpenCounters.AutoSize = true;
            this.rbViewOpenCounters.Location = new System.Drawing.Point(122, 16);
            this.rbViewOpenCounters.Name = "rbViewOpenCounters";
            this.rbViewOpenCounters.Size = new System.Drawing.Size(125, 17);
            this.rbViewOpenCounters.TabIndex = 1;
            this.rbViewOpenCounters.TabStop = true;
            this.rbViewOpenCounters.Text = "Открытые счетчики";
            this.rbViewOpenCounters.UseVisualStyleBackColor = true;
            // 
            // btnCounterDelete
            // 
            this.btnCounterDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterDelete.Location = new System.Drawing.Point(177, 530);
            this.btnCounterDelete.Name = "btnCounterDelete";
            this.btnCounterDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterDelete.TabIndex = 22;
            this.btnCounterDelete.Text = "Удалить";
            this.btnCounterDelete.UseVisualStyleBackColor = true;
            this.btnCounterDelete.Click += new System.EventHandler(this.btnCounterDelete_Click);
            // 
            // rbViewAllCounters
            // 
            this.rbViewAllCounters.AutoSize = true;
            this.rbViewAllCounters.Location = new System.Drawing.Point(8, 16);
            this.rbViewAllCounters.Name = "rbViewAllCounters";
            this.rbViewAllCounters.Size = new System.Drawing.Size(92, 17);
            this.rbViewAllCounters.TabIndex = 0;
            this.rbViewAllCounters.TabStop = true;
            this.rbViewAllCounters.Text = "Все счетчики";
            this.rbViewAllCounters.UseVisualStyleBackColor = true;
            this.rbViewAllCounters.CheckedChanged += new System.EventHandler(this.rbViewAllCounters_CheckedChanged);
            // 
            // btnCounterSave
            // 
            this.btnCounterSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterSave.Location = new System.Drawing.Point(258, 530);
            this.btnCounterSave.Name = "btnCounterSave";
            this.btnCounterSave.Size = new System.Drawing.Size(75, 23);
            this.btnCounterSave.TabIndex = 4;
            this.btnCounterSave.Text = "Сохранить";
            this.btnCounterSave.UseVisualStyleBackColor = true;
            this.btnCounterSave.Click += new System.EventHandler(this.btnCounterSave_Click);
            // 
            // lvCounters
            // 
            this.lvCounters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCounters.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvCounters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chaverage,
            this.chService,
            this.chStart,
            this.chEnd,
            this.chModel});
            this.lvCounters.FullRowSelect = true;
            this.lvCounters.GridLines = true;
            this.lvCounters.HideSelection = false;
            this.lvCounters.Location = new System.Drawing.Point(3, 35);
            this.lvCounters.MultiSelect = false;
            this.lvCounters.Name = "lvCounters";
            this.lvCounters.Size = new System.Drawing.Size(618, 237);
            this.lvCounters.TabIndex = 8;
            this.lvCounters.UseCompatibleStateImageBehavior = false;
            this.lvCounters.View = System.Windows.Forms.View.Details;
            this.lvCounters.SelectedIndexChanged += new System.EventHandler(this.lvCounters_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "Наименование";
            this.chName.Width = 140;
            // 
            // chaverage
            // 
            this.chaverage.Text = "Ср/Акт";
            this.chaverage.Width = 50;
            // 
            // chService
            // 
            this.chService.Text = "Услуга";
            this.chService.Width = 190;
            // 
            // chStart
            // 
            this.chStart.Text = "Установлен";
            this.chStart.Width = 80;
            // 
            // chEnd
            // 
            this.chEnd.Text = "Снят";
            this.chEnd.Width = 80;
            // 
            // chModel
            // 
            this.chModel.Text = "Модель";
            this.chModel.Width = 120;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 389);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "% использования:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbName.Location = new System.Drawing.Point(118, 297);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(225, 20);
            this.tbName.TabIndex = 11;
            // 
            // labelCalibrationDate
            // 
            this.labelCalibrationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCalibrationDate.AutoSize = true;
            this.labelCalibrationDate.Location = new System.Drawing.Point(4, 462);
            this.labelCalibrationDate.Name = "labelCalibrationDate";
            this.labelCalibrationDate.Size = new System.Drawing.Size(78, 13);
            this.labelCalibrationDate.TabIndex = 16;
            this.labelCalibrationDate.Text = "Дата калибр.:";
            // 
            // btnCounterAdd
            // 
            this.btnCounterAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterAdd.Location = new System.Drawing.Point(6, 530);
            this.btnCounterAdd.Name = "btnCounterAdd";
            this.btnCounterAdd.Size = new System.Drawing.Size(75, 23);
            this.btnCounterAdd.TabIndex = 10;
            this.btnCounterAdd.Text = "Новый";
            this.btnCounterAdd.UseVisualStyleBackColor = true;
            this.btnCounterAdd.Click += new System.EventHandler(this.btnCounterAdd_Click);
            // 
            // dtCloseDate
            // 
            this.dtCloseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtCloseDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtCloseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCloseDate.Location = new System.Drawing.Point(100, 434);
            this.dtCloseDate.Name = "dtCloseDate";
            this.dtCloseDate.Size = new System.Drawing.Size(78, 20);
            this.dtCloseDate.TabIndex = 16;
            // 
            // labelReleaseDate
            // 
            this.labelReleaseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelReleaseDate.AutoSize = true;
            this.labelReleaseDate.Location = new System.Drawing.Point(184, 440);
            this.labelReleaseDate.Name = "labelReleaseDate";
            this.labelReleaseDate.Size = new System.Drawing.Size(76, 13);
            this.labelReleaseDate.TabIndex = 18;
            this.labelReleaseDate.Text = "Предыдущая:";
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbNumber.Location = new System.Drawing.Point(118, 319);
            this.tbNumber.MaxLength = 100;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(225, 20);
            this.tbNumber.TabIndex = 12;
            this.tbNumber.TextChanged += new System.EventHandler(this.tbNumber_TextChanged);
            // 
            // labelModel
            // 
            this.labelModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(4, 344);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(49, 13);
            this.labelModel.TabIndex = 12;
            this.labelModel.Text = "Модель:";
            // 
            // cbService
            // 
            this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(118, 363);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(225, 21);
            this.cbService.TabIndex = 14;
            // 
            // dtCalibrationDate
            // 
            this.dtCalibrationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtCalibrationDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCalibrationDate.Location = new System.Drawing.Point(100, 458);
            this.dtCalibrationDate.Name = "dtCalibrationDate";
            this.dtCalibrationDate.Size = new System.Drawing.Size(78, 20);
            this.dtCalibrationDate.TabIndex = 17;
            // 
            // labelCloseDate
            // 
            this.labelCloseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCloseDate.AutoSize = true;
            this.labelCloseDate.Location = new System.Drawing.Point(4, 438);
            this.labelCloseDate.Name = "labelCloseDate";
            this.labelCloseDate.Size = new System.Drawing.Size(74, 13);
            this.labelCloseDate.TabIndex = 17;
            this.labelCloseDate.Text = "Дата снятия:";
            // 
            // dtSetupDate
            // 
            this.dtSetupDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtSetupDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtSetupDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSetupDate.Location = new System.Drawing.Point(100, 412);
            this.dtSetupDate.Name = "dtSetupDate";
            this.dtSetupDate.Size = new System.Drawing.Size(78, 20);
            this.dtSetupDate.TabIndex = 15;
            // 
            // labelService
            // 
            this.labelService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(4, 366);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 12;
            this.labelService.Text = "Услуга:";
            // 
            // labelNumber
            // 
            this.labelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(4, 322);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 14;
            this.labelNumber.Text = "Номер:";
            // 
            // labelName
            // 
            this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(4, 300);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(86, 13);
            this.labelName.TabIndex = 13;
            this.labelName.Text = "Наименование:";
            // 
            // cbModel
            // 
            this.cbModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(118, 341);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(225, 21);
            this.cbModel.TabIndex = 13;
            // 
            // dtReleaseDate
            // 
            this.dtReleaseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtReleaseDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtReleaseDate.Enabled = false;
            this.dtReleaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtReleaseDate.Location = new System.Drawing.Point(265, 436);
            this.dtReleaseDate.Name = "dtReleaseDate";
            this.dtReleaseDate.Size = new System.Drawing.Size(78, 20);
            this.dtReleaseDate.TabIndex = 18;
            // 
            // labelSetupDate
            // 
            this.labelSetupDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSetupDate.AutoSize = true;
            this.labelSetupDate.Location = new System.Drawing.Point(4, 416);
            this.labelSetupDate.Name = "labelSetupDate";
            this.labelSetupDate.Size = new System.Drawing.Size(91, 13);
            this.labelSetupDate.TabIndex = 17;
            this.labelSetupDate.Text = "Дата установки:";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 569F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 569F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(414, 569);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbGkhImportCounterRegistrationResult);
            this.groupBox4.Controls.Add(this.labelGkhImportCounterRegistrationResult);
            this.groupBox4.Controls.Add(this.btnValueConvert);
            this.groupBox4.Controls.Add(this.numCounterRegistrationValueKwt);
            this.groupBox4.Controls.Add(this.btnCounterValueAddRec);
            this.groupBox4.Controls.Add(this.tbComment);
            this.groupBox4.Controls.Add(this.btnCounterValueDelete);
            this.groupBox4.Controls.Add(this.lvCounterReg);
            this.groupBox4.Controls.Add(this.btnCounterValueSave);
            this.groupBox4.Controls.Add(this.lblComment);
            this.groupBox4.Controls.Add(this.btnCounterValueAdd);
            this.groupBox4.Controls.Add(this.rbCurrent6Month);
            this.groupBox4.Controls.Add(this.numCounterRegistrationValue);
            this.groupBox4.Controls.Add(this.rbAll);
            this.groupBox4.Controls.Add(this.dtCounterRegistrationDate);
            this.groupBox4.Controls.Add(this.labeldtCounterRegistrationDate);
            this.groupBox4.Controls.Add(this.labelCounterRegistrationValue);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(408, 563);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Показания счетчика:";
            // 
            // btnValueConvert
            // 
            this.btnValueConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnValueConvert.Location = new System.Drawing.Point(218, 396);
            this.btnValueConvert.Name = "btnValueConvert";
            this.btnValueConvert.Size = new System.Drawing.Size(87, 23);
            this.btnValueConvert.TabIndex = 62;
            this.btnValueConvert.Text = "ГКалл <- КВт";
            this.btnValueConvert.UseVisualStyleBackColor = true;
            this.btnValueConvert.Visible = false;
            this.btnValueConvert.Click += new System.EventHandler(this.btnValueConvert_Click);
            // 
            // numCounterRegistrationValueKwt
            // 
            this.numCounterRegistrationValueKwt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numCounterRegistrationValueKwt.DecimalPlaces = 4;
            this.numCounterRegistrationValueKwt.Location = new System.Drawing.Point(311, 398);
            this.numCounterRegistrationValueKwt.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numCounterRegistrationValueKwt.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numCounterRegistrationValueKwt.Name = "numCounterRegistrationValueKwt";
            this.numCounterRegistrationValueKwt.Size = new System.Drawing.Size(90, 20);
            this.numCounterRegistrationValueKwt.TabIndex = 61;
            this.numCounterRegistrationValueKwt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterRegistrationValueKwt.Visible = false;
            this.numCounterRegistrationValueKwt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numCounterRegistrationValueKwt_KeyUp);
            // 
            // btnCounterValueAddRec
            // 
            this.btnCounterValueAddRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueAddRec.Location = new System.Drawing.Point(3, 532);
            this.btnCounterValueAddRec.Name = "btnCounterValueAddRec";
            this.btnCounterValueAddRec.Size = new System.Drawing.Size(208, 23);
            this.btnCounterValueAddRec.TabIndex = 59;
            this.btnCounterValueAddRec.Text = "Добавить перерасчет";
            this.btnCounterValueAddRec.UseVisualStyleBackColor = true;
            this.btnCounterValueAddRec.Visible = false;
            this.btnCounterValueAddRec.Click += new System.EventHandler(this.btnCounterValueAddRec_Click);
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbComment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbComment.Enabled = false;
            this.tbComment.Location = new System.Drawing.Point(101, 423);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(300, 31);
            this.tbComment.TabIndex = 35;
            this.tbComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbComment_KeyDown);
            // 
            // btnCounterValueDelete
            // 
            this.btnCounterValueDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueDelete.Location = new System.Drawing.Point(125, 503);
            this.btnCounterValueDelete.Name = "btnCounterValueDelete";
            this.btnCounterValueDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterValueDelete.TabIndex = 5;
            this.btnCounterValueDelete.Text = "Удалить";
            this.btnCounterValueDelete.UseVisualStyleBackColor = true;
            this.btnCounterValueDelete.Click += new System.EventHandler(this.btnCounterValueDelete_Click);
            // 
            // lvCounterReg
            // 
            this.lvCounterReg.AllColumns.Add(this.chCounterValueDate);
            this.lvCounterReg.AllColumns.Add(this.chCounterValue);
            this.lvCounterReg.AllColumns.Add(this.chCounterValueDelta);
            this.lvCounterReg.AllColumns.Add(this.olvRecalculation);
            this.lvCounterReg.AllColumns.Add(this.chComment);
            this.lvCounterReg.AlternateRowBackColor = System.Drawing.Color.White;
            this.lvCounterReg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCounterReg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvCounterReg.CellEditUseWholeCell = false;
            this.lvCounterReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCounterValueDate,
            this.chCounterValue,
            this.chCounterValueDelta,
            this.olvRecalculation,
            this.chComment});
            this.lvCounterReg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvCounterReg.EmptyListMsg = "";
            this.lvCounterReg.FullRowSelect = true;
            this.lvCounterReg.GridLines = true;
            this.lvCounterReg.HeaderWordWrap = true;
            this.lvCounterReg.HideSelection = false;
            this.lvCounterReg.IsSearchOnSortColumn = false;
            this.lvCounterReg.Location = new System.Drawing.Point(3, 35);
            this.lvCounterReg.MenuLabelColumns = "";
            this.lvCounterReg.MenuLabelGroupBy = "";
            this.lvCounterReg.MenuLabelLockGroupingOn = "";
            this.lvCounterReg.MenuLabelSelectColumns = "";
            this.lvCounterReg.MenuLabelSortAscending = "";
            this.lvCounterReg.MenuLabelSortDescending = "";
            this.lvCounterReg.MenuLabelTurnOffGroups = "";
            this.lvCounterReg.MenuLabelUnlockGroupingOn = "";
            this.lvCounterReg.MenuLabelUnsort = "";
            this.lvCounterReg.MultiSelect = false;
            this.lvCounterReg.Name = "lvCounterReg";
            this.lvCounterReg.OverlayText.Text = "";
            this.lvCounterReg.PersistentCheckBoxes = false;
            this.lvCounterReg.SelectAllOnControlA = false;
            this.lvCounterReg.SelectColumnsMenuStaysOpen = false;
            this.lvCounterReg.SelectColumnsOnRightClick = false;
            this.lvCounterReg.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.lvCounterReg.ShowFilterMenuOnRightClick = false;
            this.lvCounterReg.ShowGroups = false;
            this.lvCounterReg.ShowItemToolTips = true;
            this.lvCounterReg.ShowSortIndicators = false;
            this.lvCounterReg.Size = new System.Drawing.Size(399, 332);
            this.lvCounterReg.SortGroupItemsByPrimaryColumn = false;
            this.lvCounterReg.SpaceBetweenGroups = 3;
            this.lvCounterReg.TabIndex = 7;
            this.lvCounterReg.UseAlternatingBackColors = true;
            this.lvCounterReg.UseCompatibleStateImageBehavior = false;
            this.lvCounterReg.UseHotItem = true;
            this.lvCounterReg.UseTranslucentHotItem = true;
            this.lvCounterReg.UseTranslucentSelection = true;
            this.lvCounterReg.View = System.Windows.Forms.View.Details;
            this.lvCounterReg.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.lvCounterReg_FormatRow);
            this.lvCounterReg.SelectedIndexChanged += new System.EventHandler(this.dlvCounterReg_SelectedIndexChanged);
            // 
            // chCounterValueDate
            // 
            this.chCounterValueDate.AspectName = "Date";
            this.chCounterValueDate.AspectToStringFormat = "{0:d}";
            this.chCounterValueDate.Groupable = false;
            this.chCounterValueDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chCounterValueDate.IsEditable = false;
            this.chCounterValueDate.Searchable = false;
            this.chCounterValueDate.Sortable = false;
            this.chCounterValueDate.Text = "Дата показания";
            this.chCounterValueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chCounterValueDate.UseFiltering = false;
            this.chCounterValueDate.Width = 98;
            // 
            // chCounterValue
            // 
            this.chCounterValue.AspectName = "Value";
            this.chCounterValue.AspectToStringFormat = "{0:N8}";
            this.chCounterValue.Groupable = false;
            this.chCounterValue.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chCounterValue.IsEditable = false;
            this.chCounterValue.Searchable = false;
            this.chCounterValue.Sortable = false;
            this.chCounterValue.Text = "Показание";
            this.chCounterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCounterValue.UseFiltering = false;
            this.chCounterValue.Width = 94;
            this.chCounterValue.WordWrap = true;
            // 
            // chCounterValueDelta
            // 
            this.chCounterValueDelta.AspectName = "Delta";
            this.chCounterValueDelta.AspectToStringFormat = "{0:N8}";
            this.chCounterValueDelta.Groupable = false;
            this.chCounterValueDelta.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chCounterValueDelta.IsEditable = false;
            this.chCounterValueDelta.Searchable = false;
            this.chCounterValueDelta.Sortable = false;
            this.chCounterValueDelta.Text = "Расход";
            this.chCounterValueDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCounterValueDelta.UseFiltering = false;
            this.chCounterValueDelta.Width = 96;
            // 
            // olvRecalculation
            // 
            this.olvRecalculation.AspectName = "GetTransactionRegisterIdToString";
            this.olvRecalculation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvRecalculation.Text = "Перерасчет";
            this.olvRecalculation.Width = 95;
            // 
            // chComment
            // 
            this.chComment.AspectName = "Note";
            this.chComment.Groupable = false;
            this.chComment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chComment.IsEditable = false;
            this.chComment.Searchable = false;
            this.chComment.Sortable = false;
            this.chComment.Text = "Примечание";
            this.chComment.UseFiltering = false;
            this.chComment.Width = 250;
            // 
            // btnCounterValueSave
            // 
            this.btnCounterValueSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueSave.Location = new System.Drawing.Point(206, 503);
            this.btnCounterValueSave.Name = "btnCounterValueSave";
            this.btnCounterValueSave.Size = new System.Drawing.Size(75, 23);
            this.btnCounterValueSave.TabIndex = 33;
            this.btnCounterValueSave.Text = "Сохранить";
            this.btnCounterValueSave.UseVisualStyleBackColor = true;
            this.btnCounterValueSave.Click += new System.EventHandler(this.btnCounterValueSave_Click);
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(7, 426);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(80, 13);
            this.lblComment.TabIndex = 34;
            this.lblComment.Text = "Комментарий:";
            // 
            // btnCounterValueAdd
            // 
            this.btnCounterValueAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueAdd.Location = new System.Drawing.Point(4, 503);
            this.btnCounterValueAdd.Name = "btnCounterValueAdd";
            this.btnCounterValueAdd.Size = new System.Drawing.Size(75, 23);
            this.btnCounterValueAdd.TabIndex = 3;
            this.btnCounterValueAdd.Text = "Новый";
            this.btnCounterValueAdd.UseVisualStyleBackColor = true;
            this.btnCounterValueAdd.Click += new System.EventHandler(this.btnCounterValueAdd_Click);
            // 
            // rbCurrent6Month
            // 
            this.rbCurrent6Month.AutoSize = true;
            this.rbCurrent6Month.Location = new System.Drawing.Point(117, 16);
            this.rbCurrent6Month.Name = "rbCurrent6Month";
            this.rbCurrent6Month.Size = new System.Drawing.Size(147, 17);
            this.rbCurrent6Month.TabIndex = 1;
            this.rbCurrent6Month.TabStop = true;
            this.rbCurrent6Month.Text = "Последние 6 показаний";
            this.rbCurrent6Month.UseVisualStyleBackColor = true;
            // 
            // numCounterRegistrationValue
            // 
            this.numCounterRegistrationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numCounterRegistrationValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numCounterRegistrationValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numCounterRegistrationValue.DecimalPlaces = 8;
            this.numCounterRegistrationValue.Enabled = false;
            this.numCounterRegistrationValue.ForeColor = System.Drawing.Color.Black;
            this.numCounterRegistrationValue.Location = new System.Drawing.Point(101, 398);
            this.numCounterRegistrationValue.Maximum = new decimal(new int[] {
            253190144,
            23280736,
            0,
            0});
            this.numCounterRegistrationValue.Minimum = new decimal(new int[] {
            253190144,
            23280736,
            0,
            -2147483648});
            this.numCounterRegistrationValue.Name = "numCounterRegistrationValue";
            this.numCounterRegistrationValue.Size = new System.Drawing.Size(110, 20);
            this.numCounterRegistrationValue.TabIndex = 33;
            this.numCounterRegistrationValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterRegistrationValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            this.numCounterRegistrationValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numCounterValue_KeyDown);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(8, 16);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // dtCounterRegistrationDate
            // 
            this.dtCounterRegistrationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtCounterRegistrationDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtCounterRegistrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCounterRegistrationDate.Location = new System.Drawing.Point(101, 374);
            this.dtCounterRegistrationDate.Name = "dtCounterRegistrationDate";
            this.dtCounterRegistrationDate.Size = new System.Drawing.Size(110, 20);
            this.dtCounterRegistrationDate.TabIndex = 31;
            // 
            // labeldtCounterRegistrationDate
            // 
            this.labeldtCounterRegistrationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labeldtCounterRegistrationDate.AutoSize = true;
            this.labeldtCounterRegistrationDate.Location = new System.Drawing.Point(6, 377);
            this.labeldtCounterRegistrationDate.Name = "labeldtCounterRegistrationDate";
            this.labeldtCounterRegistrationDate.Size = new System.Drawing.Size(93, 13);
            this.labeldtCounterRegistrationDate.TabIndex = 1;
            this.labeldtCounterRegistrationDate.Text = "Дата показания:";
            // 
            // labelCounterRegistrationValue
            // 
            this.labelCounterRegistrationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterRegistrationValue.AutoSize = true;
            this.labelCounterRegistrationValue.Location = new System.Drawing.Point(7, 401);
            this.labelCounterRegistrationValue.Name = "labelCounterRegistrationValue";
            this.labelCounterRegistrationValue.Size = new System.Drawing.Size(66, 13);
            this.labelCounterRegistrationValue.TabIndex = 0;
            this.labelCounterRegistrationValue.Text = "Показание:";
            //
            // panel1
            // 
            this.panel1.Controls.Add(this.accountPicker1);
            this.panel1.Controls.Add(this.btHide);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1051, 64);
            this.panel1.TabIndex = 18;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(3, 36);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(1042, 26);
            this.accountPicker1.TabIndex = 1;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(907, 7);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(138, 23);
            this.btHide.TabIndex = 11;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(767, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "К форме редактора ЛС";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(7, 7);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(184, 22);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Редактор счетчиков";
            // 
            // labelGkhImportCounterRegistrationResult
            // 
            this.labelGkhImportCounterRegistrationResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGkhImportCounterRegistrationResult.AutoSize = true;
            this.labelGkhImportCounterRegistrationResult.Location = new System.Drawing.Point(7, 458);
            this.labelGkhImportCounterRegistrationResult.Name = "labelGkhImportCounterRegistrationResult";
            this.labelGkhImportCounterRegistrationResult.Size = new System.Drawing.Size(74, 39);
            this.labelGkhImportCounterRegistrationResult.TabIndex = 63;
            this.labelGkhImportCounterRegistrationResult.Text = "Результат\r\nимпорта\r\nна ГИС ЖКХ:";
            // 
            // tbGkhImportCounterRegistrationResult
            // 
            this.tbGkhImportCounterRegistrationResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbGkhImportCounterRegistrationResult.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbGkhImportCounterRegistrationResult.Enabled = false;
            this.tbGkhImportCounterRegistrationResult.Location = new System.Drawing.Point(101, 462);
            this.tbGkhImportCounterRegistrationResult.Multiline = true;
            this.tbGkhImportCounterRegistrationResult.Name = "tbGkhImportCounterRegistrationResult";
            this.tbGkhImportCounterRegistrationResult.ReadOnly = true;
            this.tbGkhImportCounterRegistrationResult.Size = new System.Drawing.Size(300, 35);
            this.tbGkhImportCounterRegistrationResult.TabIndex = 64;
            // 
            // CounterEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CounterEditView";
            this.Size = new System.Drawing.Size(1060, 645);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAct.ResumeLayout(false);
            this.groupBoxAct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numActValueNewCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActValueDif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUsagePercent)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterRegistrationValueKwt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvCounterReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterRegistrationValue)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// ObjectBuilder creates a new presenter for the view; the setter links it back to this
        /// view.
        /// </summary>
        [CreateNew]
        public CounterEditViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }

}
