/*
 * Shows a journal of recalculation registers in a list, filtered either by a group of parameters
 * (heat region, type, reason, date range and optional act, individual and system flags) or by a
 * single register number or id. On load it attaches a column sorter, tells the presenter the view
 * is ready, and fills the combo boxes from the presenter's setting and register services. The type
 * and reason lists it loads are kept in fields and used later to turn each row's ids into display
 * names. FilterForm gathers and checks the filter inputs and hands them to FillRegistersList,
 * which queries the register service, rebuilds the rows with each details object stored in its
 * Tag, and shows a count and a total. Deletion and double-click read that Tag, while each Create
 * menu item opens the presenter's manual recalculation with a new details object of a fixed type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView
{
    [SmartPart]
    public partial class RegistersView : PrometheusView, IRegistersView
    {
        /// <summary>
        /// Set through the injected Presenter property; the Dispose method in the designer partial
        /// disposes it along with the components container.
        /// </summary>
        private RegistersViewPresenter _presenter;
        /// <summary>
        /// Key given to the register-date cell of every row, so
        /// ValidateRecalculationRegisterDeletion can find that cell by name instead of by column
        /// position.
        /// </summary>
        private string _recalcRegDate = "RecalcRegDate";
        /// <summary>
        /// Filled from the register service in OnLoad; FillRegistersList looks up each row's type
        /// and reason ids here to show their names, so both lists must be loaded before any filter
        /// runs.
        /// </summary>
        private List<RecalculationType> _recalculationTypes = new List<RecalculationType>();
        private List<RecalculationReason> _recalculationReasons = new List<RecalculationReason>();

        /// <summary>
        /// Конструктор формы реризтра перерасчетов
        /// </summary>
        public RegistersView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CreateNew has ObjectBuilder build a fresh presenter and pass it in; the setter links it
        /// back to this view, so the presenter can reach the view before OnLoad runs.
        /// </summary>
        [CreateNew]
        public RegistersViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Order matters: the sorter is attached before any rows exist, and OnViewReady runs before
        /// the presenter's services are used to fill the combo boxes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _lvwColumnSorter = new ListViewColumnSorter();
            lvRegisters.ListViewItemSorter = _lvwColumnSorter;
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            FillHeatRegionsList();
            FillRecalculationTypesList();
            FillRecalculationReasonsList();

            // The shared limits are applied to both date pickers before their values are assigned
            // below.
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDateStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDateEnd);

            // The start date defaults to the day after the last charge date, so a last charge on
            // 31.03 gives 01.04; the list stays empty until the user applies a filter.
            dtDateStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            dtDateEnd.Value = DateTime.Now;
            lblStatistics.Text = "";
        }

        /// <summary>
        /// Clears and rebuilds all rows on each call; every row gets 13 cells in the column order
        /// laid out in the designer, and the first argument tells the service whether the group
        /// filter or the single number or id applies.
        /// </summary>
        private void FillRegistersList(bool filterByParametersGroup, HeatRegion heatRegion, RecalculationType recalculationType, RecalculationReason recalculationReason, DateTime dateStart, DateTime dateEnd,
            bool isAct, bool isIndividual, bool isSystem, int transactionRegisterNumber, long transactionRegisterId)
        {
            var recalculationRegisterDetails = _presenter.GetRegisterService.GetRecalculationRegisterDetailsByFilter(filterByParametersGroup, heatRegion, recalculationType, recalculationReason, dateStart,
                dateEnd, isAct, isIndividual, isSystem, transactionRegisterNumber, transactionRegisterId);
            var sum = new Decimal(0);

            lvRegisters.Items.Clear();
            foreach (RecalculationRegisterDetails registerDetail in recalculationRegisterDetails)
            {
                RecalculationType type = _recalculationTypes.Find(r => r.Id == registerDetail.RecalculationType.Id);
                RecalculationReason reason = _recalculationReasons.Find(r => r.Id == registerDetail.RecalculationReason.Id);

                ListViewItem item = lvRegisters.Items.Add(registerDetail.TransactionRegister.Number.ToString());

                item.SubItems.Add(registerDetail.TransactionRegister.Date.ToShortDateString());
                // The cell just added is the last subitem, so it is named here to make the date
                // reachable by key.
                item.SubItems[item.SubItems.Count-1].Name = _recalcRegDate;
                item.SubItems.Add(registerDetail.IsAct ? "Да" : "Нет");
                item.SubItems.Add(registerDetail.IsIndividual ? "Да" : "Нет");
                item.SubItems.Add(registerDetail.IsSystem ? "Да" : "Нет");
                item.SubItems.Add(registerDetail.TransactionRegister.SumAmount.ToString());
                item.SubItems.Add(registerDetail.PeriodStartDate.ToShortDateString());
                item.SubItems.Add(registerDetail.PeriodEndDate.ToShortDateString());
                item.SubItems.Add(type.Name);
                item.SubItems.Add(reason.Name);
                item.SubItems.Add(registerDetail.TransactionRegister.Address);
                item.SubItems.Add(registerDetail.TransactionRegister.Note);
                item.SubItems.Add(registerDetail.TransactionRegister.EventUser);

                // The whole details object rides in the Tag so that deletion and double-click can
                // work on it without another query.
                item.Tag = registerDetail;
                sum += registerDetail.TransactionRegister.SumAmount;
            }
            lvRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            // FilterForm blanks the statistics label before calling here, so a query that returns
            // no rows leaves it empty.
            if (recalculationRegisterDetails.Count > 0)
            {
                lblStatistics.Text = string.Format("Всего реестров: {0}. Итого сумма: {1}", recalculationRegisterDetails.Count, sum);
            }
        }

        /// <summary>
        /// The union entry goes first and the empty payment-register entry second, ahead of the
        /// service's regions, so index 0 selects the union entry by default.
        /// </summary>
        private void FillHeatRegionsList()
        {
            var heatRegions=new List<HeatRegion>{HeatRegion.GetUnionHeatRegion(),HeatRegion.GetEmptyHeatRegionForPaymentRegisters()};
            heatRegions.AddRange(_presenter.GetSettingService.GetHeatRegionList());
            cbHeatRegions.Items.AddRange(heatRegions.ToArray());
            cbHeatRegions.SelectedIndex = 0;
        }

        private void FillRecalculationTypesList()
        {
            // The union entry sits at index 0 and is selected below as the default.
            cbRecalculationType.Items.Add(RecalculationType.GetUnionRecalculationType());
            _recalculationTypes = _presenter.GetRegisterService.GetRecalculationTypes();
            foreach (RecalculationType recalculationType in _recalculationTypes)
            {
                cbRecalculationType.Items.Add(recalculationType);
            }
            cbRecalculationType.SelectedIndex = 0;
        }

        private void FillRecalculationReasonsList()
        {
            cbRecalculationReason.Items.Add(RecalculationReason.GetUnionRecalculationReason());
            // Unlike the type list, no item gets selected here, so until the user picks a reason
            // FilterForm passes a newly constructed RecalculationReason.
            _recalculationReasons = _presenter.GetRegisterService.GetRecalculationReasons();
            foreach (RecalculationReason recalculationReason in _recalculationReasons)
            {
                cbRecalculationReason.Items.Add(recalculationReason);
            }
        }

        private void FilterForm()
        {
            lblStatistics.Text = "";
            // A value of -1 marks the number or id as unused; they only receive real values in
            // single-parameter mode.
            int regNumber = -1;
            long regId = -1;
            bool isAct = false, isSystem = false, isIndividual = false;

            if (rbParametersGroupFilter.Checked)
            {
                // The act, individual and system flags count only when the extra filter box is
                // ticked; otherwise all three go to the service as false.
                if (cbFilterBool.Checked)
                {
                    isAct = cbIsAct.Checked;
                    isIndividual = cbIsIndividual.Checked;
                    isSystem = cbIsSystem.Checked;
                }
            }
            else
            {
                List<String> errors = new List<string>();
                if (rbOneParameterFilter.Checked)
                {
                    // A field that is empty or not a whole number adds a message built from its
                    // radio button's caption, and the search is aborted before any query.
                    if (rbRegisterNumberFilter.Checked && !Int32.TryParse(tbRegisterNumber.Text, out regNumber))
                    {
                        errors.Add(rbRegisterNumberFilter.Text + " должен быть заполнен");
                    }
                    if (rbRegisterIdFilter.Checked && !Int64.TryParse(tbRegisterId.Text, out regId))
                    {
                        errors.Add(rbRegisterIdFilter.Text + " должен быть заполнен");
                    }
                }
                if (errors.Count > 0)
                {
                    MessageBoxConstant.ValidationAbort("не определены условия поиска", errors);
                    return;
                }
            }
            // An empty selection is replaced with a newly constructed object, so the query never
            // receives null for these three arguments, even in single-parameter mode where the
            // group values still get passed.
            var heatRegion = cbHeatRegions.SelectedItem == null
                ? new HeatRegion()
                : (HeatRegion) cbHeatRegions.SelectedItem;
            var type = cbRecalculationType.SelectedItem == null
                ? new RecalculationType()
                : (RecalculationType) cbRecalculationType.SelectedItem;
            var reason = cbRecalculationReason.SelectedItem == null
                ? new RecalculationReason()
                : (RecalculationReason) cbRecalculationReason.SelectedItem;
            FillRegistersList(rbParametersGroupFilter.Checked, heatRegion, type, reason, dtDateStart.Value,
                dtDateEnd.Value, isAct, isIndividual, isSystem, regNumber, regId);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            FilterForm();
        }

        /// <summary>
        /// The three flag boxes are enabled only while the extra filter is ticked, matching the
        /// check in FilterForm.
        /// </summary>
        private void cbFilterBool_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFilterBool.Checked)
            {
                cbIsAct.Enabled = true;
                cbIsIndividual.Enabled = true;
                cbIsSystem.Enabled = true;
            }
            else
            {
                cbIsAct.Enabled = false;
                cbIsIndividual.Enabled = false;
                cbIsSystem.Enabled = false;
            }
        }

        /// <summary>
        /// Enabled for any selection, though the delete handler itself acts only when exactly one
        /// row is selected.
        /// </summary>
        private void lvRegisters_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDeleteRegister.Enabled = lvRegisters.SelectedItems.Count > 0;
        }

        private void btnDeleteRegister_Click(object sender, EventArgs e)
        {
            // The conditions run left to right, so the user confirms before the closed-period
            // check reads the selected row's date.
            if (lvRegisters.SelectedItems.Count == 1 && MessageBoxConstant.DeleteConfirm() && ValidateRecalculationRegisterDeletion())
            {
                var recalculationRegister = (RecalculationRegisterDetails)lvRegisters.SelectedItems[0].Tag;
                // Only registers whose type is one of these flags can be deleted from this form;
                // any other type is refused with a message.
                if (recalculationRegister.RecalculationType.IsManualRecalculation
                    || recalculationRegister.RecalculationType.IsRecalcToAddPayments
                    || recalculationRegister.RecalculationType.IsManualRecalculationToAddSocialPayments
                    || recalculationRegister.RecalculationType.IsRecalcToOffbalanceTransfer
                    || recalculationRegister.RecalculationType.IsRecalcToOffbalanceWriteOff
                    || recalculationRegister.RecalculationType.IsRecalcToCreditWriteOff
                    || recalculationRegister.RecalculationType.IsRecalcToDebtToSharesPenalty
                    || recalculationRegister.RecalculationType.IsRecalcToAccrualPenalty
                    || recalculationRegister.RecalculationType.IsRecalcToPaymentPenalty
                    || recalculationRegister.RecalculationType.IsRecalcToConterAverageDelete)
                {
                    _presenter.GetRegisterService.DeleteRecalculationRegister(recalculationRegister.TransactionRegister.Id);
                    MessageBoxConstant.DeleteCompleted("реестра перерасчетов");
                    // Re-running the current filter refreshes the list so the deleted register
                    // disappears.
                    FilterForm();
                }
                else
                {
                    MessageBoxConstant.DeleteAbort("реестра", "Указанный тип перерасчета не может быть удален из этой формы.");
                }
            }
        }

        private void ToolStripMenuItemManualRecalc_Click(object sender, EventArgs e)
        {
            // Opens an empty register of the given type for creation; the other Create menu
            // handlers differ only in the type constant.
            _presenter.OnManualRecalculationOpen(new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_TO_REALISATION));
        }

        /// <summary>
        /// Opens the first selected row's stored details, which lets existing registers be viewed
        /// or edited.
        /// </summary>
        private void lvRegisters_DoubleClick(object sender, EventArgs e)
        {
            if (lvRegisters.SelectedItems.Count > 0)
            {
                var recalculationRegister = (RecalculationRegisterDetails)lvRegisters.SelectedItems[0].Tag;
                _presenter.OnManualRecalculationOpen(recalculationRegister);
            }
        }

        private void lvRegisters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is told which column was clicked, then Sort reorders the rows using it.
            _lvwColumnSorter.ColumnSorted(e);
            lvRegisters.Sort();
        }

        private void ToolStripMenuItemSocPaymentManualRecalc_Click(object sender, EventArgs e)
        {
            _presenter.OnManualRecalculationOpen(new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_SOCIAL_BENEFIT));
        }

        private void lvRegisters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
                CopyListViewToClipboard(lvRegisters);
        }

        public void CopyListViewToClipboard(ListView lv)
        {
            Infrastructure.Interface.Constants.Base.CopyListViewToClipboard(lv);
        }

        private void ToolStripMenuItemPaymentsManualRecalc_Click(object sender, EventArgs e)
        {
            _presenter.OnManualRecalculationOpen(new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_TO_ADD_PAYMENTS));
        }

        private void ToolStripMenuItemOffBalance_Click(object sender, EventArgs e)
        {
            _presenter.OnManualRecalculationOpen(new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_TO_OFFBALANCE_TRANSFER));
        }

        private void ToolStripMenuItemOffBalanceRemove_Click(object sender, EventArgs e)
        {
            // The nested initializer sets Id on the reason object the constructor already created
            // rather than replacing that object, presetting the write-off reason.
            var recalculationRegisterDetails = new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_TO_OFFBALANCE_WRITEOFF) { RecalculationReason = { Id = RecalculationReason.ReasonOffbalanceWriteOff } };
            _presenter.OnManualRecalculationOpen(recalculationRegisterDetails);
        }

        private void ToolStripMenuItemPenaltyRecalc_Click(object sender, EventArgs e)
        {
            _presenter.OnManualRecalculationOpen(new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_TO_ACCRUAL_PENALTY));
        }

        /// <summary>
        /// Parses the date text from the named cell; a register dated on or before the last charge
        /// date lies in a closed period, so with a last charge on 31.03 a register of 31.03 is
        /// refused and one of 01.04 passes.
        /// </summary>
        private bool ValidateRecalculationRegisterDeletion()
        {
            var lastAccrualChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            var selectedRegisterDate = DateTime.Parse(lvRegisters.SelectedItems[0].SubItems[_recalcRegDate].Text);
            if (selectedRegisterDate <= lastAccrualChargeDate)
            {
                MessageBoxConstant.DeleteAbort("данного реестра перерасчетов",
                    string.Format("Нельзя удалять реестр, так как дата реестра={0} в закрытом периоде (даты последнего начисления={1})",
                        selectedRegisterDate.ToShortDateString(), lastAccrualChargeDate.ToShortDateString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the one-parameter radio button is wired to this handler; its CheckedChanged fires
        /// both when it is checked and unchecked, so switching either way updates both group boxes.
        /// </summary>
        private void ActiveFilterGroup_OnChanged(object sender, EventArgs e)
        {
            gbParametersGroupFilter.Enabled = rbParametersGroupFilter.Checked;
            gbOneParameterFilter.Enabled = rbOneParameterFilter.Checked;
            if (rbOneParameterFilter.Checked)
                OneOfFiltersFocus();
        }

        private void OneOfFilters_OnActivated(object sender, EventArgs e)
        {
            // Wired only to the register-number radio button, which covers both choices because
            // unchecking it also raises CheckedChanged.
            tbRegisterNumber.Enabled = rbRegisterNumberFilter.Checked;
            tbRegisterId.Enabled = rbRegisterIdFilter.Checked;
            OneOfFiltersFocus();
        }

        private void OneOfFilters_OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Code 13 is the carriage return sent by Enter, so pressing it in either text box runs
            // the filter at once.
            if ((Byte)e.KeyChar == 13)
                FilterForm();
        }

        private void OneOfFiltersFocus()
        {
            // Focuses the active text box and selects its contents so a new value replaces the old
            // one when typed.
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

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void ToolStripMenuItemCreditWriteOff_Click(object sender, EventArgs e)
        {
            // Credit write-off also presets its reason id in the reason object created by the
            // constructor, like the off-balance write-off item.
            var recalculationRegisterDetails = new RecalculationRegisterDetails(RecalculationTypeValue.RECALC_TO_CREDIT_WRITEOFF) { RecalculationReason = { Id = RecalculationReason.ReasonToCreditWriteOff } };
            _presenter.OnManualRecalculationOpen(recalculationRegisterDetails);
        }
    }
}
