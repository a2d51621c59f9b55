using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    /// <summary>
    /// Панель выбора лицевого счета: номер лицевого, единый лицевой ГИС ЖКХ, импортированный номер,
    /// код лицевого и адресная панель. Лицевой находится через AccountPickerService по любому из
    /// них (ввод и Enter), а выбор квартиры или частного дома в адресной панели выводит список
    /// лицевых по этому адресу.
    /// </summary>
    public partial class AccountPicker : UserControl
    {
        private const int LineHeight = 24;

        private IAccountPickerService _accountPickerService;
        private AccountFullNumber _accountFullNumber = new AccountFullNumber();
        private FlatLodger _currentFlatLodger = new FlatLodger();
        private List<AccountFullNumber> _finedAccountFullNumbers = new List<AccountFullNumber>();
        private List<FlatLodger> _finedFlatLodgerList = new List<FlatLodger>();

        private bool _isAccountIdVisible = true;
        private bool _isImportedNumberVisible = true;
        private bool _isGkhNumberVisible = true;
        private bool _isAddressPanelInSecondLine;

        // Set while the panel moves its address to that of a chosen account, so the address change
        // is reported but the address is not searched for accounts again.
        private bool _isAddressSetByAccount;

        public AccountPicker()
        {
            InitializeComponent();
            IsAccountListAutoShow = true;
            AutoFindNextControl = true;
            addressPanel.SelectedAddressChanged += AddressPanelSelectedAddressChanged;
            ArrangeControls();
        }

        #region Events

        /// <summary>
        /// Выбран лицевой счет (AccountFullNumber)
        /// </summary>
        public event EventHandler AccountFullNumberSelected;

        /// <summary>
        /// Изменен адрес в адресной панели
        /// </summary>
        public event EventHandler AddressChanged;

        /// <summary>
        /// По выбранному адресу квартиры или частного дома нет ни одного лицевого
        /// </summary>
        public event EventHandler AddresHasNotAccountFullNumber;

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion

        #region Services and found data

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IAccountPickerService AccountPickerService
        {
            get { return _accountPickerService; }
            set
            {
                _accountPickerService = value;
                // The address panel reads heat regions through the setting service, which must be
                // set before its address service fills the default address.
                addressPanel.ServiceSettingService = value;
                addressPanel.AddressService = value;
            }
        }

        /// <summary>
        /// Выбранный лицевой счет; пустой (AccountId 0), пока ничего не выбрано. Присвоение выбирает
        /// лицевой с его адресом и вызывает AccountFullNumberSelected; пустое значение очищает выбор,
        /// а до установки AccountPickerService присвоение ничего не меняет.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccountFullNumber AccountFullNumber
        {
            get { return _accountFullNumber; }
            set
            {
                if (value == null || value.AccountId <= 0)
                {
                    ClearAccount();
                    return;
                }
                // A screen registered but not loaded yet gets the account-opening events too; without
                // its service it has no way to look the account up, as in FindAccounts.
                if (_accountPickerService == null)
                    return;
                ShowFinedAccountFullNumbers(new List<AccountFullNumber> { value });
            }
        }

        /// <summary>
        /// Код выбранного лицевого, Base.InvalidId пока ничего не выбрано
        /// </summary>
        [Browsable(false)]
        public long AccountId
        {
            get { return IsAccountFullNumberSelected ? _accountFullNumber.AccountId : Base.InvalidId; }
        }

        [Browsable(false)]
        public bool IsAccountFullNumberSelected
        {
            get { return _accountFullNumber != null && _accountFullNumber.AccountId > 0; }
        }

        /// <summary>
        /// Ответственный квартиросъемщик выбранного лицевого; пустой, пока ничего не выбрано
        /// </summary>
        [Browsable(false)]
        public FlatLodger GetCurrentFlatLodger
        {
            get { return _currentFlatLodger; }
        }

        /// <summary>
        /// Лицевые последнего поиска (по номеру, коду или адресу)
        /// </summary>
        [Browsable(false)]
        public List<AccountFullNumber> FinedAccountFullNumbers
        {
            get { return _finedAccountFullNumbers; }
        }

        /// <summary>
        /// Квартиросъемщики выбранного лицевого
        /// </summary>
        [Browsable(false)]
        public List<FlatLodger> FinedFlatLodgerList
        {
            get { return _finedFlatLodgerList; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public long SetByAccountId
        {
            set { FindAccounts(() => _accountPickerService.GetListAccountFullNumberByAccountId(value)); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SetByFullNumberId
        {
            set { FindAccounts(() => FindByFullNumber(value)); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SetByImportedNumber
        {
            set { FindAccounts(() => _accountPickerService.GetListAccountFullNumberByImportedNumber(value)); }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Показывать поле кода лицевого
        /// </summary>
        public bool IsAccountIdVisible
        {
            get { return _isAccountIdVisible; }
            set { _isAccountIdVisible = value; ArrangeControls(); }
        }

        /// <summary>
        /// Показывать поле импортированного номера
        /// </summary>
        public bool IsImportedNumberVisible
        {
            get { return _isImportedNumberVisible; }
            set { _isImportedNumberVisible = value; ArrangeControls(); }
        }

        /// <summary>
        /// Показывать поле единого лицевого ГИС ЖКХ
        /// </summary>
        public bool IsGkhNumberVisible
        {
            get { return _isGkhNumberVisible; }
            set { _isGkhNumberVisible = value; ArrangeControls(); }
        }

        /// <summary>
        /// Адресная панель на второй строке под полями лицевого, иначе справа от них
        /// </summary>
        public bool IsAddressPanelInSecondLine
        {
            get { return _isAddressPanelInSecondLine; }
            set { _isAddressPanelInSecondLine = value; ArrangeControls(); }
        }

        /// <summary>
        /// Найденный лицевой дополняется всеми номерами его кода (по группам услуг), иначе список
        /// остается таким, каким его дал поиск
        /// </summary>
        public bool IsFillByAccountId { get; set; }

        /// <summary>
        /// Раскрывать список, когда найдено несколько лицевых
        /// </summary>
        public bool IsAccountListAutoShow { get; set; }

        /// <summary>
        /// После выбора лицевого фокус переходит к следующему элементу формы
        /// </summary>
        public bool AutoFindNextControl { get; set; }

        public bool IsDisplayAllAddress
        {
            get { return addressPanel.IsDisplayAllAddress; }
            set { addressPanel.IsDisplayAllAddress = value; }
        }

        public bool IsDisplayAllFlatAddress
        {
            get { return addressPanel.IsDisplayAllFlatAddress; }
            set { addressPanel.IsDisplayAllFlatAddress = value; }
        }

        public bool IsAutoShowAddressStripHouse
        {
            get { return addressPanel.IsAutoShowAddressStripHouse; }
            set { addressPanel.IsAutoShowAddressStripHouse = value; }
        }

        #endregion

        #region Address

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeatRegion CurrentHeatRegion
        {
            get { return addressPanel.CurrentHeatRegion; }
            set { addressPanel.CurrentHeatRegion = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get { return addressPanel.SelectedText; }
            set { addressPanel.SelectedText = value; }
        }

        [Browsable(false)]
        public Address SelectedAddress
        {
            get { return addressPanel.SelectedAddress; }
        }

        [Browsable(false)]
        public bool IsHouseAddressSelected
        {
            get { return addressPanel.IsHouseAddressSelected; }
        }

        /// <summary>
        /// Очищает лицевой и ставит адрес по умолчанию
        /// </summary>
        public void SelectDefaultAddress()
        {
            ClearAccount();
            addressPanel.SelectDefaultAddress();
        }

        private void AddressPanelSelectedAddressChanged(object sender, EventArgs e)
        {
            if (_isAddressSetByAccount)
            {
                Raise(AddressChanged);
                return;
            }

            ClearAccount();
            Raise(AddressChanged);

            if (_accountPickerService == null || !addressPanel.IsFlatOrPrivateHouseSelected)
                return;

            var accounts = _accountPickerService.GetListAccountFullNumberByAddress(SelectedText);
            if (accounts == null || accounts.Count == 0)
            {
                Raise(AddresHasNotAccountFullNumber);
                return;
            }
            ShowFinedAccountFullNumbers(accounts);
        }

        #endregion

        #region Focus

        public void SetAccountNumberFocus()
        {
            cbAccountFullNumber.Focus();
        }

        public void SetAccountIdFocus()
        {
            tbAccountId.Focus();
        }

        public void SetAccountImportedNumberFocus()
        {
            tbImportedNumber.Focus();
        }

        #endregion

        #region Search and choice

        private List<AccountFullNumber> FindByFullNumber(string fullNumber)
        {
            var found = _accountPickerService.GetAccountFullNumberByFullNumber(fullNumber);
            return found != null && found.AccountId > 0
                       ? new List<AccountFullNumber> { found }
                       : new List<AccountFullNumber>();
        }

        private void FindAccounts(Func<List<AccountFullNumber>> search)
        {
            if (_accountPickerService == null)
                return;
            try
            {
                ShowFinedAccountFullNumbers(search() ?? new List<AccountFullNumber>());
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Shows the accounts found. Nothing found clears the choice; accounts that all share one
        /// code are chosen at once (the first one); several codes leave the choice to the user.
        /// </summary>
        private void ShowFinedAccountFullNumbers(List<AccountFullNumber> accounts)
        {
            ClearAccount();
            _finedAccountFullNumbers = accounts;
            cbAccountFullNumber.Items.AddRange(accounts.Cast<object>().ToArray());

            if (accounts.Count == 0)
                return;

            if (accounts.Select(account => account.AccountId).Distinct().Count() == 1)
            {
                SelectAccountFullNumber(accounts[0]);
                return;
            }

            if (IsAccountListAutoShow && Visible)
            {
                cbAccountFullNumber.Focus();
                cbAccountFullNumber.DroppedDown = true;
            }
        }

        private void SelectAccountFullNumber(AccountFullNumber account)
        {
            if (IsFillByAccountId)
            {
                var sameAccount = _accountPickerService.GetListAccountFullNumberByAccountId(account.AccountId);
                if (sameAccount != null && sameAccount.Count > 0)
                {
                    _finedAccountFullNumbers = sameAccount;
                    account = sameAccount.FirstOrDefault(number => number == account) ?? sameAccount[0];
                    cbAccountFullNumber.Items.Clear();
                    cbAccountFullNumber.Items.AddRange(sameAccount.Cast<object>().ToArray());
                }
            }
            if (!_finedAccountFullNumbers.Contains(account))
            {
                _finedAccountFullNumbers.Add(account);
                cbAccountFullNumber.Items.Add(account);
            }

            _accountFullNumber = account;
            _currentFlatLodger = _accountPickerService.GetFlatLodgerByAccountId(account.AccountId) ?? new FlatLodger();
            _finedFlatLodgerList = _accountPickerService.GetFlatLodgersByAccountId(account.AccountId) ?? new List<FlatLodger>();

            cbAccountFullNumber.SelectedItem = account;
            tbGkhNumber.Text = account.GkhNumber;
            tbImportedNumber.Text = _currentFlatLodger.ImportedNumber;
            tbAccountId.Text = account.AccountId.ToString();
            toolTip.SetToolTip(cbAccountFullNumber, _currentFlatLodger.Fio.Trim());

            MoveAddressToAccount(account);

            Raise(AccountFullNumberSelected);
            if (AutoFindNextControl && Parent != null && ContainsFocus)
                Parent.SelectNextControl(this, true, true, true, true);
        }

        /// <summary>
        /// Sets the address panel to the chosen account's address, when it shows another one.
        /// </summary>
        private void MoveAddressToAccount(AccountFullNumber account)
        {
            var address = _accountPickerService.GetAddressByAccount(account.AccountId);
            if (address == null || string.IsNullOrEmpty(address.AddressObject) || address.AddressObject == SelectedText)
                return;

            _isAddressSetByAccount = true;
            try
            {
                addressPanel.SelectedText = address.AddressObject;
            }
            finally
            {
                _isAddressSetByAccount = false;
            }
        }

        private void ClearAccount()
        {
            _accountFullNumber = new AccountFullNumber();
            _currentFlatLodger = new FlatLodger();
            _finedAccountFullNumbers = new List<AccountFullNumber>();
            _finedFlatLodgerList = new List<FlatLodger>();
            cbAccountFullNumber.Items.Clear();
            cbAccountFullNumber.Text = string.Empty;
            tbGkhNumber.Text = string.Empty;
            tbImportedNumber.Text = string.Empty;
            tbAccountId.Text = string.Empty;
            toolTip.SetToolTip(cbAccountFullNumber, string.Empty);
        }

        private void cbAccountFullNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var account = cbAccountFullNumber.SelectedItem as AccountFullNumber;
            if (account != null && account != _accountFullNumber)
                SelectAccountFullNumber(account);
        }

        private void cbAccountFullNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || cbAccountFullNumber.DroppedDown)
                return;
            e.SuppressKeyPress = true;
            string text = cbAccountFullNumber.Text.Trim();
            if (text.Length > 0)
                SetByFullNumberId = text;
        }

        private void tbGkhNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || tbGkhNumber.Text.Trim().Length == 0)
                return;
            e.SuppressKeyPress = true;
            string gkhNumber = tbGkhNumber.Text.Trim();
            FindAccounts(() => _accountPickerService.GetListAccountFullNumberByGkhNumber(gkhNumber));
        }

        private void tbImportedNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || tbImportedNumber.Text.Trim().Length == 0)
                return;
            e.SuppressKeyPress = true;
            SetByImportedNumber = tbImportedNumber.Text.Trim();
        }

        private void tbAccountId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            long accountId;
            if (long.TryParse(tbAccountId.Text.Trim(), out accountId) && accountId > 0)
                SetByAccountId = accountId;
        }

        #endregion

        #region Layout

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeControls();
        }

        /// <summary>
        /// Places the shown number fields left to right on the first line, and the address panel
        /// after them or, with IsAddressPanelInSecondLine, across the whole second line.
        /// </summary>
        private void ArrangeControls()
        {
            if (addressPanel == null)
                return;
            int x = 0;
            x = PlaceField(lblAccountFullNumber, cbAccountFullNumber, true, x);
            x = PlaceField(lblGkhNumber, tbGkhNumber, _isGkhNumberVisible, x);
            x = PlaceField(lblImportedNumber, tbImportedNumber, _isImportedNumberVisible, x);
            x = PlaceField(lblAccountId, tbAccountId, _isAccountIdVisible, x);

            if (_isAddressPanelInSecondLine)
            {
                addressPanel.SetBounds(0, LineHeight, Math.Max(Width, 0), addressPanel.Height);
            }
            else
            {
                addressPanel.SetBounds(x, 0, Math.Max(Width - x, 0), addressPanel.Height);
            }
        }

        private static int PlaceField(Label label, Control field, bool visible, int x)
        {
            label.Visible = field.Visible = visible;
            if (!visible)
                return x;
            label.Location = new System.Drawing.Point(x, 4);
            field.Location = new System.Drawing.Point(label.Right + 1, 0);
            return field.Right + 4;
        }

        #endregion
    }
}
