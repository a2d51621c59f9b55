/*
 * Lets the user build an address filter from a heat region followed by city, street, house and
 * flat, with each level picked from a drop-down list that SuitService fills using the level above.
 * Choosing a region from the HeatRegions list sets HeatRegion, which clears the address and raises
 * HeatRegionChanged. Clicking a level button loads its list; picking an item stores it in that
 * button's Tag, resets the deeper levels and opens the next level's list. _addressObjectId holds
 * the id of the last object picked: it is the parent id used to load the next level, and it is
 * what the copy icon puts on the clipboard. The paste icon passes clipboard text through
 * AddressObjectId to SuitService.ReadAddressString, which rebuilds the region and all four levels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using Solvotia.Prometheus.Infrastructure.UI.Properties;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewAddressPanel
{
    /// <summary>
    /// Панель "Поиск по адресу" фильтра представления
    /// </summary>
    public partial class SuitListViewAddressPanel : UserControl
    {
        #region Private Fields (8) 

        /// <summary>
        /// Id of the most recently picked or pasted address object. It is empty until something is
        /// chosen, and it is reset when the city level is cleared.
        /// </summary>
        private string _addressObjectId = string.Empty;
        /// <summary>
        /// Level of the last item picked from a drop-down list, exposed through Level. Pasting an
        /// address does not change it.
        /// </summary>
        private EnumAddressLevel _changedLevel;
        /// <summary>
        /// Drop-down strip that _filterStr belongs to. Typing into a different list starts a new
        /// filter.
        /// </summary>
        private ToolStrip _filteringButton;
        /// <summary>
        /// Characters typed so far into the open list. It persists between openings of the same
        /// list until a space is typed or another list receives a key.
        /// </summary>
        private string _filterStr = string.Empty;
        private HeatRegion _heatRegion;
        private List<HeatRegion> _heatRegions;
        /// <summary>
        /// Backing delegate for HeatRegionChanged, combined and removed by hand in the event
        /// accessors.
        /// </summary>
        private EventHandler<HeatRegionItemChangedArgs> heatRegionChanged;

        #endregion Private Fields 

        #region Public Constructors (1) 

        /// <summary>
        /// The designer layout must exist before DoInitializeComponent, because that method wires
        /// handlers to the buttons it creates.
        /// </summary>
        public SuitListViewAddressPanel()
        {
            InitializeComponent();
            DoInitializeComponent();
        }

        #endregion Public Constructors 

        #region Public Events (1) 

        /// <summary>
        /// Событие на изменения теплового района
        /// </summary>
        public event EventHandler<HeatRegionItemChangedArgs> HeatRegionChanged
        {
            add { heatRegionChanged = (EventHandler<HeatRegionItemChangedArgs>)Delegate.Combine(heatRegionChanged, value); }
            remove { heatRegionChanged = (EventHandler<HeatRegionItemChangedArgs>)Delegate.Remove(heatRegionChanged, value); }
        }

        #endregion Public Events 

        #region Protected Methods (1) 

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnHeatRegionChanged(HeatRegionItemChangedArgs e)
        {
            EventHandler<HeatRegionItemChangedArgs> handler = heatRegionChanged;
            if (handler != null)
                handler(this, e);
        }

        #endregion Protected Methods 

        #region Private Methods (11) 

        /// <summary>
        /// Дополнительная настройка элементов управления
        /// </summary>
        private void DoInitializeComponent()
        {
            strAddress.BackColor = PrometheusColor.AddressPanelBackColor;

            btnSity.Click += _changeAddressClick;
            btnSity.DropDown.KeyPress += _dropDownKeyPress;
            btnSity.Tag = _getEmptyAddressObject(EnumAddressLevel.Sity);

            btnStreet.Click += _changeAddressClick;
            btnStreet.DropDown.KeyPress += _dropDownKeyPress;
            btnStreet.Tag = _getEmptyAddressObject(EnumAddressLevel.Street);

            btnHouse.Click += _changeAddressClick;
            btnHouse.DropDown.KeyPress += _dropDownKeyPress;
            btnHouse.Tag = _getEmptyAddressObject(EnumAddressLevel.House);

            btnFlat.Click += _changeAddressClick;
            btnFlat.DropDown.KeyPress += _dropDownKeyPress;
            btnFlat.Tag = _getEmptyAddressObject(EnumAddressLevel.Flat);
        }

        /// <summary>
        /// Получение строки поиска
        /// </summary>
        public string AddressObjectId
        {
            // Holds the id of the last picked or pasted object, not a search string.
            get
            {
                return _addressObjectId;
            }
            // Assigning does not store the value directly. _addressObjectId changes only if
            // ReadClipboardAddressString decodes the string and finds its heat region; otherwise
            // the old id remains.
            set
            {
                if (_addressObjectId != value)
                {
                    ReadClipboardAddressString(value);
                }
            }
        }

        /// <summary>
        /// Изменение состояния виджета "Тепловой район" при смене активности элемента в списке
        /// </summary>
        private void btnHeatRegionClick(object sender, EventArgs e)
        {
            // Highlights the menu item whose HeatRegion matches the current one, so that reopening
            // the list shows the active region. Nothing is highlighted when no region is set.
            foreach (ToolStripDropDownItem item in btnHeatRegion.DropDownItems)
            {
                HeatRegion heatRegion = (HeatRegion)item.Tag;
                if ((_heatRegion != null) && (_heatRegion.Id == heatRegion.Id))
                {
                    item.Select();
                    break;
                }
            }
        }

        /// <summary>
        /// Создание аргументов нажатия на кнопку элемента адреса
        /// </summary>
        private AddressButtonClickArgs GetNewAddressButtonClickArgs(ToolStripDropDownButton _button, AddressObject _addressObject)
        {
            // The Item set here is ignored by _addressChangeButtonClick, which reads the level and
            // parent id from the button's Tag.
            return new AddressButtonClickArgs
            {
                Item = _addressObject, 
                sender = _button
            };
        }

        /// <summary>
        /// Обработчик выбора элемента из списка "Тепловой район"
        /// </summary>
        private void _heatRegionButtonClick(object sender, EventArgs e)
        {
            // sender is one of the menu items built in the HeatRegions setter; its Tag is the
            // HeatRegion.
            ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
            // Going through the property clears the address texts and _addressObjectId and raises
            // HeatRegionChanged.
            HeatRegion = (HeatRegion)item.Tag;

            //Очистим списки выбора адреса ну и каждого нового выбора необходимо начать заново
            btnSity.DropDown.Items.Clear();

            // Clearing the items first forces _addressChangeButtonClick to query the city list for
            // the new region and open it.
            _addressChangeButtonClick(GetNewAddressButtonClickArgs(btnSity, _getEmptyAddressObject(EnumAddressLevel.Sity)));
        }

        /// <summary>
        /// Очистка списка AddressObject
        /// </summary>
        private void ClearCurrentAddress(EnumAddressLevel level)
        {
            // Shows the marker ">>>" on the button for the given level and blanks the others.
            // Button Tags are left unchanged.
            btnFlat.Text = level == EnumAddressLevel.Flat ? ">>>" : string.Empty;
            btnHouse.Text = level == EnumAddressLevel.House ? ">>>" : string.Empty;
            btnStreet.Text = level == EnumAddressLevel.Street ? ">>>" : string.Empty;
            btnSity.Text = level == EnumAddressLevel.Sity ? ">>>" : string.Empty;

            // The city is the top level, so clearing it also drops the stored parent id.
            if (level == EnumAddressLevel.Sity)
                _addressObjectId = string.Empty;
        }

        /// <summary>
        /// Событие о нажатии на 1 из 5 компонентов адреса (район, улица, дом и т.д.)
        /// </summary>
        private void _changeAddressClick(object sender, EventArgs e)
        {
            // Used by all four address buttons; each one's Tag holds its current AddressObject or
            // an empty placeholder carrying its level.
            AddressButtonClickArgs args = new AddressButtonClickArgs();
            args.Item = (sender as ToolStripDropDownItem).Tag as AddressObject;
            args.sender = sender;
            _addressChangeButtonClick(args);
        }

        /// <summary>
        /// Обработчик события на нажатие одного элемента адреса (район, улица, дом и т.д.) 
        /// </summary>
        private void _addressChangeButtonClick(AddressButtonClickArgs args)
        {
            // args.sender must be one of the address buttons, since its Tag supplies both the
            // level and any already chosen id.
            ToolStripDropDownButton button = args.sender as ToolStripDropDownButton;
            AddressObject addressObject = button.Tag as AddressObject;

            // Lists with two or more items are kept and reopened by the button's own drop-down. A
            // list that is empty or has a single entry is fetched again on every click.
            if (button.DropDownItems.Count <= 1)
            {
                button.DropDownItems.Clear();
                // Requires SuitService and HeatRegion to be set. The parent id is the Tag's own id
                // when one is chosen, otherwise _addressObjectId. For example, after a city is
                // picked the street Tag is an empty placeholder, so the city's id from
                // _addressObjectId is passed.
                IList<AddressObject> outArguments = SuitService.GetAddressObjectIdL(HeatRegion.Id, (int)addressObject.Level, (string.IsNullOrEmpty(addressObject.AddressObjectId)) ? _addressObjectId : addressObject.AddressObjectId, string.Empty);
                
                // When the service returns null, the list stays cleared and nothing opens.
                if (outArguments != null)
                {
                    foreach (var object_ in outArguments)
                    {
                        // Returned objects are stamped with the button's level, so
                        // _dropDownItemClick knows which branch to take.
                        object_.Level = addressObject.Level;
                        ToolStripItem item = button.DropDownItems.Add(object_.FullDescription);
                        item.Tag = object_;
                        item.Click += _dropDownItemClick;
                    }
                    button.ShowDropDown();
                    // Moves the mouse 10 pixels into the opened list so the pointer sits over its
                    // items.
                    Cursor.Position = new Point(button.DropDown.Location.X + 10, button.DropDown.Location.Y + 10);
                }
            }
        }

        /// <summary>
        /// Выбор элемента из выпадающего списка
        /// </summary>
        private void _dropDownItemClick(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
            AddressObject _item = item.Tag as AddressObject;

            // The chosen object's id becomes the parent id for loading the next level and the
            // value the copy icon exports.
            _addressObjectId = _item.AddressObjectId;
            _changedLevel = _item.Level;

            switch (_item.Level)
            {
                // Picking a city invalidates the street, house and flat: their Tags become empty
                // placeholders and their texts are recomputed. Only the street list is cleared;
                // the house and flat lists are cleared when their own parent level is picked.
                case EnumAddressLevel.Sity:    
                        btnSity.Tag = _item;
                        // first is true, so the city never shows a blank caption: an empty
                        // description becomes ">>>".
                        btnSity.Text = _getButtonDescription(btnSity.Tag as AddressObject, _getEmptyAddressObject(EnumAddressLevel.Sity), true);

                        //Очистим все дочерние элементы адреса
                        btnStreet.DropDown.Items.Clear();
                        btnStreet.Tag = _getEmptyAddressObject(EnumAddressLevel.Street);
                        btnHouse.Tag  = _getEmptyAddressObject(EnumAddressLevel.House);
                        btnFlat.Tag   = _getEmptyAddressObject(EnumAddressLevel.Flat);
                        btnStreet.Text = _getButtonDescription(btnStreet.Tag as AddressObject, btnSity.Tag as AddressObject);
                        btnHouse.Text  = _getButtonDescription(btnHouse.Tag as AddressObject, btnStreet.Tag as AddressObject);
                        btnFlat.Text   = _getButtonDescription(btnFlat.Tag as AddressObject, btnHouse.Tag as AddressObject);

                        // Immediately loads and opens the street list. Because the street Tag is
                        // now an empty placeholder, the new _addressObjectId is used as the
                        // parent.
                        _addressChangeButtonClick(GetNewAddressButtonClickArgs(btnStreet, _item));
                        break;
                // Same cascade one level down: house and flat are reset, and the house list is
                // loaded for the chosen street.
                case EnumAddressLevel.Street:
                        btnStreet.Tag  = _item;
                        btnStreet.Text = _getButtonDescription(btnStreet.Tag as AddressObject, btnSity.Tag as AddressObject);

                        //Очистим все дочерние элементы адреса
                        btnHouse.DropDown.Items.Clear();
                        btnHouse.Tag = _getEmptyAddressObject(EnumAddressLevel.House);
                        btnFlat.Tag = _getEmptyAddressObject(EnumAddressLevel.Flat);
                        btnHouse.Text  = _getButtonDescription(btnHouse.Tag as AddressObject, btnStreet.Tag as AddressObject);
                        btnFlat.Text   = _getButtonDescription(btnFlat.Tag as AddressObject, btnHouse.Tag as AddressObject);

                        _addressChangeButtonClick(GetNewAddressButtonClickArgs(btnHouse, _item));
                        break;
                // Only the flat depends on a house, so it alone is reset before its list is loaded
                // and opened.
                case EnumAddressLevel.House:
                        btnHouse.Tag   = _item;
                        btnHouse.Text  = _getButtonDescription(btnHouse.Tag as AddressObject, btnStreet.Tag as AddressObject);

                        //Очистим все дочерние элементы адреса
                        btnFlat.DropDown.Items.Clear();
                        btnFlat.Tag = _getEmptyAddressObject(EnumAddressLevel.Flat);
                        btnFlat.Text   = _getButtonDescription(btnFlat.Tag as AddressObject, btnHouse.Tag as AddressObject);

                        _addressChangeButtonClick(GetNewAddressButtonClickArgs(btnFlat, _item));
                    break;
                // Flat is the last level, so nothing further is reset or opened.
                case EnumAddressLevel.Flat:
                        btnFlat.Tag   = _item;
                        btnFlat.Text  = _getButtonDescription(btnFlat.Tag as AddressObject, btnHouse.Tag as AddressObject);
                    break;
            }
        }

        /// <summary>
        /// Обработчик события на нажатие на клавиши в списке выбора
        /// </summary>
        private void _dropDownKeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler is attached to each button's DropDown, so sender is that drop-down strip
            // rather than the button.
            ToolStrip _button = (ToolStrip)sender;
            // Typing into a different list discards text typed into the previous one.
            if ((_filteringButton == null) || (_filteringButton != _button))
            {
                _filterStr = string.Empty;
                _filteringButton = _button;
            }

            // A space resets the filter rather than being searched for, which is why descriptions
            // containing spaces can only be matched by their parts.
            if (e.KeyChar.ToString() == " ")
            {
                _filterStr = string.Empty;
            }
            else
            {
                _filterStr += e.KeyChar.ToString();
            }

            //Строка поиска пустая 
            if (string.IsNullOrEmpty(_filterStr.Trim()))
            {
                // With no filter text, every item is shown again.
                foreach (ToolStripMenuItem menuItem in _filteringButton.Items)
                {
                    menuItem.Visible = true;
                }
            }
            else //Что-то уже ввели - необходимо фильтровать
            {
                // First checks whether any description contains the filter, ignoring case. If none
                // does, the visibility set by the previous keystroke stays in place; the unmatched
                // character remains in _filterStr until a space is typed.
                bool visibility = false;
                foreach (ToolStripMenuItem menuItem in _filteringButton.Items)
                {
                    AddressObject _item = (AddressObject)menuItem.Tag;
                    visibility = _item.Description.IndexOf(_filterStr, 0, StringComparison.InvariantCultureIgnoreCase) >= 0;
                    if (visibility)
                        break;
                }

                if (visibility)
                {
                    // Example: with items "North" and "Nordic" and the filter "nort", only "North"
                    // stays visible; adding "x" matches nothing, so "North" stays shown.
                    foreach (ToolStripMenuItem menuItem in _filteringButton.Items)
                    {
                        AddressObject _item = (AddressObject)menuItem.Tag;
                        menuItem.Visible = _item.Description.IndexOf(_filterStr, 0, StringComparison.InvariantCultureIgnoreCase) >= 0;
                    }
                }
            }
        }

        /// <summary>
        /// Получение строки поиска
        /// </summary>
        private void btnAddressGetClick(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so copying before any address is chosen
            // shows the error dialog.
            try
            {
                Clipboard.SetText(_addressObjectId);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "developer@mail.example");
            }
        }

        /// <summary>
        /// Установка строки поиска
        /// </summary>
        private void btnAddressSet_Click(object sender, EventArgs e)
        {
            // Any failure while reading, including GetData returning null, is silently ignored and
            // leaves the address unchanged.
            if (Clipboard.ContainsText())
            {
                try
                {
                    string str = Clipboard.GetData(DataFormats.UnicodeText).ToString();
                    if (!string.IsNullOrEmpty(str))
                        AddressObjectId = str;
                }
                catch (Exception )
                {
                }
            }
        }

        /// <summary>
        /// Создание объекта AddressObject с некоторыми предустановленными значениями
        /// </summary>
        /// <param name="_level">Уровень объекта</param>
        private AddressObject _getEmptyAddressObject(EnumAddressLevel _level)
        {
            // Placeholder with only a level and empty strings. Handlers read the level from it,
            // and its empty id tells _addressChangeButtonClick to fall back to _addressObjectId.
            AddressObject _item = new AddressObject();
            _item.Level = _level;
            _item.AddressObjectId = string.Empty;
            _item.Description = string.Empty;
            _item.ShortName = string.Empty;
            return _item;
        }

        /// <summary>
        /// Получить заголовок для кнопки выбора сравнивая текущий объект с предыдущим
        /// </summary>
        /// <param name="_buttonObjectCurrent"></param>
        /// <param name="_buttonObjectPrior"></param>
        /// <param name="first"></param>
        /// <returns></returns>
        private string _getButtonDescription(AddressObject _buttonObjectCurrent, AddressObject _buttonObjectPrior, bool first = false)
        {
            // Requires both objects to be non-null, and uses their FullDescription values rather
            // than the button texts.
            string description = _buttonObjectCurrent.FullDescription.Trim();
            if (string.IsNullOrEmpty(description)) 
            {
                // When the current level is empty: the first level always shows ">>>"; otherwise
                // ">>>" appears only if the previous level has a non-empty FullDescription that is
                // not itself ">>>". Example: chosen city "Town" and empty street gives ">>>" on
                // the street; an empty street then gives the house a blank caption if the street's
                // FullDescription is empty.
                if (first)
                    description = ">>>";
                else
                    description = string.IsNullOrEmpty(_buttonObjectPrior.FullDescription.Trim()) ? string.Empty : (_buttonObjectPrior.FullDescription.Trim() == ">>>" ? string.Empty : ">>>");
            }
            return description;
        }

        /// <summary>
        /// Подстановка первоначального заполнения данных в AddressSearch
        /// </summary>
        private void ReadClipboardAddressString(string s)
        {
            // Repeats the check made in the AddressObjectId setter, so the same string is never
            // decoded twice in a row.
            if (s == _addressObjectId) return;

            //Получение иерархического списка AddressObject из буфера обмена
            Cursor.Current = Cursors.WaitCursor;
            string addressStr;
            int level;
            long heatRegionId;
            string heatRegionName;
            string[] sityObject, streetObject, houseObject, flatObject;
            // The service decodes the string into the id to store, a level, the heat region, and
            // up to four arrays of id, description and short name.
            var result = SuitService.ReadAddressString(s, out addressStr, out level, out heatRegionId, out heatRegionName, out sityObject, out streetObject, out houseObject, out flatObject);
            Cursor.Current = Cursors.Default;

            //при чтении буфера данные были успешно считаны 
            //и именно для текущего (запущенного приложения)
            if (result)
            {
                // If decoding fails, or yields no id or a zero region id, the panel is left
                // exactly as it was.
                if (string.IsNullOrEmpty(addressStr))
                    return;

                if (heatRegionId == 0)
                    return;

                //На данный момент тепловой район уже указан
                if (_heatRegion == null || _heatRegion.Id != heatRegionId)
                {
                    // Requires HeatRegions to be set. Assigning the found region through the
                    // property clears the address and raises HeatRegionChanged before the levels
                    // below are filled.
                    bool ok = false;
                    foreach (HeatRegion region in HeatRegions)
                    {
                        if (region.Id == heatRegionId)
                        {
                            HeatRegion = region;
                            ok = true;
                            break;
                        }
                    }

                    if (ok == false)
                    {
                        // The region is named in the warning by the name decoded from the string,
                        // because no matching HeatRegion exists to name it.
                        Informant.ShowWarning(string.Format("Тепловой район [{0}] не найден!", heatRegionName));
                        return;
                    }
                }

                // Stored only after the region check succeeds, because the HeatRegion setter
                // blanks _addressObjectId.
                _addressObjectId = addressStr;

                // Every Tag becomes a placeholder of its own level, and every list is cleared, so
                // the next click on any level queries the service again.
                btnSity.Tag = _getEmptyAddressObject((btnSity.Tag as AddressObject).Level);
                btnStreet.Tag = _getEmptyAddressObject((btnStreet.Tag as AddressObject).Level);
                btnHouse.Tag = _getEmptyAddressObject((btnHouse.Tag as AddressObject).Level);
                btnFlat.Tag = _getEmptyAddressObject((btnFlat.Tag as AddressObject).Level);
                btnSity.DropDown.Items.Clear();
                btnStreet.DropDown.Items.Clear();
                btnHouse.DropDown.Items.Clear();
                btnFlat.DropDown.Items.Clear();

                if (sityObject != null)
                {
                    // Each non-null array is read as [0] id, [1] description, [2] short name, so
                    // it must have at least three elements.
                    btnSity.Tag = new AddressObject()
                    {
                        AddressObjectId = sityObject[0], 
                        Description = sityObject[1], 
                        ShortName = sityObject[2], 
                        Level = EnumAddressLevel.Sity
                    };
                    btnSity.Text = _getButtonDescription(btnSity.Tag as AddressObject, _getEmptyAddressObject(EnumAddressLevel.Sity), true);
                }
                else
                {
                    btnSity.Text = _getButtonDescription(btnSity.Tag as AddressObject, _getEmptyAddressObject(EnumAddressLevel.Sity), true);
                }

                // Captions are computed top-down because each level's text depends on the object
                // above it.
                if (streetObject != null)
                {
                    btnStreet.Tag = new AddressObject()
                    {
                        AddressObjectId = streetObject[0],
                        Description     = streetObject[1],
                        ShortName       = streetObject[2],
                        Level = EnumAddressLevel.Street
                    };
                    btnStreet.Text = _getButtonDescription(btnStreet.Tag as AddressObject, btnSity.Tag as AddressObject);
                }
                else
                {
                    btnStreet.Text = _getButtonDescription(btnStreet.Tag as AddressObject, btnSity.Tag as AddressObject);
                }

                if (houseObject != null)
                {
                    btnHouse.Tag = new AddressObject()
                    {
                        AddressObjectId = houseObject[0],
                        Description     = houseObject[1], 
                        ShortName       = houseObject[2], 
                        Level = EnumAddressLevel.House
                    };
                    btnHouse.Text = _getButtonDescription(btnHouse.Tag as AddressObject, btnStreet.Tag as AddressObject);
                }
                else
                {
                    btnHouse.Text = _getButtonDescription(btnHouse.Tag as AddressObject, btnStreet.Tag as AddressObject);
                }

                if (flatObject != null)
                {
                    btnFlat.Tag = new AddressObject()
                    {
                        AddressObjectId = flatObject[0],
                        Description     = flatObject[1], 
                        ShortName       = flatObject[2], 
                        Level = EnumAddressLevel.Flat
                    };
                    btnFlat.Text = _getButtonDescription(btnFlat.Tag as AddressObject, btnHouse.Tag as AddressObject);
                }
                else
                {
                    btnFlat.Text = _getButtonDescription(btnFlat.Tag as AddressObject, btnHouse.Tag as AddressObject);
                }
            }
        }

        #endregion Private Methods 

        #region Properties (4) 

        /// <summary>
        /// Вспомогательный сервис работы с ЮР
        /// </summary>
        public ISuitService SuitService { get; set; }

        /// <summary>
        /// Assigning null stores null but leaves the caption and address unchanged and raises no
        /// event. Any non-null value, even the current region, clears the address and raises
        /// HeatRegionChanged.
        /// </summary>
        public HeatRegion HeatRegion
        {
            get { return _heatRegion; }
            set 
            {
                _heatRegion = value;
                if (_heatRegion != null)
                {
                    btnHeatRegion.Text = _heatRegion.HeatregionName;
                    // Menu items exist only after HeatRegions has been set, so the highlight step
                    // is skipped before then.
                    if (_heatRegions != null)
                        foreach (ToolStripItem toolStripItem in btnHeatRegion.DropDownItems)
                        {
                            HeatRegion heatRegion = (HeatRegion)toolStripItem.Tag;
                            //Этот пункт контекстного меню был выбран
                            if (_heatRegion.Id == heatRegion.Id)
                            {
                                toolStripItem.Select();
                                break;
                            }
                        }

                    //Очистим выбор адреса - тепловой район изменился
                    ClearCurrentAddress(EnumAddressLevel.Sity);

                    //Событие - тепловой район изменился (пусть все его слушают)
                    HeatRegionItemChangedArgs e = new HeatRegionItemChangedArgs() { HeatRegion = _heatRegion};
                    OnHeatRegionChanged(e);
                }
            }
        }

        /// <summary>
        /// Список всех тепловых районов (кроме нахождения в организации - считается HeatregionsId == 0)
        /// </summary>
        public List<HeatRegion> HeatRegions
        {
            // The menu is cleared first, so assigning null leaves an empty region list. The
            // current HeatRegion is not changed.
            get { return _heatRegions; }
            set 
            {
                btnHeatRegion.DropDownItems.Clear();

                _heatRegions = value;
                if (_heatRegions == null) return;

                foreach (HeatRegion heatRegion in _heatRegions)
                {
                    // Each item's Tag holds its HeatRegion, which the click handler and the
                    // highlight loops read back.
                    ToolStripItem item = btnHeatRegion.DropDownItems.Add(heatRegion.HeatregionName);
                    item.Tag = heatRegion;
                    item.Click += _heatRegionButtonClick;
                }
            }
        }

        /// <summary>
        /// Получить уровень AddressObject для который была произведена замена
        /// </summary>
        public EnumAddressLevel Level
        {
            // Reports the level from the last drop-down pick, so after a paste it still shows the
            // earlier value.
            get
            {
                return _changedLevel;
            }
        }

        #endregion Properties 
    }
}
