/*
 * A TextBox with a search button docked inside its right edge lets the user pick an object from a
 * list, and the chosen object becomes both Item and the displayed Text. A button click or the Down
 * key goes to OnButtonClick, which either raises the ClickButton handlers or opens a
 * ButtonTextBoxMenu through ShowItemsToChoose. A selection from that menu comes back through
 * _menuItemSelected, which stores the object and raises ItemSelected. The button is built when the
 * control is first created, and the text's right margin is set to the button's width so text does
 * not run under it. Clearing the text also clears Item.
 */
namespace Solvotia.Prometheus.Infrastructure.Components
{
    using Solvotia.Prometheus.Infrastructure.Components.Properties;
    using Solvotia.Prometheus.Infrastructure.Components.Structures;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// ButtonTextBox Class
    /// </summary>
    [ToolboxBitmap(typeof(ButtonTextBox), "slice")]
    public partial class ButtonTextBox : TextBox
    {
        /// <summary>
        /// Stays null until DoCreate runs from OnCreateControl, so members that touch the button
        /// check for null first.
        /// </summary>
        private Button _chButton;
        /// <summary>
        /// Backs the ClickButton event; while any handler is attached, the button opens no menu and
        /// runs these handlers instead.
        /// </summary>
        private EventHandler _eaButtonClick;
        /// <summary>
        /// Read in OnButtonClick to place the caret after focus moves back to the text box.
        /// </summary>
        private int _cursorPosition;
        /// <summary>
        /// The list the menu shows; ShowItemsToChoose replaces it with any non-empty list passed to
        /// it.
        /// </summary>
        private List<object> _items;
        private object _item;
        /// <summary>
        /// Backs UseItemsHeigth and is copied to the menu's UseItemsLength each time a menu opens.
        /// </summary>
        private bool _useItemsLength;

        /// <summary>
        /// Occurs when [item selected].
        /// </summary>
        [Description("Действие при выборе элемента")]
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        // Default Constructor
        public ButtonTextBox() : base()
        {
            InitializeComponent();
        }

        public ButtonTextBox(System.ComponentModel.IContainer container)
        {
            // Registering with the container before initialization lets the container dispose this
            // control along with its other components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// A color set before the button exists is kept here and applied by DoCreate.
        /// </summary>
        private Color _buttonBackColor = SystemColors.Control;
        /// <summary>
        /// Gets or sets the color of the button back.
        /// </summary>
        /// <value>
        /// The color of the button back.
        /// </value>
        [Description("Цвет кнопки элемента")]
        [Category("Appearance")]
        [DefaultValue(typeof(SystemColors), "Control")]
        public Color ButtonBackColor
        {
            get { return _buttonBackColor; }
            set
            {
                _buttonBackColor = value;
                if (_chButton != null)
                {
                    _chButton.BackColor = _buttonBackColor;
                }
            }
        }

        private Color _menuBackColor = SystemColors.Menu;
        /// <summary>
        /// Gets or sets the color of the menu back.
        /// </summary>
        /// <value>
        /// The color of the menu back.
        /// </value>
        [Category("Appearance")]
        [DefaultValue(typeof(SystemColors), "Menu")]
        [Description("Цвет фона меню")]
        public Color MenuBackColor
        {
            get { return _menuBackColor; }
            set { _menuBackColor = value; }
        }

        private Color _menuForeColor = SystemColors.MenuText;
        /// <summary>
        /// Gets or sets the color of the menu fore.
        /// </summary>
        /// <value>
        /// The color of the menu fore.
        /// </value>
        [Category("Appearance")]
        [DefaultValue(typeof(SystemColors), "MenuText")]
        [Description("Цвет текста меню")]
        public Color MenuForeColor
        {
            get { return _menuForeColor; }
            set { _menuForeColor = value; }
        }

        private Color _menuHigBackColor = SystemColors.Highlight;
        /// <summary>
        /// Gets or sets the color of the menu hig back.
        /// </summary>
        /// <value>
        /// The color of the menu hig back.
        /// </value>
        [Description("Цвет выделенного фона меню")]
        [DefaultValue(typeof(SystemColors), "Highlight")]
        [Category("Appearance")]
        public Color MenuHigBackColor
        {
            get { return _menuHigBackColor; }
            set { _menuHigBackColor = value; }
        }

        private Color _menuHigForeColor = SystemColors.HighlightText;
        /// <summary>
        /// Gets or sets the color of the menu hig fore.
        /// </summary>
        /// <value>
        /// The color of the menu hig fore.
        /// </value>
        [Category("Appearance")]
        [Description("Цвет выделенного текста меню")]
        [DefaultValue(typeof(SystemColors), "HighlightText")]
        public Color MenuHigForeColor
        {
            get { return _menuHigForeColor; }
            set { _menuHigForeColor = value; }
        }

        /// <summary>
        /// Its value is read only when ShowItemsToChoose hands it to a new menu, so a change
        /// affects the next menu that opens.
        /// </summary>
        [Category("Output results")]
        [DefaultValue(typeof(bool), "False")]
        [Description("Использовать максимальную длину строки представления объекта " +
            "если она меньше длины TextBox-а")]
        public bool UseItemsHeigth
        {
            get { return _useItemsLength; }
            set { _useItemsLength = value; }
        }

        [Description("Форма - владелец")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Form OwnerForm { get; set; }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Коллекция объектов")]
        public List<object> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                // Only a null or empty list clears Text and Item; a non-empty list keeps the
                // current Item even when that object is not in the new list.
                if (_items == null || _items.Count == 0)
                {
                    Text = string.Empty;
                    Item = null;
                }
            }
        }

        /// <summary>
        /// Получает или задает объекта.
        /// </summary>
        /// <value>
        /// Объект.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Выбранный объект")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object Item
        {
            get { return _item; }
            set
            {
                _item = value;
                // Text comes from the object's ToString, so the box shows whatever that override
                // returns.
                Text = _item != null ? _item.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// OnCreateControl ovverride
        /// </summary>
        protected override void OnCreateControl()
        {
            // The button is added and the margin set before the base handler runs, so the control
            // is complete by the time creation finishes.
            DoCreate();
            base.OnCreateControl();
        }

        /// <summary>
        /// OnKeyDown ovverride
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Down arrow acts like a button click and skips base.OnKeyDown, so KeyDown subscribers
            // never see it.
            if (e.KeyCode == Keys.Down)
            {
                OnButtonClick(this, e);
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        // Adhere to the border styles
        protected override void OnBorderStyleChanged(EventArgs e)
        {
            if (_chButton != null)
            {
                switch (BorderStyle)
                {
                    case BorderStyle.Fixed3D:
                        _chButton.FlatStyle = FlatStyle.System;
                        break;
                    case BorderStyle.FixedSingle:
                        _chButton.FlatStyle = FlatStyle.Popup;
                        break;
                    case BorderStyle.None:
                        _chButton.FlatStyle = FlatStyle.Flat;
                        break;
                }
                // Repaints the button so the new flat style shows at once.
                _chButton.Invalidate();
            }
            base.OnBorderStyleChanged(e);
        }

        [Description("Действие при нажатии кнопки")]
        [Category("Action")]
        public event EventHandler ClickButton
        {
            // Handlers are stored in _eaButtonClick; OnButtonClick checks whether that delegate is
            // null to pick between these handlers and the menu.
            add { _eaButtonClick += value; }
            remove { _eaButtonClick -= value; }
        }

        /// <summary>
        /// Открывает список объектов для выбора
        /// </summary>
        [Description("Открывает список объектов для выбора")]
        public void ShowItemsToChoose(List<object> ChooseItems)
        {
            // A null argument falls back to the stored list; if both are null or empty, the method
            // returns without showing a menu.
            List<object> itms = ChooseItems == null ? _items : ChooseItems;
            if (itms == null || itms.Count == 0)
            {
                return;
            }
            // A new menu is built on every call, and only this control's handler is subscribed to
            // it.
            var sender = new ButtonTextBoxMenu(this);
            // Storing the list means later button clicks, which pass _items, show the same items
            // again.
            _items = itms;
            sender.ItemSelected += new EventHandler<ItemSelectedEventArgs>(_menuItemSelected);
            sender.UseItemsLength = _useItemsLength;
            // The current Text goes to the menu together with a copy of the items as an array.
            sender.Show(itms.ToArray(), Text);
        }

        private void _menuItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // A null selection changes nothing and raises no event.
            if (e.Item != null)
            {
                Text = e.Item.ToString();
                Item = e.Item;
                // ItemSelected is raised after Item is updated, so subscribers that read Item see
                // the new selection.
                if (this.ItemSelected != null)
                {
                    ItemSelected(this, e);
                }
            }
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // The default behavior refocuses the box, restores the caret and opens the menu;
            // custom handlers get this text box as sender, not the button.
            if (_eaButtonClick == null)
            {
                Focus();
                SelectionStart = _cursorPosition;
                ShowItemsToChoose(_items);
            }
            else
            {
                _eaButtonClick(this, e);
            }
        }

        private void DoCreate()
        {
            // Guards against adding a second button if creation runs again.
            if (_chButton != null) return;

            _chButton = new Button();
            // The button is square to the client height plus six pixels; with a client height of
            // 20 it is 26 by 20, and right docking keeps it at the edge.
            _chButton.Size = new Size(ClientSize.Height + 6, ClientSize.Height);
            _chButton.Dock = DockStyle.Right;
            _chButton.Cursor = Cursors.Hand;
            _chButton.ImageAlign = ContentAlignment.TopCenter;
            _chButton.Image = Resources.search;
            _chButton.FlatStyle = FlatStyle.Standard;
            _chButton.BackColor = _buttonBackColor;
            _chButton.FlatAppearance.BorderSize = 0;
            // Leaving the button out of the tab order keeps keyboard focus on the text.
            _chButton.TabStop = false;
            _chButton.Click += OnButtonClick;
            TextChanged += _chButton_TextChanged;
            Controls.Add(_chButton);
            // EM_SETMARGINS with EC_RIGHTMARGIN takes the right margin in the high word of lParam,
            // so the width is shifted left 16 bits; a width of 26 becomes 1703936. Reading Handle
            // creates the native window if it does not exist yet.
            NativeMethods.SendMessage(Handle, Constants.EM_SETMARGINS, (IntPtr)Constants.EC_RIGHTMARGIN,
                (IntPtr)(_chButton.Width << 16));
        }

        private void _chButton_TextChanged(object sender, EventArgs e)
        {
            // Emptying the text, whether typed or set in code, drops the selected object, so Item
            // never refers to an object whose text has been cleared.
            if (string.IsNullOrEmpty(Text))
            {
                Item = null;
            }
        }
    }
}
