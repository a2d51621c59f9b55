/*
 * A docking user control that shows one physical person on six tabs: editable personal data,
 * ownership, guardianship, registrations, court suits and merge history. Assigning Physicaplerson
 * either clears every tab or fills it from the injected services. While it fills, _puttingMode is
 * raised so that control events do not report edits. Reading the property back builds a clone from
 * the controls, which IsModified compares with the assigned person and _isValid checks.
 * Guardianship is edited in place: a search picks a person, that choice or the selected row
 * becomes _curGuardianship, and Apply verifies it and saves it through the account service. The
 * three side buttons and double-clicked suits are only forwarded to subscribers through custom
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls
{
    public partial class PnIndividualData : UserControl
    {
        /// <summary>
        /// Ключ группы счетов в списке регистрирующих
        /// </summary>
        private const string LvgAccounts = "LvgAccounts";

        /// <summary>
        /// Ключ группы регистраций в списке регистрирующих
        /// </summary>
        private const string LvgRegistrations = "LvgRegistrations";

        /// <summary>
        /// Пустое значение из компонента MaskTextBox для телефона 
        /// </summary>
        private const string EmptyCellPhoneNumber = "+7";

        /// <summary>
        /// Master switch for the three side buttons. While it is false, the individual visibility
        /// setters cannot show a button again.
        /// </summary>
        private bool _buttonsVisiblity = true;

        /// <summary>
        /// Типы регистрйции
        /// </summary>
        private List<RegistrationType> _regTypes;

        #region Common handlers

        /// <summary>
        /// Delegates behind the explicit event accessors below. Each stays null until something
        /// subscribes, so every raise site checks for null first.
        /// </summary>
        private EventHandler _eaButtonTopClick;
        private EventHandler _eaButtonBottomClick;
        private EventHandler _eaButtonCenterClick;
        private EventHandler _eaDropSubstitution;
        private EventHandler _eaDblSuitClick;
        private EventHandler<ItemModifyEventArgs> _eaItemModify;
        /// <summary>
        /// The person as last assigned. Edits stay in the controls and reach only the clone built
        /// by GetPhysicalperson, so this object is the baseline that IsModified compares against.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.PhysicalPerson _physicalperson;
        /// <summary>
        /// The guardianship in focus: either the selected list row or a new record built after a
        /// search. Edit, Drop, Apply, Verified and the radio handler all act on it.
        /// </summary>
        private PhysicalpersonGuardianship _curGuardianship;

        //Меню объединения
        private ContextMenuStrip _cmSubstitution;
        /// <summary>
        /// The object assigned here must also implement IAccountNumberService, because
        /// FillRegistrations casts it to that interface.
        /// </summary>
        private IUiDataSourceService _acccounPickerService;
        private ISuitService _suitService;
        private IPhysicalPersonService _physicalPersonService;
        private IAccountService _accountService;

        /// <summary>
        /// Default search is by INN with a contains match. It is replaced only when the parameter
        /// dialog closes with OK, and it is reset to FIO after a guardian is picked by
        /// guardian-type criteria.
        /// </summary>
        private PhysicalPersonSearchParameter _searchParameter = new PhysicalPersonSearchParameter()
        {
            SearchBy = ESearchBy.Inn,
            SearchCriterion = ESearchCriterion.Contain
        };

        /// <summary>
        /// Режим  работы метода GetPhysicalperson.
        /// Выполняется ли перекачка значений в контролы
        /// </summary>
        private bool _puttingMode = false;

        #endregion  

        public PnIndividualData()
        {
            // ClearForm runs after InitializeComponent, so the tabs start disabled and the
            // guardian editor starts collapsed until a person is assigned.
            InitializeComponent();
            ClearForm();
        }

        #region Свойства

        /// <summary>
        /// The caption properties pass straight through to the side buttons and repaint them. They
        /// hold no state of their own.
        /// </summary>
        [Category("Appearance"),
        Description("Надпись верхней кнопки"),        
        DefaultValue(typeof(string), "Top button")]
        public string ButtonTopCaption
        {
            get { return btRangeTop.Text; }
            set { btRangeTop.Text = value; btRangeTop.Invalidate(); }
        }

        [Category("Appearance"),
        Description("Надпись центральной кнопки"),
        DefaultValue(typeof(string), "Top button")]
        public string ButtonCenterCaption
        {
            get { return btRangeCenter.Text; }
            set { btRangeCenter.Text = value; btRangeCenter.Invalidate(); }
        }

        [Category("Appearance"),
        Description("Надпись нижней кнопки"),
        DefaultValue(typeof(string), "Bottom button")]
        public string ButtonBottomCaption
        {
            get { return btRangeBottom.Text; }
            set { btRangeBottom.Text = value; btRangeBottom.Invalidate(); }
        }


        [Category("Appearance"),
        Description("Видимость верхней кнопки"),
        DefaultValue(typeof(bool), "True")]
        public bool ButtonTopVisible
        {
            get { return btRangeTop.Visible; }
            set
            {
                // The condition is the same as testing value. A request to show is turned into
                // hide while ButtonsVisiblity is off: with ButtonsVisiblity false, setting
                // ButtonTopVisible to true still leaves the button hidden. A request to hide is
                // always honoured.
                if (!_buttonsVisiblity && value != false) { btRangeTop.Visible = false; }
                else { btRangeTop.Visible = value; }
                btRangeTop.Invalidate();
            }
        }

        [Category("Appearance"),
        Description("Видимость центральной кнопки"),
        DefaultValue(typeof(bool), "True")]
        public bool ButtonCenterVisible
        {
            get { return btRangeCenter.Visible; }
            set
            {
                // Same rule as the top button: a request to show is ignored while the master
                // switch is off.
                if (!_buttonsVisiblity && value != false) { btRangeCenter.Visible = false; }
                else { btRangeCenter.Visible = value; }
                btRangeCenter.Invalidate();
            }
        }

        [Category("Appearance"),
        Description("Видимость нижней кнопки"),
        DefaultValue(typeof(bool), "True")]
        public bool ButtonBottomVisible
        {
            get { return btRangeBottom.Visible; }
            set
            {
                // Same rule as the top button: a request to show is ignored while the master
                // switch is off.
                if (!_buttonsVisiblity && value != false) { btRangeBottom.Visible = false; }
                else { btRangeBottom.Visible = value; }
                btRangeBottom.Invalidate();
            }
        }

        /// <summary>
        /// The designer creates all three side buttons disabled, so a host has to enable each
        /// button it wants to use.
        /// </summary>
        [Category("Appearance"),
        Description("Доступность нижней кнопки"),
        DefaultValue(typeof(bool), "False")]
        public bool ButtonBottomEnabled
        {
            get { return btRangeBottom.Enabled; }
            set { btRangeBottom.Enabled = value; btRangeBottom.Invalidate(); }
        }

        [Category("Appearance"),
        Description("Доступность центральной кнопки"),
        DefaultValue(typeof(bool), "False")]
        public bool ButtonCenterEnabled
        {
            get { return btRangeCenter.Enabled; }
            set { btRangeCenter.Enabled = value; btRangeCenter.Invalidate(); }
        }

        [Category("Appearance"),
        Description("Доступность верхней кнопки"),
        DefaultValue(typeof(bool), "False")]
        public bool ButtonTopEnabled
        {
            get { return btRangeTop.Enabled; }
            set { btRangeTop.Enabled = value; btRangeTop.Invalidate(); }
        }

        /// <summary>
        /// Action after clicking on a top button
        /// </summary>
        [Category("Action"),
        Description("Действие при нажатии верхней кнопки")]
        public event EventHandler ClickTopButton
        {
            // Explicit accessors keep subscribers in the private delegate fields, which
            // btRangeTopClick invokes with this control as the sender.
            add { _eaButtonTopClick += value; }
            remove { _eaButtonTopClick -= value; }
        }

        /// <summary>
        /// Action after clicking on a center button
        /// </summary>
        [Category("Action"),
        Description("Действие при нажатии центральной кнопки")]
        public event EventHandler ClickCenterButton
        {
            add { _eaButtonCenterClick += value; }
            remove { _eaButtonCenterClick -= value; }
        }

        /// <summary>
        /// Action after clicking on a bottom button
        /// </summary>
        [Category("Action"),
        Description("Действие при нажатии нижней кнопки")]
        public event EventHandler ClicBottomButton
        {
            add { _eaButtonBottomClick += value; }
            remove { _eaButtonBottomClick -= value; }
        }

        /// <summary>
        /// Action after dropping substitution
        /// </summary>
        [Category("Action"),
        Description("Действие при удалении объединения")]
        public event EventHandler DropSubstitution
        {
            // DropSubstitution is raised from miSubstitution_Click with the current person as the
            // sender, and only after the service reports a successful uncombine.
            add { _eaDropSubstitution += value; }
            remove { _eaDropSubstitution -= value; }
        }

        /// <summary>
        /// Action after double click on suit 
        /// </summary>
        [Category("Action"),
        Description("Действие при двойном щелчке мыши на иске")]
        public event EventHandler DblSuitClick
        {
            // Subscribers receive the WSuit row object as the sender, not this control.
            add { _eaDblSuitClick += value; }
            remove { _eaDblSuitClick -= value; }
        }
        
        /// <summary>
        /// Aлгоритм, вызываемый при изменении реальных данных
        /// </summary>
        [Category("Action"),
        Description("Действие при изменении реквизитов физлица")]
        public event EventHandler<ItemModifyEventArgs> ItemModify
        {
            // ItemModify subscribers are called from OnItemValueModify whenever a personal-data
            // field changes outside a bulk fill.
            add { _eaItemModify += value; }
            remove { _eaItemModify -= value; }
        }

        /// <summary>
        /// Shared TextChanged/ValueChanged handler for the personal-data fields. It is skipped
        /// during ClearForm and ReadPhysicalperson. Otherwise it sends out a freshly built person
        /// together with the current modified flag.
        /// </summary>
        private void ItemValueModify(object sender, EventArgs e)
        {
            if (_puttingMode) return;
            // Reading Physicaplerson builds a new clone from the controls on every call, so each
            // keystroke creates one. Item is null when no person is assigned.
            var ea = new ItemModifyEventArgs
            {
                Item = Physicaplerson,
                modifyed = IsModified
            };
            OnItemValueModify(ea);
        }

        protected virtual void OnItemValueModify(ItemModifyEventArgs e)
        {
            // The delegate is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot cause a null invocation.
            EventHandler<ItemModifyEventArgs> handler = _eaItemModify;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        [Category("Appearance"),
        Description("Видимость кнопок"),
        DefaultValue(typeof(bool), "True")]
        public bool ButtonsVisiblity
        {
            get { return _buttonsVisiblity; }
            set
            {
                _buttonsVisiblity = value;
                // With the buttons shown, the tab control is positioned by hand to the right of
                // the 102-pixel button column. At the designer size of 885 pixels this gives a
                // width of 783, which matches the layout in the designer.
                if (_buttonsVisiblity)
                {
                    tcPersonals.Dock = DockStyle.None;
                    tcPersonals.Left = 102;
                    tcPersonals.Top = 0;
                    tcPersonals.Height = this.Height;
                    tcPersonals.Width = this.Width - 102;
                    tcPersonals.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                    ButtonTopVisible = true;
                    ButtonCenterVisible = true;
                    ButtonBottomVisible = true;
                }
                else
                {
                    // With the buttons hidden, the visibility setters see _buttonsVisiblity
                    // already false, so they hide the buttons. Dock Fill then lets the tabs take
                    // the whole control.
                    tcPersonals.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                    ButtonTopVisible = false;
                    ButtonCenterVisible = false;
                    ButtonBottomVisible = false;
                    tcPersonals.Dock = DockStyle.Fill;
                }
                this.Invalidate();
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Физ. лицо")]
        public PhysicalPerson Physicaplerson
        {
            // The getter returns a new clone built from the controls, or null when no person is
            // assigned.
            get { return GetPhysicalperson(); }
            set
            {
                // The field is stored first because both ReadPhysicalperson and SetButtonsEnabled
                // read it. SetButtonsEnabled then recomputes the guardian buttons for the new
                // person or for none.
                _physicalperson = value;
                if (value == null) { ClearForm(); } else { ReadPhysicalperson(); }
                SetButtonsEnabled();
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Флаг модифицированности записи")]
        public bool IsModified
        {
            // The result is false with no person and during bulk fills. Otherwise
            // PhysicalpersonIsModified compares the baseline with a clone built from the controls.
            get { return (_physicalperson != null) && (!_puttingMode) && (PhysicalpersonIsModified()); }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Дата последних начислений")]
        public DateTime LastChargeDate { get; set; }      

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Запись прошла проверку")]
        public bool IsValid
        {
            // Each read runs every check and shows a message box when one fails, so callers should
            // read it once per save.
            get { return _isValid(); }
        }

        /// <summary>
        /// Движок юридического модуля
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Движок юридического модуля")]
        public ISuitService SuitService
        {
            get { return _suitService; }
            set
            {
                _suitService = value;
                // Registration type names for FillRegistrations are cached once, when the service
                // is injected. A null result keeps any earlier list, so the service must be set
                // before a person with registrations is assigned.
                if (_suitService != null)
                {
                    var tr = _suitService.GetRegistrationTypes();            
                    if(tr!=null)_regTypes = tr.ToList();
                }
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("IPhysicalPersonService")]
        public IPhysicalPersonService PhysicalPersonService
        {
            set
            {
                _physicalPersonService = value;
                // The guardian editor panel is enabled only when both services are present. Both
                // setters recompute this, so the order of injection does not matter.
                pnGuardEditor.Enabled = _physicalPersonService != null && _accountService != null;
            }

            get { return _physicalPersonService; }
        }

        [Browsable(false),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("IAccountService")]
        public IAccountService AccountService
        {
            set
            {
                _accountService = value;
                pnGuardEditor.Enabled = _physicalPersonService != null && _accountService != null;
            }

            get { return _accountService; }
        }       

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("IUiDataSourceService")]
        public IUiDataSourceService AcccounPickerService
        {
            get { return _acccounPickerService; }
            set { _acccounPickerService = value; }
        }

        #endregion

        #region Данные физлица

        /// <summary>
        /// Проверка введенных значений
        /// </summary>
        private bool _isValid()
        {
            var errors = "";
            // Errors are collected into one string instead of stopping at the first, so the user
            // sees every problem in a single message.
            if (dtpBirthday.Value >= DateTime.Now)
            {
                errors += string.Format("Поле '{0}' должно быть меньше текущего дня;{1}", lbBirthday.Text.Replace(":", ""), Environment.NewLine);
            }
            if (dpPassportGaveDate.Value >= DateTime.Now)
            {
                errors += string.Format("Поле 'Дата выдачи' должно быть меньше текущего дня;{0}", Environment.NewLine);
            }
            // The issue date must be later than the birthday, but a picker still at its MinDate
            // counts as "not entered" and skips this check. That is the state ClearForm leaves it
            // in.
            if (dpPassportGaveDate.Value <= dtpBirthday.Value && dpPassportGaveDate.Value > dpPassportGaveDate.MinDate)
            {
                errors += string.Format("Поле 'Дата выдачи' должно быть больше '{0}';{1}", lbBirthday.Text.Replace(":", ""), Environment.NewLine);
            }
            // An untouched mask leaves only its literal prefix in Text, so that value means "no
            // phone". Anything else has to fill all ten required digits of the mask.
            if (tbCellPhoneNumber.Text != EmptyCellPhoneNumber && !tbCellPhoneNumber.MaskCompleted)
            {
                errors += string.Format("Сотовый телефон должен быть введен полностью и соответствовать формату ввода;{0}", Environment.NewLine);
            }
            long homePhone;
            // NumberStyles.None accepts digits only, with no sign, spaces or separators. For
            // example, "12-345" fails here even though its length is allowed.
            if (tbHomePhoneNumber.Text != "" && !long.TryParse(tbHomePhoneNumber.Text, NumberStyles.None, CultureInfo.CurrentCulture, out homePhone))
            {
                errors += string.Format("Значение поля 'Телефон домашний' должно включать только цифры;{0}", Environment.NewLine);
            }
            if (tbHomePhoneNumber.Text != "")
            {
                // This length check runs independently of the digit check. "1234" fails on length
                // alone, while "12345" and "12345678901" pass.
                if (tbHomePhoneNumber.Text.Length > 11 || tbHomePhoneNumber.Text.Length < 5)
                {
                    errors += string.Format("Длина поля 'Телефон домашний' должна быть от 5 до 11 символов;{0}", Environment.NewLine);
                }
            }
            if (errors != "")
            {
                Informant.ShowCancel("Формат ввода не прошёл проверку!", string.Format("Перечень ошибок: {0}{1}", Environment.NewLine, errors));
            }
            // The method returns true only when no check added text to the error string.
            return errors == "";
        }

        /// <summary>
        /// Собирает физлицо из значений контролов
        /// </summary>
        private PhysicalPerson GetPhysicalperson()
        {
            PhysicalPerson pp = null;
            if (_physicalperson != null)
            {
                // The edited fields are written onto a clone, so the assigned baseline is not
                // changed by reading the property.
                pp = (PhysicalPerson)_physicalperson.Clone();
                // A picker holding DatePeriodMin, the placeholder ReadPhysicalperson shows for
                // too-early dates, is written back as a fixed date parsed with the current culture
                // instead of the picker value.
                pp.Birthday = dtpBirthday.Value == Interface.Constants.Base.DatePeriodMin ? DateTime.Parse("01.01.1900") : dtpBirthday.Value;
                pp.Birthplace = tbBirthplace.Text;
                // The mask's empty prefix is stored as an empty string, so an untouched phone
                // field does not save a bare prefix.
                pp.CellPhoneNumber = tbCellPhoneNumber.Text.Trim() == EmptyCellPhoneNumber ? string.Empty : tbCellPhoneNumber.Text.Trim();
                pp.HomePhoneNumber = tbHomePhoneNumber.Text;
                pp.Inn = tbINN.Text;
                pp.Note = tbNote.Text;
                pp.PassportGaveCode = tbPassportGaveCode.Text;
                pp.PassportGaveDate = dpPassportGaveDate.Value == Interface.Constants.Base.DatePeriodMin ? DateTime.Parse("01.01.1900") : dpPassportGaveDate.Value;
                pp.PassportNumber = tbPassportNumber.Text;
                pp.PassportSeries = tbPassportSeries.Text;
                pp.PassportWhoGave = tbPassportWhoGave.Text;
                pp.PensionerNumber = tbPensionerNumber.Text;
                pp.PostAddress = tbPostAddress.Text;
                pp.WorkingPlace = tbWorkingPlace.Text;
            }
            return pp;
        }

        private void ClearForm()
        {
            // The flag is raised before any control changes, so the TextChanged and ValueChanged
            // events fired below do not report an edit.
            _puttingMode = true;
            // Picker limits are applied before each Value is set to MinDate, so the assignment
            // uses the limits just applied.
            Interface.Constants.Base.ControlDateTimeLimitSet(dtpBirthday);
            Interface.Constants.Base.ControlDateTimeLimitSet(dpPassportGaveDate);
            Interface.Constants.Base.ControlDateTimeLimitSet(dpDeathDate);
            tpPersonalData.Text = "Основное (Не выбран)";
            dtpBirthday.Value = dtpBirthday.MinDate;
            tbBirthplace.Text = "";
            tbCellPhoneNumber.Text = "";
            tbHomePhoneNumber.Text = "";
            tbINN.Text = "";
            tbNote.Text = "";
            tbPassportGaveCode.Text = "";
            dpPassportGaveDate.Value = dpPassportGaveDate.MinDate;
            tbPassportNumber.Text = "";
            tbPassportSeries.Text = "";
            tbPassportWhoGave.Text = "";
            tbPensionerNumber.Text = "";
            tbPostAddress.Text = "";
            tbWorkingPlace.Text = "";
            dpDeathDate.Value = dpDeathDate.MinDate;
            // The tabs are disabled until ReadPhysicalperson enables them again for an assigned
            // person.
            tcPersonals.Enabled = false;
            tvSubstitutions.Nodes.Clear();
            dlvGuardianship.ClearObjects();
            olvOwnership.ClearObjects();
            // Collapses the guardian editor and clears and disables its inputs.
            ShowOrHideChoosePhysicalperson(false);
            SetToolTip();
            _puttingMode = false;
        }

        private void ReadPhysicalperson()
        {
            // Raised for the whole fill. The Fill methods below also change list controls, and
            // IsModified reports false until the flag is cleared at the end.
            _puttingMode = true;
            tpPersonalData.Text = string.Format("Основное (ID {0})", _physicalperson.Id);
            // A DateTimePicker throws if Value is below its MinDate, so older stored dates are
            // shown as DatePeriodMin instead. GetPhysicalperson maps that placeholder back.
            dtpBirthday.Value = _physicalperson.Birthday < dtpBirthday.MinDate ? Interface.Constants.Base.DatePeriodMin : _physicalperson.Birthday;
            tbBirthplace.Text = _physicalperson.Birthplace;
            tbCellPhoneNumber.Text = _physicalperson.CellPhoneNumber;
            tbHomePhoneNumber.Text = _physicalperson.HomePhoneNumber;
            tbINN.Text = _physicalperson.Inn;
            tbNote.Text = _physicalperson.Note;
            tbPassportGaveCode.Text = _physicalperson.PassportGaveCode;
            dpPassportGaveDate.Value = _physicalperson.PassportGaveDate < dpPassportGaveDate.MinDate ? Interface.Constants.Base.DatePeriodMin : _physicalperson.PassportGaveDate;
            tbPassportNumber.Text = _physicalperson.PassportNumber;
            tbPassportSeries.Text = _physicalperson.PassportSeries;
            tbPassportWhoGave.Text = _physicalperson.PassportWhoGave;
            tbPensionerNumber.Text = _physicalperson.PensionerNumber;
            tbPostAddress.Text = _physicalperson.PostAddress;
            tbWorkingPlace.Text = _physicalperson.WorkingPlace;
            dpDeathDate.Value = _physicalperson.DeathDate < dpDeathDate.MinDate ? Interface.Constants.Base.DatePeriodMin : _physicalperson.DeathDate;
            // FillRegistrations needs the account-picker service, and also _suitService and
            // _regTypes. FillSuits and GetSubstitutionLog need _suitService, and FillGuardians and
            // FillOwnersips need the account and person services. All of these should be injected
            // before a person is assigned.
            FillRegistrations();
            FillSuits();
            FillGuardians();
            FillOwnersips();
            // Builds the merge tree with the context menu created in the Load handler. A person
            // assigned before Load with merge entries would meet a null _cmSubstitution.
            GetSubstitutionLog();
            tcPersonals.Enabled = true;
            _puttingMode = false;
        }

        private bool PhysicalpersonIsModified()
        {
            // Uses PhysicalPerson's == operator against a fresh clone, so the result depends on
            // the equality that type defines. Plain reference equality would always report a
            // change.
            return !(_physicalperson == GetPhysicalperson());
        }

        private void btRangeTopClick(object sender, EventArgs e)
        {
            // The side buttons do nothing themselves; each click is passed on with this control as
            // the sender.
            if (_eaButtonTopClick != null) _eaButtonTopClick(this, e);
        }

        private void btRangeCenterClick(object sender, EventArgs e)
        {
            if (_eaButtonCenterClick != null) _eaButtonCenterClick(this, e);
        }

        private void btRangeBottomClick(object sender, EventArgs e)
        {
            if (_eaButtonBottomClick != null) _eaButtonBottomClick(this, e);
        }

        private void _pnIndividualData_Load(object sender, EventArgs e)
        {
            // One template menu item supplies the caption for the per-node menus that FillTreeView
            // creates.
            _cmSubstitution = new ContextMenuStrip();
            _cmSubstitution.Items.Add("Отменить это объединение", null, miSubstitution_Click);
            // The search button event of ButtonTextBox is wired here rather than in the designer,
            // so it is live only after Load.
            btbChoosePhysicalperson.ClickButton += btbChoosePhysicalperson_ClickButton;
        }

        #endregion Данные физлица

        #region Собственность

        private void olvOwnership_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the begin and end date columns are checked. A cell whose formatted text equals
            // one fixed date string is shown blank.
            if (e.Column.AspectName.Equals("ownership_begin") || e.Column.AspectName.Equals("ownership_end"))
            {
                if (e.SubItem.Text.Equals("01.01.3001")) e.SubItem.Text = string.Empty;
            }
        }

        private void olvOwnership_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Rows are DataRow objects because FillOwnersips binds the table's Rows collection.
            var row = (DataRow)e.Item.RowObject;
            if (row == null) return;
            // A row is greyed when its period is empty (begin equals end) or has already ended.
            // For example, an end date of yesterday greys every cell in the row.
            if ((DateTime)row["ownership_begin"] == (DateTime)row["ownership_end"] || (DateTime)row["ownership_end"] <= DateTime.Now)
            {
                for (var i = 0; i < e.Item.SubItems.Count; i++)
                    e.Item.SubItems[i].ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Заполнить список собственности
        /// </summary>
        private void FillOwnersips()
        {
            olvOwnership.ClearObjects();
            if (_physicalperson == null) { return; }
            if (_accountService == null) { return; }
            // The second argument is true only in "all" mode; "actual" mode passes false.
            var tbl = _accountService.OwnershipsGet(_physicalperson.Id, rbOwnAll.Checked);
            if (tbl == null) { return; }
            // A null or empty table leaves the list cleared, so its empty-list message is shown.
            if (tbl.Rows.Count == 0) { return; }
            olvOwnership.Objects = tbl.Rows;
        }

        /// <summary>
        /// Wired only to rbOwnActual. The two radio buttons share a panel, so switching either one
        /// changes rbOwnActual and reloads the list exactly once.
        /// </summary>
        private void OwnershipsMode_Check(object sender, EventArgs e)
        {
            FillOwnersips();
        }

        #endregion Собственность

        #region История объединения

        private void GetSubstitutionLog()
        {
            tvSubstitutions.Nodes.Clear();
            if (_suitService == null) { return; }
            // _physicalperson is used without a check here; this method is reached only from
            // ReadPhysicalperson and after an uncombine. The returned list is expected to be
            // non-null.
            var lst = _suitService.GetSubstitutionsByPhysicalpersonId(_physicalperson.Id);
            if (lst.Count == 0) { return; }
            FillTreeView(lst);
        }

        private void FillTreeView(IEnumerable<Substitution> objList)
        {
            foreach (var s in objList)
            {
                // One root node per merge event, labelled with its date and user and tagged with
                // the Substitution.
                var node = new TreeNode(string.Format("{0} ({1})", s.EventDate.ToShortDateString(), s.EventUser)) { Tag = s };
                foreach (var ps in s.Substitutions)
                {
                    // Child nodes stand for the persons merged away. Each is tagged with its
                    // PhysicalpersonSubstitution, and its own menu item carries the same tag so
                    // that the click handler knows which merge to undo.
                    var psNode = node.Nodes.Add(string.Format("(ID = {0}) {1}", ps.DropPhysicalpersonId, ps.FIO));
                    psNode.Tag = ps;
                    psNode.NodeFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
                    psNode.ContextMenuStrip = new ContextMenuStrip();
                    psNode.ContextMenuStrip.Items.Add(_cmSubstitution.Items[0].Text, null, miSubstitution_Click).Tag = ps;
                    foreach (var log in ps.SubstitutionLogs)
                    {
                        // The format puts the argument indices out of order: the type comes first,
                        // then the description, then the route after the dash.
                        var logNode = psNode.Nodes.Add(string.Format("{0} {2} - {1}", log.SubstitutionType, log.SubstitutionRoute, log.SubstitutionRecDescription));
                        logNode.ForeColor = Color.Navy;
                    }
                }
                // Only root nodes are expanded, so individual log lines stay folded under their
                // person until opened.
                node.Expand();
                tvSubstitutions.Nodes.Add(node);
            }
        }

        private void miSubstitution_Click(object sender, EventArgs e)
        {
            // Only a menu item tagged with a PhysicalpersonSubstitution goes on. The template item
            // in _cmSubstitution has no tag, so it returns here.
            if (!(sender is ToolStripItem)) return;
            var tag = ((ToolStripItem)sender).Tag;
            if (!(tag is PhysicalpersonSubstitution)) return;
            var ps = (PhysicalpersonSubstitution)tag;
            // The user must confirm with Yes; any other answer leaves the merge untouched.
            if (Informant.ShowQuestion(string.Format("Вы действительно хотите восстановить запись физлица {0}?", ps.FIO)) != DialogResult.Yes) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // On success the tree is rebuilt from the service, and subscribers are told with
                // the current person as the sender. A false result changes nothing on screen.
                if (SuitService.UncombinePhysicalperson(ps.SubstitutionId, ps.DropPhysicalpersonId))
                {
                    tvSubstitutions.Nodes.Clear();
                    GetSubstitutionLog();
                    if (_eaDropSubstitution != null) _eaDropSubstitution(_physicalperson, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error dialog so that the dialog does not appear
                // under a wait cursor. It is reset again after the catch for the normal path.
                this.Cursor = Cursors.Default;
                Informant.ShowError(ex, "developer@mail.example");
            }
            this.Cursor = Cursors.Default;
        }

        #endregion История объединения

        #region Регистрации
        private void FillRegistrations()
        {
            // The group names below match the ListViewGroup names that the designer sets, so the
            // lookups by key find those groups.
            lvRegistrations.SuspendLayout();
            lvRegistrations.Items.Clear();
            if (_physicalperson == null) { return; }
            // Past this point, _suitService and _regTypes are used without checks in the
            // registrations loop. The account-picker service must therefore not be set without
            // them.
            if (_acccounPickerService == null) { return; }
            //Заполним лицевые счета
            foreach (var l in ((IAccountNumberService)_acccounPickerService).GetListAccountFullNumberByPhysicalPerson(_physicalperson, true))
            {
                // Account rows use five cells: number, address, a fixed lodger label, opened date,
                // and closed date or an "active" label. The FlatLodger is the tag on the row and
                // on its sub-items, which lets DrawSubItem tell the row kinds apart.
                var lvi = lvRegistrations.Items.Add(new ListViewItem()
                {
                    Text = l.ListAccountFullNumber[0].FullNumber,
                    Tag = l
                });
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = l.AddressObject, Tag = l });
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = FlatLodger.BusinessEntityLabel, Tag = l });
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = l, Text = l.Opened.ToString("d") });
                // A closing date still in the future is shown as the "active" text instead of a
                // date.
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = l, Text = l.Closed > DateTime.Now ? "Действующая" : l.Closed.ToString("d") });
                lvi.Group = lvRegistrations.Groups[LvgAccounts];
                lvi.Tag = l;
            }

            //Заполним регистрации
            foreach (var reg in _suitService.GetRegistrationsByPhysicalPerson(_physicalperson))
            {
                // Each registration is turned into its account's FlatLodger so that the number and
                // address match the account rows. The first full number of the list is used, so
                // that list must not be empty.
                var l = ((IAccountNumberService)_acccounPickerService).GetFlatLodgerByAccountId(reg.AccountId);
                var lvi = lvRegistrations.Items.Add(new ListViewItem() { Tag = l, Text = l.ListAccountFullNumber[0].FullNumber });
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = l, Text = l.AddressObject });
                // The type name comes from the cached _regTypes, matched by id. A registration
                // type that is missing from the cache would leave rt null.
                var rt = _regTypes.Find(t => t.Id == reg.RegistrationType.Id);
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = reg, Text = rt.Name });
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = reg, Text = reg.PeriodStartDate.ToString("d") });
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = reg, Text = reg.PeriodEndDate > DateTime.Now ? "Действующая" : reg.PeriodEndDate.ToString("d") });
                // A sixth "register" cell is added only for recalculation registrations. It is the
                // only cell that can appear in column 5.
                if (reg.IsRecalculation) lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Tag = reg, Text = reg.GetTransactionRegisterIdToString });
                // Row and address cells keep the FlatLodger as their tag, while the type and
                // period cells carry the Registration. DrawSubItem relies on this mix.
                lvi.Group = lvRegistrations.Groups[LvgRegistrations];
                lvi.Tag = l;
            }
            // Resumes layout on this control rather than on the list, and it is not reached after
            // the early returns above.
            this.ResumeLayout();
        }

        private void lvRegistrations_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // With OwnerDraw on, only the focus rectangle is drawn for each row here. The cell
            // text is painted in DrawSubItem.
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                // Draw the background and focus rectangle for a selected item.
                e.DrawFocusRectangle();
            }
        }

        private void lvRegistrations_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Both row kinds carry a FlatLodger as the row tag, so this cast holds for account
            // rows and registration rows alike. The first cell's sub-item has no tag of its own.
            var oFl = e.Item.Tag == null ? null : (FlatLodger) e.Item.Tag; //FlatLodger
            var oSi = e.SubItem.Tag == null ? null : e.SubItem.Tag; //FlatLodger or Registration

            if (oFl == null) return;

            // Column order matches the designer headers: number, address, type, registered,
            // deregistered, register.
            switch (e.ColumnIndex)
            {
                // The number and address turn dark red for closed accounts on both row kinds.
                case 0:
                    //Номер счета
                    e.SubItem.ForeColor = oFl.IsClosed ? Color.DarkRed : Color.Black;
                    break;
                case 1:
                    //Адрес
                    e.SubItem.ForeColor = oFl.IsClosed ? Color.DarkRed : Color.Black;
                    break;
                // The type cell's tag decides the rule. On account rows it is the FlatLodger, so a
                // closed account gives dark red. On registration rows it is the Registration, so
                // an ended period turns the cell grey.
                case 2:
                    //Тип регистрации
                    if (oSi.GetType().ToString() == "Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.FlatLodger")
                        e.SubItem.ForeColor = oFl.IsClosed ? Color.DarkRed : Color.Black;
                    else
                        e.SubItem.ForeColor = ((Registration) oSi).PeriodEndDate <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    break;
                // For the date cells, an account row is greyed once it is closed and a
                // registration row once its period has ended.
                case 3:
                    //Прописан
                    if (oSi.GetType().ToString() == "Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.FlatLodger")
                        e.SubItem.ForeColor = ((FlatLodger)oSi).Closed <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    else
                        e.SubItem.ForeColor = ((Registration)oSi).PeriodEndDate <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    break;
                case 4:
                    //Выписан 
                    if (oSi.GetType().ToString() == "Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.FlatLodger")
                        e.SubItem.ForeColor = ((FlatLodger)oSi).Closed <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    else
                        e.SubItem.ForeColor = ((Registration)oSi).PeriodEndDate <= DateTime.Now ? Color.LightSlateGray : Color.Black;
                    break;
                // Only recalculation registration rows have this column, so the cast to
                // Registration holds here.
                case 5:
                    //Реестр
                    var reg = (Registration) e.SubItem.Tag;
                    // A register version earlier than LastChargeDate is shown dark red; any other
                    // version is dark green.
                    if (reg.IsRecalculation) e.SubItem.ForeColor = (reg.Version < LastChargeDate) ? Color.DarkRed : Color.DarkGreen; 
                    break;
            }
            // DrawText runs for every column, including ones that no case matched, so every cell
            // is painted with whatever colour it ends up with.
            e.DrawText();
        }



        #endregion Регистрации

        #region Иски        

        /// <summary>
        /// Заполняем журнал судебных решений
        /// </summary>
        private void FillSuits()
        {
            // Both the model objects and the raw items are cleared, so nothing from the previous
            // person remains when a guard clause returns.
            dlvWSuits.ClearObjects();
            dlvWSuits.Items.Clear();
            if (_physicalperson == null) { return; }
            if (_suitService == null) { return; }
            // Suits are loaded by person id. A null result leaves the list empty, with its "no
            // decisions" message.
            var lst = _suitService.GetSuitsByPhysicalpersonId(_physicalperson.Id);
            if (lst == null) { return; }
            dlvWSuits.Objects = lst.ToList();
        }

        /// <summary>
        /// байндинг для предварительного просмотра
        /// </summary>
        private void dlvWSuits_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the three balance columns get a colour from the service, which picks it from
            // the value in that column.
            if (e.ColumnIndex == suit_debt_balance.Index
                || e.ColumnIndex == suit_duty_balance.Index
                || e.ColumnIndex == suit_penalty_balance.Index)
            {
                var suit = (WSuit) e.Model;
                if (suit == null) return;
                // The nested conditional picks the debt, court-cost or penalty balance to match
                // the column being formatted.
                e.SubItem.ForeColor = _suitService.GetForeColor(e.ColumnIndex == suit_debt_balance.Index ? suit.suit_debt_balance : ((e.ColumnIndex == suit_duty_balance.Index) ? suit.suit_duty_balance : suit.suit_penalty_balance));
            }

            string txt = e.SubItem.Text;
            txt = txt.Trim();
            // After trimming, a fixed set of placeholder date strings and a zero amount written
            // with a comma are shown as blank cells. This is applied to every column.
            if (txt == "01.01.0001" || txt == "01.01.1982" || txt == "01.01.1900" || txt == "0,00")
            {
                e.SubItem.Text = "";
            }

            // Only the first displayed row is highlighted in its end-period cell, navy with yellow
            // text. After a re-sort, a different suit can be in that row.
            if (e.ColumnIndex == suit_period_end.Index && e.RowIndex == 0)
            {
                e.SubItem.BackColor = Color.Navy;
                e.SubItem.ForeColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Закрашиваем строки справки согласно списка
        /// </summary>
        private void dlvWSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            var suit = (WSuit)e.Item.RowObject;
            if (suit == null) return;
            // The row background comes from the service according to the suit's old flag.
            e.Item.BackColor = _suitService.GetBackgroundColor(suit.suit_is_old);
        }

        private void dlvWSuits_DoubleClick(object sender, EventArgs e)
        {
            // Nothing happens without a subscriber. Otherwise the focused row's WSuit is sent as
            // the sender.
            if (_eaDblSuitClick != null)
            {
                var lvdetem = (OLVListItem)dlvWSuits.FocusedItem;
                if (lvdetem == null) return;
                var suit = (WSuit)lvdetem.RowObject;
                if (suit == null) return;                
                _eaDblSuitClick(suit, new EventArgs());
            }
        }

        private void dlvWSuits_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the focused suit the same way as a double-click. The null event args are
            // never read.
            if (e.KeyCode == Keys.Enter) dlvWSuits_DoubleClick(sender, null);
        }

        #endregion Иски

        #region Опекунство

        /// <summary>
        /// Заполнить список
        /// </summary>
        private void FillGuardians()
        {
            // The list is cleared first so that a missing service leaves it empty rather than
            // showing the previous person's records.
            dlvGuardianship.ClearObjects();
            if (_physicalperson == null) { return; }
            if (_physicalPersonService == null) { return; }
            if (_accountService == null) { return; }
            // Called without an argument, this collapses the editor, so loading a person always
            // ends any edit in progress.
            ShowOrHideChoosePhysicalperson();
            // The trailing null is passed as the date argument, unlike the DateTime.Now passed in
            // Verified.
            var lst = _accountService.GuardianshipGet(_physicalperson.Id, _physicalPersonService, null);
            if (lst == null)
            {
                return;
            }
            dlvGuardianship.Objects = lst.ToList();      
        }      

        private void btCancelGuardEdit_Click(object sender, EventArgs e)
        {
            // Cancel collapses the editor, then re-reads the selected row into _curGuardianship.
            // This drops any new record built by a search.
            ShowOrHideChoosePhysicalperson();
            dlvGuardianship_SelectedIndexChanged(dlvGuardianship, new EventArgs());             
        }

        private void btAddGuard_Click(object sender, EventArgs e)
        {
            // Opens the editor for a new record. The guardian role is preselected and both roles
            // stay selectable until a person is chosen.
            btbChoosePhysicalperson.Enabled= true;
            ShowOrHideChoosePhysicalperson(true);
            btbChoosePhysicalperson.Focus();
            rbGuardian.Checked = true;
            rbGuardian.Enabled = true;
            rbCustody.Enabled = true;
            SetToolTip();
        }

        private void btEditGuard_Click(object sender, EventArgs e)
        {
            // Edit needs a selected row. The record's current values are copied into the editor
            // fields.
            if (_curGuardianship == null) return;
            ShowOrHideChoosePhysicalperson(true);
            btbChoosePhysicalperson.Text = _curGuardianship.fio;
            lbGuardEndDate.Enabled = true;
            dtpGuardEndDate.Enabled = true;
            // Assigning a value outside the picker's range throws, and the designer caps the
            // maximum date.
            dtpGuardEndDate.Value = _curGuardianship.guard_end_date;
            lbGuardComment.Enabled = true;
            tbGuardComment.Enabled = true;
            tbGuardComment.Text = _curGuardianship.guard_comment;
            btApplyGuard.Enabled = true;
            rbGuardian.Checked = _curGuardianship.guard_type == PhysicalpersonGuardianType.pgtGuardian;
            rbCustody.Checked = _curGuardianship.guard_type == PhysicalpersonGuardianType.pgtCustody;
            // The role is fixed while editing. Verified and Apply therefore keep the existing
            // direction of the relationship.
            rbGuardian.Enabled = false;
            rbCustody.Enabled = false;
        }

        private void btDropGuard_Click(object sender, EventArgs e)
        {
            if (_curGuardianship == null) return;
            PhysicalpersonGuardianship pg;
            // A record still flagged as new is not dropped itself; the selected row's record is
            // dropped instead.
            if (_curGuardianship.is_new)
            {
                var dso = dlvGuardianship.SelectedItem;
                pg = (dso == null) ? null : (PhysicalpersonGuardianship)dso.RowObject;
            }
            else
            {
                pg = _curGuardianship;
            }

            if (pg == null) return;

            // A record whose event month falls on or before LastChargeDate is refused. For
            // example, if LastChargeDate is the last day of a month, only records dated from the
            // first day of the next month can be dropped.
            if (pg.guard_event_month < LastChargeDate.AddDays(1))
            {
                Informant.ShowWarning("Невозможно удалить - период закрыт!");
                return;
            }

            if (Informant.ShowQuestion("Подтвердите удаление", "Вы уверены?") != DialogResult.Yes) return;

            // The list is changed only after the service confirms the drop, so a failure leaves
            // the visible rows as they were.
            if (_accountService.GuardianshipDrop(pg.guard_id))
            {
                // The cast holds because every path that fills Objects assigns a List. After the
                // removal the list is rebound and the selection is re-read.
                var lst = (List<PhysicalpersonGuardianship>) dlvGuardianship.Objects;
                lst.Remove(pg);
                dlvGuardianship.Objects = lst;
                dlvGuardianship_SelectedIndexChanged(dlvGuardianship, new EventArgs());
            }
        }

       

        private bool Verified()
        {
            var ir = true;
            if (_curGuardianship == null) return false;
            // Only new records are checked; edits of existing records always pass. Each check runs
            // only while ir is still true, so at most one warning is shown.
            if (_curGuardianship.is_new)
            {
                // Guardian role: the chosen person guards the current one. The first query rejects
                // the request when the current person already appears as a guardian in a
                // guardianship that is active now.
                if (rbGuardian.Checked)
                {
                    // Проверка, является ли данное лико опекуемым
                    var lst1 = _accountService.GuardianshipGet(_physicalperson.Id, _physicalPersonService, DateTime.Now);
                    if (lst1 != null)
                        if (lst1.Count > 0)
                        {
                            // The match is on the guardian id, so only records in which the
                            // current person is the guardian count here.
                            if (lst1.Exists(item => item.guard_physicalperson_id.Equals(_physicalperson.Id)))
                            {
                                ir = false;
                                Informant.ShowWarning("Ошибка ввода данных!", String.Format("Невозможно установить опекунство для {0}, так как он (она) является опекуном!", _physicalperson.GetFIO()));
                            }
                        }

                    // Проверка, является ли данное лико опекуном
                    if (ir)
                    {
                        // The second query is for the chosen guardian, with the trailing true
                        // flag. Any returned record rejects the request.
                        lst1 = _accountService.GuardianshipGet(_curGuardianship.guard_physicalperson_id, _physicalPersonService, DateTime.Now, true);
                        if (lst1 != null)
                            if (lst1.Count > 0)
                            {
                                ir = false;
                                Informant.ShowWarning("Ошибка ввода данных!", String.Format("Невозможно установить опекуном {0}, так как он (она) является опекаемым!", _curGuardianship.fio));
                            }
                    }
                }
                else
                {
                    // Проверка, является ли данное лико опекуном                    
                    var lst1 = _accountService.GuardianshipGet(_physicalperson.Id, _physicalPersonService, DateTime.Now, true);
                    // Ward role: the current person guards the chosen one. Any record returned for
                    // the current person by the query with the true flag rejects the request.
                    if (lst1 != null)
                        if (lst1.Count > 0)
                        {
                            ir = false;
                            Informant.ShowWarning("Ошибка ввода данных!", String.Format("Невозможно установить опекуном {0}, так как он (она) является опекаемым!", _physicalperson.GetFIO()));
                        }

                    // Проверка, является ли данное лико опекуемым
                    if (ir)
                    {
                        // The chosen ward is then looked up, and is rejected when that person
                        // appears as a guardian in an active record.
                        lst1 = _accountService.GuardianshipGet(_curGuardianship.guard_to_physicalperson_id, _physicalPersonService, DateTime.Now);
                        if (lst1 != null)
                            if (lst1.Count > 0)
                            {
                                if (lst1.Exists(item => item.guard_physicalperson_id.Equals(_curGuardianship.guard_to_physicalperson_id)))
                                {
                                    ir = false;
                                    Informant.ShowWarning("Ошибка ввода данных!", String.Format("Невозможно установить опекунство для {0}, так как он (она) является опекуном!", _curGuardianship.fio));
                                }
                            }
                    }                   
                }
            }
            // The result is true when no check failed.
            return ir;
        }

        private void btApplyGuard_Click(object sender, EventArgs e)
        {
            if (_curGuardianship == null) return;

            // The editor values are written onto the record before verification. A record that
            // fails verification keeps the new end date, comment and direction.
            _curGuardianship.guard_end_date = dtpGuardEndDate.Value;
            _curGuardianship.guard_comment = tbGuardComment.Text;          
            // The direction is set from the radio choice. With the guardian role checked, the
            // chosen person (the record's Id) guards the current person; otherwise the current
            // person guards the chosen one.
            if (rbGuardian.Checked)
            {
                _curGuardianship.guard_physicalperson_id = _curGuardianship.Id;
                _curGuardianship.guard_to_physicalperson_id = _physicalperson.Id;
            }
            else
            {
                _curGuardianship.guard_physicalperson_id = _physicalperson.Id;
                _curGuardianship.guard_to_physicalperson_id = _curGuardianship.Id;
            }

            if (!Verified()) return;

            var ir = false;
            var ii = -1;

            // The service returns the saved record and reports success through the out flag. The
            // list is updated only when that flag is true.
            var pg = _accountService.GuardianshipApply(
                _physicalperson.Id,
                _curGuardianship,
                _physicalPersonService,
                out ir);

            if (ir)
            {
                ShowOrHideChoosePhysicalperson();
                var lst = dlvGuardianship.Objects == null ? new List<PhysicalpersonGuardianship>() : (List<PhysicalpersonGuardianship>)dlvGuardianship.Objects;
                // A new record is appended and selected. An existing record is swapped at the
                // index of the row with the same guard_id, so its position in the list is kept.
                if (_curGuardianship.is_new)
                {
                    lst.Add(pg);
                    ii = lst.Count - 1;
                }
                else
                {
                    ii = lst.IndexOf(lst.FirstOrDefault(item => item.guard_id.Equals(_curGuardianship.guard_id)));
                    lst.RemoveAt(ii);
                    lst.Insert(ii, pg);
                }

                dlvGuardianship.Objects = lst;
                // The selection set after rebinding raises SelectedIndexChanged, which puts the
                // saved record back into _curGuardianship.
                if (ii >= 0) dlvGuardianship.SelectedIndex = ii;
            }
        }

        private void dlvGuardianship_SelectedIndexChanged(object sender, EventArgs e)
        {            
            var item = dlvGuardianship.SelectedItem;
            // Selection is the only place where an existing record becomes _curGuardianship.
            // Choosing nothing clears it.
            _curGuardianship = item == null ? null : (PhysicalpersonGuardianship)item.RowObject;
            // Any change of selection collapses the editor, which discards an unsaved search
            // result.
            ShowOrHideChoosePhysicalperson();
            SetButtonsEnabled();
        }

        /// <summary>
        /// Метод включения/отключения кнопок исходя из контекста
        /// </summary>
        private void SetButtonsEnabled()
        {
            // Every button needs an assigned person; editMode guards the dereference of
            // _physicalperson below.
            var editMode = (_physicalperson != null);
            // Adding is allowed only while the person's death date is more than a year away. A
            // date set within the next year or in the past disables adding.
            btAddGuard.Enabled = editMode && _physicalperson.DeathDate > DateTime.Now.AddYears(1);
            // Editing needs a selected record whose person also has a death date more than a year
            // away.
            btEditGuard.Enabled = editMode && _curGuardianship != null && _curGuardianship.DeathDate > DateTime.Now.AddYears(1);
            // Dropping uses the same closed-period rule as btDropGuard_Click: the event month must
            // be on or after the day after LastChargeDate.
            btDropGuard.Enabled = editMode && _curGuardianship != null && _curGuardianship.guard_event_month >= LastChargeDate.AddDays(1);
            if (btAddGuard.Enabled && _curGuardianship != null)
            {
                _accountService.GuardianshipGet(_curGuardianship.Id, _physicalPersonService, DateTime.Now, true);
            }
            // Tooltips are refreshed because the current person or the chosen person may have
            // changed.
            SetToolTip();
        }

        #endregion Опекунство

        #region Поиск опекаемого/опекуна		

        private void btbChoosePhysicalperson_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the search and marks the key as handled, so ButtonTextBox does no
            // further processing of it.
            if (e.KeyCode == Keys.Return)
            {
                miFindPhysicalPerson_Click(sender, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Нажата кнопка удержания в щелчке мыши область кнопки для поиска
        /// </summary>
        private void btbChoosePhysicalperson_ClickButton(object sender, EventArgs e)
        {
            // With an empty box, the search button opens the parameter dialog instead of
            // searching.
            if (string.IsNullOrEmpty(btbChoosePhysicalperson.Text.Trim()))
            {
                miPhysicalPersonSearchParameter_Click(miPhysicalPersonSearchParameter, new EventArgs());
                return;
            }
            // Earlier results are shown again if there are any. Otherwise the search menu opens
            // under the right edge of the box: with the designer sizes, a box 431 wide and a menu
            // 172 wide, at x 259 and y 19.
            if (btbChoosePhysicalperson.Items != null)
            {
                if (btbChoosePhysicalperson.Items.Count > 0)
                {
                    btbChoosePhysicalperson.ShowItemsToChoose(btbChoosePhysicalperson.Items);
                    return;
                }
                btbChoosePhysicalperson.ContextMenuStrip.Show(btbChoosePhysicalperson, new Point(btbChoosePhysicalperson.Width - cmsSearsch.Width,
                    btbChoosePhysicalperson.Height - 1));
            }
            else
            {
                btbChoosePhysicalperson.ContextMenuStrip.Show(btbChoosePhysicalperson, new Point(btbChoosePhysicalperson.Width - cmsSearsch.Width,
                    btbChoosePhysicalperson.Height - 1));
            }
        }

        private void miFindPhysicalPerson_Click(object sender, EventArgs e)
        {
            // Blank input does nothing; GetConditionStr turns the typed text into a condition for
            // the current search parameter.
            if (btbChoosePhysicalperson.Text.Trim().Length == 0) return;
            var l = SearchPhysicalpersons(_searchParameter.GetConditionStr(btbChoosePhysicalperson.Text));

            if (l == null || l.Count() == 0)
            {
                Informant.ShowWarning("Ничего не найдено!");
                return;
            }
            // A single match is chosen at once by calling the ItemSelected handler directly with
            // index 0. Two or more matches are offered as a list to choose from.
            if (l.Count() == 1)
            {
                btbChoosePhysicalperson.Item = l.ToArray()[0];
                btbChoosePhysicalperson_ItemSelected(btbChoosePhysicalperson, new ItemSelectedEventArgs() { Index = 0, Item = btbChoosePhysicalperson.Item });
                return;
            }
            btbChoosePhysicalperson.ShowItemsToChoose(new List<object>(l.Cast<object>()));
        }

        private void miPhysicalPersonSearchParameter_Click(object sender, EventArgs e)
        {
            // The dialog works on the current parameter object, and the result is kept only when
            // it closes with OK.
            var sm = new _searchMenu { SearchParameter = _searchParameter };
            sm.ShowDialog(this);
            if (sm.DialogResult == DialogResult.OK) _searchParameter = sm.SearchParameter;
            sm = null;
        }

        /// <summary>
        /// Обработка события после выбора субъекта в поиске
        /// </summary>
        private void btbChoosePhysicalperson_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // The cast below requires the chosen item to be a PhysicalPerson; SetToolTip requires
            // the same of the box's Item.
            if (e.Item == null) return;
            // The new record is built from the chosen person. The radio buttons decide which of
            // the two persons is the guardian.
            var newGuard = new PhysicalpersonGuardianship((PhysicalPerson)e.Item);
            newGuard.guard_physicalperson_id = rbGuardian.Checked ? newGuard.Id : _physicalperson.Id;
            newGuard.guard_to_physicalperson_id = rbGuardian.Checked ? _physicalperson.Id : newGuard.Id;
            // A new record's event month is the first day after the closed period, so it can still
            // be dropped under the rule in btDropGuard_Click.
            newGuard.guard_event_month = LastChargeDate.AddDays(1);

            // A chosen person who is already dead is refused in either role.
            if (newGuard.DeathDate <= DateTime.Now)
            {
                Informant.ShowWarning("Ошибка!", String.Format("Запрещается устанавливать умершего опекуном{0}Дата смерти: {1}", Environment.NewLine, newGuard.DeathDate.ToShortDateString()));
                return;
            }

            // Refuses a record that links a person with themselves, for example when the search
            // finds the person being edited.
            if (newGuard.guard_physicalperson_id.Equals(newGuard.guard_to_physicalperson_id))
            {
                Informant.ShowWarning("Ошибка!", "Без комметариев, однако!");
                return;
            }                        

            // Duplicates are checked against the loaded list. In the guardian role any row for the
            // same person blocks the choice. In the ward role any row already pointing at the
            // chosen person as the guarded one blocks it.
            var lst = (List<PhysicalpersonGuardianship>)dlvGuardianship.Objects;
            if (lst != null)
            {
                if (lst.Count > 0)
                {
                    if (rbGuardian.Checked)
                    {
                        if(lst.Exists(item => item.Id.Equals(newGuard.Id)))
                        {
                            Informant.ShowWarning("Ошибка!", "Физлицо уже в списке!");
                            return;
                        }
                    }
                    if (rbCustody.Checked)
                    {
                        if (lst.Exists(item => item.guard_to_physicalperson_id.Equals(newGuard.guard_to_physicalperson_id)))
                        {
                            Informant.ShowWarning("Ошибка!", "Физлицо уже в списке!");
                            return;
                        }
                    }
                }
            }          

            btbChoosePhysicalperson.Text = newGuard.fio;
            SetButtonsEnabled();
            // The age used here is the current person's. Under 18, the end date defaults to their
            // 18th birthday: a person born 12 years ago ends in 6 years, on the same day and
            // month.
            if (GetYears(_physicalperson.Birthday) < 18)
            {
                dtpGuardEndDate.Value = _physicalperson.Birthday.AddYears(18);
            }
            else
            {
                dtpGuardEndDate.Value = newGuard.guard_end_date;
            }
            // Only after all checks pass does the new record become current and the Apply button
            // become available.
            _curGuardianship = newGuard;
            lbGuardEndDate.Enabled = true;
            dtpGuardEndDate.Enabled = true;
            lbGuardComment.Enabled = true;
            tbGuardComment.Enabled = true;
            btApplyGuard.Enabled = true;

            // Search modes tied to guardian type are reset to FIO, so the next search does not
            // reuse them.
            if (_searchParameter.SearchBy == ESearchBy.GuardType ||
                _searchParameter.SearchBy == ESearchBy.Guard) _searchParameter.SearchBy = ESearchBy.Fio;
        }


        /// <summary>
        /// Возвращает количество полных лет
        /// </summary>
        private int GetYears(DateTime birthDay)
        {

            // A birth year equal to or later than the current year gives 0.
            DateTime zeroTime = DateTime.Now;
            if (zeroTime.Year <= birthDay.Year) return 0;

            // The year difference is negative, and it is raised by one when this year's birthday
            // is still ahead. For example, born ten years ago on day 200 of the year with today
            // being day 100: -10 becomes -9, and 9 is returned.
            int years = birthDay.Year - DateTime.Now.Year;
            if (DateTime.Now.DayOfYear < birthDay.DayOfYear)
            {
                years++;
            }

            // The sign is flipped at the end, so the result is the count of full years.
            return -years;
        }

        /// <summary>
        /// Ставит на место актуальные данные для действий над опекаемым
        /// </summary>        
        private void ShowOrHideChoosePhysicalperson(bool show=false)
        {
            // Open height 121 is the 34-pixel strip of Add/Edit/Drop buttons plus the 87-pixel
            // chooser panel docked below it. Closed, only the strip shows.
            pnGuardEditor.Height = show ? 121 : 34;
            pnChoosePhysicalperson.Visible = show;
            if (show)
            {
                btbChoosePhysicalperson.Focus();
            }
            else
            {
                // Closing clears the chooser text and comment and disables every input.
                // _curGuardianship is not reset here.
                btbChoosePhysicalperson.Text = string.Empty;
                tbGuardComment.Text = string.Empty;
                btbChoosePhysicalperson.Enabled = false;
                lbGuardComment.Enabled = false;
                tbGuardComment.Enabled = false;
                btApplyGuard.Enabled = false;
                lbGuardEndDate.Enabled = false;
                dtpGuardEndDate.Enabled = false;
            }
        }

        private List<ReplicaPhysicalperson> SearchPhysicalpersons(string conditionStr)
        {
            // Without the suit service the result is an empty list, which
            // miFindPhysicalPerson_Click reports as "nothing found".
            var lst = new List<ReplicaPhysicalperson>();
            if (_suitService == null) return lst;
            var l = _suitService.SearchPhysicalpersons(conditionStr);
            if (l != null)
            {
                var rlst = l.ToList();
                foreach (var o in rlst)
                {
                    // Each result is wrapped in a ReplicaPhysicalperson. These wrappers are what
                    // the chooser shows and later casts to PhysicalPerson.
                    lst.Add(new ReplicaPhysicalperson(o));
                }
            }
            return lst;
        }

        private void dlvGuardianship_FormatRow(object sender, FormatRowEventArgs e)
        {
            var obj = (PhysicalpersonGuardianship)e.Item.RowObject;
            if (obj == null) return;
            // Rows are greyed when the related person is dead or the guardianship has already
            // ended.
            if (obj.DeathDate <= DateTime.Now || obj.guard_end_date <= DateTime.Now)
            {
                for (var i = 0; i < e.Item.SubItems.Count; i++)
                    e.Item.SubItems[i].ForeColor = Color.Gray;
            }
        }        

        /// <summary>
        /// Устанавливает подсказку на радиокнопках
        /// </summary>
        private void SetToolTip()
        {
            // The icon turns to a warning while no person has been chosen in the search box.
            var physicaperson = (PhysicalPerson)btbChoosePhysicalperson.Item;
            ttIndividualData.ToolTipIcon = (physicaperson == null) ? ToolTipIcon.Warning : ToolTipIcon.Info;
            // Guardian tooltip: the chosen person (or a "not chosen" note) guards the current
            // person.
            ttIndividualData.SetToolTip(rbGuardian, _physicalperson == null ? string.Empty :
                    string.Format("{2}{1}является опекуном для{1}{0}", _physicalperson.GetFIO(), Environment.NewLine, (physicaperson == null) ? "[Физлицо не выбрано]" : physicaperson.GetFIO()));
            // Ward tooltip reverses the names: the current person guards the chosen one. With no
            // current person, both tooltips are empty.
            ttIndividualData.SetToolTip(rbCustody, _physicalperson == null ? string.Empty : 
                    string.Format("{0}{1}является опекуном для{1}{2}", _physicalperson.GetFIO(), Environment.NewLine, (physicaperson == null) ? "[Физлицо не выбрано]" : physicaperson.GetFIO()));
        }

        private void rbCustody_CheckedChanged(object sender, EventArgs e)
        {
            // Only new records react. While editing an existing record both radio buttons are
            // disabled, and its stored end date stays.
            if (_curGuardianship == null) return;
            if (!_curGuardianship.is_new) return;
            // This handler is wired to both radio buttons, so it runs twice per switch with the
            // same result. The ward is the chosen person in the ward role and the current person
            // in the guardian role.
            var bd = rbCustody.Checked ? _curGuardianship.Birthday : _physicalperson.Birthday;
            // A ward under 18 gets their 18th birthday as the end date. An adult gets a fixed far
            // date parsed from a string, which is the same value the designer sets as this
            // picker's MaxDate.
            dtpGuardEndDate.Value = GetYears(bd) < 18 ? bd.AddYears(18) : DateTime.Parse("01.01.3001");
        }

        #endregion Поиск опекаемого/опекуна		
    }
}
