/*
 * Edits one role held in memory. Assigning Role fills the name box, the description box, the
 * Active Directory list (lbAD) and the list of roles the role belongs to (olvRoles), then sets
 * which buttons are enabled. Name, description and membership edits change only the in-memory
 * role, and the Apply button saves them through IAdminService.ApplyRole, while adding or dropping
 * an Active Directory accordance runs its SQL at once. Three events tell the host about saves and
 * about the chosen child role. The fields _role, _curRole and _curAccord carry state between
 * handlers, and SetButtonsEnabled reads them together with the selected tab, so it is re-run after
 * each change.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    /// <summary>
    /// Панель роли
    /// </summary>
    public partial class _panelRoleEdit : UserControl
    {
        #region классы событий

        /// <summary>
        /// Текущая роль
        /// </summary>
        private PrometheusRole _role;

        /// <summary>
        /// Выбранная входящая роль
        /// </summary>
        private PrometheusRole _curRole;

        /// <summary>
        /// служба для работы с данными
        /// </summary>
        private IAdminService _adminService;

        /// <summary>
        /// Контекстный список добавления роли
        /// </summary>
        private ContextMenuStrip _cmAddRole;

        /// <summary>
        /// событие на выборе входящей роли в роль
        /// </summary>
        [System.ComponentModel.Description("Событие при выборе входящей роли")]
        [System.ComponentModel.Category("Action")]
        public event EventHandler<ChoosingRoleEventArgs> OnChoosingChildRole
        {
            // Handlers are kept in the private _onChoosingChildRole event, which the panel raises
            // from a double-click on olvRoles, from a tab change and from FindRole.
            add
            {
                this._onChoosingChildRole += value;
            }

            remove
            {
                this._onChoosingChildRole -= value;
            }
        }
        /// <summary>
        /// событие перед сохранением изменений
        /// </summary>
        [System.ComponentModel.Description("Событие перед сохранением роли")]
        [System.ComponentModel.Category("Action")]
        public event EventHandler OnBeforeApplyRole
        {
            // Stored in _onBeforeApplyRole. Its sender is the role before ApplyRole, or the SQL
            // string before an accordance is added or dropped.
            add
            {
                this._onBeforeApplyRole += value;
            }

            remove
            {
                this._onBeforeApplyRole -= value;
            }
        }

        /// <summary>
        /// событие после сохранения изменений
        /// </summary>
        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("Событие после сохранения роли")]
        public event EventHandler OnAfterApplyRole
        {
            // Stored in _onAfterApplyRole. Its sender is the role returned by ApplyRole, or the
            // SQL string after an accordance was added or dropped.
            add
            {
                this._onAfterApplyRole += value;
            }

            remove
            {
                this._onAfterApplyRole -= value;
            }
        }


        #region private событие выбора входящей роли в роль
        /// <summary>
        /// событие на смене текущей входящей роли
        /// </summary>
        private event EventHandler<ChoosingRoleEventArgs> _onChoosingChildRole;

        /// <summary>
        /// событие перед сохранением изменений
        /// </summary>
        private event EventHandler _onBeforeApplyRole;

        /// <summary>
        /// событие после сохранения изменений
        /// </summary>
        private event EventHandler _onAfterApplyRole;

        #endregion
        #endregion

        /// <summary>
        /// Текущий аккорданс
        /// </summary>
        private RoleAccordance _curAccord;



        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="AdminService">служба для работы с данными</param>
        public _panelRoleEdit(IAdminService AdminService)
        {
            // A null service throws before InitializeComponent runs, so no control exists. Several
            // later handlers call _adminService without checking it for null.
            if (AdminService != null)
                InitializeComponent();
            else
                throw new System.FormatException("Нет ссылки на службу доступа к данным!");
            //----------------------
            _adminService = AdminService;
            //---------------------------------
            _cmAddRole = new ContextMenuStrip();
            //---------------------------------
        }

        /// <summary>
        /// Текущая роль
        /// </summary>
        public PrometheusRole Role
        {
            // Returns the same object the panel edits, so the caller sees unsaved changes too.
            get
            {
                return _role;
            }
            set
            {
                // Each assignment, even of the same object or of null, rebuilds every tab and the
                // button states through FillPanel.
                _role = value;
                FillPanel();
            } // set
        }

        /// <summary>
        /// заполнить все поля на всех вкладках
        /// </summary>
        private void FillPanel()
        {
            //---------------------------------
            FillGbRole();
            //---------------------------------
            FillGbAttributes();
            //---------------------------------
            FillData();
            //---------------------------------
            FillAD();
            //---------------------------------
            FillRoles();
            //-------------
            SetButtonsEnabled();
            //-----------------
            if (tcRoleEditor.SelectedTab != tpAD)
                tcLoginEditor_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Rebuilds olvRoles from _role.participation, running one GetRoles lookup per name. A name
        /// that returns no role is skipped, so the list can be shorter than participation.
        /// </summary>
        private void FillRoles()
        {
            // The early return for an empty participation still passes through the finally block,
            // so EndUpdate always runs.
            olvRoles.BeginUpdate();
            try
            {
                olvRoles.Items.Clear();
                //--------------------------------------
                if (_role == null || _role.participation == null || _role.participation.Length <= 0)
                    return;
                //------------------------
                for (int i = 0; i < _role.participation.Length; i++)
                {
                    // Example: participation {"a","b"} makes two service calls. If "b" returns
                    // nothing, the list shows only role "a".
                    PrometheusRole prometheusRole =
                        GetRole(_role.participation[i], ERoleType.postgres);
                    //-----------
                    if (prometheusRole == null)
                        continue;
                    //--------------------------
                    olvRoles.Items.Add(prometheusRole);
                    //--------------------------
                }//for (int i = 0; i < this._role.participation.Length; i++)
            }
            finally
            {
                olvRoles.EndUpdate();
            }
        }//private void FillRoles()

        /// <summary>
        /// Returns the first role the service gives for the name and type. It returns null for an
        /// empty name, a missing service, a failed call or an empty result.
        /// </summary>
        private PrometheusRole GetRole(string roleName, Infrastructure.Interface.BusinessEntities.Admin.ERoleType roleType)
        {
            // Stays false unless GetRoles reports success, and a false value means null is
            // returned.
            bool goodAct = false;
            //---------------------------
            PrometheusRole prometheusRole = null;
            //-----------------------
            if (string.IsNullOrEmpty(roleName))
                return null;
            //---------
            if (_adminService == null)
                return null;
            //----------
            try
            {
                // The wait cursor covers only the service call. The finally block resets it even
                // if GetRoles throws, and the exception still propagates.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //---------
            IEnumerable<PrometheusRole> prometheusRoles = _adminService.GetRoles(
                out goodAct, roleType, roleName);
            //-------------
            if (goodAct && prometheusRoles != null && prometheusRoles.Count() > 0)
                prometheusRole = prometheusRoles.ToArray()[0];
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            //---------
            return prometheusRole;

        }

        /// <summary>
        /// заполнить АД список
        /// </summary>
        private void FillAD()
        {
            // Cleared because the list is about to be refilled. Otherwise Drop could act on an
            // accordance of the previously shown role.
            _curAccord = null;
            //----------------
            lbAD.BeginUpdate();
            try
            {
                // The items are the RoleAccordance objects themselves, so the list shows their
                // ToString, and DropAccordance later removes the same object from both the list
                // and the role.
                lbAD.Items.Clear();
                //--------------------------------------
                if (_role != null)
                    lbAD.Items.AddRange(_role.role_accordances.ToArray());
            }
            finally
            {
                lbAD.EndUpdate();
            }
        }//private void FillAD()

        /// <summary>
        /// Заполнить label реквизитами
        /// </summary>
        private void FillGbRole()
        {
            // With no role the name box shows a prompt, and its Enabled state is left as it was.
            if (_role == null)
            {
                tbRoleName.Text = "Выберите роль";
            }
            else
            {
                // Nested choice. An empty name on a new role shows "Укажите имя роли", an empty
                // name on an existing role shows "Выберите роль", and any other case shows the
                // name itself.
                tbRoleName.Text =
                string.IsNullOrEmpty(this._role.role_name) ?
                this._role.is_new ?
                "Укажите имя роли" :
                "Выберите роль" :
                this._role.role_name;
                // Only a new role can be renamed. tbRoleName_Leave checks Enabled, so the name of
                // an existing role is never written back.
                tbRoleName.Enabled = _role.is_new;
            }
        }//private void FillGbRole()

        /// <summary>
        /// заполнить label реквизитами
        /// </summary>
        private void FillGbAttributes()
        {
        }//private void FillGbAttributes()

        /// <summary>
        /// Заполнить вкладку данными
        /// </summary>
        private void FillData()
        {
            // Null shows an empty box, so no text from the previous role is left over.
            if (_role != null)
                this.tbRoleDescription.Text = _role.role_description;
            else
                this.tbRoleDescription.Text = string.Empty;
        }//private void FillData()


        #region Обработчики кнопок

        /// <summary>
        /// отменить изменения по роли в роли и обновить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the role by its current name and assigns it through Role, which throws away
            // in-memory edits and history. If the call fails or returns nothing, the panel keeps
            // its current state.
            if (_role == null)
                return;
            //----------
            bool goodAct = false;
            //----------
            var v = _adminService.GetRoles(out goodAct, ERoleType.postgres, _role.role_name);
            //------------
            if (goodAct && v != null && v.Count() > 0)
                Role = v.ToArray()[0];
        }

        /// <summary>
        /// Установить доступность кнопок
        /// </summary>
        private void SetButtonsEnabled()
        {
            // Back needs at least one history step, and Apply needs the role to report is_modify.
            this.btBack.Enabled = this._role != null && _role.HistoryCount > 0;
            //-----------------------------------------------------------------
            this.btApply.Enabled = this._role != null && _role.is_modify;
            //-----------------------------------------------------------
            if (tcRoleEditor.SelectedTab != tpData && this._role != null)
                if (tcRoleEditor.SelectedTab == tpAD)
                {
                    // On the AD tab, adding needs a saved role other than "public" or "postgres",
                    // because AddAccordance uses the stored role name. Dropping needs a selected
                    // accordance on any role but "public".
                    btAdd.Enabled = this._role.role_name != "public" && this._role.role_name != "postgres" && !_role.is_new;
                    btDrop.Enabled = _curAccord != null && this._role.role_name != "public";
                }
                else //tcRoleEditor.SelectedTab == tpRoles
                {
                    // On the Roles tab, Drop follows the selected child role and is refused for
                    // "public". On the Data tab neither button changes here, because the tab
                    // handler hides them.
                    PrometheusRole role = olvRoles.SelectedIndex < 0 ? null :
                        (PrometheusRole)olvRoles.SelectedItem;
                    //---------------------
                    btDrop.Enabled = role != null && role.role_name != "public";
                    //------------------------------
                    btAdd.Enabled = this._role.role_name != "public" && this._role.role_name != "postgres";

                } //else //tcRoleEditor.SelectedTab == tpRoles            
        }//private void SetButtonsEnabled()

        /// <summary>
        /// кнопка отмены- на историю назад
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBack_Click(object sender, EventArgs e)
        {
            // Back moves the role one history step back and redraws every tab, since any field may
            // have changed.
            if (_role == null)
                return;
            //----------------
            _role.Back();
            //----------------
            FillPanel();
        }//private void btBack_Click(object sender, EventArgs e)

        /// <summary>
        /// Описание роли
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRoleDescription_Leave(object sender, EventArgs e)
        {
            // The description reaches the role only when focus leaves the box.
            if (_role == null)
                return;
            _role.role_description = this.tbRoleDescription.Text;
            // Refreshing the buttons lets Apply become enabled once the role reports the change.
            SetButtonsEnabled();
        }//private void tbRoleDescription_Leave(object sender, EventArgs e)



        /// <summary>
        /// Добавление роли
        /// в зависимости от активной пиктуры
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddRole_Click(object sender, EventArgs e)
        {
            // One Add button serves both list tabs. On the Data tab it is hidden, so this runs
            // only from the AD or Roles tab.
            if (tcRoleEditor.SelectedTab == tpRoles)
                AddRole(sender);
            else
                AddAccordance();
        }
        /// <summary>
        /// Добавите роль
        /// </summary>
        /// <param name="sender"></param>
        private void AddRole(object sender)
        {
            // The shared context menu is rebuilt on each click, so it always reflects the current
            // list.
            _cmAddRole.Items.Clear();
            var goodAct = false;
            // Roles of type postgres are requested with an empty name. If the call fails or
            // returns nothing, no menu appears.
            IEnumerable<PrometheusRole> lResult = _adminService.GetRoles(
                out goodAct, ERoleType.postgres, "");
            if (goodAct && lResult != null && lResult.Count() > 0)
            {
                // пробежим по списку полученных drols
                foreach (PrometheusRole prRol in lResult)
                {
                    // A candidate is excluded if it is the edited role, "public" or a role already
                    // in olvRoles. This first assignment handles an empty list, where the inner
                    // loop never runs. Example: role "A", list {"B"}, results {A, B, C, public}
                    // leaves only C.
                    var wasChoose = prRol.role_name == _role.role_name || prRol.role_name == "public";
                    foreach (PrometheusRole role in olvRoles.Items)
                    {
                        wasChoose = prRol.role_name == _role.role_name || prRol.role_name == "public" ||
                            prRol.role_name == role.role_name;
                        if (wasChoose)
                            break;
                    }

                    if (!wasChoose)
                    {
                        // The menu text is upper-cased. Tag carries the role object that
                        // _onAddedRoleChoosing reads back.
                        ToolStripItem item = _cmAddRole.Items.Add(prRol.role_name.ToUpper(), null, _onAddedRoleChoosing);
                        item.Tag = prRol;
                    }
                } //foreach
                //-------------------
                if (_cmAddRole.Items.Count == 0) return;
                //-------------
                var btn = (System.Windows.Forms.Button)sender;
                // The button location is relative to pnRoleMenu, so it is converted through that
                // panel to screen coordinates.
                Point screenPoint = pnRoleMenu.PointToScreen(btn.Location);
                // Moving up by the menu height opens the menu above the button, which sits in the
                // bottom strip.
                screenPoint.Y = screenPoint.Y - _cmAddRole.Height;
                // The mouse is moved 15 pixels into the menu area before it is shown.
                System.Windows.Forms.Cursor.Position = new Point() { X = screenPoint.X + 15, Y = screenPoint.Y + 15 };
                _cmAddRole.Show(screenPoint);
            }
        }
        /// <summary>
        /// Добавление группы
        /// </summary>
        private void AddAccordance()
        {
            // An accordance names the role, so the role must already exist in the database, not be
            // new.
            if (this._role == null) return;
            //------------------
            if (this._role.is_new) return;
            //-----------------------------
            if (this._adminService == null) return;
            //------------------------
            // --- Выбор группы
            string adGroup = string.Empty;
            //---------
            var goodAct = this._adminService.ChooseGroupAccounts(
                Application.OpenForms[0], out adGroup);
            // The group name comes from the service's chooser dialog, owned by the first open
            // form. The insert runs at once through QueryExecute, without waiting for Apply.
            if (goodAct && !string.IsNullOrEmpty(adGroup))
            {
                //-----------------
                var newRoleAccordance = new RoleAccordance() { is_new = true, accordance_role = _role.role_name, accordance_ad = adGroup };
                //-------------------------------------------------
                newRoleAccordance.HistoryClear();
                //------------------
                if (this._onBeforeApplyRole != null)
                    this._onBeforeApplyRole(newRoleAccordance.SQLUpdateString, new EventArgs());
                //----------------------------------------------
                goodAct = this._adminService.QueryExecute(newRoleAccordance.SQLUpdateString);
                //-------------------------------
                if (goodAct)
                {
                    //---------------
                    if (this._onAfterApplyRole != null)
                        this._onAfterApplyRole(newRoleAccordance.SQLUpdateString, new EventArgs());
                    //---------------
                    newRoleAccordance.is_new = false;
                    //--------------------------
                    this._role.role_accordances.Add(newRoleAccordance);
                    //----------------------------------------
                    lbAD.Items.Add(newRoleAccordance);
                }
            }//if (goodAct && !string.IsNullOrEmpty(adGroup))
        }//private void AddAccordance()


        /// <summary>
        /// Handles a click on an item of the add-role menu. Only the in-memory participation array
        /// and the list change, and they reach the database through Apply.
        /// </summary>
        private void _onAddedRoleChoosing(object sender, EventArgs e)
        {
            if (!(sender is ToolStripItem)) return;
            if (_role == null) return;

            // Tag was set to the PrometheusRole when the menu item was built in AddRole.
            var tag = ((ToolStripItem)sender).Tag as PrometheusRole;
            _role.participation = _adminService.ArrayAppend<string>(
                _role.participation, tag.role_name);

            olvRoles.Items.Add(tag);

            // Refreshing the buttons lets Apply and Drop reflect the new membership.
            SetButtonsEnabled();
        }

        /// <summary>
        /// Удаление роли
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDrop_Click(object sender, EventArgs e)
        {
            // One Drop button serves both list tabs: on Roles it removes a membership, otherwise
            // an accordance.
            if (tcRoleEditor.SelectedTab == tpRoles)
                DropRole();
            else
                DropAccordance();
        }
        /// <summary>
        /// удалить роль
        /// </summary>
        private void DropRole()
        {
            // Removal is in memory only. The name leaves participation through the service helper,
            // and the object leaves the list.
            if (_role == null)
                return;
            var tag = olvRoles.SelectedIndex < 0 ? null : (PrometheusRole)olvRoles.SelectedItem;
            if (tag == null) return;

            this._role.participation = this._adminService.ArrayDrop<string>(this._role.participation, tag.role_name);
            olvRoles.Items.Remove(tag);

            // The list selection may be gone after removal, so Drop and Apply are re-checked here.
            SetButtonsEnabled();
        }
        /// <summary>
        /// Удалить аккорданс
        /// </summary>
        private void DropAccordance()
        {
            // The user confirms first. The message says that removing the group leaves privileges
            // unchanged. The drop SQL then runs at once.
            if (this._role == null) return;
            //------------------
            if (this._adminService == null) return;
            //------------------------
            if (_curAccord == null) return;
            //------------
            if (Informant.ShowQuestion("Подтвердите", string.Format
            (
                "Удалить группу '{0}' для роли '{1}'?{2}Удаление группы НЕ изменит привилегии.",
                _curAccord, _role.dlv_name, Environment.NewLine
            ), DialogType.YesNo) != DialogResult.Yes) return;
            //------------
            if (this._onBeforeApplyRole != null)
                this._onBeforeApplyRole(_curAccord.SQLDropString, new EventArgs());
            // выполним
            var goodAct = this._adminService.QueryExecute(_curAccord.SQLDropString);
            //----------
            if (goodAct)
            {
                // The name is also removed from the accordances string array when that array
                // exists, keeping it in step with role_accordances.
                RoleAccordance ra = _curAccord;
                if (_role.accordances != null)
                    _role.accordances = _adminService.ArrayDrop<string>(_role.accordances, ra.accordance_ad);
                // The object is removed from the role and from lbAD only after QueryExecute
                // succeeds. On failure both stay unchanged.
                _role.role_accordances.Remove(ra);
                lbAD.Items.Remove(ra);

                // The after-event fires once the local lists already match the database.
                if (this._onAfterApplyRole != null)
                    this._onAfterApplyRole(ra.SQLDropString, new EventArgs());
            }
            //--------------
        }


        /// <summary>
        /// сохранение роли в базе
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btApply_Click(object sender, EventArgs e)
        {
            // Does nothing unless a role is loaded and it reports unsaved changes.
            if (this._role == null)
                return;
            //---------------
            if (!_role.is_modify) return;
            //---------
            bool goodAct = false;
            // Subscribers get the role before it is sent, so they can read it first.
            if (this._onBeforeApplyRole != null)
                this._onBeforeApplyRole(this._role, new EventArgs());
            //------------------------------------
            var result = _adminService.ApplyRole(this._role, out goodAct, false);
            // успешно
            if (goodAct && result != null)
            {
                // If someone handles the after-event, that handler gets the saved role and the
                // panel is not refilled here. Otherwise the panel shows the result itself.
                if (this._onAfterApplyRole != null)
                    this._onAfterApplyRole(result, new EventArgs());
                else
                    Role = result;
            }
        }//private void btApply_Click(object sender, EventArgs e)

        #endregion


        /// <summary>
        /// Вкладка вкладка Active Directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbAD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, which makes _curAccord null and
            // disables Drop.
            _curAccord = (RoleAccordance)lbAD.SelectedItem;
            SetButtonsEnabled();
        }


        #region Вкладка **Роли**
        /// <summary>
        /// название роли
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRoleName_Leave(object sender, EventArgs e)
        {
            // Only a new role, where the box is enabled, takes the typed name.
            if (this._role == null || !this.tbRoleName.Enabled) return;
            //-------------
            _role.role_name = this.tbRoleName.Text;
        }

        /// <summary>
        /// Drop depends on the selected child role, so the buttons are re-checked on every
        /// selection change.
        /// </summary>
        private void olvRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonsEnabled();
        }
        /// <summary>
        /// выбор входящей в роли роли
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvRoles_DoubleClick(object sender, EventArgs e)
        {
            // The double-clicked role becomes the current child. Slave is null when nothing is
            // selected.
            _curRole = olvRoles.SelectedIndex < 0 ? null : (PrometheusRole)olvRoles.SelectedItem;
            SetButtonsEnabled();
            //-------------
            if (_onChoosingChildRole != null)
            {
                ChoosingRoleEventArgs choosingRoleEventArgs =
                    new ChoosingRoleEventArgs() { Owner = this._role, Slave = _curRole };
                //---------
                _onChoosingChildRole(this, choosingRoleEventArgs);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the previous child in r, clears _curRole when leaving the Roles tab, and raises
        /// the choosing event only when the child changed. Example: with _curRole = X, switching to
        /// AD makes it null, so the event fires with Slave null. Switching back to Roles raises
        /// nothing.
        /// </summary>
        private void tcLoginEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrometheusRole r = _curRole;
            if (tcRoleEditor.SelectedTab != tpRoles)
            {
                _curRole = null;
            }

            SetButtonsEnabled();

            // Add and Drop are hidden on the Data tab, so their click handlers only ever see the
            // AD or Roles tab.
            btAdd.Visible = !(tcRoleEditor.SelectedTab == tpData);
            btDrop.Visible = !(tcRoleEditor.SelectedTab == tpData);
       
            if (r != _curRole && _onChoosingChildRole != null)
            {
                ChoosingRoleEventArgs choosingRoleEventArgs =
                    new ChoosingRoleEventArgs() { Owner = this._role, Slave = _curRole };
                //---------
                _onChoosingChildRole(this, choosingRoleEventArgs);
            }
        }

        /// <summary>
        /// Clears the fields and lists without calling SetButtonsEnabled or raising any event.
        /// </summary>
        public void ClearPanel()
        {
            _role = null;
            _curRole = null;
            tbRoleName.Text = "Выберите роль";
            tbRoleDescription.Text = string.Empty;
            lbAD.Items.Clear();
            olvRoles.Items.Clear();
        }

        /// <summary>
        /// найти и выбрать роль
        /// </summary>
        /// <param name="roleName"></param>
        public void FindRole(string roleName)
        {
            // An empty name leaves the selection and the tab unchanged.
            if (string.IsNullOrEmpty(roleName)) 
                return;
            //-------------
            bool notFound = false;
            // The match ignores case by comparing upper-cased names, and the first matching role
            // wins.
            foreach (object o in olvRoles.Items)
            {
                PrometheusRole prRole = (PrometheusRole)o;
                if (prRole != null && prRole.role_name.ToUpper().Equals(roleName.ToUpper()))
                {
                    olvRoles.SelectedIndex = olvRoles.Items.IndexOf(o);
                    // The flag becomes true when a match is found and stops the scan.
                    notFound = true;
                    break;
                } //if (prRole != null && prRole.role_name.ToUpper() == roleName.ToUpper())
            }//foreach (object o in olvRoles.Items)
            //------------
            if(notFound)
            {
                // Index 2 is the Roles tab, the third page added to tcRoleEditor. The selection
                // then goes out as a simulated double-click, which raises the choosing event.
                tcRoleEditor.SelectedIndex = 2;
                //-----------
                olvRoles_DoubleClick(olvRoles, new EventArgs());
            }
        }
    }//public partial class _panelRoleEdit : UserControl
}
