/*
 * Builds the settings menu as a column of button-style radio buttons inside pnSettingsMenu and
 * relays a newly checked button to OnMenuCheckedChanged subscribers. InitializePanel must run
 * after a manager with a view presenter is set. It adds a fixed general-settings entry, then the
 * suit-service categories whose msc_use_panel is true, then a disabled placeholder. ChooseDefault
 * and ChooseMenu select an entry by checking its button, which raises the event through
 * rb_CheckedChanged. The developer-only refresh button rebuilds the list and reselects the first
 * entry.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using System.Linq;
using System;
using System.Drawing;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Главное меню-хедер при работе с настройками
    /// </summary>
    public partial class _panelSettingsMenu : UserControl
    {
        /// <summary>
        /// Менеджер юриста
        /// </summary>
        JuristEditorSettingsManager _manager;

        /// <summary>
        /// Событие, вызывающееся при выборе новой страницы меню
        /// </summary>
        private event EventHandler _onMenuCheckedChanged;

        /// <summary>
        /// Список меню
        /// </summary>
        private List<JuristSettingCategory> _menuList = null;

        /// <summary>
        /// Only stores the manager; no menu buttons exist until InitializePanel is called.
        /// </summary>
        public _panelSettingsMenu(JuristEditorSettingsManager manager)
        {
            InitializeComponent();
            _manager = manager;
        }

        /// <summary>
        /// Each button is 51 px tall and stacked 57 px apart, so index 2 gets Top = 4 + 57 * 2 =
        /// 118. Because all buttons share pnSettingsMenu as parent, checking one unchecks the
        /// others. A null category gives the disabled placeholder named "rbNext" with no Tag.
        /// </summary>
        private void CreateMenuButton(int index, JuristSettingCategory category)
        {
            RadioButton rb = new RadioButton();
            rb.Name = string.Format("rb{0}", category != null ? category.msc_str_id : "Next");
            rb.Tag = category;
            rb.Parent = pnSettingsMenu;
            rb.Left = 4;
            rb.Top = 4 + 57 * index;
            rb.AutoSize = false;
            rb.Height = 51;
            rb.Width = 201;
            rb.Appearance = Appearance.Button;
            rb.BackColor = Color.FromArgb(203, 228, 252);
            rb.FlatStyle = FlatStyle.Flat;
            rb.Checked = false;
            rb.Cursor = Cursors.Hand;
            rb.TextAlign = ContentAlignment.MiddleCenter;
            rb.Text = category != null ? category.msc_caption : "Остальные параметры настроек находятся в разработке...";
            rb.UseVisualStyleBackColor = false;
            rb.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            rb.Enabled = category != null ? true : false;
            rb.CheckedChanged += rb_CheckedChanged;
        }

        /// <summary>
        /// Метод инициализации-перегрузки панели при обновлении и запуске
        /// </summary>
        public void InitializePanel()
        {
            #region Заполнение добавление кнопок
            // Manager returns the same field as _manager; if it or its presenter is null, the
            // panel stays empty.
            if (Manager != null && _manager.ViewPresenter != null)
            {
                // The refresh button is visible only when the current user is a developer.
                btMenuRefresh.Visible = Manager.ViewPresenter.CurrentUser.IsDeveloper;
                Solvotia.Prometheus.Infrastructure.Library.Services.Jurist.SuitService jss = _manager.ViewPresenter.SuitService;
                if (jss != null)
                {
                    //Добавить кнопку общих параметров
                    JuristSettingCategory generalCategory = new JuristSettingCategory()
                    {
                        msc_caption = "Общие настройки",
                        msc_description = "Общие настройки",
                        msc_id = -1,
                        msc_is_hidden = false,
                        msc_sort_index = 0,
                        msc_str_id = "SettingsDefaults",
                        msc_use_panel = true,
                        Values = null
                    };
                    CreateMenuButton(0, generalCategory);
                    // _menuList keeps only service categories with msc_use_panel set, so its Count
                    // excludes the general entry built above.
                    _menuList = jss.GetJuristSettingCategories();
                    _menuList = _menuList.Where(_sc => _sc.msc_use_panel.Equals(true)).ToList();
                    for (int i = 0; i < _menuList.Count; i++)
                    {
                        CreateMenuButton(i + 1, _menuList[i]);
                    }
                    // The placeholder goes after the last category: with 3 categories, the indices
                    // are 0 for general, 1 to 3 for the categories and 4 for the placeholder.
                    CreateMenuButton(_menuList.Count + 1, null);
                }
            }
            #endregion
        }

        /// <summary>
        /// Событие происходит при выборе элемента меню
        /// </summary>
        public event System.EventHandler OnMenuCheckedChanged
        {
            add
            {
                _onMenuCheckedChanged += value;
            }
            remove
            {
                _onMenuCheckedChanged -= value;
            }
        }

        /// <summary>
        /// Менеджер юриста
        /// </summary>
        public JuristEditorSettingsManager Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        /// <summary>
        /// Изменение выбора меню
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                // CheckedChanged fires on the button losing its check as well, so only the newly
                // checked one is forwarded, giving one event per selection.
                if (((RadioButton)sender).Checked)
                {
                    if (_onMenuCheckedChanged != null)
                    {
                        _onMenuCheckedChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Выбрать первое
        /// </summary>
        public void ChooseDefault()
        {
            // The first RadioButton in Controls is the general entry, since it was added first;
            // with no service categories, nothing is selected at all.
            if (_menuList != null && _menuList.Count > 0)
            {
                foreach (Control cb in pnSettingsMenu.Controls)
                {
                    if (cb is RadioButton)
                    {
                        ((RadioButton)cb).Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Выбрать элемент
        /// </summary>
        public void ChooseMenu(string settingStrId)
        {
            // With an empty or missing _menuList, even the general entry cannot be chosen here.
            if (_menuList != null && _menuList.Count > 0)
            {
                foreach (Control cb in pnSettingsMenu.Controls)
                {
                    if (cb is RadioButton)
                    {
                        RadioButton rb = (RadioButton)cb;
                        // The placeholder has a null Tag and is skipped.
                        if (rb.Tag != null && rb.Tag is JuristSettingCategory)
                        {
                            // Matching is by msc_str_id, so "SettingsDefaults" selects the general
                            // entry; with no match, the current selection is left unchanged.
                            if (((JuristSettingCategory)((RadioButton)cb).Tag).msc_str_id.Equals(settingStrId))
                            {
                                rb.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Closing is delegated to the manager.
            _manager.HideView();
        }

        private void btMenuRefresh_Click(object sender, EventArgs e)
        {
            // The old buttons are removed first so the rebuilt ones don't stack over them at the
            // same positions.
            pnSettingsMenu.Controls.Clear();
            InitializePanel();
            ChooseDefault();
        }
    }
}
