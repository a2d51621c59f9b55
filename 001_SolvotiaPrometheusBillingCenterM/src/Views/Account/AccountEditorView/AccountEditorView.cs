/*
 * Shows the details of one selected account and lets the user make a few edits to it. OnLoad links
 * the presenter and the account picker, sets the limits of the close-date picker, clears the form
 * and caches two lookup lists. When the picker reports a selected account, the Fill methods read
 * from the presenter's services and fill the period, debt, registration and service fields. They
 * also store the loaded person type and comment, which btnSave_Click later compares against the
 * controls. The navigation labels and buttons pass the current account number to the presenter,
 * which opens the related view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Library;
using System.Linq;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView
{
	[SmartPart]
	public partial class AccountEditorView : PrometheusView, IAccountEditorView
	{
		/// <summary>
		/// Lookup lists loaded once in OnLoad; registration rows and ownership periods carry only
		/// ids, and Find against these lists gives the display text.
		/// </summary>
		List<RegistrationType> _registrationTypes;
		List<OwnershipForm> _ownershipForms;

		private const string AccountEditorViewEventName = "Просмотр формы Редактор Л/С";
		private const string OwnerShipFormChangeEventName = "Изменение формы собственности";

		/// <summary>
		/// Person type as loaded for the current account; btnSave_Click compares the radio buttons
		/// against it to tell whether the user changed the legal status.
		/// </summary>
		public PersonType _personType { get; set; }
		public OwnershipForm _ownershipForm { get; set; }
		/// <summary>
		/// Comment text as it was after the last fill; saving writes the lodger comment only when
		/// the text box differs from this value.
		/// </summary>
		public string _initialComment { get; set; }

		/// <summary>
		/// Last charge date read once on load; an additional value counts only if its period ends
		/// after this date.
		/// </summary>
		DateTime _lcd;

		public AccountEditorView()
		{
			InitializeComponent();
		}

		private AccountEditorViewPresenter _presenter;

		/// <summary>
		/// The presenter is injected through this setter, which links it back to this view; OnLoad
		/// calls _presenter at once, so injection must happen before the view loads.
		/// </summary>
		[CreateNew]
		public AccountEditorViewPresenter Presenter
		{
			set
			{
				_presenter = value;
				_presenter.View = this;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// The presenter is notified before base loading and before any of its services are
			// read below.
			_presenter.OnViewReady();
			base.OnLoad(e);

			// Заголовок формы значением свойства <Заголовок>.
			ViewTitle = labelTitle.Text;

			lblAccountCreateDate.Text = "";

			// The picker receives its service before its selection and address-change handlers are
			// attached and before focus is moved into it.
			accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
			accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
			accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;
			// The shared helper sets the picker's general limits first; MinDate is then
			// overwritten with one month before the last charge date. For example, a last charge
			// date of 31 March gives a MinDate at the end of February, because AddMonths clamps
			// the day.
			Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtCloseAccount);
			_lcd = _presenter.GetSettingService.GetLastChargeDate;
			dtCloseAccount.MinDate = _presenter.GetSettingService.GetLastChargeDate.AddMonths(-1);
			dtCloseAccount.Value = DateTime.Now;
			accountPicker1.SetAccountNumberFocus();

			// ClearForm also calls StateSaveEnable(false), so every action control stays disabled
			// until an account is selected.
			ClearForm();

			_ownershipForms = _presenter.GetAccountService.GetOwnershipForms().ToList();
			_registrationTypes = _presenter.GetAccountService.GetRegistrationTypes().ToList();
		}

		/// <summary>
		/// Открытие формы редактора ЛС с заполнением полей нужным лицевым и без сообщений об окончании изменений
		/// </summary>
		/// <param name="account">Номер лицевого для заполнения полей</param>
		public void ShowAccountEditor(AccountFullNumber account)
		{
			// Only a positive id fills the form. Auto-show of the account list is switched off
			// just for this assignment and then switched back on.
			if (account.AccountId > 0)
			{
				accountPicker1.IsAccountListAutoShow = false;
				accountPicker1.AccountFullNumber = account;
				accountPicker1.IsAccountListAutoShow = true;
			}
		}

		/// <summary>
		/// Заполнение формы по выбранному Л/С
		/// </summary>
		private void FillFormAccountDetails()
		{
			// Order matters: FillPeriodicalDetails sets lblAccountCreateDate.Text, and
			// FillRegistrationDetails later appends a suffix to that same text.
			FillPeriodicalDetails();
			FillDebitType();
			FillRegistrationDetails();
			FillServicesDetails();

			//Заполнение съемщика на самовольном помещении
			try
			{
				// The first additional value with parameter id 8 whose period ends after _lcd sets
				// the label; an empty value or "0" leaves it blank. With no match, the label keeps
				// the blank text that ClearForm set. Exceptions are swallowed.
				List<AccountAdditionalValue> lstAdditVal = _presenter.GetAccountService.GetAccountAdditionalValues(accountPicker1.AccountFullNumber);
				foreach (AccountAdditionalValue val in lstAdditVal)
				{
					if (val.AccountAdditionalParameter.Id == 8 && val.PeriodEndDate > _lcd)
					{
						labelSubbalance.Text = string.IsNullOrEmpty(val.Value) || val.Value == "0" ? "" : "Самовольщик: " + val.Value;
						break;
					}
				}
			}
			catch { /* ignored */ }
		}

		/// <summary>
		/// Заполнение полей формы "Периодические реквизиты"
		/// </summary>
		private void FillPeriodicalDetails()
		{
			try
			{
				Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.Account account =
					_presenter.GetAccountService.GetAccountById(accountPicker1.AccountFullNumber.AccountId);
				// Shows the account's opening date and its creation date, formatted as short
				// dates.
				lblAccountCreateDate.Text = string.Format("Лицевой действует с {0} (создан {1})", account.Opened.ToShortDateString(), account.CreateDate.ToShortDateString());

				// Uses the first period returned. An empty list throws here, and the catch below
				// leaves the rest of this group as ClearForm left it.
				AccountPeriod accountPeriod = _presenter.GetAccountService.GetAccountPeriods(accountPicker1.AccountFullNumber.AccountId)[0];

				tbSquare.Text = accountPeriod.Square.ToString();

				// The land area comes from the first parameter period with a start strictly before
				// now and an end on or after now, rounded to two places (12.3456 becomes 12.35).
				// With no such period the box stays blank.
				List<AddressParameterPeriod> lst = _presenter.GetAcccounPickerService.GetAddressParameterPeriods(accountPicker1.AccountFullNumber.AccountId, accountPicker1.SelectedAddress.AddressObject, AddressParameterType.IdForSquareLand);
				tbSquareLand.Text = "";
				foreach (AddressParameterPeriod item in lst)
				{
					if (item.PeriodStart < DateTime.Now && item.PeriodEnd >= DateTime.Now)
					{
						tbSquareLand.Text = Math.Round(item.Quantity, 2).ToString();
						break;
					}
				}

				lst = _presenter.GetAcccounPickerService.GetAddressParameterPeriods(accountPicker1.AccountFullNumber.AccountId, accountPicker1.SelectedAddress.AddressObject, AddressParameterType.IdForFlatCount);
				tbFlatCount.Text = "";
				foreach (AddressParameterPeriod item in lst)
				{
					if (item.PeriodStart < DateTime.Now && item.PeriodEnd >= DateTime.Now)
					{
						// The count is truncated, not rounded: a stored 3.9 is shown as 3.
						tbFlatCount.Text = Math.Truncate(item.Quantity).ToString();
						break;
					}
				}

				// The first ownership period that covers the current moment is matched by id
				// against the cached _ownershipForms list to get its display text.
				List<AccountOwnershipformPeriod> lst2 = _presenter.GetAccountService.GetAccountOwnershipformPeriods(accountPicker1.AccountFullNumber);
				foreach (AccountOwnershipformPeriod period in lst2)
				{
					// Если в выборку попадает  хоть 1 период содержащий текущую дату
					if (period.PeriodStartDate < DateTime.Now && period.PeriodEndDate >= DateTime.Now)
					{
							tbOwnershipform.Text = _ownershipForms.Find(o => o.Id == period.OwnershipForm.Id).ToString();
						break;
					}
				}

				tbLivingSquare.Text = accountPeriod.LivingSquare.ToString();
				tbComment.Text = accountPicker1.GetCurrentFlatLodger.TimeComment;

				// The baseline for btnSave_Click is captured only after the comment box has been
				// filled from the lodger.
				_initialComment = tbComment.Text;
			}
			catch { /* ignored */ }
		}

		/// <summary>
		/// Заполнение Типа долга
		/// </summary>
		private void FillDebitType()
		{
			// Unlike the other fills, this method has no try/catch. A failure here goes to
			// AccountIdSelectedHandler, which shows the error and skips enabling the controls and
			// logging the event.
			List<AccountDebitTypePeriod> dbs = _presenter.GetDebitTypeService.GetAccountDebitTypes(accountPicker1.AccountFullNumber);
			tbDebitType.Text = "";
			foreach (AccountDebitTypePeriod item in dbs)
			{
				if (item.PeriodStartDate <= DateTime.Now && item.PeriodEndDate >= DateTime.Now)
				{
					// The start bound here is inclusive. Each matched type needs a second service
					// call to get its name.
					tbDebitType.Text = _presenter.GetDebitTypeService.GetDebitType(item.DebitType.Id).Name;
					break;
				}
			}
		}

		/// <summary>
		/// Заполнение полей формы "Регистрации"
		/// </summary>
		private void FillRegistrationDetails()
		{
			try
			{
				// Running resident total: each listed registration adds one and each
				// temporary-absence registration subtracts one. For example, three permanent rows
				// plus one temporarily-absent row give 3 - 1 = 2.
				int cntPeople = 0;
				lvRegistration.Items.Clear();

				PhysicalPerson ph = _presenter.GetPhysicalPersonService.GetPhysicalPerson(accountPicker1.GetCurrentFlatLodger.PhysicalPersonId);
				tbPhysicalPerson.Text = ph.ToString();
				lblAccountCreateDate.Text += ph.IsGovernment ? " (замещает государственный орган управления)" : "";

				// A closed responsible lodger is shown in dark red.
				tbPhysicalPerson.ForeColor = accountPicker1.GetCurrentFlatLodger.IsClosed ? Color.DarkRed : Color.Black;

				// The radio buttons reflect the lodger's stored type, and _personType keeps that
				// type as the baseline for saving.
				_personType = accountPicker1.GetCurrentFlatLodger.IsPhysicalPerson ? PersonType.Physical : PersonType.Juridical;
				rbPhysicalPerson.Checked = _personType == PersonType.Physical;
				rbJuridicalPerson.Checked = _personType == PersonType.Juridical;

				List<PhysicalPerson> pers = _presenter.GetPhysicalPersonService.GetPhysicalPerson4Account(accountPicker1.AccountFullNumber.AccountId);

				foreach (Registration reg in _presenter.GetAccountService.GetRegisteredPhysiscalPersons(accountPicker1.AccountFullNumber.AccountId))
				{
					// Only registrations that are current today and have TransactionRegisterId
					// equal to -1 are listed and counted.
					if (reg.PeriodStartDate <= DateTime.Now && reg.PeriodEndDate >= DateTime.Now && reg.TransactionRegisterId == -1)
					{
						PhysicalPerson person = pers.Find(p => p.Id == reg.PhysicalPerson.Id);

						ListViewItem x = lvRegistration.Items.Add(person.ToString());
						x.SubItems.Add(reg.PeriodStartDate.ToShortDateString());
						x.SubItems.Add(Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.GetShortDateByDispayLimit(reg.PeriodEndDate));
						x.SubItems.Add(_registrationTypes.Find(r => r.Id == reg.RegistrationType.Id).ToString());

						// The Registration object is kept on the row for later use by code that
						// reads the item.
						x.Tag = reg;
						if (reg.RegistrationType.Id == RegistrationType.TemporaryAbsent)
						{
							cntPeople--;
						}
						else
						{
							cntPeople++;
						}

						// A row is grayed unless it is a permanent registration whose end date
						// equals DatePeriodMax, the open-ended period.
						if (reg.RegistrationType.Id != RegistrationType.Permanent ||
							reg.PeriodEndDate != Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax)
						{
							x.ForeColor = Color.Gray;
						}
					}
				}

				// The box shows "есть" when any contract's FactEndDate is after today's date, and
				// "нет" otherwise, including when the account has no contracts.
				List<DebitContract> lstDebitContract = _presenter.GetDebitContractService.GetDebitContractsForAccount(accountPicker1.AccountFullNumber);
				tbDebitContract.Text = lstDebitContract.Count > 0 &&
				                       lstDebitContract.Any(contract => contract.FactEndDate > DateTime.Now.Date)
					                       ? "есть"
					                       : "нет";

				groupBoxRegistration.Text = string.Format("Регистрация.           Итого проживающих: {0}", cntPeople);
			}
			catch { /*ignored*/ }
		}

		/// <summary>
		/// Заполнение полей формы "Услуги"
		/// </summary>
		private void FillServicesDetails()
		{
			try
			{
				lvServices.Items.Clear();
				// Columns are read by name from the DataTable. A missing column or a bad value is
				// reported through Informant.ShowError instead of being swallowed.
				DataTable dt = _presenter.GetAccountService.GetActiveService4Account(accountPicker1.AccountFullNumber.AccountId);

				foreach (DataRow row in dt.Rows)
				{
					ListViewItem x = lvServices.Items.Add(row["service_name"].ToString());
					x.SubItems.Add(row["period_start"].ToString());
					// Convert.ToBoolean turns the IsActive column into an on/off label.
					x.SubItems.Add(Convert.ToBoolean(row["IsActive"]) ? "Включена" : "Выключена");
					// The rate quantity and unit are joined with a single space; a quantity of 12
					// with unit text "u" shows "12 u".
					x.SubItems.Add(row["rate_quantity"].ToString() + " " + row["rate_unit"]);
					x.SubItems.Add(row["withvat_type"].ToString());
					x.SubItems.Add(row["quotaTypeName"].ToString());
					x.SubItems.Add(row["counter_opu"].ToString());
				}
			}
			catch (Exception ex) { Informant.ShowError(ex); }
		}

		/// <summary>
		/// Обработчик выбора события AccountIdSelected в панели ввода Л/С
		/// </summary>
		public void AccountIdSelectedHandler(object sender, EventArgs e)
		{
			// The wait cursor is reset both in the catch and after it, so both paths end with the
			// default cursor.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				FillFormAccountDetails();
				// Controls are enabled, and the view event is logged, only after the whole fill
				// finishes without throwing.
				StateSaveEnable(true);
				_presenter.GetSettingService.LogEvents(AccountEditorViewEventName, accountPicker1.AccountFullNumber);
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
			// A change of address clears the fields and disables all actions until a new account
			// is selected.
			Cursor.Current = Cursors.WaitCursor;
			ClearForm();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Сохранение данных
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			FlatLodger fl = accountPicker1.GetCurrentFlatLodger;

			// The comment is written only when it has changed. A non-empty error message is
			// reported, but the method still goes on to the person-type check.
			if (_initialComment != tbComment.Text)
			{
				fl.TimeComment = tbComment.Text;
				string errMessage = _presenter.GetAcccounPickerService.UpdateFlatLodger(fl);
				if (!string.IsNullOrEmpty(errMessage))
				{
					MessageBoxConstant.AddAbort("комментария", errMessage);
				}
			}

			// The legal-status change needs a selected account with a non-zero id.
			if (accountPicker1.AccountFullNumber != null && accountPicker1.AccountFullNumber.AccountId != 0)
			{
				var lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
				// A change is detected by comparing the radio buttons with the _personType loaded
				// for the account.
				if ((_personType == PersonType.Physical && !rbPhysicalPerson.Checked)
					|| (_personType == PersonType.Juridical && !rbJuridicalPerson.Checked))
				{
					// The change is refused when the account opened on or before the last charge
					// date. With a last charge on 31 March, an account opened 1 January is blocked
					// and one opened 15 April is updated.
					if (fl.Opened <= lastChargeDate)
					{
						string mwSiopu = string.Format("Причина: дата создания лицевого({0}) меньше, либо равна дате последнего начисления({1})\r\n\r\nДля корректной смены правового статуса необходимо совершить смену ответственного квартиросъемщика и выставить необходимый статус для НОВОГО ответственного.",
							fl.Opened.ToShortDateString(), lastChargeDate.ToShortDateString());
						MessageBoxConstant.AddAbort("правового статуса ответственного квартиросъемщика", mwSiopu);
						return;
					}
					// Passes rbPhysicalPerson.Checked, so true stores a physical person and false
					// stores a juridical one.
					_presenter.GetAccountService.UpdateAccountIsPhysicalPerson(accountPicker1.AccountFullNumber.AccountId, rbPhysicalPerson.Checked);
				}
			}
		}


		/// <summary>
		/// Событие при наведении курсора на label списка формы
		/// </summary>
		private void labelList_MouseEnter(object sender, EventArgs e)
		{
			// The designer attaches this handler and the MouseLeave handler to every navigation
			// label. Hover shows 11pt bold underline, and leaving restores 12pt regular.
			Label lbl = (Label)sender;
			lbl.Font = new Font("Arial", 11, FontStyle.Bold | FontStyle.Underline);
			lbl.ForeColor = Color.DarkBlue;
		}

		/// <summary>
		/// Событие покидания курсором label списка формы
		/// </summary>
		private void labelList_MouseLeave(object sender, EventArgs e)
		{
			Label lbl = (Label)sender;
			lbl.Font = new Font("Arial", 12, FontStyle.Regular);
			lbl.ForeColor = Color.DarkBlue;
		}

		/// <summary>
		/// Изменение состояния контролов, поле сохранения изменений
		/// </summary>
		/// <param name="enable">true - делает контроли видимыми и доступными, false - наоборот</param>
		private void StateSaveEnable(bool enable)
		{
			// Toggles the editing and navigation controls together: true after a successful fill,
			// false from ClearForm.
			rbPhysicalPerson.Enabled = enable;
			rbJuridicalPerson.Enabled = enable;
			tbComment.Enabled = enable;
			// The close-account controls need both the enable flag and a lodger Closed date on or
			// after the last charge date.
			dtCloseAccount.Enabled = btnCloseAccount.Enabled = enable && accountPicker1.GetCurrentFlatLodger.Closed >= _presenter.GetSettingService.GetLastChargeDate;

			btnBill.Enabled = enable;
			lblToPhysicalPersonView.Enabled = enable;
			lblEditPeriodicalDetails.Enabled = enable;
			lblDebitType.Enabled = enable;
			lblDebitContract.Enabled = enable;
            lblOwnershipform.Enabled = enable;
			lblTrialBalance.Enabled = enable;
			lblTransactionRegister.Enabled = enable;
			lblDebtAbsenceInformation.Enabled = enable;
			lblCollectorAgency.Enabled = enable;
			lblChangeAccountPersonSameAccount.Enabled = enable;
			lblChangeAccountPerson.Enabled = enable;
			lblOwners.Enabled = enable;
			lblEditCounter.Enabled = enable;
			lblAccountAdditionalInfo.Enabled = enable;
			lblServiceUsageVolumes.Enabled = enable;
			lblRegistration.Enabled = enable;
			lblServices.Enabled = enable;
			btnSave.Enabled = enable;
		}

		/// <summary>
		/// Очистка формы
		/// </summary>
		private void ClearForm()
		{
			tbSquareLand.Text = string.Empty;
			tbLivingSquare.Text = string.Empty;
			tbPhysicalPerson.Text = string.Empty;
			tbDebitContract.Text = string.Empty;

			tbSquare.Text = string.Empty;
			tbComment.Text = string.Empty;
			tbOwnershipform.Text = string.Empty;
			// Resets the radio pair to physical person; the real type is set again on the next
			// fill.
			rbPhysicalPerson.Checked = true;

			lvRegistration.Items.Clear();
			lvServices.Items.Clear();
			lblAccountCreateDate.Text = string.Empty;
			labelSubbalance.Text = "";
			tbDebitType.Text = "";

			StateSaveEnable(false);
		}

		/// <summary>
		/// Событие нажатие мыши на элемент в списке Регистраций
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvRegistration_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking opens the same registration view as the lblRegistration label.
			_presenter.OnAccountRegistrationOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие мыши на элемент в списке Услуг
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvServices_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking opens the same services view as the lblServices label.
			_presenter.OnServicesAndUtilitiesOpen(accountPicker1.AccountFullNumber);
		}


		/// <summary>
		/// Событие Закрытия Счета
		/// </summary>
		private void btnCloseAccount_Click(object sender, EventArgs e)
		{
			// The account is closed only when the dialog returns Yes and the chosen date is not
			// before the lodger's opening date.
			if (Informant.ShowQuestion("Закрыть ЛС?", "Вы действительно хотите Закрыть ЛС?", DialogType.OkCancel) == DialogResult.Yes)
			{
				if (accountPicker1.GetCurrentFlatLodger.Opened > dtCloseAccount.Value)
				{
					Informant.ShowWarning("Закрыть ЛС не удалось.",
										  "Нельзя закрыть ЛС датой меньшей чем дата открытия лицевого " +
										  accountPicker1.GetCurrentFlatLodger.Opened.ToShortDateString(),
										  ButtonsSet.Ok);
					return;
				}

				// CloseAccount reports failure as a message string; an empty string means success.
				string ret = _presenter.GetAccountService.CloseAccount(accountPicker1.AccountId, dtCloseAccount.Value);
				if (ret != string.Empty)
				{
					Informant.ShowCancel("Закрыть ЛС не удалось.", ret, ButtonsSet.Ok);
					return;
				}
				Informant.ShowApply("ЛС Закрыт.");
			}
		}

		/// <summary>
		/// Событие нажатие клавиши Квитанция
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBill_Click(object sender, EventArgs e)
		{
			_presenter.OnBill(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Отв. квартиросъемщик
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblToPhysicalPersonView_Click(object sender, EventArgs e)
		{
			// OnChildViewOpen chooses the target view from the string key. Several labels share it
			// with different keys.
			_presenter.OnChildViewOpen(accountPicker1.AccountFullNumber, "PhysicalPersonViewOpen");
		}

		/// <summary>
		/// Событие нажатие кнопки Тип долга
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblDebitType_Click(object sender, EventArgs e)
		{
			_presenter.OnDebitTypeOpen(accountPicker1.AccountFullNumber);
		}
		/// <summary>
		/// Событие нажатие кнопки Соглашения о рассрочке
		/// </summary>
		private void lblDebitContract_Click(object sender, EventArgs e)
		{
			_presenter.OnDebitContractOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Форма собственности
		/// </summary>
		private void lblOwnershipform_Click(object sender, EventArgs e)
		{
			_presenter.OnAccountOwnershipformOpen(accountPicker1.AccountFullNumber);
		}
		
		/// <summary>
		/// Событие нажатие кнопки Собственники (гражданин)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblOwners_Click(object sender, EventArgs e)
		{
			_presenter.OnApartmentOwnersViewOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Смена отв. ФИО
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblChangeAccountPersonSameAccount_Click(object sender, EventArgs e)
		{
			_presenter.OnChangeAccountPersonSameAccountOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Смена отвесвтенного за оплату/регистрацию
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblChangeAccountPerson_Click(object sender, EventArgs e)
		{
			_presenter.OnChangeAccountPersonOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Общ. Жил. Зем. пл.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblEditPeriodicalDetails_Click(object sender, EventArgs e)
		{
			_presenter.OnAccountSquareOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Справка расчет/оплаты
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblTrialBalance_Click(object sender, EventArgs e)
		{
			_presenter.OnChildViewOpen(accountPicker1.AccountFullNumber, "InquiryChargePaymentOpen");
		}

		/// <summary>
		/// Событие нажатие кнопки Журнал документов
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblTransactionRegister_Click(object sender, EventArgs e)
		{
			_presenter.OnTransactionRegisterOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Справка о незадолженности
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblDebtAbsenceInformation_Click(object sender, EventArgs e)
		{
			_presenter.OnChildViewOpen(accountPicker1.AccountFullNumber, "DebtAbsenceInformationViewOpen");
		}

		/// <summary>
		/// Событие нажатие кнопки Коллекторское агентство
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblCollectorAgency_Click(object sender, EventArgs e)
		{
			_presenter.OnCollectorAgencyContractPeriodOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Регистрации
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblRegistration_Click(object sender, EventArgs e)
		{
			_presenter.OnAccountRegistrationOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Услуги и благоустройства
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblServices_Click(object sender, EventArgs e)
		{
			_presenter.OnServicesAndUtilitiesOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Счетчики
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblEditCounter_Click(object sender, EventArgs e)
		{
			_presenter.OnCounterEditOpen(accountPicker1.AccountFullNumber);
		}

		/// <summary>
		/// Событие нажатие кнопки Дополнительная информация
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblAccountAdditionalInfo_Click(object sender, EventArgs e)
		{
			_presenter.OnChildViewOpen(accountPicker1.AccountFullNumber, "AccountAdditionalInfoViewOpen");
		}

		/// <summary>
		/// Событие нажатие кнопки Объёмы потреблённых коммунальных ресурсов
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblServiceUsageVolumes_Click(object sender, EventArgs e)
		{
			_presenter.OnServiceUsageVolumesOpen(accountPicker1.AccountFullNumber);
		}

        /// <summary>
        /// The presenter and the designer components are disposed only on explicit disposal, before
        /// base cleanup runs.
        /// </summary>
        protected override void  Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
 	         base.Dispose(disposing);
        }
    }
}
