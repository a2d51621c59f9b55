/*
 * Provides a docked editor for jurist setting categories and their values, limited to the heat
 * region chosen in cbHeatRegion. SuitService, SettingService and CurrentUser must be assigned
 * before the Load event, because Fill_Panel and the handlers use them without null checks. Control
 * runs from region selection to the category list (_jsc), then to the value list (_jsv), then to
 * editors that DesignEditorPanel builds at run time in pnValueControls; their change handlers
 * write straight back into _jsv and refresh the buttons. Values flagged msv_is_many are edited
 * through a combo of set members cached in _jsvl. Categories and value definitions are edited in a
 * borderless modal form built in code and read back by control name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    public partial class _panelSettingsDefaults : UserControl
    {
        #region Свойства

        /// <summary>
        /// Source of categories, values, value types, sub-categories, templates and the database
        /// transaction used when saving. Every category and value operation here goes through it,
        /// so it must be set before the control loads.
        /// </summary>
        private SuitService _suitService;
        public SuitService SuitService { get { return _suitService; } set { _suitService = value; } }

        /// <summary>
        /// Used only by Fill_Panel, to get the list of heat regions and the region that is
        /// preselected.
        /// </summary>
        private ISettingService _settingService;
        public ISettingService SettingService { get { return _settingService; } set { _settingService = value; } }

        /// <summary>
        /// IsDeveloper decides which categories are listed, whether the editing button strips and
        /// the type column are shown, and whether the content pane is visible. Fill_Panel reads it
        /// on load, so it must be set before then.
        /// </summary>
        private PrometheusUser _currentUser;
        public  PrometheusUser CurrentUser { get { return _currentUser; } set { _currentUser = value; } }

        #endregion //Свойства

        #region Переменные

        /// <summary>
        /// True between a left-button press and release on an editor form's caption label;
        /// lbFormCaption_MouseMove starts a window move only while it is set. The field is shared
        /// by every editor form this control creates.
        /// </summary>
        private bool _mDown;
        /// <summary>
        /// Category selected in dlvCategories, or null when nothing is selected. The category
        /// buttons, the value list and new-value creation all read it.
        /// </summary>
        private JuristSettingCategory _jsc;
        /// <summary>
        /// Value the editor pane is bound to. It can be the selected row object, a member of _jsvl,
        /// or a fresh clone made for a new set member. The editor change handlers write into it,
        /// and each handler returns early while it is null.
        /// </summary>
        private JuristSettingValue _jsv;
        /// <summary>
        /// Lazily loaded members of the set that the selected msv_is_many value belongs to. It is
        /// reset to null on every value selection so that CreateManyMultilinePanel fetches it again
        /// for the new row.
        /// </summary>
        private List<JuristSettingValue> _jsvl;

        #endregion //Переменные

        #region Инициализация, загрузка панели

        /// <summary>
        /// Only builds the designer controls. Loading data waits for the Load event, so the
        /// services and user can be assigned after construction.
        /// </summary>
        public _panelSettingsDefaults()
        {
            InitializeComponent();
        }

        private void _panelSettingsDefaults_Load(object sender, EventArgs e)
        {
            // Filling is deferred to Load so that the properties assigned after construction are
            // available.
            Fill_Panel();
        }

        /// <summary>
        /// Fills the region combo and applies the developer-only visibility. Selecting the current
        /// region raises cbHeatRegion_SelectedIndexChanged, which loads the categories. Nothing
        /// else here touches the category list.
        /// </summary>
        private void Fill_Panel()
        {
            List<HeatRegion> heat_source = _settingService.GetHeatRegionList();
            HeatRegion hr = _settingService.GetHeatRegion();
            // A null or empty region list leaves the combo empty, so no categories are ever
            // loaded.
            if (heat_source != null && heat_source.Count > 0)
            {
                cbHeatRegion.Items.AddRange(heat_source.ToArray());

                // IndexOf compares using HeatRegion equality. When the current region is not
                // found, the result is -1, nothing is selected, and the category list stays empty
                // until the user picks a region.
                int index = heat_source.IndexOf(hr);
                if (index >= 0)
                    cbHeatRegion.SelectedIndex = index;

                // With exactly one region the combo keeps that selection and is disabled, because
                // there is nothing to switch to.
                cbHeatRegion.Enabled = heat_source.Count > 1;
            }

            // The category strip (pnSettingsEditor) and the value strip (pnParamEditor) are shown
            // to developers only. Other users can still edit values in the editor pane but cannot
            // create, change or delete definitions.
            pnSettingsEditor.Visible = pnParamEditor.Visible = _currentUser.IsDeveloper;
        }

        #endregion //Инициализация, загрузка панели

        #region Работа с категориями
        /// <summary>
        /// Reloads the category list for the newly selected heat region. Its last step re-runs the
        /// category selection handler, so the value list and editor follow.
        /// </summary>
        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            object selectedRegion = cbHeatRegion.SelectedItem;
            // With no region selected, the category list is cleared, _jsc is dropped and the
            // category buttons are disabled, and the method returns before querying the service.
            if (selectedRegion == null)
            {
                dlvCategories.ClearObjects();
                _jsc = null;
                btNewValue.Enabled = btDropSetting.Enabled = btScriptGet.Enabled = btEditSetting.Enabled = false;
                return;
            }
            // Categories are requested by region Id, with empty strings for the two other filters.
            List<JuristSettingCategory> categories = _suitService.GetJuristSettingCategories(((HeatRegion)selectedRegion).Id, String.Empty, String.Empty);
            // When the service returns null or an empty list, the list view and _jsc are left as
            // they were.
            if (categories != null && categories.Count > 0)
            {
                // если не разработчик - ограничим категории
                if (!_currentUser.IsDeveloper)
                {
                    // Non-developers see only categories that are neither hidden nor panel-based;
                    // for example, a category with msc_use_panel true is never listed for them.
                    var _enum = categories.Where(item => item.msc_is_hidden.Equals(false) && item.msc_use_panel.Equals(false));
                    categories = _enum == null ? null : _enum.ToList();
                }
                else
                {
                    // Developers see every category, but the values of panel-based categories are
                    // cut down to the entries marked msv_is_default. The category's history is
                    // then cleared.
                    foreach (var value in categories)
                    {
                        if (!value.msc_use_panel) continue;

                        var _v = value.Values.Where(item => item.msv_is_default.Equals(true));
                        value.Values = _v == null ? null : _v.ToList();
                        value.HistoryClear();
                    }
                }
                // After the new list is assigned, the selection handler is called directly so that
                // _jsc, the description and the value pane match whatever selection the reloaded
                // list now has.
                dlvCategories.Objects = categories;
                dlvCategories_SelectedIndexChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Mirrors the list selection into _jsc, with null when nothing is selected, and then
        /// redraws everything that depends on it.
        /// </summary>
        private void dlvCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            _jsc = null;
            if (dlvCategories.SelectedItem != null)
                _jsc = (JuristSettingCategory)dlvCategories.SelectedItem.RowObject;
            Fill_SettingCategory();
        }

        /// <summary>
        /// Updates everything that depends on _jsc. It enables the category buttons, shows the
        /// description, reloads dlvValues from _jsc.Values, and sets whether the content pane is
        /// visible. It then drops _jsv, so DesignEditorPanel clears the value editor.
        /// </summary>
        private void Fill_SettingCategory()
        {
            btNewValue.Enabled = btDropSetting.Enabled = btScriptGet.Enabled = btEditSetting.Enabled = _jsc != null;
            tbCategoryDescription.Text = _jsc == null ? string.Empty : _jsc.msc_description;

            // BeginUpdate and EndUpdate wrap the clear and the reassignment, so the list repaints
            // once.
            dlvValues.BeginUpdate();
            dlvValues.ClearObjects();

            // The type column is shown to developers only, and this is re-applied on each category
            // change.
            this.col_value_type.IsVisible = _currentUser.IsDeveloper;
            if (_jsc != null)
                dlvValues.Objects = _jsc.Values;
            dlvValues.EndUpdate();

            // Developers always see the content pane. Other users see it only for a selected
            // category that is not panel-based.
            pnCategoryContent.Visible = _currentUser.IsDeveloper || (_jsc != null && _jsc.msc_use_panel.Equals(false));
            _jsv = null;
            DesignEditorPanel();
        }

        /// <summary>
        /// Shows panel-based categories in blue and all others in black.
        /// </summary>
        private void dlvCategories_FormatRow(object sender, BrightIdeasSoftware.FormatRowEventArgs e)
        {
            if (e.Item.RowObject == null)
                return;

            e.Item.ForeColor = ((JuristSettingCategory)e.Item.RowObject).msc_use_panel ? Color.Blue : Color.Black;
        }

        #endregion //Работа с категориями

        #region Работа со значениями настроек
        /// <summary>
        /// Formats cells of dlvValues. For the value and extra-value columns, a side whose type is
        /// set and whose parsed value is a bool is shown as Да or Нет; other values keep their
        /// default text. Parce is called before left_value and right_value are read.
        /// </summary>
        private void dlvValues_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            if (e.Item.RowObject == null)
                return;

            JuristSettingValue jsv = ((JuristSettingValue)e.Item.RowObject);
            if (e.Column.Equals(col_msv_value) || e.Column.Equals(col_msv_slave_value))
            {
                jsv.Parce();
                // The value column checks left_value and the extra-value column checks
                // right_value. A column whose side has an empty type falls through and is left
                // unformatted.
                if (e.Column.Equals(col_msv_value) && !string.IsNullOrEmpty((string)jsv.left_value["type"]))
                {
                    if((jsv.left_value["value"] is bool))
                    {
                        e.SubItem.Text = ((bool)jsv.left_value["value"]).Equals(true) ? "Да" : "Нет";
                        return;
                    }
                }
                else if(e.Column.Equals(col_msv_slave_value) && !string.IsNullOrEmpty((string)jsv.right_value["type"]))
                {
                    if (jsv.right_value["value"] is bool)
                    {
                        e.SubItem.Text = ((bool)jsv.right_value["value"]).Equals(true) ? "Да" : "Нет";
                        return;
                    }
                }
            }
            else if (e.Column.Equals(col_msv_sub_category))
            {
                e.SubItem.Text = jsv.SubCategory == null ? jsv.msv_sub_category : jsv.SubCategory.mssc_description;
            }
        }

        /// <summary>
        /// Binds the editor to the newly selected row. _jsvl is cleared first so that a set value
        /// reloads its members from the service.
        /// </summary>
        private void dlvValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            _jsvl = null;
            _jsv = ((dlvValues.SelectedItem == null) ? null : (JuristSettingValue)dlvValues.SelectedItem.RowObject);
            DesignEditorPanel();
        }

        /// <summary>
        /// Builds the member picker for an msv_is_many string value. Item 0 is the default entry,
        /// the middle items are the members' msv_slave_value names, and the last item starts a new
        /// member. The combo sits to the right of the title label.
        /// </summary>
        private void CreateManyMultilinePanel(int top, int labelWidth)
        {
            ComboBox box = new ComboBox
            {
                Parent = pnValueControls,
                Left = 8 + labelWidth,
                Width = 225,
                BackColor = Color.WhiteSmoke,
                DropDownStyle = ComboBoxStyle.DropDownList,
                DrawMode = DrawMode.OwnerDrawFixed
            };

            box.DrawItem += new DrawItemEventHandler(box_DrawItem);

            // top is the y just below the label, so the combo is raised to line up with the label.
            // For example, with top 16 and a combo height of 21, Top becomes 16 - 21 + 4 = -1.
            box.Top = top - box.Height + 4;
            box.Items.Add("По умолчанию");
            // The members are fetched only when _jsvl is empty. Later rebuilds for the same
            // selected row reuse the cached list, including members added or replaced in it.
            if (_jsvl == null)
                _jsvl = _suitService.GetSettingValues(_jsv.msv_msc_id, _jsv.msv_source_id, _jsv.msv_sub_category, false);

            if (_jsvl != null)
            {
                foreach (var item in _jsvl)
                {
                    box.Items.Add(item.msv_slave_value);
                }
            }
            box.Items.Add("Ввести новый шаблон");
            // The handler is attached before SelectedIndex is set. The next line therefore raises
            // box_SelectedIndexChanged, which creates the text box for the chosen member.
            box.SelectedIndexChanged += new EventHandler(box_SelectedIndexChanged);
            // A default value selects item 0. Otherwise its msv_slave_value is looked up, and a
            // miss (-1) or a match at 0 both fall back to item 0.
            box.SelectedIndex = _jsv.msv_is_default ? 0 : ((box.Items.IndexOf(_jsv.msv_slave_value) <= 0) ? 0 : box.Items.IndexOf(_jsv.msv_slave_value));

        }

        /// <summary>
        /// Owner-draws the member picker. The first (default) item is blue, or cyan when
        /// highlighted. The last (new member) item is green, or lime when highlighted. Members are
        /// black, or white when highlighted. A negative index, which means no item, gets only the
        /// background.
        /// </summary>
        private void box_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            ComboBox cbox = (ComboBox)sender;
            if (e.Index >= 0)
            {
                Brush _brush;
                switch (e.Index)
                {
                    case 0:
                        _brush = ((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? Brushes.Blue : Brushes.Cyan;
                        break;
                    default:
                        _brush = e.Index.Equals(cbox.Items.Count - 1)
                            ? ((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? Brushes.Green : Brushes.Lime
                            : ((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? Brushes.Black : Brushes.White;
                        break;
                }
                e.Graphics.DrawString(cbox.Items[e.Index].ToString(), cbox.Font, _brush, e.Bounds.X, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Switches the text editor to another set member. The old text box's text is saved into
        /// the current _jsv, the text box is removed, and a new one is created for the chosen
        /// member. The last item instead prompts for a new member name.
        /// </summary>
        private void box_SelectedIndexChanged(object sender, EventArgs e)
        {
            int maxTop = 0;
            // The loop walks backwards so that removing a control does not shift controls not yet
            // visited. Every combo it passes sets maxTop to 2 px below that combo, and the new
            // text box goes there.
            for (int i = pnValueControls.Controls.Count - 1; i >= 0; i-- )
			{
                if (pnValueControls.Controls[i] is TextBox)
                {
                    if (_jsv != null)
                        _jsv.msv_value = ((TextBox)pnValueControls.Controls[i]).Text;
                    pnValueControls.Controls.Remove(pnValueControls.Controls[i]);
                }
                else if (pnValueControls.Controls[i] is ComboBox)
                    maxTop = pnValueControls.Controls[i].Top + pnValueControls.Controls[i].Height + 2;
			}

            ComboBox box = (ComboBox)sender;

            int _index = box.SelectedIndex;
            if (_index.Equals(0))
            {
                // Item 0 returns the editor to the selected row object, which is the default
                // value.
                _jsv = (JuristSettingValue)dlvValues.SelectedItem.RowObject;
                _jsv.Parce();
                CreateTextBox(maxTop, true, false, (string)_jsv.left_value["value"], "left");
            }
            else if (!box.SelectedIndex.Equals(box.Items.Count - 1))
            {
                // Middle items are matched back to _jsvl by their display text, msv_slave_value.
                JuristSettingValue _v = _jsvl.FirstOrDefault(v => v.msv_slave_value == (string)box.SelectedItem);
                if (_v != null)
                {
                    _jsv = _v;
                    _jsv.Parce();
                    CreateTextBox(maxTop, true, false, (string)_jsv.left_value["value"], "left");
                }
            }
            else
            {
                string description = String.Empty;
                if (Informant.InputString("Укажите наименование значения:", ref description, null, 150, false))
                {
                    if (_jsvl != null)
                    {
                        // The duplicate check ignores case, so a name such as "Abc" is rejected
                        // when "ABC" already exists.
                        if (_jsvl.Exists(v => v.msv_slave_value.ToLower().Equals(description.ToLower())))
                        {
                            Informant.ShowWarning("Указанный идентификатор уже существует!", ButtonsSet.Ok);
                            // The handler is detached while the selection is reset to -1, so the
                            // reset does not run this method again. Removing works with a new
                            // delegate because delegate equality compares target and method.
                            box.SelectedIndexChanged -= new EventHandler(box_SelectedIndexChanged);
                            box.SelectedIndex = -1;
                            box.SelectedIndexChanged += new EventHandler(box_SelectedIndexChanged);
                            _jsv = null;
                            return;
                        }
                    }

                    // The new member is cloned from the current value, or from the row object when
                    // none is bound. It is marked as non-default, and its msv_id is set to -1.
                    JuristSettingValue _new_v = (_jsv ?? (JuristSettingValue)dlvValues.SelectedItem.RowObject).Clone();
                    _new_v.msv_is_default = false;
                    _new_v.msv_id = -1;
                    _jsv = _new_v;
                    _jsv.msv_slave_value = description;
                    _jsvl.Add(_jsv);
                    _jsv.Parce();
                    box.SelectedIndexChanged -= new EventHandler(box_SelectedIndexChanged);
                    // The new name is inserted at position 1, just after the default entry, and
                    // selected with the handler detached. The editor is then created directly
                    // below.
                    box.Items.Insert(1, description);
                    box.SelectedIndex = 1;
                    box.SelectedIndexChanged += new EventHandler(box_SelectedIndexChanged);
                    CreateTextBox(maxTop, true, false, (string)_jsv.left_value["value"], "left");
                }
                else
                {
                    // When the name prompt is cancelled, the picker is left with no selection and
                    // no value is bound, so the editor buttons disable.
                    box.SelectedIndexChanged -= new EventHandler(box_SelectedIndexChanged);
                    box.SelectedIndex = -1;
                    box.SelectedIndexChanged += new EventHandler(box_SelectedIndexChanged);
                    _jsv = null;
                }
            }

            SetValueEditorButtonsEnabled();
        }

        #endregion //Работа со значениями настроек

        #region Управление редактором значения
        /// <summary>
        /// Rebuilds the value editor from _jsv. It sets the description strip and buttons, removes
        /// every dynamic control, and then lays out, from top to bottom: the title label, the
        /// editor for the left type, an optional extra-value label, and the editor for the right
        /// type. maxTop starts at 2 and moves to 1 px below each control placed.
        /// </summary>
        private void DesignEditorPanel()
        {
            lbValDescription.Text = _jsv == null ? string.Empty : _jsv.msv_description;
            // The description strip is hidden when the text is empty, which always happens when
            // _jsv is null.
            pnValueDescription.Visible = !string.IsNullOrEmpty(lbValDescription.Text);

            SetValueEditorButtonsEnabled();

            // The removal runs backwards so that removing a control does not skip the next one.
            for (int i = pnValueControls.Controls.Count - 1; i >= 0; i--)
            {
                pnValueControls.Controls.Remove(pnValueControls.Controls[i]);
            }

            int maxTop = 2;
            Label label = null;
            if (_jsv != null)
            {
                _jsv.Parce();
                string leftType = (string)_jsv.left_value["type"];
                string rightType = (string)_jsv.right_value["type"];
                // IsMulty is true only when both sides have a type. A left text box then takes
                // only the upper half of the panel, leaving room for the right editor.
                bool IsMulty = !string.IsNullOrEmpty(leftType) && !string.IsNullOrEmpty(rightType);

                label = CreateLabel(maxTop, _jsv.msv_title);
                // An untitled value is labelled with its sub-category description instead.
                if (string.IsNullOrEmpty(_jsv.msv_title) && _jsv.SubCategory != null)
                    label.Text = _jsv.SubCategory.mssc_description;

                maxTop = label.Top + label.Height + 1;
                switch (leftType)
                {
                    case "string":
                    case "multiline_text":
                        // A set value hands the layout to the member picker and returns, so no
                        // right-side editor is built for it.
                        if (_jsv.msv_is_many)
                        {
                            CreateManyMultilinePanel(maxTop, label.Width);
                            return;
                        }
                        else
                        {
                            TextBox tbText = CreateTextBox(maxTop, leftType.Equals("multiline_text"), IsMulty, (string)_jsv.left_value["value"], "left");
                            maxTop = tbText.Top + tbText.Height + 1;
                        }
                        break;
                    case "integer":
                        // The integer case unboxes long and precision as int. Unboxing requires
                        // the exact boxed type, so any other stored type throws
                        // InvalidCastException.
                        NumericEdit neInteger = CreateNumericEdit(maxTop, (int)_jsv.left_value["precision"], (decimal)((long)_jsv.left_value["value"]), "left");
                        maxTop = neInteger.Top + neInteger.Height + 1;
                        break;
                    case "decimal":
                        // The decimal case needs a boxed decimal value. Types not matched by any
                        // case add no editor and leave maxTop unchanged.
                        NumericEdit neDecimal = CreateNumericEdit(maxTop, (int)_jsv.left_value["precision"], (decimal)_jsv.left_value["value"], "left");
                        maxTop = neDecimal.Top + neDecimal.Height + 1;
                        break;
                    case "boolean":
                        ComboBox boolCb = CreateBoolEdit(maxTop, _jsv.left_value["value"], "left");
                        maxTop = boolCb.Top + boolCb.Height + 1;
                        break;
                    case "date":
                        DateTimePicker dtpEditor = CreateDateTimePicker(maxTop, _jsv.left_value["value"], "left");
                        maxTop = dtpEditor.Top + dtpEditor.Height + 1;
                        break;
                }

                // The extra-value label appears only when the sub-category defines a text for the
                // slave value.
                if (_jsv.SubCategory != null && !string.IsNullOrEmpty(_jsv.SubCategory.mssc_slave_description))
                {
                    label = CreateLabel(maxTop, _jsv.SubCategory.mssc_slave_description);
                    maxTop = label.Top + label.Height + 1;
                }

                switch (rightType)
                {
                    case "string":
                    case "multiline_text":
                        // For a set value the right side is never edited here. In this branch the
                        // method returns before anything is added.
                        if (_jsv.msv_is_many)
                            return;

                        TextBox tbText = CreateTextBox(maxTop, rightType.Equals("multiline_text"), IsMulty, (string)_jsv.right_value["value"], "right");
                        maxTop = tbText.Top + tbText.Height + 1;
                        break;
                    case "integer":
                        NumericEdit neInteger = CreateNumericEdit(maxTop, (int)_jsv.right_value["precision"], (decimal)((long)_jsv.right_value["value"]), "right");
                        maxTop = neInteger.Top + neInteger.Height + 1;
                        break;
                    case "decimal":
                        NumericEdit neDecimal = CreateNumericEdit(maxTop, (int)_jsv.right_value["precision"], (decimal)_jsv.right_value["value"], "right");
                        maxTop = neDecimal.Top + neDecimal.Height + 1;
                        break;
                    case "boolean":
                        ComboBox boolCb = CreateBoolEdit(maxTop, _jsv.right_value["value"], "right");
                        maxTop = boolCb.Top + boolCb.Height + 1;
                        break;
                    case "date":
                        DateTimePicker dtpEditor = CreateDateTimePicker(maxTop, _jsv.right_value["value"], "right");
                        maxTop = dtpEditor.Top + dtpEditor.Height + 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Adds an auto-sized label at the panel's left margin (x = 4). Callers read its Height to
        /// place the next control.
        /// </summary>
        private Label CreateLabel(int cpTop, string cpText)
        {
            return new Label
            {
                Parent = pnValueControls,
                Top = cpTop,
                Left = 4,
                AutoSize = true,
                Text = cpText
            };
        }

        /// <summary>
        /// Adds a text editor whose Tag, "left" or "right", tells tbValue_ValueChanged which field
        /// of _jsv to update. TextChanged is attached after Text has been set in the initializer,
        /// so filling in the initial text does not write back into _jsv.
        /// </summary>
        private TextBox CreateTextBox(int cpTop, bool cpMulti, bool cpIsDouble, string cpText, string cpTag)
        {
            TextBox tbEditor = new TextBox
            {
                Parent = pnValueControls,
                Multiline = cpMulti,
                Text = cpText,
                Tag = cpTag,
                Top = cpTop,
                Left = 4,
                BackColor = Color.WhiteSmoke,
                Font = new Font("Arial Narrow", 10)
            };
            tbEditor.WordWrap = cpMulti;
            tbEditor.ScrollBars = (cpMulti ? ScrollBars.Both : ScrollBars.None);
            tbEditor.TextChanged += new EventHandler(tbValue_ValueChanged);
            // Width leaves 4 px on each side, and the Top/Left/Right anchor keeps it stretched
            // when the panel widens.
            tbEditor.Width = pnValueControls.Width - 8;
            // A left box in a two-sided layout first halves pnValueControls.Height with integer
            // division, then fills it to 4 px above the bottom. For example, with height 199 and
            // top 16, the panel becomes 99 and the box 99 - 20 = 79; a single box gets 199 - 20 =
            // 179.
            if (cpIsDouble && cpTag.Equals("left"))
                tbEditor.Height = (pnValueControls.Height = (pnValueControls.Height / 2)) - (cpTop + 4);
            else
                tbEditor.Height = pnValueControls.Height - (cpTop + 4);

            tbEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            return tbEditor;
        }

        /// <summary>
        /// Adds a numeric editor limited to ±10,000,000,000 with the given number of decimal
        /// places. Initializers assign in the order written, so the bounds are set before Value,
        /// and ValueChanged is hooked only afterwards.
        /// </summary>
        private NumericEdit CreateNumericEdit(int cpTop, int cpPrecision, decimal cpValue, string cpTag)
        {
            NumericEdit neEditor = new NumericEdit
            {
                Parent = pnValueControls,
                Top = cpTop,
                Left = 4,
                Width = 120,
                Tag = cpTag,
                BackColor = Color.WhiteSmoke,
                Maximum = new decimal(10000000000),
                Minimum = new decimal(-10000000000),
                DecimalPlaces = cpPrecision,
                Value = cpValue
            };
            neEditor.ValueChanged += new EventHandler(neValue_ValueChanged);
            return neEditor;
        }

        /// <summary>
        /// Adds a short-format date editor. A null value starts at the current date; otherwise the
        /// stored value must be a boxed DateTime.
        /// </summary>
        private DateTimePicker CreateDateTimePicker(int cpTop, object cpValue, string cpTag)
        {
            DateTimePicker dtpEditor = new DateTimePicker
            {
                Parent = pnValueControls,
                Top = cpTop,
                Left = 4,
                Width = 120,
                Tag = cpTag,
                BackColor = Color.WhiteSmoke,
                Value = cpValue == null ? DateTime.Now : (DateTime)cpValue,
                Format = DateTimePickerFormat.Short
            };
            dtpEditor.ValueChanged += new EventHandler(dtpValue_ValueChanged);
            return dtpEditor;
        }

        /// <summary>
        /// Adds a Да/Нет picker backed by BoolValue items, true first. A null value leaves nothing
        /// selected. The selection handler is attached last, so preselecting does not write back
        /// into _jsv.
        /// </summary>
        private ComboBox CreateBoolEdit(int cpTop, object cpValue, string cpTag)
        {
            ComboBox cbValue = new ComboBox
            {
                Parent = pnValueControls,
                Top = cpTop,
                Left = 4,
                Width = 70,
                BackColor = Color.WhiteSmoke,
                Tag = cpTag,
                DropDownStyle = ComboBoxStyle.DropDownList
            };

            List<BoolValue> _source = new List<BoolValue>();
            _source.Add(new BoolValue(true, "Да"));
            _source.Add(new BoolValue(false, "Нет"));
            cbValue.Items.AddRange(_source.ToArray());

            if (cpValue != null)
            {
                int _index = _source.IndexOf(_source.FirstOrDefault(item => item.Value.Equals((bool)cpValue)));
                if (_index < 0)
                    _index = _source.IndexOf(_source.FirstOrDefault(item => item.Value.Equals(false)));

                cbValue.SelectedIndex = _index;
            }

            cbValue.SelectedIndexChanged += new EventHandler(cbValue_SelectedIndexChanged);
            return cbValue;
        }

        /// <summary>
        /// Writes the picked date as dd.MM.yyyy text into the raw field chosen by Tag: msv_value
        /// for "left", msv_slave_value for "right".
        /// </summary>
        private void dtpValue_ValueChanged(object sender, EventArgs e)
        {
            if (_jsv == null)
                return;

            string _tag = (string)((DateTimePicker)sender).Tag;
            switch (_tag)
            {
                case "left":
                    // Dates are stored as text in the form of their type, date[dd.MM.yyyy].
                    _jsv.msv_value = ((DateTimePicker)sender).Value.ToString("dd.MM.yyyy");
                    break;
                case "right":
                    _jsv.msv_slave_value = ((DateTimePicker)sender).Value.ToString("dd.MM.yyyy");
                    break;
            }

            SetValueEditorButtonsEnabled();
        }

        /// <summary>
        /// Stores the choice as Boolean.ToString text, "True" or "False", in the field chosen by
        /// Tag.
        /// </summary>
        private void cbValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_jsv == null)
                return;

            string _tag = (string)((ComboBox)sender).Tag;
            switch (_tag)
            {
                case "left":
                    _jsv.msv_value = ((BoolValue)((ComboBox)sender).SelectedItem).Value.ToString();
                    break;
                case "right":
                    _jsv.msv_slave_value = ((BoolValue)((ComboBox)sender).SelectedItem).Value.ToString();
                    break;
            }

            SetValueEditorButtonsEnabled();
        }

        /// <summary>
        /// Stores the editor's text rather than its Value, with every comma replaced by a dot. For
        /// example, "12,50" is saved as "12.50" whatever the decimal separator of the current
        /// culture.
        /// </summary>
        private void neValue_ValueChanged(object sender, EventArgs e)
        {
            if (_jsv == null)
                return;

            string _tag = (string)((NumericEdit)sender).Tag;
            switch (_tag)
            {
                case "left":
                    _jsv.msv_value = ((NumericEdit)sender).Text.Replace(",", ".");
                    break;
                case "right":
                    _jsv.msv_slave_value = ((NumericEdit)sender).Text.Replace(",", ".");
                    break;
            }

            SetValueEditorButtonsEnabled();
        }

        /// <summary>
        /// Copies the text into the field chosen by Tag on every change, and then refreshes the
        /// buttons.
        /// </summary>
        private void tbValue_ValueChanged(object sender, EventArgs e)
        {
            if (_jsv == null)
                return;

            string _tag = (string)((TextBox)sender).Tag;
            switch (_tag)
            {
                case "left":
                    _jsv.msv_value = ((TextBox)sender).Text;
                    break;
                case "right":
                    _jsv.msv_slave_value = ((TextBox)sender).Text;
                    break;
            }
            SetValueEditorButtonsEnabled();
        }

        /// <summary>
        /// Derives the editor button states from _jsv. Save needs pending changes. Undo needs
        /// history on a value that is not new. Edit needs any value. Delete needs a value that is
        /// not new. The template button is shown only for multiline_text values whose sub-category
        /// uses templates.
        /// </summary>
        private void SetValueEditorButtonsEnabled()
        {
            btSaveValue.Enabled = _jsv != null && _jsv.is_modify;
            btReturnValue.Enabled = _jsv != null && _jsv.HistoryCount > 0 && !_jsv.is_new;
            btEditValue.Enabled = _jsv != null;
            btDropValue.Enabled = _jsv != null && !_jsv.is_new;
            btSetTemplate.Visible = _jsv != null && _jsv.SubCategory != null
                && (_jsv.SubCategory.mssc_use_template && _jsv.ValueType.msvt_type.Equals("multiline_text"));

            // The template menu is rebuilt from the service each time this runs, which includes
            // each edit reported by the editor handlers.
            GetSubCategoryTemplates();
        }

        /// <summary>
        /// Refills the template menu for the current sub-category. Each item shows msst_description
        /// and carries msst_str_id in its Tag. The template button is enabled only when the menu
        /// has at least one item.
        /// </summary>
        private void GetSubCategoryTemplates()
        {
            cmsSubCatTemplates.Items.Clear();
            if (btSetTemplate.Visible && _jsv != null)
            {
                List<JuristSettingValueSubCategoryTemplates> tmpltList = _suitService.GetSubCategoryTemplates(_jsv.msv_sub_category);
                if (tmpltList != null && tmpltList.Count > 0)
                {
                    foreach (JuristSettingValueSubCategoryTemplates item in tmpltList)
                    {
                        ToolStripMenuItem tsi = new ToolStripMenuItem(item.msst_description);
                        tsi.Tag = item.msst_str_id;
                        tsi.Click += new EventHandler(SubCatTemplatesClick);
                        cmsSubCatTemplates.Items.Add(tsi);
                    }
                }
            }
            btSetTemplate.Enabled = cmsSubCatTemplates.Items.Count > 0;
        }

        /// <summary>
        /// Inserts the chosen template's id at the caret of the first TextBox in the editor pane.
        /// In layouts built here, that is the left editor whenever the left type is text. Setting
        /// Text raises TextChanged, so the result is also written into _jsv.
        /// </summary>
        private void SubCatTemplatesClick(object sender, EventArgs e)
        {
            TextBox tbTmplt = null;
            foreach (var value in pnValueControls.Controls)
            {
                if (value is TextBox)
                {
                    tbTmplt = (TextBox)value;
                    break;
                }
            }

            if (tbTmplt == null)
                return;

            int _pos = tbTmplt.SelectionStart;
            string tmplt_id = (string)((ToolStripMenuItem)sender).Tag;
            if (String.IsNullOrEmpty(tmplt_id))
                return;

            tbTmplt.Text = tbTmplt.Text.Insert(_pos, tmplt_id);
            tbTmplt.Focus();
            tbTmplt.SelectionLength = 0;
            // The caret is moved past the inserted id and clamped to the text length. For example,
            // inserting an id of length 4 at caret 2 leaves the caret at 6.
            _pos += tmplt_id.Length;
            tbTmplt.SelectionStart = _pos > tbTmplt.Text.Length ? tbTmplt.Text.Length : _pos;
        }

        /// <summary>
        /// Selects, focuses and scrolls to a row. A negative index or an empty list does nothing,
        /// and an index past the end is clamped to the last row; for example, index 7 with 5 rows
        /// selects row 4.
        /// </summary>
        private void ActivateRow(BrightIdeasSoftware.ObjectListView dlv, int index)
        {
            if (dlv.Items.Count > 0 && index >= 0)
            {
                dlv.BeginUpdate();
                dlv.SelectedIndex = index > dlv.Items.Count - 1 ? dlv.Items.Count - 1 : index;
                dlv.Select();
                dlv.Focus();
                dlv.TopItem = dlv.Items[dlv.SelectedIndex];
                dlv.Items[dlv.SelectedIndex].Focused = true;
                dlv.Items[dlv.SelectedIndex].Selected = true;
                dlv.EndUpdate();
                dlv.Focus();
            }
        }

        /// <summary>
        /// Saves _jsv through the service inside a transaction, which is committed when the service
        /// reports success and rolled back otherwise. The returned object then replaces the old
        /// one, either in the list view or in the set cache. The editor is rebuilt only after a
        /// successful save.
        /// </summary>
        private void btSaveValue_Click(object sender, EventArgs e)
        {
            if (_jsv == null)
                return;

            // Returns when there is nothing to save, meaning the value is neither modified nor
            // new.
            if (!_jsv.is_modify && !_jsv.is_new)
                return;

            Npgsql.NpgsqlTransaction _transaction = _suitService.BeginTransaction();
            bool req = false;
            try
            {
                JuristSettingValue newJsv = _suitService.ApplySettingValue(_jsv, out req);

                if (req)
                    _transaction.Commit();
                else
                    _transaction.Rollback();

                // Values shown as rows are the non-set values and the set defaults. They are
                // replaced in the view's list at the position whose msv_id matches _jsv; when no
                // row matches, the new object is appended at the end.
                if (newJsv != null && (!newJsv.msv_is_many || newJsv.msv_is_default))
                {
                    var _source = (List<JuristSettingValue>)dlvValues.Objects;
                    if (_source != null && _source.Count > 0)
                    {
                        int index = _source.IndexOf(_source.FirstOrDefault(item => item.msv_id.Equals(_jsv.msv_id)));
                        if (index >= 0)
                        {
                            _source.RemoveAt(index);
                            _source.Insert(index, newJsv);
                        }
                        else
                        {
                            _source.Add(newJsv);
                            index = _source.IndexOf(newJsv);
                        }

                        dlvValues.BeginUpdate();
                        // The view is reloaded from _jsc.Values before the saved row is
                        // reselected.
                        dlvValues.Objects = _jsc.Values;
                        dlvValues.EndUpdate();

                        ActivateRow(dlvValues, index);
                    }
                }
                else if (newJsv != null)
                {
                    // A non-default set member is swapped into _jsvl at the same position, matched
                    // by msv_slave_value, so the member picker keeps its order.
                    JuristSettingValue _existed_v = _jsvl.FirstOrDefault(v => v.msv_slave_value.Equals(newJsv.msv_slave_value));
                    if (_existed_v != null)
                    {
                        int _index = _jsvl.IndexOf(_existed_v);
                        _jsvl.Remove(_existed_v);
                        _jsvl.Insert(_index, newJsv);
                        _jsv = newJsv;
                    }
                }
            }
            catch(Exception exc)
            {
                Informant.ShowError(exc);
            }
            if (req)
                DesignEditorPanel();

        }

        /// <summary>
        /// Undoes the last change of _jsv through Back. The row is repainted when the value is
        /// shown in the list, and the editor is rebuilt to show the restored data.
        /// </summary>
        private void btReturnValue_Click(object sender, EventArgs e)
        {
            if (_jsv == null)
                return;
            if (!_jsv.is_modify)
                return;

            _jsv.Back();
            if (!_jsv.msv_is_many || _jsv.msv_is_default)
                dlvValues.RefreshObject(_jsv);

            DesignEditorPanel();
        }

        #endregion //Управление редактором значения

        #region Обработчики событий интерфейса категорий и значений

        #region (Categories) Обработчики событий кнопок управления выбранной категорией

        /// <summary>
        /// Starts the editor form for a new, unsaved category with the placeholder caption "Новая".
        /// </summary>
        private void btNewSetting_Click(object sender, EventArgs e)
        {
            JuristSettingCategory category = new JuristSettingCategory
                {
                    msc_caption = "Новая"
                };
            EditJuristSettingCategory(category);
        }

        private void btEditSetting_Click(object sender, EventArgs e)
        {
            if (_jsc != null)
                EditJuristSettingCategory(_jsc);
        }

        private void dlvCategories_DoubleClick(object sender, EventArgs e)
        {
            if (_jsc != null)
                EditJuristSettingCategory(_jsc);
        }

        /// <summary>
        /// After confirmation, deletes the selected category through the service. On success it
        /// removes the category from the list; an empty list is replaced by null, which shows the
        /// empty-list text. It then re-runs the selection handler so _jsc and the value pane are
        /// reset.
        /// </summary>
        private void btDropSetting_Click(object sender, EventArgs e)
        {
            if (_jsc != null && Informant.ShowQuestion("Подтвердите удаление!", String.Format("Удалить категорию «{0}»?", _jsc), DialogType.YesNo) == DialogResult.Yes)
            {
                bool req = _suitService.DropSettingCategory(_jsc.msc_id);
                if (req)
                {
                    var _source = (List<JuristSettingCategory>)dlvCategories.Objects;
                    _source.Remove(_jsc);
                    dlvCategories.BeginUpdate();
                    dlvCategories.ClearObjects();
                    dlvCategories.Objects = _source.Count > 0 ? _source : null;
                    dlvCategories.EndUpdate();
                    dlvCategories_SelectedIndexChanged(dlvCategories, new EventArgs());
                }
            }
        }

        #endregion //(Categories) Обработчики событий кнопок управления выбранной категорией

        #region (Values) Обработчики событий кнопок управления выбранным значением

        /// <summary>
        /// Prepares a new value for the selected category and region and opens the editor form for
        /// it. It reads _jsc and the selected region without null checks. The default flag follows
        /// whether the category is panel-based, and the history is cleared so the new object starts
        /// with none.
        /// </summary>
        private void btNewValue_Click(object sender, EventArgs e)
        {
            JuristSettingValue value = new JuristSettingValue();
            value.msv_msc_id = _jsc.msc_id;
            value.msv_source_id = ((HeatRegion)cbHeatRegion.SelectedItem).Id;
            value.msv_is_default = _jsc.msc_use_panel;
            value.HistoryClear();
            EditJuristSettingValue(value);
        }

        private void dlvValues_DoubleClick(object sender, EventArgs e)
        {
            if (_jsv != null)
                EditJuristSettingValue(_jsv);
        }

        private void btEditValue_Click(object sender, EventArgs e)
        {
            if (_jsv != null)
                EditJuristSettingValue(_jsv);
        }

        /// <summary>
        /// After confirmation, deletes _jsv. The default member of a set is refused. A non-default
        /// member is removed from _jsvl, and the editor returns to the selected row. Any other
        /// value is removed from the list, the category's history is cleared, and the selection
        /// handler is re-run.
        /// </summary>
        private void btDropValue_Click(object sender, EventArgs e)
        {
            if (_jsv != null)
            {
                if(Informant.ShowQuestion("Подтвердите удаление!", String.Format("Удалить параметр «{0}»?", String.IsNullOrEmpty(_jsv.ToString()) ? "<Без имени>" : _jsv.ToString()), DialogType.YesNo) == DialogResult.Yes)
                {
                    if (_jsv.msv_is_many && _jsv.msv_is_default)
                    {
                        Informant.ShowCancel("Объект принадлежит к множеству и не может быть удалён!", ButtonsSet.Ok);
                        return;
                    }

                    bool req = _suitService.DropSettingValue(_jsv.msv_id);
                    if (req)
                    {
                        if (_jsv.msv_is_many && !_jsv.msv_is_default)
                        {
                            // The member is located in _jsvl by msv_slave_value rather than by
                            // reference.
                            JuristSettingValue _existed_v = _jsvl.FirstOrDefault(v => v.msv_slave_value.Equals(_jsv.msv_slave_value));
                            if (_existed_v != null)
                            {
                                _jsvl.Remove(_existed_v);
                                _jsv = (dlvValues.SelectedItem.RowObject == null) ? null : (JuristSettingValue)dlvValues.SelectedItem.RowObject;
                                DesignEditorPanel();
                            }
                        }
                        else
                        {
                            var _source = (List<JuristSettingValue>)dlvValues.Objects;
                            _source.Remove(_jsv);
                            dlvValues.BeginUpdate();
                            dlvValues.ClearObjects();
                            dlvValues.Objects = _source.Count > 0 ? _source : null;
                            dlvValues.EndUpdate();
                            _jsc.HistoryClear();
                            dlvValues_SelectedIndexChanged(dlvValues, new EventArgs());
                        }
                    }
                }
            }
        }

        #endregion //(Values) Обработчики событий кнопок управления выбранным значением

        #region Форма редактирования категории/значения

        /// <summary>
        /// Shows the category form modally over the first open form. Dispose is called explicitly
        /// because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void EditJuristSettingCategory(JuristSettingCategory category)
        {
            Form fmCategor = CreateEditorForm(category);
            fmCategor.ShowDialog(Application.OpenForms[0]);
            fmCategor.Dispose();
        }

        /// <summary>
        /// Same as for categories, but for a value definition.
        /// </summary>
        private void EditJuristSettingValue(JuristSettingValue value)
        {
            Form fmCategor = CreateEditorForm(value);
            fmCategor.ShowDialog(Application.OpenForms[0]);
            fmCategor.Dispose();
        }

        /// <summary>
        /// Builds the borderless edit form for either a category or a value. The item is kept in
        /// Tag for the OK handler. That handler finds the controls through the fixed parent chain
        /// button → pnButtons → pnFrm → form and by their Name, so renaming or re-parenting any of
        /// them breaks it. Returns null for a null item.
        /// </summary>
        private Form CreateEditorForm(object Item)
        {
            if (Item == null)
                return null;

            bool _cat = Item is JuristSettingCategory;
            Form fmCtrl = new Form
            {
                Name = "EditorForm",
                Size = new Size(460, 150),
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                ShowIcon = false,
                MinimizeBox = false,
                MaximizeBox = false,
                ControlBox = false,
                KeyPreview = true,
                Tag = Item
            };

            Panel pnFrm = new Panel
            {
                Parent = fmCtrl,
                BorderStyle = BorderStyle.FixedSingle,
                Dock = DockStyle.Fill,
                Name = "pnFrm"
            };

            Label lbFormCaption = new Label
            {
                Parent = pnFrm,
                Name = "lbFormCaption",
                BackColor = Color.FromArgb(203, 228, 252),
                AutoSize = false,
                Dock = DockStyle.Top,
                Font = new Font("Microsoft Sans Serif", 10),
                ForeColor = Color.DarkSlateGray,
                Height = 26,
                Text = String.Format("{0}: {1}", _cat ? "Категория" : "Значение", _cat ? ((JuristSettingCategory)Item).msc_caption : ((JuristSettingValue)Item).ToString()),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            // The caption label stands in for the missing title bar; these three handlers let the
            // user drag the form.
            lbFormCaption.MouseMove += new MouseEventHandler(lbFormCaption_MouseMove);
            lbFormCaption.MouseDown += new MouseEventHandler(lbFormCaption_MouseDown);
            lbFormCaption.MouseUp += new MouseEventHandler(lbFormCaption_MouseUp);

            Panel pnButtons = new Panel
            {
                Name = "pnButtons",
                Parent = pnFrm,
                BackColor = Color.White,
                Dock = DockStyle.Bottom,
                Height = 32
            };

            Button btOk = new Button
            {
                Parent = pnButtons,
                Name = "btOk",
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Location = new Point(273, 5),
                Size = new Size(80, 23),
                TabIndex = 0,
                Text = "ОК",
            };

            Button btCancel = new Button
            {
                Parent = pnButtons,
                Name = "btCancel",
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Cursor = Cursors.Hand,
                DialogResult = DialogResult.Cancel,
                FlatStyle = FlatStyle.Flat,
                Location = new Point(359, 5),
                Size = new Size(75, 23),
                Text = "Отмена",
            };

            // Cancel closes the form through its DialogResult and also answers Escape. OK sets no
            // DialogResult; its handler closes the form itself, and only after a successful save.
            fmCtrl.CancelButton = btCancel;
            btOk.Click += new EventHandler(btEditorFormOk_Click);

            if (_cat)
            {
                fmCtrl.Size = new Size(550, 200);
                JuristSettingCategory cat = (JuristSettingCategory)Item;

                Label lbStrId = new Label
                {
                    Name = "lbStrId",
                    Parent = pnFrm,
                    AutoSize = true,
                    Location = new Point(8, 30),
                    TabIndex = 0,
                    Text = "Уникальный &идентификатор (EN):"
                };

                TextBox tbStrId = new TextBox
                {
                    Name = "tbStrId",
                    Parent = pnFrm,
                    Location = new Point(8, 46),
                    Size = new Size(236, 20),
                    BackColor = Color.WhiteSmoke,
                    TabIndex = 1,
                    Text = cat.msc_str_id
                };
                // The identifier box switches the keyboard layout to en-US on focus and back to
                // ru-RU when it loses focus. The other text boxes switch to ru-RU when they gain
                // focus.
                tbStrId.GotFocus += new EventHandler(tbStrId_GotFocus);
                tbStrId.LostFocus += new EventHandler(tbStrId_LostFocus);
                tbStrId.Focus();
                tbStrId.Select();

                Label lbCaption = new Label
                {
                    Name = "lbCaption",
                    Parent = pnFrm,
                    Location = new Point(250, 30),
                    AutoSize = true,
                    TabIndex = 2,
                    Text = "Н&аименование (RU):"
                };

                TextBox tbCaption = new TextBox
                {
                    Name = "tbCaption",
                    Parent = pnFrm,
                    Location = new Point(250, 46),
                    Size = new Size(289, 20),
                    TabIndex = 3,
                    BackColor = Color.WhiteSmoke,
                    Text = cat.msc_caption
                };
                tbCaption.GotFocus += new EventHandler(tbStrId_LostFocus);


                Label lbDescription = new Label
                {
                    Name = "lbDescription",
                    Parent = pnFrm,
                    Location = new Point(8, 69),
                    AutoSize = true,
                    TabIndex = 4,
                    Text = "Опи&сание:"
                };
                TextBox tbDescription = new TextBox
                {
                    Name = "tbDescription",
                    Parent = pnFrm,
                    Multiline = true,
                    Location = new Point(8, 85),
                    Size = new Size(236, 71),
                    TabIndex = 3,
                    BackColor = SystemColors.Info,
                    ForeColor = SystemColors.InfoText,
                    Text = cat.msc_description
                };
                tbDescription.GotFocus += new EventHandler(tbStrId_LostFocus);

                GroupBox gbDetails = new GroupBox
                {
                    Name = "gbDetails",
                    Parent = pnFrm,
                    Location = new Point(250, 72),
                    Size = new Size(289, 84),
                    Text = " Дополнительно ",
                    TabIndex = 6,
                    TabStop = false
                };

                // The two check boxes are read back as gbDetails.Controls["chbUsePanel"] and
                // ["chbHidden"]. The second one's Name differs from its variable name.
                CheckBox chbUsePanel = new CheckBox
                {
                    Name = "chbUsePanel",
                    Parent = gbDetails,
                    AutoSize = true,
                    Location = new Point(74, 29),
                    TabIndex = 0,
                    Text = "Ис&пользовать панель",
                    Checked =  cat.msc_use_panel
                };

                CheckBox chbIsHidden = new CheckBox
                {
                    Name = "chbHidden",
                    Parent = gbDetails,
                    AutoSize = true,
                    Location = new Point(74, 52),
                    TabIndex = 1,
                    Text = "На этапе &разработки",
                    Checked = cat.msc_is_hidden
                };
            }
            else
            {
                fmCtrl.Size = new Size(460, 250);
                JuristSettingValue value = (JuristSettingValue)Item;

                Label lbType = new Label
                {
                    Name = "lbType",
                    Parent = pnFrm,
                    AutoSize = true,
                    Location = new Point(8, 33),
                    TabIndex = 0,
                    Text = "Ти&п:"
                };
                ComboBox cbType = new ComboBox
                {
                    Name = "cbType",
                    Parent = pnFrm,
                    BackColor = Color.WhiteSmoke,
                    DropDownStyle = ComboBoxStyle.DropDownList,
                    Location = new Point(43, 30),
                    Size = new Size(404, 21),
                    TabIndex = 1,
                };

                List<JuristSettingValueType> list_value_type = _suitService.GetJuristSettingValueTypes();
                if (list_value_type != null && list_value_type.Count > 0)
                {
                    cbType.Items.AddRange(list_value_type.ToArray());
                    // The current type is preselected by matching msvt_type against the value's
                    // msv_type; with no match, the combo stays empty.
                    int _index = list_value_type.FindIndex(_vt => _vt.msvt_type.Equals(value.msv_type));
                    if (_index >= 0)
                        cbType.SelectedIndex = _index;
                }

                Label lbSubCategory = new Label
                {
                    Name = "lbSubCategory",
                    Parent = pnFrm,
                    AutoSize = true,
                    Location = new Point(8, 60),
                    TabIndex = 2,
                    Text = "Подкатегори&я:"
                };
                ComboBox cbSubCategory = new ComboBox
                {
                    Name = "cbSubCategory",
                    Parent = pnFrm,
                    BackColor = Color.WhiteSmoke,
                    DropDownStyle = ComboBoxStyle.DropDownList,
                    Location = new Point(96, 57),
                    Size = new Size(351, 21),
                    TabIndex = 3,
                };
                List<JuristSettingValueSubCategory> scList = _suitService.GetJuristSettingValueSubCategories();
                if (scList != null && scList.Count > 0)
                {
                    cbSubCategory.Items.AddRange(scList.ToArray());
                    // The sub-category is preselected by comparing mssc_id with msv_sub_category.
                    int _index = scList.FindIndex(_st => _st.mssc_id.Equals(value.msv_sub_category));
                    if (_index >= 0)
                        cbSubCategory.SelectedIndex = _index;
                }

                Label lbTitle = new Label
                {
                    Name = "lbTitle",
                    Parent = pnFrm,
                    AutoSize = true,
                    Location = new Point(8, 87),
                    TabIndex = 4,
                    Text = "Наимен&ование:"
                };
                TextBox tbTitle = new TextBox
                {
                    Name = "tbTitle",
                    Parent = pnFrm,
                    BackColor = Color.WhiteSmoke,
                    Location = new Point(100, 84),
                    Size = new Size(347, 20),
                    TabIndex = 5,
                    Text = value.msv_title
                };
                tbTitle.GotFocus += new EventHandler(tbStrId_LostFocus);

                Label lbDescription = new Label
                {
                    Name = "lbDescription",
                    Parent = pnFrm,
                    AutoSize = true,
                    Location = new Point(8, 115),
                    TabIndex = 6,
                    Text = "Описание парам&етра:"
                };
                TextBox tbDescription = new TextBox
                {
                    Name = "tbDescription",
                    Parent = pnFrm,
                    Multiline = true,
                    BackColor = SystemColors.Info,
                    ForeColor = SystemColors.InfoText,
                    Location = new Point(11, 131),
                    Size = new Size(436, 79),
                    TabIndex = 7,
                    Text = value.msv_description,
                };
                tbDescription.GotFocus += new EventHandler(tbStrId_LostFocus);
            }
            return fmCtrl;
        }

        /// <summary>
        /// Switches the keyboard layout to Russian. It is wired to the identifier box's LostFocus
        /// and to the GotFocus of the other text boxes.
        /// </summary>
        private void tbStrId_LostFocus(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.CreateSpecificCulture("ru-RU"));
        }

        /// <summary>
        /// Switches the keyboard layout to US English while the identifier box has focus.
        /// InputLanguage.FromCulture returns null when no layout for that culture is installed.
        /// </summary>
        private void tbStrId_GotFocus(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }

        #region Перемещение формы

        private void lbFormCaption_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _mDown = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks that a drag has started and shows the move cursor.
        /// </summary>
        private void lbFormCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _mDown = true;
                Cursor.Current = Cursors.NoMove2D;
            }
        }

        /// <summary>
        /// While the button is held, releases mouse capture and posts WM_SYSCOMMAND with the move
        /// command to the form (the label's grandparent). Windows then moves the form as if its
        /// title bar were being dragged.
        /// </summary>
        private void lbFormCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mDown)
            {
                NativeMethods.ReleaseCapture();
                NativeMethods.PostMessage(((Label)sender).Parent.Parent.Handle, 0x0112, new UIntPtr(0xf012), IntPtr.Zero);
            }
        }

        #endregion //Перемещение формы

        /// <summary>
        /// Applies the edit form. It clones the item, copies the control values into the clone,
        /// validates, saves through the service, and then closes the form and puts the saved object
        /// into the matching list. Nothing happens when an existing item is unchanged, so the form
        /// stays open.
        /// </summary>
        private void btEditorFormOk_Click(object sender, EventArgs e)
        {
            Form fmCtrl = (Form)((Button)sender).Parent.Parent.Parent;
            object Item = fmCtrl.Tag;
            if (Item == null)
                return;

            Panel pnFrm = (Panel)((Button)sender).Parent.Parent;
            if (Item is JuristSettingCategory)
            {
                JuristSettingCategory oldCategory = ((JuristSettingCategory)Item);
                JuristSettingCategory cat = oldCategory.Clone();

                // Text fields are trimmed, so input made only of spaces counts as empty in the
                // check below.
                cat.msc_str_id = pnFrm.Controls["tbStrId"].Text.Trim();
                cat.msc_description = pnFrm.Controls["tbDescription"].Text.Trim();
                cat.msc_caption = pnFrm.Controls["tbCaption"].Text.Trim();
                cat.msc_use_panel = ((CheckBox)pnFrm.Controls["gbDetails"].Controls["chbUsePanel"]).Checked;
                cat.msc_is_hidden = ((CheckBox)pnFrm.Controls["gbDetails"].Controls["chbHidden"]).Checked;
                // The history is cleared before the comparison with the original, so only field
                // values decide whether anything changed.
                cat.HistoryClear();

                if (!cat.is_new && cat.Equals(Item)) //если не новый объект и поля не изменены - ничего не делаем
                    return;

                // The identifier, description and caption are all required.
                if (String.IsNullOrEmpty(cat.msc_str_id) || String.IsNullOrEmpty(cat.msc_description) || String.IsNullOrEmpty(cat.msc_caption))
                {
                    Informant.ShowWarning("Не все поля заполнены!", ButtonsSet.Ok);
                    return;
                }

                bool req = false;
                cat = _suitService.ApplySettingCategory(cat, out req);
                if (req && cat != null)
                {
                    fmCtrl.Close();
                    // A new category is appended to the list and selected.
                    if ((Item as JuristSettingCategory).is_new)
                    {
                        var _source = (List<JuristSettingCategory>)dlvCategories.Objects;
                        dlvCategories.BeginUpdate();
                        _source.Add(cat);
                        dlvCategories.ClearObjects();
                        dlvCategories.Objects = _source;
                        dlvCategories.EndUpdate();

                        ActivateRow(dlvCategories, _source.IndexOf(cat));
                    }
                    else
                    {
                        // An edited category reloads its values for the current region. The
                        // reloaded list replaces cat.Values only when it is non-empty, and the
                        // category is then put back at its old index.
                        List<JuristSettingValue> values = _suitService.GetSettingValues(cat.msc_id, ((HeatRegion)cbHeatRegion.SelectedItem).Id, String.Empty, true);
                        if (values != null && values.Count > 0)
                            cat.Values = values;

                        var _source = (List<JuristSettingCategory>)dlvCategories.Objects;
                        int index = _source.IndexOf((Item as JuristSettingCategory));
                        dlvCategories.BeginUpdate();
                        _source.RemoveAt(index);
                        _source.Insert(index, cat);
                        dlvCategories.ClearObjects();
                        dlvCategories.Objects = _source;
                        dlvCategories.EndUpdate();

                        ActivateRow(dlvCategories, index);
                    }
                }
            }
            else if (Item is JuristSettingValue)
            {
                JuristSettingValue value = (Item as JuristSettingValue).Clone();
                // ValueType and SubCategory are taken directly from the combos, so either can be
                // null when nothing is selected.
                value.ValueType = (JuristSettingValueType)((ComboBox)pnFrm.Controls["cbType"]).SelectedItem;
                value.SubCategory = (JuristSettingValueSubCategory)((ComboBox)pnFrm.Controls["cbSubCategory"]).SelectedItem;
                value.msv_title = pnFrm.Controls["tbTitle"].Text;
                value.msv_description = pnFrm.Controls["tbDescription"].Text;

                if (!value.is_new && value.Equals(Item)) //если не новый объект и поля не изменены - ничего не делаем
                    return;

                // A title is required only when no sub-category is set.
                if (String.IsNullOrEmpty(value.msv_sub_category) && String.IsNullOrEmpty(value.msv_title))
                {
                    Informant.ShowWarning(String.Format("Не указано наименование!{0}При выборе подкатегории «{1}» - «Наименование» обязательно.", Environment.NewLine, value.SubCategory), ButtonsSet.Ok);
                    return;
                }
                
                // When the type of an existing value changes, the user must confirm first. After
                // confirming, the stored text of each side whose type changed is cleared.
                if (!value.is_new && !value.ValueType.Equals((Item as JuristSettingValue).ValueType))
                {
                    if (Informant.ShowQuestion("Внимание!","Вы изменили тип параметра, далее все значения будут обнулены. Вы уверены во внесении таких изменений?", DialogType.YesNo) != DialogResult.Yes)
                        return;
                    value.Parce();
                    // The left text is kept when the left type is unchanged, and also between
                    // string and multiline_text in either direction. For example, changing string
                    // to multiline_text keeps it, while changing integer to decimal empties
                    // msv_value.
                    if(!value.left_value["type"].Equals((Item as JuristSettingValue).left_value["type"]))
                    {
                        if (!value.left_value["type"].Equals("string") || !(Item as JuristSettingValue).left_value["type"].Equals("multiline_text"))
                        {
                            if (!value.left_value["type"].Equals("multiline_text") || !(Item as JuristSettingValue).left_value["type"].Equals("string"))
                                value.msv_value =  String.Empty;
                        }
                    }

                    // The right text is cleared on any change of the right type, without
                    // exceptions.
                    if (!value.right_value["type"].Equals((Item as JuristSettingValue).right_value["type"]))
                    {
                        value.msv_slave_value = String.Empty;
                    }
                    value.Parce();
                }
                
                bool req = false;
                value = _suitService.ApplySettingValue(value, out req);
                if (req && value != null)
                {
                    fmCtrl.Close();
                    // A new value is appended to the value list and selected.
                    if ((Item as JuristSettingValue).is_new)
                    {
                        var _source = (List<JuristSettingValue>)dlvValues.Objects;
                        dlvValues.BeginUpdate();
                        _source.Add(value);
                        dlvValues.ClearObjects();
                        dlvValues.Objects = _source;
                        dlvValues.EndUpdate();
                        ActivateRow(dlvValues, _source.IndexOf(value));
                    }
                    else
                    {
                        var _source = (List<JuristSettingValue>)dlvValues.Objects;
                        // An existing value is replaced at its old position in the list.
                        int index = _source.IndexOf((Item as JuristSettingValue));
                        if (index < 0)
                        {
                            // A non-default member of a set lives only in _jsvl and is swapped there.
                            int _i = _jsvl == null ? -1 : _jsvl.IndexOf(Item as JuristSettingValue);
                            if (_i >= 0)
                                _jsvl[_i] = _jsv = value;
                            DesignEditorPanel();
                            return;
                        }
                        dlvValues.BeginUpdate();
                        _source.RemoveAt(index);
                        _source.Insert(index, value);
                        dlvValues.ClearObjects();
                        dlvValues.Objects = _source;
                        dlvValues.EndUpdate();
                        ActivateRow(dlvValues, index);
                    }
                }
            }
        }
        #endregion //Форма редактирования категории/значения

        /// <summary>
        /// Opens the template menu just below the button, aligned with its left edge.
        /// </summary>
        private void btSetTemplate_Click(object sender, EventArgs e)
        {
            cmsSubCatTemplates.Show((Button)sender, new Point(1, ((Button)sender).Height - 1));
        }

        #endregion //Обработчики событий интерфейса категорий и значений
    }
}
