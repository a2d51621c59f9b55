/*
 * Edits billing receipt settings on one tab and address exclusions on the other. On the settings
 * tab, a category, a heat region and a service group filter the setting types shown in
 * lvSettingNames. Picking a type lists its dated values, and picking a value shows the editor that
 * fits the value type. SetCurrentSettingValue writes the editor contents back before a save or
 * delete goes through the presenter's setting service. On the exclusion tab, the chosen management
 * company sets the setting service's current heat region and lists linked addresses, which can be
 * added from the address panel or deleted. Selection handlers trigger one another, so the order of
 * steps in OnLoad decides what gets loaded.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Microsoft.Practices.CompositeUI.SmartParts;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView
{
    [SmartPart]
    public partial class BillSettingsView : PrometheusView, IBillSettingsView
    {
        /// <summary>
        /// Setting types last loaded by FillSettingByFilter; the rows of lvSettingNames carry these
        /// objects in their Tag.
        /// </summary>
        private List<SettingType> _billSettings;
        private List<SettingValueType> _setingValueTypes;
        private string _billSettingValue;
        /// <summary>
        /// The exclusion tab and the settings tab each keep their own heat region, so choosing a
        /// company on one tab does not refilter the other.
        /// </summary>
        private HeatRegion _currentAddressHeatRegion;
        private HeatRegion _currentSettingHeatRegion;
        /// <summary>
        /// Resolved by name from _serviceGroupsCurrent when the group combo changes; it stays null
        /// until a group has been picked.
        /// </summary>
        private ServiceGroup _currentServiceGroup;
        private SettingCategory _currentSettingCategory;
        private SettingType _currentSettingType;
        /// <summary>
        /// Every assignment also refreshes the read-only description box, so the value must not be
        /// null; callers pass either a list row's Tag or a new SettingType.
        /// </summary>
        protected SettingType CurrentSettingType
        {
            get
            {
                return _currentSettingType;
            }
            set
            {
                _currentSettingType = value;
                tbSettingNameDescription.Text = value.Description;
            }
        }
        /// <summary>
        /// The value being edited: either the Tag of the selected row in lvSettingValues or a fresh
        /// SettingValue when nothing is selected or a new value is being entered.
        /// </summary>
        private SettingValue _currentSettingValue;
        private List<SettingCategory> _settingCategories;
        private List<ServiceGroup> _serviceGroupsCurrent;
        private BillSettingsViewPresenter _presenter;
        private DateTime _curSettingDate = DateTime.Now;

        #region IView Properties

        /// <summary>
        /// CreateNew makes ObjectBuilder build a new presenter for this view; the setter links it
        /// back so the presenter can reach the view, and Dispose releases it.
        /// </summary>
        [CreateNew]
        public BillSettingsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        public BillSettingsView()
        {
            InitializeComponent();
        }

        #region Overrides of Control

        /// <summary>
        /// Filling the combos raises their selection handlers. The category is chosen first, while
        /// no heat region is set, so that pass only clears the form. Selecting the heat region then
        /// fills the service groups and selects the first one, and that loads the setting types
        /// with all three filters present.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            Text = lbTitle.Text;
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpSettingDate);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtSettingValue);
            _settingCategories = _presenter.GetSettingService.GetSettingCategoryList();
            cbSettingCategory.Items.AddRange(_settingCategories.ToArray());
            if (_settingCategories.Count > 0)
            {
                cbSettingCategory.SelectedIndex = 0;
            }
            // Both tabs start from the heat region the setting service currently holds.
            _currentAddressHeatRegion = _currentSettingHeatRegion = _presenter.GetSettingService.GetHeatRegion();
            // The same array of regions feeds both the settings-tab combo and the
            // management-company combo.
            var companys = _presenter.GetSettingService.GetHeatRegionList().ToArray();
            cbHeatRegion.Items.AddRange(companys);
            cbHeatRegion.SelectedItem = _currentSettingHeatRegion;
            _setingValueTypes = _presenter.GetSettingService.GetSetingValueTypes();
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = _presenter.GetAcccounPickerService;
            addressPanel.IsAutoShowAddressStripHouse = false;
            cbManageCompany.Items.AddRange(companys);
            // When the address panel's region is one of the items, this raises
            // cbManageCompany_SelectedIndexChanged, which loads the exclusion list.
            cbManageCompany.SelectedItem = addressPanel.CurrentHeatRegion;
        }

        #endregion

        /// <summary>
        /// Resets the settings tab to a state with no setting chosen. FillSettingValueDetail hides
        /// every editor unless the fresh SettingType has a positive SettingId.
        /// </summary>
        private void ClearSettingForm()
        {
            lvSettingNames.Items.Clear();
            lvSettingValues.Items.Clear();
            btnValueNew.Enabled = false;
            btnValueDelete.Enabled = false;
            btnValueSave.Enabled = false;
            CurrentSettingType = new SettingType();
            _currentSettingValue = new SettingValue();
            FillSettingValueDetail();
        }

        /// <summary>
        /// Lists the synthetic common group first, followed by the region's own groups. The combo
        /// holds only names, so later lookups match by name, and List.Find returns the first group
        /// when two share a name.
        /// </summary>
        private void FillServiceGroups()
        {
            _serviceGroupsCurrent = new List<ServiceGroup> { GetCommonServiceGroup() };
            _serviceGroupsCurrent.AddRange(_presenter.GetSettingService.GetServiceGroupList(_currentSettingHeatRegion.Id));
            cbServiceGroup.Items.Clear();
            foreach (ServiceGroup serviceGroup in _serviceGroupsCurrent)
            {
                cbServiceGroup.Items.Add(serviceGroup.Name);
            }
            // Items.Clear leaves the index at -1, so setting it to 0 always raises
            // cbServiceGroup_SelectedIndexChanged and reloads the setting types.
            cbServiceGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the id of the resolved group, -1 for the common group, or 0 when no group could
        /// be resolved. A group that is already resolved is not looked up again.
        /// </summary>
        private long GetCurrentServiceGroupId()
        {
            if (cbServiceGroup.SelectedIndex >= 0 && !String.IsNullOrEmpty(cbServiceGroup.SelectedText) && _currentServiceGroup == null)
            {
                _currentServiceGroup = _serviceGroupsCurrent.Find(sg => sg.Name == cbServiceGroup.SelectedText);
            }
            return _currentServiceGroup != null ? _currentServiceGroup.Id : 0;
        }

        /// <summary>
        /// Rebuilds the value list for the current setting type and shows the first value in the
        /// editors, or a blank value when the list is empty.
        /// </summary>
        private void FillSettingValues()
        {
            lvSettingValues.Items.Clear();
            if (CurrentSettingType.SettingId > 0)
            {
                btnValueNew.Enabled = true;
                var settingValues = _presenter.GetSettingService.GetSetingValues(CurrentSettingType);
                lvSettingValues.SuspendLayout();
                foreach (var settingValueSetType in settingValues)
                {
                    var listViewItem = lvSettingValues.Items.Add(new ListViewItem(settingValueSetType.Value));
                    // The start date is shown as day-month-year, so 5 March 2024 appears as
                    // "05-03-2024".
                    listViewItem.SubItems.Add(settingValueSetType.StartDate.ToString("dd-MM-yyyy"));
                    listViewItem.Tag = settingValueSetType;
                }
                lvSettingValues.ResumeLayout();
            }
            else
            {
                btnValueNew.Enabled = false;
            }
            // Selecting the first row raises lvSettingValues_SelectedIndexChanged, which sets
            // _currentSettingValue from that row's Tag; the call below then redraws the editors
            // again.
            if (lvSettingValues.Items.Count > 0)
                lvSettingValues.Items[0].Selected = true;            
            else
                _currentSettingValue = new SettingValue();
            FillSettingValueDetail();
        }

        /// <summary>
        /// Copies the visible editor's contents and the start date into _currentSettingValue as a
        /// string. It returns false when no setting is chosen or the value type is none of the four
        /// handled types, and save and delete stop in that case.
        /// </summary>
        private bool SetCurrentSettingValue()
        {
            if (CurrentSettingType.SettingId <= 0)
                return false;
            _currentSettingValue.SettingType = CurrentSettingType;
            _currentSettingValue.StartDate = dtpSettingDate.Value;
            
            if (CurrentSettingType.SettingValueType.isTypeBool())
            {
                // Item 0 of cbSettingValue is "Включено", which is stored as "true"; any other
                // choice is stored as "false".
                _currentSettingValue.Value = (cbSettingValue.SelectedIndex == 0)?"true":"false";
            }
            else if (CurrentSettingType.SettingValueType.isTypeInt())
            {
                _currentSettingValue.Value = Convert.ToInt64(nudSettingValue.Value).ToString();
            }
            else if (CurrentSettingType.SettingValueType.isTypeDate())
            {
                // Dates are stored in ISO form, so 5 March 2024 becomes "2024-03-05".
                _currentSettingValue.Value = dtSettingValue.Value.ToString("yyyy-MM-dd");
            }
            else if (CurrentSettingType.SettingValueType.isTypeText())
            {
                // RichTextBox separates lines with LF alone, so a text without CR-LF pairs has its
                // breaks widened; "a\nb" is stored as "a\r\nb".
                if (rtbSettingValue.Text.IndexOf("\r\n", StringComparison.Ordinal) < 0)
                {
                    _currentSettingValue.Value = rtbSettingValue.Text.IndexOf("\r\n", StringComparison.Ordinal) < 0 
                                                    ? rtbSettingValue.Text.Replace("\n", "\r\n") 
                                                    : rtbSettingValue.Text;                    
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides all four editors and disables save and delete, then shows the one editor that
        /// matches the current setting's value type and fills it from _currentSettingValue.
        /// </summary>
        private void FillSettingValueDetail()
        {
            cbSettingValue.Visible = false;
            rtbSettingValue.Visible = false;
            nudSettingValue.Visible = false;
            dtSettingValue.Visible = false;
            btnValueSave.Enabled = false;
            btnValueDelete.Enabled = false;
            if (CurrentSettingType.SettingId > 0)
            {
                dtpSettingDate.Value = _currentSettingValue.StartDate;
                if (CurrentSettingType.SettingValueType.isTypeBool())
                {
                    bool value = false;
                    cbSettingValue.Visible = true;
                    Boolean.TryParse(_currentSettingValue.Value,out value);
                    // When the text does not parse, TryParse leaves false, so the combo shows item
                    // 1, "Выключено".
                    cbSettingValue.SelectedIndex = value ? 0 : 1;
                }
                else if (CurrentSettingType.SettingValueType.isTypeInt())
                {
                    int value=0;
                    nudSettingValue.Visible=true;
                    // When the stored text does not parse, the numeric editor shows 0.
                    Int32.TryParse(_currentSettingValue.Value, out value);
                    nudSettingValue.Value = value;
                }
                else if (CurrentSettingType.SettingValueType.isTypeDate())
                {
                    // When the stored text does not parse as a date, the editor falls back to
                    // DatePeriodStart.
                    var value = Infrastructure.Interface.Constants.Base.DatePeriodStart;
                    dtSettingValue.Visible = true;
                    DateTime parsedValue;
                    if (DateTime.TryParse(_currentSettingValue.Value, out parsedValue))
                        value = parsedValue;
                    dtSettingValue.Value = value;
                }
                else if (CurrentSettingType.SettingValueType.isTypeText())
                {
                    rtbSettingValue.Visible = true;
                    rtbSettingValue.ReadOnly = false;
                    // Only a stored value (Id > 0) overwrites the text box, so text typed for a
                    // new value survives a redraw.
                    if (_currentSettingValue.Id > 0)
                    {
                        rtbSettingValue.Text = _currentSettingValue.Value;
                    }
                }
                else
                {
                    // Any other value type is only displayed, as read-only text.
                    rtbSettingValue.Visible = true;
                    rtbSettingValue.ReadOnly = true;
                    rtbSettingValue.Text = _currentSettingValue.Value;
                }

                if (lvSettingValues.Items.Count==0)
                {
                    rtbSettingValue.Text = string.Empty;
                }
                btnValueSave.Enabled = true;
                // Delete is offered only for a value that already has a database id.
                btnValueDelete.Enabled = _currentSettingValue.Id > 0;
                // The start date can be changed only while it is later than the region's last
                // charge date. With a last charge on 31 January, a value starting 1 February stays
                // editable and one starting 15 January is locked.
                dtpSettingDate.Enabled = _currentSettingValue.StartDate > _presenter.GetSettingService.GetLastChargeDateByHeatRegion(CurrentSettingType.HeatRegion);
            }
        }

        /// <summary>
        /// The service returns an empty string on success and an error text otherwise. After a
        /// successful save the list is reloaded, and that selects its first row.
        /// </summary>
        private void BtnValueSave_Click(object sender, EventArgs e)
        {
            if (SetCurrentSettingValue())
            {
                try
                {
                    string error = _presenter.GetSettingService.SaveSetingValue(_currentSettingValue);
                    if (error != string.Empty)
                        Informant.ShowCancel(string.Format("Ошибка! Не удалось сохранить. {0}", error));
                    else
                    {
                        FillSettingValues();
                        Informant.ShowApply("Значение параметра сохранено.");
                    }
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                }

            }
            else
            {
                Informant.ShowInformation("Не выбран параметр для добавления значения.");
            }
        }

        private void BtnValueDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm())
                return;
            // The editor contents are copied into the value before deletion as well; only a value
            // with a positive Id is sent.
            if (SetCurrentSettingValue() && _currentSettingValue.Id > 0)
            {
                try
                {
                    string error = _presenter.GetSettingService.DeleteSetingValue(_currentSettingValue);
                    if (error != string.Empty)
                        Informant.ShowCancel(string.Format("Ошибка! Не удалось удалить. {0}", error));
                    else
                    {
                        FillSettingValues();
                        Informant.ShowApply("Значение параметра удалено.");
                    }
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                }
            }
            else
            {
                Informant.ShowInformation("Не выбрано значение параметра для удаления.");
            }
        }

        /// <summary>
        /// Keeps a copy of the editor text in _billSettingValue on each change.
        /// </summary>
        private void rtbSettingValue_TextChanged(object sender, EventArgs e)
        {
            _billSettingValue = rtbSettingValue.Text;
        }

        private void cbSettingValue_TextChanged(object sender, EventArgs e)
        {
            _billSettingValue = cbSettingValue.SelectedIndex == 0 ? "true" : "false";
        }

        /// <summary>
        /// Makes the chosen company the setting service's current heat region and reads it back,
        /// then resets the address panel to that region and reloads its exclusion list.
        /// </summary>
        private void cbManageCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            _presenter.GetSettingService.SetHeatRegion((HeatRegion)cbManageCompany.SelectedItem);
            _currentAddressHeatRegion = _presenter.GetSettingService.GetHeatRegion();
            addressPanel.CurrentHeatRegion = _currentAddressHeatRegion;
            addressPanel.SelectDefaultAddress();
            FillExclusionAddress();
        }

        /// <summary>
        /// A selected row puts its address into the address panel and enables delete; with no
        /// selection the panel goes back to its default address, and only linking stays enabled.
        /// </summary>
        private void lvAddressObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAddressObject.SelectedItems.Count > 0)
            {
                addressPanel.SelectedText = lvAddressObject.SelectedItems[0].SubItems[0].Text;
                btnAddressLinkAdd.Enabled = true;
                btnAddressLinkDelete.Enabled = true;
            }
            else
            {
                addressPanel.SelectDefaultAddress();
                btnAddressLinkAdd.Enabled = true;
                btnAddressLinkDelete.Enabled = false;
            }
        }

        private void btnAddressLinkDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm())
                return;
            // The row's Tag holds the exclusion id as a string, and it is converted to Int64 for
            // the service.
            string error = _presenter.GetServiceGroupService.DeleteExclusionAddressSourceLink(Convert.ToInt64(lvAddressObject.SelectedItems[0].Tag.ToString()));
            if (error != string.Empty)
                Informant.ShowWarning(error);
            else
            {
                FillExclusionAddress();
                btnAddressLinkDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Each row from the service supplies an "address" column for display and an "exclusionid"
        /// column, which is kept in the item's Tag for deletion.
        /// </summary>
        private void FillExclusionAddress()
        {
            lvAddressObject.Items.Clear();
            var data = _presenter.GetServiceGroupService.GetExclusionAddressSourceLinks(_currentAddressHeatRegion.Id);
            if (cbServiceGroup.Items.Count > 0)
            {
                foreach (DataRow row in data.Rows)
                {
                    var item = lvAddressObject.Items.Add(row["address"].ToString());
                    item.Tag = row["exclusionid"].ToString();
                }
            }
        }

        private void btnAddressLinkAdd_Click(object sender, EventArgs e)
        {
            // The address panel can point at another region than the chosen company, and linking
            // is refused when the two ids differ.
            if (_currentAddressHeatRegion.Id != addressPanel.CurrentHeatRegion.Id)
            {
                Informant.ShowWarning("Внимание! Выбранный адрес не совпадает с выбранной УК");
                return;
            }
            string error = _presenter.GetServiceGroupService.AddExclusionAddressSourceLink(_currentAddressHeatRegion.Id, addressPanel.SelectedText);
            if (error != string.Empty)
                Informant.ShowWarning(error);
            else
            {
                FillExclusionAddress();
                btnAddressLinkDelete.Enabled = false;
            }
        }

        /// <summary>
        /// A null selection keeps the previous category but still refilters the setting list.
        /// </summary>
        private void cbSettingCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSettingCategory.SelectedItem != null)
            {
                _currentSettingCategory = (SettingCategory)cbSettingCategory.SelectedItem;
            }
            FillSettingByFilter();
        }

        /// <summary>
        /// With a region chosen, the service groups are refilled, which in turn reloads the setting
        /// types; without one, the group combo and the setting list are emptied.
        /// </summary>
        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbHeatRegion.SelectedItem != null)
            {
                _currentSettingHeatRegion = (HeatRegion)cbHeatRegion.SelectedItem;
                FillServiceGroups();
            }
            else
            {
                cbServiceGroup.Items.Clear();
                lvSettingNames.Items.Clear();
                lvSettingNames.Items.Clear();
            }
        }

        private void cbServiceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbServiceGroup.SelectedIndex >= 0)
            {
                // The combo holds group names, so the group object is found by matching the name.
                string serviceName = (string)cbServiceGroup.SelectedItem;
                _currentServiceGroup = _serviceGroupsCurrent.Find(sg => sg.Name == serviceName);
                FillSettingByFilter();
            }
        }

        /// <summary>
        /// The form is always cleared first. New setting types are loaded only when category, heat
        /// region and service group are all set, and selecting the first row loads that setting's
        /// values.
        /// </summary>
        private void FillSettingByFilter()
        {
            ClearSettingForm();
            if (_currentSettingCategory != null && _currentSettingHeatRegion != null && _currentServiceGroup != null)
            {
                _billSettings = _presenter.GetSettingService.GetSetingTypes(_currentSettingHeatRegion, _currentServiceGroup, _currentSettingCategory );
                lvSettingNames.SuspendLayout();
                foreach (var settingType in _billSettings)
                {
                    var item = lvSettingNames.Items.Add(new ListViewItem(settingType.NameFull));
                    item.Tag = settingType;
                }
                if (lvSettingNames.Items.Count >= 1)
                {
                    lvSettingNames.Items[0].Selected = true;
                }
                lvSettingNames.ResumeLayout();
            }
        }

        /// <summary>
        /// The common group is built on the fly with id -1 and the current settings region, so it
        /// never collides with a group id from the service.
        /// </summary>
        private ServiceGroup GetCommonServiceGroup()
        {
            return new ServiceGroup(-1, _currentSettingHeatRegion, "Общие", string.Empty);
        }        

        /// <summary>
        /// Losing the selection swaps in an empty SettingType, which empties the value list and
        /// hides the editors.
        /// </summary>
        private void lvSettingNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSettingNames.SelectedItems.Count > 0)
            {
                CurrentSettingType = (SettingType)lvSettingNames.SelectedItems[0].Tag;
            }
            else
            {
                CurrentSettingType = new SettingType();
            }
            FillSettingValues();
        }

        /// <summary>
        /// The editors always follow the selected row; with no row selected they show a fresh
        /// value.
        /// </summary>
        private void lvSettingValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSettingValues.SelectedItems.Count > 0)
            {
                _currentSettingValue = (SettingValue)lvSettingValues.SelectedItems[0].Tag;
            }
            else
            {
                _currentSettingValue = new SettingValue();
            }
            FillSettingValueDetail();
        }

        /// <summary>
        /// Clearing the selection raises lvSettingValues_SelectedIndexChanged, which redraws the
        /// editors for a blank value. Save is then enabled, and the next save sends a fresh
        /// SettingValue with the date and contents the user enters.
        /// </summary>
        private void btnValueNew_Click(object sender, EventArgs e)
        {
            lvSettingValues.SelectedItems.Clear();
            btnValueSave.Enabled = true;
            _currentSettingValue = new SettingValue();
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForBillSettingsView);
        }

        /// <summary>
        /// Hides the view; the view is not disposed here.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
