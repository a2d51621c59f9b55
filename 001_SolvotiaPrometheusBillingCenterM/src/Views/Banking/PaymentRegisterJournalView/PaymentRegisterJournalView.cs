/*
 * Shows payment registers for a date range, heat region and payment way, or for one register
 * number or record id, and lets the user add, edit, copy, delete and copy rows to the clipboard.
 * The presenter is injected through the Presenter setter before OnLoad runs. OnLoad sets the
 * period to the current month, attaches the sorter and fills both combo boxes.
 * FillPaymentRegisters asks the bank service for registers and rebuilds the list, keeping each
 * register in its item's Tag. The selection handler keeps _paymentRegister in step with the first
 * selected row, and the edit, double-click, Enter and payment-order copy actions all work from
 * that field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView
{
    [SmartPart]
    public partial class PaymentRegisterJournalView : PrometheusView, IPaymentRegisterJournalView
    {
        /// <summary>
        /// Register the edit and copy actions work on. When no row is selected it holds a fresh
        /// instance, whose IsNew state disables delete and payment-order copy.
        /// </summary>
        PaymentRegister _paymentRegister = new PaymentRegister();
        /// <summary>
        /// Last result from the bank service, replaced on every refresh.
        /// </summary>
        List<PaymentRegister> _registers = new List<PaymentRegister>();
        private ListViewColumnSorter _lvwColumnSorter;
        /// <summary>
        /// Heat region read from the settings service, used as the initial selection of the heat
        /// region combo.
        /// </summary>
        private HeatRegion _currentSettingHeatRegion;
        private PaymentRegisterJournalViewPresenter _presenter;

        public PaymentRegisterJournalView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for this attribute and passes it here. Setting
        /// View back to this lets the presenter drive the view, and OnLoad needs _presenter to be
        /// set already.
        /// </summary>
        [CreateNew]
        public PaymentRegisterJournalViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            
            base.OnLoad(e);

            base.ViewTitle = labelTitle.Text;

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEnd);

            //Присваиваем начало и конец текущего месяца
            var startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Builds day 1 of the next month and steps back one day. In month 4 that is day 1 of
            // month 5 minus one, the 30th. In month 12 the year rolls over and it becomes day 1 of
            // month 1 of the next year minus one, the 31st.
            var endDate = new DateTime(
                DateTime.Now.Month == 12 ? DateTime.Now.Year + 1 : DateTime.Now.Year,
                DateTime.Now.Month == 12 ? 1 : DateTime.Now.Month + 1,
                1).AddDays(-1);

            dtPeriodStart.Value = startDate;
            dtPeriodEnd.Value = endDate;

            //Цепляем компаратор для ListView
            _lvwColumnSorter = new ListViewColumnSorter();
            // The sorter is kept in a field so column clicks can change its sort column and order.
            lvPaymentRegisters.ListViewItemSorter = _lvwColumnSorter;

            FillHeatRegions();

            FillPaymentWays();

            // Selects group-parameter filtering. The designer already disables the one-parameter
            // group box to match.
            rbParametersGroupFilter.Checked = true;
        }

#region Interface implementation

        public void FillPaymentRegisters()
        {
            Cursor.Current = Cursors.WaitCursor;

            var heatRegionId = ((HeatRegion)cbHeatRegions.SelectedItem).Id;
            // Returns without touching the list when no payment way is selected, which happens
            // when FillPaymentWays added no items for the user's role.
            if (cbPaymentWays.SelectedItem == null)
                return;
            var paymentWayId = ((PaymentWay)cbPaymentWays.SelectedItem).Id;

            //Применяем фильтр по уникальному параметру, если такой выбран и установлен   
            var numberFilter = -1;
            var idFilter = -1L;
            var errors = new List<string>();

            if (rbOneParameterFilter.Checked)
            {
                if (rbRegisterNumberFilter.Checked && !int.TryParse(tbRegisterNumber.Text, out numberFilter))
                {
                    errors.Add(rbRegisterNumberFilter.Text + " должен быть заполнен");
                }
                if (rbRegisterIdFilter.Checked && !long.TryParse(tbRegisterId.Text, out idFilter))
                {
                    errors.Add(rbRegisterIdFilter.Text + " должен быть заполнен");
                }
            }
            // Any unparsable filter value aborts the search before the service call, and the
            // collected messages are shown together.
            if (errors.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("не определены условия поиска", errors);
                return;
            }

            _registers = _presenter.GetBankService.GetPaymentRegisters(dtPeriodStart.Value, dtPeriodEnd.Value, paymentWayId, heatRegionId, numberFilter, idFilter);

            lvPaymentRegisters.SuspendLayout();
            lvPaymentRegisters.Items.Clear();

            foreach (var register in _registers)
            {
                // Sub-items are added in the same order as the designer's column headers, starting
                // with the number as the item text.
                var item = new ListViewItem(register.Number.ToString());

                item.SubItems.Add(register.Date.ToShortDateString());
                item.SubItems.Add(register.PaymentWay.Name);
                item.SubItems.Add(register.SanctionType.Description);
                item.SubItems.Add(register.Amount.ToString("F2"));
                // The plan-sum column shows expected minus paid. For example, 1000.00 expected and
                // 750.50 paid gives 249.50, and overpayment gives a negative value.
                item.SubItems.Add((register.AmountExpected - register.Amount).ToString("F2"));
                item.SubItems.Add(register.PaymentOrder.Number);
                item.SubItems.Add(register.Note);
                item.SubItems.Add(register.HeatRegionName);
                item.SubItems.Add(register.ImportOfdStatus);

                // Selection and delete read the register back from Tag.
                item.Tag = register;
                lvPaymentRegisters.Items.Add(item);
            }

            lvPaymentRegisters.ResumeLayout();
            Cursor.Current = Cursors.Default;
        }
#endregion

        private void FillHeatRegions()
        {
            cbHeatRegions.Items.Clear();

            _currentSettingHeatRegion = _presenter.GetSettingService.GetHeatRegion();

            // The two synthetic entries always come first, ahead of the regions from the settings
            // service.
            var heatRegionList = new List<HeatRegion>
                                 {
                                     HeatRegion.GetUnionHeatRegion(), 
                                     HeatRegion.GetEmptyHeatRegionForPaymentRegisters()
                                 };
            heatRegionList.AddRange(_presenter.GetSettingService.GetHeatRegionList());

            cbHeatRegions.Items.AddRange(heatRegionList.ToArray());
            // The selection only takes effect if the list contains an item equal to the settings
            // region.
            cbHeatRegions.SelectedItem = _currentSettingHeatRegion;
        }

        /// <summary>
        /// Does not clear the combo, so callers clear it first. Inserting the union entry at index
        /// 0 makes it the default selection.
        /// </summary>
        private void FillFullPaymentWays()
        {
            cbPaymentWays.Items.AddRange(_presenter.GetBankService.PaymentWays.ToArray());
            cbPaymentWays.Items.Insert(0, PaymentWay.GetUnionPaymentWay());
        }

        private void FillPaymentWays()
        {
            cbPaymentWays.Items.Clear();

            var bankService = _presenter.GetBankService;
            var adminService = _presenter.GetAdminService;

            // With a missing service the combo stays empty, and FillPaymentRegisters then returns
            // early.
            if (bankService == null || adminService == null)
            {
                return;
            }

            var grant = bankService.CurrentUser.grant_level;
            var data = bankService.PaymentWays;

            switch (grant.role_level)
            {
                case EGrantLevel.DEVELOPER:
                case EGrantLevel.ADMIN:
                case EGrantLevel.SENIOR_ECONOMIST:
                case EGrantLevel.JUNIOR_ECONOMIST:
                case EGrantLevel.JURIST:
                    FillFullPaymentWays();
                    break;
                case EGrantLevel.TEXNICAL_WORK:
                    switch (grant.role_name)
                    {
                        case "cashier_sale":
                            // A cashier gets only the first payment way whose lowercased name
                            // contains the substring, so the combo ends with one item and is
                            // locked.
                            var cashier =
                                data.FirstOrDefault(item => item.Name.ToLower().Contains("касс"));
                            if (cashier != null)
                                cbPaymentWays.Items.Add(cashier);
                            break;
                        case "slave_sales_controller":
                            FillFullPaymentWays();
                            break;
                    }
                    break;
                case EGrantLevel.HEAD_SECTION:
                case EGrantLevel.LEADING_SPECIALIST:
                case EGrantLevel.HEAD_MANAGEMENT:
                    // Head roles get the full list only if some participation entry's maximum
                    // grant is junior economist, or technical work named slave_sales_controller.
                    // && binds tighter than ||. The break stops the list from being added twice,
                    // and with no match the combo stays empty.
                    foreach (var item in bankService.CurrentUser.participation)
                    {
                        var itemGrant = adminService.GetMaximumGrantLevel(item);

                        if (itemGrant.role_level == EGrantLevel.JUNIOR_ECONOMIST ||
                            itemGrant.role_level == EGrantLevel.TEXNICAL_WORK &&
                            itemGrant.role_name.Equals("slave_sales_controller"))
                        {
                            FillFullPaymentWays();
                            break;
                        }
                    }
                    break;
            }

            if (cbPaymentWays.Items.Count > 0)
                cbPaymentWays.SelectedIndex = 0;

            //Если доступен конкретный способ оплаты - блокируем список
            cbPaymentWays.Enabled = cbPaymentWays.Items.Count > 1;
        }

        /// <summary>
        /// Deletes every selected register dated strictly after the last charge date, then
        /// refreshes the list between BeginUpdate and EndUpdate. If nothing is selected, it still
        /// refreshes after confirmation.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm())
                return;

            //Отключаем обновление представления
            lvPaymentRegisters.BeginUpdate();

            if (lvPaymentRegisters.SelectedItems.Count > 0)
            {
                //для проверки возможности удаления документа относительно даты последнего начисления, уточняем дату последнего начисления
                var lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
                //для сообщения пользователю о номерах тех документов, которые не удалось удалить, создаем массив с номерами объектов
                var deleteRejectedNumbers = new int[] { }; 
                // Rows without a Tag are skipped, so only rows filled by FillPaymentRegisters can
                // be deleted.
                var deleteObjects =
                    lvPaymentRegisters.SelectedItems.Cast<ListViewItem>().Where(item => item.Tag != null).Select(item => (PaymentRegister)item.Tag);
                foreach (var register in deleteObjects)
                {
                    // A register dated exactly on the last charge date is not strictly later, so
                    // it is rejected rather than deleted.
                    if (register.Date > lastChargeDate)
                        _presenter.GetBankService.DeletePaymentRegister(register);
                    else
                        //если дата объекта БО меньше даты последнего начисления, то не удаляем его, а добавляем в массив для дальнейшего сообщения пользователю о неудалившихся объектах БО
                    {
                        // The array grows by one slot for each rejected register, and the new
                        // number goes in the last slot.
                        Array.Resize(ref deleteRejectedNumbers, deleteRejectedNumbers.Length + 1);
                        deleteRejectedNumbers[deleteRejectedNumbers.Length - 1] = register.Number;  
                    }
                        
                }
                //формируем и выводим сообщение об удалении объектов
                if (deleteRejectedNumbers.Length > 0)
                {
                    // Starts from the header text with the last charge date and appends each
                    // rejected number on its own line.
                    var message = deleteRejectedNumbers.Cast<int>().Aggregate("Реестры оплат со следующими номерами не могут быть удалены ввиду того, что их дата меньше даты последнего начисления '" + lastChargeDate.ToShortDateString() + "':\n\r", (current, number) => current + ("\n\r№ " + number));
                    Informant.ShowWarning(message);
                }
                else
                    MessageBoxConstant.DeleteCompleted("реестра(ов) оплат");
            }

            //Обновляем записи
            FillPaymentRegisters();

            //Возобновляем обновление view
            lvPaymentRegisters.EndUpdate();
           
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // A fresh register is stored as current, so the selection-dependent buttons keep
            // treating nothing as selected until the list changes.
            _paymentRegister = new PaymentRegister();
            _presenter.OnPaymentRegisterOpen(_paymentRegister);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // With no selection this opens a fresh register, the same as adding one.
            _presenter.OnPaymentRegisterOpen(_paymentRegister);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            Infrastructure.Interface.Constants.Base.CopyListViewToClipboard(lvPaymentRegisters);
        }

        private void listViewPaymentRegisters_DoubleClick(object sender, System.EventArgs e)
        {
            _presenter.OnPaymentRegisterOpen(_paymentRegister);
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            FillPaymentRegisters();
        }

        private void listViewPaymentRegisters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _lvwColumnSorter.ColumnSorted(e);
            lvPaymentRegisters.Sort();
        }

        private void listViewPaymentRegisters_KeyDown(object sender, KeyEventArgs e)
        {
            //Если нажата комбинация Ctrl + C
            if (e.Control && e.KeyCode == Keys.C)
            {
                Infrastructure.Interface.Constants.Base.CopyListViewToClipboard(lvPaymentRegisters);
            }
        }

        private void listViewPaymentRegisters_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //Если нажата клавиша 'Enter'
            if ((Byte)e.KeyChar == 0x0D)
                _presenter.OnPaymentRegisterOpen(_paymentRegister);
        }

        private void btnPaymentOrderCopy_Click(object sender, EventArgs e)
        {
            // The new register carries only the payment order of the selected one. The button is
            // disabled while no saved register is selected.
            var register = new PaymentRegister();
            register.PaymentOrder = _paymentRegister.PaymentOrder;

            _presenter.OnPaymentRegisterOpen(register);
        }

        private void lvPaymentRegisters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row becomes current. Delete, by contrast, works on all
            // selected rows.
            if (lvPaymentRegisters.SelectedItems.Count > 0)
                _paymentRegister = (PaymentRegister)lvPaymentRegisters.SelectedItems[0].Tag;
            else
                _paymentRegister = new PaymentRegister();
            buttonDelete.Enabled = !_paymentRegister.IsNew;
            btnPaymentOrderCopy.Enabled = !_paymentRegister.IsNew;
        }

        private void ActiveFilterGroup_OnChanged(object sender, EventArgs e)
        {
            // Only the group box matching the checked radio button accepts input.
            gbParametersGroupFilter.Enabled = rbParametersGroupFilter.Checked;
            gbOneParameterFilter.Enabled = rbOneParameterFilter.Checked;

            if (rbOneParameterFilter.Checked)
                OneOfFiltersFocus();
        }

        /// <summary>
        /// Focuses and selects the text box of the active sub-filter so a value can be typed over
        /// at once.
        /// </summary>
        private void OneOfFiltersFocus()
        {
            if (rbRegisterNumberFilter.Checked)
            {
                tbRegisterNumber.Focus();
                tbRegisterNumber.SelectAll();
            }
            else
            {
                tbRegisterId.Focus();
                tbRegisterId.SelectAll();
            }
        }

        /// <summary>
        /// Only the number radio button is wired to this handler. Both buttons sit in one group
        /// box, so checking either one changes this button's state and the handler runs for both.
        /// </summary>
        private void OneOfFilters_OnActivated(object sender, EventArgs e)
        {
            tbRegisterNumber.Enabled = rbRegisterNumberFilter.Checked;
            tbRegisterId.Enabled = rbRegisterIdFilter.Checked;

            OneOfFiltersFocus();
        }

        private void OneOfFilters_OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in either filter text box runs the search.
            if ((Byte)e.KeyChar == 0x0D)
                FillPaymentRegisters();
        }

        protected override void HideView()
        {
            // The list is emptied before hiding, so it is refilled only on the next refresh.
            lvPaymentRegisters.Items.Clear();
            base.HideView();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void btnOpenUserManualCounterAct_Click(object sender, EventArgs e)
        {
            Infrastructure.Interface.Constants.UserManual.OpenUserManual(Infrastructure.Interface.Constants.UserManual.ManualAddPaymentAct);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the injected presenter together with the designer components.
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
