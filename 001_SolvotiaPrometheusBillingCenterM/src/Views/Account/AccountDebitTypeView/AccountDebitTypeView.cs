/*
 * A WinForms smart part for one account's debit-type periods: the user picks an account, sees its
 * periods, and can add a new period or reset them all. OnLoad readies the presenter, wires the
 * account picker's events, fills the debit-type catalogue list and caches the same catalogue for
 * lookups. Picking an account loads its periods. New starts a blank period, a catalogue pick
 * attaches its type, and Save validates, stores through the presenter's debit-type service and
 * reloads. The field _accountDebitTypePeriod is the period shown in the editor fields, and
 * StateLoad and StateEdit decide which controls respond.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Utility;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountDebitTypeView
{
	[SmartPart()]
	
	public class AccountDebitTypeView : Solvotia.Prometheus.Infrastructure.Interface.PrometheusView, IAccountDebitTypeView
	{
		#region "Constructor"
		public AccountDebitTypeView() : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		#endregion "Constructor"

		#region " Windows Form Designer generated code "

		//AccountDebitTypeView overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The presenter is disposed only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing) {
				if (_presenter != null) {
					_presenter.Dispose();
				}
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxAccountDebitType;
		private System.Windows.Forms.TextBox tbCode;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelDebitType;
		private System.Windows.Forms.DateTimePicker dtEndDate;
		private System.Windows.Forms.DateTimePicker dtStartDate;
		private System.Windows.Forms.ListView lvAccountDebitTypePeriod;
		private Solvotia.Prometheus.Infrastructure.Library.Utility.ListViewColumnSorter _lvwColumnSorter;
		private System.Windows.Forms.ColumnHeader columnHeaderDateFrom;
		private System.Windows.Forms.ColumnHeader columnHeaderDateTo;
		private System.Windows.Forms.ColumnHeader chCode;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chNote;
		private System.Windows.Forms.Label labelStartDate;
		private System.Windows.Forms.Label labelEndDate;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.ListView lvDebitTypes;
		private System.Windows.Forms.ColumnHeader columnCode;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnIsHasRelationShip;
		private System.Windows.Forms.ColumnHeader chIsBase;
		private System.Windows.Forms.TextBox tbComment;
		/// <summary>
		/// The selected account; Save and Reset use it. It is replaced with an empty instance
		/// whenever the address changes.
		/// </summary>
		private Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber _accountFull;

		/// <summary>
		/// Either the Tag object of a row in the periods list (already stored) or a fresh instance
		/// (new). Save is enabled only while it is new.
		/// </summary>
		private Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod _accountDebitTypePeriod;
		/// <summary>
		/// Catalogue cached at load. FillAccountDebitTypes uses it to swap each period's DebitType
		/// for the catalogue object with the same Id, so that object's Code and Name are displayed.
		/// </summary>
		private List<DebitType> _debitTypes;
		System.Windows.Forms.Button btHide;

		/// <summary>
		/// Only an account with a positive Id is applied. Auto-show is turned off while the number
		/// is assigned so the picker's account list does not pop up, then turned back on.
		/// </summary>
		public void ShowDebitTypeView(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber account)
		{
			if (account.AccountId > 0) {
				accountPicker1.IsAccountListAutoShow = false;
				accountPicker1.AccountFullNumber = account;
				accountPicker1.IsAccountListAutoShow = true;
			}
		}

		protected override void OnLoad(System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The presenter must be injected through the Presenter setter before load, because
			// every later step reads its services.
			_presenter.OnViewReady();
			base.OnLoad(e);
			base.ViewTitle = this.labelTitle.Text;
			accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
			accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
			accountPicker1.AddressChanged += AddressSelectedHandler;
			Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtStartDate);
			Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtEndDate);
			// The catalogue is read once to build the list and again into _debitTypes. The cache
			// must exist before any account is selected.
			FillDebitTypes();
			_debitTypes = _presenter.GetDebitTypeService.GetDebitTypes();
			_accountFull = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber();
			_accountDebitTypePeriod = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod();
			// The sorter is attached after filling, so the list first appears in service order and
			// re-sorts on column clicks.
			_lvwColumnSorter = new ListViewColumnSorter();
			this.lvDebitTypes.ListViewItemSorter = _lvwColumnSorter;
			// Nothing is editable until an account is selected.
			StateLoad(false);
			StateEdit(false);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// On an address change the account is dropped, controls are locked, any catalogue
		/// selection is cleared and the editor fields are blanked from a fresh period. The periods
		/// list itself is not cleared here.
		/// </summary>
		public void AddressSelectedHandler(object sender, System.EventArgs e)
		{
			StateLoad(false);
			StateEdit(false);
			_accountFull = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber();
			_accountDebitTypePeriod = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod();
			lvDebitTypes.SelectedItems.Clear();
			FillAccountDebitType();
		}

		/// <summary>
		/// Loads the chosen account's periods and enables the list, New and Reset; the editor stays
		/// locked. Any exception is shown to the user and the cursor is restored.
		/// </summary>
		public void AccountIdSelectedHandler(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try {
				_accountFull = accountPicker1.AccountFullNumber;
				FillAccountDebitTypes();
				StateLoad(true);
				StateEdit(false);
			} catch (Exception ex) {
				Informant.ShowError(ex);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Collects every failure into one message instead of stopping at the first, then shows a
		/// single abort box.
		/// </summary>
		private bool IsVerification()
		{
			string msg = "";

			// The check uses <=, so a start date equal to the last charge date is also rejected.
			// Only the date part of the picker value is compared.
			if (dtStartDate.Value.Date <= _presenter.GetSettingService.GetLastChargeDate) {
				// {0} is the line separator, {1} the label caption, {2} the last charge date.
				msg += string.Format("'{1}' меньше допустимой даты{2}{0}", "\n\r", this.labelStartDate.Text, _presenter.GetSettingService.GetLastChargeDate.ToShortDateString());
			}
			if (tbComment.Text.Trim().Length > 250) {
				msg += string.Format("'{1}' больше 250 символов{0}", "\n\r", this.labelComment.Text);
			}
			// A period whose DebitType is still new means no catalogue row has been chosen.
			if (_accountDebitTypePeriod.DebitType.IsNew) {
				msg += string.Format("'{1}' не выбран{0}", "\n\r", this.labelDebitType.Text);
			}

			if ((!(string.IsNullOrEmpty(msg)))) {
				MessageBoxConstant.AddAbort("периода", msg);
				return false;
			} else {
				return true;
			}

		}

		private void lvDebitTypes_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			_lvwColumnSorter.ColumnSorted(e);
			lvDebitTypes.Sort();
		}

		private void FillAccountDebitTypes()
		{
			Cursor.Current = Cursors.WaitCursor;
			lvAccountDebitTypePeriod.Items.Clear();
			// The periods are fetched from the service on every call, so the list always reflects
			// what is stored.
			foreach (Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod period in _presenter.GetDebitTypeService.GetAccountDebitTypes(_accountFull)) {
				Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.DebitType currentDebitType = _debitTypes.Find((d) => d.Id == period.DebitType.Id);
				period.DebitType = currentDebitType;
				System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem(period.PeriodStartDate.ToShortDateString());
				li.SubItems.Add(period.PeriodEndDate.ToShortDateString());
				li.SubItems.Add(period.DebitType.Code.ToString());
				li.SubItems.Add(period.DebitType.Name);
				li.SubItems.Add(period.Note);
				// The Tag keeps the period object so that selecting the row can reload it into the
				// editor.
				li.Tag = period;
				lvAccountDebitTypePeriod.Items.Add(li);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// After confirmation, the whole account is passed to the reset call, not the selected
		/// period. An empty error string means success, after which the list is reloaded and the
		/// editor is blanked.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (MessageBoxConstant.DeleteConfirm(labelDebitType.Text)) {
				Cursor.Current = Cursors.WaitCursor;
				string err = _presenter.GetDebitTypeService.ResetAccountDebitTypePeriod(_accountFull);
				if ((err != string.Empty)) {
					MessageBoxConstant.DeleteAbort("периодов", err);
				} else {
					MessageBoxConstant.DeleteCompleted("периодов");
					FillAccountDebitTypes();
					_accountDebitTypePeriod = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod();
					FillAccountDebitType();
				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Date, note and account Id are copied into the current period just before saving; its
		/// DebitType was set earlier by the catalogue pick. The disabled end-date picker is not
		/// copied.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsVerification()) {
				Cursor.Current = Cursors.WaitCursor;
				_accountDebitTypePeriod.PeriodStartDate = dtStartDate.Value;
				_accountDebitTypePeriod.Note = tbComment.Text;
				_accountDebitTypePeriod.AccountId = _accountFull.AccountId;
				string err = _presenter.GetDebitTypeService.SaveAccountDebitTypePeriod(_accountDebitTypePeriod);
				if (err != string.Empty) {
					MessageBoxConstant.AddAbort("периода", err);
				} else {
					MessageBoxConstant.AddCompleted("периода");
					FillAccountDebitTypes();
					_accountDebitTypePeriod = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod();
					FillAccountDebitType();

				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Navigation back happens only when an account is selected; the view hides either way.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if (accountPicker1.AccountFullNumber.AccountId > 0) {
				_presenter.GoBack(accountPicker1.AccountFullNumber);
			}
			HideView();
		}

		/// <summary>
		/// Save needs both edit mode and an unsaved period, so a stored period opened from the list
		/// can be viewed but not saved.
		/// </summary>
		private void StateEdit(bool enable)
		{
			dtStartDate.Enabled = enable;
			tbComment.Enabled = enable;
			lvDebitTypes.Enabled = enable;
			btnSave.Enabled = enable && _accountDebitTypePeriod.IsNew;
		}

		private void StateLoad(bool enable)
		{
			lvAccountDebitTypePeriod.Enabled = enable;
			btnNew.Enabled = enable;
			btnDelete.Enabled = enable;
		}

		/// <summary>
		/// Copies the current period into the editor. A DateTimePicker throws if Value falls
		/// outside its MinDate to MaxDate range, which OnLoad sets through ControlDateTimeLimitSet.
		/// </summary>
		private void FillAccountDebitType()
		{
			this.dtStartDate.Value = _accountDebitTypePeriod.PeriodStartDate;
			this.dtEndDate.Value = _accountDebitTypePeriod.PeriodEndDate;
			this.tbCode.Text = _accountDebitTypePeriod.DebitType.Code.ToString();
			this.tbName.Text = _accountDebitTypePeriod.DebitType.Name;
			this.tbComment.Text = _accountDebitTypePeriod.Note;
		}

		/// <summary>
		/// Layout is suspended while the rows are rebuilt. Each row's Tag holds its DebitType, and
		/// the two flags are shown as да or нет.
		/// </summary>
		public void FillDebitTypes()
		{
			this.lvDebitTypes.SuspendLayout();
			this.lvDebitTypes.Items.Clear();
			foreach (Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.DebitType dt in _presenter.GetDebitTypeService.GetDebitTypes()) {
				System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem(dt.Code.ToString());
				li.SubItems.Add(dt.Name);
				li.SubItems.Add(dt.IsHasRelationship ? "да" : "нет");
				li.SubItems.Add(dt.IsBase ? "да" : "нет");
				li.Tag = dt;
				this.lvDebitTypes.Items.Add(li);
			}
			this.lvDebitTypes.ResumeLayout();
		}

		/// <summary>
		/// SelectedIndexChanged also fires when a row is deselected. With no selection the editor
		/// falls back to a fresh period. Either way editing stays locked until New is pressed.
		/// </summary>
		private void lvDebitTypePeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvAccountDebitTypePeriod.SelectedItems.Count > 0) {
				_accountDebitTypePeriod = (Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod)lvAccountDebitTypePeriod.SelectedItems[0].Tag;
			} else {
				_accountDebitTypePeriod = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod();
			}
			FillAccountDebitType();
			StateEdit(false);
		}

		/// <summary>
		/// Starts an unsaved period, blanks the fields and unlocks editing.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			_accountDebitTypePeriod = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountDebitTypePeriod();
			FillAccountDebitType();
			StateEdit(true);
		}

		/// <summary>
		/// A catalogue pick changes only an unsaved period; with a stored period selected, it
		/// leaves the fields as they are.
		/// </summary>
		private void lvDebitTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvDebitTypes.SelectedItems.Count > 0) {
				if (_accountDebitTypePeriod.IsNew) {
					_accountDebitTypePeriod.DebitType = (Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.DebitType)lvDebitTypes.SelectedItems[0].Tag;
					this.tbCode.Text = _accountDebitTypePeriod.DebitType.Code.ToString();
					this.tbName.Text = _accountDebitTypePeriod.DebitType.Name;
				}
			}
		}

		/// <summary>
		/// Resets the picker to its default address and empties the periods list before the base
		/// class hides the view.
		/// </summary>
		protected override void HideView()
		{
			accountPicker1.SelectDefaultAddress();
			lvAccountDebitTypePeriod.Items.Clear();
			base.HideView();
		}

		private void btHide_Click(object sender, System.EventArgs e)
		{
			this.HideView();
		}

		/// <summary>
		/// ObjectBuilder creates a new presenter and injects it through this setter, which links
		/// the presenter back to this view.
		/// </summary>
		[CreateNew()]
		public AccountDebitTypeViewPresenter Presenter {
			set {
				_presenter = value;
				_presenter.View = this;
			}
		}

		private AccountDebitTypeViewPresenter _presenter;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
			this.groupBoxAccountDebitType = new System.Windows.Forms.GroupBox();
			this.lvDebitTypes = new System.Windows.Forms.ListView();
			this.columnCode = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnIsHasRelationShip = new System.Windows.Forms.ColumnHeader();
			this.chIsBase = new System.Windows.Forms.ColumnHeader();
			this.tbCode = new System.Windows.Forms.TextBox();
			this.tbName = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelDebitType = new System.Windows.Forms.Label();
			this.lvAccountDebitTypePeriod = new System.Windows.Forms.ListView();
			this.columnHeaderDateFrom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDateTo = new System.Windows.Forms.ColumnHeader();
			this.chCode = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chNote = new System.Windows.Forms.ColumnHeader();
			this.dtStartDate = new System.Windows.Forms.DateTimePicker();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.labelEndDate = new System.Windows.Forms.Label();
			this.dtEndDate = new System.Windows.Forms.DateTimePicker();
			this.labelComment = new System.Windows.Forms.Label();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btHide = new System.Windows.Forms.Button();
			this.groupBoxAccountDebitType.SuspendLayout();
			this.SuspendLayout();
			//
			//accountPicker1
			//
			this.accountPicker1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.accountPicker1.IsAccountIdVisible = true;
			this.accountPicker1.IsAddressPanelInSecondLine = true;
			this.accountPicker1.IsAutoShowAddressStripHouse = true;
			this.accountPicker1.IsDisplayAllAddress = false;
			this.accountPicker1.IsDisplayAllFlatAddress = false;
			this.accountPicker1.IsFillByAccountId = false;
			this.accountPicker1.IsImportedNumberVisible = true;
			this.accountPicker1.Location = new System.Drawing.Point(7, 35);
			this.accountPicker1.Name = "accountPicker1";
			this.accountPicker1.Size = new System.Drawing.Size(741, 26);
			this.accountPicker1.TabIndex = 0;
		//
		//groupBoxAccountDebitType
		//
			this.groupBoxAccountDebitType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxAccountDebitType.Controls.Add(this.lvDebitTypes);
			this.groupBoxAccountDebitType.Location = new System.Drawing.Point(3, 314);
			this.groupBoxAccountDebitType.Name = "groupBoxAccountDebitType";
			this.groupBoxAccountDebitType.Size = new System.Drawing.Size(751, 168);
			this.groupBoxAccountDebitType.TabIndex = 18;
			this.groupBoxAccountDebitType.TabStop = false;
			this.groupBoxAccountDebitType.Text = "Типы дебиторской задолженности";
//
//lvDebitTypes
//
			this.lvDebitTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnCode,
			this.columnName,
			this.columnIsHasRelationShip,
			this.chIsBase
			});
			this.lvDebitTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDebitTypes.FullRowSelect = true;
			this.lvDebitTypes.GridLines = true;
			this.lvDebitTypes.HideSelection = false;
			this.lvDebitTypes.Location = new System.Drawing.Point(3, 16);
			this.lvDebitTypes.Name = "lvDebitTypes";
			this.lvDebitTypes.Size = new System.Drawing.Size(745, 149);
			this.lvDebitTypes.TabIndex = 5;
			this.lvDebitTypes.UseCompatibleStateImageBehavior = false;
			this.lvDebitTypes.View = System.Windows.Forms.View.Details;
			this.lvDebitTypes.ColumnClick += lvDebitTypes_ColumnClick;
			this.lvDebitTypes.SelectedIndexChanged += lvDebitTypes_SelectedIndexChanged;
			//
			//columnCode
			//
			this.columnCode.Text = "Код";
			this.columnCode.Width = 40;
			//
			//columnName
			//
			this.columnName.Text = "Название";
			this.columnName.Width = 444;
			//
			//columnIsHasRelationShip
			//
			this.columnIsHasRelationShip.Text = "Используется";
			this.columnIsHasRelationShip.Width = 90;
			//
			//chIsBase
			//
			this.chIsBase.Text = "Основной";
			this.chIsBase.Width = 79;
		//
		//tbCode
		//
			this.tbCode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.tbCode.Location = new System.Drawing.Point(40, 207);
			this.tbCode.Name = "tbCode";
			this.tbCode.ReadOnly = true;
			this.tbCode.Size = new System.Drawing.Size(42, 20);
			this.tbCode.TabIndex = 21;
			this.tbCode.TabStop = false;
		//
		//tbName
		//
			this.tbName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.tbName.Location = new System.Drawing.Point(88, 207);
			this.tbName.Name = "tbName";
			this.tbName.ReadOnly = true;
			this.tbName.Size = new System.Drawing.Size(660, 20);
			this.tbName.TabIndex = 22;
			this.tbName.TabStop = false;
		//
		//btnSave
		//
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnSave.Enabled = false;
			this.btnSave.Location = new System.Drawing.Point(183, 285);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Сохранить";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(btnSave_Click);
		//
		//btnDelete
		//
			this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(264, 285);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(110, 23);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "Сбросить тип";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(buttonDelete_Click);
		//
		//btnBack
		//
			this.btnBack.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnBack.Location = new System.Drawing.Point(476, 7);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(135, 23);
			this.btnBack.TabIndex = 19;
			this.btnBack.Text = "К форме редактора ЛС";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(btnBack_Click);
		//
		//labelTitle
		//
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(204));
			this.labelTitle.ForeColor = System.Drawing.Color.Navy;
			this.labelTitle.Location = new System.Drawing.Point(6, 4);
			this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(297, 22);
			this.labelTitle.TabIndex = 20;
			this.labelTitle.Text = "Тип дебиторской задолженности";
		//
		//labelDebitType
		//
			this.labelDebitType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelDebitType.AutoSize = true;
			this.labelDebitType.Location = new System.Drawing.Point(9, 191);
			this.labelDebitType.Name = "labelDebitType";
			this.labelDebitType.Size = new System.Drawing.Size(314, 13);
			this.labelDebitType.TabIndex = 24;
			this.labelDebitType.Text = "Тип дебиторской задолженности, для выбранного абонента";
		//
		//lvAccountDebitTypePeriod
		//
			this.lvAccountDebitTypePeriod.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lvAccountDebitTypePeriod.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderDateFrom,
			this.columnHeaderDateTo,
			this.chCode,
			this.chName,
			this.chNote
			});
			this.lvAccountDebitTypePeriod.FullRowSelect = true;
			this.lvAccountDebitTypePeriod.GridLines = true;
			this.lvAccountDebitTypePeriod.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAccountDebitTypePeriod.HideSelection = false;
			this.lvAccountDebitTypePeriod.Location = new System.Drawing.Point(7, 64);
			this.lvAccountDebitTypePeriod.Margin = new System.Windows.Forms.Padding(10);
			this.lvAccountDebitTypePeriod.MultiSelect = false;
			this.lvAccountDebitTypePeriod.Name = "lvAccountDebitTypePeriod";
			this.lvAccountDebitTypePeriod.Size = new System.Drawing.Size(741, 120);
			this.lvAccountDebitTypePeriod.TabIndex = 26;
			this.lvAccountDebitTypePeriod.TabStop = false;
			this.lvAccountDebitTypePeriod.UseCompatibleStateImageBehavior = false;
			this.lvAccountDebitTypePeriod.View = System.Windows.Forms.View.Details;
			this.lvAccountDebitTypePeriod.SelectedIndexChanged += lvDebitTypePeriod_SelectedIndexChanged;
			this.columnHeaderDateFrom.Text = "Дата начала";
			this.columnHeaderDateFrom.Width = 110;
			this.columnHeaderDateTo.Text = "Дата конца";
			this.columnHeaderDateTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderDateTo.Width = 110;
			this.chCode.Text = "Код";
			this.chCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chCode.Width = 85;
			this.chName.Text = "Название";
			this.chName.Width = 159;
			this.chNote.Text = "Комментарий";
			this.chNote.Width = 103;
			this.dtStartDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dtStartDate.CustomFormat = "MMMM yyyy";
			this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtStartDate.Location = new System.Drawing.Point(88, 233);
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.ShowUpDown = true;
			this.dtStartDate.Size = new System.Drawing.Size(123, 20);
			this.dtStartDate.TabIndex = 27;
			this.labelStartDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			//
			//labelStartDate
			//
			this.labelStartDate.AutoSize = true;
			this.labelStartDate.Location = new System.Drawing.Point(39, 236);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(45, 13);
			this.labelStartDate.TabIndex = 29;
			this.labelStartDate.Text = "Дата с:";
			//
			//labelEndDate
			//
			this.labelEndDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelEndDate.AutoSize = true;
			this.labelEndDate.Location = new System.Drawing.Point(214, 237);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new System.Drawing.Size(22, 13);
			this.labelEndDate.TabIndex = 30;
			this.labelEndDate.Text = "по:";
			//
			//dtEndDate
			//
			this.dtEndDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dtEndDate.CustomFormat = "MMMM yyyy";
			this.dtEndDate.Enabled = false;
			this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtEndDate.Location = new System.Drawing.Point(240, 233);
			this.dtEndDate.Name = "dtEndDate";
			this.dtEndDate.ShowUpDown = true;
			this.dtEndDate.Size = new System.Drawing.Size(123, 20);
			this.dtEndDate.TabIndex = 28;
			this.dtEndDate.Value = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			//
			//labelComment
			//
			this.labelComment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelComment.AutoSize = true;
			this.labelComment.Location = new System.Drawing.Point(4, 262);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(80, 13);
			this.labelComment.TabIndex = 31;
			this.labelComment.Text = "Комментарий:";
		//
		//tbComment
		//
			this.tbComment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.tbComment.Location = new System.Drawing.Point(88, 259);
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = new System.Drawing.Size(660, 20);
			this.tbComment.TabIndex = 32;
		//
		//btnNew
		//
			this.btnNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnNew.Location = new System.Drawing.Point(12, 285);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 33;
			this.btnNew.Text = "Новый";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(btnNew_Click);
			//
			//btHide
			//
			this.btHide.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btHide.Location = new System.Drawing.Point(613, 7);
			this.btHide.Name = "btHide";
			this.btHide.Size = new System.Drawing.Size(135, 23);
			this.btHide.TabIndex = 34;
			this.btHide.Text = "Закрыт&ь форму";
			this.btHide.UseVisualStyleBackColor = true;
			this.btHide.Click += new System.EventHandler(btHide_Click);
			//
			//AccountDebitTypeView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.tbComment);
			this.Controls.Add(this.labelComment);
			this.Controls.Add(this.dtStartDate);
			this.Controls.Add(this.labelStartDate);
			this.Controls.Add(this.labelEndDate);
			this.Controls.Add(this.dtEndDate);
			this.Controls.Add(this.lvAccountDebitTypePeriod);
			this.Controls.Add(this.labelDebitType);
			this.Controls.Add(this.tbCode);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.groupBoxAccountDebitType);
			this.Name = "AccountDebitTypeView";
			this.Size = new System.Drawing.Size(757, 485);
			this.groupBoxAccountDebitType.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
