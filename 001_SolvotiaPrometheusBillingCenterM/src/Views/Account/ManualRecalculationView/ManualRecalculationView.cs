/*
 * Builds a recalculation register and the transactions in it. OnLoad caches the reference lists
 * and works out the latest date a register may carry. ShowManualRecalculation then either starts a
 * blank register through btnNewRegister_Click or loads an existing register with its transactions.
 * Saving a register creates one register for the whole period, or, for two recalculation types
 * spanning several months, one register per month collected in _transactionRegisters. Saving a
 * transaction then writes to the single register, or spreads the amount over those monthly
 * registers using a distribution table from the report service. State4Register and State4Payment
 * recompute which controls are editable from _transactionRegister, _payment and the last charge
 * date, and are re-run after each change to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using Keys = System.Windows.Forms.Keys;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ManualRecalculationView
{
    /// <summary>
    ///     Ручной перерасчет
    /// </summary>
    [SmartPart]
    public class ManualRecalculationView : Infrastructure.Interface.PrometheusView, IManualRecalculationView
    {
        /// <summary>
        ///     Регистр является реестром балансовым перерасчетом по забалансовому или ручным перерасчетом за несколько месяцев
        /// </summary>
        private const long RegisterIsOffbalanceOrManualRecalculationInSeveralMonth = -208;

        /// <summary>
        ///     Регистр является реестром перерасчета по забалансу в несколько месяцев
        /// </summary>
        private const long RegisterIsOffbalanceRecalculationInSeveralMonth = -2;

        /// <summary>
        /// Event names passed to LogEvents at the end of btnSavePayment_Click, one for each of the
        /// recalculation types 9, 10, 19 and 20.
        /// </summary>
        private const string ManualRecalc9EventName = "Внесение ручного перерасчета по реализации";
        private const string ManualRecalc10EventName = "Внесение ручного перерасчета по оплате";
        private const string ManualRecalc19EventName = "Внесение ручного перерасчета по пени (по начислению)";
        private const string ManualRecalc20EventName = "Внесение ручного перерасчета по пени (по оплате)";
        /// <summary>
        /// Transactions shown in lvPayments. FillPayments replaces the list on every reload, and
        /// FillStatistica reads it, so it must have been loaded before the statistics are built.
        /// </summary>
        private List<Payment> _payments;
        /// <summary>
        /// Transaction held in the editor panel. A fresh Payment (IsNew) means the panel adds a new
        /// transaction. Otherwise this is the Payment taken from the Tag of the selected list row.
        /// Several handlers dereference it, so it is set by FillPayments or btnNewPayment_Click
        /// before they run.
        /// </summary>
        private Payment _payment;
        /// <summary>
        /// Monthly registers created when a multi-month period is split. It stays empty for a
        /// single register. When it is non-empty, btnSavePayment_Click distributes amounts over it,
        /// and FillPayments reads transactions from every entry once there are more than one.
        /// </summary>
        private List<TransactionRegister> _transactionRegisters = new List<TransactionRegister>();
        /// <summary>
        /// Working copy of the register details. Its reason and type are swapped for the instances
        /// held in the cached lists, so that combo selections and type-flag checks use those
        /// objects.
        /// </summary>
        private RecalculationRegisterDetails _recalculationRegisterDetails = new RecalculationRegisterDetails();
        /// <summary>
        /// Register currently being edited. Its Id receives single-register transactions, and its
        /// Date, compared with the last charge date, decides whether transactions may still be
        /// entered.
        /// </summary>
        private TransactionRegister _transactionRegister = new TransactionRegister();
        /// <summary>
        /// Latest date a new register may carry: the end of the month after the latest last charge
        /// date across heat regions. For example, a last charge date of 31 January gives 1
        /// February, then 1 March, then the last day of February.
        /// </summary>
        private DateTime _oneMonthAfterLcd;
        private ListViewColumnSorter _lvwColumnSorter;
        private List<Scope> _scopes = new List<Scope>();
        private List<Service> _services = new List<Service>();
        /// <summary>
        /// Reference lists loaded once in OnLoad. ShowManualRecalculation and
        /// FillTransactionRegister resolve ids against them, so until OnLoad has run they are empty
        /// and every lookup falls back to a blank object.
        /// </summary>
        private List<RecalculationType> _recalculationTypes = new List<RecalculationType>();
        private List<RecalculationReason> _recalculationReasons = new List<RecalculationReason>();

        /// <summary>
        /// Set through the Presenter property below. OnLoad dereferences it without a check, so it
        /// must be assigned before the control loads.
        /// </summary>
        private ManualRecalculationViewPresenter _presenter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbScope;
        private System.Windows.Forms.TextBox tbRegisterNumber;
        private System.Windows.Forms.DateTimePicker dtDateOfRegister;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.GroupBox gbStatistics;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnSaveRegister;
        private System.Windows.Forms.Button btnSavePayment;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView lvPayments;
        private System.Windows.Forms.ColumnHeader chServiceName;
        private System.Windows.Forms.ColumnHeader chAmout;
        private System.Windows.Forms.Button btnNewRegister;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbRecalcReason;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Button btnDeletePayment;
        private System.Windows.Forms.ColumnHeader chFullNUmber;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chTarget;
        private System.Windows.Forms.Label lblPersonLabel;
        private System.Windows.Forms.Label labelStatistica;
        private System.Windows.Forms.Button btnCopy2Buffer;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label labelWarrning4BigPeriod;
        private System.Windows.Forms.Button btnNewPayment;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.TextBox tbEventUser;
        private System.Windows.Forms.Button btnRegisterDateHelp;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit neAmount;
        private System.Windows.Forms.Button btnRecalculationPeriodHelp;

        public ManualRecalculationView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before base.OnLoad raises the Load event,
            // and before any of the service getters below are used.
            _presenter.OnViewReady();
            base.OnLoad(e);
            
            ViewTitle = labelTitle.Text;

            // The last charge date is fetched for every heat region and the maximum is taken, then
            // moved to the last day of the following month. Max on an empty sequence of
            // non-nullable DateTime throws, so at least one heat region is required.
            _oneMonthAfterLcd = _presenter.GetSettingService.GetHeatRegionList()
                .Select(heatRegion => _presenter.GetSettingService.GetLastChargeDateByHeatRegion(heatRegion))
                .ToList().Max().AddDays(1).AddMonths(1).AddDays(-1);
            dtDateOfRegister.ControlDateTimeLimitSet();
            dtStartDate.ControlDateTimeLimitSet();
            dtEndDate.ControlDateTimeLimitSet();

            // The period starts in the month after the global last charge date; for example, 31
            // March gives 1 April. The end is set to the same month, which gives a single-month
            // period by default.
            dtStartDate.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            dtEndDate.Value = dtStartDate.Value;

            // A single sorter instance is attached to the list; lvPayments_ColumnClick updates it
            // and then re-sorts the list.
            _lvwColumnSorter = new ListViewColumnSorter();
            lvPayments.ListViewItemSorter = _lvwColumnSorter;
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            // Choosing an account rebuilds the service list for a new transaction. An address
            // change only re-evaluates which controls are enabled.
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;

            _scopes = _presenter.GetAccountService.GetScopes().ToList();
            _services = _presenter.GetServiceService.GetServiceses().ToList();
            _recalculationTypes = _presenter.GetRegisterService.GetRecalculationTypes();
            // Reasons go into the combo as the same objects kept in _recalculationReasons. Later
            // SelectedItem assignments therefore use those instances to pick an entry.
            _recalculationReasons = _presenter.GetRegisterService.GetRecalculationReasons();
            cbRecalcReason.Items.Clear();
            cbRecalcReason.Items.AddRange(_recalculationReasons.ToArray());

            // The label Tag holds the bare caption. AccountIdSelectedHandler appends the tenant
            // name to it, and the save handlers restore it from the Tag.
            lblPersonLabel.Text = lblPersonLabel.Tag.ToString();
            labelStatistica.Text = "";
            dtDateOfRegister.Focus();
        }

        public void ShowManualRecalculation(RecalculationRegisterDetails registerDetails)
        {
            // Any monthly registers from a previous register are dropped before the new details
            // are shown.
            _transactionRegisters = new List<TransactionRegister>();
            _recalculationRegisterDetails = (RecalculationRegisterDetails)registerDetails.Clone();
            // Both the reason and the type are looked up by Id in the cached lists. An unknown or
            // unloaded id yields a blank object rather than null, so the later property reads do
            // not fail.
            _recalculationRegisterDetails.RecalculationReason = _recalculationReasons.Find(r => r.Id == _recalculationRegisterDetails.RecalculationReason.Id)
                ?? new RecalculationReason();
            _recalculationRegisterDetails.RecalculationType = _recalculationTypes.Find(t => t.Id == _recalculationRegisterDetails.RecalculationType.Id)
                ?? new RecalculationType();

            labelTitle.Text = _recalculationRegisterDetails.RecalculationType.Name;
            labelWarrning4BigPeriod.Visible = false;
            // Depends on RecalculationType having been resolved above, because the scope list is
            // chosen by the type flags.
            FillCbScope();

            if (_recalculationRegisterDetails.IsNew)
            {
                // Only for types 36 and 16 is the reason preselected. The selection survives
                // btnNewRegister_Click, which replaces the details object but touches
                // cbRecalcReason only for existing registers.
                if (_recalculationRegisterDetails.RecalculationType.IsRecalcToCreditWriteOff36 
                    || _recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16)
                {
                    cbRecalcReason.SelectedItem = _recalculationRegisterDetails.RecalculationReason;
                }
                _transactionRegister = new TransactionRegister();
                // The button handler is called directly to run the same reset as pressing "Новый":
                // new details, a fresh register number, an empty list and disabled transaction
                // controls.
                btnNewRegister_Click(null, new EventArgs());
            }
            else
            {
                // An existing register is reloaded from the service by Id. The fill steps then run
                // in order: header fields, then transactions (which also resets _payment), then
                // the state methods that read both.
                _transactionRegister = _presenter.GetRegisterService.GetTransactionRegister(_recalculationRegisterDetails.TransactionRegister.Id);
                FillTransactionRegister();
                FillPayments();
                State4Register();
                State4Payment();
                SetGroupPanelStatisticsEnabled();
            }
            // The default address is selected before FillPayment. For the new _payment that
            // FillPayments left in place, FillPayment rebuilds the service list for that account.
            accountPicker1.SelectDefaultAddress();
            FillPayment();
        }


        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
            State4Payment();
        }

        /// <summary>
        /// The default true enables the transaction panel. btnNewRegister_Click passes false, so
        /// transactions cannot be entered until the register has been saved.
        /// </summary>
        public void SetGroupPanelStatisticsEnabled(bool _enabled = true)
        {
            gbStatistics.Enabled = _enabled;
        }

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An existing transaction keeps its scope unless it is a duty one. This stops
            // FillPayment's service selection from rebuilding the scope combo for a loaded
            // transaction.
            if (!_payment.IsNew && !_payment.Scope.IsDuty)
            {
                return;
            }

            var service = (Service)cbService.SelectedItem;
            if (service == null)
            {
                return;
            }
            if (service.Id == -1) //выбрали долг
            {
                // For the service with id -1, the scope list is cut down to the cached scope with
                // Id 4 and locked, and focus moves straight to the amount.
                cbScope.Items.Clear();
                foreach (var s in _scopes)
                {
                    if (s.Id == 4)
                    {
                        cbScope.Items.Add(s);
                    }
                }
                cbScope.SelectedIndex = cbScope.Items.Count == 0 ? -1 : 0;
                cbScope.Enabled = false;
                neAmount.Focus();
                neAmount.Select();
            }
            else //любую другую услугу
            {
                // Any other service restores the scope list chosen by the recalculation type and
                // unlocks it.
                FillCbScope();
                cbScope.Enabled = true;
            }
        }

        /// <summary>
        /// Runs both on the picker's selection event and directly from FillPayment. The service
        /// list is rebuilt only for a new transaction; for an existing one, FillPayment has already
        /// put that transaction's own service in the list.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (accountPicker1.AccountFullNumber != null)
            {
                lblPersonLabel.Text = lblPersonLabel.Tag + " " + accountPicker1.GetCurrentFlatLodger.Fio;
                if (_payment.IsNew)
                {
                    cbService.Items.Clear();
                    // Services offered are the cached services that the account also has, kept in
                    // the order of _services. The cached instances are used so that other code can
                    // match them.
                    List<Service> accServises = _presenter.GetServiceService.GetAccountFullNumberServices(
                        accountPicker1.AccountFullNumber);
                    foreach (var srv in _services)
                    {
                        var srv1 = srv;
                        if (accServises.Exists(s => s.Id == srv1.Id))
                        {
                            cbService.Items.Add(srv);
                        }
                    }
                    // Setting SelectedIndex raises cbService_SelectedIndexChanged, which may
                    // rebuild the scope list for the chosen service.
                    cbService.SelectedIndex = cbService.Items.Count > 0 ? 0 : -1;
                }
            }
            else
            {
                lblPersonLabel.Text = "";
            }
            // Runs even when no account is selected, so that the panel is locked again when the
            // account is cleared.
            State4Payment();
            Cursor.Current = Cursors.Default;
        }

        private void State4Register()
        {
            // The register header can be edited only while the register is unsaved. Once saved,
            // the date, number, period and note are frozen.
            bool _editable = _transactionRegister.IsNew;
            dtDateOfRegister.Enabled = _editable;
            tbRegisterNumber.ReadOnly = !_editable;
            tbNote.ReadOnly = !_editable;
            btnSaveRegister.Enabled = _editable;
            cbRecalcReason.Enabled = _editable;
            dtStartDate.Enabled = _editable;
            dtEndDate.Enabled = _editable;

            // There is one exception. A saved register dated after the last charge date whose
            // reason is ReasonByOldYears gets its reason, note and save button back, and
            // btnSaveRegister_Click then takes its update branch. The test reads IsNew from the
            // details' register, not from _transactionRegister.
            if (!_recalculationRegisterDetails.TransactionRegister.IsNew
                && _transactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate
                && _recalculationRegisterDetails.RecalculationReason.Id == RecalculationReason.ReasonByOldYears)
            {
                cbRecalcReason.Enabled = true;
                tbNote.ReadOnly = false;
                btnSaveRegister.Enabled = true;
            }
        }

        private void State4Payment()
        {
            // Every rule below starts from the register date being later than the last charge
            // date. For example, with a last charge date of 31 March, a register dated 15 April
            // allows input, while one dated 31 March leaves the picker, editing and "Новый" all
            // disabled.
            accountPicker1.Enabled = _transactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate && _payment.IsNew;
            // A type 16 register that has been split by month takes no service from the user,
            // because the distribution table supplies a service for each row.
            var isOffbalanceRecalcWriteOff = _recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16
                                             && _transactionRegisters.Count > 0;
            var _editable = _transactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate
                            && accountPicker1.AccountFullNumber != null
                            && accountPicker1.AccountFullNumber.AccountId > 0
                            && _payment.IsNew;

            // With a penalty scope, or with a split type 16 register, the service is cleared and
            // disabled. ValidatePaymentSave accepts a missing service in exactly these cases.
            cbService.Enabled = _editable && !isOffbalanceRecalcWriteOff
                                && (cbScope.SelectedItem == null || !((Scope)cbScope.SelectedItem).IsPenalty);
            if ((cbScope.SelectedItem != null && ((Scope)cbScope.SelectedItem).IsPenalty) 
                || isOffbalanceRecalcWriteOff)
            {
                cbService.SelectedIndex = -1;
            }
            cbScope.Enabled = _editable;
            neAmount.ReadOnly = !_editable;
            // Saving needs the type to be manually editable. Deleting additionally needs the
            // editor to hold an existing transaction.
            btnSavePayment.Enabled = _editable && _recalculationRegisterDetails.RecalculationType.IsManualEditable;
            btnDeletePayment.Enabled = _transactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate
                                       && !_payment.IsNew && _recalculationRegisterDetails.RecalculationType.IsManualEditable;
            btnNewPayment.Enabled = _transactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate;
        }

        private void FillStatistica()
        {
            if (_payments.Count > 0)
            {
                // Distinct account ids are counted with GroupBy. For example, rows for accounts
                // 10, 10 and 12 with amounts 100, -20 and 5 give "Всего строк: 3. Лицевых счетов:
                // 2. Итого сумма: 85".
                int _linc = _payments.GroupBy(ps => ps.AccountFullNumber.AccountId).Select(newGroup => newGroup).Count();
                decimal _amount = _payments.Sum(p => p.Amount);
                labelStatistica.Text = String.Format("Всего строк: {0}. Лицевых счетов: {1}. Итого сумма: {2}",
                    _payments.Count, _linc, _amount);
            }
            else
            {
                labelStatistica.Text = "";
            }
        }

        private void FillTransactionRegister()
        {
            dtDateOfRegister.Value = _transactionRegister.Date;
            // A new register shows the next number offered by the register service; a saved one
            // shows its own number. btnSaveRegister_Click later parses this text back as the base
            // number.
            tbRegisterNumber.Text = (_transactionRegister.IsNew
                ? _presenter.GetRegisterService.GetNextTransactionRegisterNumber(2)
                : _transactionRegister.Number)
                .ToString();
            tbNote.Text = _transactionRegister.Note;
            // Only details for an existing register carry a period, reason and author, so a new
            // register keeps whatever the pickers and combo already hold.
            if (!_recalculationRegisterDetails.IsNew)
            {
                dtStartDate.Value = _recalculationRegisterDetails.PeriodStartDate;
                // The end date is cut to the first of its month because the pickers show only
                // month and year. btnSaveRegister_Click extends it back to the month's end when
                // saving.
                dtEndDate.Value = new DateTime(_recalculationRegisterDetails.PeriodEndDate.Year, _recalculationRegisterDetails.PeriodEndDate.Month, 1);
                _recalculationRegisterDetails.RecalculationReason = _recalculationReasons
                    .Find(r => r.Id == _recalculationRegisterDetails.RecalculationReason.Id)
                    ?? new RecalculationReason();
                cbRecalcReason.SelectedItem = _recalculationRegisterDetails.RecalculationReason;
                // The textbox Tag is the format template into which the register author is
                // inserted.
                tbEventUser.Text = String.Format(tbEventUser.Tag.ToString(), _recalculationRegisterDetails.TransactionRegister.EventUser);
            }
        }

        private void FillPayments()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Lets pending window messages, such as the wait cursor, be processed before the
                // service calls block the thread.
                Application.DoEvents();

                lvPayments.Items.Clear();
                // Any reload leaves the editor in add mode, so after saving or deleting, the panel
                // is ready for the next transaction.
                _payment = new Payment();
                _payments = _presenter.GetRegisterService.GetTransactions(_transactionRegister.Id);
                // With two or more monthly registers, the list shows the union of their
                // transactions. With exactly one, _transactionRegister already is that register,
                // because btnSaveRegister_Click sets it to the first entry.
                if (_transactionRegisters.Count > 1)
                {
                    _payments.Clear();
                    foreach (var tr in _transactionRegisters)
                    {
                        _payments.AddRange(_presenter.GetRegisterService.GetTransactions(tr.Id));
                    }
                }
                foreach (var payment in _payments)
                {
                    // Services with id zero or below become a blank Service, and the others are
                    // replaced by cached instances. Scopes are replaced too, so they are the same
                    // objects that FillCbScope puts into cbScope.
                    payment.Service = payment.Service.Id <= 0 
                        ? new Service() 
                        : _services.Find(s => s.Id == payment.Service.Id);
                    payment.Scope = _scopes.Find(s => s.Id == payment.Scope.Id);
                    var item = lvPayments.Items.Add(new ListViewItem(payment.AccountFullNumber.FullNumberFormatted));
                    item.SubItems.Add(payment.AccountFullNumber.AddressObjectId);
                    // The service column falls back to the scope name only for duty-scope rows
                    // that have no service name; otherwise it stays empty.
                    item.SubItems.Add(
                        string.IsNullOrEmpty(payment.Service.Name)
                            ? (payment.Scope.IsDuty ? payment.Scope.Name : string.Empty)
                            : payment.Service.Name);
                    item.SubItems.Add(payment.Scope.Name);
                    item.SubItems.Add(payment.Amount.ToString());
                    // The Tag keeps the Payment, so the selection and delete handlers can get it
                    // back without another lookup.
                    item.Tag = payment;
                }
                FillStatistica();
            }
            catch (Exception ex)
            {
                // Any failure while loading is reported through the standard contact-administrator
                // message, and the finally block always restores the cursor.
                MessageBoxConstant.ContactYourAdministratorMessage(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void FillPayment()
        {
            cbService.Items.Clear();
            // For a new transaction, the service list is rebuilt from the current account by
            // calling the selection handler directly.
            if (_payment.IsNew)
            {
                AccountIdSelectedHandler(null, new EventArgs());
            }
            else
            {
                // For an existing transaction, the picker is moved to its account only when it
                // differs. If the picker then raises its selection event, the handler leaves the
                // service list alone because the payment is not new.
                if (accountPicker1.AccountFullNumber == null
                    || accountPicker1.AccountFullNumber.FullNumber != _payment.AccountFullNumber.FullNumber)
                {
                    accountPicker1.SetByFullNumberId = _payment.AccountFullNumber.FullNumber;
                }
                // Only the transaction's own service is listed, so selecting index 0 below shows
                // it. cbService_SelectedIndexChanged returns at once for a non-duty existing
                // transaction.
                cbService.Items.Add(_payment.Service);
                cbScope.SelectedItem = _payment.Scope;
            }
            cbService.SelectedIndex = cbService.Items.Count > 0 ? 0 : -1;
            // The amount is shown as stored. A new Payment supplies its default amount, which
            // clears the field.
            neAmount.Value = _payment.Amount;
        }

        private void FillCbScope()
        {
            cbScope.Items.Clear();
            // The scope choices depend on the recalculation type, and their order matters because
            // the first item is preselected. _scopes must contain each id used here, since a
            // failed Find yields null and that null is added to the combo.
            if (_recalculationRegisterDetails.RecalculationType.IsRecalcToCreditWriteOff36)
            {
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.CreditWriteOffId));
            }
            else if (_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceTransfer15
                     || _recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16)
            {
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.OffBalanceId));
            }
            else if (_recalculationRegisterDetails.RecalculationType.IsRecalcToAccrualPenalty19
                     || _recalculationRegisterDetails.RecalculationType.IsRecalcToPaymentPenalty20)
            {
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.PenaltyId));
            }
            else if (_recalculationRegisterDetails.RecalculationType.IsManualRecalculationToAddSocialPayments11)
            {
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.SocialPaymentId));
            }
            else if (_recalculationRegisterDetails.RecalculationType.IsRecalcToAddPayments10)
            {
                // For type 10, the duty scope is offered first only while the selected service has
                // id -1.
                if(((Service) cbService.SelectedItem == null ? 0 : ((Service) cbService.SelectedItem).Id) == -1)
                {
                    cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.DutyId));
                }
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.RealizationId));
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.SocialPaymentId));
            }
            else
            {
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.RealizationId));
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.SocialPaymentId));
                cbScope.Items.Add(_scopes.Find(s => s.Id == Scope.DutyId));
            }
            if (cbScope.Items.Count > 0)
            {
                cbScope.SelectedIndex = 0;
            }
        }

        private void btnSaveRegister_Click(object sender, EventArgs e)
        {
            // Validation also snaps both period pickers to the first of their month. Every date
            // computed below relies on that.
            if (!ValidateRecalculationRegisterSave())
            {
                return;
            }
            var _reason = (RecalculationReason)cbRecalcReason.SelectedItem;
            // Safe to parse because the validation above rejects any text that int.TryParse cannot
            // read.
            var _registerNumber = int.Parse(tbRegisterNumber.Text);
            if (_recalculationRegisterDetails.IsNew)
            {
                labelWarrning4BigPeriod.Visible = false;
                var _dateOfRegister = dtDateOfRegister.Value;
                // A date later than _oneMonthAfterLcd triggers an explanation and is replaced by
                // that date. The next statement also drops any time-of-day part from the picker
                // value.
                if (_dateOfRegister.Date > _oneMonthAfterLcd)
                {
                    MessageBoxConstant.HelpInformation("Автоматическое ограничение даты реестра",
                        string.Format(
                            "Дата реестра будет автоматически ограничена до даты последнего начисления + 1 месяц ({0}), чтобы исключить ситуации расхождения в значениях месяца транзакций и реестра",
                            _oneMonthAfterLcd.ToShortDateString()));
                    dtDateOfRegister.Value = _oneMonthAfterLcd;
                }
                dtDateOfRegister.Value = dtDateOfRegister.Value.Date > _oneMonthAfterLcd
                    ? _oneMonthAfterLcd
                    : dtDateOfRegister.Value.Date;

                // создание перерасчётов по месяцам
                if ((_recalculationRegisterDetails.RecalculationType.IsManualRecalculation9
                    || _recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16)
                    && (dtStartDate.Value.Year != dtEndDate.Value.Year ||
                        dtStartDate.Value.Month != dtEndDate.Value.Month))
                {
                    if (MessageBoxConstant.SaveEditConfirm("Период перерасчета более одного месяца, поэтому будет разделен помесячно.", labelTitle.Text))
                    {
                        // создать реестры по месяцам
                        var _curDate = dtStartDate.Value;
                        // One register is created per month from the start month up to the end
                        // month inclusive, with consecutive numbers. For example, January to March
                        // with base number 100 gives registers 100, 101 and 102. Their notes read
                        // "часть 1", "часть 2" and "часть 3", each followed by the whole period.
                        do
                        {
                            var _reg = new TransactionRegister
                            {
                                Date = dtDateOfRegister.Value.Date,
                                Number = _registerNumber,
                                Note = String.Format("{0} (часть {1} за период {2}.{3} - {4}.{5})",
                                    tbNote.Text,
                                    _registerNumber - int.Parse(tbRegisterNumber.Text) + 1,
                                    dtStartDate.Value.Month, dtStartDate.Value.Year,
                                    dtEndDate.Value.Month, dtEndDate.Value.Year).Trim()
                            };
                            // Each monthly register covers its own calendar month: for example,
                            // from the 1st of February to the last day of February.
                            var _tmpDetails = new RecalculationRegisterDetails
                            {
                                RecalculationType = _recalculationRegisterDetails.RecalculationType,
                                RecalculationReason = _reason,
                                PeriodStartDate = _curDate,
                                PeriodEndDate = _curDate.AddMonths(1).AddDays(-1)
                            };
                            long _id = _presenter.GetRegisterService.AddRecalculationManualRegister(_reg, _tmpDetails);
                            // When the service returns one of the two negative codes, no register
                            // was created, and that month is left out of _transactionRegisters.
                            if (_id != RegisterIsOffbalanceRecalculationInSeveralMonth
                                && _id != RegisterIsOffbalanceOrManualRecalculationInSeveralMonth)
                            {
                                var _tr = _presenter.GetRegisterService.GetTransactionRegister(_id);
                                // RecalculationMonth is set to the first day of the month.
                                // btnSavePayment_Click matches it against the target_month column
                                // of the distribution tables.
                                _tr.RecalculationMonth = _curDate;
                                _transactionRegisters.Add(_tr);
                            }

                            _curDate = _curDate.AddMonths(1);
                            _registerNumber++;
                        } while (_curDate <= dtEndDate.Value);
                        // The first monthly register becomes the current one, so its Date and Id
                        // drive State4Payment and the transaction queries. If no month was
                        // created, the current register stays unsaved.
                        if (_transactionRegisters.Count > 0)
                        {
                            _transactionRegister = _transactionRegisters[0];
                            labelWarrning4BigPeriod.Visible = true;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    labelWarrning4BigPeriod.Visible = false;
                    // создать один реестр за заданный период
                    var _reg = new TransactionRegister
                    {
                        Date = dtDateOfRegister.Value.Date,
                        Number = _registerNumber,
                        Note = tbNote.Text
                    };
                    var _tmpDetails = new RecalculationRegisterDetails
                    {
                        RecalculationType = _recalculationRegisterDetails.RecalculationType,
                        RecalculationReason = _reason,
                        PeriodStartDate = dtStartDate.Value,
                        PeriodEndDate = dtEndDate.Value.AddMonths(1).AddDays(-1)
                    };
                    long _id = _presenter.GetRegisterService.AddRecalculationManualRegister(_reg, _tmpDetails);
                    // The service code -2 means an offbalance register must cover a whole year, so
                    // the save stops and the form keeps its unsaved state.
                    if (_id == RegisterIsOffbalanceRecalculationInSeveralMonth)
                    {
                        MessageBoxConstant.AddAbort("реестра перерасчетов.",
                            @"Реестр перерасчёта по забалансу должен иметь формат (01.01.20хх-31.12.20хх)");
                        return;
                    }
                    // ошибка 802 - "Перерасчет не содержит данные за один месяц", блокирует создание реестра. Обходим эту ошибку
                    if (_id == -802 && !(_recalculationRegisterDetails.RecalculationType.IsManualRecalculation9))
                    {
                        MessageBoxConstant.AddAbort("реестра перерасчетов.",
                            @"Период реестра перерасчетов должен быть внутри одного месяца");
                        return;
                    }
                    // The saved register is reloaded by the returned id. Its RecalculationMonth is
                    // the start month.
                    _transactionRegister = _presenter.GetRegisterService.GetTransactionRegister(_id);
                    _transactionRegister.RecalculationMonth = dtStartDate.Value;
                }

                accountPicker1.Focus();
                accountPicker1.SetAccountNumberFocus();
                MessageBoxConstant.AddCompleted("реестра перерасчетов");
            }
            else
            {
                // Updating a saved register sends only the trimmed note and the selected reason.
                // An empty string back from the service means success.
                _recalculationRegisterDetails.TransactionRegister.Note = tbNote.Text.Trim();

                // сохранить изменения реестра
                String _errorMsg = _presenter.GetRegisterService.UpdateRecalculationRegisterDetails(
                    _recalculationRegisterDetails.TransactionRegister, 
                    _reason);
                if (_errorMsg == String.Empty)
                {
                    MessageBoxConstant.AddCompleted("реестра перерасчетов");
                }
                else
                {
                    MessageBoxConstant.AddAbort("реестра перерасчетов", _errorMsg);
                    return;
                }
            }
            // Reached only after a successful create or update. It locks the header and enables
            // the transaction panel.
            State4Register();
            SetGroupPanelStatisticsEnabled();
        }

        private void btnNewRegister_Click(object sender, EventArgs e)
        {
            // New details keep only the recalculation type, and the new register is built from the
            // current one through its copy constructor. Any monthly split is forgotten.
            _recalculationRegisterDetails = new RecalculationRegisterDetails(_recalculationRegisterDetails
                .RecalculationType);
            _transactionRegister = new TransactionRegister(_transactionRegister);
            _transactionRegisters = new List<TransactionRegister>();
            FillTransactionRegister();
            FillPayments();
            State4Register();
            State4Payment();
            // The transaction panel stays disabled until the new register is saved.
            SetGroupPanelStatisticsEnabled(false);
        }

        private void btnSavePayment_Click(object sender, EventArgs e)
        {
            if (!ValidatePaymentSave())
            {
                return;
            }

            var _amount = neAmount.Value;
            var _service = cbService.SelectedItem == null ? new Service() : (Service)cbService.SelectedItem;
            var _scope = (Scope)cbScope.SelectedItem;

            // изменить знак суммы в зависимости от типа перерасчета
            if (_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16 && _amount > 0)
            {
                _amount = -_amount;
            }

            // Type 15 is routed by sign: a positive amount goes to the offbalance recalculation
            // call, and any other amount to the return call. A non-empty message aborts. This path
            // returns early, so the debit structure update and the event log below are skipped.
            if (_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceTransfer15) 
            {
                // балансовый перерасчет за забалансу
                string _errorMessage = _amount > 0
                    ? _presenter.GetBankService.AddTransactionForOffbalanceRecalculation(_transactionRegister.Id, accountPicker1.AccountFullNumber,
                        _service, _scope.Id, dtDateOfRegister.Value, _amount)
                    : _presenter.GetBankService.AddTransactionForOffbalanceReturnRecalculation(_transactionRegister.Id, accountPicker1.AccountFullNumber,
                        _service, _scope.Id, dtDateOfRegister.Value, _amount);
                if (_errorMessage != String.Empty)
                {
                    MessageBoxConstant.AddAbort("перерасчета", _errorMessage);
                    return;
                }
                FillPayments();
                lblPersonLabel.Text = lblPersonLabel.Tag.ToString();
                MessageBoxConstant.AddCompleted("перерасчета");
                accountPicker1.Focus();
                accountPicker1.SetAccountNumberFocus();
                return;
            }if(_transactionRegisters.Count > 0)
            {
                // создание внутренних реестров помесячно
                if (_recalculationRegisterDetails.RecalculationType.IsManualRecalculation9) // ручной перерасчет
                {
                    // The report service splits the amount over the period. Each row carries a
                    // target_month and an amount, and each row is posted to the monthly register
                    // whose RecalculationMonth equals it. A month with no matching register gets
                    // nothing.
                    DataTable _distribution = _presenter.GetReportService.GetRecalculationDistribution(accountPicker1.AccountFullNumber,
                        _service, dtStartDate.Value, dtEndDate.Value.AddMonths(1).AddDays(-1), _amount);
                    foreach (DataRow _dRow in _distribution.Rows)
                    {
                        foreach (TransactionRegister _tr in _transactionRegisters)
                        {
                            if (_tr.RecalculationMonth == Convert.ToDateTime(_dRow["target_month"]))
                            {
                                _presenter.GetBankService.AddManualRecalculation(_tr.Id, accountPicker1.AccountFullNumber.AccountId,
                                    accountPicker1.AccountFullNumber.ServiceGroupId,
                                    _service.Id, _scope.Id, dtDateOfRegister.Value,
                                    Convert.ToDecimal(_dRow["amount"]));
                            }
                        }
                    }
                }
                else // списание внебаланса
                {
                    // A null result is turned into a non-empty text, so it counts as failure. Only
                    // a null-safe empty string lets the distribution go ahead.
                    string _errorMessage = _presenter.GetBankService.OffbalanceWriteoffRecalcPossible(
                        accountPicker1.AccountFullNumber, new Service(), dtStartDate.Value, dtEndDate.Value, _amount);
                    if (string.IsNullOrEmpty(_errorMessage ?? "Ошибка функции"))
                    {
                        DataTable _distribution = _presenter.GetReportService.GetOffbalanceWriteOffRecalcDistribution(
                            accountPicker1.AccountFullNumber, dtStartDate.Value, dtEndDate.Value, _amount);
                        foreach (DataRow _dRow in _distribution.Rows)
                        {
                            // Rows whose month has no created register are skipped.
                            TransactionRegister _tr = _transactionRegisters.Find(tr => tr.RecalculationMonth == Convert.ToDateTime(_dRow["target_month"]));
                            if (_tr == null)
                            {
                                continue;
                            }
                            // Each distribution row is posted twice with the same amount and the
                            // row's own service: once under the offbalance scope and once under
                            // the realization scope.
                            _presenter.GetBankService.AddManualRecalculation(
                                _tr.Id,
                                accountPicker1.AccountFullNumber.AccountId,
                                accountPicker1.AccountFullNumber.ServiceGroupId,
                                Convert.ToInt32(_dRow["serviceid"]),
                                Scope.OffBalanceId, dtDateOfRegister.Value, Convert.ToDecimal(_dRow["amount"]));
                            _presenter.GetBankService.AddManualRecalculation(
                                _tr.Id, 
                                accountPicker1.AccountFullNumber.AccountId,
                                accountPicker1.AccountFullNumber.ServiceGroupId,
                                Convert.ToInt32(_dRow["serviceid"]),
                                Scope.RealizationId, dtDateOfRegister.Value, Convert.ToDecimal(_dRow["amount"]));
                        }
                    }
                    else
                    {
                        MessageBoxConstant.AddAbort("перерасчета", _errorMessage);
                        return;
                    }
                }
            }
            else // один реестр за совокупный период
            {
                // управление списанием для кредитного списания
                if (_recalculationRegisterDetails.RecalculationType.IsRecalcToCreditWriteOff36)
                {
                    // For type 36, the service must first confirm that the return is possible. As
                    // above, a null answer is treated as failure.
                    string _errorMessage = _presenter.GetBankService.OffbalanceReturnPossible(accountPicker1.AccountFullNumber,
                        _service, dtStartDate.Value, _amount, Scope.CreditWriteOffId);
                    if (!string.IsNullOrEmpty(_errorMessage ?? "Ошибка функции"))
                    {
                        MessageBoxConstant.AddAbort("перерасчета", _errorMessage);
                        return;
                    }
                }
                // управление списанием для списания в забаланс
                if (_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16)
                {
                    string _errorMessage = _presenter.GetBankService.OffbalanceWriteoffRecalcPossible(accountPicker1.AccountFullNumber,
                        _service, dtStartDate.Value, dtEndDate.Value, _amount);
                    if (!string.IsNullOrEmpty(_errorMessage ?? "Ошибка функции"))
                    {
                        MessageBoxConstant.AddAbort("перерасчета", _errorMessage);
                        return;
                    }
                }

                // The single register receives one transaction with the chosen service, scope and
                // register date.
                _presenter.GetBankService.AddManualRecalculation(_transactionRegister.Id, accountPicker1.AccountFullNumber.AccountId, 
                    accountPicker1.AccountFullNumber.ServiceGroupId, _service.Id, _scope.Id, dtDateOfRegister.Value, _amount);
                // если списание в забаланс сохраняется, то надо его продублировать взаимно
                if (_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16)
                {
                    _presenter.GetBankService.AddManualRecalculation(_transactionRegister.Id, accountPicker1.AccountFullNumber.AccountId,
                        accountPicker1.AccountFullNumber.ServiceGroupId,
                        _service.Id, 1, dtDateOfRegister.Value, _amount);
                }
            }
            // Runs after every non-type-15 save, both split and single, to refresh the account's
            // debit structure.
            _presenter.GetAccountService.UpdateDebitStructure(accountPicker1.AccountFullNumber);

            // The reload also resets _payment to a new one, so the editor is ready for the next
            // transaction.
            FillPayments();
            lblPersonLabel.Text = lblPersonLabel.Tag.ToString();

            // логировать добавление ручного перерасчета по Реализации или по Оплатам или Пене
            if (_recalculationRegisterDetails.RecalculationType.IsManualRecalculation9 ||
                _recalculationRegisterDetails.RecalculationType.IsRecalcToAddPayments10 ||
                _recalculationRegisterDetails.RecalculationType.IsRecalcToAccrualPenalty19 ||
                _recalculationRegisterDetails.RecalculationType.IsRecalcToPaymentPenalty20)
            {
                // The nested conditional picks the event name in priority order 9, 10, 19, 20. The
                // enclosing test guarantees that one of them applies.
                _presenter.GetSettingService.LogEvents(
                    _recalculationRegisterDetails.RecalculationType.IsManualRecalculation9 ? ManualRecalc9EventName :
                        _recalculationRegisterDetails.RecalculationType.IsRecalcToAddPayments10 ? ManualRecalc10EventName :
                            _recalculationRegisterDetails.RecalculationType.IsRecalcToAccrualPenalty19 ? ManualRecalc19EventName : 
                                ManualRecalc20EventName,
                    accountPicker1.AccountFullNumber);
            }

            MessageBoxConstant.AddCompleted("перерасчета");
            accountPicker1.Focus();
            accountPicker1.SetAccountNumberFocus();
        }

        private void lvPayments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected row loads its Payment into the editor. When nothing is selected, the
            // editor switches to a new transaction, so it never keeps a transaction that is no
            // longer selected.
            if (lvPayments.SelectedItems.Count > 0)
            {
                _payment = (Payment)lvPayments.SelectedItems[0].Tag;
                FillPayment();
            }
            else
            {
                btnNewPayment_Click(sender, EventArgs.Empty);
            }
            // Runs after either branch, so the buttons always match whether the editor holds a new
            // or an existing transaction.
            State4Payment();
        }

        private void tbNote_Leave(object sender, EventArgs e)
        {
            // Leaving the note moves focus to the account number, and leaving the picker moves it
            // to the period start.
            accountPicker1.SetAccountNumberFocus();
        }

        private void accountPicker1_Leave(object sender, EventArgs e)
        {
            dtStartDate.Focus();
        }

        private void btnDeletePayment_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection, or if the user declines the confirmation.
            if (lvPayments.SelectedItems.Count <= 0
                || !MessageBoxConstant.DeleteConfirm("выделенные транзакции"))
            {
                return;
            }
            string _error = "";
            // Each pass deletes and removes the first item that is still selected, which reduces
            // the selection by one. The loop-local _payment hides the field of the same name.
            // Error texts from DeleteTransaction are concatenated, and an empty total means every
            // delete succeeded.
            foreach (var item in lvPayments.SelectedItems)
            {
                var _payment = (Payment)lvPayments.SelectedItems[0].Tag;
                _error += _presenter.GetBankService.DeleteTransaction(_payment.Id);
                lvPayments.SelectedItems[0].Remove();
            }
            if (string.IsNullOrEmpty(_error))
            {
                MessageBoxConstant.DeleteCompleted("перерасчета");
            }
            else
            {
                MessageBoxConstant.DeleteAbort("перерасчета", _error);
            }
            // The list is reloaded from the service, whatever the outcome of the deletes.
            FillPayments();
        }

        private void btnSavePayment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) on the save button is consumed and runs the save, then focus
            // returns to the account number for the next entry.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btnSavePayment_Click(this, null);
                accountPicker1.Focus();
                accountPicker1.SetAccountNumberFocus();
            }
        }

        private void lvPayments_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter records the clicked column before Sort reorders the rows.
            _lvwColumnSorter.ColumnSorted(e);
            lvPayments.Sort();
        }

        private void btnCopy2Buffer_Click(object sender, EventArgs e)
        {
            Base.CopyListViewToClipboard(lvPayments);
        }

        private void lvPayments_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                Base.CopyListViewToClipboard(lvPayments);
            }
        }

        private void btnNewPayment_Click(object sender, EventArgs e)
        {
            // The editor is reset to a new transaction; FillPayment rebuilds the service list for
            // the account currently in the picker.
            _payment = new Payment();
            FillPayment();
            State4Payment();
        }

        private void btnRegisterDateHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Автоматическое ограничение даты реестра",
                String.Format(
                    "Дата реестра не должна превышать дату последнего начисления + 1 месяц ({0})\r\n" +
                    "При выборе даты больше, она будет автоматически ограничена " +
                    "(чтобы исключить ситуации расхождения в значениях месяца транзакций и реестра)",
                _oneMonthAfterLcd.ToShortDateString()));
        }

        /// <returns>Удачность проверки</returns>
        // фактически не сохраняет. просто проверяет. назначение в том, что не дать сохранять
        private bool ValidateRecalculationRegisterSave()
        {
            // Checks are accumulated rather than stopping at the first one, so the user sees every
            // problem in one message.
            var _lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            var _messages = "";
            // Both pickers are snapped to the first of their month. This side effect persists even
            // when validation fails.
            dtStartDate.Value = new DateTime(dtStartDate.Value.Year, dtStartDate.Value.Month, 1);
            dtEndDate.Value = new DateTime(dtEndDate.Value.Year, dtEndDate.Value.Month, 1);
            if (dtDateOfRegister.Value.Date <= _lastChargeDate)
            {
                _messages += String.Format("Дата реестра перерасчетов должна быть больше даты последнего начисления - {1}{0}",
                    "\r\n",
                    _lastChargeDate.ToShortDateString());
            }
            // Types 9, 16, 18 and 19 may span several months; every other type must keep start and
            // end in the same month.
            if (!_recalculationRegisterDetails.RecalculationType.IsManualRecalculation9
                && (dtStartDate.Value.Year != dtEndDate.Value.Year
                || dtStartDate.Value.Month != dtEndDate.Value.Month))
            {
                if (!_recalculationRegisterDetails.RecalculationType.IsRecalcToDebtToSharesPenalty18
                    && !_recalculationRegisterDetails.RecalculationType.IsRecalcToAccrualPenalty19
                    && !_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16)
                {
                    _messages += String.Format("Период реестра перерасчетов должен быть внутри одного месяца{0}", "\r\n");
                }
            }
            if (dtStartDate.Value > dtEndDate.Value)
            {
                _messages += String.Format("Некорректный период, начало периода должна быть больше окончания{0}",
                    "\r\n");
            }
            // The end month is limited. For types 18 and 19 it must be before the last charge date
            // plus one day minus two months: with 31 March, 1 February is already rejected. For
            // other types it must be before the last charge date plus one day plus one month: with
            // 31 March, 1 May is rejected and April is allowed.
            if (dtEndDate.Value >= _presenter.GetSettingService.GetLastChargeDate.AddDays(1).AddMonths(-2)
                && (_recalculationRegisterDetails.RecalculationType.IsRecalcToDebtToSharesPenalty18
                || _recalculationRegisterDetails.RecalculationType.IsRecalcToAccrualPenalty19))
            {
                _messages += String.Format("Некорректный период, окончание периода слишком большое{0}",
                    "\r\n");
            }
            else if (dtEndDate.Value >= _presenter.GetSettingService.GetLastChargeDate.AddDays(1).AddMonths(1))
            {
                _messages += String.Format("Некорректный период, окончание периода слишком большое{0}",
                    "\r\n");
            }
            // A missing reason is reported. One specific reason id is rejected with its name in
            // the message.
            if (cbRecalcReason.SelectedItem == null)
            {
                _messages += String.Format("Не выбрана причина{0}",
                    "\r\n");
                cbRecalcReason.Focus();
            }
            else
            {
                var _recalculationReason = (RecalculationReason)cbRecalcReason.SelectedItem;
                if (_recalculationReason.Id.Equals(38L))
                {
                    _messages += 
                        $@"Перерасчёт вида [{_recalculationReason.Name}]{Environment.NewLine}более не поддерживается!";
                }
            }
            if (!(int.TryParse(tbRegisterNumber.Text, out var _registerNumber)))
            {
                _messages += String.Format("Не верный номер реестра{0}",
                    "\r\n");
                tbRegisterNumber.Focus();
            }

            // Returns true only when no message was collected. Otherwise every message is shown
            // together and the save is cancelled.
            if (!string.IsNullOrEmpty(_messages))
            {
                MessageBoxConstant.AddAbort("реестра перерасчетов", _messages);
                return false;
            }
            return true;
        }

        // фактически не сохраняет. просто проверяет. назначение в том, что не дать сохранять
        private bool ValidatePaymentSave()
        {
            if (accountPicker1.AccountFullNumber == null || accountPicker1.AccountFullNumber.AccountId == 0)
            {
                MessageBoxConstant.AddAbort("перерасчета", "Не выбран лицевой счет.");
                return false;
            }
            if (cbScope.SelectedItem == null)
            {
                MessageBoxConstant.AddAbort("перерасчета", "Не выбран способ оплат.");
                cbScope.Focus();
                return false;
            }
            // A service is required unless the scope is a penalty scope or the register is a split
            // type 16 register, matching the cases in which State4Payment disables the service
            // combo.
            if (cbService.SelectedItem == null && (cbScope.SelectedItem == null || !((Scope)cbScope.SelectedItem).IsPenalty)
                && !(_recalculationRegisterDetails.RecalculationType.IsRecalcToOffbalanceWriteOff16 && _transactionRegisters.Count > 0))
            {
                MessageBoxConstant.AddAbort("перерасчета", "Не выбрана услуга.");
                cbService.Focus();
                return false;
            }
            if (neAmount.Value.Equals(0))
            {
                MessageBoxConstant.AddAbort("перерасчета", "Сумма не должна равняться 0.");
                neAmount.Focus();
                return false;
            }
            // A register may hold transactions for only one supplier. An empty register passes,
            // while an existing one must match the heat region of the chosen account.
            var _regSourceIds = _presenter.GetServiceGroupService.GetTransactionRegisterSourceIds(_transactionRegister.Id);
            if (_regSourceIds.Count > 1)
            {
                MessageBoxConstant.AddAbort("перерасчета",
                    "Ошибка: в реестре содержатся перерасчеты по нескольким поставщикам. Обратитесь к системному администратору.");
                return false;
            }
            if (_regSourceIds.Count == 1 && _regSourceIds[0] != accountPicker1.AccountFullNumber.HeatRegion.Id)
            {
                MessageBoxConstant.AddAbort("перерасчета",
                    "Ошибка: поставщик не соответствует поставщику выбранного реестра.");
                return false;
            }
            // For types 18 and 19 only reductions are allowed, and they may not exceed the penalty
            // balance for the period. For example, with a balance of 300, -200 leaves 100 and is
            // accepted, while -350 would leave -50 and is rejected. A balance the presenter could
            // not compute cancels the save without a message here.
            if (_recalculationRegisterDetails.RecalculationType.IsRecalcToDebtToSharesPenalty18
                || _recalculationRegisterDetails.RecalculationType.IsRecalcToAccrualPenalty19)
            {
                if (neAmount.Value > 0)
                {
                    Informant.ShowWarning("Доначисление по статье [Пеня] не поддерживается!", ButtonsSet.Cancel); 
                    return false;
                }
                var isCalculated = false;
                var _amount = _presenter.GetPenaltyBalanceAmount(accountPicker1.AccountFullNumber.AccountId,
                    accountPicker1.AccountFullNumber.ServiceGroupId,
                    dtStartDate.Value, dtEndDate.Value, out isCalculated);
                if (!isCalculated)
                {
                    return false;
                }
                if (_amount < 0)
                {
                    Informant.ShowWarning(
                        $@"Сумма баланса пени за указанный период составляет {_amount} руб.{Environment
                            .NewLine}Выполнить перерасчёт не возможно!", ButtonsSet.Cancel);
                    return false;
                }
                if (_amount + neAmount.Value < 0)
                {
                    Informant.ShowWarning(
                        $@"Сумма баланса пени за указанный период составляет {_amount} руб.{Environment
                            .NewLine}Вы ввели превышающее значение {neAmount.Value} руб.!", ButtonsSet.Cancel);
                    return false;
                }
            }
            return true;
        }

        private void btnRecalculationPeriodHelp_Click(object sender, EventArgs e)
        {
            // Explains how the period drives the distribution of transaction amounts over months
            // and services.
            Informant.ShowInformation("Период реестра перерасчетов",
                String.Format(
                    @"Указывает, за какие месяцы будет распределена сумма каждой транзакции данного реестра{0}{0}" +
                    @"При заполнении реестра совместного списания внебаланса с балансом, если период реестра более одного месяца, сумма транзакции распределяется сначала от старых месяцев к новым и от услуг с наименьшим id к услугам с большим id",
                    "\r\n"));

        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Hides the view. It is not disposed here.
            HideView();
        }

        #region Dispose

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // The presenter's lifetime is tied to the view, so it is disposed together with
                // the designer components.
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        #region Designer generated code

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRegisterDateHelp = new System.Windows.Forms.Button();
            this.tbEventUser = new System.Windows.Forms.TextBox();
            this.labelWarrning4BigPeriod = new System.Windows.Forms.Label();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.btnCopy2Buffer = new System.Windows.Forms.Button();
            this.btnSaveRegister = new System.Windows.Forms.Button();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnNewRegister = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbRecalcReason = new System.Windows.Forms.ComboBox();
            this.tbRegisterNumber = new System.Windows.Forms.TextBox();
            this.dtDateOfRegister = new System.Windows.Forms.DateTimePicker();
            this.gbStatistics = new System.Windows.Forms.GroupBox();
            this.neAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btnNewPayment = new System.Windows.Forms.Button();
            this.lblPersonLabel = new System.Windows.Forms.Label();
            this.btnDeletePayment = new System.Windows.Forms.Button();
            this.btnSavePayment = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbScope = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.lvPayments = new System.Windows.Forms.ListView();
            this.chFullNUmber = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chServiceName = new System.Windows.Forms.ColumnHeader();
            this.chTarget = new System.Windows.Forms.ColumnHeader();
            this.chAmout = new System.Windows.Forms.ColumnHeader();
            this.labelStatistica = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.btnRecalculationPeriodHelp = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); this.groupBox2.Controls.Add(this.btnRecalculationPeriodHelp);
            this.groupBox2.Controls.Add(this.btnRegisterDateHelp);
            this.groupBox2.Controls.Add(this.tbEventUser);
            this.groupBox2.Controls.Add(this.labelWarrning4BigPeriod);
            this.groupBox2.Controls.Add(this.dtEndDate);
            this.groupBox2.Controls.Add(this.dtStartDate);
            this.groupBox2.Controls.Add(this.btnCopy2Buffer);
            this.groupBox2.Controls.Add(this.btnSaveRegister);
            this.groupBox2.Controls.Add(this.tbNote);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnNewRegister);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cbRecalcReason);
            this.groupBox2.Controls.Add(this.tbRegisterNumber);
            this.groupBox2.Controls.Add(this.dtDateOfRegister);
            this.groupBox2.Location = new System.Drawing.Point(6, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(818, 117);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Детали реестра:";
            // 
            // btnRegisterDateHelp
            // 
            this.btnRegisterDateHelp.Location = new System.Drawing.Point(174, 14);
            this.btnRegisterDateHelp.Name = "btnRegisterDateHelp";
            this.btnRegisterDateHelp.Size = new System.Drawing.Size(22, 22);
            this.btnRegisterDateHelp.TabIndex = 47;
            this.btnRegisterDateHelp.Text = "?";
            this.btnRegisterDateHelp.UseVisualStyleBackColor = true;
            this.btnRegisterDateHelp.Click += new System.EventHandler(this.btnRegisterDateHelp_Click);
            // 
            // tbEventUser
            // 
            this.tbEventUser.Location = new System.Drawing.Point(554, 90);
            this.tbEventUser.Name = "tbEventUser";
            this.tbEventUser.ReadOnly = true;
            this.tbEventUser.Size = new System.Drawing.Size(141, 20);
            this.tbEventUser.TabIndex = 46;
            this.tbEventUser.Tag = "Создан: {0}";
            // 
            // labelWarrning4BigPeriod
            // 
            this.labelWarrning4BigPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); this.labelWarrning4BigPeriod.ForeColor = System.Drawing.Color.DarkRed;
            this.labelWarrning4BigPeriod.Location = new System.Drawing.Point(703, 43);
            this.labelWarrning4BigPeriod.Name = "labelWarrning4BigPeriod";
            this.labelWarrning4BigPeriod.Size = new System.Drawing.Size(107, 70);
            this.labelWarrning4BigPeriod.TabIndex = 18;
            this.labelWarrning4BigPeriod.Text = "Так как период перерасчета больше ОДНОГО месяца, то переасчеты будут автоматичес" +
                "ки разделены на помесячные реестры";
            this.labelWarrning4BigPeriod.Visible = false;
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "MMMM yyyy";
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(596, 13);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.ShowUpDown = true;
            this.dtEndDate.Size = new System.Drawing.Size(98, 20);
            this.dtEndDate.TabIndex = 7;
            this.dtEndDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "MMMM yyyy";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(469, 13);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.ShowUpDown = true;
            this.dtStartDate.Size = new System.Drawing.Size(98, 20);
            this.dtStartDate.TabIndex = 6;
            this.dtStartDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btnCopy2Buffer
            // 
            this.btnCopy2Buffer.Location = new System.Drawing.Point(180, 90);
            this.btnCopy2Buffer.Name = "btnCopy2Buffer";
            this.btnCopy2Buffer.Size = new System.Drawing.Size(264, 23);
            this.btnCopy2Buffer.TabIndex = 45;
            this.btnCopy2Buffer.Text = "Скопировать выделенные оплаты в буфер";
            this.btnCopy2Buffer.UseVisualStyleBackColor = true;
            this.btnCopy2Buffer.Click += new System.EventHandler(this.btnCopy2Buffer_Click);
            // 
            // btnSaveRegister
            // 
            this.btnSaveRegister.Location = new System.Drawing.Point(96, 90);
            this.btnSaveRegister.Name = "btnSaveRegister";
            this.btnSaveRegister.Size = new System.Drawing.Size(75, 23);
            this.btnSaveRegister.TabIndex = 10;
            this.btnSaveRegister.Text = "Сохранить";
            this.btnSaveRegister.UseVisualStyleBackColor = true;
            this.btnSaveRegister.Click += new System.EventHandler(this.btnSaveRegister_Click);
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(84, 64);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(611, 20);
            this.tbNote.TabIndex = 9;
            this.tbNote.Leave += new System.EventHandler(this.tbNote_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(573, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "по:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(339, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Период перерасчета.  с:";
            // 
            // btnNewRegister
            // 
            this.btnNewRegister.Location = new System.Drawing.Point(10, 90);
            this.btnNewRegister.Name = "btnNewRegister";
            this.btnNewRegister.Size = new System.Drawing.Size(75, 23);
            this.btnNewRegister.TabIndex = 1;
            this.btnNewRegister.Text = "Новый";
            this.btnNewRegister.UseVisualStyleBackColor = true;
            this.btnNewRegister.Click += new System.EventHandler(this.btnNewRegister_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Причина:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Примечание:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Номер:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Дата:";
            // 
            // cbRecalcReason
            // 
            this.cbRecalcReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecalcReason.FormattingEnabled = true;
            this.cbRecalcReason.Location = new System.Drawing.Point(84, 39);
            this.cbRecalcReason.Name = "cbRecalcReason";
            this.cbRecalcReason.Size = new System.Drawing.Size(611, 21);
            this.cbRecalcReason.TabIndex = 8;
            // 
            // tbRegisterNumber
            // 
            this.tbRegisterNumber.Location = new System.Drawing.Point(249, 15);
            this.tbRegisterNumber.Name = "tbRegisterNumber";
            this.tbRegisterNumber.Size = new System.Drawing.Size(86, 20);
            this.tbRegisterNumber.TabIndex = 5;
            // 
            // dtDateOfRegister
            // 
            this.dtDateOfRegister.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateOfRegister.Location = new System.Drawing.Point(84, 15);
            this.dtDateOfRegister.Name = "dtDateOfRegister";
            this.dtDateOfRegister.Size = new System.Drawing.Size(86, 20);
            this.dtDateOfRegister.TabIndex = 4;
            // 
            // gbStatistics
            // 
            this.gbStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); this.gbStatistics.Controls.Add(this.neAmount);
            this.gbStatistics.Controls.Add(this.btnNewPayment);
            this.gbStatistics.Controls.Add(this.lblPersonLabel);
            this.gbStatistics.Controls.Add(this.btnDeletePayment);
            this.gbStatistics.Controls.Add(this.btnSavePayment);
            this.gbStatistics.Controls.Add(this.label10);
            this.gbStatistics.Controls.Add(this.accountPicker1);
            this.gbStatistics.Controls.Add(this.cbService);
            this.gbStatistics.Controls.Add(this.label9);
            this.gbStatistics.Controls.Add(this.label3);
            this.gbStatistics.Controls.Add(this.cbScope);
            this.gbStatistics.Location = new System.Drawing.Point(6, 375);
            this.gbStatistics.Name = "gbStatistics";
            this.gbStatistics.Size = new System.Drawing.Size(816, 119);
            this.gbStatistics.TabIndex = 2;
            this.gbStatistics.TabStop = false;
            // 
            // neAmount
            // 
            this.neAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.neAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.neAmount.DecimalPlaces = 2;
            this.neAmount.ForeColor = System.Drawing.Color.Black;
            this.neAmount.Location = new System.Drawing.Point(686, 62);
            this.neAmount.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
            this.neAmount.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
            this.neAmount.Name = "neAmount";
            this.neAmount.Size = new System.Drawing.Size(100, 20);
            this.neAmount.TabIndex = 24;
            this.neAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.neAmount.Value = new decimal(new int[] {0, 0, 0, 131072});
            // 
            // btnNewPayment
            // 
            this.btnNewPayment.Enabled = false;
            this.btnNewPayment.Location = new System.Drawing.Point(7, 90);
            this.btnNewPayment.Name = "btnNewPayment";
            this.btnNewPayment.Size = new System.Drawing.Size(78, 23);
            this.btnNewPayment.TabIndex = 27;
            this.btnNewPayment.Text = "Новый";
            this.btnNewPayment.UseVisualStyleBackColor = true;
            this.btnNewPayment.Click += new System.EventHandler(this.btnNewPayment_Click);
            // 
            // lblPersonLabel
            // 
            this.lblPersonLabel.AutoSize = true;
            this.lblPersonLabel.Enabled = false;
            this.lblPersonLabel.Location = new System.Drawing.Point(16, 41);
            this.lblPersonLabel.Name = "lblPersonLabel";
            this.lblPersonLabel.Size = new System.Drawing.Size(187, 13);
            this.lblPersonLabel.TabIndex = 17;
            this.lblPersonLabel.Tag = "Ответственный квартиросъемщик";
            this.lblPersonLabel.Text = "Ответственный квартиросъемщик:";
            // 
            // btnDeletePayment
            // 
            this.btnDeletePayment.Enabled = false;
            this.btnDeletePayment.Location = new System.Drawing.Point(585, 90);
            this.btnDeletePayment.Name = "btnDeletePayment";
            this.btnDeletePayment.Size = new System.Drawing.Size(70, 23);
            this.btnDeletePayment.TabIndex = 15;
            this.btnDeletePayment.Text = "Удалить";
            this.btnDeletePayment.UseVisualStyleBackColor = true;
            this.btnDeletePayment.Click += new System.EventHandler(this.btnDeletePayment_Click);
            // 
            // btnSavePayment
            // 
            this.btnSavePayment.Enabled = false;
            this.btnSavePayment.Location = new System.Drawing.Point(503, 90);
            this.btnSavePayment.Name = "btnSavePayment";
            this.btnSavePayment.Size = new System.Drawing.Size(78, 23);
            this.btnSavePayment.TabIndex = 25;
            this.btnSavePayment.Text = "Сохранить";
            this.btnSavePayment.UseVisualStyleBackColor = true;
            this.btnSavePayment.Click += new System.EventHandler(this.btnSavePayment_Click);
            this.btnSavePayment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSavePayment_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(638, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Сумма:";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); this.accountPicker1.Enabled = false;
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(3, 15);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(807, 23);
            this.accountPicker1.TabIndex = 21;
            this.accountPicker1.Leave += new System.EventHandler(this.accountPicker1_Leave);
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.Enabled = false;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(53, 61);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(254, 21);
            this.cbService.TabIndex = 22;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Услуга:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(313, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Назначение:";
            // 
            // cbScope
            // 
            this.cbScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScope.FormattingEnabled = true;
            this.cbScope.Location = new System.Drawing.Point(385, 61);
            this.cbScope.Name = "cbScope";
            this.cbScope.Size = new System.Drawing.Size(247, 21);
            this.cbScope.TabIndex = 23;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(179, 22);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "Ручной перерасчет";
            // 
            // lvPayments
            // 
            this.lvPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); this.lvPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFullNUmber,
            this.chAddress,
            this.chServiceName,
            this.chTarget,
            this.chAmout});
            this.lvPayments.FullRowSelect = true;
            this.lvPayments.GridLines = true;
            this.lvPayments.HideSelection = false;
            this.lvPayments.Location = new System.Drawing.Point(6, 148);
            this.lvPayments.Name = "lvPayments";
            this.lvPayments.Size = new System.Drawing.Size(814, 208);
            this.lvPayments.TabIndex = 24;
            this.lvPayments.UseCompatibleStateImageBehavior = false;
            this.lvPayments.View = System.Windows.Forms.View.Details;
            this.lvPayments.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvPayments_ColumnClick);
            this.lvPayments.SelectedIndexChanged += new System.EventHandler(this.lvPayments_SelectedIndexChanged);
            this.lvPayments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvPayments_KeyDown);
            // 
            // chFullNUmber
            // 
            this.chFullNUmber.Text = "Лицевой счет";
            this.chFullNUmber.Width = 100;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 300;
            // 
            // chServiceName
            // 
            this.chServiceName.Text = "Услуга";
            this.chServiceName.Width = 200;
            // 
            // chTarget
            // 
            this.chTarget.Text = "Назначение";
            this.chTarget.Width = 100;
            // 
            // chAmout
            // 
            this.chAmout.Text = "Сумма";
            this.chAmout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmout.Width = 100;
            // 
            // labelStatistica
            // 
            this.labelStatistica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); this.labelStatistica.AutoSize = true;
            this.labelStatistica.Location = new System.Drawing.Point(6, 359);
            this.labelStatistica.Name = "labelStatistica";
            this.labelStatistica.Size = new System.Drawing.Size(68, 13);
            this.labelStatistica.TabIndex = 19;
            this.labelStatistica.Tag = "Статистика: $$";
            this.labelStatistica.Text = "Статистика:";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); this.btHide.Location = new System.Drawing.Point(692, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(131, 23);
            this.btHide.TabIndex = 28;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnRecalculationPeriodHelp
            // 
            this.btnRecalculationPeriodHelp.Location = new System.Drawing.Point(703, 12);
            this.btnRecalculationPeriodHelp.Name = "btnRecalculationPeriodHelp";
            this.btnRecalculationPeriodHelp.Size = new System.Drawing.Size(21, 21);
            this.btnRecalculationPeriodHelp.TabIndex = 29;
            this.btnRecalculationPeriodHelp.Text = "?";
            this.btnRecalculationPeriodHelp.UseVisualStyleBackColor = true;
            this.btnRecalculationPeriodHelp.Click += new System.EventHandler(this.btnRecalculationPeriodHelp_Click);
            // 
            // ManualRecalculationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelStatistica);
            this.Controls.Add(this.gbStatistics);
            this.Controls.Add(this.lvPayments);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelTitle);
            this.Name = "ManualRecalculationView";
            this.Size = new System.Drawing.Size(827, 497);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbStatistics.ResumeLayout(false);
            this.gbStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        /// <summary>
        /// ObjectBuilder creates a fresh presenter for this view and injects it here. The setter
        /// then links the presenter back to this view, which must happen before OnLoad calls it.
        /// </summary>
        [CreateNew]
        public ManualRecalculationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
