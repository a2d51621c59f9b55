/*
 * Shows a cascading address picker: a heat region, then a company object type, then a company
 * object. It can also copy the chosen object to the clipboard and restore it from there. Each
 * level's drop-down is filled from the injected services when the level above is clicked, and the
 * levels below are hidden until then. Restoring a selection replays the same click handlers in
 * code: the pending object is kept in _companyObjectObtain, so each handler picks the matching
 * item itself instead of opening its menu. ServiceSettingService must be assigned before
 * AddressService, because assigning AddressService fills the heat region list from the setting
 * service.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Utility;
using System.Drawing;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI.Properties;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    [Serializable]
    public partial class AddressGroupPanel : UserControl
    {
        /// <summary>
        /// Tooltip texts. The load text goes on the insert (set) picture box and the save text on
        /// the copy (get) picture box.
        /// </summary>
        private const string ToolTipTextAddressSet = "Загружает группу адресов находящийся в кеше";
        private const string ToolTipTextAddressGet = "Сохраняет в кеш выбранный группу адресов";
        /// <summary>
        /// Levels that GetCurrentAddressGroupType can report.
        /// </summary>
        public enum AddressGroupType
        { 
            None,
            HeatRegion,
            CompanyObject,
            AddressGroup,
            Address
        }

        public event EventHandler AddressGroupSelected;
        /// <summary>
        /// Raised after a company object is picked. After notifying handlers it moves focus forward
        /// to the next tab-stop control in the parent, wrapping around, so the user can go on
        /// without clicking.
        /// </summary>
        protected virtual void OnAddressGroupSelected()
        {
            if (AddressGroupSelected != null)
            {
                AddressGroupSelected(this, new EventArgs());
            }

            Parent.SelectNextControl(this, true, true, false, true);
        }

        public event EventHandler SelectedAddressChanged;
        /// <summary>
        /// The typed filter prefix is cleared only when at least one handler is attached.
        /// </summary>
        protected virtual void OnSelectedAddressChanged()
        {
            if (SelectedAddressChanged != null)
            {
                SelectedAddressChanged(this, new EventArgs());
                _filterString = string.Empty;
            }
        }

        public HeatRegion CurrentHeatRegion
        {
            get
            {
                return _heatRegion;
            }
            set
            {
                // Null is ignored, so the previous region and the button caption stay as they
                // were.
                if (value != null)
                {
                    _heatRegion = value;
                    tsHeatRegion.Text = _heatRegion.GetAddressTopWithHeatRegion;
                }
            }
        }
        public string CurrentAddressTop { get; set; }
        /// <summary>
        /// Goes by how deep the selection is. A chosen company object gives AddressGroup, a chosen
        /// type alone gives CompanyObject, and otherwise HeatRegion. None and Address are never
        /// returned here.
        /// </summary>
        public AddressGroupType GetCurrentAddressGroupType
        {
            get 
            {
                if (_companyObject != null)
                {
                    return AddressGroupType.AddressGroup;
                }
                if (_companyObjectType != null)
                {
                    return AddressGroupType.CompanyObject;                
                }
                return AddressGroupType.HeatRegion;
            }
        }
        public CompanyObjectType CurrentCompanyObjectType
        {
            get
            {
                return _companyObjectType;
            }
        }

        private bool _isEventAddressChange = true;
        private bool _isAutoShow = true;

        public AddressGroupPanel()
        {
            InitializeComponent();
            // The same filter handler serves all four drop-downs. The handler tells them apart by
            // the sender.
            tsHeatRegion.DropDown.KeyPress += BtnAddresFilterKeyPress;
            tsCompanyObject.DropDown.KeyPress += BtnAddresFilterKeyPress;
            tsAddressGroup.DropDown.KeyPress += BtnAddresFilterKeyPress;
            tsAddress.DropDown.KeyPress += BtnAddresFilterKeyPress;
            //Установка подсказки для кнопок 
            ToolTip toolTip = new ToolTip
            {
                AutoPopDelay = 2000,
                InitialDelay = 200,
                ReshowDelay = 2000,
                ShowAlways = true
            };
            toolTip.SetToolTip(pictureBoxAddressGet, ToolTipTextAddressGet );
            toolTip.SetToolTip(pictureBoxAddressSet, ToolTipTextAddressSet );

        }
        
        /// <summary>
        /// The drop-down whose typing built the current _filterString. Typing into a different
        /// drop-down starts a new prefix.
        /// </summary>
        private ToolStrip _filterToolStrip = null;
        private void BtnAddresFilterKeyPress(object sender, KeyPressEventArgs e)
        {
            ToolStrip router = (ToolStrip)sender;
            // When a different drop-down receives a key, the prefix started for the previous one
            // is dropped.
            if (_filterToolStrip == null || _filterToolStrip != router)
            {
                _filterToolStrip = router;
                _filterString = "";
            }

            // Space resets the filter and shows every item again.
            if (e.KeyChar.ToString() == " ")
            {
                _filterString = "";
                foreach (ToolStripMenuItem item in router.Items)
                {
                    item.Visible = true;
                }
                   
                return;
            }
            
            // Keys add up into a case-insensitive prefix. For items "Alpha" and "Almond", typing
            // "a" shows both, and a following "l" still shows both. A following "m" leaves only
            // "Almond". If no item matches the longer prefix, visibility is left as it was, but
            // the key stays in _filterString.
            _filterString += e.KeyChar;
            if (router.Items.Cast<ToolStripMenuItem>().Any(item => item.Text.StartsWith(_filterString, true, CultureInfo.InvariantCulture)))
            {
                foreach (ToolStripMenuItem item in router.Items)
                {
                    item.Visible = item.Text.StartsWith(_filterString, true, CultureInfo.InvariantCulture);
                }
                
            }
        }

        /// <summary>
        /// Сervice provides containing top address with records
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAddressPanelService AddressService
        {
            // Storing the service starts FillHeatRegions at once. That call reads
            // _serviceSettingService, so the setting service has to be set first.
            set
            {
                _addressPanelService = value;
                FillHeatRegions();               
            }
         }

        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISettingService ServiceSettingService
        {
            set
            {
                // Guard rejects a null setting service.
                Guard.ArgumentNotNull(value, "ISettingService");
                _serviceSettingService = value;
            }
        }

        /// <summary>
        /// Gets or sets the top address group of this <see cref="AddressGroupPanel"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedAddressGroupText
        {
            get
            {
                // Gives an empty string while no company object is selected. This is the same
                // FullName text that btnAddressGet_Click puts on the clipboard.
                return _companyObject == null ? "" : _companyObject.FullName;
            }
            set
            {
                // Looks the object up by its full name through the address service. An empty
                // FullName in the result means nothing was found, and the selection is left
                // unchanged.
                _companyObjectObtain = _addressPanelService.GetCompany(value);
                if (_companyObjectObtain.FullName == "")
                {
                    _companyObjectObtain = null;
                    return;
                }
                // The region instance from the heat region list, matched by Id, replaces the
                // looked-up object's region. Then the region click is replayed with a null sender.
                // Because _companyObjectObtain is set, AddressHeatRegionClick takes the region
                // from it instead of from the sender's Tag. The nested handlers then pick the
                // matching type and object on their own.
                foreach (ToolStripDropDownItem item in tsHeatRegion.DropDown.Items)
                {
                    HeatRegion region = (HeatRegion)item.Tag;
                    if (region.Id == _companyObjectObtain.HeatRegion.Id)
                    {
                        _companyObjectObtain.HeatRegion = region;
                        _isAutoShow = false;
                        _isEventAddressChange = false;
                        AddressHeatRegionClick(null, new EventArgs());
                        _isAutoShow = true;
                        _isEventAddressChange = true;
                        OnSelectedAddressChanged();
                        break;
                    }
                }
                // Cleared in every case, including when no heat region matched. A lookup that
                // finds nothing therefore has no effect on later clicks.
                _companyObjectObtain = null;
            }
        }

        /// <summary>
        /// Gets or sets the top address group of this <see cref="AddressGroupPanel"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CompanyObject SelectedAddressGroup
        {
            get
            {
                // Never returns null. With nothing selected, callers get a new empty
                // CompanyObject.
                return _companyObject ?? new CompanyObject();
            }
            set
            {
                // Only the FullName is used, and the object is looked up again through
                // SelectedAddressGroupText.
                SelectedAddressGroupText = value.FullName;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool WithMergeObjectCompany
        {
            get
            {
                return _withMergeObjectCompany;
            }
            // When true, CompanyObjectClick adds a combined entry at the top of the company object
            // list.
            set
            {
                _withMergeObjectCompany = value;
            }
        }

        private bool _withMergeObjectCompany = false;
        private IAddressPanelService _addressPanelService;
        private ISettingService _serviceSettingService;

        private HeatRegion _heatRegion;
        private CompanyObjectType _companyObjectType;
        private CompanyObject _companyObject;
        /// <summary>
        /// The object that SelectedAddressGroupText is restoring while the click chain runs. It is
        /// null during ordinary user clicks.
        /// </summary>
        private CompanyObject _companyObjectObtain;
        private bool _isHeatRegionInited;
        /// <summary>
        /// Starts as null. Appending a character to null still gives a one-character string.
        /// </summary>
        string _filterString;

        public void FillHeatRegions()
        {
            // Runs only once. Later calls, including another assignment of AddressService, keep
            // the list already built.
            if (!_isHeatRegionInited)
            {
                tsHeatRegion.DropDown.Items.Clear();
                var contextHeatRegion = _serviceSettingService.GetHeatRegion();

                foreach (var heatRegion in _serviceSettingService.GetHeatRegionsListTopAddress)
                {
                    var item = tsHeatRegion.DropDown.Items.Add(heatRegion.GetAddressTopWithHeatRegion);
                    item.Tag = heatRegion;
                    item.Click += AddressHeatRegionClick;
                    //------------------ контекст
                    if (heatRegion.Id == contextHeatRegion.Id && heatRegion.AddressTop == contextHeatRegion.AddressTop)
                    {
                        CurrentHeatRegion = contextHeatRegion;
                    }
                }
                // After filling, only the heat region level is visible, and the deeper levels wait
                // for a click.
                tsHeatRegion.Visible = true;
                tsCompanyObject.Visible = false;
                tsAddressGroup.Visible = false;
                tsAddress.Visible = false;
                _isHeatRegionInited = true;
            }

        }

        private void AddressHeatRegionClick(object sender, EventArgs e)
        {
            // This shows the previous region's name. The CurrentHeatRegion assignment below then
            // replaces the caption with the new region's label.
            tsHeatRegion.Text = CurrentHeatRegion.Name;
            ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
            // During a restore, sender is null and the region comes from the pending object.
            // Otherwise it comes from the clicked item's Tag.
            CurrentHeatRegion = _companyObjectObtain == null ? (HeatRegion)item.Tag : _companyObjectObtain.HeatRegion;
            // Choosing a region drops any type and object chosen under the previous region.
            _companyObjectType = null;
            _companyObject = null;

            tsAddressGroup.DropDown.Items.Clear();
            ToolStripItem obtainItem = null;

            tsCompanyObject.DropDown.Items.Clear();
            var companyObjectTypes = _addressPanelService.GetCompanyObjectTypes();
            // When the service returns no list, the handler stops here. The type and object menus
            // are already emptied, and their visibility is left unchanged.
            if (companyObjectTypes == null) return;
            foreach (var companyObjectType in companyObjectTypes)
            {
                // Only types flagged IsInsider are offered.
                if (companyObjectType.IsInsider)
                {
                    var newItem = tsCompanyObject.DropDown.Items.Add(companyObjectType.Name);
                    newItem.Tag = companyObjectType;
                    newItem.Click += CompanyObjectClick;
                    // During a restore, the pending object takes the listed type instance, and
                    // that type is stamped with the current region. The matching item is kept so
                    // the next level can be opened without a click.
                    if (_companyObjectObtain != null && companyObjectType.Id == _companyObjectObtain.CompanyObjectType.Id)
                    {
                        _companyObjectObtain.CompanyObjectType = companyObjectType;
                        _companyObjectObtain.CompanyObjectType.HeatRegion = CurrentHeatRegion;
                        obtainItem = newItem;
                    }
                }
            }
            tsCompanyObject.Text = ">>>";
            tsCompanyObject.Visible = true;
            tsAddressGroup.Visible = false;
            tsAddress.Visible = false;
            // In an interactive click, the change is announced and the type menu opens. The cursor
            // is placed CursorShift pixels inside its top-left corner, so a menu at (300, 200)
            // puts the cursor at (310, 210). During a restore, the chain goes straight on to the
            // matching type.
            if (obtainItem == null)
            {
                OnSelectedAddressChanged();
                tsCompanyObject.ShowDropDown();
                Point showPoint = tsCompanyObject.DropDown.Location;
                Cursor.Position = new Point(showPoint.X + CursorShift, tsCompanyObject.DropDown.Location.Y + CursorShift);
            }
            else
            {
                CompanyObjectClick(obtainItem, new EventArgs());
            }
        }

        /// <summary>
        /// Offset in pixels from a drop-down's top-left corner to where the cursor is placed after
        /// the drop-down opens.
        /// </summary>
        public const int CursorShift = 10;

        private void CompanyObjectClick(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
            _companyObjectType = (CompanyObjectType)item.Tag;
            _companyObject = null;

            ToolStripItem obtainItem = null;

            tsCompanyObject.Text = _companyObjectType.Name;

            tsAddressGroup.DropDown.Items.Clear();
            var companies = _addressPanelService.GetCompanyObjectByType(_companyObjectType, new HeatRegion());
            // The combined entry is built from the last object in the list. With a FullName of
            // "A,B,C" and an id of "1.2.3", it gets FullName "A,B" and PartAddress "C". Its
            // FullNameForControl has FilterAccountStatus.AccountAll appended, and its id becomes
            // "1.2". A FullName without a comma adds no entry. An id without a dot leaves the
            // entry's CompanyObjectId unset.
            if (_withMergeObjectCompany && companies.Count>0)
            {
                var unionComp = new CompanyObject();
                var nameComps = companies[companies.Count - 1].FullName.Split(',');
                if (nameComps.Count() > 1)
                {
                    unionComp.HeatRegion = CurrentHeatRegion;
                    unionComp.CompanyObjectType = _companyObjectType;
                    unionComp.FullName = string.Format("{0},{1}", nameComps[0], nameComps[1]);
                    unionComp.FullNameForControl = string.Format("{0},{1},{2}", nameComps[0], nameComps[1], 
                        FilterAccountStatus.AccountAll);
                    unionComp.IsUnionCompanyObject = true;
                    unionComp.PartAddress = nameComps[nameComps.Count()-1];

                    var safeCompIDs = companies[companies.Count - 1].CompanyObjectId.Split('.');
                    if (safeCompIDs.Count() > 1)
                    {
                        unionComp.CompanyObjectId = string.Format("{0}.{1}", safeCompIDs[0], safeCompIDs[1]);
                    }

                    companies.Insert(0, unionComp);
                }
            }
            // Every object is stamped with the current region and type before it is listed.
            // Objects with an empty Name are left out of the menu. During a restore, the entry
            // whose CompanyObjectId matches the pending object is chosen.
            foreach (CompanyObject companyObject in companies)
            {
                companyObject.HeatRegion = _heatRegion;
                companyObject.CompanyObjectType = _companyObjectType;
                if (!string.IsNullOrEmpty(companyObject.Name))
                {
                    var newItem = tsAddressGroup.DropDown.Items.Add(companyObject.Name);
                    newItem.Tag = companyObject;
                    newItem.Click += AddressGroupClick;
                    if (_companyObjectObtain != null && companyObject.CompanyObjectId == _companyObjectObtain.CompanyObjectId)
                    {
                        obtainItem = newItem;
                    }
                }
            }
            tsAddressGroup.Text = ">>>";
            tsAddressGroup.Visible = true;
            tsAddress.Visible = false;
            // Same as the type level. A user click opens the object menu and moves the cursor into
            // it, and a restore selects the matching object directly.
            if (obtainItem == null)
            {
                OnSelectedAddressChanged();
                tsAddressGroup.ShowDropDown();
                Point showPoint = tsAddressGroup.DropDown.Location;
                Cursor.Position = new Point(showPoint.X + CursorShift, tsAddressGroup.DropDown.Location.Y + CursorShift);
            }
            else
            {
                AddressGroupClick(obtainItem, new EventArgs());
            }
        }

        private void AddressGroupClick(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
            // Last step of the chain. The pending restore object is cleared, then both events are
            // raised: the change event first, then the selection event, which also moves focus.
            _companyObject = (CompanyObject)item.Tag;
            tsAddressGroup.Text = _companyObject.Name;
            tsAddressGroup.Visible = true;
            tsAddress.Visible = false;
            _companyObjectObtain = null;
            OnSelectedAddressChanged();
            OnAddressGroupSelected();
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Получить группу адресов из буфера обмена"
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие</param>
        /// <param name="e">Входные параметры</param>
        private void btnAddressSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard text is passed to SelectedAddressGroupText, which looks the object up
                // and replays the selection. Any failure, in the clipboard or in the lookup, is
                // shown through Informant.ShowError and not thrown.
                var dataText = Clipboard.GetData(DataFormats.UnicodeText);
                if (dataText != null)
                {
                    var clipBoardText = dataText.ToString();
                    if (!string.IsNullOrEmpty(clipBoardText))
                    {
                        SelectedAddressGroupText = clipBoardText;
                    }
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Положить группу адресов в буфер обмена"
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие</param>
        /// <param name="e">Входные параметры</param>
        private void btnAddressGet_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies only while an object is selected. The FullName put on the clipboard is
                // the text that btnAddressSet_Click can later restore in any panel of this kind.
                if (_companyObject != null)
                {
                    Clipboard.SetData(DataFormats.UnicodeText, _companyObject.FullName);
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

    }
}
