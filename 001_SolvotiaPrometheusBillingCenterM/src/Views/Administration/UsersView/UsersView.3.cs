/*
 * Runs the user and privilege administration view. It loads the grant relations and view-access
 * rows for the selected role from the admin service. It opens the login or role editor panel that
 * matches the role type. Clicking a privilege cell lists the roles that already hold that
 * privilege. Shared fields carry state between handlers: `_curRole` and `_curRelation` hold the
 * current selection, `_colAddress` the clicked column and `_curPanel` the open editor.
 * `_updateStr` holds SQL that is written to `_log` after an editor applies or a role is dropped,
 * and the user can save lists to a text file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using BrightIdeasSoftware;
using Solvotia.Prometheus.BillingCenterModule.Properties;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    public partial class UsersView : PrometheusView, IUsersView
    {

        /// <summary>
        /// Builds a popup listing the roles that already grant the privilege in the clicked column.
        /// Each item's text is the role name in upper case and its Tag is the view or table name,
        /// which `miGrOwnersClick` later turns into a list filter.
        /// </summary>
        private void olv_Click(object sender, EventArgs e)
        {
            // A negative `_colAddress` means the click was not on a privilege column, so no popup
            // is built.
            if (_colAddress < 0)
                return;

            bool readStat = false;

            // `HotRowIndex` is the row under the mouse, not the selected row, so the popup refers
            // to the row actually clicked.
            OLVListItem item = ((ObjectListView)_activeOlv).GetItem(((ObjectListView)_activeOlv).HotRowIndex);
            if (item == null)
                return;

            // A fresh menu is created on every click, so items from the previous popup never carry
            // over.
            _cmGrOwners = new ContextMenuStrip();
            ToolStripItem mi;
            Point cmPoint;
            // Views are looked up by view name with an oid of -1, while relations are looked up by
            // their `rel_oid` with an empty name.
            if (_activeOlv.Equals(olvViews))
            {
                var grOwners = _presenter.AdminService.GetExistsGrantsToMeta(_curRole.role_name,
                    out readStat, -1, ((PrometheusViewAccess)item.RowObject).view_name);
                // Returns when the read failed or returned nothing; if `grOwners` is null, the
                // `||` stops before `Count()` is called.
                if ((!readStat) | (grOwners == null) || (grOwners.Count() <= 0))
                    return;

                // In the views list, only the select grant is checked, whatever column was
                // clicked.
                foreach (var gro in grOwners.Where(i => i.grant_select >= 0))
                {
                    mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                    mi.Tag = ((PrometheusViewAccess)item.RowObject).view_name;
                }

            }
            else
            {
                var grOwners = _presenter.AdminService.GetExistsGrantsToMeta(_curRole.role_name,
                    out readStat, ((GrantRelation) item.RowObject).rel_oid, string.Empty);
                if ((!readStat) | (grOwners == null) || (grOwners.Count() <= 0))
                    return;

                // Maps the column to a grant field: 2 select, 3 update, 4 insert, 5 delete, 6
                // execute, 7 references, 8 trigger and 9 truncate. Any other column adds no items,
                // so the popup is not shown.
                switch (_colAddress)
                {
                    case 2://select
                        foreach (var gro in grOwners.Where(i => i.grant_select >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                    break;
                    case 3://update
                        foreach (var gro in grOwners.Where(i => i.grant_update >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;
                    case 4://insert
                        foreach (var gro in grOwners.Where(i => i.grant_insert >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;
                    case 5://delete
                        foreach (var gro in grOwners.Where(i => i.grant_delete >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;
                    case 6://execute
                        foreach (var gro in grOwners.Where(i => i.grant_execute >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;
                    case 7://references
                        foreach (var gro in grOwners.Where(i => i.grant_references >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;
                    case 8://trigger
                        foreach (var gro in grOwners.Where(i => i.grant_trigger >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;
                    case 9://trancate
                        foreach (var gro in grOwners.Where(i => i.grant_truncate >= 0))
                        {
                            mi = _cmGrOwners.Items.Add(gro.role_name.ToUpper(), null, miGrOwnersClick);
                            mi.Tag = ((GrantRelation)item.RowObject).table_full_name;
                        }
                        break;

                }
            }
            //Show contextmenu
            if (_cmGrOwners.Items.Count <= 0)
                return;
            // The popup opens 16 pixels below the pointer, and the cursor is moved 15 pixels
            // further right and down into it. For example, a pointer at (100,200) opens the menu
            // at (100,216) and moves the cursor to (115,231).
            cmPoint = Control.MousePosition;
            cmPoint.Y += 16;
            Cursor.Position = new Point { X = cmPoint.X + 15, Y = cmPoint.Y + 15 };
            _cmGrOwners.Show(cmPoint);
        }

        /// <summary>
        /// Double-clicking a relation runs a grant action through `_cmGrant`. `_menuEventer` is set
        /// first so that `miGrantClick` treats the call as coming from the context menu.
        /// </summary>
        private void dlvRelations_DoubleClick(object sender, EventArgs e)
        {
            if (_relType == ERelationType.rtNone)
                return;
            if (_curRelation == null)
                return;

            _menuEventer = EMenuEventer.meContext;

            // `fromPrometheus` is true for relations whose type is not `rtPrometheus`. So the item
            // at index 4 is visible only for `rtPrometheus` relations, and every other item only
            // for the rest.
            bool fromPrometheus = (_curRelation.relation_type != ERelationType.rtPrometheus);
            for (int i = 0; i < _cmGrant.Items.Count; i++)
                _cmGrant.Items[i].Visible = (i == 4) ? !fromPrometheus : fromPrometheus;

            // In Prometheus mode the item at index 4 runs at once; otherwise the clicked column
            // picks the item.
            if (_relType == ERelationType.rtPrometheus)
                miGrantClick(_cmGrant.Items[4], new EventArgs());
            else
            {
                // When no privilege column was hit, the whole grant menu is shown at the same
                // pointer offset that `olv_Click` uses.
                if (_colAddress < 0)
                {
                    Point cmPoint = Control.MousePosition;
                    cmPoint.Y += 16;
                    Cursor.Position = new Point { X = cmPoint.X + 15, Y = cmPoint.Y + 15 };
                    _cmGrant.Show(cmPoint);
                }
                else
                    miGrantClick(_cmGrant.Items[_colAddress - 2], new EventArgs());
            }
        }

        /// <summary>
        /// Handles a role chosen in the popup from `olv_Click`. It asks the open editor panel to
        /// locate that role by the menu text. The item's Tag (a view or table name) is then stored
        /// as the search string of the selected privileges tab, and `SetFilter` applies it.
        /// </summary>
        private void miGrOwnersClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is ToolStripItem))
                return;
            if (_curPanel == null)
                return;

            ToolStripItem menu = (ToolStripItem)sender;
            if (string.IsNullOrEmpty(menu.Text))
                return;

            if (_curPanel is _panelLoginEdit)
                ((_panelLoginEdit)_curPanel).FindRole(menu.Text);
            if (_curPanel is _panelRoleEdit)
                ((_panelRoleEdit)_curPanel).FindRole(menu.Text);

            // The tab's Tag, converted to int, is the index into `_searchStr` and the argument to
            // `SetFilter`.
            _searchStr[Convert.ToInt32(tcPrivileges.SelectedTab.Tag)] = (string)menu.Tag;
            SetFilter(Convert.ToInt32(tcPrivileges.SelectedTab.Tag));
        }

        /// <summary>
        /// Shows `_curRole` in an editor panel inside `pnRoleEditor`: `_panelLoginEdit` for
        /// `rtUser` roles and `_panelRoleEdit` for every other type. With no role, any existing
        /// panel is disabled and cleared.
        /// </summary>
        private void ShowRoleDetails()
        {
            if ((_curRole == null) & (_curPanel != null))
            {
                _curPanel.Enabled = false;
                if (_curPanel is _panelLoginEdit)
                    ((_panelLoginEdit)_curPanel).ClearPanel();
                else
                    ((_panelRoleEdit)_curPanel).ClearPanel();
            }

            if (_curRole == null)
                return;

            // A panel of the wrong kind for the role type is disposed, so that a new one of the
            // right kind is created below.
            if (_curPanel != null)
                if ((_curPanel is _panelLoginEdit & _curRole.role_type != ERoleType.rtUser) |
                    (_curPanel is _panelRoleEdit & _curRole.role_type == ERoleType.rtUser))
                {
                    _curPanel.Dispose();
                    _curPanel = null;
                }

            if (_curRole.role_type == ERoleType.rtUser)
            {
                if (_curPanel == null)
                {
                    // Handlers are attached only when a panel is created, so one panel never
                    // receives them twice. The panel is hidden while it is parented and docked,
                    // then shown.
                    _curPanel = new _panelLoginEdit(_presenter.AdminService);
                    ((_panelLoginEdit)_curPanel).OnChoosingChildRole +=   new EventHandler<ChoosingRoleEventArgs>(UsersView_OnChoosingChildRole);
                    ((_panelLoginEdit)_curPanel).OnAfterApplyRole +=      new EventHandler(UsersView_OnAfterApplyRole);
                    ((_panelLoginEdit)_curPanel).OnBeforeApplyRole +=     new EventHandler(UsersView_OnBeforeApplyRole); 
                    _curPanel.Visible = false;
                    _curPanel.Parent = pnRoleEditor;
                    _curPanel.Dock = DockStyle.Fill;
                    _curPanel.Visible = true;
                }
                ((_panelLoginEdit)_curPanel).Login = (PrometheusUser)_curRole;
                _curPanel.Enabled = true;
            }
            else
            {
                if (_curPanel == null)
                {
                    _curPanel = new _panelRoleEdit(_presenter.AdminService);
                    ((_panelRoleEdit)_curPanel).OnChoosingChildRole += new EventHandler<ChoosingRoleEventArgs>(UsersView_OnChoosingChildRole);
                    ((_panelRoleEdit)_curPanel).OnAfterApplyRole +=    new EventHandler(UsersView_OnAfterApplyRole);
                    ((_panelRoleEdit)_curPanel).OnBeforeApplyRole +=   new EventHandler(UsersView_OnBeforeApplyRole);   
                    _curPanel.Visible = false;
                    _curPanel.Parent = pnRoleEditor;
                    _curPanel.Dock = DockStyle.Fill;
                    _curPanel.Visible = true;
                }
                ((_panelRoleEdit)_curPanel).Role = _curRole;
                _curPanel.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the SQL about to be applied in `_updateStr`: either the role's own update
        /// statement or a string sent by the panel. `UsersView_OnAfterApplyRole` logs it
        /// afterwards.
        /// </summary>
        private void UsersView_OnBeforeApplyRole(object sender, EventArgs e)
        {
            if (sender is PrometheusRole)
                _updateStr = ((PrometheusRole)sender).SQLUpdateRoleString(false);
            else
            if (sender is string)
                _updateStr = (string)sender;
        }

        /// <summary>
        /// Finishes an editor apply. The pending SQL is logged once and then cleared. When a role
        /// object is sent back, it replaces the selected row's object in `dlvRoles`, and the
        /// selection handler runs again to reload the dependent lists. Any exception is ignored.
        /// </summary>
        private void UsersView_OnAfterApplyRole(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (dlvRoles.SelectedItem == null)
                return;

            // Only a `PrometheusRole` or a string is accepted as the sender; anything else leaves
            // `_updateStr` untouched.
            if (!(sender is PrometheusRole) & !(sender is string))
                return;

            try
            {
                if (!string.IsNullOrEmpty(_updateStr))
                {
                    PutToLog(_updateStr);
                    _updateStr = string.Empty;
                }

                //обновление значений в dlvRoles
                if (sender is PrometheusRole)
                {
                    OLVListItem item = dlvRoles.SelectedItem;

                    item.RowObject = sender;
                    dlvRoles.RefreshItem(item);
                    dlvRoles_SelectedIndexChanged(this, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the current role. A role with `is_new` set exists only in the list, so it is
        /// just removed. An existing role needs a Yes answer before `DropRole` runs, and the row is
        /// removed and the statement logged only when `DropRole` returns true.
        /// </summary>
        private void btDrop_Click(object sender, EventArgs e)
        {
            if (_curRole == null)
                return;

            // The index is taken before removal so that a nearby row can be selected afterwards.
            int rIndex = dlvRoles.IndexOf(_curRole);

            if (_curRole.is_new)
                dlvRoles.RemoveObject(_curRole);
            else
            {
                if (Informant.ShowQuestion("Подтвердите:", "В Н И М А Н И Е!" + Environment.NewLine + Environment.NewLine +
                            string.Format("Удалить регистрацию пользователя {0}?", _curRole.dlv_name) + Environment.NewLine + Environment.NewLine +
                            "Данная операция может занять довольно продолжительное время!", DialogType.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        _updateStr = string.Format("DROP ROLE {0};", _curRole.role_name);

                        bool status = _presenter.AdminService.DropRole(_curRole.role_name, _curRole.role_type);
                        if (status)
                        {
                            dlvRoles.RemoveObject(_curRole);
                            PutToLog(_updateStr);
                            _updateStr = string.Empty;
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }

            }

            // Reselects the same index if `Between` accepts it for the new row count. Otherwise,
            // if the old index was above 0 and rows remain, the last row is selected; in both
            // cases the selection handler then refreshes the details.
            if (_presenter.Between<int>(rIndex, 0, dlvRoles.Items.Count))
                dlvRoles.SelectedIndex = rIndex;
            else
                if ((rIndex > 0) & (dlvRoles.Items.Count > 0))
                    dlvRoles.SelectedIndex = dlvRoles.Items.Count - 1;

            dlvRoles_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Makes the role chosen in an editor current. It takes `e.Slave`, else `e.Owner`, else the
        /// selected row, and refreshes the owner's row with errors ignored. The relations list is
        /// then reloaded for that role and schema, and the views list follows through `FillViews`.
        /// </summary>
        private void UsersView_OnChoosingChildRole(object sender, ChoosingRoleEventArgs e)
        {
            PrometheusRole role = (e.Slave != null)  ? e.Slave :
                                (e.Owner != null) ? e.Owner : GetCurrentRole();
            if (e.Owner != null)
            {
                try { dlvRoles.RefreshObject(e.Owner); }
                catch { }
            }

            //обновить список object|index
            Cursor.Current = Cursors.WaitCursor;
            // `BeginUpdate`/`EndUpdate` enclose the reload; the early returns below still pass
            // through `finally`, which ends the update and fires both selection handlers.
            dlvRelations.BeginUpdate();
            dlvRelations.ClearObjects();
            try
            {
                // Combo index 0 selects object relations; any other index selects Prometheus
                // relations.
                _relType = (cbRelationTypes.SelectedIndex == 0) ? ERelationType.rtObject : ERelationType.rtPrometheus;
                _curRole = role;
                
                // `rtRole` roles show their own `dlv_name`; any other type is cast to
                // `PrometheusUser` for it.
                lblTitle.Text = string.Format("Пользователи, права доступа: {0}", (_curRole == null) ? "роль не выбрана" :
                            (_curRole.role_type == ERoleType.rtRole) ? _curRole.dlv_name : ((PrometheusUser)_curRole).dlv_name);
                ViewTitle = lblTitle.Text; 
                
                olvViews.ClearObjects();
                 if (_curRole == null)
                    return;
                // A role with `is_new` set has no grants to read, so the lists stay empty.
                if (_curRole.is_new)
                    return;
                 bool readStat = false;
                 IEnumerable<GrantRelation> rels = _presenter.AdminService.GetGrantRelations(_curRole.role_name, _relType,
                            out readStat, GetCurrentSchema());
                 // Rows are loaded only when the read succeeded and returned at least one
                 // relation.
                 if (readStat)
                     if ((rels != null) && (rels.Count() > 0))
                         dlvRelations.Objects = rels.ToList<GrantRelation>();

                FillViews();
            }
            finally
            {
                dlvRelations.EndUpdate();
                dlvRelations_SelectedIndexChanged(this, new EventArgs());
                olvViews_SelectedIndexChanged(this, new EventArgs());
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads `dlvRelations` for `_curRole`, falling back to the selected row only when no
        /// role is current. It updates the title the same way, and shows the rows only when the
        /// read succeeded and `_IsFormActivate` is false.
        /// </summary>
        private void FillRelations(PrometheusRole selRole = null)
        {
            //обновить список object|index
            Cursor.Current = Cursors.WaitCursor;
            dlvRelations.BeginUpdate();
            dlvRelations.ClearObjects();
            try
            {
                _relType = (cbRelationTypes.SelectedIndex == 0) ? ERelationType.rtObject : ERelationType.rtPrometheus;

                if (_curRole == null)
                    _curRole = GetCurrentRole();

                lblTitle.Text = string.Format("Пользователи, права доступа: {0}", (_curRole == null) ? "роль не выбрана" :
                            (_curRole.role_type == ERoleType.rtRole) ? _curRole.dlv_name : ((PrometheusUser)_curRole).dlv_name);
                ViewTitle = lblTitle.Text; 

                if (_curRole != null)
                    if (!_curRole.is_new)
                    {
                        bool readStat = false;
                        IEnumerable<GrantRelation> rels = _presenter.AdminService.GetGrantRelations(_curRole.role_name, _relType,
                            out readStat, GetCurrentSchema());
                        if ((readStat) & (_IsFormActivate == false))
                            if ((rels != null) && (rels.Count() > 0))
                                dlvRelations.Objects = rels.ToList<GrantRelation>();
                    }
            }
            finally
            {
                dlvRelations.EndUpdate();
                dlvRelations_SelectedIndexChanged(this, new EventArgs());
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads `olvViews` with the view-access rows of `_curRole`, falling back to the selected
        /// row. The list stays empty for a missing or new role or a failed read, and its selection
        /// handler always runs afterwards.
        /// </summary>
        private void FillViews()
        {
            //обновить список object|index
            Cursor.Current = Cursors.WaitCursor;
            olvViews.BeginUpdate();
            olvViews.ClearObjects();
            try
            {
                if (_curRole == null)
                    _curRole = GetCurrentRole();

                if (_curRole != null)
                    if (!_curRole.is_new)
                    {
                        bool readStat = false;
                        var views = _presenter.AdminService.GetPrometheusViewsAccess(_curRole.role_name, out readStat);
                        if ((readStat) && (views != null) && (views.Count() > 0))
                            olvViews.Objects = views;
                    }
            }
            finally
            {
                olvViews.EndUpdate();
                olvViews_SelectedIndexChanged(this, new EventArgs());
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the role object of the selected `dlvRoles` row, or null when nothing is
        /// selected.
        /// </summary>
        private PrometheusRole GetCurrentRole()
        {
            if (dlvRoles.SelectedIndex >= 0)
                return (PrometheusRole)dlvRoles.SelectedItem.RowObject;
            else
                return null;
        }

        /// <summary>
        /// Turns the chosen schema into the filter passed to `GetGrantRelations`. No schema, or the
        /// catch-all entry whose name matches the literal, gives an empty string.
        /// </summary>
        private string GetCurrentSchema()
        {
            if ((_curSchema == null) || (_curSchema.schema_name == "Все схемы"))
                return (""); 
            else
                return (_curSchema.schema_name);
        }

        /// <summary>
        /// Prefers `SelectedItem`; when that is null but rows are selected, it takes the last entry
        /// of `SelectedItems`. It returns null when nothing is selected.
        /// </summary>
        private GrantRelation GetCurrentRelation()
        {
            if ((dlvRelations.SelectedItem != null))
            {
                return (GrantRelation)dlvRelations.SelectedItem.RowObject;
            }
            else
                if ((dlvRelations.SelectedItems.Count > 0))
                {
                    OLVListItem item = (OLVListItem)dlvRelations.SelectedItems[dlvRelations.SelectedItems.Count - 1];
                    return (GrantRelation) item.RowObject;
                }
                else
                    return null;
        }

        private PrometheusViewAccess GetCurrentView()
        {
            if ((olvViews.SelectedItem != null))
            {
                return (PrometheusViewAccess)olvViews.SelectedItem.RowObject;
            }
            else
                if ((olvViews.SelectedItems.Count > 0))
                {
                    OLVListItem item = (OLVListItem)olvViews.SelectedItems[olvViews.SelectedItems.Count - 1];
                    return (PrometheusViewAccess) item.RowObject;
                }
                else
                    return null;
        }

        /// <summary>
        /// Replaces `oldObj` with `newObj` at the same position. Inserting first and then removing
        /// keeps the slot: with old at index 3, the new object goes in at 3, the old one moves to 4
        /// and is then removed. When `activateViewAccess` is true, the new row is selected, focused
        /// and given keyboard focus.
        /// </summary>
        private void RefreshOlvItem(ObjectListView listView, object oldObj, object newObj, bool activateViewAccess = true)
        {
            if ((oldObj == null) | (newObj == null))
                return;

            int oldIdx = listView.IndexOf(oldObj);
            listView.InsertObjects(oldIdx, new List<object> { newObj });
            listView.RemoveObject(oldObj);

            if (activateViewAccess)
            {
                int newIdx = listView.IndexOf(newObj);
                if (newIdx == -1)
                    return;

                listView.SelectedIndex = newIdx;
                listView.Items[newIdx].Selected = true;
                listView.Items[newIdx].Focused = true;
                listView.Focus();
            }
        }

        /// <summary>
        /// Every logged statement is followed by an empty entry, so entries in `_log` stay
        /// separated by a blank line.
        /// </summary>
        private void PutToLog(string SQLQuery)
        {
            _log.Add(SQLQuery);
            _log.Add(string.Empty);
        }

        
        /// <summary>
        /// Asks for a file name, starting from `defaultFileName`, and writes one line per array
        /// element. An existing file is deleted first, and a cancelled dialog writes nothing. Write
        /// errors are reported through `Informant.ShowError` rather than thrown.
        /// </summary>
        private void ExportDataToFile(string[] data, string defaultFileName)
        {
            sfdExport.FileName = defaultFileName;
            if (sfdExport.ShowDialog() != DialogResult.OK)
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (File.Exists(sfdExport.FileName))
                    File.Delete(sfdExport.FileName);
                File.WriteAllLines(sfdExport.FileName, data);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex, "support@mail.example");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads volatility, strictness and security-definer options for the function in
        /// `_curRelation`, so `_curRelation` must not be null. The panel is made visible only when
        /// the read succeeds.
        /// </summary>
        private void ShowFuncDetails()
        {
            bool readStat = false;
            _funcOption = _presenter.AdminService.GetFuncOptions(_curRelation.rel_oid, out readStat);
            if ((readStat) & (_funcOption != null))
            {
                pnFuncOptions.Visible = true;
                // `FindString` returns -1 when no entry matches, which leaves the combo with no
                // selection.
                cbVolatile.SelectedIndex = cbVolatile.FindString(_funcOption.fn_volatile);
                cbStrict.Checked = _funcOption.fn_strict;
                cbDefiner.Checked = _funcOption.fn_security;
            }
        }

        /// <summary>
        /// Resets the function option controls and drops `_funcOption`. It also clears the current
        /// relation's pending `SQLUpdateFuncOptionsString`, then hides the panel.
        /// </summary>
        private void HideFuncDetails()
        {
            cbVolatile.SelectedIndex = -1;
            cbStrict.Checked = false;
            cbDefiner.Checked = false;
            _funcOption = null;

            if ((_curRelation != null))
                _curRelation.SQLUpdateFuncOptionsString = string.Empty;

            pnFuncOptions.Visible = false;
        }

        /// <summary>
        /// Loads the dependences of the current function for `_curRole`. The list is cleared first,
        /// so it stays empty when no role or relation is current or when `_showDependences` is off.
        /// </summary>
        private void ShowFunDependences()
        {
            bool readStat = false;
            olvFuncDependences.ClearObjects();
            if ((_curRole == null) | (_curRelation == null)|(!_showDependences))
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                olvFuncDependences.BeginUpdate();

                var rels = _presenter.AdminService.GetFuncDependences(_curRole.role_name, _curRelation.rel_oid, out readStat);
                if (readStat) 
                    if (rels != null)
                        olvFuncDependences.Objects = rels.ToList<GrantRelation>();
            }
            finally
            {
                olvFuncDependences.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When dependences are switched off, the description tab is brought to the front; the
        /// dependence list is always emptied.
        /// </summary>
        private void HideFunDependences()
        {
            if (!_showDependences)
                tcFuncDetails.SelectedTab = tpDescription;
            olvFuncDependences.ClearObjects();
        }
    }
}
