/*
 * A WinForms user control for picking an address one level at a time: a heat region first, then
 * place, street, house and flat, each level being a drop-down button on one tool strip.
 * ServiceSettingService must be assigned before AddressService, because the AddressService setter
 * calls SelectDefaultAddress, and on its first call that method reads the region list from the
 * setting service. Clicking an item stores its Address in addressStrip.Tag, which SelectedAddress
 * reads back. The click also loads the item's sub-addresses and fills the next level's button. The
 * SelectedText setter rebuilds a selection from a string by replaying those clicks, and the two
 * picture boxes copy and paste that string through the clipboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Properties;
using System.ComponentModel;
using System.Runtime.InteropServices;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    [Serializable]
    public partial class AddressPanel : UserControl
    {
        /// <summary>
        /// Tooltip text for pictureBoxAddressSet, whose click reads the clipboard and applies it
        /// through SelectedText; the constructor assigns it.
        /// </summary>
        private const string ToolTipTextAddressSet = "Загружает адрес находящийся в кеше";
        /// <summary>
        /// Tooltip text for pictureBoxAddressGet, whose click copies SelectedText to the clipboard.
        /// </summary>
        private const string ToolTipTextAddressGet = "Сохраняет в кеш выбранный адрес";
        /// <summary>
        /// Pixel offset added to both X and Y of an auto-opened list's location when
        /// FillToolStripDropDown moves the cursor onto it; a list at (300, 120) puts the cursor at
        /// (310, 130).
        /// </summary>
        public const int CursorShift = 10; //Сдвиг курсора при автоматическом раскрытии списка
        /// <summary>
        /// Result type of GetCurrentAddressType; that getter never returns None.
        /// </summary>
        public enum AddressType
        {
            None,
            Flat,
            House,
            Street,
            Place,
            Company
        }

        /// <summary>
        /// Нажатие клавиши keyDown в AddressList
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, UInt32 dwFlags, UInt32 dwExtraInfo);

        /// <summary>
        /// Предыдущий компонент с фильтром
        /// </summary>
        private ToolStrip _filterToolStrip;
        /// <summary>
        /// Set through AddressService; resolves a text into an Address and loads sub-addresses for
        /// the place, street, house and flat levels.
        /// </summary>
        private IAddressPanelService _addressPanelService;
        /// <summary>
        /// Set through ServiceSettingService; supplies the heat region list, the current region and
        /// the top-level address lists.
        /// </summary>
        private ISettingService _serviceSettingService;

        /// <summary>
        /// Регион, выбранный по умолчанию
        /// </summary>
        private HeatRegion _currentHeatRegion;

        /// <summary>
        /// Выбранный тепловой регион
        /// </summary>     
        public HeatRegion CurrentHeatRegion
        {
            get { return _currentHeatRegion; }
            set
            {
                // Null is ignored, so both the previous region and the caption of
                // addressStripCompany stay as they were.
                if (value != null)
                {
                    _currentHeatRegion = value;
                    // The company button shows the region's combined label whenever a region is
                    // assigned, whether by code or by a click.
                    addressStripCompany.Text = CurrentHeatRegion.GetAddressTopWithHeatRegion;
                }
            }
        }

        /// <summary>
        /// Строка представляющая наиболее высокоуровневый адрес (например: Приморский край, г. Москва)
        /// </summary>
        public string CurrentAddressTop { get; set; }

        /// <summary>
        /// Получить последний активный объект в панели адресов
        /// </summary>
        public AddressType GetCurrentAddressType
        {
            get
            {
                // Levels are tested from the deepest upward and the first non-empty field wins, so
                // an address with an empty Flat and a House of "12" gives House; an address with
                // every level empty gives Company.
                var address = SelectedAddress;
                if (!String.IsNullOrEmpty(address.Flat))
                    return AddressType.Flat;
                if (!String.IsNullOrEmpty(address.House))
                    return AddressType.House;
                if (!String.IsNullOrEmpty(address.Street))
                    return AddressType.Street;
                if (!String.IsNullOrEmpty(address.Place))
                    return AddressType.Place;
                return AddressType.Company;
            }
        }

        /// <summary>
        /// Событие выбора адреса
        /// </summary>
        public event EventHandler SelectedAddressChanged;
        /// <summary>
        /// Raises SelectedAddressChanged and, only when a handler is attached, clears the typed
        /// filter so the next key press in any list starts a new filter.
        /// </summary>
        protected virtual void OnSelectedAddressChanged()
        {
            if (SelectedAddressChanged != null)
            {
                SelectedAddressChanged(this, new EventArgs());
                this._filterString = string.Empty;
            }
        }
          
        /// <summary>
        /// Exposed as IsAutoShowAddressStripHouse; FillToolStripDropDown reads it only when filling
        /// the flat list, and false stops that list from opening by itself.
        /// </summary>
        private bool _isAutoShowAddressStripHouse = true;
        /// <summary>
        /// While false, AddressButtonsClick raises no event; the SelectedText setter clears it
        /// during its replayed clicks so that only one event follows them.
        /// </summary>
        private bool _isEventAddressChange = true;
        /// <summary>
        /// Passed from AddressButtonsClick to FillToolStripDropDown as isLastDropDownShow; the
        /// SelectedText setter clears it so that the lists don't pop open while it replays clicks.
        /// </summary>
        private bool _isAutoShow = true;
        /// <summary>
        /// Makes SelectDefaultAddress build the region list only on its first call.
        /// </summary>
        private bool _isAddressInited;
        /// <summary>
        /// Characters typed into the open list since the filter was last cleared.
        /// </summary>
        private string _filterString;

        public AddressPanel()
        {
            InitializeComponent();

            // These colors replace the Azure back color set in InitializeComponent.
            addressStrip.BackColor = PrometheusColor.AddressPanelBackColor;
            addressStripTextBox.BackColor = PrometheusColor.AddressPanelBackColor;

            // All five lists, the region list included, share one key-press filter.
            addressStripCompany.DropDown.KeyPress += BtnAddresFilterKeyPress;
            addressStripPlace.DropDown.KeyPress += BtnAddresFilterKeyPress;
            addressStripStreet.DropDown.KeyPress += BtnAddresFilterKeyPress;
            addressStripHouse.DropDown.KeyPress += BtnAddresFilterKeyPress;
            addressStripFlat.DropDown.KeyPress += BtnAddresFilterKeyPress;

            // Focus handling and wheel scrolling are wired only to the four lists below the region
            // list.
            addressStripPlace.DropDown.MouseEnter += AddressListMouseEnter;
            addressStripStreet.DropDown.MouseEnter += AddressListMouseEnter;
            addressStripHouse.DropDown.MouseEnter += AddressListMouseEnter;
            addressStripFlat.DropDown.MouseEnter += AddressListMouseEnter;

            addressStripPlace.DropDown.MouseLeave += AddressListMouseLeave;
            addressStripStreet.DropDown.MouseLeave += AddressListMouseLeave;
            addressStripHouse.DropDown.MouseLeave += AddressListMouseLeave;
            addressStripFlat.DropDown.MouseLeave += AddressListMouseLeave;

            addressStripPlace.DropDown.MouseWheel += AddressListMouseWheel;
            addressStripStreet.DropDown.MouseWheel += AddressListMouseWheel;
            addressStripHouse.DropDown.MouseWheel += AddressListMouseWheel;
            addressStripFlat.DropDown.MouseWheel += AddressListMouseWheel;

            // One ToolTip instance serves both picture boxes.
            var toolTip = new ToolTip
                              {
                                  AutoPopDelay = 2000, 
                                  InitialDelay = 200, 
                                  ReshowDelay = 2000, 
                                  ShowAlways = true
                              };
            toolTip.SetToolTip(pictureBoxAddressGet, ToolTipTextAddressGet);
            toolTip.SetToolTip(pictureBoxAddressSet, ToolTipTextAddressSet);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IAddressPanelService AddressService
        {
            // Write-only; assigning it at once rebuilds the panel from the current region, so
            // ServiceSettingService must already be set.
            set
            {
                _addressPanelService = value;
                SelectDefaultAddress();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ISettingService ServiceSettingService
        {
            set
            {
                    // A null service is rejected here rather than failing later, when the regions
                    // are first loaded.
                    Guard.ArgumentNotNull(value, typeof(ISettingService).Name);
                    _serviceSettingService = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string SelectedText
        {
            // The selection's text form, the same string the setter and the clipboard buttons
            // accept.
            get
            {
                return SelectedAddress.AddressObject;
            }
            set
            {
                // An empty string throws, while a string the service cannot resolve is ignored and
                // leaves the panel unchanged.
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOperationException(Resources.ExceptionNullOrEmptyString);
                }
                
                Address addr = _addressPanelService.GetAddress(value);
                if (addr == null)
                {
                    return;
                }

                // Both flags are cleared so that the replayed clicks below neither open lists nor
                // raise events one by one.
                _isAutoShow = false;
                _isEventAddressChange = false;

                string top = "";
                // Of all regions whose top address text occurs inside the resolved address, the
                // longest one wins; if "A" and "A, B" both occur, "A, B" becomes current because
                // its text is longer.
                foreach (HeatRegion region in _serviceSettingService.GetHeatRegionsListTopAddress)
                {
                    if (addr.AddressObject.Contains(region.AddressTop.AddressObject))
                    {
                        if (top.Length < region.AddressTop.AddressObject.Length)
                        {
                            top = region.AddressTop.AddressObject;
                            CurrentHeatRegion = region;
                        }
                    }
                }
                
                // Resets the panel to the chosen region's top address and refills the place list,
                // so the loops below start from a clean chain.
                SelectDefaultAddress();

                // Each matching click fills the next level's list, so each loop searches the list
                // that the previous click produced; only the first item whose field equals the
                // address's field is clicked.
                foreach (ToolStripItem tsi in addressStripPlace.DropDown.Items)
                {
                    if (((Address) tsi.Tag).Place == addr.Place)
                    {
                        AddressButtonsClick(tsi, new EventArgs());
                        break;
                    }
                }

                foreach (ToolStripItem tsi in addressStripStreet.DropDown.Items)
                {
                    if (((Address)tsi.Tag).Street == addr.Street)
                    {
                        AddressButtonsClick(tsi, new EventArgs());
                        break;
                    }
                }
                foreach (ToolStripItem tsi in addressStripHouse.DropDown.Items)
                {
                    if (((Address)tsi.Tag).House == addr.House)
                    {
                        AddressButtonsClick(tsi, new EventArgs());
                        break;
                    }
                }
                foreach (ToolStripItem tsi in addressStripFlat.DropDown.Items)
                {
                    if (((Address)tsi.Tag).Flat == addr.Flat)
                    {
                        AddressButtonsClick(tsi, new EventArgs());
                        break;
                    }
                }
                   

                // Flags are restored, and the whole replay reports exactly one change.
                _isAutoShow = true;
                _isEventAddressChange = true;
                OnSelectedAddressChanged();
            }
        }

        /// <summary>
        /// Выбран адрес специфичного вида - квартира или частный дом
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsFlatOrPrivateHouseSelected
        {
            // True only when the selected address's type is a flat or a private house.
            get { return (SelectedAddress != null && IsFlatOrPrivateHouseAddress(SelectedAddress)); }
        }

        /// <summary>
        /// Virtual, so a derived panel can redefine which types count for
        /// IsFlatOrPrivateHouseSelected.
        /// </summary>
        protected virtual bool IsFlatOrPrivateHouseAddress(Address address)
        {
            return (address.Type == BusinessObjectTypes.refbookAddressFlat || address.Type == BusinessObjectTypes.refbookAddressPrivateHouse);
            
        }

        /// <summary>
        /// Выбран адрес специфичного вида - дом
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsHouseAddressSelected
        {
            get { return (SelectedAddress != null && IsHouseAddress(SelectedAddress)); }
        }

        /// <summary>
        /// Virtual test behind IsHouseAddressSelected; only the house type matches.
        /// </summary>
        protected virtual bool IsHouseAddress(Address address)
        {
            return (address.Type == BusinessObjectTypes.refbookAddressHouse);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Address SelectedAddress
        {
            get
            {
                // The tag holds the last chosen Address; when it is null, for example after a
                // region with no sub-addresses, a new empty Address is returned instead of null.
                return addressStrip.Tag != null ? (Address) addressStrip.Tag : new Address();
            }
            set
            {
                // Null throws, whereas an address its text cannot be resolved from is silently
                // ignored by SelectedText.
                if (value == null)
                {
                    throw new InvalidOperationException(Resources.ExceptionNullOrEmptyString);
                }

                // The value is applied by its AddressObject text, so the panel ends up holding the
                // service's own Address instance, not the one passed in.
                SelectedText = value.AddressObject;
                // SelectedText has already raised the event once, and this call raises it again.
                OnSelectedAddressChanged();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsAutoShowAddressStripHouse
        {
            get
            {
                return _isAutoShowAddressStripHouse;
            }
            set
            {
                // Read only in FillToolStripDropDown when the strip being filled is
                // addressStripFlat.
                _isAutoShowAddressStripHouse = value;
            }
        }

        public void SelectDefaultAddress()
        {
            // The region list is built once; each later call only reloads the place level of
            // CurrentHeatRegion, with no list opened automatically.
            if (!_isAddressInited) 
            {
                FillAddressHeatRegion();
                _isAddressInited = true;
            }
            FillAddressCompanyObject(false);
        }
        
        /// <summary>
        /// Показать все улицы либо только те, по которым есть сведения
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool IsDisplayAllAddress { get; set; }

        /// <summary>
        /// Показать список квартир
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool IsDisplayAllFlatAddress { get; set; }

        /// <summary>
        /// Нажатие клавиш в выпадающем списке для применения фильтра
        /// </summary>
        private void BtnAddresFilterKeyPress(object sender, KeyPressEventArgs e)
        {
            // The sender is the open drop-down list itself, since ToolStripDropDown derives from
            // ToolStrip.
            var curtss = (ToolStrip) sender;

            //Добавляем первую строку фильтра
            if (_filterToolStrip == null || _filterToolStrip != curtss)
            {
                // Typing into a different list than last time starts a new filter.
                _filterToolStrip = curtss;
                _filterString = "";
            }

            //Признак то, что показан какой-то элемент
            var hasVisible = false;

            //Пробел очищает фильтр
            if (e.KeyChar.ToString() == " ")
            {
                // A space clears the filter and shows every item again.
                _filterString = "";

                //Обходим и делаем видимыми все элементы
                foreach (ToolStripMenuItem item in curtss.Items)
                {
                    item.Visible = true;
                }
            }
            else
            {
                // Characters build up: typing "a" then "b" filters by "ab", compared with the
                // start of PartAddressWithoutType while ignoring case.
                _filterString += e.KeyChar.ToString();

                //Проверяем, есть ли вообще видимые элементы для такого критерия фильтра
                foreach (ToolStripMenuItem item in curtss.Items)
                {
                    Address address;
                    // In this pass a tag that cannot be cast to Address is treated as an empty
                    // Address instead of throwing.
                    try
                    {
                        address = (Address)item.Tag;
                    }
                    catch
                    {
                        address = new Address();
                    }
                    if (address.PartAddressWithoutType.StartsWith(_filterString, true, System.Globalization.CultureInfo.InvariantCulture))
                    {
                        hasVisible = true;
                        break;
                    }
                }

                //Если есть видимые элементы, то скрываем остальные 
                if (hasVisible)
                {
                    //Обходим и делаем видимыми только те, которые начинаю с символа фильтра
                    foreach (ToolStripMenuItem item in curtss.Items)
                    {
                        var visible = false;
                        var address = (Address)item.Tag;

                        if (address.PartAddressWithoutType.StartsWith(_filterString, true, System.Globalization.CultureInfo.InvariantCulture))
                        {
                            visible = true;
                        }
                        item.Visible = visible;
                    }
                }
            }
        }

        /// <summary>
        /// Тригер на микширование курсора мыши с событием тригера Select фокуса для обеспечения отображения выделенного элемента
        /// </summary>
        private void AddressListMouseEnter(object sender, EventArgs e)
        {
            // Focusing the list on mouse entry lets it show its highlighted item and receive the
            // arrow keys.
            var curToolStripDropDown = sender as ToolStripDropDown;
            curToolStripDropDown.Focus();
        }

        /// <summary>
        /// Тригер на возвращение фокуса на панель управления адресом для предоставления возможности использования KeyDow ToolStripEvent
        /// </summary>
        private void AddressListMouseLeave(object sender, EventArgs e)
        {
            // Focus goes back to the panel when the mouse leaves a list.
            Focus();
        }

        
        /// <summary>
        /// Scrolls a list with the wheel by selecting the item at the visible edge and sending a
        /// synthetic arrow key, which moves the selection one step beyond the edge.
        /// </summary>
        private void AddressListMouseWheel(object sender, MouseEventArgs e)
        {
            var toolStripDropDown = (ToolStripDropDown)sender;
            var visibleControls = toolStripDropDown.Items.Cast<ToolStripDropDownItem>();

            //up
            if (e.Delta > 0 && visibleControls.Any(item => item.Bounds.Top < 0))
            {
                var firstVisibleItem = visibleControls.First(item => item.Bounds.Top > 0);
                firstVisibleItem.Select();
                keybd_event((byte)Keys.Up, 0, 0, 0);
            }
            // down 
            if (e.Delta < 0 && visibleControls.Any(item => item.Bounds.Top > toolStripDropDown.DisplayRectangle.Height))
            {
                var visibleAndInView = visibleControls.Where(item => item.Bounds.Top < toolStripDropDown.DisplayRectangle.Height);
                var lastVisibleItem = visibleAndInView.ElementAt(visibleAndInView.Count() - 1);
                lastVisibleItem.Select();
                keybd_event((byte)Keys.Down, 0, 0, 0);
            }
        }

        /// <summary>
        /// Rebuilds the region list from the setting service, tagging each item with its
        /// HeatRegion, and makes the region returned by GetHeatRegion current.
        /// </summary>
        private void FillAddressHeatRegion()
        {
            addressStripCompany.DropDown.Items.Clear();
            var current = _serviceSettingService.GetHeatRegion();

            ToolStripItem tsi;
            foreach (HeatRegion heatRegion in _serviceSettingService.GetHeatRegionsListTopAddress)
            {
                tsi = addressStripCompany.DropDown.Items.Add(heatRegion.GetAddressTopWithHeatRegion);
                tsi.Tag = heatRegion;
                tsi.Click += AddressHeatRegionClick;

                //Выбранное по умолчанию
                if (heatRegion.Id == current.Id && heatRegion.AddressTop == current.AddressTop)
                {
                    // The object returned by GetHeatRegion, not the list item, becomes current, so
                    // the sub-address lists cached below are kept on that object.
                    CurrentHeatRegion = current;
                    addressStripCompany.Text = current.GetAddressTopWithHeatRegion;
                    tsi.Select();
                }
            }

            addressStripCompany.Visible = true;
        }

        /// <summary>
        /// Loads the places under the current region's top address and fills the place button, or
        /// hides every lower level when there are none.
        /// </summary>
        private void FillAddressCompanyObject(bool isLastDropDownShow)
        {
            //Показать все адреса либо только там иметься сведения
            if (CurrentHeatRegion.AddressTop.SubAddressList.Count == 0 && !IsDisplayAllAddress)
            {
                //Рефрешим список
                CurrentHeatRegion.AddressTop.SubAddressList = new List<Address>(_serviceSettingService.GetAddressTops(CurrentHeatRegion.Id, 3, IsDisplayAllAddress));
                if (CurrentHeatRegion.AddressTop.SubAddressList.Count == 0)
                {
                    //Если нет домов и тд для региона, делаем возможность ввода новых адресов в ручную
                    CurrentHeatRegion.AddressTop.SubAddressList = new List<Address>(_addressPanelService.GetSubAddressObject(CurrentHeatRegion.AddressTop.AddressObject, CurrentHeatRegion.Id, IsDisplayAllAddress));
                }
            }
            // The show-all list is fetched again on every call, with the same fallback to the
            // address panel service.
            if (IsDisplayAllAddress)
            {
                CurrentHeatRegion.AddressTop.SubAddressListDisplayAll = new List<Address>(_serviceSettingService.GetAddressTops(CurrentHeatRegion.Id, 3, IsDisplayAllAddress));
                if (CurrentHeatRegion.AddressTop.SubAddressListDisplayAll.Count == 0)
                {
                    CurrentHeatRegion.AddressTop.SubAddressListDisplayAll =
                        new List<Address>(_addressPanelService.GetSubAddressObject(CurrentHeatRegion.AddressTop.AddressObject,
                                                                                   CurrentHeatRegion.Id, IsDisplayAllAddress));
                }
            }

            // The region's top address becomes the selection until a place is chosen.
            addressStrip.Tag = CurrentHeatRegion.AddressTop;

            //Если ничего не выбрано, прячем остальные панели
            if ((CurrentHeatRegion.AddressTop.SubAddressList.Count == 0 && !IsDisplayAllAddress) || (CurrentHeatRegion.AddressTop.SubAddressListDisplayAll.Count == 0 && IsDisplayAllAddress))
            {
                addressStripPlace.Visible = false;
                addressStripStreet.Visible = false;
                addressStripHouse.Visible = false;
                addressStripFlat.Visible = false;
                addressStrip.Tag = null;
                return;
            }

            FillToolStripDropDown(IsDisplayAllAddress ? CurrentHeatRegion.AddressTop.SubAddressListDisplayAll : CurrentHeatRegion.AddressTop.SubAddressList, addressStripPlace, isLastDropDownShow);
        }

        /// <summary>
        /// Rebuilds one level's list, resets its caption to "&gt;&gt;&gt;" and hides all deeper
        /// levels, whose lists belonged to the previous parent.
        /// </summary>
        private void FillToolStripDropDown(List<Address> addresses, ToolStripDropDownButton strip, bool isLastDropDownShow)
        {
            strip.DropDown.Items.Clear();
            strip.DropDown.SuspendLayout();
            ToolStripItem tsi;
            foreach (Address address in addresses)
            {
                //выводим всё, у чего есть подадреса
                //выводим квартиры и частные дома
                //выводим остальное если выставлен ShowAll
                if ((address.SubItemsCount != 0 && address.Type != BusinessObjectTypes.refbookAddressFlat && address.Type != BusinessObjectTypes.refbookAddressPrivateHouse) ||
                    (address.Type == BusinessObjectTypes.refbookAddressFlat || address.Type == BusinessObjectTypes.refbookAddressPrivateHouse || IsDisplayAllAddress))
                {
                    // Commas in the address part are shown as two spaces.
                    tsi = strip.DropDown.Items.Add(address.PartAddress.Replace(",", "  "));
                    tsi.Tag = address;
                    tsi.Click += AddressButtonsClick;
                }
            }
            
            // ">>>" stays as the caption until AddressButtonsClick writes the chosen item's text
            // onto the button.
            strip.Text = ">>>";
            strip.Visible = true;

            //Если выводим последний объект, то все остальные двиговые объекты прячем
            if (strip == addressStripPlace)
            {
                addressStripStreet.Visible = false;
                addressStripHouse.Visible = false;
                addressStripFlat.Visible = false;
            }
            else if (strip == addressStripStreet)
            {
                addressStripHouse.Visible = false;
                addressStripFlat.Visible = false;
            }
            else if (strip == addressStripHouse)
            {
                addressStripFlat.Visible = false;
            }
            else if (strip == addressStripFlat)
            {
                //Если автодроп у квартиры отключен, то и у остального тоже
                if (isLastDropDownShow)
                {
                    isLastDropDownShow = IsAutoShowAddressStripHouse;
                }
            }
            
            strip.DropDown.ResumeLayout();
            
            // Opens the list and moves the mouse just inside it, so the mouse-enter handler
            // focuses it.
            if (isLastDropDownShow)
            {
                strip.ShowDropDown();
                var loc = strip.DropDown.Location;
                Cursor.Position = new System.Drawing.Point(loc.X + CursorShift, strip.DropDown.Location.Y + CursorShift);
            }
        }

        private void AddressHeatRegionClick(object sender, EventArgs e)
        {
            // Switches region, resets the panel to its top address and reports the change; the
            // region list itself is not rebuilt, because it is built only once.
            var cl = ((ToolStripDropDownItem)sender);
            CurrentHeatRegion = (HeatRegion)cl.Tag;
            
            SelectDefaultAddress();
            OnSelectedAddressChanged();
        }

       /// <summary>
        /// Обработка нажатия кнопок выпадающих списков (Company, Place, Street, House, Flat)
       /// </summary>
        private void AddressButtonsClick(object sender, EventArgs e)
        {
            // Both casts refer to the clicked menu item; its OwnerItem is the level button that
            // owns the list.
            var cl = (ToolStripMenuItem)sender; //Выбранный элемент
            var curAddressStrip = ((ToolStripDropDownItem)sender); //Выпадающий список

            // The level button's caption becomes the chosen text, replacing ">>>".
            curAddressStrip.OwnerItem.Text = cl.Text;
            curAddressStrip.Text = curAddressStrip.Text;
            curAddressStrip.Select();

            //Устанавливаем такой же объект в основной адресной кнопке
            var address = (Address)cl.Tag;
            // The chosen Address becomes the selection that SelectedAddress returns.
            addressStrip.Tag = address;

            //Не показывать все адреса либо только там иметься сведения
            bool showAll = IsDisplayAllAddress;

            // Если это дом, то и квартиры тоже отображаем все
            if (IsDisplayAllFlatAddress && !string.IsNullOrEmpty(address.House))
            {
                showAll = true;
            }

            //Обновление подадресов
            if (_addressPanelService != null && String.IsNullOrEmpty(address.Flat))
            {
                //Рефрешим список
                if (address.SubAddressList.Count == 0 && !showAll)
                {
                    address.SubAddressList = new List<Address>(_addressPanelService.GetSubAddressObject(address.AddressObject, CurrentHeatRegion.Id, showAll));
                }

                if (showAll)
                {
                    address.SubAddressListDisplayAll = new List<Address>(_addressPanelService.GetSubAddressObject(address.AddressObject, CurrentHeatRegion.Id, showAll));
                }

                var subList = showAll ? address.SubAddressListDisplayAll : address.SubAddressList;

                // The target button is chosen by the deepest non-empty field of the first child: a
                // child with a House but no Flat goes to the house button, and the street button
                // is hidden when that child has no Street.
                if (subList.Count > 0)
                {
                    var pan = new ToolStripDropDownButton();
                    if (!String.IsNullOrEmpty(subList[0].Flat))
                    {
                        pan = addressStripFlat;
                    }
                    else if (!String.IsNullOrEmpty(subList[0].House))
                    {
                        addressStripStreet.Visible = !String.IsNullOrEmpty(subList[0].Street);
                        pan = addressStripHouse;
                    }
                    else if (!String.IsNullOrEmpty(subList[0].Street))
                    {
                        pan = addressStripStreet;
                    }
                    else if (!String.IsNullOrEmpty(subList[0].Place))
                    {
                        pan = addressStripPlace;
                    }
                    // Auto-opening follows _isAutoShow, so it happens for user clicks but not
                    // during a SelectedText replay.
                    FillToolStripDropDown(subList, pan, _isAutoShow);
                }
            }
            
            // Cleared only during the SelectedText replay, which raises one event at its end.
            if (_isEventAddressChange)
            {
                OnSelectedAddressChanged();
            }
        }

        /// <summary>
        /// Applies Unicode text from the clipboard through SelectedText; empty text is skipped, and
        /// any exception is reported through Informant.ShowError.
        /// </summary>
        private void btnAddressSet_Click(object sender, EventArgs e)
        {
            try
            {
                var o = Clipboard.GetData(DataFormats.UnicodeText);
                if (o != null)
                {
                    var curText = o.ToString();
                    if (!String.IsNullOrEmpty(curText))
                    {
                        SelectedText = curText;
                    }
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Copies the selection's AddressObject text, the form that btnAddressSet_Click can read
        /// back; failures are shown through Informant.ShowError.
        /// </summary>
        private void btnAddressGet_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetData(DataFormats.UnicodeText, SelectedText);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

    }
}
