/*
 * Administers database roles and users and their privileges on schema objects (tables, functions)
 * and views, as a composite UI smart part driven by UsersViewPresenter. OnLoad notifies the
 * presenter and fills the controls, and the tiLoad timer triggers the roles list load. Choosing a
 * role fills the relations list for the current schema and relation type, which in turn shows the
 * owner, description and, for functions, details and dependences of the chosen object. The
 * handlers share _curRole, _curSchema, _curRelation and _relType, so each selection handler
 * updates its field before the fill methods that read it. A description edited in the text box is
 * applied through the presenter's AdminService, then logged, or rolled back if it fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;

using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    /// <summary>
    /// Представление администрирования ролей, пользователей и их привилегий
    /// </summary>
    [SmartPart]
    public partial class UsersView : PrometheusView, IUsersView
    {
        #region Основные поля

        /// <summary>
        /// Decides how dlvRoles_FormatRow casts row objects: PrometheusUser for rtUsers,
        /// PrometheusRole for rtRoles; it is set from cbRoleType.
        /// </summary>
        private ERoleType _cRoleType;                                                               // Тип ролей для отображения в списке
        private PrometheusRole _curRole;                                                            // Текущая роль
        private PrometheusSchema _curSchema;                                                        // Текущая схема
        /// <summary>
        /// Compared with GetCurrentRelation() on each relation selection to decide whether the
        /// details must be reset; it is also the object whose description is saved on leaving the
        /// editor.
        /// </summary>
        private GrantRelation _curRelation;                                                         // Текущий объект (таблица, функция)
        private FuncOption _funcOption;                                                             // Особенности функции
 
        // Контекстные меню
        private ContextMenuStrip _cmScript;
        private ContextMenuStrip _cmGrOwners;
        private ContextMenuStrip _cmGrant;

        // Текущая панель 
        private UserControl _curPanel;                                                              // Текущая панель
        /// <summary>
        /// Set to true whenever the relation type switches to functions and to false for tables.
        /// </summary>
        private bool _showDependences;                                                              // Признак вывода зависимостей функции

        /// <summary>
        /// foDefault when rbDefault is checked, foWith when rbWithGrant is checked, and foNone
        /// otherwise, which GrantMode_Check treats as revoke mode.
        /// </summary>
        private EPrivilegeOption _grantMode = EPrivilegeOption.foNone;                              // Режим установки привилегии
        /// <summary>
        /// rtTable for the first item of cbRelationTypes, rtFunction for any other index.
        /// </summary>
        private ERelationType _relType = ERelationType.rtTable;
        /// <summary>
        /// Source of the owner combo box items; while it is empty, cbObjOwner is cleared and left
        /// without items.
        /// </summary>
        private List<PrometheusRole> _allRoles = new List<PrometheusRole>();                        // Все роли

        private List<string> _log = new List<string>();                                             // Протокол 
        private EMenuEventer _menuEventer;                                                          // Признак вызова контекстного меню
        private object _activeOlv;                                                                  // Активный списочный элемент управления
        private string _updateStr = string.Empty;                                                   // Операторы обновления для таблицы привилегий

        /// <summary>
        /// Starts at -1, which is not a valid column index.
        /// </summary>
        private int _colAddress = -1;                                                               // Индекс колонки посеанса в списке активных пользователей

        // Строки поиска
        private string[] _searchStr = new string[] {string.Empty, string.Empty, string.Empty};
        private ESearchIn _searchIn;

        private bool _IsFormActivate;                                                               // Признак активации формы: пока установлен, права не загружаются

        // Получатели картинок колонок прав, общие для всех списков прав
        private static ImageGetterDelegate _selectImageGetter, _updateImageGetter, _insertImageGetter, _deleteImageGetter, _executeImageGetter, _referencesImageGetter, _triggerImageGetter, _truncateImageGetter;

        #endregion

        // Главный презентер
        private UsersViewPresenter _presenter;

        #region Элементы управления

        private System.ComponentModel.IContainer components;
        private Label lblTitle;
        private Panel pnRoles;
        private Panel pnRoleMenu;
        private Splitter splitter1;
        private ComboBox cbRoleType;
        private Button btRoleAdd;
        private Button btRoleRefresh;
        private ImageList ilMode;
        private Label lbRoleType;
        private TableLayoutPanel tlpRoles;
        private ObjectListView dlvRoles;
        private Timer tiLoad;
        private OLVColumn dlv_name;
        private SaveFileDialog sfdExport;
        private Panel pnRoleEditor;
        private Button btDrop;
        private ToolTip ttUserView;
        private Button btHide;
        private ComboBox cbRelationTypes;
        private ComboBox cbSchemes;
        private RadioButton rbDefault;
        private RadioButton rbWithGrant;
        private RadioButton rbRevoke;
        private Button btGrantToLine;
        private Button btGrantToColumn;
        private Button btGrantAll;
        private Button btRevokeToLine;
        private Button btRevokeToColumn;
        private Button btRevokeToAll;
        private Label lbRelationTypes;
        private Label lbSchemes;
        private Button btRefresh;
        private Button btExportScript;
        private Panel pnRelationMenu;
        private Panel pnDescription;
        private GroupBox gbDescription;
        private TextBox tbTableDescription;
        private GroupBox gbAdditional;
        private Panel pnFuncOptions;
        private CheckBox cbDefiner;
        private CheckBox cbStrict;
        private ComboBox cbVolatile;
        private Label lbVolatile;
        private ComboBox cbObjOwner;
        private Label lbObjOvner;
        private ObjectListView dlvRelations;
        private OLVColumn table_full_name;
        private OLVColumn table_owner;
        private OLVColumn grant_select;
        private OLVColumn grant_update;
        private OLVColumn grant_insert;
        private OLVColumn grant_delete;
        private OLVColumn grant_execute;
        private OLVColumn grant_references;
        private OLVColumn grant_trigger;
        private OLVColumn grant_truncate;
        private Panel pnRelations;
        private TabControl tcPrivileges;
        private TabPage tpRelations;
        private TabPage tpViews;
        private Panel panel1;
        private Button btExportScript1;
        private Button btRefreshViews;
        private Button btRevokeGrantsToAllViews;
        private Button btAddGrantsToAllViews;
        private Button btRevokeGrant;
        private Button btAddGrant;
        private ObjectListView olvViews;
        private OLVColumn view_name;
        private OLVColumn access;
        private OLVColumn details_name;
        private Button btOpenUsersViewManual;
        private Button btFilter;
        private Button button1;
        private TabControl tcFuncDetails;
        private TabPage tpDescription;
        private TabPage tpDependences;
        private ObjectListView olvFuncDependences;
        private OLVColumn dep_table_full_name;
        private OLVColumn dep_table_owner;
        private OLVColumn dep_grant_select;
        private OLVColumn dep_grant_update;
        private OLVColumn dep_grant_insert;
        private OLVColumn dep_grant_delete;
        private OLVColumn dep_grant_execute;
        private OLVColumn dep_grant_references;
        private OLVColumn dep_grant_trigger;
        private OLVColumn dep_grant_truncate;
        private OLVColumn dep_table_description;
        private Splitter splitter2;
        private ContextMenuStrip cmDependences;
        private ToolStripMenuItem miGrant;
        private ToolStripMenuItem miGrantAll;
        private ToolStripSeparator miSep01;
        private ToolStripMenuItem miGrantSelect;
        private ToolStripMenuItem miGrantUpdate;
        private ToolStripMenuItem miGrantInsert;
        private ToolStripMenuItem miGrantDelete;
        private ToolStripMenuItem miGrantExecute;
        private ToolStripMenuItem miGrantReference;
        private ToolStripMenuItem miGrantTrigger;
        private ToolStripMenuItem miGrantTruncate;
        private ToolStripMenuItem miGrantWith;
        private ToolStripMenuItem miGrantWithAll;
        private ToolStripSeparator miSep02;
        private ToolStripMenuItem miGrantWithSelect;
        private ToolStripMenuItem miGrantWithInsert;
        private ToolStripMenuItem miGrantWithDelete;
        private ToolStripMenuItem miGrantWithUpdate;
        private ToolStripMenuItem miGrantWithExecute;
        private ToolStripMenuItem miGrantWithReference;
        private ToolStripMenuItem miGrantWithTrigger;
        private ToolStripMenuItem miGrantWithTruncate;
        private ToolStripMenuItem miRevoke;
        private ToolStripMenuItem miRevokeAll;
        private ToolStripMenuItem miRevokeAllCurrent;
        private ToolStripMenuItem miRevokeAllAll;
        private ToolStripSeparator miSep03;
        private ToolStripMenuItem miRevokeSelect;
        private ToolStripMenuItem miRevokeUpdate;
        private ToolStripMenuItem miRevokeInsert;
        private ToolStripMenuItem miRevokeDelete;
        private ToolStripMenuItem miRevokeExecute;
        private ToolStripMenuItem miRevokeReference;
        private ToolStripMenuItem miRevokeTrigger;
        private ToolStripMenuItem miRevokeTruncate;
        private ToolStripMenuItem miGrantAllCurrent;
        private ToolStripMenuItem miGrantAllAll;
        private ToolStripMenuItem miGrantSelectCurrent;
        private ToolStripMenuItem miGrantSelectAll;
        private ToolStripMenuItem miGrantUpdateCurrent;
        private ToolStripMenuItem miGrantUpdateAll;
        private ToolStripMenuItem miGrantInsertCurrent;
        private ToolStripMenuItem miGrantInsertAll;
        private ToolStripMenuItem miGrantDeleteCurrent;
        private ToolStripMenuItem miGrantDeleteAll;
        private ToolStripMenuItem miGrantExecuteCurrent;
        private ToolStripMenuItem miGrantExecuteAll;
        private ToolStripMenuItem miGrantReferenceCurrent;
        private ToolStripMenuItem miGrantReferenceAll;
        private ToolStripMenuItem miGrantTriggerCurrent;
        private ToolStripMenuItem miGrantTriggerAll;
        private ToolStripMenuItem miGrantTruncateCurrent;
        private ToolStripMenuItem miGrantTruncateAll;
        private ToolStripMenuItem miGrantWithAllCurrent;
        private ToolStripMenuItem miGrantWithAllAll;
        private ToolStripMenuItem miGrantWithSelectCurrent;
        private ToolStripMenuItem miGrantWithSelectAll;
        private ToolStripMenuItem miGrantWithInsertCurrent;
        private ToolStripMenuItem miGrantWithInsertAll;
        private ToolStripMenuItem miGrantWithDeleteCurrent;
        private ToolStripMenuItem miGrantWithDeleteAll;
        private ToolStripMenuItem miGrantWithUpdateCurrent;
        private ToolStripMenuItem miGrantWithUpdateAll;
        private ToolStripMenuItem miGrantWithExecuteCurrent;
        private ToolStripMenuItem miGrantWithExecuteAll;
        private ToolStripMenuItem miGrantWithReferenceCurrent;
        private ToolStripMenuItem miGrantWithReferenceAll;
        private ToolStripMenuItem miGrantWithTriggerCurrent;
        private ToolStripMenuItem miGrantWithTriggerAll;
        private ToolStripMenuItem miGrantWithTruncateCurrent;
        private ToolStripMenuItem miGrantWithTruncateAll;
        private ToolStripMenuItem miRevokeSelectCurrent;
        private ToolStripMenuItem miRevokeSelectAll;
        private ToolStripMenuItem miRevokeUpdateCurrent;
        private ToolStripMenuItem miRevokeUpdateAll;
        private ToolStripMenuItem miRevokeInsertCurrent;
        private ToolStripMenuItem miRevokeInsertAll;
        private ToolStripMenuItem miRevokeDeleteCurrent;
        private ToolStripMenuItem miRevokeDeleteAll;
        private ToolStripMenuItem miRevokeExecuteCurrent;
        private ToolStripMenuItem miRevokeExecuteAll;
        private ToolStripMenuItem miRevokeReferenceCurrent;
        private ToolStripMenuItem miRevokeReferenceAll;
        private ToolStripMenuItem miRevokeTriggerCurrent;
        private ToolStripMenuItem miRevokeTriggerAll;
        private ToolStripMenuItem miRevokeTruncateCurrent;
        private ToolStripMenuItem miRevokeTruncateAll;
        private OLVColumn col_func_arguments;
        private OLVColumn dep_func_arguments;
        private Button btFindRole;
        private Button btUsersExport;
        private SaveFileDialog sfdUsersExport;

        #endregion

        /// <summary>
        /// Место поиска; при смене сбрасывается фильтр прежнего места
        /// </summary>
        private ESearchIn SearchIn
        {
            get { return _searchIn; }
            // The switch reads the old _searchIn before it is overwritten, so the filter being
            // cleared is that of the place being left; assigning the same value also clears it.
            set
            {
                switch (_searchIn)
                {
                    case ESearchIn.esInRelations:
                        // The selected tab's Tag picks the slot; for example, with the tab tagged
                        // 0 selected, _searchStr[0] is emptied and SetFilter(0) reapplies the now
                        // empty filter.
                        int tabIndex = Convert.ToInt32(tcPrivileges.SelectedTab.Tag);
                        _searchStr[tabIndex] = string.Empty;
                        SetFilter(tabIndex);
                        break;
                    case ESearchIn.esInRoles:
                        _searchStr[2] = string.Empty;
                        SetFilter(2);
                        break;
                }

                _searchIn = value;
            }
        }

        // Конструктор
        public UsersView()
        {
            // Creates and lays out all designer controls declared above.
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация класса
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told first, then the controls are filled; base.OnLoad raises the
            // Load event only after that, and the view title is taken from lblTitle last.
            _presenter.OnViewReady();

            FillView();

            base.OnLoad(e);

            ViewTitle = lblTitle.Text;
        }

        /// <summary>
        /// Задание фона списка
        /// </summary>
        private void dlvRoles_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Rows without an object are left with default formatting, since the casts below would
            // yield null and the member access would throw.
            if (e.Item.RowObject == null) return;

            switch (_cRoleType)
            {
                case ERoleType.rtUsers:
                    PrometheusUser user = (PrometheusUser) e.Item.RowObject;
                    // Only users with an empty DisplayName are coloured: the postgres login
                    // (case-insensitive) gets black on light blue, every other one yellow on dark
                    // red.
                    if (user.DisplayName == string.Empty)
                    {
                        e.Item.ForeColor =
                            user.role_name.ToLower() == "postgres" ? Color.Black : Color.Yellow;
                        e.Item.BackColor = user.role_name.ToLower() == "postgres"
                            ? Color.FromArgb(50, 197, 253)
                            : Color.DarkRed;
                    }

                    break;
                case ERoleType.rtRoles:

                    PrometheusRole role = (PrometheusRole) e.Item.RowObject;

                    // The public role is matched case-sensitively, unlike the postgres check
                    // above.
                    if (role.role_name == "public")
                        e.Item.BackColor = Color.FromArgb(50, 197, 253);

                    break;
                default:
                    break;
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            // The selection is remembered as an index, not an object, because the list is rebuilt
            // by FillRelations.
            int index = dlvRelations.SelectedIndex;

            FillRelations(null);

            // The relations filter in slot 0 is cleared after every refresh, whichever tab is
            // shown.
            _searchStr[0] = string.Empty;
            SetFilter(0);

            // The old index is restored only if it still fits: with index 5 and only 3 items after
            // reloading, nothing is selected; with no previous selection the index is -1 and the
            // block is skipped.
            if (index >= 0 && index <= dlvRelations.Items.Count - 1)
            {
                dlvRelations.SelectedIndex = index;
                dlvRelations.SelectedItem.Focused = true;
            }
        }

        private void btRoleRefresh_Click(object sender, EventArgs e)
        {
            // Same pattern as the relations refresh: remember the index, reload, then restore it
            // only if it is still within the list.
            int index = dlvRoles.SelectedIndex;

            FillRoles();

            if (index >= 0 && index <= dlvRoles.Items.Count - 1)
            {
                dlvRoles.SelectedIndex = index;
                dlvRoles.SelectedItem.Focused = true;
            }
        }

        private void GrantMode_Check(object sender, EventArgs e)
        {
            // Example: rbWithGrant checked gives foWith, so the grant buttons are enabled and the
            // revoke buttons disabled; with neither of the first two checked the mode is foNone.
            _grantMode = rbDefault.Checked
                ? EPrivilegeOption.foDefault
                : rbWithGrant.Checked
                    ? EPrivilegeOption.foWith
                    : EPrivilegeOption.foNone;

            // Revoke mode is any mode that is neither foDefault nor foWith.
            bool revoke = _grantMode != EPrivilegeOption.foDefault && _grantMode != EPrivilegeOption.foWith;
            // Nothing can be changed without a chosen role, nor for postgres (compared
            // case-sensitively here).
            bool allow = _curRole != null && _curRole.role_name != "postgres";

            btGrantToLine.Enabled = !revoke && allow;
            btGrantToColumn.Enabled = !revoke && allow;
            btGrantAll.Enabled = !revoke && allow;
            btRevokeToLine.Enabled = revoke && allow;
            btRevokeToColumn.Enabled = revoke && allow;
            btRevokeToAll.Enabled = revoke && allow;

            // Dropping is refused additionally for the public role.
            btDrop.Enabled = allow && _curRole.role_name != "public";
        }

        #region Обработчики событий

        private void tiLoad_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before loading so that FillRoles runs once per enabling
            // rather than on every tick.
            tiLoad.Enabled = false;
            FillRoles();
        }

        private void cbRoleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means roles and any other index, including -1, means users; the list is
            // reloaded and its filter cleared only when the type really changes.
            if (_cRoleType != (cbRoleType.SelectedIndex == 0 ? ERoleType.rtRoles : ERoleType.rtUsers))
            {
                _cRoleType = cbRoleType.SelectedIndex == 0 ? ERoleType.rtRoles : ERoleType.rtUsers;

                FillRoles();

                _searchStr[2] = string.Empty;
                SetFilter(2);
            }

            // The users export button is updated on every call, even when the type did not change.
            btUsersExport.Visible = _cRoleType == ERoleType.rtUsers;
        }

        private void cbSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reference comparison: reselecting the same schema object does not reload the
            // relations.
            if (_curSchema != (PrometheusSchema) cbSchemes.SelectedItem)
            {
                // The selected item must be a PrometheusSchema or null, otherwise the cast throws.
                _curSchema = (PrometheusSchema)cbSchemes.SelectedItem;

                FillRelations(null);
            }
        }

        private void dlvRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _curRole must be set first because ShowRoleDetails, FillRelations and
            // GrantMode_Check all read it.
            _curRole = GetCurrentRole();

            ShowRoleDetails();
            
            FillRelations(null);

            // Views are reloaded only while their tab is shown, so the views list can lag behind
            // the role while another tab is open.
            if(tcPrivileges.SelectedTab.Equals(tpViews))
            {
                FillViews();
            }

            // Called last so the grant, revoke and drop buttons match the new role.
            GrantMode_Check(sender, e);
        }

        private void cbRelationTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means tables and any other index means functions; the list is reloaded only
            // when the type changes.
            ERelationType relTypeToCheck = cbRelationTypes.SelectedIndex == 0 ? ERelationType.rtTable : ERelationType.rtFunction;
            if (_relType != relTypeToCheck)
            {
                _relType = relTypeToCheck;

                _showDependences = _relType == ERelationType.rtFunction;

                FillRelations(null);
            }
        }

        private void dlvRelations_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Проверки
            // Read before the multi-select check, but with several rows selected the method
            // returns without storing it, so _curRelation keeps the previous object.
            var newCurrentRelation = GetCurrentRelation();

            // При выделении нескольких строк описание и зависимости не выводятся
            if (dlvRelations.SelectedItems.Count > 1) return;
            #endregion

            #region Условия сброса отображения выбранной таблицы
            // Details are reset when nothing is selected or a different object is chosen;
            // reselecting the same object skips the reset but still refreshes the owner and
            // description below.
            if (newCurrentRelation == null || !newCurrentRelation.Equals(_curRelation))
            {
                tbTableDescription.Text = string.Empty;

                _curRelation = newCurrentRelation;

                if (_curRelation == null)
                {
                    // With no selection the owner list is cleared and any function details and
                    // dependences are hidden.
                    cbObjOwner.Items.Clear();

                    // Скрываем описание функции, если таковое имеется
                    HideFuncDetails();

                    // Скрываем зависимости функции, если таковые имеются
                    HideFunDependences();    
                }
            }
            #endregion
            if (_curRelation != null)
            {
                cbObjOwner.Items.Clear();

                // The owner list is rebuilt from _allRoles each time; FindString returns the first
                // item starting with the upper-cased owner name, or -1, which leaves no item
                // selected.
                if (_allRoles.Count > 0)
                {
                    cbObjOwner.Items.AddRange(_allRoles.ToArray());
                    cbObjOwner.SelectedIndex = cbObjOwner.FindString(_curRelation.table_owner.ToUpper());
                }

                // The text box shows the stored description, so tbTableDescription_Leave can
                // compare the edited text against it.
                tbTableDescription.Text = _curRelation.table_description;

                // Function details and dependences are shown only in function mode.
                if (_relType == ERelationType.rtFunction)
                {
                    ShowFuncDetails();
                    ShowFunDependences();
                }
            }
        }

        /// <summary>
        /// Обработчик выхода из редактора описания таблицы
        /// </summary>
        private void tbTableDescription_Leave(object sender, EventArgs e)
        {
            // Nothing is saved when no object is chosen.
            if (_curRelation == null) return;

            string descr = tbTableDescription.Text;

            // A save is attempted only if the text differs from the stored description and a role
            // is chosen.
            if (descr != _curRelation.table_description && _curRole != null)
            {
                // For a role flagged is_new nothing is sent, and the edited text stays in the box
                // unsaved.
                if (_curRole.is_new) return;

                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    bool done = false;
                    // The previous description is kept so the model and the text box can be rolled
                    // back if the service rejects the change.
                    string oldDesc = _curRelation.table_description;

                    // The new text is written into the object before the call because the service
                    // receives _curRelation itself.
                    _curRelation.table_description = descr;
                    GrantRelation result = _presenter.AdminService.GrantRelationParamsApply(_curRelation, ERelationParamether.rpDescription, _curRole.role_name, out done);

                    // Success needs both a non-null result and done set to true; only then is the
                    // comment SQL logged and the list row refreshed with the returned object.
                    if (result != null && done != false)
                    {
                        PutToLog(_curRelation.SQLUpdateRelationComment);

                        RefreshOlvItem(dlvRelations, _curRelation, result, true);
                    }
                    else
                    {
                        // On failure both the model and the editor go back to the old description.
                        _curRelation.table_description = oldDesc;
                        tbTableDescription.Text = oldDesc;
                    }
                }
                finally
                {
                    // The wait cursor is reset even if the service call throws; the exception
                    // itself still propagates.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion
    }
}
