/*
 * Event handlers for a user and role administration view: a rebuilt-on-click menu that exports
 * privilege scripts or the change log, adding new users or roles to the roles list, granting or
 * revoking access to application views, and toggling grants in the dependences list. The handlers
 * share the selected role in _curRole, the list's role type in _cRoleType, the per-list search
 * strings in _searchStr, and the change log in _log. Server work goes through the presenter's
 * AdminService, and each successful access change is written to the log with PutToLog. The export
 * menu can then save or clear that log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    public partial class UsersView : PrometheusView, IUsersView
    {
        #region events


        #region Доп. Кнопки экспорта

        /// <summary>
        /// Rebuilds the script menu on every click, so item captions and enabled states match the
        /// current role and log. The menu opens just below the button, whose location is mapped to
        /// screen coordinates through pnRelationMenu. The mouse cursor is moved 15 pixels right and
        /// down from that point so it lands inside the menu.
        /// </summary>
        private void btExportScript_Click(object sender, EventArgs e)
        {
            var po = this.pnRelationMenu.PointToScreen(((Button)sender).Location);
            po.Y += this.btExportScript.Height;
            Cursor.Position = new Point(po.X + 15, po.Y + 15);

            this._cmScript.Items.Clear();

            this._cmScript.Items.Add("Скрипт изменений", null, miSaveLog_Click);
            // Saving the log is offered only when the log holds at least one entry; the clear item
            // on the next lines follows the same rule.
            this._cmScript.Items[this._cmScript.Items.Count - 1].Enabled = this._log.Count() > 0;

            this._cmScript.Items.Add("Очистить журнал изменений", null, miClearLog_Click);
            this._cmScript.Items[this._cmScript.Items.Count - 1].Enabled = this._log.Count() > 0;

            this._cmScript.Items.Add("-");


            // The single-role item appears only while a role is selected. The Tag values 0, 1 and
            // 2 set on these items pick the branch in miExportPrivileges.
            if (this._curRole != null)
            {
                this._cmScript.Items.Add(
                    String.Format("Скрипт прав {0} {1}",
                                  this._curRole.role_type == ERoleType.User ? "пользователя" : "роли",
                                  this._curRole.dlv_name), null, miExportPrivileges);
                this._cmScript.Items[this._cmScript.Items.Count - 1].Tag = 0;
            }


            this._cmScript.Items.Add(
                String.Format("Скрипт прав всех {0}",
                              this._cRoleType == ERoleType.User ? "пользователей" : "ролей"), null, miExportPrivileges);
            this._cmScript.Items[this._cmScript.Items.Count - 1].Tag = 1;

            this._cmScript.Items.Add("Полный скрипт прав", null, miExportPrivileges);
            this._cmScript.Items[this._cmScript.Items.Count - 1].Tag = 2;

            this._cmScript.Show(po);
        }

        /// <summary>
        /// Shared handler for the three privilege export items, dispatched on the item's Tag. If
        /// the Tag is not 0, 1 or 2, result stays false and nothing is written.
        /// </summary>
        private void miExportPrivileges(object sender, EventArgs e)
        {
            var iTag = (int)(sender as ToolStripItem).Tag;
            var result = false;
            var script = String.Empty;
            var expTitle = String.Empty;

            switch (iTag)
            {
                case 0:  //Текущая роль
                    // Each branch returns early when no role is selected, including the branches
                    // that do not use the selected role's name.
                    if (this._curRole == null)
                    {
                        return;
                    }

                    script = this._presenter.AdminService.GetRolePrivilegesScript(this._curRole.role_name, this._curRole.role_type, out result);
                    expTitle = this._curRole.role_name.ToUpper();
                    // A call that reports success but returns an empty script still counts as
                    // failure, so no empty file is exported.
                    result &= !String.IsNullOrEmpty(script);
                    break;
                case 1:  //Все роли текущего типа
                    if (this._curRole == null)
                    {
                        return;
                    }

                    // Passes an empty role name together with the list's role type, rather than
                    // the selected role's type, matching the "all users / all roles" caption.
                    script = this._presenter.AdminService.GetRolePrivilegesScript(String.Empty, this._cRoleType, out result);
                    expTitle = this._cRoleType == ERoleType.User ? "Пользователи" : "Групповые роли";
                    result &= !String.IsNullOrEmpty(script);
                    break;
                case 2:  //Все роли
                    if (this._curRole == null)
                    {
                        return;
                    }

                    script = this._presenter.AdminService.GetPrivilegesScript(out result);
                    expTitle = "Все роли";
                    result &= !String.IsNullOrEmpty(script);
                    break;
            }

            if (result)
            {
                // The script is wrapped in a one-element array because ExportDataToFile takes a
                // sequence of entries, the same way the log export passes all log lines.
                ExportDataToFile(new[] { script }, expTitle);
            }
        }

        private void miClearLog_Click(object sender, EventArgs e)
        {
            // The log is cleared only after the user answers Yes; any other answer leaves it
            // intact.
            var rslt = Informant.ShowQuestion("Подтвердите очистку:", "Очистить журнал запросов?");
            if (rslt == DialogResult.Yes)
            {
                this._log.Clear();
            }
        }

        private void miSaveLog_Click(object sender, EventArgs e)
        {
            this.ExportDataToFile(this._log.ToArray(), "Лог текущих изменений");
        }

        #endregion

        
        #region Кнопки манипулирования ролями


        /// <summary>
        /// Selected index 0 of cbRoleType adds a group role; any other index adds a user account. A
        /// new user is picked through the account chooser, owned by the first open form. In both
        /// branches the new object is added to dlvRoles, selected and focused, but it is only
        /// marked is_new here.
        /// </summary>
        private void btRoleAdd_Click(object sender, EventArgs e)
        {
            if (this._presenter.AdminService == null) return;

            var description = String.Empty;
            var user = String.Empty;
            var addUser = this.cbRoleType.SelectedIndex != 0;

            if (addUser)
            {
                var rslt = this._presenter.AdminService.ChooseAccount(Application.OpenForms[0], out user, out description);
                if (rslt && !String.IsNullOrEmpty(user))
                {
                    var prUser = new PrometheusUser(user) { is_new = true, role_description = description };
                    // When the account is already registered and the check succeeded, the user is
                    // told and nothing is added.
                    var isRegistered = this._presenter.AdminService.IsRegistered(prUser, out rslt, ETestMode.tmAdded);
                    if (isRegistered)
                    {
                        if (rslt)
                        {
                            Informant.ShowInformation(String.Format("Пользователь \"{0}\" уже зарегистрирован!", user));
                            return;
                        }
                    }

                    // If the registration check itself failed, the add is dropped without a
                    // message.
                    if (!rslt) return;
                    // The new user's participation is filled from its directory groups before the
                    // history is cleared, so the object starts from this filled-in state.
                    prUser.participation = this._presenter.AdminService.GetRolesByADUserGroups(prUser, out rslt);
                    prUser.HistoryClear();

                    dlvRoles.AddObject(prUser);
                    dlvRoles.SelectedIndex = dlvRoles.IndexOf(prUser);
                    dlvRoles.SelectedItem.Focused = true;
                    return;
                }
            }
            else
            {
                var role = new PrometheusRole { is_new = true };
                role.HistoryClear();

                var shemas = this._presenter.GetShemas();
                // The new role gets the presenter's schema list with an "admin" schema placed
                // first.
                shemas.Insert(0, new PrometheusSchema { schema_name = "admin" });
                role.schemas = shemas.ToArray();
                dlvRoles.AddObject(role);
                dlvRoles.SelectedIndex = dlvRoles.IndexOf(role);
                dlvRoles.SelectedItem.Focused = true;
            }
        }

        #endregion

        #region Просмотр зависимостей функций
        private void btHide_Click(object sender, EventArgs e)
        {
            this.HideView();
        }


        #endregion


        #region Вкладка Просмотры

        /// <summary>
        /// The views list is reloaded from scratch each time its tab is selected.
        /// </summary>
        private void tcPrivileges_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage.Equals(this.tpViews))
            {
                FillViews();
            }
        }

        /// <summary>
        /// Reloads the list, clears the views search string in slot 1 and reapplies the filter. The
        /// previous selection index is restored only if it is still within the new item count.
        /// </summary>
        private void btRefreshViews_Click(object sender, EventArgs e)
        {
            var iIndex = this.olvViews.SelectedIndex;

            this.FillViews();

            this._searchStr[1] = String.Empty;
            this.SetFilter(1);
            if (iIndex >= 0 && iIndex <= this.olvViews.Items.Count - 1)
            {
                this.olvViews.SelectedIndex = iIndex;
            }
        }

        /// <summary>
        /// Access -1 enables granting and access 0 enables revoking; any other value disables both.
        /// The bulk buttons depend only on the list having rows.
        /// </summary>
        private void olvViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            var prVa = GetCurrentView();
            btAddGrant.Enabled = prVa != null && prVa.access == -1;
            btRevokeGrant.Enabled = prVa != null && prVa.access == 0;

            this.btAddGrantsToAllViews.Enabled = this.olvViews.Items.Count > 0;
            this.btRevokeGrantsToAllViews.Enabled = this.olvViews.Items.Count > 0;
        }


        /// <summary>
        /// Grants (mode true) or revokes (mode false) access for each selected view, one service
        /// call per view. Successful results are paired with their old rows. The rows are replaced
        /// only after the loop, so the loop reads SelectedItems while the list is still unchanged.
        /// </summary>
        private void ModifyOneAccess(Boolean mode)
        {
            if (this._curRole == null) return;
            if (this.olvViews.SelectedItems.Count == 0) return;

            var rslt = true;
            Cursor.Current = Cursors.WaitCursor;
            this.olvViews.BeginUpdate();

            var modified = new Dictionary<PrometheusViewAccess, PrometheusViewAccess>();
            // The loop stops after the first failed call. Views changed before the failure are
            // still logged and refreshed.
            for (var i = 0; i < this.olvViews.SelectedItems.Count && rslt != false; i++)
            {
                var item = (OLVListItem)this.olvViews.SelectedItems[i];
                var va = (PrometheusViewAccess)item.RowObject;
                if (va == null) return;

                var va_new = this._presenter.AdminService.ApplyPrometheusViewAccess(va.view_name, this._curRole.role_name, mode, out rslt);

                if (va_new != null)
                {
                    if (rslt)
                    {
                        // The SQL for each successful change goes into the change log, which the
                        // script menu can later save.
                        this.PutToLog(va_new.SQLUpdateViewAccessString(this._curRole.role_name));
                        modified.Add(va, va_new);
                    }
                }
            }

            for (var i = 0; i < modified.Count; i++)
            {
                // Keys and Values of the same dictionary enumerate in matching order, so index i
                // pairs each old row with its replacement.
                this.RefreshOlvItem(this.olvViews, modified.Keys.ToArray<PrometheusViewAccess>()[i], modified.Values.ToArray<PrometheusViewAccess>()[i], true);
            }

            // Re-sorting and reapplying the views filter keeps the replaced rows in order and
            // hidden if they no longer match.
            this.olvViews.Sort(0);
            this.SetFilter(1);

            this.olvViews.EndUpdate();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Applies one grant or revoke to many views in a single batch call. Without a search
        /// string, every name in ViewNames.FullViewsList is sent and the whole list is replaced by
        /// the returned objects. With a filter, only the filtered rows are sent, and each is
        /// replaced by the returned row with the same view_name. For example, a filter showing 3
        /// rows sends 3 names and refreshes those 3 rows.
        /// </summary>
        private void ModifyAllAccess(Boolean mode)
        {
            if (this._curRole == null) return;

            var viewsList = ViewNames.FullViewsList.ConvertAll(item => item.Name).ToList();

            var bFilter = !String.IsNullOrEmpty(this._searchStr[1]);
            var filteredItems = new List<PrometheusViewAccess>();
            if (bFilter)
            {
                viewsList.Clear();
                foreach (PrometheusViewAccess item in this.olvViews.FilteredObjects)
                {
                    viewsList.Add(item.view_name);
                    filteredItems.Add(item);
                }
            }

            // When the filter leaves no rows, no call is made.
            if (viewsList.Count == 0) return;

            var rslt = true;

            Cursor.Current = Cursors.WaitCursor;
            this.olvViews.BeginUpdate();

            var vaAll_new = this._presenter.AdminService.ApplyPrometheusViewsAccess(viewsList.ToArray(), this._curRole.role_name, mode, out rslt);

            if (vaAll_new != null)
            {
                // Nothing is logged or changed in the list unless the batch call reports success
                // and returns a result.
                if (rslt)
                {
                    foreach (var va_new in vaAll_new)
                    {
                        this.PutToLog(va_new.SQLUpdateViewAccessString(this._curRole.role_name));
                    }

                    if (rslt && !bFilter)
                    {
                        this.olvViews.ClearObjects();
                        this.olvViews.Objects = vaAll_new;
                    }
                    else if (rslt)
                    {
                        foreach (var uva in filteredItems)
                        {
                            this.RefreshOlvItem(this.olvViews, uva, vaAll_new.First(va => va.view_name == uva.view_name), false);
                        }

                        this.olvViews.Sort();
                        this.SetFilter(1);
                    }
                }
            }

            this.olvViews.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void btAddGrant_Click(object sender, EventArgs e)
        {
            ModifyOneAccess(true);
        }

        private void btRevokeGrant_Click(object sender, EventArgs e)
        {
            ModifyOneAccess(false);
        }

        private void btAddGrantsToAllViews_Click(object sender, EventArgs e)
        {
            ModifyAllAccess(true);
        }

        private void btRevokeGrantsToAllViews_Click(object sender, EventArgs e)
        {
            ModifyAllAccess(false);
        }

        /// <summary>
        /// Double-click toggles the current view: access 0 revokes, -1 grants, and any other value
        /// does nothing.
        /// </summary>
        private void olvViews_DoubleClick(object sender, EventArgs e)
        {
            var prVa = GetCurrentView();

            if (prVa == null) return;

            switch (prVa.access)
            {
                case 0:
                    ModifyOneAccess(false);
                    break;
                case -1:
                    ModifyOneAccess(true);
                    break;
            }
        }

        private void olvViews_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key (character code 13) acts as a double-click on the views list.
            if (e.KeyChar == 13)
            {
                olvViews_DoubleClick(sender, e);
            }
        }

        #endregion


        private void btOpenUsersViewManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForAdminUsersView);
        }

        #region Зависимости


        /// <summary>
        /// The dependences tab cannot stay selected while _showDependences is false; the selection
        /// falls back to the description tab.
        /// </summary>
        private void tcFuncDetails_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (this.tcFuncDetails.SelectedTab == this.tpDependences && !this._showDependences)
            {
                this.tcFuncDetails.SelectedTab = this.tpDescription;
            }
        }

        /// <summary>
        /// Shows only the menu items that fit the selected dependences. Table privileges are shown
        /// for tables, Execute for functions, and both groups for a mixed multi-selection. The menu
        /// is cancelled when the list is empty or nothing is selected.
        /// </summary>
        private void cmDependences_Opening(Object sender, CancelEventArgs e)
        {
            if (this.olvFuncDependences.Items.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;

            var bTable = false;
            var bFunc = false;

            if (this.olvFuncDependences.SelectedItems.Count > 1)
            {
                foreach (OLVListItem val in this.olvFuncDependences.SelectedItems)
                {
                    // The scan stops once both a table and a function have been seen, since no
                    // further row can change the result.
                    if (bTable && bFunc) break;
                    bTable = bTable || (val.RowObject as GrantRelation).the_table;
                    bFunc = bFunc || !(val.RowObject as GrantRelation).the_table;
                }
            }
            else
            {
                var gr = (GrantRelation)this.olvFuncDependences.SelectedObject;
                if (gr == null)
                {
                    e.Cancel = true;
                    return;
                }

                bTable = gr.the_table;
                bFunc = !bTable;
            }

            this.miGrantAll.Visible = bTable;
            this.miGrantSelect.Visible = bTable;
            this.miGrantUpdate.Visible = bTable;
            this.miGrantInsert.Visible = bTable;
            this.miGrantDelete.Visible = bTable;
            this.miGrantExecute.Visible = bFunc;
            this.miGrantReference.Visible = bTable;
            this.miGrantTrigger.Visible = bTable;
            this.miGrantTruncate.Visible = bTable;
            this.miSep01.Visible = bTable;

            this.miGrantWithAll.Visible = bTable;
            this.miGrantWithSelect.Visible = bTable;
            this.miGrantWithUpdate.Visible = bTable;
            this.miGrantWithInsert.Visible = bTable;
            this.miGrantWithDelete.Visible = bTable;
            this.miGrantWithExecute.Visible = bFunc;
            this.miGrantWithReference.Visible = bTable;
            this.miGrantWithTrigger.Visible = bTable;
            this.miGrantWithTruncate.Visible = bTable;
            this.miSep02.Visible = bTable;

            this.miRevokeAll.Visible = bTable;
            this.miRevokeSelect.Visible = bTable;
            this.miRevokeUpdate.Visible = bTable;
            this.miRevokeInsert.Visible = bTable;
            this.miRevokeDelete.Visible = bTable;
            this.miRevokeExecute.Visible = bFunc;
            this.miRevokeReference.Visible = bTable;
            this.miRevokeTrigger.Visible = bTable;
            this.miRevokeTruncate.Visible = bTable;
            this.miSep03.Visible = bTable;
        }

        private void olvFuncDependences_DoubleClick(Object sender, EventArgs e)
        {
            if (this.olvFuncDependences.Items.Count == 0) return;
            if (this.olvFuncDependences.SelectedObject == null) return;

            // _colAddress is the clicked column; columns 0 and 1 are ignored.
            if (this._colAddress < 2) return;

            // Maps column order to grant type order: columns 4 and 5 are swapped, 7, 8 and 9
            // become 9, 7 and 8, and then 2 is subtracted. For example, column 4 gives 5 - 2 = 3,
            // and column 8 gives 7 - 2 = 5.
            var iTag = (_colAddress == 4 ? 5 : (_colAddress == 5 ? 4 : (_colAddress == 7 ? 9 : (_colAddress == 8 ? 7 : (_colAddress == 9 ? 8 : _colAddress))))) - 2;
            var gr = (GrantRelation)this.olvFuncDependences.SelectedObject;
            var eGt = (EGrantType)Enum.ToObject(typeof(EGrantType), iTag);
            var ePt = (EPrivilegeOption)Enum.ToObject(typeof(EPrivilegeOption), -1);

            switch (eGt)
            {
                // The None grant type reads grant_select here.
                case EGrantType.None:
                    ePt = gr.grant_select;
                    break;
                case EGrantType.Update:
                    ePt = gr.grant_update;
                    break;
                case EGrantType.Execute:
                    ePt = gr.grant_execute;
                    break;
                case EGrantType.References:
                    ePt = gr.grant_references;
                    break;
                case EGrantType.Trigger:
                    ePt = gr.grant_trigger;
                    break;
                case EGrantType.Truncate:
                    ePt = gr.grant_truncate;
                    break;
                case EGrantType.Delete:
                    ePt = gr.grant_delete;
                    break;
                case EGrantType.Insert:
                    ePt = gr.grant_insert;
                    break;
            }

            // Toggles the clicked cell: a current option of None or With sets All, and any other
            // value sets None. The change is applied to that line only.
            ePt = (ePt == EPrivilegeOption.None || ePt == EPrivilegeOption.With) ? EPrivilegeOption.All : EPrivilegeOption.None;
            this.SetGrant(this.olvFuncDependences, ePt, eGt, ESetGrantMode.Line);
        }

        /// <summary>
        /// The dependences menu is three levels deep. The top item's Tag holds the privilege
        /// option, the middle item's Tag the grant type, and the clicked item's Tag the set mode.
        /// </summary>
        private void miCmDependences_Click(Object sender, EventArgs e)
        {
            var miItem = (ToolStripMenuItem)sender;

            var ePt = (EPrivilegeOption)Convert.ToInt32(miItem.OwnerItem.OwnerItem.Tag);
            var eGt = (EGrantType)Convert.ToInt32(miItem.OwnerItem.Tag);
            var eSet = (ESetGrantMode)Convert.ToInt32(miItem.Tag);
            this.SetGrant(this.olvFuncDependences, ePt, eGt, eSet);
        }
        #endregion

        #endregion
    }
}
