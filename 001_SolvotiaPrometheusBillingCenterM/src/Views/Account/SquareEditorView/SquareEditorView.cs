/*
 * Edits two kinds of dated records for the account chosen in accountPicker1: area periods (total
 * and charged area) and address parameter periods. It also shows a read-only audit history for
 * each kind. OnLoad wires the picker events and loads the parameter types. Picking an account or
 * address reloads both lists through FillFormAccountDetails. Selecting a row copies its Tag object
 * into _accountPeriod or _addressParameter, which the Fill methods push into the editors and the
 * Save handlers read back. StateAccountPeriodEdit and StateParameterEdit read IsNew of that
 * current object, so it must be assigned before they run. Saves and deletes go through the
 * presenter's services, which return an error string or code, and then the lists are reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Audit;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using ListViewItem=System.Windows.Forms.ListViewItem;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.SquareEditorView
{
  [SmartPart]
  public class SquareEditorView : PrometheusView, ISquareEditorView
  {
    /// <summary>
    /// Отображение площади на ЛС.
    /// </summary>
    /// <param name="account">ЛС.</param>
    public void ShowAccountSquare(AccountFullNumber account)
    {
      // Only a real account (id above zero) is pushed into the picker. Auto-show of the account
      // list is switched off around the assignment and turned back on afterwards.
      if (account.AccountId > 0)
      {
        accountPicker1.IsAccountListAutoShow = false;
        accountPicker1.AccountFullNumber = account;
        accountPicker1.IsAccountListAutoShow = true;
      }
    }

    /// <summary>
    /// These two event names are passed to LogEvents after a successful area save or a land-area
    /// parameter save.
    /// </summary>
    private const string AccountSquareChangeEventName = "Смена площади на л/с";
    private const string SquareLandEditEventName = "Внесение/редактирование площади земельного участка";

    /// <summary>
    /// Holds the account last read from the picker; FillFormAccountDetails reloads from its
    /// AccountId and pushes it back into the picker when they differ.
    /// </summary>
    private AccountFullNumber _account;
    /// <summary>
    /// Holds the type currently chosen in cbAddressParameterType; it is copied only into new
    /// parameter records on save.
    /// </summary>
    private AddressParameterType _parameterType;
    /// <summary>
    /// Holds the parameter record being shown or edited: either the Tag of the selected row or a
    /// fresh object. StateParameterEdit dereferences it, so it must never be null when that method
    /// runs.
    /// </summary>
    private AddressParameterPeriod _addressParameter;
    /// <summary>
    /// Holds the area record being shown or edited, taken from the selected row's Tag or freshly
    /// created. Its IsNew flag decides which editors and buttons are enabled.
    /// </summary>
    private AccountPeriod _accountPeriod = null;
    /// <summary>
    /// Keeps the loaded parameter types so that FillAddressParameterPeriod can find the combo item
    /// by Id for an existing record.
    /// </summary>
    private List<AddressParameterType> _listAddressParameterType;

    private SquareEditorViewPresenter _presenter;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ListView lvSquareHistory;
    private System.Windows.Forms.ColumnHeader columnHeaderValue;
    private System.Windows.Forms.ColumnHeader columnHeaderDateFrom;
    private System.Windows.Forms.ColumnHeader columnHeaderDateTo;
    private System.Windows.Forms.ColumnHeader columnHeaderRegister;
    private System.Windows.Forms.DateTimePicker dtSquareStart;
    private System.Windows.Forms.Button btnSaveSquare;
    private System.Windows.Forms.Button btnCancelSquare;
    private System.Windows.Forms.Label labelStartDate;
    private System.Windows.Forms.Label labelSquare;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.MaskedTextBox TextBoxAccountNum;
    private System.Windows.Forms.TextBox textBoxSquareVal;
    private System.Windows.Forms.Label labelEndDate;
    private System.Windows.Forms.DateTimePicker dtSquareEnd;
    private System.Windows.Forms.Button btnBack;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Button btnNewSquare;
    private System.Windows.Forms.Button btnDeleteSquare;
    private System.Windows.Forms.ColumnHeader columnHeaderLivingSquare;
    private System.Windows.Forms.Label labelLivingSquare;
    private Infrastructure.Components.NumericEdit numLivingSquare;
    private Infrastructure.Components.NumericEdit numSquare;
    private Infrastructure.UI.AccountPicker accountPicker1;
    private System.Windows.Forms.TextBox tbComment;
    private System.Windows.Forms.Label labelComment;
    private System.Windows.Forms.ColumnHeader columnHeaderNote;
    private System.Windows.Forms.TextBox tbParameterBaseDocument;
    private System.Windows.Forms.Label labelParameterBaseDocument;
    private Infrastructure.Components.NumericEdit numParameterValue;
    private System.Windows.Forms.Label labelAddressParameterValue;
    private System.Windows.Forms.DateTimePicker dtAddressParameterStart;
    private System.Windows.Forms.Label labelParameterStart;
    private System.Windows.Forms.Label labelParameterEnd;
    private System.Windows.Forms.DateTimePicker dtAddressParameterEnd;
    private System.Windows.Forms.Label labelParameterNote;
    private System.Windows.Forms.TextBox tbParameterNote;
    private System.Windows.Forms.ComboBox cbAddressParameterType;
    private System.Windows.Forms.Label labelAddressParameterType;
    private System.Windows.Forms.ListView lvAddressParameters;
    private System.Windows.Forms.ColumnHeader chParameterType;
    private System.Windows.Forms.ColumnHeader chParameterStart;
    private System.Windows.Forms.ColumnHeader chParameterEnd;
    private System.Windows.Forms.ColumnHeader chParameterValue;
    private System.Windows.Forms.ColumnHeader chParameterRegister;
    private System.Windows.Forms.Button btnNewParameter;
    private System.Windows.Forms.Button btnDeleteParameter;
    private System.Windows.Forms.Button btnCancelParameter;
    private System.Windows.Forms.Button btnSaveParameter;
    private System.Windows.Forms.Button btnAddressParameterMaxDate;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel panelParametrs;
    private System.Windows.Forms.Panel panelSquare;
    private System.Windows.Forms.Button btnDocumentSquareView;
    private System.Windows.Forms.ComboBox cbDocumentSquare;
    private System.Windows.Forms.Label lblDocumentOld;
    private System.Windows.Forms.Button btHide;
    private System.Windows.Forms.RadioButton rbParameterValueNo;
    private System.Windows.Forms.RadioButton rbParameterValueYes;
    private System.Windows.Forms.TabControl tabControlSquare;
    private System.Windows.Forms.TabPage tabPageSquare;
    private System.Windows.Forms.TabPage tabPageSquareStory;
    private System.Windows.Forms.ListView lvSquareHistoryAudit;
    private System.Windows.Forms.ColumnHeader chEventTime;
    private System.Windows.Forms.ColumnHeader chEventUserAudit;
    private System.Windows.Forms.ColumnHeader chEvenStatus;
    private System.Windows.Forms.ColumnHeader chPeriodId;
    private System.Windows.Forms.ColumnHeader chChanges;
    private System.Windows.Forms.Button btnSquareHistoryView;
    private System.Windows.Forms.Label labelSquareAuditChanges;
    private System.Windows.Forms.TextBox tbSquareChangesAudit;
    private System.Windows.Forms.TabControl tabControlParameters;
    private System.Windows.Forms.TabPage tabPageParameters;
    private System.Windows.Forms.TabPage tabPageParametersAudit;
    private System.Windows.Forms.Label labelParametersAuditChanges;
    private System.Windows.Forms.TextBox tbParametersChangesAudit;
    private System.Windows.Forms.ListView lvParametersHistoryAudit;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.Button btnParametersHistoryView;
    private System.Windows.Forms.Button btnSquareMaxDate;

    /// <summary>
    /// Внедренный презентер
    /// </summary>
    [CreateNew]
    public SquareEditorViewPresenter Presenter
    {
      set
      {
        // The setter receives the instance created by the [CreateNew] injection and gives it a
        // back-reference to this view. OnLoad uses _presenter, so injection has to happen before
        // the view loads.
        _presenter = value;
        _presenter.View = this;
      }
    }

    /// <summary>
    /// Конструктор формы.
    /// </summary>
    public SquareEditorView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Инициализация данных на форме
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      // The presenter is told the view is ready before the base load runs and before any of its
      // services are used below.
      _presenter.OnViewReady();
      base.OnLoad(e);

      ViewTitle = labelTitle.Text;
      accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
      accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
      accountPicker1.AddressChanged += AddressSelectedHandler;

      // Each date picker goes through Base.ControlDateTimeLimitSet before its Value is assigned,
      // so the assignments below happen with whatever limits that applies.
      Base.ControlDateTimeLimitSet(dtSquareStart);
      Base.ControlDateTimeLimitSet(dtSquareEnd);
      Base.ControlDateTimeLimitSet(dtAddressParameterStart);
      Base.ControlDateTimeLimitSet(dtAddressParameterEnd);
      // The area start defaults to the first day of the current month, e.g. on 17 May it becomes 1
      // May.
      dtSquareStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
      // New parameter periods start the day after the last charge date, e.g. a last charge on 30
      // April gives 1 May.
      dtAddressParameterStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);

      _presenter.GetAcccounPickerService.GetAddressParameterTypes();
      // типы доп параметров адреса 
      _listAddressParameterType = _presenter.GetAcccounPickerService.GetAddressParameterTypes();
      cbAddressParameterType.Items.AddRange(_listAddressParameterType.ToArray());
      // Selecting index 0 needs at least one parameter type and raises
      // cbAddressParameterType_SelectedIndexChanged, which sets _parameterType and the visibility
      // of the value controls.
      cbAddressParameterType.SelectedIndex = 0;

      accountPicker1.SetAccountNumberFocus();

      // Both current objects are created before the State calls below, because those methods read
      // their IsNew flags.
      _addressParameter = new AddressParameterPeriod();
      _accountPeriod = new AccountPeriod();

      StateAccountPeriodEdit(false);
      StateParameterEdit(false);

      // This sets _parameterType again from the combo, in case the selection event above did not
      // assign it.
      if (cbAddressParameterType.SelectedItem != null)
      {
        _parameterType = (AddressParameterType) cbAddressParameterType.SelectedItem;
      }
    }

    /// <summary>
    /// выбор ЛС.
    /// </summary>    
    public void AccountIdSelectedHandler(object sender, EventArgs e)
    {
      // Any exception from reading the picker or reloading the lists is caught and shown as an
      // "account not found" warning. Because the catch swallows it, the cursor is always restored
      // afterwards.
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        _account = accountPicker1.AccountFullNumber;
        FillFormAccountDetails();
        StateAccountPeriodEdit(false);
        StateParameterEdit(false);
      }
      catch
      {
        Informant.ShowWarning("Лицевой счет не найден");
      }

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Выбор адреса
    /// </summary>
    public void AddressSelectedHandler(object sender, EventArgs e)
    {
      // A new address invalidates both lists and both current objects. The editors are refilled
      // from empty records and the lists stay empty until an account is selected.
      lvSquareHistory.Items.Clear();
      lvAddressParameters.Items.Clear();
      _addressParameter = new AddressParameterPeriod();
      _accountPeriod = new AccountPeriod();
      FillAccountPeriod();
      FillAddressParameterPeriod();
      StateAccountPeriodEdit(false);
      StateParameterEdit(false);
    }

    #region Кнопки управления фомой
    private void btnBack_Click(object sender, EventArgs e)
    {
      // The view goes back with the chosen account when it has a positive id; otherwise it simply
      // exits.
      if (accountPicker1.AccountFullNumber.AccountId > 0)
      {
        _presenter.GoBack(accountPicker1.AccountFullNumber);
      }
      else 
      {
        _presenter.Exit();
      }
    }

    private bool IsSquareValid()
    {
      // Every failed check appends its message to this string. Only negative areas are rejected,
      // so zero passes. The settings service also checks the start and end dates, and its text is
      // appended as well; null or empty text adds nothing. If anything has been collected, one
      // abort dialog shows all of it and false is returned.
      string resultError = "";
      if (numSquare.Value < 0)
      {
        resultError += string.Format("'{1}' должна быть > 0{0}", "\n\r", labelSquare.Text);
      }

      if (numLivingSquare.Value < 0)
      {
        resultError += string.Format("'{1}' должна быть > 0{0}", "\n\r", labelLivingSquare.Text);
      }

      if (dtSquareStart.Value < Base.DatePeriodStart)
      {
        resultError += string.Format("'{1}'меньше допустимой даты{0}", "\n\r", labelStartDate.Text);
      }

      if (accountPicker1.AccountFullNumber == null)
      {
        resultError += string.Format("{1}{0}", "\n\r", "Не выбран лицевой");
      }

      resultError += _presenter.GetSettingService.VerificationPeriodForPrometheus(dtSquareStart.Value.Date, dtSquareEnd.Value.Date);

      if (!string.IsNullOrEmpty(resultError))
      {
        MessageBoxConstant.AddAbort("периода", resultError);
        return false;
      }
      return true;
    }

    private void btnSaveSquare_Click(object sender, EventArgs e)
    {
      if (IsSquareValid())
      {
        // The account and start date are written only to a new record; an existing record keeps
        // the ones it was loaded with. The end date, both areas and the note are always taken from
        // the editors.
        if (_accountPeriod.IsNew)
        {
          _accountPeriod.AccountId = accountPicker1.AccountFullNumber.AccountId;
          _accountPeriod.PeriodStartDate = dtSquareStart.Value;
        }
        _accountPeriod.PeriodEndDate = dtSquareEnd.Value;
        _accountPeriod.Square = numSquare.Value;
        _accountPeriod.LivingSquare = numLivingSquare.Value;
        _accountPeriod.Note = tbComment.Text;

        // The record, together with any document set through cbDocumentSquare, is passed to the
        // register service. Only an exact empty string counts as success; a null or non-empty
        // result is shown as an abort message.
        string resultError = _presenter.GetRegisterService.AddRecalculationBySquare(_accountPeriod);
        if (resultError == string.Empty)
        {
          MessageBoxConstant.AddCompleted("запись о площадях");
          // After a successful save the lists are reloaded and editing is locked. The event is
          // logged only after that, so a failed save is never logged.
          FillFormAccountDetails();
          StateAccountPeriodEdit(false);
          //Запись в соцарь
          _presenter.GetSettingService.LogEvents(AccountSquareChangeEventName, accountPicker1.AccountFullNumber);          
        }
        else
        {
          MessageBoxConstant.AddAbort("записи о площадях", resultError);
        }
      }
    }

    private void btnCancelSquare_Click(object sender, EventArgs e)
    {
      // Cancelling drops any unsaved edits by replacing the current record with a fresh one and
      // refilling the editors from it.
      _accountPeriod = new AccountPeriod();
      FillAccountPeriod();
      StateAccountPeriodEdit(false);
    }

    private void btnNewSquare_Click(object sender, EventArgs e)
    {
      // The fresh record is assigned before StateAccountPeriodEdit so that the delete button stays
      // disabled. FillAccountPeriod then fills in the new-record defaults.
      _accountPeriod = new AccountPeriod();
      StateAccountPeriodEdit(true);
      FillAccountPeriod();
      numSquare.Focus();
    }

    private void btnDeleteSquare_Click(object sender, EventArgs e)
    {
      // Deletion needs a stored record and a confirmed dialog. A result code below 1 (e.g. 0 or
      // -1) is treated as failure and shown as "Ошибка #" followed by the code.
      if (!_accountPeriod.IsNew && MessageBoxConstant.DeleteConfirm("запись о площадях"))
      {
        long resultCode = _presenter.GetAccountService.DeleteAccountPeriod(_accountPeriod.Id);
        if (resultCode < 1)
        {
          MessageBoxConstant.DeleteAbort("записи о площадях", "Ошибка #" + resultCode);
        }
        else
        {
          MessageBoxConstant.DeleteCompleted("запись о площадях");
          FillFormAccountDetails();
          StateAccountPeriodEdit(false);          
        }
      }
    }
    #endregion

    #region Методы

    /// <summary>
    /// Заполнение истории площадей и параметров адреса по выбранному ЛС.
    /// </summary>
    private void FillFormAccountDetails()
    {
      // Nothing is loaded for an account id below 1; both lists then keep their current rows.
      if (_account.AccountId < 1)
      {
        return;
      }
      
      lvSquareHistory.Items.Clear();

      // The account is read fresh and its period collection is cleared before being refilled, so
      // rows are not duplicated on repeated reloads.
      Infrastructure.Interface.BusinessEntities.Common.Account account =
        _presenter.GetAccountService.GetAccountById(_account.AccountId);
      account.ClearAccountPeriods();
      _presenter.GetAccountService.FillAccountPeriodsForAccount(account);

      // When the picker holds a different account object than _account, it is pushed back with
      // list auto-show turned off, the same way ShowAccountSquare does it.
      if (accountPicker1.AccountFullNumber != _account)
      {
        accountPicker1.IsAccountListAutoShow = false;
        accountPicker1.AccountFullNumber = _account;
        accountPicker1.IsAccountListAutoShow = true;
      }
     

      // The last charge date for the picker's heat region is read once and used to colour every
      // row below.
      DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion);
      foreach (var ap in account.AccountPeriods)
      {
        // The row Tag holds the period object itself, and the selection handler later reads it
        // back as _accountPeriod.
        ListViewItem item = lvSquareHistory.Items.Add(new ListViewItem(
          new[]
            {
              string.Format("{0} кв.м.", ap.Square), 
              string.Format("{0} кв.м.", ap.LivingSquare),
              ap.PeriodStartDate.ToShortDateString(),
              Base.GetShortDateByDispayLimit( ap.PeriodEndDate),
              !ap.IsRecalculation ? "-" : ap.TransactionRegisterId.ToString(),
              ap.Note,
            }
          ));
        item.Tag = ap;

        // Recalculation rows replace the register column with GetTransactionRegisterIdToString.
        // They are coloured dark red when their Version is on or before the last charge date, and
        // dark green when it is later. Other rows starting on or before that date turn gray. For
        // example, with a last charge date of 31 March, a plain row starting 1 March is gray and
        // one starting 1 April keeps the default colour.
        if (ap.IsRecalculation)
        {
          item.SubItems[4].Text = ap.GetTransactionRegisterIdToString;
          item.ForeColor = ap.Version <= lastChargeDate ? Color.DarkRed : Color.DarkGreen;
        }
        else if (ap.PeriodStartDate <= lastChargeDate)
        {
          item.ForeColor = Color.Gray;
        }
      }

      lvAddressParameters.Items.Clear();
      // Parameter periods are looked up by account id and the picker's selected address text; the
      // third argument is passed as -1. Each row's Tag holds its period object.
      List<AddressParameterPeriod> listPeriodParameter = _presenter.GetAcccounPickerService.GetAddressParameterPeriods(accountPicker1.AccountFullNumber.AccountId, accountPicker1.SelectedText, -1);
      foreach (var ap in listPeriodParameter)
      {
        ListViewItem item = lvAddressParameters.Items.Add(ap.AddressParameterType.Name);
        item.SubItems.Add(ap.PeriodStart.ToShortDateString());
        item.SubItems.Add(ap.PeriodEnd.ToShortDateString());
        // Boolean parameter types show their yes/no text instead of the numeric quantity. The last
        // column is left blank.
        item.SubItems.Add(ap.AddressParameterType.IsBoolean ? ap.QuantityBooleanToString : ap.Quantity.ToString());
        item.SubItems.Add("");
        item.Tag = ap;
      }
    }

    /// <summary>
    /// Заполнение полей формы площадей значениями
    /// </summary>
    private void FillAccountPeriod()
    {
      // A new record's dates get defaults: the first of the current month as start and 1 January
      // 3001 as end. A stored record's dates are snapped to the first of their months, e.g. 15
      // March becomes 1 March.
      numSquare.Value = _accountPeriod.Square;
      numLivingSquare.Value = _accountPeriod.LivingSquare;
      dtSquareStart.Value = _accountPeriod.IsNew ? new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1) : new DateTime(_accountPeriod.PeriodStartDate.Year, _accountPeriod.PeriodStartDate.Month, 1);
      dtSquareEnd.Value = _accountPeriod.IsNew ? new DateTime(3001,1,1) : new DateTime(_accountPeriod.PeriodEndDate.Year, _accountPeriod.PeriodEndDate.Month, 1);
      tbComment.Text = _accountPeriod.Note;

      //Редактирование разрешено для записей, которые попадают в период, превышающий дату последнего заряда.
      if (!_accountPeriod.IsNew)
      {
        // This runs after the editors are filled and overrides the delete state set by
        // StateAccountPeriodEdit. A recalculation record can be deleted only when its register
        // date is after the last charge date. Any other record can be deleted only when it starts
        // after that date and its end equals Base.DatePeriodMax.
        if (_accountPeriod.IsRecalculation)
        {
          TransactionRegister transRegister = _presenter.GetRegisterService.GetTransactionRegister(_accountPeriod.TransactionRegisterId);
          btnDeleteSquare.Enabled = transRegister.Date > _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion);
        }
        else
        {
          btnDeleteSquare.Enabled = _accountPeriod.PeriodStartDate > _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion) && _accountPeriod.PeriodEndDate == Base.DatePeriodMax;
        }
      }
      // The document combo is refilled for every record shown, so its choices always match the
      // current _accountPeriod.
      FillDocumentList();
    }

    /// <summary>
    /// Заполнение полей формы дополнительных данных по лицевому счету значениями
    /// </summary>
    private void FillAddressParameterPeriod()
    {
      if (_addressParameter != null)
      {
        if (_addressParameter != null &&!_addressParameter.IsNew)
        {
          // For a stored record, the combo is set to the matching type. That can raise the
          // type-change handler, which resets the value controls to 0 and "yes". The lines below
          // must come after this so that the record's own quantity and flag win.
          cbAddressParameterType.SelectedItem = _listAddressParameterType.Find(m => m.Id == _addressParameter.AddressParameterType.Id);
        }       
        numParameterValue.Value = _addressParameter.Quantity;
        rbParameterValueYes.Checked = _addressParameter.QuantityBoolean;
        rbParameterValueNo.Checked = !_addressParameter.QuantityBoolean;
        // New records start the day after the last charge date; stored records show their own
        // start date.
        dtAddressParameterStart.Value = _addressParameter.IsNew ? _presenter.GetSettingService.GetLastChargeDate.AddDays(1) : _addressParameter.PeriodStart;
        dtAddressParameterEnd.Value = _addressParameter.PeriodEnd;
        tbParameterBaseDocument.Text = _addressParameter.BaseDocument;
        tbParameterNote.Text = _addressParameter.Note;
      }
    }
    #endregion

    /// <summary>
    /// выбор записи о площади
    /// </summary>
    private void lvSquareHistory_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The selected row's stored record becomes current, while an empty selection falls back to a
      // fresh record. Editing stays locked either way. FillAccountPeriod runs last so that its
      // delete-button rule takes effect.
      if (lvSquareHistory.SelectedItems.Count > 0)
      {
        _accountPeriod = (AccountPeriod) lvSquareHistory.SelectedItems[0].Tag;
      }
      else
      {
        _accountPeriod = new AccountPeriod();
      }
      StateAccountPeriodEdit(false);
      FillAccountPeriod();
    }

    private void lvAddressParameters_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lvAddressParameters.SelectedItems.Count > 0)
      {
        // Selecting a stored parameter enables editing, but StateParameterEdit then limits it to
        // the end date, base document and note. The object is assigned first because that method
        // reads its IsNew flag.
        _addressParameter = (AddressParameterPeriod)lvAddressParameters.SelectedItems[0].Tag;
        StateParameterEdit(true);
      }
      else
      {
        _addressParameter = new AddressParameterPeriod();
        StateParameterEdit(false);
      }
      FillAddressParameterPeriod();
    }

    /// <summary>
    /// изменение режима редактирования
    /// </summary>
    /// <param name="enable">режим активности редактирования</param>
    private void StateAccountPeriodEdit(bool enable)
    {
      numSquare.Enabled = enable;
      numLivingSquare.Enabled = enable;
      dtSquareStart.Enabled = enable;
      dtSquareEnd.Enabled = enable;
      btnSquareMaxDate.Enabled = enable;
      tbComment.Enabled = enable;
      cbDocumentSquare.Enabled = enable;
      // The New button depends only on whether the picker holds an account with a positive id, not
      // on the edit flag.
      btnNewSquare.Enabled = accountPicker1.AccountFullNumber.AccountId > 0;
      btnDeleteSquare.Enabled = enable && !_accountPeriod.IsNew;
      btnSaveSquare.Enabled = enable;
      btnCancelSquare.Enabled = enable;
    }

    /// <summary>
    /// изменение режима редактирования
    /// </summary>
    /// <param name="enable">режим активности редактирования</param>
    private void StateParameterEdit(bool enable)
    {
      // Type, value and start date can be edited only on a new parameter record. End date,
      // document and note open whenever editing is enabled.
      cbAddressParameterType.Enabled = enable && _addressParameter.IsNew;
      numParameterValue.Enabled = enable && _addressParameter.IsNew;
      rbParameterValueYes.Enabled = enable && _addressParameter.IsNew;
      rbParameterValueNo.Enabled = enable && _addressParameter.IsNew;
      dtAddressParameterStart.Enabled = enable && _addressParameter.IsNew;
      dtAddressParameterEnd.Enabled = enable;
      btnAddressParameterMaxDate.Enabled = enable;
      tbParameterBaseDocument.Enabled = enable;
      tbParameterNote.Enabled = enable;
      btnNewParameter.Enabled = accountPicker1.AccountFullNumber.AccountId > 0;
      btnDeleteParameter.Enabled = enable && !_addressParameter.IsNew;
      btnSaveParameter.Enabled = enable;
      btnCancelParameter.Enabled = enable;
    }

    /// <summary>
    /// Перемещение между полями площадей по нажатию клавиши ВВОД
    /// </summary>
    private void controlFilled_KeyUp(object sender, KeyEventArgs e)
    {
      // Controls are matched by Name. Enter moves focus from total area to charged area, then to
      // start date, end date and finally the save button.
      var controlFilled = (Control) sender;
      if (e.KeyCode == Keys.Return)
      {
        if (controlFilled.Name == numSquare.Name)
        {
          numLivingSquare.Focus();
        }
        else if (controlFilled.Name == numLivingSquare.Name)
        {
          dtSquareStart.Focus();
        }
        else if (controlFilled.Name == dtSquareStart.Name)
        {
          dtSquareEnd.Focus();
        }
        else if (controlFilled.Name == dtSquareEnd.Name)
        {
          btnSaveSquare.Focus();
        }
      }
    }

    /// <summary>
    /// Добавление нового параметра
    /// </summary>
    private void btnNewParameter_Click(object sender, EventArgs e)
    {
      // The editors are refilled from the fresh record before StateParameterEdit enables them, so
      // they open with the new-record defaults.
      _addressParameter = new AddressParameterPeriod();
      FillAddressParameterPeriod();
      StateParameterEdit(true);
      numParameterValue.Focus();
    }

    /// <summary>
    /// Удаление параметра 
    /// </summary>
    private void btnDeleteParameter_Click(object sender, EventArgs e)
    {
      var resultError = "";
      // Only a stored record can be deleted, after confirmation. A null or empty service result
      // means success, and the lists are then reloaded.
      if (!_addressParameter.IsNew && MessageBoxConstant.DeleteConfirm("значение параметра адреса"))
      {
        resultError = _presenter.GetAcccounPickerService.DeleteAddressParameterPeriod(_addressParameter);
        if (!string.IsNullOrEmpty(resultError))
        {
          MessageBoxConstant.DeleteAbort("значения параметра адреса", resultError);
        }
        else
        {
          MessageBoxConstant.DeleteCompleted("значения параметра адреса");
          FillFormAccountDetails();
          StateParameterEdit(false);
        }
      }
    }

    /// <summary>
    /// Сохранение значения параметра адреса
    /// </summary>
    private void btnSaveParameter_Click(object sender, EventArgs e)
    {
      string resultError = "";

      //Проверка значения параметра
      if (numParameterValue.Value < 0)
      {
        Informant.ShowWarning("Внимание! значение параметра должно быть > 0");
        return;
      }

      // The address, type and start date are written only to a new record. A stored record keeps
      // its own, matching the editors that StateParameterEdit locks for it.
      if (_addressParameter.IsNew)
      {
        _addressParameter.Address = accountPicker1.SelectedText;
        _addressParameter.AddressParameterType = _parameterType;
        _addressParameter.PeriodStart = dtAddressParameterStart.Value;
      }
      _addressParameter.Quantity = numParameterValue.Value;
      _addressParameter.PeriodEnd = dtAddressParameterEnd.Value;      
      _addressParameter.BaseDocument = tbParameterBaseDocument.Text;
      _addressParameter.Note = tbParameterNote.Text;
      _addressParameter.QuantityBoolean = rbParameterValueYes.Checked;

      // If the save fails, the edited values stay in _addressParameter and the form stays in edit
      // mode, so the user can correct them and try again.
      resultError = _presenter.GetAcccounPickerService.SaveAddressParameterPeriod(_addressParameter);
      if (!string.IsNullOrEmpty(resultError))
      {
        MessageBoxConstant.AddAbort("значения параметра адреса", resultError);
        return;
      }

      //Запись в соцарь
      if (_addressParameter.AddressParameterType.Id == AddressParameterType.IdForSquareLand)
      {
        _presenter.GetSettingService.LogEvents(SquareLandEditEventName, accountPicker1.AccountFullNumber);
      }

      MessageBoxConstant.AddCompleted("значения параметра адреса");
      FillFormAccountDetails();
      StateParameterEdit(false);
    }

    /// <summary>
    /// Отмена добавления или сохранения значения  параметра адреса
    /// </summary>
    private void btnCancelParameter_Click(object sender, EventArgs e)
    {
      // Cancelling replaces the current record with a fresh one and locks the parameter editors
      // again.
      _addressParameter = new AddressParameterPeriod();
      FillAddressParameterPeriod();
      StateParameterEdit(false);
    }

    /// <summary>
    /// Проставление максимальной даты в дату окончания параметра
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnMaxDate_Click(object sender, EventArgs e)
    {
      // The maximum date is written only while the end picker is editable, so the button has no
      // effect in view mode.
      if (dtAddressParameterEnd.Enabled)
      {
        dtAddressParameterEnd.Value = Base.DatePeriodMax;
      }
    }

    /// <summary>
    /// Проставление максимальной даты в дату окончания площади
    /// </summary>
    private void btnSquareMaxDate_Click(object sender, EventArgs e)
    {
      if (dtSquareEnd.Enabled)
      {
        dtSquareEnd.Value = Base.DatePeriodMax;
      }
    }

    /// <summary>
    /// Выбор типа параметра
    /// </summary>
    private void cbAddressParameterType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Boolean types hide the numeric editor and show the yes/no radios instead. Every type
      // change resets the value to 0 and checks "yes".
      _parameterType = (AddressParameterType) cbAddressParameterType.SelectedItem;
      numParameterValue.Visible = !_parameterType.IsBoolean;
      numParameterValue.Value = 0;
      rbParameterValueYes.Visible = _parameterType.IsBoolean;
      rbParameterValueNo.Visible = _parameterType.IsBoolean;
      rbParameterValueYes.Checked = true;
    }

    /// <summary>
    /// Заполнение списка номеров документов, относящихся к заявке о перепланировке
    /// </summary>
    private void FillDocumentList()
    {
      // A new record, or one whose document is not yet stored, gets every change-area document
      // found for the picker's full number. A record with a stored document gets only that
      // document, matched by Id and selected. Selecting index 0 raises
      // cbDocumentSquare_SelectedIndexChanged, which writes the document back onto the record.
      cbDocumentSquare.Items.Clear();
      if (_accountPeriod.IsNew || _accountPeriod.DocumentPeriod.IsNew)
      {
        List<DocumentPeriod> list = _presenter.GetDocumentService.GetDocumentsByEvent(DocumentPeriod.DocumentEventTypeChangeSquare, true, accountPicker1.AccountFullNumber.FullNumber, true);
        if (list != null && list.Count > 0)
        {
        cbDocumentSquare.Items.AddRange(list.ToArray());
        }
      }
      else
      {
        foreach (var i in _presenter.GetDocumentService.GetDocumentsByFilters(_accountPeriod.DocumentPeriod.Id))
        {
          if (_accountPeriod.DocumentPeriod.Id == i.Id)
          {
            cbDocumentSquare.Items.Add(i);
            cbDocumentSquare.SelectedIndex = 0;
            break;
          }
        }
      }
      // The view button is enabled only while the combo holds at least one document.
      btnDocumentSquareView.Enabled = cbDocumentSquare.Items.Count > 0;
    }

    private void cbDocumentSquare_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cbDocumentSquare.SelectedItem != null)
      {
        // The chosen document is written straight into the current record, so it is saved along
        // with the area. An empty selection stores a fresh DocumentPeriod instead.
        _accountPeriod.DocumentPeriod = (DocumentPeriod) cbDocumentSquare.SelectedItem;
      }
      else
      {
        _accountPeriod.DocumentPeriod = new DocumentPeriod();
      }
    }

    /// <summary>
    /// Просмотр файла документа
    /// </summary>
    private void btnDocumentSquareView_Click(object sender, EventArgs e)
    {
      if (cbDocumentSquare.SelectedIndex < 0)
      {
        return;
      }

      DocumentPeriod selectDocument = (DocumentPeriod)cbDocumentSquare.SelectedItem;
      try
      {
        // The file path is built from the document and the configured documents folder. An empty
        // path means no file is attached. Otherwise Process.Start opens the file with its
        // associated program, and any exception is shown through Informant.ShowError.
        string documentFullName = selectDocument.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);
        if (string.IsNullOrEmpty(documentFullName))
        {
          Informant.ShowWarning("К этому документу файл не прикреплен");
          return;
        }

        System.IO.FileInfo file = new System.IO.FileInfo(documentFullName);
        Process.Start(file.FullName);
      }
      catch (Exception ex)
      {
        Informant.ShowError(ex);
      }
    }

    /// <summary>
    /// Обработка закрытия формы.
    /// </summary>
    protected override void HideView()
    {
      // The picker is reset to its default address before the base class hides the view.
      accountPicker1.SelectDefaultAddress();
      base.HideView();
    }

    /// <summary>
    /// Скрытие формы
    /// </summary>
    private void btHide_Click(object sender, EventArgs e)
    {
      this.HideView();
    }

    private void btnSquareHistoryView_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // Audit rows for the picker's account fill five columns: time, user, status, period id and
      // changes. The columns are then sized to their contents, and tab index 1 switches to the
      // history page.
      List<AuditPeriodHistory> listPeriodHistory = _presenter.GetAccountService.GetPeriodHistoryAccountSquare(accountPicker1.AccountFullNumber);
      lvSquareHistoryAudit.Items.Clear();
      foreach (var history in listPeriodHistory)
      {
        ListViewItem item = lvSquareHistoryAudit.Items.Add(history.EventTime);
        item.SubItems.Add(history.EventUser);
        item.SubItems.Add(history.PeriodStatus);
        item.SubItems.Add(history.Id.ToString());
        item.SubItems.Add(history.Changes);
        item.Tag = history;
      }
      lvSquareHistoryAudit.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
      tabControlSquare.SelectedIndex = 1;
      Cursor.Current = Cursors.Default;
    }

    private void lvSquareHistoryAudit_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only a row whose Tag is an audit record shows its change text. Clearing the selection
      // empties the text box.
      if (lvSquareHistoryAudit.SelectedItems.Count > 0 &&
        lvSquareHistoryAudit.SelectedItems[0].Tag is AuditPeriodHistory)
      {
        var history = (AuditPeriodHistory)lvSquareHistoryAudit.SelectedItems[0].Tag;
        if (history != null)
        {
          tbSquareChangesAudit.Text = history.Changes;
        }
      }
      else
      {
        tbSquareChangesAudit.Text = string.Empty;
      }
    }

    private void lvParametersHistoryAudit_SelectedIndexChanged(object sender, EventArgs e)
    {
      // This works the same as the area audit handler, but for the parameter history list and its
      // text box.
      if (lvParametersHistoryAudit.SelectedItems.Count > 0 &&
        lvParametersHistoryAudit.SelectedItems[0].Tag is AuditPeriodHistory)
      {
        var history = (AuditPeriodHistory)lvParametersHistoryAudit.SelectedItems[0].Tag;
        if (history != null)
        {
          tbParametersChangesAudit.Text = history.Changes;
        }
      }
      else
      {
        tbParametersChangesAudit.Text = string.Empty;
      }
    }
    private void btnParametersHistoryView_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // Parameter audit history is loaded by the picker's selected address rather than by account,
      // and is shown on tab index 1 of the parameter tab control.
      List<AuditPeriodHistory> listPeriodHistory = _presenter.GetAccountService.GetPeriodHistoryAddressParameter(accountPicker1.SelectedAddress);
      lvParametersHistoryAudit.Items.Clear();
      foreach (var history in listPeriodHistory)
      {
        ListViewItem item = lvParametersHistoryAudit.Items.Add(history.EventTime);
        item.SubItems.Add(history.EventUser);
        item.SubItems.Add(history.PeriodStatus);
        item.SubItems.Add(history.Id.ToString());
        item.SubItems.Add(history.Changes);
        item.Tag = history;
      }
      lvParametersHistoryAudit.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
      tabControlParameters.SelectedIndex = 1;
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Освобождение ресурсов.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // When disposing, the presenter created for this view is disposed along with the designer
      // components, and both are checked for null first.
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

    /// <summary>
    /// Builds the layout. Both area editors and the parameter value allow 0 to 1,000,000 with two
    /// decimals, and the area date pickers show only month and year. Both end-date pickers start at
    /// 1 January 3001, and the area and parameter value editors start disabled. A two-column table
    /// gives the area panel the remaining width and the parameter panel a fixed 440 pixels.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lvSquareHistory = new System.Windows.Forms.ListView();
      this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderLivingSquare = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderDateFrom = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderDateTo = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderRegister = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderNote = new System.Windows.Forms.ColumnHeader();
      this.btnBack = new System.Windows.Forms.Button();
      this.labelTitle = new System.Windows.Forms.Label();
      this.tbComment = new System.Windows.Forms.TextBox();
      this.labelComment = new System.Windows.Forms.Label();
      this.numLivingSquare = new Infrastructure.Components.NumericEdit(this.components);
      this.numSquare = new Infrastructure.Components.NumericEdit(this.components);
      this.labelLivingSquare = new System.Windows.Forms.Label();
      this.btnNewSquare = new System.Windows.Forms.Button();
      this.btnDeleteSquare = new System.Windows.Forms.Button();
      this.btnCancelSquare = new System.Windows.Forms.Button();
      this.btnSaveSquare = new System.Windows.Forms.Button();
      this.labelEndDate = new System.Windows.Forms.Label();
      this.dtSquareEnd = new System.Windows.Forms.DateTimePicker();
      this.labelSquare = new System.Windows.Forms.Label();
      this.labelStartDate = new System.Windows.Forms.Label();
      this.dtSquareStart = new System.Windows.Forms.DateTimePicker();
      this.button1 = new System.Windows.Forms.Button();
      this.TextBoxAccountNum = new System.Windows.Forms.MaskedTextBox();
      this.textBoxSquareVal = new System.Windows.Forms.TextBox();
      this.tbParameterBaseDocument = new System.Windows.Forms.TextBox();
      this.labelParameterBaseDocument = new System.Windows.Forms.Label();
      this.numParameterValue = new Infrastructure.Components.NumericEdit(this.components);
      this.labelAddressParameterValue = new System.Windows.Forms.Label();
      this.dtAddressParameterStart = new System.Windows.Forms.DateTimePicker();
      this.labelParameterStart = new System.Windows.Forms.Label();
      this.labelParameterEnd = new System.Windows.Forms.Label();
      this.dtAddressParameterEnd = new System.Windows.Forms.DateTimePicker();
      this.labelParameterNote = new System.Windows.Forms.Label();
      this.tbParameterNote = new System.Windows.Forms.TextBox();
      this.cbAddressParameterType = new System.Windows.Forms.ComboBox();
      this.labelAddressParameterType = new System.Windows.Forms.Label();
      this.lvAddressParameters = new System.Windows.Forms.ListView();
      this.chParameterType = new System.Windows.Forms.ColumnHeader();
      this.chParameterStart = new System.Windows.Forms.ColumnHeader();
      this.chParameterEnd = new System.Windows.Forms.ColumnHeader();
      this.chParameterValue = new System.Windows.Forms.ColumnHeader();
      this.chParameterRegister = new System.Windows.Forms.ColumnHeader();
      this.btnNewParameter = new System.Windows.Forms.Button();
      this.btnDeleteParameter = new System.Windows.Forms.Button();
      this.btnCancelParameter = new System.Windows.Forms.Button();
      this.btnSaveParameter = new System.Windows.Forms.Button();
      this.btnAddressParameterMaxDate = new System.Windows.Forms.Button();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panelParametrs = new System.Windows.Forms.Panel();
      this.tabControlParameters = new System.Windows.Forms.TabControl();
      this.tabPageParameters = new System.Windows.Forms.TabPage();
      this.btnParametersHistoryView = new System.Windows.Forms.Button();
      this.rbParameterValueNo = new System.Windows.Forms.RadioButton();
      this.rbParameterValueYes = new System.Windows.Forms.RadioButton();
      this.tabPageParametersAudit = new System.Windows.Forms.TabPage();
      this.labelParametersAuditChanges = new System.Windows.Forms.Label();
      this.tbParametersChangesAudit = new System.Windows.Forms.TextBox();
      this.lvParametersHistoryAudit = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.panelSquare = new System.Windows.Forms.Panel();
      this.tabControlSquare = new System.Windows.Forms.TabControl();
      this.tabPageSquare = new System.Windows.Forms.TabPage();
      this.btnSquareMaxDate = new System.Windows.Forms.Button();
      this.btnSquareHistoryView = new System.Windows.Forms.Button();
      this.btnDocumentSquareView = new System.Windows.Forms.Button();
      this.cbDocumentSquare = new System.Windows.Forms.ComboBox();
      this.lblDocumentOld = new System.Windows.Forms.Label();
      this.tabPageSquareStory = new System.Windows.Forms.TabPage();
      this.labelSquareAuditChanges = new System.Windows.Forms.Label();
      this.tbSquareChangesAudit = new System.Windows.Forms.TextBox();
      this.lvSquareHistoryAudit = new System.Windows.Forms.ListView();
      this.chEventTime = new System.Windows.Forms.ColumnHeader();
      this.chEventUserAudit = new System.Windows.Forms.ColumnHeader();
      this.chEvenStatus = new System.Windows.Forms.ColumnHeader();
      this.chPeriodId = new System.Windows.Forms.ColumnHeader();
      this.chChanges = new System.Windows.Forms.ColumnHeader();
      this.accountPicker1 = new Infrastructure.UI.AccountPicker();
      this.btHide = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.numLivingSquare)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numSquare)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numParameterValue)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.panelParametrs.SuspendLayout();
      this.tabControlParameters.SuspendLayout();
      this.tabPageParameters.SuspendLayout();
      this.tabPageParametersAudit.SuspendLayout();
      this.panelSquare.SuspendLayout();
      this.tabControlSquare.SuspendLayout();
      this.tabPageSquare.SuspendLayout();
      this.tabPageSquareStory.SuspendLayout();
      this.SuspendLayout();
      // 
      // lvSquareHistory
      // 
      this.lvSquareHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvSquareHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderValue,
            this.columnHeaderLivingSquare,
            this.columnHeaderDateFrom,
            this.columnHeaderDateTo,
            this.columnHeaderRegister,
            this.columnHeaderNote});
      this.lvSquareHistory.FullRowSelect = true;
      this.lvSquareHistory.GridLines = true;
      this.lvSquareHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvSquareHistory.HideSelection = false;
      this.lvSquareHistory.Location = new System.Drawing.Point(4, 10);
      this.lvSquareHistory.Margin = new System.Windows.Forms.Padding(10);
      this.lvSquareHistory.MultiSelect = false;
      this.lvSquareHistory.Name = "lvSquareHistory";
      this.lvSquareHistory.Size = new System.Drawing.Size(427, 234);
      this.lvSquareHistory.TabIndex = 0;
      this.lvSquareHistory.TabStop = false;
      this.lvSquareHistory.UseCompatibleStateImageBehavior = false;
      this.lvSquareHistory.View = System.Windows.Forms.View.Details;
      this.lvSquareHistory.SelectedIndexChanged += new System.EventHandler(this.lvSquareHistory_SelectedIndexChanged);
      // 
      // columnHeaderValue
      // 
      this.columnHeaderValue.Text = "Площадь";
      this.columnHeaderValue.Width = 85;
      // 
      // columnHeaderLivingSquare
      // 
      this.columnHeaderLivingSquare.Text = "Начисляемая площадь";
      this.columnHeaderLivingSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.columnHeaderLivingSquare.Width = 159;
      // 
      // columnHeaderDateFrom
      // 
      this.columnHeaderDateFrom.Text = "Дата начала";
      this.columnHeaderDateFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.columnHeaderDateFrom.Width = 110;
      // 
      // columnHeaderDateTo
      // 
      this.columnHeaderDateTo.Text = "Дата конца";
      this.columnHeaderDateTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.columnHeaderDateTo.Width = 110;
      // 
      // columnHeaderRegister
      // 
      this.columnHeaderRegister.Text = "Реестр";
      this.columnHeaderRegister.Width = 103;
      // 
      // columnHeaderNote
      // 
      this.columnHeaderNote.Text = "Комментарий";
      this.columnHeaderNote.Width = 120;
      // 
      // btnBack
      // 
      this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnBack.Location = new System.Drawing.Point(619, 7);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new System.Drawing.Size(133, 23);
      this.btnBack.TabIndex = 10;
      this.btnBack.TabStop = false;
      this.btnBack.Text = "К форме редактора ЛС";
      this.btnBack.UseVisualStyleBackColor = true;
      this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
      // 
      // labelTitle
      // 
      this.labelTitle.AutoSize = true;
      this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelTitle.ForeColor = System.Drawing.Color.Navy;
      this.labelTitle.Location = new System.Drawing.Point(6, 4);
      this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(465, 22);
      this.labelTitle.TabIndex = 6;
      this.labelTitle.Text = "Редактор площадей и количества комнат в квартире";
      // 
      // tbComment
      // 
      this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbComment.Location = new System.Drawing.Point(132, 374);
      this.tbComment.Multiline = true;
      this.tbComment.Name = "tbComment";
      this.tbComment.Size = new System.Drawing.Size(296, 34);
      this.tbComment.TabIndex = 19;
      // 
      // labelComment
      // 
      this.labelComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelComment.AutoSize = true;
      this.labelComment.Location = new System.Drawing.Point(9, 379);
      this.labelComment.Name = "labelComment";
      this.labelComment.Size = new System.Drawing.Size(80, 13);
      this.labelComment.TabIndex = 18;
      this.labelComment.Text = "Комментарий:";
      // 
      // numLivingSquare
      // 
      this.numLivingSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.numLivingSquare.ButtonBackColor = System.Drawing.SystemColors.Control;
      this.numLivingSquare.DecimalPlaces = 2;
      this.numLivingSquare.Enabled = false;
      this.numLivingSquare.ForeColor = System.Drawing.Color.Black;
      this.numLivingSquare.Location = new System.Drawing.Point(132, 275);
      this.numLivingSquare.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numLivingSquare.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numLivingSquare.Name = "numLivingSquare";
      this.numLivingSquare.Size = new System.Drawing.Size(123, 20);
      this.numLivingSquare.TabIndex = 15;
      this.numLivingSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numLivingSquare.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
      this.numLivingSquare.KeyUp += new System.Windows.Forms.KeyEventHandler(this.controlFilled_KeyUp);
      // 
      // numSquare
      // 
      this.numSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.numSquare.ButtonBackColor = System.Drawing.SystemColors.Control;
      this.numSquare.DecimalPlaces = 2;
      this.numSquare.Enabled = false;
      this.numSquare.ForeColor = System.Drawing.Color.Black;
      this.numSquare.Location = new System.Drawing.Point(132, 251);
      this.numSquare.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numSquare.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numSquare.Name = "numSquare";
      this.numSquare.Size = new System.Drawing.Size(123, 20);
      this.numSquare.TabIndex = 14;
      this.numSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numSquare.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
      this.numSquare.KeyUp += new System.Windows.Forms.KeyEventHandler(this.controlFilled_KeyUp);
      // 
      // labelLivingSquare
      // 
      this.labelLivingSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelLivingSquare.AutoSize = true;
      this.labelLivingSquare.Location = new System.Drawing.Point(9, 279);
      this.labelLivingSquare.Name = "labelLivingSquare";
      this.labelLivingSquare.Size = new System.Drawing.Size(121, 13);
      this.labelLivingSquare.TabIndex = 10;
      this.labelLivingSquare.Text = "Жилая (начисляемая):";
      // 
      // btnNewSquare
      // 
      this.btnNewSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNewSquare.Location = new System.Drawing.Point(12, 414);
      this.btnNewSquare.Name = "btnNewSquare";
      this.btnNewSquare.Size = new System.Drawing.Size(75, 23);
      this.btnNewSquare.TabIndex = 0;
      this.btnNewSquare.Text = "Новый";
      this.btnNewSquare.UseVisualStyleBackColor = true;
      this.btnNewSquare.Click += new System.EventHandler(this.btnNewSquare_Click);
      // 
      // btnDeleteSquare
      // 
      this.btnDeleteSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDeleteSquare.Location = new System.Drawing.Point(93, 414);
      this.btnDeleteSquare.Name = "btnDeleteSquare";
      this.btnDeleteSquare.Size = new System.Drawing.Size(75, 23);
      this.btnDeleteSquare.TabIndex = 8;
      this.btnDeleteSquare.Text = "Удалить";
      this.btnDeleteSquare.UseVisualStyleBackColor = true;
      this.btnDeleteSquare.Click += new System.EventHandler(this.btnDeleteSquare_Click);
      // 
      // btnCancelSquare
      // 
      this.btnCancelSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnCancelSquare.Location = new System.Drawing.Point(316, 414);
      this.btnCancelSquare.Name = "btnCancelSquare";
      this.btnCancelSquare.Size = new System.Drawing.Size(75, 23);
      this.btnCancelSquare.TabIndex = 6;
      this.btnCancelSquare.Text = "Отменить";
      this.btnCancelSquare.UseVisualStyleBackColor = true;
      this.btnCancelSquare.Click += new System.EventHandler(this.btnCancelSquare_Click);
      // 
      // btnSaveSquare
      // 
      this.btnSaveSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSaveSquare.Location = new System.Drawing.Point(235, 414);
      this.btnSaveSquare.Name = "btnSaveSquare";
      this.btnSaveSquare.Size = new System.Drawing.Size(75, 23);
      this.btnSaveSquare.TabIndex = 5;
      this.btnSaveSquare.Text = "Сохранить";
      this.btnSaveSquare.UseVisualStyleBackColor = true;
      this.btnSaveSquare.Click += new System.EventHandler(this.btnSaveSquare_Click);
      // 
      // labelEndDate
      // 
      this.labelEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelEndDate.AutoSize = true;
      this.labelEndDate.Location = new System.Drawing.Point(9, 329);
      this.labelEndDate.Name = "labelEndDate";
      this.labelEndDate.Size = new System.Drawing.Size(51, 13);
      this.labelEndDate.TabIndex = 7;
      this.labelEndDate.Text = "Дата по:";
      // 
      // dtSquareEnd
      // 
      this.dtSquareEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dtSquareEnd.CustomFormat = "MMMM yyyy";
      this.dtSquareEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtSquareEnd.Location = new System.Drawing.Point(132, 324);
      this.dtSquareEnd.Name = "dtSquareEnd";
      this.dtSquareEnd.Size = new System.Drawing.Size(123, 20);
      this.dtSquareEnd.TabIndex = 4;
      this.dtSquareEnd.Value = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
      this.dtSquareEnd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.controlFilled_KeyUp);
      // 
      // labelSquare
      // 
      this.labelSquare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelSquare.AutoSize = true;
      this.labelSquare.Location = new System.Drawing.Point(9, 256);
      this.labelSquare.Name = "labelSquare";
      this.labelSquare.Size = new System.Drawing.Size(99, 13);
      this.labelSquare.TabIndex = 4;
      this.labelSquare.Text = "Площадь (общая):";
      // 
      // labelStartDate
      // 
      this.labelStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelStartDate.AutoSize = true;
      this.labelStartDate.Location = new System.Drawing.Point(9, 305);
      this.labelStartDate.Name = "labelStartDate";
      this.labelStartDate.Size = new System.Drawing.Size(45, 13);
      this.labelStartDate.TabIndex = 5;
      this.labelStartDate.Text = "Дата с:";
      // 
      // dtSquareStart
      // 
      this.dtSquareStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dtSquareStart.CustomFormat = "MMMM yyyy";
      this.dtSquareStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtSquareStart.Location = new System.Drawing.Point(132, 301);
      this.dtSquareStart.Name = "dtSquareStart";
      this.dtSquareStart.Size = new System.Drawing.Size(123, 20);
      this.dtSquareStart.TabIndex = 3;
      this.dtSquareStart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.controlFilled_KeyUp);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(455, 15);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.TabIndex = 2;
      this.button1.Text = "button1";
      this.button1.UseVisualStyleBackColor = true;
      // 
      // TextBoxAccountNum
      // 
      this.TextBoxAccountNum.Location = new System.Drawing.Point(53, 18);
      this.TextBoxAccountNum.Mask = "000-000-000-000";
      this.TextBoxAccountNum.Name = "TextBoxAccountNum";
      this.TextBoxAccountNum.Size = new System.Drawing.Size(94, 20);
      this.TextBoxAccountNum.TabIndex = 0;
      // 
      // textBoxSquareVal
      // 
      this.textBoxSquareVal.Location = new System.Drawing.Point(67, 17);
      this.textBoxSquareVal.Name = "textBoxSquareVal";
      this.textBoxSquareVal.Size = new System.Drawing.Size(57, 20);
      this.textBoxSquareVal.TabIndex = 0;
      // 
      // tbParameterBaseDocument
      // 
      this.tbParameterBaseDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tbParameterBaseDocument.Location = new System.Drawing.Point(136, 345);
      this.tbParameterBaseDocument.Multiline = true;
      this.tbParameterBaseDocument.Name = "tbParameterBaseDocument";
      this.tbParameterBaseDocument.Size = new System.Drawing.Size(294, 32);
      this.tbParameterBaseDocument.TabIndex = 27;
      // 
      // labelParameterBaseDocument
      // 
      this.labelParameterBaseDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelParameterBaseDocument.AutoSize = true;
      this.labelParameterBaseDocument.Location = new System.Drawing.Point(5, 350);
      this.labelParameterBaseDocument.Name = "labelParameterBaseDocument";
      this.labelParameterBaseDocument.Size = new System.Drawing.Size(130, 13);
      this.labelParameterBaseDocument.TabIndex = 26;
      this.labelParameterBaseDocument.Text = "Документ обоснование:";
      // 
      // numParameterValue
      // 
      this.numParameterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.numParameterValue.ButtonBackColor = System.Drawing.SystemColors.Control;
      this.numParameterValue.DecimalPlaces = 2;
      this.numParameterValue.Enabled = false;
      this.numParameterValue.ForeColor = System.Drawing.Color.Black;
      this.numParameterValue.Location = new System.Drawing.Point(136, 273);
      this.numParameterValue.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numParameterValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numParameterValue.Name = "numParameterValue";
      this.numParameterValue.Size = new System.Drawing.Size(101, 20);
      this.numParameterValue.TabIndex = 25;
      this.numParameterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numParameterValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
      // 
      // labelAddressParameterValue
      // 
      this.labelAddressParameterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelAddressParameterValue.AutoSize = true;
      this.labelAddressParameterValue.Location = new System.Drawing.Point(5, 274);
      this.labelAddressParameterValue.Name = "labelAddressParameterValue";
      this.labelAddressParameterValue.Size = new System.Drawing.Size(116, 13);
      this.labelAddressParameterValue.TabIndex = 24;
      this.labelAddressParameterValue.Text = "Значение параметра:";
      // 
      // dtAddressParameterStart
      // 
      this.dtAddressParameterStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dtAddressParameterStart.Location = new System.Drawing.Point(136, 296);
      this.dtAddressParameterStart.Name = "dtAddressParameterStart";
      this.dtAddressParameterStart.Size = new System.Drawing.Size(123, 20);
      this.dtAddressParameterStart.TabIndex = 20;
      // 
      // labelParameterStart
      // 
      this.labelParameterStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelParameterStart.AutoSize = true;
      this.labelParameterStart.Location = new System.Drawing.Point(5, 299);
      this.labelParameterStart.Name = "labelParameterStart";
      this.labelParameterStart.Size = new System.Drawing.Size(45, 13);
      this.labelParameterStart.TabIndex = 22;
      this.labelParameterStart.Text = "Дата с:";
      // 
      // labelParameterEnd
      // 
      this.labelParameterEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelParameterEnd.AutoSize = true;
      this.labelParameterEnd.Location = new System.Drawing.Point(5, 325);
      this.labelParameterEnd.Name = "labelParameterEnd";
      this.labelParameterEnd.Size = new System.Drawing.Size(51, 13);
      this.labelParameterEnd.TabIndex = 23;
      this.labelParameterEnd.Text = "Дата по:";
      // 
      // dtAddressParameterEnd
      // 
      this.dtAddressParameterEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dtAddressParameterEnd.Location = new System.Drawing.Point(136, 320);
      this.dtAddressParameterEnd.Name = "dtAddressParameterEnd";
      this.dtAddressParameterEnd.Size = new System.Drawing.Size(123, 20);
      this.dtAddressParameterEnd.TabIndex = 21;
      this.dtAddressParameterEnd.Value = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
      // 
      // labelParameterNote
      // 
      this.labelParameterNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelParameterNote.AutoSize = true;
      this.labelParameterNote.Location = new System.Drawing.Point(5, 383);
      this.labelParameterNote.Name = "labelParameterNote";
      this.labelParameterNote.Size = new System.Drawing.Size(80, 13);
      this.labelParameterNote.TabIndex = 28;
      this.labelParameterNote.Text = "Комментарий:";
      // 
      // tbParameterNote
      // 
      this.tbParameterNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tbParameterNote.Location = new System.Drawing.Point(136, 383);
      this.tbParameterNote.Multiline = true;
      this.tbParameterNote.Name = "tbParameterNote";
      this.tbParameterNote.Size = new System.Drawing.Size(294, 33);
      this.tbParameterNote.TabIndex = 29;
      // 
      // cbAddressParameterType
      // 
      this.cbAddressParameterType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cbAddressParameterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAddressParameterType.FormattingEnabled = true;
      this.cbAddressParameterType.Location = new System.Drawing.Point(136, 247);
      this.cbAddressParameterType.Name = "cbAddressParameterType";
      this.cbAddressParameterType.Size = new System.Drawing.Size(294, 21);
      this.cbAddressParameterType.TabIndex = 31;
      this.cbAddressParameterType.SelectedIndexChanged += new System.EventHandler(this.cbAddressParameterType_SelectedIndexChanged);
      // 
      // labelAddressParameterType
      // 
      this.labelAddressParameterType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelAddressParameterType.AutoSize = true;
      this.labelAddressParameterType.Location = new System.Drawing.Point(5, 250);
      this.labelAddressParameterType.Name = "labelAddressParameterType";
      this.labelAddressParameterType.Size = new System.Drawing.Size(87, 13);
      this.labelAddressParameterType.TabIndex = 30;
      this.labelAddressParameterType.Text = "Тип параметра:";
      // 
      // lvAddressParameters
      // 
      this.lvAddressParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvAddressParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chParameterType,
            this.chParameterStart,
            this.chParameterEnd,
            this.chParameterValue,
            this.chParameterRegister});
      this.lvAddressParameters.FullRowSelect = true;
      this.lvAddressParameters.GridLines = true;
      this.lvAddressParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvAddressParameters.HideSelection = false;
      this.lvAddressParameters.Location = new System.Drawing.Point(8, 4);
      this.lvAddressParameters.Margin = new System.Windows.Forms.Padding(10);
      this.lvAddressParameters.MultiSelect = false;
      this.lvAddressParameters.Name = "lvAddressParameters";
      this.lvAddressParameters.Size = new System.Drawing.Size(406, 230);
      this.lvAddressParameters.TabIndex = 32;
      this.lvAddressParameters.TabStop = false;
      this.lvAddressParameters.UseCompatibleStateImageBehavior = false;
      this.lvAddressParameters.View = System.Windows.Forms.View.Details;
      this.lvAddressParameters.SelectedIndexChanged += new System.EventHandler(this.lvAddressParameters_SelectedIndexChanged);
      // 
      // chParameterType
      // 
      this.chParameterType.Text = "Тип параметра";
      this.chParameterType.Width = 160;
      // 
      // chParameterStart
      // 
      this.chParameterStart.Text = "Дата начала";
      this.chParameterStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.chParameterStart.Width = 80;
      // 
      // chParameterEnd
      // 
      this.chParameterEnd.Text = "Дата конца";
      this.chParameterEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.chParameterEnd.Width = 80;
      // 
      // chParameterValue
      // 
      this.chParameterValue.Text = "Значение";
      // 
      // chParameterRegister
      // 
      this.chParameterRegister.Text = "Перерасчет";
      this.chParameterRegister.Width = 40;
      // 
      // btnNewParameter
      // 
      this.btnNewParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNewParameter.Location = new System.Drawing.Point(10, 425);
      this.btnNewParameter.Name = "btnNewParameter";
      this.btnNewParameter.Size = new System.Drawing.Size(75, 23);
      this.btnNewParameter.TabIndex = 33;
      this.btnNewParameter.Text = "Новый";
      this.btnNewParameter.UseVisualStyleBackColor = true;
      this.btnNewParameter.Click += new System.EventHandler(this.btnNewParameter_Click);
      // 
      // btnDeleteParameter
      // 
      this.btnDeleteParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDeleteParameter.Location = new System.Drawing.Point(91, 425);
      this.btnDeleteParameter.Name = "btnDeleteParameter";
      this.btnDeleteParameter.Size = new System.Drawing.Size(75, 23);
      this.btnDeleteParameter.TabIndex = 36;
      this.btnDeleteParameter.Text = "Удалить";
      this.btnDeleteParameter.UseVisualStyleBackColor = true;
      this.btnDeleteParameter.Click += new System.EventHandler(this.btnDeleteParameter_Click);
      // 
      // btnCancelParameter
      // 
      this.btnCancelParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnCancelParameter.Location = new System.Drawing.Point(314, 425);
      this.btnCancelParameter.Name = "btnCancelParameter";
      this.btnCancelParameter.Size = new System.Drawing.Size(75, 23);
      this.btnCancelParameter.TabIndex = 35;
      this.btnCancelParameter.Text = "Отменить";
      this.btnCancelParameter.UseVisualStyleBackColor = true;
      this.btnCancelParameter.Click += new System.EventHandler(this.btnCancelParameter_Click);
      // 
      // btnSaveParameter
      // 
      this.btnSaveParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSaveParameter.Location = new System.Drawing.Point(233, 425);
      this.btnSaveParameter.Name = "btnSaveParameter";
      this.btnSaveParameter.Size = new System.Drawing.Size(75, 23);
      this.btnSaveParameter.TabIndex = 34;
      this.btnSaveParameter.Text = "Сохранить";
      this.btnSaveParameter.UseVisualStyleBackColor = true;
      this.btnSaveParameter.Click += new System.EventHandler(this.btnSaveParameter_Click);
      // 
      // btnAddressParameterMaxDate
      // 
      this.btnAddressParameterMaxDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAddressParameterMaxDate.Location = new System.Drawing.Point(265, 320);
      this.btnAddressParameterMaxDate.Name = "btnAddressParameterMaxDate";
      this.btnAddressParameterMaxDate.Size = new System.Drawing.Size(38, 21);
      this.btnAddressParameterMaxDate.TabIndex = 37;
      this.btnAddressParameterMaxDate.Text = "Max";
      this.btnAddressParameterMaxDate.UseVisualStyleBackColor = true;
      this.btnAddressParameterMaxDate.Click += new System.EventHandler(this.btnMaxDate_Click);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 440F));
      this.tableLayoutPanel1.Controls.Add(this.panelParametrs, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.panelSquare, 0, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 66);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(890, 492);
      this.tableLayoutPanel1.TabIndex = 38;
      // 
      // panelParametrs
      // 
      this.panelParametrs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelParametrs.Controls.Add(this.tabControlParameters);
      this.panelParametrs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelParametrs.Location = new System.Drawing.Point(453, 3);
      this.panelParametrs.Name = "panelParametrs";
      this.panelParametrs.Size = new System.Drawing.Size(434, 486);
      this.panelParametrs.TabIndex = 0;
      // 
      // tabControlParameters
      // 
      this.tabControlParameters.Controls.Add(this.tabPageParameters);
      this.tabControlParameters.Controls.Add(this.tabPageParametersAudit);
      this.tabControlParameters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlParameters.Location = new System.Drawing.Point(0, 0);
      this.tabControlParameters.Name = "tabControlParameters";
      this.tabControlParameters.SelectedIndex = 0;
      this.tabControlParameters.Size = new System.Drawing.Size(432, 484);
      this.tabControlParameters.TabIndex = 40;
      // 
      // tabPageParameters
      // 
      this.tabPageParameters.Controls.Add(this.btnParametersHistoryView);
      this.tabPageParameters.Controls.Add(this.rbParameterValueNo);
      this.tabPageParameters.Controls.Add(this.lvAddressParameters);
      this.tabPageParameters.Controls.Add(this.rbParameterValueYes);
      this.tabPageParameters.Controls.Add(this.labelParameterNote);
      this.tabPageParameters.Controls.Add(this.tbParameterNote);
      this.tabPageParameters.Controls.Add(this.btnAddressParameterMaxDate);
      this.tabPageParameters.Controls.Add(this.tbParameterBaseDocument);
      this.tabPageParameters.Controls.Add(this.dtAddressParameterEnd);
      this.tabPageParameters.Controls.Add(this.labelAddressParameterType);
      this.tabPageParameters.Controls.Add(this.btnNewParameter);
      this.tabPageParameters.Controls.Add(this.labelParameterBaseDocument);
      this.tabPageParameters.Controls.Add(this.labelParameterEnd);
      this.tabPageParameters.Controls.Add(this.cbAddressParameterType);
      this.tabPageParameters.Controls.Add(this.btnDeleteParameter);
      this.tabPageParameters.Controls.Add(this.numParameterValue);
      this.tabPageParameters.Controls.Add(this.labelParameterStart);
      this.tabPageParameters.Controls.Add(this.labelAddressParameterValue);
      this.tabPageParameters.Controls.Add(this.btnCancelParameter);
      this.tabPageParameters.Controls.Add(this.btnSaveParameter);
      this.tabPageParameters.Controls.Add(this.dtAddressParameterStart);
      this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
      this.tabPageParameters.Name = "tabPageParameters";
      this.tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageParameters.Size = new System.Drawing.Size(424, 458);
      this.tabPageParameters.TabIndex = 0;
      this.tabPageParameters.Text = "Дополнительные параметры";
      this.tabPageParameters.UseVisualStyleBackColor = true;
      // 
      // btnParametersHistoryView
      // 
      this.btnParametersHistoryView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnParametersHistoryView.Location = new System.Drawing.Point(250, 271);
      this.btnParametersHistoryView.Name = "btnParametersHistoryView";
      this.btnParametersHistoryView.Size = new System.Drawing.Size(168, 23);
      this.btnParametersHistoryView.TabIndex = 41;
      this.btnParametersHistoryView.Text = "Просмотр истории изменений";
      this.btnParametersHistoryView.UseVisualStyleBackColor = true;
      this.btnParametersHistoryView.Click += new System.EventHandler(this.btnParametersHistoryView_Click);
      // 
      // rbParameterValueNo
      // 
      this.rbParameterValueNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.rbParameterValueNo.AutoSize = true;
      this.rbParameterValueNo.Location = new System.Drawing.Point(182, 273);
      this.rbParameterValueNo.Name = "rbParameterValueNo";
      this.rbParameterValueNo.Size = new System.Drawing.Size(44, 17);
      this.rbParameterValueNo.TabIndex = 40;
      this.rbParameterValueNo.TabStop = true;
      this.rbParameterValueNo.Text = "Нет";
      this.rbParameterValueNo.UseVisualStyleBackColor = true;
      // 
      // rbParameterValueYes
      // 
      this.rbParameterValueYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.rbParameterValueYes.AutoSize = true;
      this.rbParameterValueYes.Location = new System.Drawing.Point(136, 273);
      this.rbParameterValueYes.Name = "rbParameterValueYes";
      this.rbParameterValueYes.Size = new System.Drawing.Size(40, 17);
      this.rbParameterValueYes.TabIndex = 39;
      this.rbParameterValueYes.TabStop = true;
      this.rbParameterValueYes.Text = "Да";
      this.rbParameterValueYes.UseVisualStyleBackColor = true;
      // 
      // tabPageParametersAudit
      // 
      this.tabPageParametersAudit.Controls.Add(this.labelParametersAuditChanges);
      this.tabPageParametersAudit.Controls.Add(this.tbParametersChangesAudit);
      this.tabPageParametersAudit.Controls.Add(this.lvParametersHistoryAudit);
      this.tabPageParametersAudit.Location = new System.Drawing.Point(4, 22);
      this.tabPageParametersAudit.Name = "tabPageParametersAudit";
      this.tabPageParametersAudit.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageParametersAudit.Size = new System.Drawing.Size(424, 458);
      this.tabPageParametersAudit.TabIndex = 1;
      this.tabPageParametersAudit.Text = "История изменения";
      this.tabPageParametersAudit.UseVisualStyleBackColor = true;
      // 
      // labelParametersAuditChanges
      // 
      this.labelParametersAuditChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelParametersAuditChanges.AutoSize = true;
      this.labelParametersAuditChanges.Location = new System.Drawing.Point(1, 354);
      this.labelParametersAuditChanges.Name = "labelParametersAuditChanges";
      this.labelParametersAuditChanges.Size = new System.Drawing.Size(65, 13);
      this.labelParametersAuditChanges.TabIndex = 33;
      this.labelParametersAuditChanges.Text = "Изменения";
      // 
      // tbParametersChangesAudit
      // 
      this.tbParametersChangesAudit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbParametersChangesAudit.Location = new System.Drawing.Point(1, 370);
      this.tbParametersChangesAudit.Multiline = true;
      this.tbParametersChangesAudit.Name = "tbParametersChangesAudit";
      this.tbParametersChangesAudit.ReadOnly = true;
      this.tbParametersChangesAudit.Size = new System.Drawing.Size(417, 83);
      this.tbParametersChangesAudit.TabIndex = 32;
      // 
      // lvParametersHistoryAudit
      // 
      this.lvParametersHistoryAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvParametersHistoryAudit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
      this.lvParametersHistoryAudit.FullRowSelect = true;
      this.lvParametersHistoryAudit.GridLines = true;
      this.lvParametersHistoryAudit.HideSelection = false;
      this.lvParametersHistoryAudit.Location = new System.Drawing.Point(-1, 5);
      this.lvParametersHistoryAudit.Margin = new System.Windows.Forms.Padding(1);
      this.lvParametersHistoryAudit.MultiSelect = false;
      this.lvParametersHistoryAudit.Name = "lvParametersHistoryAudit";
      this.lvParametersHistoryAudit.Size = new System.Drawing.Size(421, 342);
      this.lvParametersHistoryAudit.TabIndex = 31;
      this.lvParametersHistoryAudit.UseCompatibleStateImageBehavior = false;
      this.lvParametersHistoryAudit.View = System.Windows.Forms.View.Details;
      this.lvParametersHistoryAudit.SelectedIndexChanged += new System.EventHandler(this.lvParametersHistoryAudit_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Дата время";
      this.columnHeader1.Width = 116;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Пользователь";
      this.columnHeader2.Width = 70;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Состояние";
      this.columnHeader3.Width = 67;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Идентификатор";
      this.columnHeader4.Width = 120;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Изменения";
      this.columnHeader5.Width = 128;
      // 
      // panelSquare
      // 
      this.panelSquare.AutoSize = true;
      this.panelSquare.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelSquare.Controls.Add(this.tabControlSquare);
      this.panelSquare.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSquare.Location = new System.Drawing.Point(3, 3);
      this.panelSquare.Name = "panelSquare";
      this.panelSquare.Size = new System.Drawing.Size(444, 486);
      this.panelSquare.TabIndex = 1;
      // 
      // tabControlSquare
      // 
      this.tabControlSquare.Controls.Add(this.tabPageSquare);
      this.tabControlSquare.Controls.Add(this.tabPageSquareStory);
      this.tabControlSquare.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlSquare.Location = new System.Drawing.Point(0, 0);
      this.tabControlSquare.Name = "tabControlSquare";
      this.tabControlSquare.SelectedIndex = 0;
      this.tabControlSquare.Size = new System.Drawing.Size(442, 484);
      this.tabControlSquare.TabIndex = 41;
      // 
      // tabPageSquare
      // 
      this.tabPageSquare.Controls.Add(this.btnSquareMaxDate);
      this.tabPageSquare.Controls.Add(this.btnSquareHistoryView);
      this.tabPageSquare.Controls.Add(this.btnDocumentSquareView);
      this.tabPageSquare.Controls.Add(this.lvSquareHistory);
      this.tabPageSquare.Controls.Add(this.cbDocumentSquare);
      this.tabPageSquare.Controls.Add(this.tbComment);
      this.tabPageSquare.Controls.Add(this.lblDocumentOld);
      this.tabPageSquare.Controls.Add(this.labelComment);
      this.tabPageSquare.Controls.Add(this.numLivingSquare);
      this.tabPageSquare.Controls.Add(this.dtSquareEnd);
      this.tabPageSquare.Controls.Add(this.numSquare);
      this.tabPageSquare.Controls.Add(this.labelEndDate);
      this.tabPageSquare.Controls.Add(this.labelLivingSquare);
      this.tabPageSquare.Controls.Add(this.labelSquare);
      this.tabPageSquare.Controls.Add(this.btnNewSquare);
      this.tabPageSquare.Controls.Add(this.btnSaveSquare);
      this.tabPageSquare.Controls.Add(this.btnDeleteSquare);
      this.tabPageSquare.Controls.Add(this.labelStartDate);
      this.tabPageSquare.Controls.Add(this.dtSquareStart);
      this.tabPageSquare.Controls.Add(this.btnCancelSquare);
      this.tabPageSquare.Location = new System.Drawing.Point(4, 22);
      this.tabPageSquare.Name = "tabPageSquare";
      this.tabPageSquare.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSquare.Size = new System.Drawing.Size(434, 458);
      this.tabPageSquare.TabIndex = 0;
      this.tabPageSquare.Text = "Площадь";
      this.tabPageSquare.UseVisualStyleBackColor = true;
      // 
      // btnSquareMaxDate
      // 
      this.btnSquareMaxDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSquareMaxDate.Location = new System.Drawing.Point(261, 323);
      this.btnSquareMaxDate.Name = "btnSquareMaxDate";
      this.btnSquareMaxDate.Size = new System.Drawing.Size(38, 21);
      this.btnSquareMaxDate.TabIndex = 38;
      this.btnSquareMaxDate.Text = "Max";
      this.btnSquareMaxDate.UseVisualStyleBackColor = true;
      this.btnSquareMaxDate.Click += new System.EventHandler(this.btnSquareMaxDate_Click);
      // 
      // btnSquareHistoryView
      // 
      this.btnSquareHistoryView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSquareHistoryView.Location = new System.Drawing.Point(263, 251);
      this.btnSquareHistoryView.Name = "btnSquareHistoryView";
      this.btnSquareHistoryView.Size = new System.Drawing.Size(168, 23);
      this.btnSquareHistoryView.TabIndex = 31;
      this.btnSquareHistoryView.Text = "Просмотр истории изменений";
      this.btnSquareHistoryView.UseVisualStyleBackColor = true;
      this.btnSquareHistoryView.Click += new System.EventHandler(this.btnSquareHistoryView_Click);
      // 
      // btnDocumentSquareView
      // 
      this.btnDocumentSquareView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDocumentSquareView.BackgroundImage = Properties.Resources.viewdoc;
      this.btnDocumentSquareView.Enabled = false;
      this.btnDocumentSquareView.Location = new System.Drawing.Point(407, 347);
      this.btnDocumentSquareView.Margin = new System.Windows.Forms.Padding(0);
      this.btnDocumentSquareView.Name = "btnDocumentSquareView";
      this.btnDocumentSquareView.Size = new System.Drawing.Size(21, 21);
      this.btnDocumentSquareView.TabIndex = 30;
      this.btnDocumentSquareView.UseVisualStyleBackColor = true;
      this.btnDocumentSquareView.Click += new System.EventHandler(this.btnDocumentSquareView_Click);
      // 
      // cbDocumentSquare
      // 
      this.cbDocumentSquare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbDocumentSquare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbDocumentSquare.Enabled = false;
      this.cbDocumentSquare.FormattingEnabled = true;
      this.cbDocumentSquare.Location = new System.Drawing.Point(132, 347);
      this.cbDocumentSquare.Name = "cbDocumentSquare";
      this.cbDocumentSquare.Size = new System.Drawing.Size(272, 21);
      this.cbDocumentSquare.TabIndex = 29;
      this.cbDocumentSquare.SelectedIndexChanged += new System.EventHandler(this.cbDocumentSquare_SelectedIndexChanged);
      // 
      // lblDocumentOld
      // 
      this.lblDocumentOld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblDocumentOld.AutoSize = true;
      this.lblDocumentOld.Location = new System.Drawing.Point(9, 350);
      this.lblDocumentOld.Name = "lblDocumentOld";
      this.lblDocumentOld.Size = new System.Drawing.Size(61, 13);
      this.lblDocumentOld.TabIndex = 28;
      this.lblDocumentOld.Text = "Документ:";
      // 
      // tabPageSquareStory
      // 
      this.tabPageSquareStory.Controls.Add(this.labelSquareAuditChanges);
      this.tabPageSquareStory.Controls.Add(this.tbSquareChangesAudit);
      this.tabPageSquareStory.Controls.Add(this.lvSquareHistoryAudit);
      this.tabPageSquareStory.Location = new System.Drawing.Point(4, 22);
      this.tabPageSquareStory.Name = "tabPageSquareStory";
      this.tabPageSquareStory.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSquareStory.Size = new System.Drawing.Size(434, 458);
      this.tabPageSquareStory.TabIndex = 1;
      this.tabPageSquareStory.Text = "История изменения";
      this.tabPageSquareStory.UseVisualStyleBackColor = true;
      // 
      // labelSquareAuditChanges
      // 
      this.labelSquareAuditChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelSquareAuditChanges.AutoSize = true;
      this.labelSquareAuditChanges.Location = new System.Drawing.Point(6, 353);
      this.labelSquareAuditChanges.Name = "labelSquareAuditChanges";
      this.labelSquareAuditChanges.Size = new System.Drawing.Size(65, 13);
      this.labelSquareAuditChanges.TabIndex = 30;
      this.labelSquareAuditChanges.Text = "Изменения";
      // 
      // tbSquareChangesAudit
      // 
      this.tbSquareChangesAudit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbSquareChangesAudit.Location = new System.Drawing.Point(6, 369);
      this.tbSquareChangesAudit.Multiline = true;
      this.tbSquareChangesAudit.Name = "tbSquareChangesAudit";
      this.tbSquareChangesAudit.ReadOnly = true;
      this.tbSquareChangesAudit.Size = new System.Drawing.Size(422, 83);
      this.tbSquareChangesAudit.TabIndex = 29;
      // 
      // lvSquareHistoryAudit
      // 
      this.lvSquareHistoryAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvSquareHistoryAudit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chEventTime,
            this.chEventUserAudit,
            this.chEvenStatus,
            this.chPeriodId,
            this.chChanges});
      this.lvSquareHistoryAudit.FullRowSelect = true;
      this.lvSquareHistoryAudit.GridLines = true;
      this.lvSquareHistoryAudit.HideSelection = false;
      this.lvSquareHistoryAudit.Location = new System.Drawing.Point(4, 4);
      this.lvSquareHistoryAudit.Margin = new System.Windows.Forms.Padding(1);
      this.lvSquareHistoryAudit.MultiSelect = false;
      this.lvSquareHistoryAudit.Name = "lvSquareHistoryAudit";
      this.lvSquareHistoryAudit.Size = new System.Drawing.Size(426, 342);
      this.lvSquareHistoryAudit.TabIndex = 28;
      this.lvSquareHistoryAudit.UseCompatibleStateImageBehavior = false;
      this.lvSquareHistoryAudit.View = System.Windows.Forms.View.Details;
      this.lvSquareHistoryAudit.SelectedIndexChanged += new System.EventHandler(this.lvSquareHistoryAudit_SelectedIndexChanged);
      // 
      // chEventTime
      // 
      this.chEventTime.Text = "Дата время";
      this.chEventTime.Width = 116;
      // 
      // chEventUserAudit
      // 
      this.chEventUserAudit.Text = "Пользователь";
      this.chEventUserAudit.Width = 70;
      // 
      // chEvenStatus
      // 
      this.chEvenStatus.Text = "Состояние";
      this.chEvenStatus.Width = 67;
      // 
      // chPeriodId
      // 
      this.chPeriodId.Text = "Идентификатор";
      this.chPeriodId.Width = 120;
      // 
      // chChanges
      // 
      this.chChanges.Text = "Изменения";
      this.chChanges.Width = 128;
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
      this.accountPicker1.IsFillByAccountId = false;
      this.accountPicker1.IsGkhNumberVisible = false;
      this.accountPicker1.IsImportedNumberVisible = false;
      this.accountPicker1.Location = new System.Drawing.Point(3, 35);
      this.accountPicker1.Name = "accountPicker1";
      this.accountPicker1.Size = new System.Drawing.Size(887, 25);
      this.accountPicker1.TabIndex = 5;
      // 
      // btHide
      // 
      this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btHide.Location = new System.Drawing.Point(757, 7);
      this.btHide.Name = "btHide";
      this.btHide.Size = new System.Drawing.Size(133, 23);
      this.btHide.TabIndex = 39;
      this.btHide.TabStop = false;
      this.btHide.Text = "Закрыт&ь форму";
      this.btHide.UseVisualStyleBackColor = true;
      this.btHide.Click += new System.EventHandler(this.btHide_Click);
      // 
      // SquareEditorView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btHide);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.accountPicker1);
      this.Name = "SquareEditorView";
      this.Size = new System.Drawing.Size(896, 563);
      ((System.ComponentModel.ISupportInitialize)(this.numLivingSquare)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numSquare)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numParameterValue)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.panelParametrs.ResumeLayout(false);
      this.tabControlParameters.ResumeLayout(false);
      this.tabPageParameters.ResumeLayout(false);
      this.tabPageParameters.PerformLayout();
      this.tabPageParametersAudit.ResumeLayout(false);
      this.tabPageParametersAudit.PerformLayout();
      this.panelSquare.ResumeLayout(false);
      this.tabControlSquare.ResumeLayout(false);
      this.tabPageSquare.ResumeLayout(false);
      this.tabPageSquare.PerformLayout();
      this.tabPageSquareStory.ResumeLayout(false);
      this.tabPageSquareStory.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
