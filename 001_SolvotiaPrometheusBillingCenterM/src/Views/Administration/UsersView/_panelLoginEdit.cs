using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView {
    /// <summary>
    /// Панель редактора учетной записи пользователя, как логина СУБД
    /// </summary>
    public partial class _panelLoginEdit: UserControl {
        #region 0. Fields
        /// <summary>
        /// Пользователь данной панели
        /// </summary>
        private PrometheusUser _login;
        /// <summary>
        /// Текущая роль для замещения в списке
        /// </summary>
        private PrometheusRole _curRole;
        /// <summary>
        /// Ссылка на службу администрирования
        /// </summary>
        private IAdminService _adminService;
        /// <summary>
        /// Всплывающее меню для выбора роли, участвуемой тек. ролью
        /// </summary>
        private ContextMenuStrip _cmAddRole;
        #endregion
        #region 1. Events
        /// <summary>
        /// Событие для внешней обработки замещения текущей роли другой на панели ролей
        /// </summary>
        private event EventHandler<ChoosingRoleEventArgs> _onChoosingChildRole;
        /// <summary>
        /// Событие для внешней обработки завершения изменения роли, до сохранения
        /// </summary>
        private event EventHandler _onBeforeApplyRole;
        /// <summary>
        /// Событие для внешней обработки завершения изменения роли, после сохранения
        /// </summary>
        private event EventHandler _onAfterApplyRole;
        /// <summary>
        /// Событие для внешней обработки замещения текущей роли другой на панели ролей
        /// </summary>
        [Category("Action"),
         Description("Событие при выборе входящей роли")]
        public event EventHandler<ChoosingRoleEventArgs> OnChoosingChildRole {
            add { _onChoosingChildRole += value; }
            remove { _onChoosingChildRole -= value; }
        }
        /// <summary>
        /// Событие для внешней обработки завершения изменения роли, до сохранения
        /// </summary>
        [Category("Action"),
         Description("Событие перед сохранением роли")]
        public event EventHandler OnBeforeApplyRole {
            add { _onBeforeApplyRole += value; }
            remove { _onBeforeApplyRole -= value; }
        }
        /// <summary>
        /// Событие для внешней обработки завершения изменения роли, после сохранения
        /// </summary>
        [Category("Action"),
         Description("Событие после сохранения роли")]
        public event EventHandler OnAfterApplyRole {
            add { _onAfterApplyRole += value; }
            remove { _onAfterApplyRole -= value; }
        }
	    #endregion
        #region 2. Constructor
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="AdminService">Сервис методов</param>
        public _panelLoginEdit(IAdminService AdminService) {
            // A null service throws here, before InitializeComponent runs, so a constructed panel
            // always has a service and a full set of controls. FormatException is thrown here even
            // though the fault is a missing argument.
            if(AdminService != null) {
                InitializeComponent();
            } else {
                throw new FormatException("Нет ссылки на службу доступа к данным!");
            }
            _adminService = AdminService;
            _cmAddRole = new ContextMenuStrip();
        }
        #endregion
        #region 3. Properties
		/// <summary>
		/// Пользователь данной панели
		/// </summary>
		public PrometheusUser Login {
		    get { return _login; }
            set {
                // Assigning the same object again still refills every control, so callers can
                // assign Login just to redraw. A null value is allowed and shows the empty "choose
                // a user" state.
                _login = value;
                FillPanel();
            }
		}
	    #endregion
        #region 4. Методы - заполнения компонентов данными
        #region 4.1. FillPanel - Обновить панель
        /// <summary>
        /// Обновить панель
        /// </summary>
        private void FillPanel() {
            FillGbLogin();
            // Setting Checked raises CheckedChanged, whose handlers copy the flag back into _login
            // and recompute the buttons. _login must therefore already hold the new object before
            // this call.
            FillGbAttributes();
            FillData();
            FillAD();
            FillRoles();
            SetButtonsEnabled();
            // On any tab but the AD one, the tab handler is run by hand. This clears _curRole off
            // the roles tab, sets the add and drop buttons' visibility, and may raise
            // OnChoosingChildRole.
            if (tcLoginEditor.SelectedTab != tpAD) {
                tcLoginEditor_SelectedIndexChanged(this, new EventArgs());
            }  // if
        }  // FillPanel()
        #endregion
        #region 4.2. FillRoles - Обновить
        /// <summary>
        /// Обновить список групп
        /// </summary>
        private void FillRoles() {
            olvRoles.BeginUpdate();
            try {
                olvRoles.Items.Clear();
                // A null or empty participation list leaves the roles list empty.
                if(_login != null && _login.participation != null && _login.participation.Length > 0) {
                    for(int i = 0; i < _login.participation.Length; i++) {
                        // There is one GetRoles call per membership name. Names the service cannot
                        // resolve are skipped and are not shown.
                        PrometheusRole pRole = GetRole(_login.participation[i], ERoleType.Login);
                        if(pRole != null) {
                            olvRoles.Items.Add(pRole);
                        }  // if
                    }  // for
                }  // if
            } finally {
                olvRoles.EndUpdate();
            }  // try - finally
        }  // FillRoles()
        /// <summary>
        /// Получить роль по ее имени
        /// </summary>
        /// <param name="roleName">имя искомой роли</param>
        /// <param name="roleType">Тип искомой роли</param>
        /// <returns>Найденная роль или null</returns>
        private PrometheusRole GetRole(string roleName, ERoleType roleType) {
            bool blOk = false;
            PrometheusRole Result = null;
            if(string.IsNullOrEmpty(roleName)) {
                return null;
            }  // if {string.IsNullOrEmpty(roleName)}
            if(_adminService == null) {
                return null;
            }  // if{_adminService == null}
            try {
                Cursor.Current = Cursors.WaitCursor;
                IEnumerable<PrometheusRole> resultSet = _adminService.GetRoles(out blOk, roleType, roleName);
                // Only the first match is used. Count() and ToArray() each walk the result.
                if(blOk && resultSet != null && resultSet.Count() > 0) {
                    Result = resultSet.ToArray()[0];
                }  // if {blOk && resultSet != null && resultSet.Count() > 0)
            } finally {
                Cursor.Current = Cursors.Default;
            }  // try  finally 
            return Result;
        }  // GetRole(roleName)
        #endregion
        #region 4.3. FillAD - Обновить AD
        /// <summary>
        /// Обновить AD
        /// </summary>
        private void FillAD() {
            lbAD.BeginUpdate();
            try {
                lbAD.Items.Clear();
                if(_login != null) {
                    lbAD.Items.AddRange(_login.UserGroups.ToArray());
                } // if {login != null}
            } finally {
                lbAD.EndUpdate();
            }  // try  - finally 
        }  // FillAD()
        #endregion
        #region 4.4. FillGbLogin - Заполнить рамку реквизитов учетной записи
        /// <summary>
        /// Заполнить рамку реквизитов учетной записи
        /// </summary>
        private void FillGbLogin() {
            switch(_login == null) {
                case true: // Нет выбранного пользователя - ничего делать не надо...
                    lbName.Text = "Выберите пользователя";
                    lbDisplayName.Text = "";
                    btChoose.Enabled = true;
                    break;
                case false:
                    // An empty role_name falls back to the prompt text. The display name is shown
                    // only when user_name is filled.
                    lbName.Text = string.IsNullOrEmpty(_login.role_name) ? "Выберите пользователя" : _login.role_name;
                    lbDisplayName.Text = string.IsNullOrEmpty(_login.user_name) ? "" : _login.DisplayName;
                    // The account can be re-picked from the directory only while the login has not
                    // been saved yet.
                    btChoose.Enabled = _login.is_new;
                    break;
            }  // switch
        }  // FillGbLogin()
        #endregion
        #region 4.5. FillGbAttributes - Заполнить рамку атрибутов учетной записи
        /// <summary>
        /// Заполнить рамку атрибутов учетной записи
        /// </summary>
        private void FillGbAttributes() {
            if(_login == null) {
                cbSuperUser.Enabled = false;
                cbSuperUser.Checked = false;
                cbCreateDB.Enabled = false;
                cbCreateDB.Checked = false;
                cbCreateRole.Enabled = false;
                cbCreateRole.Checked = false;
                cbReplication.Enabled = false;
                cbReplication.Checked = false;
            } else {
                // The value is true for every role except the one named "postgres". That role's
                // flags are still shown, but its toggles are disabled.
                bool blPostgres = _login.role_name != "postgres";
                cbSuperUser.Enabled = blPostgres;
                cbSuperUser.Checked = _login.super_user;
                cbCreateDB.Enabled = blPostgres;
                cbCreateDB.Checked = _login.create_database;
                cbCreateRole.Enabled = blPostgres;
                cbCreateRole.Checked = _login.create_role;
                cbReplication.Enabled = blPostgres;
                cbReplication.Checked = _login.replication;
            }  // if
        }  // FillGbAttributes()
        #endregion
        #region 4.6. FillData - Реквизиты учетной записи
        /// <summary>
        /// Реквизиты учетной записи
        /// </summary>
        private void FillData() {
            if(_login != null) {
                tbRoleDescription.Text = _login.role_description;
            } else {
                tbRoleDescription.Text = string.Empty;
            }  // if
        }  // FillData()
        #endregion
        #endregion
        #region 5. Кнопки панели
        #region 5.1. btRefresh - Обновить
        /// <summary>
        /// Кнопка Обновить
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void btRefresh_Click(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            bool blOk = false;
            // This looks the role up by name with ERoleType.BoardHouse and replaces Login with a
            // new wrapper. Edits held in the old object are not carried over. When nothing is
            // found, the panel stays as it was.
            IEnumerable<PrometheusRole> resultSet = _adminService.GetRoles(out blOk, ERoleType.BoardHouse, _login.role_name);
            if(blOk && resultSet != null && resultSet.Count() > 0) {
                Login = new PrometheusUser(resultSet.ToArray()[0]);
            }
        }  // btRefresh_Click(object, EventArgs)
        #endregion
        #region 5.2. btBack - Отменить
        /// <summary>
        /// Кнопка Отменить
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void btBack_Click(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            // Back changes the model directly, so the whole panel is refilled to match it.
            _login.Back();
            FillPanel();
        }
        #endregion
        #region 5.3. btApply - Ввести роль в действие
        /// <summary>
        /// Ввести роль в действие
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void btApply_Click(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            // Nothing is sent unless the model reports a change. The Apply button is disabled in
            // that case too.
            if(!_login.is_modify) {
                return;
            }  // if {!login.is_modify}
            bool blOk = false;
            // Subscribers get the model as sender. The event is raised before the password prompt,
            // so it fires even when the prompt is then cancelled and nothing is saved.
            if(_onBeforeApplyRole != null) {
                _onBeforeApplyRole(_login, new EventArgs());
            }
            // A new login cannot be saved without a password. Cancelling the prompt aborts the
            // save.
            if(_login.is_new && !InputLoginData()) {
                return;
            }
            PrometheusRole for_reload = _adminService.ApplyRole(_login, out blOk, false);
            if(blOk && for_reload != null) {
                // With an after-apply subscriber, the panel does not reload itself. The subscriber
                // gets the reloaded wrapper as sender and decides what to show.
                if(_onAfterApplyRole != null) {
                    _onAfterApplyRole(new PrometheusUser(for_reload), new EventArgs());
                } else {
                    // The password is read from the old object before it is replaced, then copied
                    // onto the reloaded one.
                    string password = _login.password;
                    Login = new PrometheusUser(for_reload);
                    Login.password = password;
                }  // if {_onAfterApplyRole != null}
            }  // if{blOk}
        }  // btApply_Click(object, EventArgs)
        #endregion
        #region 5.4. btDrop - Убрать роль из списка ролей пользователя
        /// <summary>
        /// Убрать роль из списка ролей пользователя
        /// </summary>
        /// <param name="sender">источник события</param>
        /// <param name="e">параметры события</param>
        private void btDrop_Click(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            // With no selection, nothing is dropped.
            PrometheusRole Slave = olvRoles.SelectedIndex < 0 ? null : (PrometheusRole)olvRoles.SelectedItem;
            if(Slave == null) {
                return;
            }
            // Исключить роль из участия. 
            _login.participation = _adminService.ArrayDrop(_login.participation, Slave.role_name);
            // The list item is removed by reference, which is the same object that FillRoles or
            // the add menu put there.
            olvRoles.Items.Remove(Slave);
            SetButtonsEnabled();
        }  // btDrop_Click(object, EventArgs)
        #endregion
        #endregion
        #region 6. Выбор роли для включения в состав ролей другой
        #region 6.1. btAddRole_Click - Кнопка: Добавить роль в состав
        /// <summary>
        /// Кнопка: Добавить роль в состав
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Параметры события</param>
        private void btAddRole_Click(object sender, EventArgs e) {
            // The menu is rebuilt on every click, so it reflects the current list and server
            // state.
            _cmAddRole.Items.Clear();
            bool blAdd;
            bool blOk = false;
            IEnumerable<PrometheusRole> resultSet = _adminService.GetRoles(out blOk, ERoleType.Login, "");
            if(blOk && resultSet != null && resultSet.Count() > 0) {
                foreach(PrometheusRole curRole in resultSet) {
                    blAdd = false;
                    foreach(PrometheusRole pRole in olvRoles.Items) {
                        // A candidate that matches a listed role by name, or is named "public",
                        // stops the scan and is kept out of the menu.
                        blAdd = curRole.role_name == "public" || curRole.role_name == pRole.role_name;
                        if(blAdd) {
                            break;
                        }  // if
                    }  // foreach - проверка на противоречивое участие
                    if(!blAdd) { // нет ни одного препятствия к участию в роли curRole
                        // The Tag carries the role object to _onAddedRoleChoosing. The upper-cased
                        // text is for display only.
                        ToolStripItem mni = _cmAddRole.Items.Add(curRole.role_name.ToUpper(), null, new EventHandler(this._onAddedRoleChoosing));
                        mni.Tag = curRole;
                    }  // нет ни одного препятствия к участию в роли curRole 
                }  // foreach       
                // With no candidate roles, no menu is shown.
                if(_cmAddRole.Items.Count == 0) {
                    return;
                }  // Нет ролей для пополнения списка участия
                Button bt = (Button)sender;
                // The button's Location is relative to pnUserMenu, so it is converted through that
                // panel. Shifting up by the menu height opens the menu above the bottom toolbar.
                Point p = pnUserMenu.PointToScreen(bt.Location);
                p.Y = p.Y - _cmAddRole.Height;
                // Переместить курсор в меню
                Cursor.Position = new Point(p.X + 15, p.Y + 15);
                _cmAddRole.Show(p);
            }  // if {blOk && resultSet != null && resultSet.Count() > 0}
        }  // btAddRole_Click(object, EventArgs)
        #endregion
        #region 6.2. _onAddedRoleChoosing(object, EventArgs) - Выбор роли из меню
        /// <summary>
        /// Выбор роли из меню
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Параметры события</param>
        private void _onAddedRoleChoosing(object sender, EventArgs e) {
            if(!(sender is ToolStripItem)) {
                return;
            }
            if(_login == null) {
                return;
            }
            // The Tag was set when the menu was built, so it is always a PrometheusRole here.
            PrometheusRole slave = (PrometheusRole)(sender as ToolStripItem).Tag;
            _login.participation = _adminService.ArrayAppend(_login.participation, slave.role_name);
            olvRoles.Items.Add(slave);
            SetButtonsEnabled();
        }  // _onAddedRoleChoosing(object, EventArgs)
        #endregion
        #endregion
        #region 7. События в редакторе роли
        #region 7.1. tbRoleDescription_Leave - Ушел фокус с поля описания роли
        /// <summary>
        /// Ушел фокус с поля описания роли
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void tbRoleDescription_Leave(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            // The description reaches the model only when focus leaves the box, as its tooltip
            // says. Typing alone does not enable Apply.
            _login.role_description = tbRoleDescription.Text;
            SetButtonsEnabled();
        }
        #endregion
		#region 7.2. olvRoles_DoubleClick - Двойной щелчок по списку с ролями
		/// <summary>
		/// Двойной щелчок по списку с ролями
		/// </summary>
		/// <param name="sender">ссылка на объект-источник</param>
		/// <param name="e">параметры события</param>
		private void olvRoles_DoubleClick(object sender, EventArgs e) {
		    // Double-clicking empty space selects nothing, so the event is raised with a null
		    // Slave.
		    _curRole = olvRoles.SelectedIndex < 0 ? null : (PrometheusRole)olvRoles.SelectedItem;
            SetButtonsEnabled();

            if(_onChoosingChildRole != null) {
                ChoosingRoleEventArgs ea = new ChoosingRoleEventArgs() { Owner = _login, Slave = _curRole };
                _onChoosingChildRole(this, ea);
            }  // if {_onChoosingChildRole != null}
        }  // olvRoles_DoubleClick(object, EventArgs)
        #endregion
        #region 7.3. tcLoginEditor_SelectedIndexChanged - Выбрали другую вкладку
        /// <summary>
        /// Выбрали другую вкладку
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void tcLoginEditor_SelectedIndexChanged(object sender, EventArgs e) {
		    // The previous role is kept so the event is raised only when _curRole really changes.
		    // On the roles tab the current role is kept.
		    PrometheusRole prev = _curRole;
            if(tcLoginEditor.SelectedTab != tpRoles) {
                _curRole = null;
            }
            SetButtonsEnabled();
            // Add and drop apply only to the membership list, so they are shown only on its tab.
            btAddRole.Visible = tcLoginEditor.SelectedTab == tpRoles;
            btDrop.Visible = tcLoginEditor.SelectedTab == tpRoles;
            if(prev != _curRole && _onChoosingChildRole != null) {
                ChoosingRoleEventArgs ea = new ChoosingRoleEventArgs() { Owner = _login, Slave = _curRole };
                _onChoosingChildRole(this, ea);
            }  // if {_onChoosingChildRole != null}
        }
        #endregion
        #endregion
        #region 8. ClearPanel - Очистить панель
        /// <summary>
        /// Очистить панель
        /// </summary>
        public void ClearPanel() {
            // _login is cleared first so the CheckedChanged handlers raised below return early and
            // do not write false flags into the old model.
            _login = null;
            _curRole = null;
            lbName.Text = "Выберите пользователя";
            lbDisplayName.Text = string.Empty;
            cbSuperUser.Checked = false;
            cbCreateRole.Checked = false;
            cbReplication.Checked = false;
            cbCreateDB.Checked = false;
            tbRoleDescription.Text = string.Empty;
            lbAD.Items.Clear();
            olvRoles.Items.Clear();
        }
	    #endregion
        #region 9. btChoose_Click - Кнопка выбора пользователя Active Directory
        /// <summary>
        /// Кнопка выбора пользователя Active Directory
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void btChoose_Click(object sender, EventArgs e) {
            if(_adminService == null) {
                return;
            }
            string accName = string.Empty;
            string desc = string.Empty;
            bool blOk = _adminService.ChooseAccount(this, out accName, out desc);
            if(blOk && !string.IsNullOrEmpty(accName)) {
                // The check is by name only. A failed check (blOk false) ends the handler without
                // a message.
                bool blRegistered = _adminService.IsRegistered(new PrometheusUser(accName), out blOk, ETestMode.tmAdded);
                if(blOk) {
                    if(blRegistered) {
                        Informant.ShowCancel(string.Format("Пользователь \"{0}\" уже зарегистрирован!", accName));
                        return;
                    }
                }
                if(!blOk) {
                    return;
                }
                // Without a loaded login, one is created for the picked account. The picked account turns it into a new login.
                if(_login == null) {
                    _login = new PrometheusUser(accName);
                }
                Login.is_new = true;
                Login.user_name = accName;
                Login.role_description = desc;
                // History is cleared so that Back cannot step to the state before the account was
                // picked.
                Login.HistoryClear();
                FillPanel();
                // Listeners are told that the owner changed, with the current role as Slave.
                if(_onChoosingChildRole != null) {
                    ChoosingRoleEventArgs ea = new ChoosingRoleEventArgs() { Owner = _login, Slave = _curRole };
                    _onChoosingChildRole(this, ea);
                }  // if {_onChoosingChildRole != null}
            }
        }
        #endregion
        #region 10. InputLoginData - Ввод пароля новой учетной записи
        /// <summary>
        /// Ввод пароля новой учетной записи
        /// </summary>
        /// <returns>true, если данные введены</returns>
        private bool InputLoginData() {
            bool Result = false;
            // AuthenticateUser fills this two-element array. Only the second element is used, as
            // the password.
            string[] sa = new string[] { string.Empty, string.Empty };
            if(_adminService.AuthenticateUser(out sa, _login.user_name, false)) {
                _login.password = sa[1];
                Result = true;
            }  // if (_adminService.AuthenticateUser())
            return Result;
        } // InputLoginData()
        #endregion
        #region 11. Отметили атрибут
        #region 11.1. cbSuperUser_CheckedChanged - Отметили CREATE_SUPER_USER
        private void cbSuperUser_CheckedChanged(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            _login.super_user = cbSuperUser.Checked;
            SetButtonsEnabled();
        }  // cbSuperUser_CheckedChanged(object, EventArgs)
        #endregion
        #region 11.2. cbCreateDB_CheckedChanged - Отметили CREATE_DB
        private void cbCreateDB_CheckedChanged(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            _login.create_database = cbCreateDB.Checked;
            SetButtonsEnabled();
        }  // cbCreateDB_CheckedChanged(object, EventArgs)
        #endregion
        #region 11.3. cbCreateRole_CheckedChanged - Отметили CREATE_ROLE
        private void cbCreateRole_CheckedChanged(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            _login.create_role = cbCreateRole.Checked;
            SetButtonsEnabled();
        }  // cbCreateRole_CheckedChanged(object, EventArgs)
        #endregion
        #region 11.4. cbReplication_CheckedChanged - Отметили CREATE_REPLICATION
        private void cbReplication_CheckedChanged(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }
            _login.replication = cbReplication.Checked;
            SetButtonsEnabled();
        }  // cbReplication_CheckedChanged(object, EventArgs)
       #endregion
        #endregion
        #region 12. olvRoles_SelectedIndexChanged - Изменился индекс выбранного элемента
        /// <summary>
        /// Изменился индекс выбранного элемента
        /// </summary>
        /// <param name="sender">ссылка на объект-источник</param>
        /// <param name="e">параметры события</param>
        private void olvRoles_SelectedIndexChanged(object sender, EventArgs e) {
            SetButtonsEnabled();
        }
        #endregion
        #region 13. Установить разрешенность кнопок по ходу заполнения данных
        /// <summary>
        /// Установить разрешенность кнопок по ходу заполнения данных
        /// </summary>
        private void SetButtonsEnabled() {
            // Back needs at least one history step. Apply needs an unsaved change.
            btBack.Enabled = _login != null && _login.HistoryCount > 0;
            btApply.Enabled = _login != null && _login.is_modify;
            // Drop is updated only while the roles tab is shown. The tab handler hides it
            // elsewhere.
            if(tcLoginEditor.SelectedTab == tpRoles) { // Вкладка состава ролей
                PrometheusRole selRole = olvRoles.SelectedIndex < 0 ? null : (PrometheusRole)olvRoles.SelectedItem;
                // The "public" role can never be dropped from the membership list.
                btDrop.Enabled = selRole != null && selRole.role_name != "public"; // Роль public не может быть исключена из состава
            }
        }
        #endregion
        #region 14. FindRole - Найти роль по имени и сделать ее выбранной
        /// <summary>
        /// Найти роль по имени
        /// </summary>
        /// <param name="roleName"></param>
        public void FindRole(string roleName) {
            if(string.IsNullOrEmpty(roleName)) {
                return;
            }
            bool blOk = false;
            // Найти роль в списке ролей
            foreach(var item in olvRoles.Items) {
                PrometheusRole pRole = (PrometheusRole)item;
                // Names are compared case-insensitively through ToUpper. The first match wins.
                if (pRole != null && pRole.role_name.ToUpper().Equals(roleName.ToUpper())) {
                    olvRoles.SelectedIndex =  olvRoles.Items.IndexOf(item);
                    blOk = true;
                    break;
                }
            }  // foreach
            if(blOk) {
                // Index 2 is tpRoles, the third page added to tcLoginEditor. Switching there keeps
                // _curRole, and the double-click handler below then sets it and raises
                // OnChoosingChildRole.
                tcLoginEditor.SelectedIndex = 2;
                olvRoles_DoubleClick(olvRoles, new EventArgs());
            }
        }  // FindRole(string)
        #endregion
        #region 15. btCreateMail_Click - Кнопка создания сообщения по EMail-адресу
        private void btCreateMail_Click(object sender, EventArgs e) {
            if(_login == null) {
                return;
            }  // if{_login == null}
            // Without an address, the user gets a message and no mail is started.
            if(string.IsNullOrEmpty(_login.Email)) {
                Informant.ShowCancel("У данного пользователя EMail-адрес не указан.");
                return;
            }  // if{string.IsNullOrEmpty(_login.Email)}
            Informant.SendMail(_login.Email, string.Empty, "", "", false);
        }  // btCreateMail_Click(object, EventArgs)
        #endregion
    }  // _panelLoginEdit
}  // Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
