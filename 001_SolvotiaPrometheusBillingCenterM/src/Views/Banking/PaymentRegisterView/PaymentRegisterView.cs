/*
 * Edits one payment register and the payments in it, on a WinForms smart part. Its presenter is
 * injected through the Presenter setter and asked to prepare in OnLoad before any controls use it.
 * Saving the register first checks the allowed payment-way changes, then copies the form fields
 * into _paymentRegister and saves through the presenter's register service. A register with
 * IsDiscountFromSolvotialo set also gets its payments generated and is reloaded. Entering a
 * payment goes from the account picker through the charge month, amount and payment type into
 * StartPaymentDistribution, with _paymentRegister, _paymentGroup and _paymentDistributions as the
 * shared state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.UI.Notice;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using System.Data;
using System.Linq;
using BrightIdeasSoftware;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Ionic.Zip;
using System.Security.Cryptography;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.ServiceModels;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService;
using ServiceStack;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    using Admin = Infrastructure.Interface.BusinessEntities.Admin;
    using Constants = Infrastructure.Interface.Constants;

    /// <summary>
    /// The class implementing the view of a register of payments
    /// </summary>
    [SmartPart]
    public partial class PaymentRegisterView : PrometheusView, IPaymentRegisterView
    {
        /// <summary>
        /// Loaded from the presenter's service service in OnLoad; starts empty so it is never null
        /// before then.
        /// </summary>
        private List<Service> _services = new List<Service>();
        /// <summary>
        /// Defaults to the service built from Service.ServiceId4Heating until something else
        /// assigns it.
        /// </summary>
        private Service _service = new Service(Service.ServiceId4Heating);
        /// <summary>
        /// Starts as a fresh register, so btnSavePaymentRegister_Click skips the checks on changing
        /// an existing register until a saved one replaces this.
        /// </summary>
        private PaymentRegister _paymentRegister = new PaymentRegister();
        /// <summary>
        /// The payment group currently selected in lvPayments; the delete button state and the
        /// double-click handler both read it.
        /// </summary>
        private PaymentGroup _paymentGroup = new PaymentGroup();
        private List<Scope> _scopes = new List<Scope>();
        private const string watEtalon = "Введите номер делопроизводства или Фамилию + Имя ответчика для поиска иска и нажмите клавишу Enter";

        /// <summary>
        /// True only when the last key pressed in lvPayments was Up or Down; any other key resets
        /// it.
        /// </summary>
        private bool _isSetFocusInList;
        /// <summary>
        /// Set once in OnLoad from a region setting and drives whether the quality survey controls
        /// are visible.
        /// </summary>
        private bool _isQualitySurveyDisplay;
        private bool IsPaymentStatusEnableOfdImport { get; set; }
        
        /// <summary>
        /// Reading needs all three conditions: the stored flag, a payment way that allows import,
        /// and a note that does not contain "возврат" in any letter case. Assigning only sets the
        /// stored flag, so reading it back can still give false after setting true.
        /// </summary>
        private bool IsImportOfd { get
            {
                return IsPaymentStatusEnableOfdImport &&
                       _paymentRegister.PaymentWay.IsImportOfd &&
                       !_paymentRegister.Note.ToLower().Contains("возврат");
            }
            set { IsPaymentStatusEnableOfdImport = value; }
        }

        /// <summary>
        /// Passes for an empty string or for the Success, Wait or Error name compared without case,
        /// and only then depends on IsImportOfd. For example, "WAIT" lowers to "wait", which
        /// matches, so the result equals IsImportOfd, while "Info" fails here.
        /// </summary>
        private bool CheckResultOfdForImport(string uuidResult)
        {
            var compare = uuidResult.ToLower();
            var isSuccessOrWaitOrError = string.IsNullOrEmpty(compare) || new[]
            {
                OperationStatus.Success.ToString().ToLower(),
                OperationStatus.Wait.ToString().ToLower(),
                OperationStatus.Error.ToString().ToLower()
            }.Contains(compare);
            return isSuccessOrWaitOrError && IsImportOfd;
        }
        /// <summary>
        /// Widens the import check: Info or Warning (any case) return true even when IsImportOfd is
        /// false. For example, "Warning" gives true on a refund register, where
        /// CheckResultOfdForImport would give false.
        /// </summary>
        private bool CheckResultOfdForGetStatus(string uuidResult)
        {
            var compare = uuidResult.ToLower();
            var result = CheckResultOfdForImport(uuidResult);
            return result || new[]
            {
                OperationStatus.Info.ToString().ToLower(),
                OperationStatus.Warning.ToString().ToLower()
            }.Contains(compare);
        }
        
        /// <summary>
        /// Representation of a class for distribution of payments
        /// </summary>
        private PaymentDistribution _paymentDistributions;

        private DataSet _ds;
        private WSuit wSuit;
        private PaymentRegisterViewPresenter _presenter;

        /// <summary>
        /// ObjectBuilder creates a new presenter for each view, and the setter links it back. This
        /// must happen before OnLoad, which calls into _presenter at once.
        /// </summary>
        [CreateNew]
        public PaymentRegisterViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentRegisterView"/> class
        /// </summary>
        public PaymentRegisterView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handles the 'Load' Event of the form
        /// </summary>
        /// <param name="e">Data of an event</param>
        protected override void OnLoad(EventArgs e)
        {
            // Presenter preparation runs before the base load logic, so anything the base class
            // triggers on load sees a ready presenter.
            _presenter.OnViewReady();
            base.OnLoad(e);
            IsServiceView = true;
            billPaymentAccountPicker.IsAccountListAutoShow = true;
            Constants.Base.ControlDateTimeLimitSet(dtRegisterDate);
            Constants.Base.ControlDateTimeLimitSet(dtPaymentChargeDateMonth);
            Constants.Base.ControlDateTimeLimitSet(dtPaymentDate);
            // Time part dropped so the default payment date is today at midnight.
            dtPaymentDate.Value = DateTime.Now.Date;
            billPaymentAccountPicker.AccountPickerService = _presenter.GetAcccounPickerService;
            billPaymentAccountPicker.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker.AccountPickerService = _presenter.GetAcccounPickerService;
            tabPaymentContainer.SelectTab("tabpagePayments");
            _services = _presenter.GetServiceService.GetServiceses().ToList();
            cbQualitySurvey.Items.AddRange(Constants.Base.GetRatingConsts());
            // Reads the setting for the heat region as of now. The survey is shown only if the
            // first column of the first row is exactly "true": "True" or an empty result hides it.
            var qualSurvVal = _presenter.GetSettingService.SettingValueGet(_presenter.GetSettingService.GetHeatRegion().Id,
                "IsQuailitySurveyDisplay", DateTime.Now, Constants.Base.InvalidId);
            _isQualitySurveyDisplay = qualSurvVal.Rows.Count > 0 && qualSurvVal.Rows[0].ItemArray[0].ToString() == "true";
            cbQualitySurvey.Visible = _isQualitySurveyDisplay;
            lblQualitySurvey.Visible = _isQualitySurveyDisplay;
            // The charge month starts the day after the last charge date, so a last charge on 31
            // January gives 1 February.
            dtPaymentChargeDateMonth.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            StateEditPayment();
        }
        /// <summary>
        /// Handles the 'AccountFullNumberSelected' event of the account picker
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            using (new WaitCursorArea())
            {
                try
                {
                    // Resets the charge month to the first day of the previous month: called on 15
                    // March it gives 1 February, and in January it gives 1 December of the prior
                    // year.
                    dtPaymentChargeDateMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
                    FillDefendants(Constants.Base.InvalidId, dtPaymentChargeDateMonth.Value,
                        billPaymentAccountPicker.GetCurrentFlatLodger.AccountId);
                    cbPaymentAccountName.ForeColor = billPaymentAccountPicker.GetCurrentFlatLodger.IsClosed ? Color.DarkRed : Color.Black;
                    dtPaymentChargeDateMonth.Focus();
                    StateEditPayment();
                }
                catch
                {
                    Admin.Informant.ShowCancel("Лицевой счет не найден.", ButtonsSet.Ok);
                }
            }
        }
        /// <summary>
        /// Handles the 'Click' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The presenter is notified on every close, even with no changes, so listeners can
            // refresh before the view hides.
            _presenter.OnPaymentRegisterUpdated(new EventArgs());
            HideView();
        }
        /// <summary>
        /// Handles the 'KeyPress' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void dtRegisterDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character code 13) moves focus along the register fields: date, payment way,
            // note, planned amount, then the save button.
            if ((byte)e.KeyChar == 13)
            {
                cbRegisterPaymentWay.Focus();
            }
        }
        /// <summary>
        /// Handles the 'KeyPress' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void cbRegisterPaymentWay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((byte)e.KeyChar == 13)
            {
                tbRegisterNote.Focus();
            }
        }
        /// <summary>
        /// Handles the 'KeyPress' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void tbNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((byte)e.KeyChar == 13)
            {
                numRegisterPlanAmount.Focus();
            }
        }
        /// <summary>
        /// Handles the 'KeyPress' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void nudRegisterPlanAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((byte)e.KeyChar == 13)
            {
                btnSaveRegister.Focus();
            }
        }
        /// <summary>
        /// Handles the 'Click' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void btnSavePaymentRegister_Click(object sender, EventArgs e)
        {
            var paymentWay = (PaymentWay) cbRegisterPaymentWay.SelectedItem;
            var sanctionType = (SanctionType)cbSanctionType.SelectedItem;
            //
            if (!_paymentRegister.IsNew)
            {
                if (_paymentRegister.PaymentWay.IsDiscountFromSolvotialo && !paymentWay.IsDiscountFromSolvotialo 
                    || _paymentRegister.PaymentWay.IsInternet && !paymentWay.IsInternet)
                {
                    MessageBoxConstant.AddAbort("реестра оплат",
                        string.Format("Нельзя изменять способ оплаты '{0}'",
                            _paymentRegister.PaymentWay.IsDiscountFromSolvotialo ? "Cкидка от Энергопоставщика Альфа" : "Интернет"));
                    return;
                }
                if(paymentWay.IsDiscountFromSolvotialo && !_paymentRegister.PaymentWay.IsDiscountFromSolvotialo 
                    || paymentWay.IsInternet && !_paymentRegister.PaymentWay.IsInternet)
                {
                    MessageBoxConstant.AddAbort("реестра оплат",
                        string.Format("Нельзя изменять способ оплаты на '{0}'",
                            paymentWay.IsDiscountFromSolvotialo ? "Cкидка от Энергопоставщика Альфа" : "Интернет"));
                    return;
                }
                // Moving the date earlier on a register that already has payments needs
                // confirmation. Moving it later, or a register with no payments, goes through
                // without asking.
                if (_paymentRegister.Date > dtRegisterDate.Value.Date
                        && lvPayments.Items.Count > 0
                        && Admin.Informant.ShowQuestion("Изменение реестра", "Вы собираетесь сдвинуть дату реестра на более раннюю. " +
                            "\r\nВсе имеющиеся оплаты также будут подвержены данной операции. " +
                            "\r\nВы желаете продолжить?", DialogType.Question) == DialogResult.No)
                    return;
            }

            // Form values go into the register before validation so ValidatePaymentRegisterSave
            // can check them; if validation fails, these edits stay in _paymentRegister.
            _paymentRegister.PaymentOrder.Number = tbPaymentOrderNumber.Text;
            _paymentRegister.PaymentOrder.Date = dtPaymentOrderDate.Value;
            _paymentRegister.PaymentOrder.Target = tbPaymentOrderTarget.Text;
            _paymentRegister.PaymentOrder.Amount = numPaymentOrderAmount.Value;
            _paymentRegister.Date = dtRegisterDate.Value.Date;
            _paymentRegister.PaymentWay = paymentWay;
            _paymentRegister.SanctionType = sanctionType;
            _paymentRegister.AmountExpected = numRegisterPlanAmount.Value;
            _paymentRegister.Note = tbRegisterNote.Text;
            //
            using (new WaitCursorArea())
            {
                if (!ValidatePaymentRegisterSave())
                    return;

                // This branch asks for confirmation, saves the register and then has the register
                // service create its payments for the heat region. A non-empty message from that
                // call aborts, and otherwise the register is reloaded by Id so the generated
                // payments appear.
                if (_paymentRegister.PaymentWay.IsDiscountFromSolvotialo)
                {
                    var docName = "Отчет для анализа оплат для формирования скидки за аванс";
                    var question = "Внимание!" + "\r\n" +
                        "При создании реестра, оплаты будет сформированы автоматически на основании " +
                        $"'{docName}'";
                    var decision = MessageBoxConstant.CreateConfirm(question,
                        "Реестр оплат на основании " + $"'{docName}'");
                    if (!decision)
                        return;
                    using (new WaitCursorArea())
                    {
                        var register = _presenter.GetRegisterService.SavePaymentRegister(_paymentRegister);
                        // A null save result stops silently, with no completion message and no tab
                        // change.
                        if (register == null)
                            return;
                        var resultMessage = _presenter.GetRegisterService.AddPaymentsForDiscountFromMileria(register,
                            _presenter.GetSettingService.GetHeatRegion());
                        if (!string.IsNullOrEmpty(resultMessage))
                        {
                            MessageBoxConstant.AddAbort("Реестр оплат", resultMessage);
                            return;
                        }
                        _paymentRegister = _presenter.GetBankService.GetPaymentRegister(_paymentRegister.Id);
                        FillPaymentRegister(_paymentRegister);
                    }
                }
                else
                {
                    using (new WaitCursorArea())
                    {
                        // The saved instance replaces the local register before the payment list
                        // is refilled, so later saves work on the stored object.
                        _paymentRegister = _presenter.GetRegisterService.SavePaymentRegister(_paymentRegister);
                        FillPaymentList();
                    }
                }
            }
            // Reached only when no branch returned early, so the completion message means the save
            // went through.
            MessageBoxConstant.AddCompleted("реестра оплат");
            tabPaymentContainer.TabPages[1].Show(); 
            StateEditRegisterAndPaymentOrder();
        }
        /// <summary>
        /// Handles the 'SelectedIndexChanged' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void lvPayments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selection becomes the current group; no selection or several
            // selections clear the details instead.
            if (lvPayments.SelectedItems.Count.Equals(1))
            {
                _paymentGroup = (PaymentGroup)lvPayments.SelectedObject;
            }
            else
            {
                ClearPaymentDetails();
            }
            // Delete stays off when the register date is on or before the last charge date, and
            // also when the current group is new with at most one row selected. Otherwise it is on
            // whenever at least one row is selected. For example, two selected rows in a register
            // dated after the last charge enable it.
            btnPaymentDelete.Enabled = _paymentRegister.Date <= _presenter.GetSettingService.GetLastChargeDate || (
                _paymentGroup.IsNew && lvPayments.SelectedItems.Count <= 1) ? false : !lvPayments.SelectedItems.Count.Equals(0);
        }
        /// <summary>
        /// Handles the 'DoubleClick' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void lvPayments_DoubleClick(object sender, EventArgs e)
        {
            // Switches to the first tab. Details are loaded only for an existing group, and the
            // edit state is refreshed either way.
            tabPaymentContainer.SelectedIndex = 0;            
            if (!_paymentGroup.IsNew)
            {
                FillPaymentDetails();
            }
            StateEditPayment();
        }
        /// <summary>
        /// Handles the 'KeyDown' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void lvPayments_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the list, and Return loads the details. Because only the arrow keys
            // set the flag, Ctrl+C and Return also clear _isSetFocusInList.
            if (e.Control && e.KeyCode == Keys.C)
            {
                Constants.Base.CopyListViewToClipboard(lvPayments);
            }
            if (e.KeyData == Keys.Return)
            {
                FillPaymentDetails();
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                _isSetFocusInList = true;
            }
            else
            {
                _isSetFocusInList = false;
            }
        }
        /// <summary>
        /// Handles the 'CheckedChanged' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void cbPaymentAccountIdNewOnly_CheckedChanged(object sender, EventArgs e)
        {
            SetAccountPickerFocus();
        }
        /// <summary>
        /// Handles the 'KeyPress' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void dtpChargeDateMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the charge month reloads the defendants for the chosen account and month.
            // When auto-fill is checked, it also fills the amount with that account's charge for
            // the month before moving focus to the amount.
            if ((byte)e.KeyChar == 13)
            {
                using (new WaitCursorArea())
                {
                    FillDefendants(Constants.Base.InvalidId, dtPaymentChargeDateMonth.Value, billPaymentAccountPicker.AccountFullNumber.AccountId);
                    if (cbAutoSetPaymentAmount.Checked)
                    {
                        numPaymentAmount.Text = 
                            _presenter.GetReportService.GetCharge4Account(billPaymentAccountPicker.AccountFullNumber, dtPaymentChargeDateMonth.Value).ToString();
                    }
                    numPaymentAmount.Focus();
                }
            }
        }
        /// <summary>
        /// Handles the 'KeyPress' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void cbPaymentType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the payment type starts a distribution only if the distribution button is
            // enabled, so keyboard users cannot bypass that state.
            if ((byte)e.KeyChar == 13 && buttonGetPaymentDistribution.Enabled)
                buttonGetPaymentDistribution_Click(this, new EventArgs());
        }
        /// <summary>
        /// A method of distribution of payments by services
        /// </summary>
        private void StartPaymentDistribution()
        {
            // The distribution comes from the presenter for the picked account, the payment type's
            // scope Id, the charge month and the amount.
            var scope = (Scope)cbPaymentType.SelectedItem;
            using (new WaitCursorArea())
            {
                _paymentDistributions = 
                    _presenter.GetPaymentDistribution(billPaymentAccountPicker.AccountFullNumber, scope.Id,
                        dtPaymentChargeDateMonth.Value, numPaymentAmount.Value);
                // If filling the view fails, the method returns before the save button is enabled,
                // so an unfilled distribution cannot be saved.
                if (!ChangePaymentServiceFillView())
                    return;
                lvDistributedPayments.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                // The header-size pass runs last, so the widths it sets are the ones that remain.
                lvDistributedPayments.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            // The service group is stamped only after a successful fill. Saving is then enabled
            // and focused, and the service-change choice is reset to its first entry.
            _paymentDistributions.ServiceGroupId = billPaymentAccountPicker.AccountFullNumber.ServiceGroupId;
            btnPaymentSave.Enabled = true;
            btnPaymentSave.Focus();
            cbChangePaymentService.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the 'Click' event of the control
        /// </summary>
        /// <param name="sender">Sender of an event</param>
        /// <param name="e">Data of an event</param>
        private void btnPaymentNew_Click(object sender, EventArgs e)
        {
            // Clears the previous payment, returns the controls to the edit state, and puts focus
            // on the account picker so a new payment can be typed at once.
            ClearPaymentDetails();
            StateEditPayment();
            SetAccountPickerFocus();
        }
    }
}
