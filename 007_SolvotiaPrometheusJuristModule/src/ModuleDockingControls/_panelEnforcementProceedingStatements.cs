/*
 * Provides an editor for the enforcement-statement settings of a jurist setting category, kept per
 * heat region. On load, the region combo box and the template menu are filled, and selecting the
 * current region loads the category. Each of the four group boxes holds a checked list of values,
 * text boxes tagged "title", "value" or "slave_value", and buttons tagged "add", "drop" or
 * "template". The shared handlers find their siblings through Parent and Tag, so one handler
 * serves every group. Edits replace values in _setting with clones, and Save writes the removals
 * and modifications in one transaction, then reloads. _scanMode mutes the check and text handlers
 * during programmatic refills, and _readTbMode mutes the selection handler while a text edit
 * writes back into its list.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

#endregion

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Пакет управления: Исполнительное производство - Настройки заявлений
    /// </summary>
    public partial class _panelEnforcementProceedingStatements : UserControl
    {
        #region Область переменных

        /// <summary>
        /// Сервис юриста
        /// </summary>
        private SuitService _suitService;

        /// <summary>
        /// Сервис настроек
        /// </summary>
        private ISettingService _settingService;

        /// <summary>
        /// Категория настроек
        /// </summary>
        private JuristSettingCategory _setting;

        /// <summary>
        /// Режим сканирования формы
        /// </summary>
        private bool _scanMode;

        /// <summary>
        /// Режим чтения поля
        /// </summary>
        private bool _readTbMode;
        
        #endregion

        #region Область свойств

        /// <summary>
        /// Категория настроек
        /// </summary>
        public JuristSettingCategory SettingCategory
        {
            // Must be assigned before Load, because the region handler reads its msc_str_id to
            // find the category. After each region change it holds the reloaded category taken
            // from the service.
            get { return _setting; }
            set { _setting = value; }
        }

        /// <summary>
        /// Сервис юриста
        /// </summary>
        public SuitService SuitService
        {
            // The region handler and Save call this service without a null check. Only
            // Fill_Templates tolerates a missing service.
            get { return _suitService; }
            set { _suitService = value; }
        }

        /// <summary>
        /// Сервис настроек
        /// </summary>
        public ISettingService SettingService
        {
            // Must be assigned before Load, because Fill_ServiceGroups calls it without a null
            // check.
            get { return _settingService; }
            set { _settingService = value; }
        }

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор
        /// </summary>
        public _panelEnforcementProceedingStatements()
        {
            InitializeComponent();
        }

        #endregion

        #region Область обработки событий

        /// <summary>
        /// Загрузка формы
        /// </summary>
        /// <param name="sender">Объект - инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void _panelEnforcementProceedingStatements_Load(object sender, EventArgs e)
        {
            // Order matters here: filling the regions can select one, and that selection loads the
            // category and fills the lists.
            Fill_ServiceGroups();
            Fill_Templates();
        }

        /// <summary>
        /// Заполнение шаблонов просительной части заявлений
        /// </summary>
        private void Fill_Templates()
        {
            //
            // Шаблоны для настроек просительной части заявления
            //
            cmsTemplates.Items.Clear();

            // The items added by the designer were just cleared, so without a service the template
            // menu stays empty.
            if (_suitService == null)
                return;

            List<JuristSettingValueSubCategoryTemplates> templates =
                _suitService.GetSubCategoryTemplates("enforcement_petitionary");

            if (templates == null || templates.Count <= 0)
                return;
            foreach (JuristSettingValueSubCategoryTemplates template in templates)
            {
                // Each menu item inserts its Tag, the template's msst_str_id, into the petitionary
                // text through miTemplateClick.
                ToolStripMenuItem mi = new ToolStripMenuItem(template.msst_description);
                mi.Tag = template.msst_str_id;
                mi.Click += miTemplateClick;
                cmsTemplates.Items.Add(mi);
            }
        }

        /// <summary>
        /// Заполнение тепловых районов
        /// </summary>
        private void Fill_ServiceGroups()
        {
            List<HeatRegion> hrs = _settingService.GetHeatRegionList();
            HeatRegion currentHeatRegion = _settingService.GetHeatRegion();
            if (hrs != null && hrs.Count > 0)
            {
                cbHeatRegion.Items.AddRange(hrs.ToArray());

                // IndexOf depends on HeatRegion equality with the current region. If no match is
                // found, nothing is selected and no category is loaded until the user picks a
                // region.
                int _index = hrs.IndexOf(currentHeatRegion);
                if (_index >= 0)
                {
                    // Setting SelectedIndex raises cbHeatRegion_SelectedIndexChanged, which is
                    // what loads the settings on first display.
                    cbHeatRegion.SelectedIndex = _index;
                }
                // With a single region the combo box stays disabled, because there is nothing to
                // switch to.
                cbHeatRegion.Enabled = hrs.Count > 1;
            }
        }

        /// <summary>
        /// Выбран тепловой район
        /// </summary>
        /// <param name="sender">Объект - инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Scan mode is off while the lists are rebuilt, so the programmatic check and text
            // changes are not recorded as edits. On the early returns below it stays off, and the
            // check and text handlers do nothing until a later load succeeds.
            _scanMode = false;

            ClearControls();

            if (cbHeatRegion.SelectedItem == null)
                return;

            // The category is looked up again for the chosen region by the msc_str_id of the
            // current category, and the first match replaces _setting.
            List<JuristSettingCategory> list = _suitService.GetJuristSettingCategories(
                ((HeatRegion)cbHeatRegion.SelectedItem).Id
                , _setting.msc_str_id
                , "");

            if (list == null || list.Count <= 0)
                return;

            _setting = list[0];

            //
            // Заполняем контролы настроек
            //
            Fill_CheckedListBoxes();

            _scanMode = true;
        }

        /// <summary>
        /// Заполнение всех списков со значениями и настройка кнопок
        /// </summary>
        private void Fill_CheckedListBoxes()
        {
            // Add buttons are enabled once a category is loaded. Drop and template buttons are
            // left to SelectedIndexChanged, which depends on the selection.
            btAddHeaderValue.Enabled = true;
            btAddPetitionaryValue.Enabled = true;
            btAddSignerValue.Enabled = true;
            btAddPerformerValue.Enabled = true;

            Fill_CheckedListBox(clbHeader);
            Fill_CheckedListBox(clbPetitionary);
            Fill_CheckedListBox(clbSigner);
            Fill_CheckedListBox(clbPerformer);
        }

        /// <summary>
        /// Заполнение списка значений
        /// </summary>
        /// <param name="clb">Заполняемый список</param>
        private void Fill_CheckedListBox(CheckedListBox clb)
        {
            clb.Items.Clear();

            // The list's parent must be a GroupBox. The text boxes of that group are blanked and
            // disabled until a value is selected.
            GroupBox _grp = (GroupBox)clb.Parent;

            foreach (TextBox _tb in new List<Control>(_grp.Controls.Cast<Control>()).Where(c => c is TextBox))
            {
                _tb.Text = string.Empty;
                _tb.Enabled = false;
            }

            // The list's Tag ("header", "petitionary", "signer" or "performer") picks the values
            // of that sub-category. For example, clbSigner shows only values whose
            // msv_sub_category is "signer".
            List<JuristSettingValue> _list = _setting.Values.Where(I => I.msv_sub_category.Equals((string)clb.Tag)).ToList();
            if (_list != null && _list.Count > 0)
            {
                clb.Items.AddRange(_list.ToArray());

                // Only the first value flagged as default is checked and selected.
                JuristSettingValue _default = _list.FirstOrDefault(I => I.msv_is_default.Equals(true));
                if (_default != null)
                {
                    int _index = clb.Items.IndexOf(_default);
                    if (_index >= 0)
                    {
                        // This raises ItemCheck, which ignores the change because scan mode is off
                        // during every refill.
                        clb.SetItemChecked(_index, true);
                        // Selecting the item raises SelectedIndexChanged, which fills and enables
                        // the group's text boxes from this value.
                        clb.SelectedItem = _default;
                    }
                }
            }
        }

        /// <summary>
        /// Изменен индекс в списках
        /// </summary>
        /// <param name="sender">Объект - инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (!(sender is CheckedListBox))
                return;

            // Set by tbTextChanged while it swaps the edited clone into the list. Without this
            // check the text boxes would be reloaded from the list in the middle of typing.
            if (_readTbMode)
                return;

            CheckedListBox _clb = (CheckedListBox) sender;

            List<Control> _clb_controls = new List<Control>(_clb.Parent.Controls.Cast<Control>());

            Button _btDrop = (Button)_clb_controls.Where(b => b is Button && ((string)b.Tag).Equals("drop")).
                                                 FirstOrDefault();

            IEnumerable<Control> _btTemplates = _clb_controls.Where(b => b is Button && ((string)b.Tag).Equals("template")); 

            JuristSettingValue _value = (JuristSettingValue)_clb.SelectedItem;

            // A value can be dropped only while more than one remains. For example, with two items
            // the drop button is enabled, and with one it is disabled.
            _btDrop.Enabled = _value != null && _clb.Items.Count > 1;

            // Only the petitionary group has a "template" button, and it is usable only while a
            // value is selected.
            if (_btTemplates != null && _btTemplates.Count() > 0)
            {
                ((Button)_btTemplates.FirstOrDefault()).Enabled = _value != null;
            }

            IEnumerable<Control> _tbs = _clb_controls.Where(b => b is TextBox);
            // Assigning Text raises tbTextChanged. In scan mode that handler writes the same text
            // back into a clone of the selected value.
            foreach (TextBox _tb in _tbs)
            {
                switch ((string)_tb.Tag)
                {
                    case "title":
                        _tb.Text = _value == null ? string.Empty : _value.msv_title;
                        break;
                    case "value":
                        _tb.Text = _value == null ? string.Empty : _value.msv_value;
                        break;
                    case "slave_value":
                        _tb.Text = _value == null ? string.Empty : _value.msv_slave_value;
                        break;
                }
                _tb.Enabled = _value != null;
            }
        }

        /// <summary>
        /// Установка признака «Использовать по умолчанию»
        /// </summary>
        /// <param name="sender">Объект - инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is CheckedListBox))
                return;

            // Outside scan mode, check changes come from refills and are applied to the box only,
            // not to _setting.
            if (!_scanMode)
                return;

            CheckedListBox clb = (CheckedListBox)sender;

            JuristSettingValue _info = (JuristSettingValue)clb.Items[e.Index];

            if (_info == null)
                return;

            // ItemCheck fires before the state changes, so CurrentValue is still the old state.
            // Unchecking the only value in a list needs confirmation; declining restores NewValue
            // and leaves everything unchanged.
            if (clb.Items.Count.Equals(1) && e.CurrentValue == CheckState.Checked)
            {
                if (Informant.ShowQuestion("ВНИМАНИЕ!",
                                           string.Format("Значений в данной категории больше нет." +
                                                         "{0}Вы действительно хотите снять признак" +
                                                         "{0}«Использовать по умолчанию»?",
                                                         Environment.NewLine))
                    != DialogResult.Yes)
                {
                    e.NewValue = e.CurrentValue;
                    return;
                }
            }

            clb.BeginUpdate();
            // The handler is detached while SetItemCheckState is called below, so those calls do
            // not re-enter it.
            clb.ItemCheck -= ItemCheck;

            // Checking makes this item the only default in the list. For example, with three items
            // and item 1 checked, items 0 and 2 become unchecked and non-default, and each item is
            // replaced by a clone with the matching msv_is_default.
            if (e.NewValue == CheckState.Checked)
            {
                for (int j = 0; j < clb.Items.Count; j++)
                {
                    CheckState _check = j.Equals(e.Index) ? e.NewValue : CheckState.Unchecked;
                    clb.SetItemCheckState(j, _check);

                    JuristSettingValue _old = (JuristSettingValue)clb.Items[j];

                    JuristSettingValue _new = _old.Clone();
                    _new.msv_is_default = _check.Equals(CheckState.Checked);

                    // _setting records the replacement, which feeds is_modify and the undo
                    // history. The list item is swapped too, so the list and _setting refer to the
                    // same instance.
                    _setting.ReplaceValue(_old, _new);
                    clb.Items[j] = _new;
                }
            }
            else
            {
                // Unchecking touches only this item, so a list may end up with no default.
                clb.SetItemCheckState(e.Index, e.NewValue);

                var _oldSetting = (JuristSettingValue)clb.Items[e.Index];

                JuristSettingValue _newSetting = _oldSetting.Clone();
                _newSetting.msv_is_default = e.NewValue.Equals(CheckState.Checked);

                _setting.ReplaceValue(_oldSetting, _newSetting);
                clb.Items[e.Index] = _newSetting;
            }
            clb.EndUpdate();
            clb.ItemCheck += ItemCheck;

            SetButtonsEnabled();
        }

        /// <summary>
        /// Установка состояния кнопок
        /// </summary>
        private void SetButtonsEnabled()
        {
            // Save is available while the category has unsaved changes, and Cancel while it has
            // steps that Back can undo.
            btSave.Enabled = _setting.is_modify;
            btCancel.Enabled = _setting.HistoryCount > 0;
        }

        /// <summary>
        /// Отмена
        /// </summary>
        /// <param name="sender">Объект - инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            _scanMode = false;
            // Back restores _setting from its history. The lists are then rebuilt from the
            // restored values with scan mode off, so the refill is not recorded again.
            _setting.Back();
            Fill_CheckedListBoxes();
            SetButtonsEnabled();
            _scanMode = true;
        }

        /// <summary>
        /// Очистка контролов
        /// </summary>
        private void ClearControls()
        {
            // Resets every group to empty and disabled. Fill_CheckedListBoxes and
            // SelectedIndexChanged enable the controls again.
            clbHeader.Items.Clear();
            clbPetitionary.Items.Clear();
            clbSigner.Items.Clear();
            clbPerformer.Items.Clear();

            tbHeaderTitle.Text = string.Empty;
            tbHeaderValue.Text = string.Empty;
            tbPetitionaryTitle.Text = string.Empty;
            tbPetitionaryValue.Text = string.Empty;
            tbSigner.Text = string.Empty;
            tbSignerPost.Text = string.Empty;
            tbPerformerFIO.Text = string.Empty;
            tbPerformerPhone.Text = string.Empty;

            tbHeaderTitle.Enabled = false;
            tbHeaderValue.Enabled = false;
            tbPetitionaryTitle.Enabled = false;
            tbPetitionaryValue.Enabled = false;
            tbSigner.Enabled = false;
            tbSignerPost.Enabled = false;
            tbPerformerFIO.Enabled = false;
            tbPerformerPhone.Enabled = false;

            btAddHeaderValue.Enabled = false;
            btAddPetitionaryValue.Enabled = false;
            btAddSignerValue.Enabled = false;
            btAddPerformerValue.Enabled = false;

            btDropHeaderValue.Enabled = false;
            btDropPetitionaryValue.Enabled = false;
            btDropSignerValue.Enabled = false;
            btDropPerformer.Enabled = false;

            btSave.Enabled = false;
            btPetitionaryTemplate.Enabled = false;
        }

        private void tbTextChanged(object sender, EventArgs e)
        {
            // Programmatic text assignments made outside scan mode are not written back into the
            // values.
            if (!_scanMode) 
                return;

            TextBox _tb = (TextBox) sender;
            GroupBox _gb = (GroupBox)_tb.Parent;

            // While this flag is set, replacing the list item below does not make
            // SelectedIndexChanged reload the text boxes.
            _readTbMode = true;

            // ReSharper disable PossibleMultipleEnumeration
            IEnumerable<Control> _group = new List<Control>(_gb.Controls.Cast<Control>()).
                Where(c => c is CheckedListBox);

            if (_group != null && _group.Count() > 0)
            {
                CheckedListBox _clb = (CheckedListBox)_group.FirstOrDefault();

                // Text is written back only while a value is selected. Without a selection the
                // typed text is not stored anywhere.
                if (_clb != null && _clb.SelectedItem != null)
                {
                    JuristSettingValue _value = (JuristSettingValue)_clb.SelectedItem;

                    JuristSettingValue _new = _value.Clone();

                    // The text box's Tag picks the field to update, the same mapping
                    // SelectedIndexChanged uses to read the fields.
                    switch ((string)_tb.Tag)
                    {
                        case "title":
                            _new.msv_title = _tb.Text;
                            break;
                        case "value":
                            _new.msv_value = _tb.Text;
                            break;
                        case "slave_value":
                            _new.msv_slave_value = _tb.Text;
                            break;
                    }

                    // The caret position is saved before the list item is replaced, then restored
                    // and clamped to the text length. For example, a caret at 5 in a 5-character
                    // text returns to 5.
                    int _pos = _tb.SelectionStart;

                    _setting.ReplaceValue(_value, _new);
                    // Replacing the item keeps the list showing the edited clone, which is also
                    // the instance now held by _setting.
                    _clb.Items[_clb.SelectedIndex] = _new;

                    _tb.Focus();
                    _tb.SelectionStart = _pos > _tb.Text.Length ? _tb.Text.Length : _pos;

                    SetButtonsEnabled();
                }
            }
            // ReSharper restore PossibleMultipleEnumeration
            _readTbMode = false;
        }

        /// <summary>
        /// Добавление значения в список
        /// </summary>
        /// <param name="sender">Кнопка-инициатор события</param>
        /// <param name="e">Параметры события</param>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // Adding needs a loaded category, a list in the clicked button's group, and a selected
            // region.
            if (_setting == null)
                return;

            // ReSharper disable PossibleMultipleEnumeration
            GroupBox _grp = (GroupBox)((Control)sender).Parent;
            if (_grp == null)
                return;

            IEnumerable<Control> _grpList = new List<Control>(_grp.Controls.Cast<Control>()).
                Where(c => c is CheckedListBox);

            if (_grpList == null)
                return;

            IEnumerable<Control> _grpControls = new List<Control>(_grp.Controls.Cast<Control>()).
                Where(c => c is TextBox);

            if (_grpControls == null)
                return;

            CheckedListBox _clb = (CheckedListBox)_grpList.FirstOrDefault();

            if (_clb == null)
                return;

            HeatRegion _hr = (HeatRegion)cbHeatRegion.SelectedItem;
            if (_hr == null)
                return;

            // Scan mode is off so the empty text that SelectedIndexChanged puts in the boxes for
            // the new value is not written back.
            _scanMode = false;

            // The new value is bound to the current category, the selected region and the list's
            // sub-category. Its other fields stay at their defaults until the user types.
            JuristSettingValue _value = new JuristSettingValue
            {
                msv_msc_id = _setting.msc_id,
                msv_source_id = _hr.Id,
                msv_sub_category = (string)_clb.Tag
            };
            _setting.AddValue(_value);


            // Selecting the added item enables the group's text boxes and the drop button through
            // SelectedIndexChanged.
            _clb.SelectedIndex = _clb.Items.Add(_value);

            // The text box with TabIndex 2 gets focus: the title box in the header and petitionary
            // groups, and the name box in the signer and performer groups.
            Control _tbMove = _grpControls.Where(_tb => _tb.TabIndex.Equals(2)).FirstOrDefault();
            if (_tbMove != null)
            {
                _tbMove.Focus();
            }

            _scanMode = true;

            SetButtonsEnabled();

            // ReSharper restore PossibleMultipleEnumeration
        }

        /// <summary>
        /// Удаление значения из списка
        /// </summary>
        /// <param name="sender">Кнопка-инициатор события</param>
        /// <param name="e">Параметры события</param>
        private void btDrop_Click(object sender, EventArgs e)
        {
            if (_setting == null)
                return;

            // ReSharper disable PossibleMultipleEnumeration
            GroupBox _grp = (GroupBox)((Control)sender).Parent;
            if (_grp == null)
                return;

            IEnumerable<Control> _grpList = new List<Control>(_grp.Controls.Cast<Control>()).
                Where(c => c is CheckedListBox);

            if (_grpList == null)
                return;

            CheckedListBox _clb = (CheckedListBox)_grpList.FirstOrDefault();

            if (_clb == null)
                return;

            if (_clb.SelectedItem == null)
                return;

            _scanMode = false;
            // _setting records the removal, and Save later deletes the value by msv_id from
            // RemovedValues.
            _setting.RemoveValue((JuristSettingValue)_clb.SelectedItem);
            _clb.Items.Remove(_clb.SelectedItem);

            _scanMode = true;

            SetButtonsEnabled();
            // ReSharper restore PossibleMultipleEnumeration
        }


        private void panel_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape does the same as the Cancel button.
            if (e.KeyData == Keys.Escape)
            {
                btCancel_Click(btCancel, new EventArgs());
            }
        }

        /// <summary>
        /// Сохранение изменений в категории
        /// </summary>
        /// <param name="sender">Объект - инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (_setting == null)
                return;

            // Nothing is written unless the category reports changes.
            if (!_setting.is_modify)
                return;

            // All deletions and updates run in one transaction, so either all of them are
            // committed or the transaction is rolled back.
            NpgsqlTransaction _transaction = _suitService.BeginTransaction();

            bool _result = false;
            bool _dropFailed = false;
            try
            {
                // ReSharper disable PossibleMultipleEnumeration
                foreach (JuristSettingValue _value in _setting.RemovedValues())
                {
                    // Deletion stops at the first failure. For example, if the first of two drops
                    // fails, _dropFailed skips every update and the transaction is rolled back.
                    _result = _suitService.DropSettingValue(_value.msv_id);
                    _dropFailed = !_result;
                    if (!_result)
                        break;
                }

                // Only values flagged as modified are sent, and each update stops at the first
                // failure.
                IEnumerable<JuristSettingValue> _modifed = _setting.Values.Where(a => a.is_modify.Equals(true));
                if (!_dropFailed)
                foreach (JuristSettingValue _value in _modifed)
                {
                    _suitService.ApplySettingValue(_value, out _result);
                    if (!_result)
                        break;
                }

                // _result holds the outcome of the last step run. If no drop or update ran, it
                // stays false and the transaction is rolled back.
                if (_result)
                    _transaction.Commit();
                else
                    _transaction.Rollback();

                // ReSharper restore PossibleMultipleEnumeration
            }
            catch (Exception _ex)
            {
                _transaction.Rollback();
                Informant.ShowError(_ex);
            }
            // After a commit the category is reloaded for the current region through the region
            // handler.
            if (_result)
                cbHeatRegion_SelectedIndexChanged(cbHeatRegion, new EventArgs());
        }

        /// <summary>
        /// Щелчок мыши по пункту из списка шаблонов
        /// </summary>
        /// <param name="sender">Объект-инициатор</param>
        /// <param name="e">Аргументы</param>
        private void miTemplateClick(object sender, EventArgs e)
        {
            // Assigning Text resets the caret, so its position is saved first.
            int _pos = tbPetitionaryValue.SelectionStart;
            string _tag = (string) ((ToolStripMenuItem) sender).Tag;
            if (string.IsNullOrEmpty(_tag))
                return;

            // The tag is inserted at the caret, and any selected text is kept. For example, "abc"
            // with the caret at 1 and tag "[DEBT]" becomes "a[DEBT]bc", with the caret moved to 7.
            // Setting Text also raises tbTextChanged, which stores the new text in the selected
            // petitionary value.
            tbPetitionaryValue.Text = tbPetitionaryValue.Text.Insert(_pos, _tag);
            tbPetitionaryValue.Focus();
            tbPetitionaryValue.SelectionLength = 0;
            _pos += _tag.Length;
            tbPetitionaryValue.SelectionStart = _pos > tbPetitionaryValue.Text.Length
                                                    ? tbPetitionaryValue.Text.Length
                                                    : _pos;
        }

        /// <summary>
        /// Клик на кнопку шаблонов для просительной части
        /// </summary>
        /// <param name="sender">Объект-инициатор метода</param>
        /// <param name="e">Параметры события</param>
        private void btPetitionaryTemplate_Click(object sender, EventArgs e)
        {
            Button _btTemplate = (Button)sender;
            // The point is relative to the button, so the menu opens just below its lower edge.
            // The same menu is also the context menu of the petitionary text box.
            cmsTemplates.Show(_btTemplate,new Point(1, _btTemplate.Height - 1));
        }

        #endregion


    }
}
