/*
 * Hosts a user-settings editor in a docking manager, with a fixed menu docked on the left and the
 * selected category's settings panel filling pnWork. Choosing a menu radio button calls
 * OnMenuCheckedChanged, which calls CreatePanel. CreatePanel finds the panel class by reflection
 * in the executing assembly, constructs it and passes in the presenter's services, user and
 * category. ViewPresenter must be assigned before a category is chosen, because its setter fills
 * the menu and CreatePanel reads its services. The layout of the left strip is saved and restored
 * per control title and user name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Darwen.Windows.Forms.Controls.Docking;
using Darwen.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView;
using System.Reflection;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls {
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    /// <summary>
    /// Класс определяет панель редактирования настроек пользователя юриста
    /// </summary>
    public partial class JuristEditorSettingsManager : DockingManagerControl {
        /// <summary>
        /// Read when the layout is restored, where false forces the menu control closed; it starts
        /// as false until DockTabsVisible is set.
        /// </summary>
        private Boolean _dockTabsVisible;
        private IDockingPanel leftPanel;
        private _panelSettingsMenu menuPanel;
        /// <summary>
        /// The panel now shown in pnWork; its Tag holds the category it was built for, so choosing
        /// that category again does not rebuild it.
        /// </summary>
        private UserControl _currenPanel;
        private JuristEditorSettingsViewPresenter _viewPresenter;

        public JuristEditorSettingsManager() {
            InitializeComponent();
            InitializePanels();
        }

        private void InitializePanels() {
            // создание панелей
            menuPanel = new _panelSettingsMenu(this);
            menuPanel.OnMenuCheckedChanged += new EventHandler(OnMenuCheckedChanged);
            // добавление панели к левому краю
            leftPanel = this.Panels[DockingType.Left].InsertPanel(0);
            // The width is read before docking and then given to the panel and to each docked
            // control, so the left strip is as wide as the menu.
            Int32 dimension = menuPanel.Width;
            leftPanel.DockedControls.Add("Меню", menuPanel);
            leftPanel.LayoutControls();
            leftPanel.Dimension = dimension;
            // Only the menu is docked here; it is fixed in place, with no dragging, no close
            // button and an open state.
            foreach (IDockingControl control in leftPanel.DockedControls) {
                control.DraggingEnabled = false;
                control.CloseButtonIsVisible = false;
                control.DockedDimension = dimension;
                control.Cancelled = false;
            }
        }

        /// <summary>
        /// Returns null for a null category, an unknown class, a class with no parameterless
        /// constructor, or an exception; each of these paths resets the wait cursor, and the last
        /// three show a message.
        /// </summary>
        private UserControl CreatePanel(JuristSettingCategory settingCategory) {
            UserControl result = null;
            if (settingCategory == null)
                return result;
            Cursor.Current = Cursors.WaitCursor;
            try {
                // Categories with msc_use_panel false pass an empty id to both naming helpers
                // instead of their own msc_str_id.
                String panelName = Constants.JuristSettingsNames.SettingPanelName(settingCategory.msc_use_panel ? settingCategory.msc_str_id : String.Empty);
                String panelClassName = Constants.JuristSettingsNames.SetingPanelClassName(settingCategory.msc_use_panel ? settingCategory.msc_str_id : String.Empty);
                // проверка существования класса
                Assembly assembly = Assembly.GetExecutingAssembly();
                // Assembly.GetType searches only this assembly and needs the namespace-qualified
                // class name.
                Type type = assembly.GetType(panelClassName);
                if (type == null) {
                    Informant.ShowWarning(String.Format("Панель {0} не определена в программном коде!", panelName));
                    Cursor.Current = Cursors.Default;
                    return result;
                }
                // поиск конструктора по умолчанию
                ConstructorInfo ctor = null;
                // ctor is cleared after each constructor that takes parameters, so the loop ends
                // holding the first parameterless one or null; for constructors (Int32) then (),
                // the second is kept.
                foreach (ConstructorInfo item in type.GetConstructors()) {
                    ctor = item;
                    if (ctor.GetParameters().Count() == 0)
                        break;
                    ctor = null;
                }
                if (ctor == null) {
                    Informant.ShowWarning(String.Format("Не удалось найти конструктор без параметров для панели {0}!", panelName));
                    Cursor.Current = Cursors.Default;
                    return result;
                }
                // создание объекта
                result = ctor.Invoke(null) as UserControl;
                {
                    // Each value is passed only if the panel type declares a public property with
                    // exactly that name, so panels can take any subset of these.
                    PropertyInfo prop = null;
                    // передача свойств для сервиса
                    prop = type.GetProperty("SuitService");
                    if (prop != null)
                        prop.SetValue(result, this.ViewPresenter.SuitService);
                    prop = type.GetProperty("SettingService");
                    if (prop != null)
                        prop.SetValue(result, this.ViewPresenter.SettingService);
                    prop = type.GetProperty("AddressService");
                    if (prop != null)
                        prop.SetValue(result, this.ViewPresenter.AddressService);
                    // текущий пользователь
                    prop = type.GetProperty("CurrentUser");
                    if (prop != null)
                        prop.SetValue(result, this.ViewPresenter.CurrentUser);
                    // текущая категория
                    prop = type.GetProperty("SettingCategory");
                    if (prop != null)
                        prop.SetValue(result, settingCategory);
                    // A null or empty caption gives an empty title.
                    this._viewPresenter.View.Title = String.IsNullOrEmpty(settingCategory.msc_caption) ? String.Empty : settingCategory.msc_caption;
                    Cursor.Current = Cursors.Default;
                }
            } catch (Exception exc) {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(exc);
            }
            return result;
        }

        private void OnMenuCheckedChanged(object sender, EventArgs e) {
            // Events from senders that are not radio buttons are ignored.
            if (sender == null || !(sender is RadioButton))
                return;
            JuristSettingCategory newSettingCategory = (JuristSettingCategory)(sender as RadioButton).Tag;
            // The old panel is hidden and disposed before the new one is built. When the category
            // is the same as the current panel's, the method returns and keeps the existing panel.
            if (_currenPanel != null && (JuristSettingCategory)_currenPanel.Tag != newSettingCategory) {
                _currenPanel.Hide();
                _currenPanel.Dispose();
                _currenPanel = null;
            } else if (_currenPanel != null)
                return;
            _currenPanel = CreatePanel(newSettingCategory);
            if (_currenPanel != null) {
                try {
                    // The panel stays hidden while its tag, parent and docking are set, and is
                    // shown only once it fills pnWork.
                    _currenPanel.Visible = false;
                    _currenPanel.Tag = newSettingCategory;
                    _currenPanel.Parent = pnWork;
                    _currenPanel.Dock = DockStyle.Fill;
                    _currenPanel.Visible = true;
                } catch (Exception exc) {
                    ViewPresenter.SuitService.ShowError(exc);
                }
            }
        }

        /// <summary>
        /// Десериализация состояния панели
        /// </summary>
        public void DeserializeInfoPanel() {
            // Each control's state is read under the key "JuristEditorSettingsView." plus its
            // title, for the current user. For the menu this gives
            // "JuristEditorSettingsView.Меню".
            if (leftPanel != null && ViewPresenter != null) {
                DockingControlData dcData;
                foreach (IDockingControl control in leftPanel.DockedControls) {
                    dcData = new DockingControlData(String.Format("JuristEditorSettingsView.{0}", control.Title), ViewPresenter.CurrentUser.user_name);
                    dcData.Deserialize();
                    control.AutoHide = dcData.DcAutoHide;
                    // A saved dimension of zero keeps the current width.
                    control.DockedDimension = dcData.DockedDimension == 0 ? control.DockedDimension : dcData.DockedDimension;
                    // A saved closed state is restored while the dock tabs are visible;
                    // otherwise the control stays closed.
                    control.Cancelled = !this._dockTabsVisible || dcData.DcCancelled;
                }
            }
        }

        /// <summary>
        /// Сериализация данных в базу 
        /// </summary>
        public void SerializeInfoPanel() {
            if (leftPanel != null && ViewPresenter != null) {
                DockingControlData dcData;
                foreach (IDockingControl control in leftPanel.DockedControls) {
                    // The menu's current width is stored as the dimension for every docked
                    // control, rather than each control's own DockedDimension.
                    dcData = new DockingControlData(String.Format("JuristEditorSettingsView.{0}", control.Title), ViewPresenter.CurrentUser.user_name, control.Cancelled, control.AutoHide, this.menuPanel.Width);
                    dcData.Serialize();
                }
            }
        }

        /// <summary>
        /// Флаг визуализации закладок панели
        /// </summary>
        public Boolean DockTabsVisible {
            get { return _dockTabsVisible; }
            set { 
                _dockTabsVisible = value;
                // Only the first docked control is changed, which is the menu added in
                // InitializePanels; showing the tabs reopens it and hiding them closes it.
                leftPanel.DockedControls.ToArray()[0].Cancelled = !value;
            }
        }

        /// <summary>
        /// Класс вида
        /// </summary>
        public JuristEditorSettingsViewPresenter ViewPresenter {
            get { return _viewPresenter; }
            set { 
                // The menu is filled only when a non-null presenter is assigned; assigning null
                // keeps the existing entries.
                _viewPresenter = value;
                if (value != null)
                    menuPanel.InitializePanel();
            }
        }

        public void ChooseDefaultMenu() {
            if (this.menuPanel == null)
                return;
            // The menu panel is created in the constructor, so this check and the unchecked call
            // in ChooseMenu see the same object.
            this.menuPanel.ChooseDefault();
        }

        public void ChooseMenu(String settingStrId) {
            this.menuPanel.ChooseMenu(settingStrId);
        }

        public void HideView() {
            // Needs ViewPresenter to have been assigned, since the hide is passed straight to it.
            this._viewPresenter.HideView();
        }
    }
}
