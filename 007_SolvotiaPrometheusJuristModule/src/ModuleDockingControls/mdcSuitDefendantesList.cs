/*
 * Shows a suit's defendants as a tree and keeps that tree in step with a SuitDefendant list. Each
 * defendant gets one top-level node, with child nodes for personal data, the ownership interval
 * and registration. Setting Suit copies its period end and account id; a changed AccountId with
 * auto-choose on reloads through GetAccountDefendantes, which queries SuitService and, in share
 * mode, may offer a menu of share holders. Users can add people through a search panel, refresh
 * each defendant, drop one or clear all, and every change of the list goes to
 * OnDefendantesListUpdate subscribers as a copy. SuitService must be assigned before any load or
 * search, and SetButtonsEnabled recomputes button state from the account id, the selection and the
 * enable flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
	/// <summary>
	/// Элемент пользовательского интерфейса для работы со списком ответчиков иска
	/// </summary>
	public class mdcSuitDefendantesList : UserControl
	{
        /// <summary>
        /// Hint text that ctl_Enter puts into the tree's Tag when the tree gets focus with no items
        /// or no selection; OnControlSlaveEnter receivers read it from the sender.
        /// </summary>
        private const string _cChooseDefendant = "Нажмите кнопку \"Добавить\" для назначения ответчика(ов) к данному заявлению.";
		/// <summary>
		/// Backing list for Items. The code clears and refills it in place and never replaces it,
		/// so a reference taken from the Items getter sees every later change.
		/// </summary>
		private List<SuitDefendant> _items = new List<SuitDefendant>();
		/// <summary>
		/// Set only by tree selection; cleared on every reload, on clear and when the selected
		/// defendant is dropped.
		/// </summary>
		private SuitDefendant _item;				// Текущий ответчик - выделенный в дереве
		/// <summary>
		/// Used by every load, refresh, search and age-limit lookup, so it must be set before any
		/// of them runs.
		/// </summary>
		private SuitService _suitService;
		private Suit _suit;
        /// <summary>
        /// Zero means no account: GetAccountDefendantes only clears the list, and SetButtonsEnabled
        /// disables every button.
        /// </summary>
        private long _accountId;
        /// <summary>
        /// Period date passed to the service; it starts at construction time and the Suit setter
        /// overwrites it with the suit's payment period end.
        /// </summary>
        private DateTime _endDate;
        /// <summary>
        /// Share mode: loads pass it to the service and split the result by property fraction, and
        /// the Add button reloads from the account instead of opening the search panel.
        /// </summary>
        private bool _usePart;
        /// <summary>
        /// When null, GetAgeLimit skips the settings lookup and keeps its default of 18.
        /// </summary>
        private HeatRegion _heatRegion;
        
        /// <summary>
        /// Search mode for the manual search panel, replaced only when the parameter dialog returns
        /// OK; the two lawsuit-defendant modes revert to surname search after one selection.
        /// </summary>
        private PhysicalPersonSearchParameter _searchParameter = new PhysicalPersonSearchParameter { SearchBy = ESearchBy.Fio, SearchCriterion = ESearchCriterion.MostMatched };
		/// <summary>
		/// When true, a change of AccountId reloads the list at once; UpdateDefendantes reloads
		/// whatever this holds.
		/// </summary>
		private bool _autoChooseAccountDefendantes = true;
		/// <summary>
		/// The five enable flags below can only disable their buttons; SetButtonsEnabled combines
		/// each one with the account id and the selection.
		/// </summary>
		private bool _btRefreshEnable = true;		// Доступность кнопки [Обновить]
		private bool _btEditorEnable = true;		// Доступность кнопки [Редактор]
		private bool _btDropEnable = true;			// Доступность кнопки [Удалить]
		private bool _btClearEnable = true;			// Доступность кнопки [Очистить]
		private bool _btAddEnable = true;			// Доступность кнопки [Добавить ответчика]
		private bool _btVisible = true;				// Видимость кнопок панели
		private FlatStyle _btFlatStyle = FlatStyle.Standard;	// Стиль кнопок панели
		private string _caption = " Ответчики ";		// Заголовок панели

        // Действие обновлении (изменении) списка ответчиков
        [Category("Action")]
        [Description("Действие обновлении (изменении) списка ответчиков")]
        public event EventHandler<DefendantesListUpdatingArgs> OnDefendantesListUpdate
        {
            add { _onDefendantesListUpdate += value; }
            remove { _onDefendantesListUpdate -= value; }
        }
        /// <summary>
        /// Raised only from SendUpdateEvent, each time with fresh arguments whose list is a copy of
        /// Items.
        /// </summary>
        private event EventHandler<DefendantesListUpdatingArgs> _onDefendantesListUpdate;

        // Действие при получении фокуса любого компонента панели
        [Category("Action")]
        [Description("Действие при получении фокуса любого компонента панели")]
        public event EventHandler OnControlSlaveEnter
        {
            add { _onControlSlaveEnter += value; }
            remove { _onControlSlaveEnter -= value; }
        }
        /// <summary>
        /// Invoked from ctl_Enter with the focused control as sender, and from AfterSelect with the
        /// tree, whose Tag then holds the defendant's text.
        /// </summary>
        private EventHandler _onControlSlaveEnter;

        // Действие нажатии кнопки 'Редактор'
        [Category("Action")]
        [Description("Действие нажатии кнопки 'Редактор'")]
        public event EventHandler OnPhysicalPersonEditorOpenClick
        {
            add { _onOpenEditorClick += value; }
            remove { _onOpenEditorClick -= value; }
        }
        /// <summary>
        /// The Editor button is enabled only while a handler is attached and a defendant is
        /// selected; the click is forwarded with the button as sender.
        /// </summary>
        private EventHandler _onOpenEditorClick;

        public mdcSuitDefendantesList()
        {
            InitializeComponent();
            // The designer code sets no group box text, so the caption field supplies the initial
            // title.
            gbDefendantes.Text = _caption;
            // Search date defaults to now until Suit or EndDate sets another.
            _endDate = DateTime.Now;
        }

        #region [ Public properties ]

        // Тепловой район
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Тепловой район")]
        public HeatRegion HeatRegion
        {
            get { return _heatRegion; }
            set { _heatRegion = value; }
        }

        // Список ответчиков
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Список ответчиков")]
        public List<SuitDefendant> Items
        {
            get
            {
                return _items;
            }
            set
            {
                // Assigning replaces the contents through ReadItems, and null just empties the
                // list and tree. No update event is raised here; callers that need one send it
                // themselves.
                ReadItems(value);
            }
        }

        // Текущий ответчик, выделенный пользователем в дереве
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Текущий ответчик, выделенный пользователем в дереве")]
        public SuitDefendant CurrentItem
        {
            get
            {
                // Read-only; only tree selection and the list-clearing paths change it.
                return _item;
            }
        }

        // Движок юридического модуля
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Движок юридического модуля")]
        public SuitService SuitService
        {
            get { return _suitService; }
            set { _suitService = value; }
        }

        // Короткий номер лицевого счёта
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Короткий номер лицевого счёта")]
        public long AccountId
        {
            get { return _accountId; }
            set
            {
                // Only a real change reloads, so assigning the same id again keeps manually added
                // defendants.
                if (value != _accountId)
                {
                    _accountId = value;
                    if (_autoChooseAccountDefendantes)
                    {
                        // The reload discards every current item, manual additions included.
                        GetAccountDefendantes();
                    }
                }
            }
        }

        // Дата, по которой будет выполняться поиск ответчиков
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Дата, по которой будет выполняться поиск ответчиков")]
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        // Режим выборки ответчиков (без учёта долей собсивенности/с учетом)
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Режим выборки ответчиков (без учёта долей собсивенности/с учетом)")]
        public bool UsePart
        {
            get { return _usePart; }
            set
            {
                if (value != _usePart)
                {
                    // Changing the mode empties the list and tree without reloading and without an
                    // update event, because entries loaded under the other mode no longer fit it.
                    _usePart = value;
                    Items = null;
                }
            }
        }

        // Иск, по отношению к которому физлица являются ответчиками
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Иск, по отношению к которому физлица являются ответчиками")]
        public Suit Suit
		{
			get { return _suit; }
			set
			{
				// Reference comparison: assigning the same Suit object again does nothing.
				if (_suit != value)
				{
                    _suit = value;
                    // Assigning null keeps the previous EndDate and AccountId.
                    if (_suit != null)
                    {
                        // EndDate is set before AccountId so the reload that the AccountId setter
                        // may start already uses the suit's period end. If the new suit has the
                        // same account id as before, no reload happens.
                        EndDate = _suit.PaymentPeriodEnd;
                        AccountId = _suit.AccountId;
                    }
				}
			}
		}

        #endregion [ Public properties ]]

		#region [ Public methods ]]

		/// <summary>
        /// Обновить список ответчиков очистив входящий список
		/// </summary>
		[Description("Обновить список ответчиков очистив входящий список")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public void UpdateDefendantes()
		{
            // Either input is enough to pass this check. A suit whose account id is zero still
            // leads GetAccountDefendantes to clear the list and return.
            if (_accountId == 0 && _suit == null)
            {
                Informant.ShowWarning("Не достаточно вводных данных!", ButtonsSet.Ok);
                return;
            }
            // Unlike the AccountId setter, this reloads regardless of
            // AutoChooseAccountDefendantes.
            GetAccountDefendantes();
		}

		#endregion [ Public methods ]

		#region [ Public properties ]

		// Заголовок панели
		[Category("Appearance")]
		[Description("Заголовок панели")]
        [DefaultValue(typeof(string), " Ответчики: ")]
		public string Caption
		{
			get { return _caption; }
			set
			{
				if (_caption != value)
				{
					_caption = value;
					gbDefendantes.Text = _caption;
					// Repaints the group box at once so the new title shows without waiting for
					// the next paint.
					gbDefendantes.Refresh();
				}
			}
		}

		// Стиль кнопок панели
		[Category("Appearance")]
		[Description("Стиль кнопок панели")]
		[DefaultValue(typeof(FlatStyle), "Standard")]
		public FlatStyle ButtonsFlatStyle
		{
			get { return _btFlatStyle; }
			set
			{
				if (_btFlatStyle != value)
				{
					_btFlatStyle = value;
					// Applies the style to all five buttons together.
					SetFlatStyle();
				}
			}
		}

		// Видимость кнопок панели
		[Category("Appearance")]
		[Description("Видимость кнопок")]
		[DefaultValue(typeof(FlatStyle), "Standard")]
		public bool ButtonsVisible
		{
			get { return _btVisible; }
			set
			{
				if (_btVisible != value)
				{
					_btVisible = value;
					// Also collapses the button column so the tree takes its width.
					SetButtonsVisible();
				}
			}
		}

	    // Доступность кнопки [Обновить]
		[Category("Appearance")]
		[Description("Доступность кнопки [Обновить]")]
        [DefaultValue(typeof(bool), "True")]
		public bool ButtonRefreshEnable
		{
			get { return _btRefreshEnable; }
			set
			{
				if (_btRefreshEnable != value)
				{
					_btRefreshEnable = value;
					// Each enable flag change recomputes all buttons, since their states depend on
					// shared inputs.
					SetButtonsEnabled();
				}
			}
		}

		// Доступность кнопки [Редактор]
		[Category("Appearance")]
		[Description("Доступность кнопки [Редактор]")]
        [DefaultValue(typeof(bool), "True")]
		public bool ButtonEditorEnable
		{
			get { return _btEditorEnable; }
			set
			{
				if (_btEditorEnable != value)
				{
					_btEditorEnable = value;
					SetButtonsEnabled();
				}
			}
		}

        // Доступность кнопки [Добавить]
		[Category("Appearance")]
		[Description("Доступность кнопки [Добавить]")]
        [DefaultValue(typeof(bool), "True")]
		public bool ButtonAddEnable
		{
			get { return _btAddEnable; }
			set
			{
				if (_btAddEnable != value)
				{
					_btAddEnable = value;
					SetButtonsEnabled();
				}
			}
		}

		// Доступность кнопки [Удалить]
		[Category("Appearance")]
		[Description("Доступность кнопки [Удалить]")]
        [DefaultValue(typeof(bool), "True")]
		public bool ButtonDropEnable
		{
			get { return _btDropEnable; }
			set
			{
				if (_btDropEnable != value)
				{
					_btDropEnable = value;
					SetButtonsEnabled();
				}
			}
		}

		// Доступность кнопки [Очистить]
		[Category("Appearance")]
		[Description("Доступность кнопки [Очистить]")]
        [DefaultValue(typeof(bool), "True")]
		public bool ButtonClearEnable
		{
			get { return _btClearEnable; }
			set
			{
				if (_btClearEnable != value)
				{
					_btClearEnable = value;
					SetButtonsEnabled();
				}
			}
		}

		// Автоматически генерировать список ответчиков
		[Category("Appearance")]
        [Description("Автоматически генерировать список ответчиков")]
        [DefaultValue(typeof(bool), "True")]
		public bool AutoChooseAccountDefendantes
		{
			get { return _autoChooseAccountDefendantes; }
			// Only affects later AccountId changes; setting it does not start a load.
			set { _autoChooseAccountDefendantes = value; }
		}

        #endregion [ Public properties ]

        #region [ Private methods ]

        // Добавить ответчика в сетку
        private void CreateNode(SuitDefendant _sd)
        {
            // A null defendant adds no node.
            if (_sd == null) return;

            bool incomplete = false;
            // Child node fonts are sized to match the tree's own font.
            float fontSize = tvSuitDefendantes.Font.Size;

            TreeNode srn = new TreeNode(_sd.fio);
            // Only top-level nodes carry a SuitDefendant in Tag; GetTopNode, FindDefendantNode and
            // AfterSelect rely on that to map any node back to its defendant.
            srn.Tag = _sd;
            srn.NodeFont = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Regular);
            srn.ForeColor = Color.Navy;
            // Owners are shaded light cyan; other defendants get the tree's WhiteSmoke.
            srn.BackColor = _sd.is_owner ? Color.LightCyan : Color.WhiteSmoke;
            srn.ImageIndex = 0;
            // A death date on or before now marks the person as deceased: the date is appended to
            // the name, and the node is struck out and grayed.
            if (_sd.DeathDate <= DateTime.Now)
            {
                srn.Text = string.Format("{0} (Дата смерти {1})", srn.Text, _sd.DeathDate.ToShortDateString());
                srn.NodeFont = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Strikeout | FontStyle.Italic);
                srn.ForeColor = Color.Gray;
            }

            // Group node for personal data; its image turns to the error mark below when any
            // required field is missing.
            TreeNode phn = srn.Nodes.Add("Персональные данные");
            phn.NodeFont = new Font(FontFamily.GenericSansSerif, fontSize);
            phn.ForeColor = Color.Navy;
            phn.ImageIndex = 0;

            TreeNode nftn = phn.Nodes.Add(string.Format("ID: {0}", _sd.Id.ToString()));
            nftn.ImageIndex = 0;

            // Base.DatePeriodMin marks an unknown birthday. Image 1 is the "error" entry and 0 the
            // "ok" entry of imlDefendantState.
            TreeNode bdtn = phn.Nodes.Add(string.Format("Дата рождения: {0}", _sd.Birthday == Base.DatePeriodMin ? "<не указано>" : _sd.Birthday.ToShortDateString()));
            bdtn.ImageIndex = _sd.Birthday == Base.DatePeriodMin ? 1 : 0;

            bdtn = phn.Nodes.Add(string.Format("Место рождения: {0}", _sd.birth_place.Trim().Length == 0 ? "<не указано>" : _sd.birth_place));
            bdtn.ImageIndex = (_sd.birth_place.Trim().Length == 0 ? 1 : 0);

            // Workplace gets no image and does not count toward incompleteness.
            phn.Nodes.Add(string.Format("Место работы: {0}", _sd.WorkingPlace.Trim().Length == 0 ? "<не указано>" : _sd.WorkingPlace));

            bdtn = phn.Nodes.Add(string.Format("Зарегистрирован: {0}", _sd.registration_address));
            // A blank registration address and the placeholder text both count as missing.
            bdtn.ImageIndex = (_sd.registration_address.Trim().Length == 0 ? 1 : (_sd.registration_address.Trim() == "<не указано>" ? 1 : 0));

            bdtn = phn.Nodes.Add(string.Format("Удостоверение личности: {0}", _sd.passport));
            // Likewise, a blank passport and the "no identity document" placeholder both count as
            // missing.
            bdtn.ImageIndex = (_sd.passport.Trim().Length == 0 ? 1 : (_sd.passport.Trim().Equals("<нет удостоверения>") ? 1 : 0));


            // The record is incomplete if the birthday is unknown, the birth place is blank, the
            // registration address is blank or the placeholder, or the passport is blank or the
            // placeholder. For example, a defendant with every field filled except the passport
            // placeholder is incomplete.
            incomplete = _sd.Birthday == Base.DatePeriodMin || _sd.birth_place.Trim().Length == 0 || _sd.registration_address.Trim().Length == 0 || _sd.registration_address.Trim() == "<не указано>" || _sd.passport.Trim().Length == 0 || _sd.passport.Trim() == "<нет удостоверения>";
            if (incomplete)
            {
                phn.ImageIndex = 1;
                // Incomplete records are shown expanded so the flagged fields are visible at once.
                phn.ExpandAll();
                srn.Expand();
            }

                // Интервал ответственного
                if (_sd.is_owner)
                {
                    // The ownership interval appears only for owners. DatePeriodMin shows as
                    // unknown start and DatePeriodMax as ongoing.
                    TreeNode ownern = srn.Nodes.Add("Интервал ответственного");
                    ownern.NodeFont = new Font(FontFamily.GenericSansSerif, fontSize);
                    ownern.ForeColor = Color.Navy;
                    ownern.ImageIndex = 0;

                    nftn = ownern.Nodes.Add(string.Format("Начало: {0}", (_sd.owner_begin == Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin ? "<не известно>" : _sd.owner_begin.ToShortDateString())));
                    nftn.ImageIndex = 0;
                    nftn = ownern.Nodes.Add(string.Format("Конец: {0}", (_sd.owner_end == Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax ? "<по настоящее время>" : _sd.owner_end.ToShortDateString())));
                    nftn.ImageIndex = 0;
                }

                // Регистрация
                TreeNode regn = srn.Nodes.Add("Регистрация по текущему адресу");
                regn.NodeFont = new Font(FontFamily.GenericSansSerif, fontSize);
                regn.ForeColor = Color.Navy;
                regn.ImageIndex = 0;

                // A registration start in year 1, the year of default(DateTime), is taken as no
                // registration record at this address for the suit period.
                if (_sd.registration_begin.Year == 1)
                    regn.Nodes.Add("Информация о регистраци физлица по текущему адресу по периоду иска отсутствует");
                else
                {
                    nftn = regn.Nodes.Add(string.Format("Начало: {0}", _sd.registration_begin.ToShortDateString()));
                    nftn.ImageIndex = 0;
                    nftn = regn.Nodes.Add(string.Format("Конец: {0}", _sd.registration_end == Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax ? "<по настоящее время>" : _sd.registration_end.ToShortDateString()));
                    nftn.ImageIndex = 0;
                }

            // The top node's image mirrors the incomplete flag, so problems show even when the
            // node is collapsed.
            srn.ImageIndex = incomplete ? 1 : 0;
            // Added at the root, level 0, which FindDefendantNode and GetTopNode expect.
            tvSuitDefendantes.Nodes.Add(srn);
        }
        // Добавить объект по списку ответчиков
        private void AddItem(SuitDefendant _sd)
        {
            if (_sd == null) return;

            // List and tree are appended together, so node order matches list order.
            _items.Add(_sd);
            CreateNode(_sd);
        }
        // Отправить событие об обновлении списка ответчиков
        private void SendUpdateEvent()
        {
            // With no subscribers nothing is built or sent.
            if (_onDefendantesListUpdate != null)
            {
                DefendantesListUpdatingArgs args = new DefendantesListUpdatingArgs();
                // Subscribers get a separate list, so adding to or removing from it does not
                // change _items.
                args.list.AddRange(this.Items);
                _onDefendantesListUpdate(this, args);
            }
        }
        // Добавить список ответчиков
        private void ReadItems(List<SuitDefendant> defendantes)
        {
            // The selection is dropped because every node is rebuilt.
            _item = null;
            _items.Clear();
            // BeginUpdate/EndUpdate suppress a repaint per added node.
            tvSuitDefendantes.BeginUpdate();
            tvSuitDefendantes.Nodes.Clear();
            if (defendantes != null)
            {
                for (int i = 0; i < defendantes.Count; i++)
                {
                    AddItem(defendantes[i]);
                }
            }
            tvSuitDefendantes.EndUpdate();
            // Recomputes buttons because the item count and selection changed. No update event is
            // raised.
            SetButtonsEnabled();
        }
        // Найти вершину дерева
        private TreeNode GetTopNode(TreeNode _node)
        {
            tvSuitDefendantes.BeginUpdate();
            TreeNode tn = _node;
            // Climbs parents until level 0, so a click on any child resolves to the defendant's
            // root node.
            while (tn.Level != 0)
            {
                tn = tn.Parent;
            }
            tvSuitDefendantes.EndUpdate();
            return tn;
        }
        // Найти узел соответствующий объекту списка
        private TreeNode FindDefendantNode(SuitDefendant defendant)
        {
            // Placeholder with a null Tag; if no root matches it stays in place and the method
            // returns null.
            TreeNode srn = new TreeNode();
            for (int i = 1; i <= tvSuitDefendantes.Nodes.Count; i++)
            {
                // Matches by Id, so a different SuitDefendant instance with the same Id finds the
                // first root node carrying that Id.
                if (tvSuitDefendantes.Nodes[i - 1].Level == 0 && ((SuitDefendant)tvSuitDefendantes.Nodes[i - 1].Tag).Id == defendant.Id)
                {
                    srn = tvSuitDefendantes.Nodes[i - 1];
                    break;
                }
            }
            if (srn.Tag != null)
                return srn;
            else
                return null;
        }
        // Включить/отключить кнопки
        private void SetButtonsEnabled()
        {
            // Every button needs a non-zero account. For example, with account 0 all five are
            // disabled whatever the flags say.
            bool hasAccount = _accountId != 0;

            btRefresh.Enabled = (_btRefreshEnable ? (hasAccount) : false);
            btAdd.Enabled = (_btAddEnable ? (hasAccount) : false);
            // With an account and all flags on, Refresh and Add are enabled; Editor needs a
            // handler and a selection, Drop needs a selection, and Clear needs at least one item.
            btOpenEditor.Enabled = (_btEditorEnable ? (hasAccount ? _onOpenEditorClick != null && CurrentItem != null : hasAccount) : false);
            btDrop.Enabled = (_btDropEnable ? (hasAccount ? CurrentItem != null : hasAccount) : false);
            btClear.Enabled = (_btClearEnable ? (hasAccount ? Items.Count > 0 : hasAccount) : false);
        }
        // Установить стиль кнопок
        private void SetFlatStyle()
        {
            btRefresh.FlatStyle = _btFlatStyle;
            btAdd.FlatStyle = _btFlatStyle;
            btOpenEditor.FlatStyle = _btFlatStyle;
            btDrop.FlatStyle = _btFlatStyle;
            btClear.FlatStyle = _btFlatStyle;
        }
        // Установить видимость кнопок
        private void SetButtonsVisible()
        {
            pnButtons.Visible = _btVisible;
            // 85 matches the designer's absolute width of the button column; 0 lets the tree fill
            // the row.
            tlpDefendantes.ColumnStyles[0].Width = _btVisible ? 85 : 0;
        }

        // Получить собственников по текущему лицевому счету
        private void GetAccountDefendantes()
        {
            // Clears first, so a failed or empty query leaves an empty list and tree.
            _item = null;
            _items.Clear();
            tvSuitDefendantes.Nodes.Clear();
            SetButtonsEnabled();

            // With no account, only the clear and button update happen.
            if (_accountId == 0) return;
            
            // The wait cursor is restored in finally even when the service call throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                IEnumerable<SuitDefendant> sdItems = SuitService.GetAccountDefendants(_accountId, _endDate, _usePart);
                if (sdItems != null)
                {
                    if (_usePart)
                    {
                        // Shares are fractions that are not whole, plus exactly 1/1; owners are
                        // rows marked -1/-1. For example, rows 1/2, 1/2 and -1/-1 give two shares
                        // and one owner, while a row of 2/2 falls in neither set.
                        IEnumerable<SuitDefendant> sdShares = sdItems.Where(item => item.numerator_property != item.denominator_property || (item.numerator_property.Equals(1L) && item.numerator_property == item.denominator_property));
                        IEnumerable<SuitDefendant> sdOwners = sdItems.Where(item => item.numerator_property == item.denominator_property && item.numerator_property == -1);
                        if (sdShares != null && sdShares.Count() > 0)
                        {
                            // A single share holder needs no choice, so the whole result, owners
                            // included, becomes the list.
                            if (sdShares.Count() == 1)
                            {
                                Items = sdItems.ToList();
                            }
                            else
                            {
                                // With several share holders, each gets a menu item whose Tag is
                                // the holder; choosing one runs onChooseOwner_Click.
                                ContextMenuStrip cms = new ContextMenuStrip();
                                ToolStripMenuItem tsmi;

                                foreach (SuitDefendant item in sdShares)
                                {
                                    tsmi = new ToolStripMenuItem();
                                    tsmi.Text = string.Format("{0}, собственник {1}/{2} доли", item.fio, item.numerator_property, item.denominator_property);
                                    tsmi.Tag = item;
                                    tsmi.Click += onChooseOwner_Click;
                                    cms.Items.Add(tsmi);
                                }
                                if (sdOwners != null && sdOwners.Count() > 0)
                                {
                                    // The -1/-1 owners are listed now; a chosen share holder is
                                    // put in front of them later.
                                    Items = sdOwners.ToList();
                                }
                                // Shown just under the mouse pointer. The code continues at once,
                                // so the update event below fires with owners only, and choosing a
                                // holder sends a second event.
                                cms.Show(new Point(MousePosition.X - 2, MousePosition.Y - 2));
                            }
                        }
                        else
                        {
                            // No share rows at all: a warning is shown and the list stays empty.
                            Informant.ShowWarning("Ошибка данных", string.Format("Собственники по данному адресу не указаны!{0}Для указания собственников используйте форму \"Редактор лицевого счёта\" - кнопка \"Собственники\".", Environment.NewLine), ButtonsSet.Ok);
                        }
                    }
                    else
                    {
                        Items = sdItems.ToList();
                    }
                }
                // Sent even when the service returned null, so subscribers see the cleared list.
                SendUpdateEvent();
            }
            catch (Exception ex)
            {
                // Errors are reported and the list keeps whatever was cleared or filled before the
                // failure.
                Informant.ShowError(ex, "developer@mail.example");
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // The list may have changed inside try, so buttons are recomputed here.
                SetButtonsEnabled();
            }
        }

        // Выбрать владельца объекта
        private void onChooseOwner_Click(object sender, EventArgs e)
        {
            // Tag holds the share holder attached in GetAccountDefendantes.
            SuitDefendant owner = (SuitDefendant)((ToolStripMenuItem)sender).Tag;
            if (owner != null)
            {
                List<SuitDefendant> defendants = new List<SuitDefendant>();
                // The chosen holder goes before the current items, and the Items setter rebuilds
                // the whole tree.
                defendants.AddRange(Items.ToArray());
                defendants.Insert(0, owner);
                Items = defendants;
            }
            // Sent even when the Tag held no defendant.
            SendUpdateEvent();
        }

		// Показать панель поиска
		private void ShowChooseDefendantPanel()
		{
			pnChooseDefendant.Visible = true;
			// Each opening starts with empty search text.
			btbChooseDefendant.Text = "";
			btbChooseDefendant.Focus();
		}
		// Скрыть панель поиска
		private void HideChooseDefendantPanel()
		{
			pnChooseDefendant.Visible = false;
			// Focus goes back to Add when the panel closes.
			btAdd.Focus();
		}

		// Вызвать форму установки параметров поиска физлица
		private void ShowPhysicalpersonSearchParameters()
		{
			// The dialog starts from the current parameters; only an OK result replaces them.
			_searchMenu objSearchMenu = new _searchMenu();
			objSearchMenu.SearchParameter = _searchParameter;
			objSearchMenu.ShowDialog(this);
			if (objSearchMenu.DialogResult == DialogResult.OK)
			{
				_searchParameter = objSearchMenu.SearchParameter;
			}
			objSearchMenu = null;
		}

		// Получить список физлиц - ответчиков по ключевде
		private List<SuitDefendant> SearchPhysicalpersons(string conditionStr)
		{
			// Returns an empty list, never null, when the service finds nothing.
			List<SuitDefendant> items = new List<SuitDefendant>();
			IEnumerable<PhysicalPerson> physicalpersons = SuitService.SearchPhysicalpersons(conditionStr);
			if (physicalpersons != null)
			{
				List<PhysicalPerson> lPp = physicalpersons.ToList();
				SuitDefendant defendant;
				foreach (PhysicalPerson pp in lPp)
				{
					// Each found person is wrapped in a new SuitDefendant built with -1 and filled
					// by InheritWithPhysicalperson.
					defendant = new SuitDefendant(-1);
					defendant.InheritWithPhysicalperson(pp);
					items.Add(defendant);
				}
			}
			return items;
		}
        #endregion [ Private methods ]

		#region [ Private events ]


		// Выбор ответчиков вручную
		private void btAdd_Click(object sender, EventArgs e)
		{
            // In share mode, defendants come from ownership shares, so Add reloads from the
            // account instead of searching by person.
            if (_usePart)
            {
                GetAccountDefendantes();
            }
            else
            {
                ShowChooseDefendantPanel();
            }
		}

		// Обновить список ответчиков на основании введенных данных по лицевому счету и времени
		private void btRefresh_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			tvSuitDefendantes.BeginUpdate();
			tvSuitDefendantes.Nodes.Clear();
            // With an empty list, Refresh does a full load from the account.
            if (_items.Count == 0)
            {
                GetAccountDefendantes();
            }
            else
            {
                _item = null;

                List<SuitDefendant> itemDefendantes = new List<SuitDefendant>();
                // Snapshot of the current items; each is then fetched again by person for the
                // account at the end of the month of _endDate.
                itemDefendantes.AddRange(_items);
                _items.Clear();
                SuitDefendant uiDefendant;
                for (int i = 0; i < itemDefendantes.Count; i++)
                {
                    try
                    {
                        uiDefendant = SuitService.GetAccountDefendantByPhysicalPerson(_accountId, itemDefendantes[i].Id, SuitService.EndOfMonth(this._endDate), _usePart);
                        if (uiDefendant == null) // Если собственник не был найден, то ответчика в список добавлять не будем
                        {
                            continue;
                        }
                        // The manual flag is copied from the old entry onto the freshly fetched
                        // one.
                        uiDefendant.is_manual = itemDefendantes[i].is_manual;
                        AddItem(uiDefendant);
                    }
                    catch (Exception ex)
                    {
                        Informant.ShowError(ex, "developer@mail.example");
                        // The first error stops the loop, and items after the failing one are left
                        // out of the list.
                        break;
                    }
                }
                SetButtonsEnabled();
                SendUpdateEvent();
            }

			tvSuitDefendantes.EndUpdate();
			// Raises the focus notification so receivers get updated hint text for the rebuilt
			// tree.
			ctl_Enter(tvSuitDefendantes, null);
			Cursor.Current = Cursors.Default;
		}

		// Очистить список ответчиков
		private void btClear_Click(object sender, EventArgs e)
		{
            // canClear stays true while every item may be removed, and an empty list always clears. An
            // item blocks clearing when writ_id is not -1, or when the suit has a partial share
            // and the item holds exactly that share. For example, with a suit of 1/3, an item of
            // 1/3 blocks and an item of 2/3 does not. When the suit fraction is whole, no share
            // check applies.
            bool canClear = true;
            foreach (SuitDefendant item in _items)
            {
                canClear = (item.writ_id == -1);
                if (canClear && _suit != null)
                {
                    canClear = (_suit.Numerator != _suit.Denominator
                        ? (item.numerator_property.Equals(_suit.Numerator) && item.denominator_property.Equals(_suit.Denominator) ? false : true)
                        : true);
                }
                if (!canClear)
                {
                    // The first blocking item decides the outcome; the rest are not checked.
                    break;
                }
            }
            if (!canClear)
            {
                Informant.ShowCancel("В Н И М А Н И Е!!!", string.Format("Невозможно очистить ответчиков, так как один или несколько из них является(ются) должником(ами) в исполнительном произвостве,{0}или является владельцем части доли долга по данному документу!", Environment.NewLine), ButtonsSet.Ok);
                return;
            }

			// Only reached when no item blocks. The tree and list are emptied together and
			// subscribers are told.
			_items.Clear();
			_item = null;
			tvSuitDefendantes.Nodes.Clear();
			SendUpdateEvent();
		}

		// Изменилось состояние выделения в дереве ответчиков
		private void tvSuitDefendantes_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Runs both before and after updating _item; only the second call reflects the new
			// selection in Drop and Editor.
			SetButtonsEnabled();
			TreeNode tn = GetTopNode(e.Node);
			// Only root nodes carry a defendant, so a null Tag stops here.
			if (tn.Tag == null) return;

			SuitDefendant defendant = (SuitDefendant)tn.Tag;
			if (defendant == null) return;

			// Notifies only when the selection moves to a defendant with another Id. The tree's
			// Tag gets the defendant's text for the receiver to read.
			if (_item == null || _item.Id != defendant.Id)
			{
				_item = defendant;
				if (_onControlSlaveEnter != null)
				{
					tvSuitDefendantes.Tag = _item.ToString();
					_onControlSlaveEnter(tvSuitDefendantes, new EventArgs());
				}
			}
			SetButtonsEnabled();
		}
		
		// Фокус получен элементом управления
		private void ctl_Enter(object sender, EventArgs e)
		{
			// Without a subscriber there is nothing to notify.
			if (_onControlSlaveEnter == null) return;
			Control sC = sender as Control;
			if (sC == null) return;

			if (sC is TreeView)
			{
				// The hint is stored only when nothing is selected; otherwise the Tag set in
				// AfterSelect stays.
				if (_items.Count == 0 || _item == null)
				{
					sC.Tag = _cChooseDefendant;
				}
			}
			_onControlSlaveEnter(sC, e);
		}

		#region [ Методы управления визиардом поиска ответчика ]]

		// Нажатия клавиш в строке поиска
		private void btbChooseDefendant_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter runs the search and Escape closes the panel; both mark the key as handled.
			if (e.KeyCode == Keys.Return)
			{
				miFindPhysicalPerson_Click(sender, null);
				e.Handled = true;
			}
			if (e.KeyCode == Keys.Escape)
			{
				HideChooseDefendantPanel();
				e.Handled = true;
			}
		}

		// Получить количество полных лет
		private int FullYears(DateTime birthDay)
		{
			int ret;
			// A birth year not before the current year gives 0.
			if (DateTime.Now.Year <= birthDay.Year) return 0;
			ret = DateTime.Now.Year - birthDay.Year;
			// One year is subtracted if the birthday's day of year is still ahead. For example,
			// birth day of year 200, today's day of year 150, 30 years apart gives 29.
			if (birthDay.DayOfYear > DateTime.Now.DayOfYear) ret -= 1;
			return ret;
		}

        // Получить возраст ответчика
        private int GetAgeLimit()
        {
            // Default limit of 18, replaced by a non-empty "age_limit" value in the region's
            // "OtherParameters" settings.
            int ret = 18;
            if (_heatRegion != null)
            {
                List<JuristSettingValue> lSet = _suitService.GetSettingValues("OtherParameters", _heatRegion.Id);
                if (lSet != null && lSet.Count > 0)
                {
                    JuristSettingValue jsV = lSet.FirstOrDefault(item => item.msv_sub_category.Equals("age_limit"));
                    if (jsV != null)
                    {
                        ret = string.IsNullOrEmpty(jsV.msv_value) ? ret : Convert.ToInt16(jsV.msv_value);
                    }
                }
            }
            return ret;
        }

		// Выбор из списка найденых физлиц
		private void btbChooseDefendant_ItemSelected(object sender, ItemSelectedEventArgs e)
		{
			// A null selection is ignored.
			if (e.Item == null)
			{
				return;
			}

			SuitDefendant defendant = (SuitDefendant)e.Item;
            // Rejects people who died on or before the suit's payment period start, or before now
            // when there is no suit.
            if (defendant.DeathDate <= (_suit == null ? DateTime.Now : _suit.PaymentPeriodStart))
            {
                Informant.ShowWarning(string.Format(@"У физлица {0}{1}дата смерти {2}{1}Ответчик не добавлен.", defendant.fio, Environment.NewLine, defendant.DeathDate.ToShortDateString()), ButtonsSet.Ok);
                return;
            }

			// Duplicates are detected by Id.
			SuitDefendant check = _items.Find(d => d.Id == defendant.Id);
			if (check != null)
			{
				Informant.ShowWarning(string.Format(@"Физлицо {0}{1}уже является ответчиком!{1}Ответчик не добавлен.", defendant.fio, Environment.NewLine), ButtonsSet.Ok);
				return;
			}

            // People younger than the limit are rejected. For example, with a limit of 18, a
            // 17-year-old is not added.
            int ageLimit = GetAgeLimit();
            int age = FullYears(defendant.Birthday);
            if (age < ageLimit)
            {
                Informant.ShowWarning(string.Format(@"Физлицу {0}{2}не исполнилось {1} лет!{2}Ответчик не добавлен.", defendant.fio, ageLimit, Environment.NewLine), ButtonsSet.Ok);
                return;
            }

			try
			{
				// Fetched again for the account at month end, always without share mode. A null
				// result adds nothing, but finally still closes the panel and sends an event.
				defendant = SuitService.GetAccountDefendantByPhysicalPerson(_accountId, defendant.Id, SuitService.EndOfMonth(_endDate), false);
				if (defendant == null)
				{
					return;
				}
				defendant.is_manual = true;
				AddItem(defendant);

				// Finds the new node by Id and marks it checked.
				TreeNode tnDefendant = FindDefendantNode(defendant); 
				tnDefendant.Checked = true;
			}
			catch (Exception ex)
			{
				Informant.ShowError(ex);
			}
			finally
			{
				HideChooseDefendantPanel();
				SetButtonsEnabled();
                SendUpdateEvent();
                // The lawsuit-defendant search modes last for one selection only, then fall back
                // to surname search.
                if (_searchParameter.SearchBy == ESearchBy.LawsuitDefendant || _searchParameter.SearchBy == ESearchBy.LastLawsuitDefendant)
                {
                    _searchParameter.SearchBy = ESearchBy.Surname;
                }
			}
		}

		// Выполнить поиск физлица
		private void miFindPhysicalPerson_Click(object sender, EventArgs e)
		{
			// Blank input does not search.
			if (btbChooseDefendant.Text.Trim().Length == 0)
			{
				return;
			}
			List<SuitDefendant> physicalpersons = SearchPhysicalpersons(_searchParameter.GetConditionStr(btbChooseDefendant.Text));
			if (physicalpersons == null || physicalpersons.Count() == 0)
			{
				Informant.ShowInformation("Ничего не найдено!");
				return;
			}
			// A single match skips the choice list and goes straight to selection.
			if (physicalpersons.Count() == 1)
			{
				btbChooseDefendant_ItemSelected(btbChooseDefendant, new ItemSelectedEventArgs { Index = 0, Item = physicalpersons.ToArray()[0] });
				return;
			}
            // Several matches are offered in the box's list; the pick arrives through
            // ItemSelected.
            btbChooseDefendant.ShowItemsToChoose(physicalpersons.Cast<object>().ToList());
		}

		// Вызвать форму параметров поиска элемента
		private void miPhysicalPersonSearchParameter_Click(object sender, EventArgs e)
		{
			ShowPhysicalpersonSearchParameters();
		}

		// Покинут элемент управления
		private void btbChooseDefendant_Leave(object sender, EventArgs e)
		{
			// Losing focus closes the search panel.
			HideChooseDefendantPanel();
		}

		// Нажатие кнопки в строке поиска
		private void btbChooseDefendant_ClickButton(object sender, EventArgs e)
		{
			// With empty text the button opens the parameter dialog; otherwise it shows earlier
			// results, or the search menu right-aligned under the box.
			if (string.IsNullOrEmpty(btbChooseDefendant.Text.Trim()))
			{
				ShowPhysicalpersonSearchParameters();
				btbChooseDefendant.Focus();
			}
			else
			{
				if (btbChooseDefendant.Items != null)
				{
					if (btbChooseDefendant.Items.Count > 0)
					{
                        btbChooseDefendant.ShowItemsToChoose(btbChooseDefendant.Items);
					}
					else
					{
						btbChooseDefendant.ContextMenuStrip.Show(btbChooseDefendant, new Point(btbChooseDefendant.Width - cmsSearsch.Width, btbChooseDefendant.Height - 1));
					}
				}
				else
				{
					btbChooseDefendant.ContextMenuStrip.Show(btbChooseDefendant, new Point(btbChooseDefendant.Width - cmsSearsch.Width, btbChooseDefendant.Height - 1));
				}
			}
		}

		#endregion [ Методы управления визиардом поиска ответчика ]

		// Удалить выделенного ответчика
		private void btDrop_Click(object sender, EventArgs e)
		{
			// Needs a selected defendant and its tree node.
			if (_item == null)
			{
				return;
			}

			TreeNode tn = FindDefendantNode(_item);
			if (tn ==  null)
			{
				return;
			}
			// Same blocking rules as Clear: writ debtors, and holders of exactly the suit's
			// partial share, cannot be removed.
			if (_item.writ_id != -1)
			{
				Informant.ShowWarning(string.Format(@"Невозможно удалить ответчика ""{0}""{1}Так как он является должником в исполнительном произвостве по данному документу!", _item.fio, Environment.NewLine), ButtonsSet.Ok);
				return;
			}
            if (_suit != null && _suit.Numerator != _suit.Denominator && _item.numerator_property.Equals(_suit.Numerator) && _item.denominator_property.Equals(_suit.Denominator))
            {
                Informant.ShowWarning(string.Format(@"Невозможно удалить ответчика ""{0}""{1}Так как он является владельцем доли долга по данному документу!", _item.fio, Environment.NewLine), ButtonsSet.Ok);
                return;
            }

			if (Informant.ShowQuestion("Подтвердите удаление", string.Format("Удалить ответчика{1}{0}?", _item.fio, Environment.NewLine), DialogType.Plain) == DialogResult.Yes)
			{
				tvSuitDefendantes.BeginUpdate();
				// Removes the selected instance by reference; the node is removed separately.
				_items.RemoveAt(_items.IndexOf(_item));
				_item = null;
				tn.Remove();
				tvSuitDefendantes.EndUpdate();
				SetButtonsEnabled();
				SendUpdateEvent();
				// Refreshes the hint text, since nothing is selected after removal.
				ctl_Enter(tvSuitDefendantes, new EventArgs());
			}
		}

        // Редактор физлица
        private void btOpenEditor_Click(object sender, EventArgs e)
        {
            if (_onOpenEditorClick != null)
            {
                _onOpenEditorClick(sender, e);
            }
        }

		#endregion [ Private events ]

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the buttons in an 85-wide left column and the tree on the right, with the
        /// search panel docked at the bottom and hidden. The image list keys ok, error and choosing
        /// map to indexes 0, 1 and 2, which CreateNode and SelectedImageIndex use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdcSuitDefendantesList));
            this.pnSuitDefendantesList = new System.Windows.Forms.Panel();
            this.pnSuitDefendants = new System.Windows.Forms.Panel();
            this.gbDefendantes = new System.Windows.Forms.GroupBox();
            this.tlpDefendantes = new System.Windows.Forms.TableLayoutPanel();
            this.tvSuitDefendantes = new System.Windows.Forms.TreeView();
            this.imlDefendantState = new System.Windows.Forms.ImageList(this.components);
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btAdd = new System.Windows.Forms.Button();
            this.btOpenEditor = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btDrop = new System.Windows.Forms.Button();
            this.btRefresh = new System.Windows.Forms.Button();
            this.pnChooseDefendant = new System.Windows.Forms.Panel();
            this.btbChooseDefendant = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(this.components);
            this.cmsSearsch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miFindPhysicalPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhysicalPersonSearchParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.pnSuitDefendantesList.SuspendLayout();
            this.pnSuitDefendants.SuspendLayout();
            this.gbDefendantes.SuspendLayout();
            this.tlpDefendantes.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.pnChooseDefendant.SuspendLayout();
            this.cmsSearsch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSuitDefendantesList
            // 
            this.pnSuitDefendantesList.Controls.Add(this.pnSuitDefendants);
            this.pnSuitDefendantesList.Controls.Add(this.pnChooseDefendant);
            this.pnSuitDefendantesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSuitDefendantesList.Location = new System.Drawing.Point(0, 0);
            this.pnSuitDefendantesList.Name = "pnSuitDefendantesList";
            this.pnSuitDefendantesList.Size = new System.Drawing.Size(859, 199);
            this.pnSuitDefendantesList.TabIndex = 30;
            // 
            // pnSuitDefendants
            // 
            this.pnSuitDefendants.AutoScroll = true;
            this.pnSuitDefendants.Controls.Add(this.gbDefendantes);
            this.pnSuitDefendants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSuitDefendants.Location = new System.Drawing.Point(0, 0);
            this.pnSuitDefendants.Name = "pnSuitDefendants";
            this.pnSuitDefendants.Size = new System.Drawing.Size(859, 162);
            this.pnSuitDefendants.TabIndex = 28;
            // 
            // gbDefendantes
            // 
            this.gbDefendantes.Controls.Add(this.tlpDefendantes);
            this.gbDefendantes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDefendantes.Location = new System.Drawing.Point(0, 0);
            this.gbDefendantes.Name = "gbDefendantes";
            this.gbDefendantes.Size = new System.Drawing.Size(859, 162);
            this.gbDefendantes.TabIndex = 27;
            this.gbDefendantes.TabStop = false;
            // 
            // tlpDefendantes
            // 
            this.tlpDefendantes.ColumnCount = 2;
            this.tlpDefendantes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpDefendantes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDefendantes.Controls.Add(this.tvSuitDefendantes, 1, 0);
            this.tlpDefendantes.Controls.Add(this.pnButtons, 0, 0);
            this.tlpDefendantes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDefendantes.Location = new System.Drawing.Point(3, 16);
            this.tlpDefendantes.Name = "tlpDefendantes";
            this.tlpDefendantes.RowCount = 1;
            this.tlpDefendantes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDefendantes.Size = new System.Drawing.Size(853, 143);
            this.tlpDefendantes.TabIndex = 6;
            // 
            // tvSuitDefendantes
            // 
            this.tvSuitDefendantes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvSuitDefendantes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSuitDefendantes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvSuitDefendantes.HideSelection = false;
            this.tvSuitDefendantes.ImageIndex = 0;
            this.tvSuitDefendantes.ImageList = this.imlDefendantState;
            this.tvSuitDefendantes.Location = new System.Drawing.Point(88, 3);
            this.tvSuitDefendantes.Name = "tvSuitDefendantes";
            this.tvSuitDefendantes.SelectedImageIndex = 2;
            this.tvSuitDefendantes.Size = new System.Drawing.Size(762, 137);
            this.tvSuitDefendantes.TabIndex = 0;
            this.tvSuitDefendantes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSuitDefendantes_AfterSelect);
            this.tvSuitDefendantes.Enter += new System.EventHandler(this.ctl_Enter);
            // 
            // imlDefendantState
            // 
            this.imlDefendantState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDefendantState.ImageStream")));
            this.imlDefendantState.TransparentColor = System.Drawing.Color.Transparent;
            this.imlDefendantState.Images.SetKeyName(0, "ok");
            this.imlDefendantState.Images.SetKeyName(1, "error");
            this.imlDefendantState.Images.SetKeyName(2, "choosing");
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btAdd);
            this.pnButtons.Controls.Add(this.btOpenEditor);
            this.pnButtons.Controls.Add(this.btClear);
            this.pnButtons.Controls.Add(this.btDrop);
            this.pnButtons.Controls.Add(this.btRefresh);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnButtons.Location = new System.Drawing.Point(3, 3);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(79, 137);
            this.pnButtons.TabIndex = 7;
            // 
            // btAdd
            // 
            this.btAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAdd.Location = new System.Drawing.Point(3, 56);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 2;
            this.btAdd.Tag = "Нажмите для добавления ответчика к заявлению";
            this.btAdd.Text = "Добавить";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btAdd.Enter += new System.EventHandler(this.ctl_Enter);
            // 
            // btOpenEditor
            // 
            this.btOpenEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOpenEditor.Enabled = false;
            this.btOpenEditor.Location = new System.Drawing.Point(3, 29);
            this.btOpenEditor.Name = "btOpenEditor";
            this.btOpenEditor.Size = new System.Drawing.Size(75, 23);
            this.btOpenEditor.TabIndex = 1;
            this.btOpenEditor.Tag = "Нажмите для вызова формы редактора физлица";
            this.btOpenEditor.Text = "Редактор";
            this.btOpenEditor.UseVisualStyleBackColor = true;
            this.btOpenEditor.Click += new System.EventHandler(this.btOpenEditor_Click);
            this.btOpenEditor.Enter += new System.EventHandler(this.ctl_Enter);
            // 
            // btClear
            // 
            this.btClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClear.Enabled = false;
            this.btClear.Location = new System.Drawing.Point(3, 110);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 4;
            this.btClear.Tag = "Нажмите для удаления всех ответчиков";
            this.btClear.Text = "Очистить";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.btClear.Enter += new System.EventHandler(this.ctl_Enter);
            // 
            // btDrop
            // 
            this.btDrop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDrop.Enabled = false;
            this.btDrop.Location = new System.Drawing.Point(3, 83);
            this.btDrop.Name = "btDrop";
            this.btDrop.Size = new System.Drawing.Size(75, 23);
            this.btDrop.TabIndex = 3;
            this.btDrop.Tag = "Нажмите для удаления выделеного ответчика";
            this.btDrop.Text = "Удалить";
            this.btDrop.UseVisualStyleBackColor = true;
            this.btDrop.Click += new System.EventHandler(this.btDrop_Click);
            this.btDrop.Enter += new System.EventHandler(this.ctl_Enter);
            // 
            // btRefresh
            // 
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.Location = new System.Drawing.Point(3, 2);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Tag = "Нажмите для обновления данных в сетке";
            this.btRefresh.Text = "Обновить";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            this.btRefresh.Enter += new System.EventHandler(this.ctl_Enter);
            // 
            // pnChooseDefendant
            // 
            this.pnChooseDefendant.Controls.Add(this.btbChooseDefendant);
            this.pnChooseDefendant.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnChooseDefendant.Location = new System.Drawing.Point(0, 162);
            this.pnChooseDefendant.Name = "pnChooseDefendant";
            this.pnChooseDefendant.Size = new System.Drawing.Size(859, 37);
            this.pnChooseDefendant.TabIndex = 0;
            this.pnChooseDefendant.Visible = false;
            // 
            // btbChooseDefendant
            // 
            this.btbChooseDefendant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btbChooseDefendant.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btbChooseDefendant.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbChooseDefendant.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btbChooseDefendant.ContextMenuStrip = this.cmsSearsch;
            this.btbChooseDefendant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btbChooseDefendant.Location = new System.Drawing.Point(9, 8);
            this.btbChooseDefendant.MenuBackColor = System.Drawing.Color.WhiteSmoke;
            this.btbChooseDefendant.MenuForeColor = System.Drawing.Color.Black;
            this.btbChooseDefendant.MenuHigBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbChooseDefendant.MenuHigForeColor = System.Drawing.Color.MidnightBlue;
            this.btbChooseDefendant.Name = "btbChooseDefendant";
            this.btbChooseDefendant.Size = new System.Drawing.Size(843, 21);
            this.btbChooseDefendant.TabIndex = 1;
            this.btbChooseDefendant.Tag = "Укажите здесь Фамилию, Имя ответчика и нажмите клавишу \"Enter\", или нажмите клавишу \"Esc\" для выхода";
            this.btbChooseDefendant.UseItemsHeigth = true;
            this.btbChooseDefendant.ItemSelected += new System.EventHandler<Solvotia.Prometheus.Infrastructure.Components.Structures.ItemSelectedEventArgs>(this.btbChooseDefendant_ItemSelected);
            this.btbChooseDefendant.ClickButton += new System.EventHandler(this.btbChooseDefendant_ClickButton);
            this.btbChooseDefendant.Enter += new System.EventHandler(this.ctl_Enter);
            this.btbChooseDefendant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btbChooseDefendant_KeyDown);
            this.btbChooseDefendant.Leave += new System.EventHandler(this.btbChooseDefendant_Leave);
            // 
            // cmsSearsch
            // 
            this.cmsSearsch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFindPhysicalPerson,
            this.miPhysicalPersonSearchParameter});
            this.cmsSearsch.Name = "cmsSearsch";
            this.cmsSearsch.Size = new System.Drawing.Size(172, 48);
            // 
            // miFindPhysicalPerson
            // 
            this.miFindPhysicalPerson.Name = "miFindPhysicalPerson";
            this.miFindPhysicalPerson.Size = new System.Drawing.Size(171, 22);
            this.miFindPhysicalPerson.Text = "Найти";
            this.miFindPhysicalPerson.Click += new System.EventHandler(this.miFindPhysicalPerson_Click);
            // 
            // miPhysicalPersonSearchParameter
            // 
            this.miPhysicalPersonSearchParameter.Name = "miPhysicalPersonSearchParameter";
            this.miPhysicalPersonSearchParameter.Size = new System.Drawing.Size(171, 22);
            this.miPhysicalPersonSearchParameter.Text = "Параметр поиска";
            this.miPhysicalPersonSearchParameter.Click += new System.EventHandler(this.miPhysicalPersonSearchParameter_Click);
            // 
            // mdcSuitDefendantesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnSuitDefendantesList);
            this.Name = "mdcSuitDefendantesList";
            this.Size = new System.Drawing.Size(859, 199);
            this.pnSuitDefendantesList.ResumeLayout(false);
            this.pnSuitDefendants.ResumeLayout(false);
            this.gbDefendantes.ResumeLayout(false);
            this.tlpDefendantes.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.pnChooseDefendant.ResumeLayout(false);
            this.pnChooseDefendant.PerformLayout();
            this.cmsSearsch.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnSuitDefendantesList;
        private System.Windows.Forms.Panel pnSuitDefendants;
        private System.Windows.Forms.GroupBox gbDefendantes;
        /// <summary>
        /// Its root nodes each carry one SuitDefendant in Tag; child nodes carry none.
        /// </summary>
        private System.Windows.Forms.TreeView tvSuitDefendantes;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Panel pnChooseDefendant;
        /// <summary>
        /// Search box of the add panel; its context menu is cmsSearsch, offering search and search
        /// parameters.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbChooseDefendant;
        private System.Windows.Forms.ContextMenuStrip cmsSearsch;
        private System.Windows.Forms.ToolStripMenuItem miFindPhysicalPerson;
        private System.Windows.Forms.ToolStripMenuItem miPhysicalPersonSearchParameter;
        private System.Windows.Forms.ImageList imlDefendantState;
        private System.Windows.Forms.TableLayoutPanel tlpDefendantes;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btOpenEditor;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btDrop;
	}
}
