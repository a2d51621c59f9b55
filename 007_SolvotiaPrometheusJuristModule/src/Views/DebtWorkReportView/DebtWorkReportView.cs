/*
 * Builds a debt-analysis report from a filter form. On load the view connects the account and
 * address pickers to the presenter's services, fills the ownership-form, instalment-contract and
 * debit-type choices, and applies default filter values. Pressing the report button validates the
 * filter, turns the controls into a DebtorFilter, asks the presenter for a DataSet and hands its
 * first table to the local report viewer together with date and address parameters. Choosing a
 * single account locks and resets most filter groups; clearing the account or switching to an
 * address group unlocks them. The picked debit types live in _CheckedDebitTypes, which the chooser
 * dialog, the button text, the tooltip and the filter all read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView
{
    using OwnershipForm = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.OwnershipForm;

    [SmartPart]
    public partial class DebtWorkReportView : PrometheusView, IDebtWorkReportView
    {
        #region Member Variables...

        /// <summary>
        /// Set through the Presenter property. Every service used here is read from it, so it must
        /// be assigned before OnLoad runs.
        /// </summary>
        DebtWorkReportViewPresenter _presenter;
        /// <summary>
        /// Entries offered in the debit-type dialog: a synthetic "Все" entry with Id -1, the
        /// no-debit-type entry with Id 0, then the base types from the service.
        /// </summary>
        List<DebitType> _debitTypes = new List<DebitType>();
        /// <summary>
        /// Types the user has picked. The -1 "all" entry is stripped after each dialog, so an empty
        /// list means all types and sends an empty DebitTypes array.
        /// </summary>
        List<DebitType> _CheckedDebitTypes = new List<DebitType>();
        #endregion

        #region Constructors…
        public DebtWorkReportView()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lblTitle.Text;

            // Both pickers receive the same DataSourceService object cast to their own interfaces.
            // An explicit cast throws InvalidCastException if the object does not implement the
            // interface.
            accPicker.AccountPickerService = (IAccountPickerService)_presenter.DataSourceService;
            addrPicker.ServiceSettingService = _presenter.GetSettingService;
            addrPicker.AddressService = (IAddressPanelService)_presenter.DataSourceService;
            // GetAccountProperies always adds the "Все" item, so SetDefaultFilterParameters has an
            // item to select when it sets cbProperty.SelectedIndex to 0.
            GetAccountProperies();
            SetDefaultFilterParameters();
        }

        /// <summary>
        /// Rebuilds the dialog choices. Without a DebitTypeService it returns early with only the
        /// two fixed entries, skipping the clearing of the checked list below.
        /// </summary>
        private void GetDebitTypes()
        {
            _debitTypes.Clear();
            _debitTypes.Add(new DebitType { Name = "Все", Id = -1 });
            var noneType = DebitType.NoDebitType;
            // Id 0 keeps the no-type entry distinct from the -1 "all" entry, which is the only one
            // filtered out of the checked list.
            noneType.Id = 0;
            _debitTypes.Add(noneType);
            if (_presenter.DebitTypeService == null) return;

            var debitTypes = _presenter.DebitTypeService.GetDebitTypes();
            if (debitTypes != null && debitTypes.Count > 0)
            {
                // Only types flagged IsBase are offered. The query is lazy, so Count() and
                // ToArray() each enumerate the service result again.
                var base_debit = debitTypes.Where(type => type.IsBase);
                if (base_debit != null && base_debit.Count() > 0)
                {
                    _debitTypes.AddRange(base_debit.ToArray());
                }
            }
            // An empty checked list stands for "all types", and the button text is reset to match.
            _CheckedDebitTypes.Clear();
            SetBtbDebtTypesText();
        }

        /// <summary>
        /// With nothing picked the text is "Все". With one type of Code 5 named X it becomes "(5) -
        /// X". With codes 1, 4 and 7 it becomes "1, 4, 7".
        /// </summary>
        private void SetBtbDebtTypesText()
        {
            var allType = _CheckedDebitTypes.Count;
            if (allType.Equals(0)) { btbDebtTypes.Text = "Все"; return; }

            string tmpText = string.Empty;
            foreach (var item in _CheckedDebitTypes)
            {
                // The comma separator is added only once tmpText already holds a code.
                tmpText = string.Format("{0}{1}{2}", tmpText, string.IsNullOrEmpty(tmpText) ? string.Empty : ", ",
                    item.Code.ToString());
            }

            btbDebtTypes.Text = _CheckedDebitTypes.Count.Equals(1)
                                ? string.Format("({0}) - {1}",
                                _CheckedDebitTypes[0].Code, _CheckedDebitTypes[0].Name)
                                : tmpText;
        }

        private void Fill_DebitContractStatus()
        {
            cbDebContract.Items.Clear();
            cbDebContract.Items.Add(Base.GetDebitContractStatus[0]);
            cbDebContract.Items.Add(Base.GetDebitContractStatus[1]);
            cbDebContract.Items.Add(Base.GetDebitContractStatus[2]);
            // The filter later sends cbDebContract.Text, so the displayed status string itself is
            // the value passed on.
            cbDebContract.SelectedIndex = (cbDebContract.Items.Count).Equals(0) ? -1 : 0;
        }

        private void btbDebtTypes_ClickButton(object sender, EventArgs e)
        {
            ChooseDebitTypes();
        }

        private void ChooseDebitTypes()
        {
            // Screen point for the dialog, derived from the box's location and nudged 2 pixels
            // down and 8 to the left.
            Point p = btbDebtTypes.PointToScreen(btbDebtTypes.Location); p.Y += 2; p.X -= 8;
            // When nothing is picked, the "all" entry is pre-checked so the dialog opens showing
            // that state.
            if (_CheckedDebitTypes.Count.Equals(0)) { _CheckedDebitTypes.Add(_debitTypes[0]); }

            // A height of -1 is passed with the box's width, so the dialog's width follows the
            // text box.
            var cvDialog = new CheckValueDialog("Укажите тип(ы) дебеторской задолженности:", "Name", _debitTypes, _CheckedDebitTypes, _debitTypes[0], new Size { Height = -1, Width = btbDebtTypes.Width }, p);
            if (cvDialog.ShowDialog(Application.OpenForms[0]) == DialogResult.OK)
            {
                // On OK the checked objects replace the list without the -1 entry. Checking only
                // "Все" therefore yields an empty list, meaning all types.
                _CheckedDebitTypes = cvDialog.CheckedObjects.Cast<DebitType>().Where(Item => !Item.Id.Equals(-1)).ToList();
                SetBtbDebtTypesText();
            }
            // On cancel this removes the "all" entry added before the dialog opened, so the list
            // never keeps Id -1.
            _CheckedDebitTypes.RemoveAll(Item => Item.Id.Equals(-1));
            cvDialog.Dispose();
        }

        /// <summary>
        /// Each of the two radio buttons raises this handler on change. Re-running both address
        /// handlers re-applies the lock state: group mode unlocks the filter groups, while address
        /// mode with a selected account locks and resets them.
        /// </summary>
        private void rbGroupChanged(object sender, EventArgs e)
        {
            accPicker.Enabled = rbAddress.Checked;
            addrPicker.Enabled = rbAddressGroup.Checked;
            addressPanel_AccountFullNumberSelected(this, new EventArgs());
            addressPanel_AddressChanged(this, new EventArgs());
        }

        /// <summary>
        /// The "Все" item with Id -1 always comes first, matching the -1 that CreateFilterObject
        /// sends when nothing is selected.
        /// </summary>
        private void GetAccountProperies()
        {
            cbProperty.Items.Clear();
            cbProperty.Items.Add(new OwnershipForm { Id = -1, Name = "Все" });
            var service = _presenter.AccountService;
            if (service == null) return;
            var ownershipForms = service.GetOwnershipForms();
            if (ownershipForms == null || ownershipForms.Count().Equals(0))
                return;
            cbProperty.Items.AddRange(ownershipForms.ToArray());
        }

        /// <summary>
        /// Account mode means rbAddress is checked and an account is selected (non-zero AccountId).
        /// In that mode every month and sum bound is zero, both mode flags are false and
        /// ByTotalDebt is forced to true. AccountStates maps All/Active/Closed to 0/1/2, and index
        /// 0 of the abonent combo marks physical persons.
        /// </summary>
        public DebtorFilter CreateFilterObject()
        {
            string addr = rbAddress.Checked ? accPicker.SelectedText : rbAddressGroup.Checked ? addrPicker.SelectedAddressGroupText : string.Empty;
            // Region of whichever picker is active, or -1 when neither radio button is checked.
            long source_id = rbAddress.Checked ? accPicker.CurrentHeatRegion.Id : rbAddressGroup.Checked ? addrPicker.CurrentHeatRegion.Id : -1;
            long is_account = (rbAddress.Checked ? accPicker.AccountFullNumber.AccountId : 0);

            return new DebtorFilter
            {
                SourceId = source_id,
                AddressType = rbAddress.Checked,
                Address = addr,
                AccountStates = rbAllStates.Checked ? 0 : (rbActiveOnly.Checked ? 1 : 2),
                IsPhysicalperson = cbAbonentType.SelectedIndex == 0,
                AccountID = is_account,
                MinDebtMonthCount = (is_account == 0 ? (int)nudMCountFrom.Value : 0),
                MinDebtMonthCountTo = (is_account == 0 ? (int)nudMCountTo.Value : 0),
                MinDebtSum = (is_account == 0 ? nudMinSumFromTo.Value : 0),
                MinDebtMonthCountOn = (is_account == 0 ? (int)nudMCountFrom_2.Value : 0),
                MinDebtSumOn = (is_account == 0 ? nudMinSumFrom.Value : 0),
                UseFilterFromTo = is_account == 0 ? cbMCountFromTo.Checked : false,
                UseFilterFrom = is_account == 0 ? cbMCountFrom.Checked : false,
                ByTotalDebt = is_account == 0 ? rbByTotalDebt.Checked : true,
                OwnershipForm = (cbProperty.SelectedItem == null ? -1 : ((OwnershipForm)cbProperty.SelectedItem).Id),
                EmptyRegistrationOnly = chbEmptyRegistration.Checked,
                DebitTypes = _CheckedDebitTypes.Select(Item => Item.Id).ToArray(),
                DebitContractStatus = cbDebContract.Text,
                IncludeDeadDebtToOwerdue = !rbByTotalDebt.Checked ? chbIncludeDeadDebt.Checked : false,
                UseWriteOffDebt = cbUseWriteOffDebt.Checked,
                PassportMode = cbPassportMode.SelectedIndex,
                StartMonth = _presenter.SuitService.BegOfMonth(dtpMonthFrom.Value),
                FinalMonth = _presenter.SuitService.EndOfMonth(dtpMonthTo.Value)
            };
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // Validation shows its own message, so an invalid filter simply ends the click.
            if (!ValidateFilterParameters())
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // rbReportTypeTotal selects both the data query here and the template in
                // UpdateReportViewer. Any exception from either is shown through Informant, and
                // the cursor is restored in finally.
                UpdateReportViewer(_presenter.GetDebtWorAnalysisReport(CreateFilterObject(), rbReportTypeTotal.Checked));
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Возвращает строку с текущим адресом и, при выборе лицевого счёта, его номером и ответственным.
        /// </summary>
        private string CurrentAddressToStr()
        {
            string address = (rbAddress.Checked ? accPicker.SelectedAddress.AddressObject : rbAddressGroup.Checked ? addrPicker.SelectedAddressGroupText : string.Empty);
            // The account line is appended only in address mode with a selected account, e.g. the
            // address, then a newline, then "лицевой счёт № <number>, Ответственный: <name>".
            if (rbAddress.Checked)
                address += accPicker.AccountFullNumber.AccountId == 0 ? "" : Environment.NewLine + "лицевой счёт № " + accPicker.AccountFullNumber.FullNumberFormatted + ", Ответственный: " + accPicker.GetCurrentFlatLodger.Fio;
            return address;
        }

        private void UpdateReportViewer(DataSet reportData)
        {
            // Reset drops the previous report definition so the template can switch between the
            // summary and per-account layouts.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;

            _presenter.LoadReport(reportViewer, rbReportTypeTotal.Checked ? "DebtWorkReport" : "DebtWorkReportByAccounts");
            reportViewer.LocalReport.DataSources.Clear();
            // Both templates are fed under the data-source name "DebtWorkReport", and only the
            // first table of the DataSet is used.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DebtWorkReport", reportData.Tables[0]));
            reportViewer.LocalReport.DisplayName = "Анализ дебеторской задолженности";
            // reportDate is today's short date, with the off-balance suffix added when
            // cbUseWriteOffDebt is checked.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("reportDate", string.Format("{0}{1}", DateTime.Now.ToShortDateString(), (cbUseWriteOffDebt.Checked ? " (с учётом внебаланса)" : string.Empty))) });

            // reportAddress is the parent company prefix (address mode only), the address text, a
            // newline, and then the processing period as month-year names.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] { new ReportParameter("reportAddress", string.Format("{0}{1}{2}период обработки данных: с {3} по {4}",
                (rbAddress.Checked ? accPicker.SelectedAddress.ParentCompanyObject + ": " : string.Empty), CurrentAddressToStr(), Environment.NewLine, 
                dtpMonthFrom.Value.ToString("MMMM yyyy"), dtpMonthTo.Value.ToString("MMMM yyyy")))
            });
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 120;
            reportViewer.RefreshReport();
        }

        #region Управление состоянием кнопок фильтра.

        private void addressPanel_AddressChanged(object sender, EventArgs e)
        {
            // Only unlocks the groups. Locking and resetting happen in
            // addressPanel_AccountFullNumberSelected.
            if (accPicker.AccountFullNumber.AccountId == 0 || !rbAddress.Checked)
            {
                gbAccountStates.Enabled = gbNumParameters.Enabled = rbReportTypeByAccounts.Enabled = gbDebtTypes.Enabled = true;
            }
        }

        private void addressPanel_AccountFullNumberSelected(object sender, EventArgs e)
        {
            // Resets the locked controls to their "all" values before disabling them. The month
            // and sum fields are left as they are, because CreateFilterObject zeroes them in
            // account mode.
            if (accPicker.AccountFullNumber.AccountId != 0 && rbAddress.Checked)
            {
                cbDebContract.SelectedIndex = (cbDebContract.Items.Count > 0) ? 0 : 1;
                _CheckedDebitTypes.Clear();
                SetBtbDebtTypesText();
                cbProperty.SelectedIndex = (cbProperty.Items.Count > 0) ? 0 : -1;
                chbEmptyRegistration.Checked = false;
                rbReportTypeTotal.Checked = true;
                rbAllStates.Checked = true;
                gbAccountStates.Enabled = gbNumParameters.Enabled = gbDebtTypes.Enabled = rbReportTypeByAccounts.Enabled = false;
            }
        }

        /// <summary>
        /// Установка минимального количества месяцев. 
        /// Минимальное значение минимального количесива монесцев - 1.
        /// </summary>
        private void nudMCountTo_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the lower bound of the "from" mode one month above the upper bound of the
            // range mode, e.g. To 6 gives From 7. This satisfies the overlap check in
            // ValidateFilterParameters.
            nudMCountFrom_2.Value = nudMCountTo.Value + 1;
        }

        /// <summary>
        /// Tag "1" marks the range checkbox (months from–to plus minimum sum). Any other tag drives
        /// the "from" controls. Enabling the range mode re-syncs nudMCountFrom_2.
        /// </summary>
        private void OnFilterModeCheck(object sender, EventArgs e)
        {
            CheckBox cbCaller = sender as CheckBox;
            bool lock_enabled = cbCaller.Checked;
            if (cbCaller.Tag.ToString() == "1")
            {
                lbMCountFromTo.Enabled = lock_enabled;
                lbMCountTo.Enabled = lock_enabled;
                lbMinSumFromTo.Enabled = lock_enabled;
                nudMCountFrom.Enabled = lock_enabled;
                nudMCountTo.Enabled = lock_enabled;
                nudMinSumFromTo.Enabled = lock_enabled;
                if (lock_enabled) nudMCountTo_ValueChanged(nudMCountTo, null);
            }
            else
            {
                lbMCountFrom.Enabled = cbCaller.Checked;
                nudMCountFrom_2.Enabled = cbCaller.Checked;
                lbMinSumFrom.Enabled = cbCaller.Checked;
                nudMinSumFrom.Enabled = cbCaller.Checked;
            }
        }

        #endregion

        #region Форма.

        /// <summary>
        /// Установка параметров фильтра по умолчанию.
        /// </summary>
        private void SetDefaultFilterParameters()
        {
            cbAbonentType.SelectedIndex = 0;
            // Setting nudMCountTo to 6 fires its ValueChanged handler and sets nudMCountFrom_2 to
            // 7. The next line then puts it back to 1.
            cbMCountFromTo.Checked = false; nudMCountFrom.Value = 2; nudMCountTo.Value = 6; nudMinSumFromTo.Value = 5000;
            cbMCountFrom.Checked = true; nudMCountFrom_2.Value = 1; nudMinSumFrom.Value = 0.01M;
            Fill_DebitContractStatus(); GetDebitTypes();
            // Called directly because cbMCountFromTo starts unchecked in the designer. Assigning
            // false raises no CheckedChanged, so without this call the range controls would stay
            // enabled.
            OnFilterModeCheck(cbMCountFromTo, null);
            rbByTotalDebt.Checked = true;
            cbProperty.SelectedIndex = 0;
            chbEmptyRegistration.Checked = false;
            cbPassportMode.SelectedIndex = 0;
            // By default the period runs from the start of the month three years ago to the start
            // of the current month. CreateFilterObject extends the final month to its end.
            dtpMonthFrom.Value = _presenter.SuitService.BegOfMonth(DateTime.Now.AddYears(-3));
            dtpMonthTo.Value = _presenter.SuitService.BegOfMonth(DateTime.Now);
        }

        private bool ValidateFilterParameters()
        {
            // Checks run in order, and only the first failing one is reported.
            bool result = false;
            if (!cbMCountFromTo.Checked && !cbMCountFrom.Checked)
            {
                Informant.ShowCancel("Ошибка в параметре фильтра.", "Укажите хотя бы один режим фильтра!");
            }
            else if (!(cbMCountFromTo.Checked ? (cbMCountFrom.Checked ? nudMCountTo.Value < nudMCountFrom_2.Value : true) : true))
            {
                // Reached only when both modes are checked and nudMCountTo is not below
                // nudMCountFrom_2, e.g. 7 and 7. Values 6 and 7 pass.
                Informant.ShowCancel("Ошибка в параметре фильтра  ([До] >= [От]).", "При выборе двойного режима фильтра, периоды не должны пересекаться!");
            }
            else if (rbAddressGroup.Checked && string.IsNullOrEmpty(addrPicker.SelectedAddressGroupText))
            {
                Informant.ShowCancel("Ошибка в параметре фильтра.", "Не указана группа адресов!");
            }
            else if (dtpMonthFrom.Value > dtpMonthTo.Value)
            {
                Informant.ShowCancel("Ошибка в параметре фильтра.", "Период указан не верно!");
            }
            else
            {
                result = true;
            }
            return result;
        }

        #endregion

        private void btHide_Click(object sender, EventArgs e)
        {
            // The account picker is returned to its default address before the view is hidden.
            accPicker.SelectDefaultAddress();
            HideView();
        }

        private void btManual_Click(object sender, EventArgs e)
        {
            Solvotia.Prometheus.Infrastructure.Interface.Constants.UserManual.OpenUserManual(UserManual.ManualAnalysisOfAccountsReceivable);
        }

        private void btbDebtTypes_MouseHover(object sender, EventArgs e)
        {
            string tmpText = string.Empty;
            // A list is built only when more than one type is picked. With none or one, the button
            // text already shows the choice and the tooltip text stays empty.
            if (_CheckedDebitTypes.Count > 1)
            {

                foreach (var item in _CheckedDebitTypes)
                {
                    tmpText = string.Format("{0}{1}{2}", tmpText, string.IsNullOrEmpty(tmpText) ? string.Empty : Environment.NewLine,
                        string.Format("{0} - {1}",
                        item.Code, item.Name));
                }
            }

            toolTipForm.ToolTipTitle = "Выбраны следующие значения:";
            toolTipForm.SetToolTip(btbDebtTypes, tmpText);
        }

        private void rbByTotalDebt_CheckedChanged(object sender, EventArgs e)
        {
            // The dead-debt option is visible only in the overdue-debt mode, and
            // CreateFilterObject ignores it otherwise.
            chbIncludeDeadDebt.Visible = !rbByTotalDebt.Checked;
        }
        #endregion

        /// <summary>
        /// ObjectBuilder builds a new presenter for this view and injects it here. The setter links
        /// the presenter back to the view through View.
        /// </summary>
        [CreateNew]
        public DebtWorkReportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Освобождение используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Признак необходимости освобождения управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            // The presenter is disposed together with the view, along with the designer's
            // component container.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
