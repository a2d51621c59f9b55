/*
 * A user-control view for the collector-agency contract periods of one account: it lists the
 * stored records, shows one in the detail fields and lets the user create, save or delete them.
 * The account picker drives it: a new account or address resets the current record and reloads the
 * list through the presenter's debit contract service. Selecting a row copies its tagged record
 * into _contractPeriod and the fields and switches controls between StateFormContractLock and
 * StateEditContract. Save and Delete send _contractPeriod to the service and reload the list. The
 * presenter must be injected before OnLoad, which uses it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView
{
	[SmartPart]
	public partial class CollectorAgencyContractPeriodView : PrometheusView, ICollectorAgencyContractPeriodView
	{
		[CreateNew]
		public CollectorAgencyContractPeriodViewPresenter Presenter
		{
			set
			{
				// Sets the back-reference so the presenter can reach this view.
				_presenter = value;
				_presenter.View = this;
			}
		}

		/// <summary>
		/// The record being shown or edited. It is replaced, never cleared, and stays null until
		/// the first account or list selection, so btnReloadDocumentList_Click checks for null.
		/// </summary>
		private CollectorAgencyContractPeriod _contractPeriod;
		private List<DocumentPeriod> _documentPeriodList;
		private CollectorAgencyContractPeriodViewPresenter _presenter;

		public CollectorAgencyContractPeriodView()
		{
			InitializeComponent();
		}

		public void ShowCollectorAgencyContractPeriod(AccountFullNumber account)
		{
			// Only a positive AccountId is applied, and any other value leaves the picker
			// unchanged. Auto-show is switched off around the assignment and restored afterwards.
			if (account.AccountId > 0)
			{
				accountPicker1.IsAccountListAutoShow = false;
				accountPicker1.AccountFullNumber = account;
				accountPicker1.IsAccountListAutoShow = true;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
            _presenter.OnViewReady();

			base.OnLoad(e);

			ViewTitle = labelTitle.Text;

			accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
			accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;
			accountPicker1.SetAccountNumberFocus();

			// A null sender makes the reload run unconditionally, because _contractPeriod is still
			// null at this point.
			btnReloadDocumentList_Click(null, new EventArgs());

			StateFormContractLock();
		}

        public void AccountIdSelectedHandler(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
			    // The list fill below selects its first row, which raises
			    // lvContracts_SelectedIndexChanged and replaces this empty record again.
			    _contractPeriod = new CollectorAgencyContractPeriod();
                StateFormContractLock();
                FillCollectorAgencyContractPeriodList();
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				Informant.ShowError(ex);
			}
			Cursor.Current = Cursors.Default;
		}

		public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
		{
			// Unlike AccountIdSelectedHandler, this also clears the detail fields from the empty
			// record.
			_contractPeriod = new CollectorAgencyContractPeriod();
			FillCollectorAgencyContractPeriodList();
			FillCollectorAgencyContractPeriod();
			StateFormContractLock();
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			if (accountPicker1.AccountFullNumber.AccountId > 0)
			{
				_presenter.GoBack(accountPicker1.AccountFullNumber);
			}
			HideView();
		}

		private void lvContracts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvContracts.SelectedItems.Count > 0)
			{
				_contractPeriod = (CollectorAgencyContractPeriod)lvContracts.SelectedItems[0].Tag;
				// FindIndex returns -1 when no combo item has the record's document Id, which
				// clears the combo. Because the record is not new,
				// cbDocumentList_SelectedIndexChanged then only refills the fields.
				cbDocumentList.SelectedIndex = cbDocumentList.Items.Cast<DocumentPeriod>().ToList().FindIndex(docPeriod => docPeriod.Id == _contractPeriod.DocumentPeriod.Id);
				FillCollectorAgencyContractPeriod();
				StateEditContract();
			}
			else
			{
				_contractPeriod = new CollectorAgencyContractPeriod();
                cbDocumentList.SelectedIndex = -1;
				FillCollectorAgencyContractPeriod();
				StateFormContractLock();
			}
		}

		private void btnNewContract_Click(object sender, EventArgs e)
		{
			// The record is bound to the current account. StateEditContract then enables the
			// fields according to IsNew.
			_contractPeriod = new CollectorAgencyContractPeriod(accountPicker1.AccountFullNumber);
			FillCollectorAgencyContractPeriod();
			StateEditContract();
			cbDocumentList.Focus();
		}

		private void btnDeleteContract_Click(object sender, EventArgs e)
		{
            // The confirmation text uses the displayed amount, and the variable is then reused for
            // the service's result.
            var debitDetail = String.Format(@"запись на сумму {0}", numAmount.Value);
			if ((lvContracts.SelectedItems.Count > 0) &&
				(!_contractPeriod.IsNew) &&
				(MessageBoxConstant.DeleteConfirm(debitDetail)))
			{
				debitDetail = _presenter.GetDebitContractService.DeleteCollectorAgencyContractPeriod(_contractPeriod);

				// The service returns an empty string on success. Any other text is an error and
				// is shown in the abort message.
				if (debitDetail == String.Empty)
				{
					MessageBoxConstant.DeleteCompleted(@"записи");
					FillCollectorAgencyContractPeriodList();
				}
				else
				{
					MessageBoxConstant.DeleteAbort(@"записи", debitDetail);
				}
			}
		}

		private void btnSaveContract_Click(object sender, EventArgs e)
		{
			if (ValidateContract(true))
			{
				String save = _presenter.GetDebitContractService.SaveCollectorAgencyContractPeriod(_contractPeriod);
				if (save == String.Empty)
				{
					MessageBoxConstant.AddCompleted(@"записи");
					FillCollectorAgencyContractPeriodList();
				}
				else
				{
					MessageBoxConstant.AddAbort(@"записи", save);
				}
			}
		}

		/// <summary>
		/// Enter moves focus from numAmount to tbNote and then to Save. The sender is matched by
		/// control Name.
		/// </summary>
		private void tbFilled_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				Control ctrl = (Control)sender;
				if (ctrl.Name == numAmount.Name)
				{
					tbNote.Focus();
				}
				if (ctrl.Name == tbNote.Name)
				{
					btnSaveContract.Focus();
				}
			}
		}

		private void lvDebitContract_DoubleClick(object sender, EventArgs e)
		{
		}

		private void btnGetDebt_Click(object sender, EventArgs e)
		{
            // With forSave false no check runs, so this always returns true. Its only effect is to
            // copy the fields into _contractPeriod before the service call fills AmountDebt.
            ValidateContract(false);
            _presenter.GetDebitContractService.GetDsBalanceAccountid(_contractPeriod);
            tbAmountDebt.Text =  _contractPeriod.AmountDebt.ToString();
            numAmount.Focus();
		}

		private void StateFormContractLock()
		{
			numAmount.Enabled = false;
			tbNote.Enabled = false;
			cbDocumentList.Enabled = false;

			btnGetDebt.Enabled = false;
            btnReloadDocumentList.Enabled = false;
			// New and Back are enabled only when the picker has an account.
			btnNewContract.Enabled = btnBack.Enabled = (accountPicker1.AccountId > 0);
			btnDeleteContract.Enabled = false;
			btnSaveContract.Enabled = false;
            cbDocumentList.Enabled = false;
		}

		private void StateEditContract()
		{
			// For an existing record, only the note can be edited.
			numAmount.Enabled = _contractPeriod.IsNew;
			cbDocumentList.Enabled = _contractPeriod.IsNew;
			tbNote.Enabled = true;

			btnGetDebt.Enabled = _contractPeriod.IsNew;
			btnReloadDocumentList.Enabled = _contractPeriod.IsNew;
			btnNewContract.Enabled = true;
			// Delete needs a stored record whose Version is later than the last charge date. Save
			// needs only the date condition, so records at or before that date are read-only.
			btnDeleteContract.Enabled = !_contractPeriod.IsNew &&
                                        _contractPeriod.Version > _presenter.GetSettingService.GetLastChargeDate;
			btnSaveContract.Enabled = _contractPeriod.Version > _presenter.GetSettingService.GetLastChargeDate;
		}

		private bool ValidateContract(bool forSave)
		{
			var validationStrings = new List<String>();
			
            // This throws if the text is not a decimal in the current culture.
            var amountDebt = Convert.ToDecimal(tbAmountDebt.Text);
            // Both checks apply only to saving, and both messages can appear together. For
            // example, amount 1500 with a debt of 1000 fails the first check, and amount 0 fails
            // the second.
            if (forSave && (numAmount.Value > amountDebt))
			{
                validationStrings.Add(String.Format(@"'{0}' должна быть >= '{1}'", labelAmountDebt.Text, labelAmount.Text));
			}
            if (forSave && (numAmount.Value == 0.0M))
            {
                validationStrings.Add(String.Format(@"'{0}' должна быть > 0", labelAmount.Text));
            }

			if (validationStrings.Count > 0)
			{
				MessageBoxConstant.ValidationAbort(@"сохранения договора", validationStrings);
				return false;
			}

			// The fields are copied into the record only after validation passes.
			_contractPeriod.Amount       = numAmount.Value;
            _contractPeriod.AmountDebt   = amountDebt;
			_contractPeriod.Note         = tbNote.Text;
			return true;
		}

		private void FillCollectorAgencyContractPeriodList()
		{
			lvContracts.Items.Clear();
			foreach (var debitContract in _presenter.GetDebitContractService.GetCollectorAgencyContractPeriodList(accountPicker1.AccountFullNumber))
			{
				var listItem = lvContracts.Items.Add(debitContract.DocumentPeriod.Name);
				listItem.SubItems.Add(debitContract.Amount.ToString());
				listItem.SubItems.Add(debitContract.DocumentPeriod.PeriodStartDate.ToShortDateString());
				listItem.SubItems.Add(debitContract.DocumentPeriod.PeriodEndDate.ToShortDateString());
				listItem.SubItems.Add(debitContract.Version.ToString());
				listItem.Tag = debitContract;
			}
			// Selecting the first row raises SelectedIndexChanged, which fills the fields and sets
			// the edit state. An empty list locks the form instead.
			if (lvContracts.Items.Count > 0)
			{
				lvContracts.Items[0].Selected = true;
			}
			else
			{
				StateFormContractLock();
			}
		}

		private void FillCollectorAgencyContractPeriod()
		{
			numAmount.Value  = _contractPeriod.Amount;
            tbAmountDebt.Text       = _contractPeriod.AmountDebt.ToString();
			tbNote.Text      = _contractPeriod.Note;
		}

		private void cbDocumentList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only a new record takes the chosen document and asks the service for its balance. An
			// existing record is just redisplayed.
			if ((cbDocumentList.SelectedIndex >= 0) && 
				(_contractPeriod.IsNew))
			{
				_contractPeriod.DocumentPeriod = (DocumentPeriod)cbDocumentList.SelectedItem;
                _presenter.GetDebitContractService.GetDsBalanceAccountid(_contractPeriod);
			}
			FillCollectorAgencyContractPeriod();
		}

        private void btnReloadDocumentList_Click(object sender, EventArgs e)
		{
			// A null sender comes from OnLoad. A user click reloads only while a new record is
			// being edited.
			if ((sender == null) ||
				((_contractPeriod != null) && (_contractPeriod.IsNew)))
			{
                // The arguments restrict the query to the record type's default document type
                // across Base.DatePeriodStart to Base.DatePeriodMax.
                _documentPeriodList = _presenter.GetDocumentService.GetDocumentsByFilters(
                    new DocumentType(CollectorAgencyContractPeriod.DefaultDocumentTypeId),
                    false, Base.DatePeriodStart, Base.DatePeriodMax, "", null, null, null, null,
                    new IsDidWriteoffFilter());

				cbDocumentList.Items.Clear();
				cbDocumentList.Items.AddRange(_documentPeriodList.ToArray());
			}
		}
        
        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForCollectorAgencyContractPeriodView);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        protected override void HideView()
        {
            // The picker and the list are reset before hiding, so a reopened view starts empty.
            accountPicker1.SelectDefaultAddress();
            lvContracts.Items.Clear();
            base.HideView();
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the designer components.
                if (_presenter != null) _presenter.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
