/*
 * Implements the charge calculation screen: the user picks a charge register through the
 * presenter, chooses either a single address or an address group, and then runs, deletes,
 * refreshes or copies the charges for that register. The presenter is injected through the
 * Presenter setter and receives this view back, so it can push a register into ShowCalculationView
 * and ask for LoadCalculationsList. Every action first calls ValidateFilters, which fills the
 * _address and _addressGroup fields that all later calculation service calls read. Before a charge
 * runs, a chain of database checks can stop it and lists the offending addresses in a shortened
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView
{
    [SmartPart]
    // ReSharper disable InconsistentNaming
    public partial class CalculationView : PrometheusView, ICalculationView
    {
        #region Данные для предупреждения об ошибке на адресе дома

        /// <summary>
        /// Cap on listed addresses for checks that print one line per row; from row index 20 on, a
        /// single "... еще других адресов: N ..." line replaces the rest.
        /// </summary>
        private const byte WarningMessageRowsLimit = 20;
        /// <summary>
        /// Smaller cap for checks that print two lines (address and service) per row, so those
        /// messages stay about as long as the single-line ones.
        /// </summary>
        private const byte WarningMessageRowsSmallLimit = 10;

        #endregion Данные для предупреждения об ошибке на адресе дома

        /// <summary>
        /// Filled only by ValidateFilters: in address mode it holds the picker text and
        /// _addressGroup is empty, in group mode the reverse. It is passed to every calculation
        /// service call.
        /// </summary>
        private string _address;
        private string _addressGroup;
        /// <summary>
        /// Current register. OnLoad sets it to a new ChargeRegister and ShowCalculationView
        /// replaces it. Its Id is used by charge and delete, and its period bounds are used by the
        /// list query.
        /// </summary>
        private ChargeRegister _selectedChargeRegister;

        private ListViewColumnSorter _lvwColumnSorter;

        /// <summary>
        /// Ссылка на презентер текущего представления.
        /// Используется паттерном DI
        /// </summary>
        private CalculationViewPresenter _presenter;

        /// <summary>
        /// Сеттер для загрузки презентера текущего представления.
        /// Используется паттерном DI
        /// </summary>
        [CreateNew]
        public CalculationViewPresenter Presenter
        {
            // Setting the presenter also hands it this view, so the presenter can call back into
            // it. The presenter must be set before OnLoad runs, because OnLoad uses it straight
            // away.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public CalculationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter is told the view is ready before the base load and before the pickers get
        /// their services from it. The view then starts in address mode with a blank register, and
        /// all action buttons stay off until a register with a positive Id is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtRegisterMonth);

            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;

            // Checking the radio button can fire rbAddress_CheckedChanged. The two Enabled lines
            // after it still set the pair directly, so the state is right even if the event does
            // not fire.
            rbAddress.Checked = true;
            accountPicker1.Enabled = true;
            addressGroupPanel1.Enabled = false;

            _selectedChargeRegister = new ChargeRegister();
            dtRegisterMonth.Value = _selectedChargeRegister.PeriodStartDate;

            _lvwColumnSorter = new ListViewColumnSorter();
            lvCalculations.ListViewItemSorter = _lvwColumnSorter;

            StateRegisterChargeEdit(false);
        }

        /// <summary>
        /// Управление клавишами Расчет/Удалить
        /// </summary>
        /// <param name="enable"></param>
        private void StateRegisterChargeEdit(bool enable)
        {
            // The five actions are switched together. FillChargeRegisterDetail enables them only
            // when the register Id is above zero.
            btnStartBilling.Enabled = enable;
            cbViewResult.Enabled = enable;
            btnDeleteBilling.Enabled = enable;
            btnCopy.Enabled = enable;
            btnRefresh.Enabled = enable;
        }

        /// <summary>
        /// вывод информации о реестре начислений
        /// </summary>
        private void FillChargeRegisterDetail()
        {
            // Copies the register into the read-only fields. The month picker takes
            // PeriodStartDate, and the four pre-charge checks later read that value back.
            dtRegisterMonth.Value = _selectedChargeRegister.PeriodStartDate;
            numNumber.Text = _selectedChargeRegister.Number.ToString();
            tbNote.Text = _selectedChargeRegister.Note;
            tbFindRegister.Text = _selectedChargeRegister.Id.ToString();
            StateRegisterChargeEdit(_selectedChargeRegister.Id > 0);
        }

        public void ShowCalculationView(ChargeRegister chargeRegister)
        {
            _selectedChargeRegister = chargeRegister;
           
            // A register with Id 0 or below is treated as not found. The field is still replaced
            // and the displayed details are left as they were, but the action buttons are disabled.
            if (_selectedChargeRegister.Id > 0)
            {
                FillChargeRegisterDetail();   
            }
            else
            {
                Informant.ShowWarning("Реестр не найден");
                StateRegisterChargeEdit(false);
            }
        }

        /// <summary>
        /// Queries the rows for the register period, the current filter fields and the
        /// electricity-only flag. Each DataRow becomes one item with 22 texts in the same order as
        /// the 22 list columns, so a field that is added or moved must change here and in the
        /// column list together. rate_with_vat fills the Тариф column.
        /// </summary>
        public void LoadCalculationsList()
        {
            Cursor.Current = Cursors.WaitCursor;
            var items = new List<ListViewItem>();

            var rows = _presenter.GetCalculationService.GetCalculations(_selectedChargeRegister.PeriodStartDate,
                                                                       _selectedChargeRegister.PeriodEndDate,
                                                                       _address, _addressGroup, cbOnlyElectro.Checked);
            foreach (DataRow m in rows.Rows)
            {
                items.Add(new ListViewItem(new[]
                                               {
                                                   m["AccountId"].ToString(),
                                                   m["AccountNumber"].ToString(),
                                                   m["Poselenie"].ToString(),
                                                   m["Street"].ToString(),
                                                   m["House"].ToString(),
                                                   m["Flat"].ToString(),
                                                   m["ServiceName"].ToString(),
                                                   m["QuotaName"].ToString(),
                                                   m["TransactionAmount"].ToString(),
                                                   m["PeopleNumber"].ToString(),
                                                   m["Square"].ToString(),
                                                   m["rate_with_vat"].ToString(),
                                                   m["QuotaQuantity"].ToString(),
                                                   m["QuotaIncreasingFactor"].ToString(),
                                                   m["QuotaQuantityHigher"].ToString(),
                                                   m["Volume"].ToString(),
                                                   m["house_estate_square"].ToString(),
                                                   m["Amount"].ToString(),
                                                   m["Factor"].ToString(),
                                                   m["ServiceQuantity"].ToString(),
                                                   m["CntDays"].ToString(),
                                                   m["ServiceGroupName"].ToString()
                                               }));
            }

            // All items are built first and then swapped in as one batch inside
            // BeginUpdate/EndUpdate, so the list repaints once instead of once per row.
            lvCalculations.BeginUpdate();
            lvCalculations.SuspendLayout();

            lvCalculations.Items.Clear();
            lvCalculations.Items.AddRange(items.ToArray());

            lvCalculations.ResumeLayout();
            lvCalculations.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The checks are joined with &amp;&amp;, so each runs only if the one before passed.
        /// ValidateFilters must stay first, because it sets the address fields that the other three
        /// and AddCharge use.
        /// </summary>
        private void btnStartBilling_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (ValidateFilters()
                && ValidateOpuCountersRegistrations()
                && ValidateCalculatedQuotaRecalculationLinks()
                && ValidateCalculatedHeatingSeason())
            {
                try
                {
                    // The service reports failure as returned text. Only an exactly empty string
                    // counts as success; a null result also takes the abort branch.
                    string errorText = _presenter.GetCalculationService.AddCharge(_selectedChargeRegister.Id, _address, _addressGroup, cbOnlyElectro.Checked);
                    if (errorText != string.Empty)
                    {
                        lvCalculations.Items.Clear();
                        MessageBoxConstant.ChargeAbort(MessageBoxConstant.ChargePrefix, errorText);
                    }
                    else
                    {
                        // The completion message gets an empty suffix when results will be shown.
                        // Otherwise it gets a note that the result was not displayed, and the list
                        // is cleared so no rows from an earlier run remain.
                        MessageBoxConstant.ChargeCompleted(MessageBoxConstant.ChargePrefix, cbViewResult.Checked ? string.Empty : @"Результат начисления не отображен (не указано в настройке ""отображать результ расчёта"")");
                        if (cbViewResult.Checked)
                        {
                            LoadCalculationsList();
                        }
                        else
                        {
                            lvCalculations.Items.Clear();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxConstant.ChargeAbort(MessageBoxConstant.ChargePrefix, ex.Message);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Проверка наличия ОДПУ без показаний или с лишними показаниями за месяц начисления
        /// </summary>
        /// <returns></returns>
        private bool ValidateOpuCountersRegistrations()
        {
            // Runs two checks for the month shown in the picker: general meters with no reading,
            // then general meters with extra readings. A table with no columns is taken as a
            // failure of the database check itself, not as a pass.
            DataTable opuCountersNoRegistration = _presenter.GetCalculationService.ValidateOpuRegistrationEmpty(_address, _addressGroup, dtRegisterMonth.Value);

            if (opuCountersNoRegistration.Columns.Count < 1)
            {
                Informant.ShowCancel("Произошла ошибка в функции проверки наличия ОПУ без показаний в базе данных");
                return false;
            }
            if (opuCountersNoRegistration.Rows.Count > 0)
            {
                // Builds the message by folding over the rows. Example with 13 rows: rows 0–9 each
                // add an address and a service line, row 10 adds "... еще других адресов: 3 ...",
                // and rows 11–12 add nothing.
                string rowsCurrentText = opuCountersNoRegistration.Rows.Cast<DataRow>().Aggregate("Начисление будет прервано, т.к. среди адресов присутствуют дома с ОДПУ без показаний за целевой месяц начисления:", (current, row) => current + (opuCountersNoRegistration.Rows.IndexOf(row) < WarningMessageRowsSmallLimit ? ("\n\r\n\rАдрес: " + row["address"] + "\n\rУслуга: " + row["service"]) : (opuCountersNoRegistration.Rows.IndexOf(row) == WarningMessageRowsSmallLimit ? string.Format("\n\r\n\r... еще других адресов: {0} ...", opuCountersNoRegistration.Rows.Count - WarningMessageRowsSmallLimit) : string.Empty)));
                Informant.ShowCancel(rowsCurrentText);
                return false;
            }

            // Runs only if the no-reading check found nothing, and uses the same message format
            // with the small limit.
            var opuCountersRegistrationDouble = _presenter.GetCalculationService.ValidateOpuRegistrationSpare(_address, _addressGroup, dtRegisterMonth.Value);

            if (opuCountersRegistrationDouble.Columns.Count < 1)
            {
                Informant.ShowCancel("Произошла ошибка в функции проверки наличия ОПУ с замноженными за месяц показаниями в базе данных");
                return false;
            }
            if (opuCountersRegistrationDouble.Rows.Count > 0)
            {
                string rowsCurrentText = opuCountersRegistrationDouble.Rows.Cast<DataRow>().Aggregate("Начисление будет прервано, т.к. среди адресов присутствуют дома с ОДПУ с лишними показаниями за целевой месяц начисления:", (current, row) => current + (opuCountersRegistrationDouble.Rows.IndexOf(row) < WarningMessageRowsSmallLimit ? ("\n\r\n\rАдрес: " + row["address"] + "\n\rУслуга: " + row["service"]) : (opuCountersRegistrationDouble.Rows.IndexOf(row) == WarningMessageRowsSmallLimit ? string.Format("\n\r\n\r... еще других адресов: {0} ...", opuCountersRegistrationDouble.Rows.Count - WarningMessageRowsSmallLimit) : string.Empty)));
                Informant.ShowCancel(rowsCurrentText);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Проверка начисляемых расчетных нормативов по отоплению на наличие связанных ранее автоматических перерасчетов
        /// </summary>
        /// <returns></returns>
        private bool ValidateCalculatedQuotaRecalculationLinks()
        {
            // Stops the charge if calculated heating quotas for the month are already linked to
            // automatic recalculations. Those recalculations have to be deleted first.
            DataTable rows = _presenter.GetCalculationService.ValidateCalculatedQuotaRecalculationLink(_address, _addressGroup, dtRegisterMonth.Value);

            if (rows.Columns.Count < 1)
            {
                Informant.ShowCancel("Произошла ошибка в функции проверки связи расчетных нормативов с автоматическими перерасчетами в базе данных");
                return false;
            }
            if (rows.Rows.Count > 0)
            {
                // Example with 25 rows: 20 addresses are listed, one per line, and then "... еще
                // других адресов: 5 ..." is appended.
                string rowsCurrentText = rows.Rows.Cast<DataRow>().Aggregate("Начисление будет прервано.\n\r\n\rТ.к. присутствуют адреса с расчетными нормативами по отоплению (т.е. автоматически сгенерированными на основании показаний ОДПУ) за целевой месяц начисления, связанными  с существующими автоматическими перерасчетами.\n\r\n\rСначала удалите автоматические перерасчеты, в частности по следующим адресам:\n\r", (current, row) => current + (rows.Rows.IndexOf(row) < WarningMessageRowsLimit ? ("\n\r" + row["address"]) : (rows.Rows.IndexOf(row) == WarningMessageRowsLimit ? string.Format("\n\r... еще других адресов: {0} ...", rows.Rows.Count - WarningMessageRowsLimit) : string.Empty)));
                Informant.ShowCancel(rowsCurrentText);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Проверка отопительного сезона на доме на наличие показаний ОДПУ
        /// </summary>
        /// <returns></returns>
        private bool ValidateCalculatedHeatingSeason()
        {
            // Stops the charge for houses that have a general heating meter but no current heating
            // season. An empty column set again means the check itself failed.
            DataTable rows = _presenter.GetCalculationService.ValidateCalculatedHeatingSeason(_address, _addressGroup, dtRegisterMonth.Value);

            if (rows.Columns.Count < 1)
            {
                Informant.ShowCancel("Произошла ошибка в функции проверки наличия сезонов отопления на домах");
                return false;
            }
            if (rows.Rows.Count > 0)
            {
                string rowsCurrentText = rows.Rows.Cast<DataRow>().Aggregate("Начисление будет прервано.\n\r\n\rТ.к. присутствуют адреса где есть ОДПУ по отоплению, но нет текущего отопительного сезона.\n\rв частности по следующим адресам:\n\r", (current, row) => current + (rows.Rows.IndexOf(row) < WarningMessageRowsLimit ? ("\n\r" + row["address"]) : (rows.Rows.IndexOf(row) == WarningMessageRowsLimit ? string.Format("\n\r... еще других адресов: {0} ...", rows.Rows.Count - WarningMessageRowsLimit) : string.Empty)));
                Informant.ShowCancel(rowsCurrentText);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both fields are cleared first, so a value left from the other mode is never sent along.
        /// Error texts are gathered across the checks, and one warning shows all of them before the
        /// method returns false.
        /// </summary>
        private bool ValidateFilters()
        {
            var errorsText = string.Empty;
            _addressGroup = _address = string.Empty;
            if (_selectedChargeRegister == null)
            {
                errorsText += "Необходимо создать или найти реестр";
            }
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _address = accountPicker1.SelectedText;
                    _addressGroup = string.Empty;
                }
                else
                {
                    errorsText += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                _address = string.Empty;
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                if (string.IsNullOrEmpty(_addressGroup))
                {
                    errorsText += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!string.IsNullOrEmpty(errorsText))
            {
                Informant.ShowWarning(errorsText);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The presenter opens register selection; this handler does not change any view state
        /// itself.
        /// </summary>
        private void btnFindRegister_Click(object sender, EventArgs e)
        {
            _presenter.OnSelectChargeRegistersOpen();
        }

        /// <summary>
        /// The sorter set up in OnLoad is handed the clicked column, and Sort then reorders the
        /// items with it.
        /// </summary>
        private void lvCalculations_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _lvwColumnSorter.ColumnSorted(e);
            lvCalculations.Sort();
        }

        /// <summary>
        /// Removes each selected item from the given list. An empty selection leaves the list
        /// unchanged.
        /// </summary>
        public void DeleteListViewItems(ListView lv)
        {
            if (lv.SelectedItems != null && lv.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lv.SelectedItems)
                {
                    lv.Items.Remove(item);
                }
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Infrastructure.Interface.Constants.Base.CopyListViewToClipboard(lvCalculations);
        }

        /// <summary>
        /// The filters are validated again so the reload uses what the pickers show now. An invalid
        /// filter clears the list instead of showing rows for an older filter.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (ValidateFilters())
            {
                LoadCalculationsList();
            }
            else
            {
                lvCalculations.Items.Clear();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// After the same filter check and a confirmation, the service deletes the charge together
        /// with its automatic recalculations. On success the list is reloaded whether or not
        /// "отображать результ расчёта" is checked.
        /// </summary>
        private void btnDeleteBilling_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (ValidateFilters())
            {
                if (MessageBoxConstant.DeleteConfirm("начисление"
                    + "\r\n\r\n"
                    + " Внимание!!!"
                    + "\r\n"
                    + "Также будут удалены и автоматические перерасчеты)"))
                {
                    try
                    {
                        string errorText = _presenter.GetCalculationService.DeleteChargeAndRecalculation(_selectedChargeRegister.Id, _address, _addressGroup, cbOnlyElectro.Checked);
                        if (errorText != string.Empty)
                        {
                            lvCalculations.Items.Clear();
                            MessageBoxConstant.DeleteAbort(MessageBoxConstant.DeletePrefix, errorText);
                        }
                        else
                        {
                            LoadCalculationsList();
                            MessageBoxConstant.DeleteCompleted("начисления");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxConstant.ChargeAbort(MessageBoxConstant.ChargePrefix, ex.Message);
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnOpenUserManualCharge_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForCharge);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #region Radio buttons

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice moves. Each handler acts only
        /// on the button that became checked, so the enable switch runs once per change.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }   
        }

        /// <summary>
        /// Exactly one filter input stays usable, matching the radio button that ValidateFilters
        /// reads.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The injected presenter is disposed together with the view, before the designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 215-pixel top row for the register details and filter group, with the
        /// result list filling the rest. The AccountId column has width 0, so the id stays in every
        /// row and is copied along without being shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOpenUserManualCharge = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.cbOnlyElectro = new System.Windows.Forms.CheckBox();
            this.numNumber = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnFindRegister = new System.Windows.Forms.Button();
            this.labelFindRegister = new System.Windows.Forms.Label();
            this.labelRegisterMonth = new System.Windows.Forms.Label();
            this.dtRegisterMonth = new System.Windows.Forms.DateTimePicker();
            this.tbFindRegister = new System.Windows.Forms.TextBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.grpCalculate = new System.Windows.Forms.GroupBox();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.cbViewResult = new System.Windows.Forms.CheckBox();
            this.btnDeleteBilling = new System.Windows.Forms.Button();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.btnStartBilling = new System.Windows.Forms.Button();
            this.lvCalculations = new System.Windows.Forms.ListView();
            this.AccountId = new System.Windows.Forms.ColumnHeader();
            this.AccountNumber = new System.Windows.Forms.ColumnHeader();
            this.Poselenie = new System.Windows.Forms.ColumnHeader();
            this.Street = new System.Windows.Forms.ColumnHeader();
            this.House = new System.Windows.Forms.ColumnHeader();
            this.Flat = new System.Windows.Forms.ColumnHeader();
            this.ServiceName = new System.Windows.Forms.ColumnHeader();
            this.QuotaName = new System.Windows.Forms.ColumnHeader();
            this.TransactionAmount = new System.Windows.Forms.ColumnHeader();
            this.PeopleNumber = new System.Windows.Forms.ColumnHeader();
            this.Square = new System.Windows.Forms.ColumnHeader();
            this.RateQuantity = new System.Windows.Forms.ColumnHeader();
            this.QuotaQuantity = new System.Windows.Forms.ColumnHeader();
            this.QuotaIncreasingFactor = new System.Windows.Forms.ColumnHeader();
            this.QuotaQuantityHigher = new System.Windows.Forms.ColumnHeader();
            this.Volume = new System.Windows.Forms.ColumnHeader();
            this.house_estate_square = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.Factor = new System.Windows.Forms.ColumnHeader();
            this.ServiceQuantity = new System.Windows.Forms.ColumnHeader();
            this.CntDays = new System.Windows.Forms.ColumnHeader();
            this.ServiceGroupName = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpCalculate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvCalculations, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 463);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOpenUserManualCharge);
            this.panel1.Controls.Add(this.btHide);
            this.panel1.Controls.Add(this.cbOnlyElectro);
            this.panel1.Controls.Add(this.numNumber);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.btnFindRegister);
            this.panel1.Controls.Add(this.labelFindRegister);
            this.panel1.Controls.Add(this.labelRegisterMonth);
            this.panel1.Controls.Add(this.dtRegisterMonth);
            this.panel1.Controls.Add(this.tbFindRegister);
            this.panel1.Controls.Add(this.labelNumber);
            this.panel1.Controls.Add(this.labelNote);
            this.panel1.Controls.Add(this.tbNote);
            this.panel1.Controls.Add(this.grpCalculate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(714, 209);
            this.panel1.TabIndex = 0;
            // 
            // btnOpenUserManualCharge
            // 
            this.btnOpenUserManualCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManualCharge.Location = new System.Drawing.Point(625, 5);
            this.btnOpenUserManualCharge.Name = "btnOpenUserManualCharge";
            this.btnOpenUserManualCharge.Size = new System.Drawing.Size(80, 23);
            this.btnOpenUserManualCharge.TabIndex = 72;
            this.btnOpenUserManualCharge.Text = "Инструкция";
            this.btnOpenUserManualCharge.UseVisualStyleBackColor = true;
            this.btnOpenUserManualCharge.Click += new System.EventHandler(this.btnOpenUserManualCharge_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(595, 80);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 71;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbOnlyElectro
            // 
            this.cbOnlyElectro.AutoSize = true;
            this.cbOnlyElectro.Location = new System.Drawing.Point(216, 86);
            this.cbOnlyElectro.Name = "cbOnlyElectro";
            this.cbOnlyElectro.Size = new System.Drawing.Size(141, 17);
            this.cbOnlyElectro.TabIndex = 70;
            this.cbOnlyElectro.Text = "Только электричество";
            this.cbOnlyElectro.UseVisualStyleBackColor = true;
            // 
            // numNumber
            // 
            this.numNumber.Location = new System.Drawing.Point(67, 31);
            this.numNumber.Name = "numNumber";
            this.numNumber.ReadOnly = true;
            this.numNumber.Size = new System.Drawing.Size(119, 20);
            this.numNumber.TabIndex = 69;
            this.numNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(114, 22);
            this.labelTitle.TabIndex = 68;
            this.labelTitle.Text = "Начисления";
            // 
            // btnFindRegister
            // 
            this.btnFindRegister.Location = new System.Drawing.Point(6, 80);
            this.btnFindRegister.Name = "btnFindRegister";
            this.btnFindRegister.Size = new System.Drawing.Size(180, 23);
            this.btnFindRegister.TabIndex = 6;
            this.btnFindRegister.Text = "Выбрать реестр";
            this.btnFindRegister.UseVisualStyleBackColor = true;
            this.btnFindRegister.Click += new System.EventHandler(this.btnFindRegister_Click);
            // 
            // labelFindRegister
            // 
            this.labelFindRegister.AutoSize = true;
            this.labelFindRegister.Location = new System.Drawing.Point(213, 61);
            this.labelFindRegister.Name = "labelFindRegister";
            this.labelFindRegister.Size = new System.Drawing.Size(61, 13);
            this.labelFindRegister.TabIndex = 66;
            this.labelFindRegister.Text = "Вн. номер:";
            // 
            // labelRegisterMonth
            // 
            this.labelRegisterMonth.AutoSize = true;
            this.labelRegisterMonth.Location = new System.Drawing.Point(14, 57);
            this.labelRegisterMonth.Name = "labelRegisterMonth";
            this.labelRegisterMonth.Size = new System.Drawing.Size(43, 13);
            this.labelRegisterMonth.TabIndex = 65;
            this.labelRegisterMonth.Text = "Месяц:";
            // 
            // dtRegisterMonth
            // 
            this.dtRegisterMonth.CustomFormat = "MMMM yyyy";
            this.dtRegisterMonth.Enabled = false;
            this.dtRegisterMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRegisterMonth.Location = new System.Drawing.Point(67, 54);
            this.dtRegisterMonth.Name = "dtRegisterMonth";
            this.dtRegisterMonth.ShowUpDown = true;
            this.dtRegisterMonth.Size = new System.Drawing.Size(121, 20);
            this.dtRegisterMonth.TabIndex = 64;
            this.dtRegisterMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // tbFindRegister
            // 
            this.tbFindRegister.Location = new System.Drawing.Point(299, 54);
            this.tbFindRegister.Name = "tbFindRegister";
            this.tbFindRegister.ReadOnly = true;
            this.tbFindRegister.Size = new System.Drawing.Size(93, 20);
            this.tbFindRegister.TabIndex = 63;
            this.tbFindRegister.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(14, 34);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 59;
            this.labelNumber.Text = "Номер:";
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(213, 32);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(80, 13);
            this.labelNote.TabIndex = 61;
            this.labelNote.Text = "Комментарий:";
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(299, 31);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ReadOnly = true;
            this.tbNote.Size = new System.Drawing.Size(406, 20);
            this.tbNote.TabIndex = 62;
            // 
            // grpCalculate
            // 
            this.grpCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCalculate.Controls.Add(this.rbAddressGroup);
            this.grpCalculate.Controls.Add(this.addressGroupPanel1);
            this.grpCalculate.Controls.Add(this.cbViewResult);
            this.grpCalculate.Controls.Add(this.btnDeleteBilling);
            this.grpCalculate.Controls.Add(this.accountPicker1);
            this.grpCalculate.Controls.Add(this.btnRefresh);
            this.grpCalculate.Controls.Add(this.btnCopy);
            this.grpCalculate.Controls.Add(this.rbAddress);
            this.grpCalculate.Controls.Add(this.btnStartBilling);
            this.grpCalculate.Location = new System.Drawing.Point(3, 107);
            this.grpCalculate.Name = "grpCalculate";
            this.grpCalculate.Size = new System.Drawing.Size(708, 100);
            this.grpCalculate.TabIndex = 18;
            this.grpCalculate.TabStop = false;
            this.grpCalculate.Text = "Начисление";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 44);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 76;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(114, 43);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(588, 23);
            this.addressGroupPanel1.TabIndex = 75;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // cbViewResult
            // 
            this.cbViewResult.AutoSize = true;
            this.cbViewResult.Location = new System.Drawing.Point(349, 76);
            this.cbViewResult.Name = "cbViewResult";
            this.cbViewResult.Size = new System.Drawing.Size(172, 17);
            this.cbViewResult.TabIndex = 20;
            this.cbViewResult.Text = "отображать результ расчёта";
            this.cbViewResult.UseVisualStyleBackColor = true;
            // 
            // btnDeleteBilling
            // 
            this.btnDeleteBilling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteBilling.Enabled = false;
            this.btnDeleteBilling.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteBilling.Location = new System.Drawing.Point(562, 72);
            this.btnDeleteBilling.Name = "btnDeleteBilling";
            this.btnDeleteBilling.Size = new System.Drawing.Size(140, 23);
            this.btnDeleteBilling.TabIndex = 18;
            this.btnDeleteBilling.Text = "Удалить начисление";
            this.btnDeleteBilling.UseVisualStyleBackColor = true;
            this.btnDeleteBilling.Click += new System.EventHandler(this.btnDeleteBilling_Click);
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
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(114, 16);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(588, 23);
            this.accountPicker1.TabIndex = 14;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Location = new System.Drawing.Point(18, 72);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 12;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(99, 72);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Копировать";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(6, 20);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 15;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // btnStartBilling
            // 
            this.btnStartBilling.Enabled = false;
            this.btnStartBilling.ForeColor = System.Drawing.Color.Black;
            this.btnStartBilling.Location = new System.Drawing.Point(203, 72);
            this.btnStartBilling.Name = "btnStartBilling";
            this.btnStartBilling.Size = new System.Drawing.Size(140, 23);
            this.btnStartBilling.TabIndex = 0;
            this.btnStartBilling.Text = "Расчет";
            this.btnStartBilling.UseVisualStyleBackColor = true;
            this.btnStartBilling.Click += new System.EventHandler(this.btnStartBilling_Click);
            // 
            // lvCalculations
            // 
            this.lvCalculations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.AccountId,
            this.AccountNumber,
            this.Poselenie,
            this.Street,
            this.House,
            this.Flat,
            this.ServiceName,
            this.QuotaName,
            this.TransactionAmount,
            this.PeopleNumber,
            this.Square,
            this.RateQuantity,
            this.QuotaQuantity,
            this.QuotaIncreasingFactor,
            this.QuotaQuantityHigher,
            this.Volume,
            this.house_estate_square,
            this.Amount,
            this.Factor,
            this.ServiceQuantity,
            this.CntDays,
            this.ServiceGroupName});
            this.lvCalculations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCalculations.FullRowSelect = true;
            this.lvCalculations.HideSelection = false;
            this.lvCalculations.Location = new System.Drawing.Point(3, 218);
            this.lvCalculations.Name = "lvCalculations";
            this.lvCalculations.Size = new System.Drawing.Size(714, 242);
            this.lvCalculations.TabIndex = 1;
            this.lvCalculations.UseCompatibleStateImageBehavior = false;
            this.lvCalculations.View = System.Windows.Forms.View.Details;
            this.lvCalculations.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvCalculations_ColumnClick);
            // 
            // AccountId
            // 
            this.AccountId.Text = "Номер счета";
            this.AccountId.Width = 0;
            // 
            // AccountNumber
            // 
            this.AccountNumber.Text = "Счет";
            this.AccountNumber.Width = 90;
            // 
            // Poselenie
            // 
            this.Poselenie.Text = "Поселение";
            this.Poselenie.Width = 158;
            // 
            // Street
            // 
            this.Street.Text = "Улица";
            this.Street.Width = 80;
            // 
            // House
            // 
            this.House.Text = "Дом";
            // 
            // Flat
            // 
            this.Flat.Text = "Кв.";
            this.Flat.Width = 50;
            // 
            // ServiceName
            // 
            this.ServiceName.Text = "Наименование услуги";
            this.ServiceName.Width = 200;
            // 
            // QuotaName
            // 
            this.QuotaName.Text = "Тип норматива";
            this.QuotaName.Width = 100;
            // 
            // TransactionAmount
            // 
            this.TransactionAmount.Text = "Сумма начисления";
            this.TransactionAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TransactionAmount.Width = 100;
            // 
            // PeopleNumber
            // 
            this.PeopleNumber.Text = "Проживает";
            this.PeopleNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PeopleNumber.Width = 50;
            // 
            // Square
            // 
            this.Square.Text = "Площадь";
            this.Square.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RateQuantity
            // 
            this.RateQuantity.Text = "Тариф";
            this.RateQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RateQuantity.Width = 100;
            // 
            // QuotaQuantity
            // 
            this.QuotaQuantity.Text = "Норматив";
            this.QuotaQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.QuotaQuantity.Width = 100;
            // 
            // QuotaIncreasingFactor
            // 
            this.QuotaIncreasingFactor.Text = "Повышающий. коэфф.";
            this.QuotaIncreasingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.QuotaIncreasingFactor.Width = 130;
            // 
            // QuotaQuantityHigher
            // 
            this.QuotaQuantityHigher.Text = "Норматив повыш.";
            this.QuotaQuantityHigher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.QuotaQuantityHigher.Width = 105;
            // 
            // Volume
            // 
            this.Volume.Text = "Показания счетчика";
            this.Volume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Volume.Width = 100;
            // 
            // house_estate_square
            // 
            this.house_estate_square.Text = "S общего имущества";
            this.house_estate_square.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Amount
            // 
            this.Amount.Text = "Сумма";
            this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Amount.Width = 100;
            // 
            // Factor
            // 
            this.Factor.Text = "Коэффициент";
            this.Factor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ServiceQuantity
            // 
            this.ServiceQuantity.Text = "Кол-во услуги";
            this.ServiceQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ServiceQuantity.Width = 100;
            // 
            // CntDays
            // 
            this.CntDays.Text = "Дней";
            this.CntDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CntDays.Width = 40;
            // 
            // ServiceGroupName
            // 
            this.ServiceGroupName.Text = "Квитанция";
            // 
            // CalculationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CalculationView";
            this.Size = new System.Drawing.Size(720, 463);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpCalculate.ResumeLayout(false);
            this.grpCalculate.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Filled only by LoadCalculationsList, and cleared when a charge, delete or refresh fails
        /// validation or returns an error.
        /// </summary>
        private System.Windows.Forms.ListView lvCalculations;
        private System.Windows.Forms.Button btnStartBilling;
        private System.Windows.Forms.Button btnFindRegister;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ColumnHeader AccountId;
        private System.Windows.Forms.ColumnHeader Poselenie;
        private System.Windows.Forms.ColumnHeader Street;
        private System.Windows.Forms.ColumnHeader House;
        private System.Windows.Forms.ColumnHeader Flat;
        private System.Windows.Forms.ColumnHeader ServiceName;
        private System.Windows.Forms.ColumnHeader QuotaName;
        private System.Windows.Forms.ColumnHeader PeopleNumber;
        private System.Windows.Forms.ColumnHeader Square;
        private System.Windows.Forms.ColumnHeader RateQuantity;
        private System.Windows.Forms.ColumnHeader QuotaQuantity;
        private System.Windows.Forms.ColumnHeader Volume;
        private System.Windows.Forms.ColumnHeader house_estate_square;
        private System.Windows.Forms.ColumnHeader TransactionAmount;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.ColumnHeader Factor;
        private System.Windows.Forms.ColumnHeader ServiceQuantity;
        private System.Windows.Forms.ColumnHeader CntDays;
        private Button btnRefresh;
        private System.Windows.Forms.ColumnHeader AccountNumber;
        private System.Windows.Forms.ColumnHeader ServiceGroupName;
        private Infrastructure.UI.AccountPicker accountPicker1;
        private RadioButton rbAddress;
        private GroupBox grpCalculate;
        private Label labelFindRegister;
        private Label labelRegisterMonth;
        /// <summary>
        /// Disabled in the layout, so only register selection changes it. Its value is the month
        /// sent to all four pre-charge checks.
        /// </summary>
        private DateTimePicker dtRegisterMonth;
        private TextBox tbFindRegister;
        private Label labelNumber;
        private Label labelNote;
        private TextBox tbNote;
        private Label labelTitle;
        private TextBox numNumber;
        private Button btnDeleteBilling;
        private CheckBox cbViewResult;
        private CheckBox cbOnlyElectro;
        private Button btHide;
        private System.Windows.Forms.ColumnHeader QuotaIncreasingFactor;
        private System.Windows.Forms.ColumnHeader QuotaQuantityHigher;
        private Button btnOpenUserManualCharge;
        private RadioButton rbAddressGroup;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;

        #endregion Designer generated code
    }

    // ReSharper restore InconsistentNaming
}
