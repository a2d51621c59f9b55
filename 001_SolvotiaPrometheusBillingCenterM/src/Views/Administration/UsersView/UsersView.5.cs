/*
 * Edits a database role's privileges on the relations shown in a grid, and exports the user list
 * to an Excel file. SetGrant does the privilege work in one of two modes. Column mode clones every
 * row, sets the chosen right and sends all the rows' statements to the server in one batch. Line
 * mode applies each selected row on its own and stops at the first failure. The button, key and
 * menu handlers take the privilege option from the radio buttons. They either call SetGrant
 * directly or open the _cmGrant menu, and they record in _menuEventer which path opened it, so
 * miGrantClick can pick the mode. All of them read the shared _curRole, _curRelation, _relType and
 * _curSchema.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Data;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using BrightIdeasSoftware;   // ObjectListView, OLVColumn

using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;                 // PrometheusView
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    public partial class UsersView : PrometheusView, IUsersView
    {
        #region Private methods


        /// <summary>
        /// Присвоить полномочия строкам указанного грида
        /// </summary>
        /// <param name="olvGrid">Грид доступа</param>
        /// <param name="privilegeOption">Вид действия</param>
        /// <param name="grantType">Тип установки прав доступа (Схема или Объекты Отношения)</param>
        /// <param name="setGrantMode">Режим установки прав (К линии или К столбцу)</param>
        private void SetGrant(ObjectListView olvGrid, EPrivilegeOption privilegeOption, EGrantType grantType, ESetGrantMode setGrantMode)
        {
            // Every statement is formatted with _curRole.role_name, so nothing is done without a
            // role, or while the role is still new.
            if (_curRole == null) return;
            if (_curRole.is_new) return;

            // ИД схемы для отката ошибок
            long schemaID = olvGrid == olvFuncDependences ? _curRelation.rel_oid : 0;

            // Column applies rights to every row of the grid at once; Line applies them only to
            // the selected rows, one server call per row.
            switch (setGrantMode)
            {
                // Column mode is reached from btGrantAll_Click, from the PGPROC branch of
                // btGrantToColumn_Click, and from miGrantClick when the menu was opened by the
                // button.
                case ESetGrantMode.Column:
                    try
                    {
                        // The wait cursor and BeginUpdate are undone in the finally block, even
                        // when the server call throws.
                        Cursor.Current = Cursors.WaitCursor;
                        (olvGrid as ListView).BeginUpdate();

                        // выделенный элемент в гриде
                        int sel = olvGrid.SelectedIndex;

                        // The batch script collects one statement per row; it stays empty only
                        // when the grid has no rows.
                        string allSQLScripts = string.Empty;
                        // Column mode changes a copy of every row first, then sends all their
                        // statements to the server in one call.
                        foreach (OLVListItem item in olvGrid.Items)
                        {
                            // Only the clone is changed, so the row objects in the grid keep their
                            // old rights until the server's list replaces them.
                            GrantRelation grantRelation = (GrantRelation)((GrantRelation)item.RowObject).Clone();

                            // Rows that are not tables (the_table false) get only grant_execute
                            // for NONE or FY_EXECUTE. Table rows with NONE get all seven table
                            // rights. For example, NONE over a grid holding one function and one
                            // table sets execute on the first and select through truncate on the
                            // second. A table row with FY_EXECUTE matches no case below, so its
                            // clone is unchanged but its statement is still added.
                            if (!grantRelation.the_table && (grantType == EGrantType.NONE || grantType == EGrantType.FY_EXECUTE))
                            {
                                grantRelation.grant_execute = privilegeOption;
                            }
                            else if (grantType == EGrantType.NONE)
                            {
                                grantRelation.grant_select = grantRelation.grant_update = grantRelation.grant_delete = grantRelation.grant_insert = grantRelation.grant_references = grantRelation.grant_trigger = grantRelation.grant_truncate = privilegeOption;
                            }
                            else
                                switch (grantType)
                                {
                                    case EGrantType.TR_SELECT:
                                        grantRelation.grant_select = privilegeOption;
                                        break;

                                    case EGrantType.TR_UPDATE:
                                        grantRelation.grant_update = privilegeOption;
                                        break;
                                    case EGrantType.TR_INSERT:
                                        grantRelation.grant_insert = privilegeOption;
                                        break;
                                    case EGrantType.TR_DELETE:
                                        grantRelation.grant_delete = privilegeOption;
                                        break;
                                    case EGrantType.TR_REFERENCES:
                                        grantRelation.grant_references = privilegeOption;
                                        break;
                                    case EGrantType.TR_TRIGGER:
                                        grantRelation.grant_trigger = privilegeOption;
                                        break;
                                    case EGrantType.TR_TRUNCATE:
                                        grantRelation.grant_truncate = privilegeOption;
                                        break;
                                }

                            // Each row's statement comes from formatting its
                            // SQLUpdatePrivilegeString with the role name as the argument, and is
                            // appended to the batch.
                            allSQLScripts = string.Format("{0}{1}{2}",
                                                          allSQLScripts,
                                                          string.Format(grantRelation.SQLUpdatePrivilegeString, _curRole.role_name),
                                                          (string.IsNullOrEmpty(allSQLScripts) ? string.Empty : Environment.NewLine));
                        }
                        // With an empty grid there is no script, so no server call is made; only
                        // the selection is restored.
                        if (!string.IsNullOrEmpty(allSQLScripts))
                        {
                            bool result = false;
                            // The relation type is sent only for dlvRelations, and other grids
                            // send NONE. schemaID is _curRelation.rel_oid only for
                            // olvFuncDependences, otherwise 0. The "Все схемы" entry is sent as an
                            // empty schema name.
                            IEnumerable<GrantRelation> grs1 = _presenter.AdminService.GrantRelationApplyOpt(allSQLScripts,
                                                                                                            olvGrid == dlvRelations ? _relType : ERelationType.NONE,
                                                                                                            _curRole.role_name,
                                                                                                            out result,
                                                                                                            schemaID,
                                                                                                            _curSchema.schema_name == "Все схемы" ? string.Empty : _curSchema.schema_name);

                            // The grid is replaced with the returned list only when the list is
                            // not null and the whole script succeeded. Otherwise the rows keep
                            // their previous rights.
                            if (grs1 != null)
                                if (result)
                                {
                                    // Only a script the server applied in full goes to the log.
                                    this.PutToLog(allSQLScripts);

                                    // The old objects are cleared before the returned list is
                                    // bound, so the grid shows only the server's rows.
                                    olvGrid.ClearObjects();
                                    olvGrid.Objects = grs1.ToList();
                                }
                        }

                        // вернемся назад
                        if (sel <= (olvGrid.Items.Count - 1))
                            if (sel >= 0)
                                olvGrid.SelectedIndex = sel;
                    }
                    finally
                    {
                        // Restores the cursor and resumes painting; the saved selection was
                        // restored above, before this block.
                        Cursor.Current = Cursors.Default;
                        (olvGrid as ListView).EndUpdate();
                    }
                    break;


                // Line mode is reached from btGrantToLine_Click, and from miGrantClick when the
                // menu was opened by Enter in the grid.
                case ESetGrantMode.Line:
                    try
                    {
                    Cursor.Current = Cursors.WaitCursor;
                    (olvGrid as ListView).BeginUpdate();

                    // allGood is the out flag of each GrantRelationApply call. The loop condition
                    // stops at the first failed row, and rows applied before it stay applied.
                    bool allGood = true;
                    // Maps each original row object to the object the server returned, so the grid
                    // items can be updated after the loop.
                    Dictionary<GrantRelation, GrantRelation> relationsUpdated = new Dictionary<GrantRelation, GrantRelation>();

                    for (int i = 0; i < (olvGrid as ListView).SelectedItems.Count && allGood; i++)
                    {
                        OLVListItem selItem = (OLVListItem)(olvGrid as ListView).SelectedItems[i];
                        GrantRelation unchangedGrantRelation = (GrantRelation)selItem.RowObject;
                        // A null row object leaves the whole method, so rows already applied are
                        // not refreshed, sorted or filtered; the finally block still runs.
                        if (unchangedGrantRelation == null)
                            return;

                        // The clone is sent to the server, and the original is kept as the key for
                        // RefreshOlvItem.
                        GrantRelation changedGrantRelation = (GrantRelation)unchangedGrantRelation.Clone();
                        // An explicit right is set whatever the row kind, so TR_SELECT on a
                        // function row still sets grant_select.
                        switch (grantType)
                        {
                            case EGrantType.TR_SELECT:
                                changedGrantRelation.grant_select = privilegeOption;
                                break;

                            case EGrantType.TR_UPDATE:
                                changedGrantRelation.grant_update = privilegeOption;
                                break;

                            case EGrantType.TR_INSERT:
                                changedGrantRelation.grant_insert = privilegeOption;
                                break;

                            case EGrantType.TR_DELETE:
                                changedGrantRelation.grant_delete = privilegeOption;
                                break;

                            case EGrantType.FY_EXECUTE:
                                changedGrantRelation.grant_execute = privilegeOption;
                                break;

                            case EGrantType.TR_REFERENCES:
                                changedGrantRelation.grant_references = privilegeOption;
                                break;

                            case EGrantType.TR_TRIGGER:
                                changedGrantRelation.grant_trigger = privilegeOption;
                                break;

                            case EGrantType.TR_TRUNCATE:
                                changedGrantRelation.grant_truncate = privilegeOption;
                                break;

                            // NONE sets all seven table rights on a table row; any other row gets
                            // grant_execute, because grantType is NONE in this branch.
                            case EGrantType.NONE:
                                if (changedGrantRelation.the_table)
                                {
                                    changedGrantRelation.grant_select = changedGrantRelation.grant_update = changedGrantRelation.grant_delete = changedGrantRelation.grant_insert = changedGrantRelation.grant_references = changedGrantRelation.grant_trigger = changedGrantRelation.grant_truncate = privilegeOption;
                                }
                                else
                                    if (grantType == EGrantType.FY_EXECUTE || grantType == EGrantType.NONE)
                                    {
                                        changedGrantRelation.grant_execute = privilegeOption;
                                    }
                                break;
                        }

                        // Each row is applied alone, and GrantRelationApply writes success or
                        // failure into allGood.
                        GrantRelation changedGrantRelationResult = _presenter.AdminService.GrantRelationApply(changedGrantRelation,
                                                                                                              _curRole.role_name,
                                                                                                              out allGood);

                        // A row is logged and queued for refresh only when the server returned an
                        // object and reported success. A null result with success set keeps the
                        // loop going but records nothing.
                        if (changedGrantRelationResult != null)
                            if (allGood)
                            {
                                // The log holds the statement from the changed clone, formatted
                                // the same way as in Column mode.
                                PutToLog(string.Format(changedGrantRelation.SQLUpdatePrivilegeString, _curRole.role_name));
                                relationsUpdated.Add(unchangedGrantRelation, changedGrantRelationResult);
                            }

                    }

                    // Keys and Values of one dictionary enumerate in matching order, so index i
                    // pairs each original row with its result. Both arrays are rebuilt on each
                    // pass.
                    for (int i = 0; i < relationsUpdated.Count; i++)
                        RefreshOlvItem(olvGrid, relationsUpdated.Keys.ToArray()[i], relationsUpdated.Values.ToArray()[i], true);
                    // After the items are replaced, the grid is sorted by its first column and the
                    // filter is applied again: 0 for dlvRelations, 1 for any other grid.
                    olvGrid.Sort(0);
                    SetFilter(olvGrid == dlvRelations ? 0 : 1);

                    }
                    finally
                    {
                        (olvGrid as ListView).EndUpdate();
                        // The finally block undoes the BeginUpdate and the wait cursor, including
                        // on the early return for a null row.
                        Cursor.Current = Cursors.Default;
                    }
                    break;
            }
        }

        #endregion

        #region Common events

        /// <summary>
        /// Назначить полномочиe к линии
        /// </summary>
        private void btGrantToLine_Click(object sender, EventArgs e)
        {
            // Line mode needs a relation type, a saved role and a current relation before any
            // selected row is changed.
            if (_relType == ERelationType.NONE) return;
            if (_curRole == null) return;
            if (_curRole.is_new) return;
            if (_curRelation == null) return;
            // The radio buttons map to the option: rbDefault to POSTGRESQL_DEFAULT, rbWithGrant to
            // WITH_GRANT_OPTION, anything else to NONE. The other handlers repeat this mapping.
            EPrivilegeOption eOption;
            if (rbDefault.Checked)
            {
                eOption = EPrivilegeOption.POSTGRESQL_DEFAULT;
            }
            else if (rbWithGrant.Checked)
            {
                eOption = EPrivilegeOption.WITH_GRANT_OPTION;
            }
            else
            {
                eOption = EPrivilegeOption.NONE;
            }
            // NONE with Line mode gives each selected row of dlvRelations every right that fits
            // its kind.
            SetGrant(dlvRelations, eOption, EGrantType.NONE, ESetGrantMode.Line);
        }

        /// <summary>
        /// Назначить все полномочия ко всем строкам
        /// </summary>
        private void btGrantAll_Click(object sender, EventArgs e)
        {
            // No current relation is required here, because every row of dlvRelations is changed.
            if (_relType == ERelationType.NONE) return;
            if (_curRole == null) return;
            if (_curRole.is_new) return;

            EPrivilegeOption eOption;
            if (rbDefault.Checked)
            {
                eOption = EPrivilegeOption.POSTGRESQL_DEFAULT;
            }
            else if (rbWithGrant.Checked)
            {
                eOption = EPrivilegeOption.WITH_GRANT_OPTION;
            }
            else
            {
                eOption = EPrivilegeOption.NONE;
            }

            // NONE with Column mode sets all table rights on table rows and execute on the rest,
            // in one batch.
            SetGrant(dlvRelations, eOption, EGrantType.NONE, ESetGrantMode.Column);
        }

        /// <summary>
        /// Назначить полномочиe к колонке при помощи контекстного меню
        /// </summary>
        private void btGrantToColumn_Click(object sender, EventArgs e)
        {
            if (_relType == ERelationType.NONE) return;
            if (_curRole == null) return;
            if (_curRole.is_new) return;
            // issp is true for any relation type except PGPROC. The menu item at index 4 is shown
            // only for PGPROC, and every other item only for the other types.
            bool issp = _relType != ERelationType.PGPROC;

            {
                for (int i = 0; i < _cmGrant.Items.Count; i++)
                {
                    _cmGrant.Items[i].Visible = (i == 4 ? !issp : issp);
                }
            }

            Button btSender = (Button)sender;
            EPrivilegeOption eOption;
            // For PGPROC no menu is shown; execute is set on all rows directly in Column mode.
            if (_relType == ERelationType.PGPROC)
            {
                if (rbDefault.Checked)
                {
                    eOption = EPrivilegeOption.POSTGRESQL_DEFAULT;
                }
                else if (rbWithGrant.Checked)
                {
                    eOption = EPrivilegeOption.WITH_GRANT_OPTION;
                }
                else
                {
                    eOption = EPrivilegeOption.NONE;
                }
                SetGrant(dlvRelations, eOption, EGrantType.FY_EXECUTE, ESetGrantMode.Column);
            }
            else
            {
                // meButton makes miGrantClick use Column mode for the item picked from this menu.
                _menuEventer = EMenuEventer.meButton;
                // The menu opens just below the button, and the cursor is moved 15 pixels right
                // and down from that point.
                Point screen = pnRelationMenu.PointToScreen(btSender.Location);
                screen.Y += btSender.Height;
                Cursor.Position = new System.Drawing.Point(x: screen.X + 15, y: screen.Y + 15);
                _cmGrant.Show(screen);
            }
        }
        #endregion

        /// <summary>
        /// Назначить полномочие через контекстное меню
        /// </summary>
        private void dlvRelations_KeyPress(object sender, KeyPressEventArgs e)
        {
            // нажать <Enter>
            if (e.KeyChar == (byte)Keys.Enter)
            {
                if (_relType == ERelationType.NONE) return;
                if (_curRelation == null) return;

                // meContext makes miGrantClick use Line mode, so only the selected rows change.
                _menuEventer = EMenuEventer.meContext;
                // Item visibility follows the current relation's own type, while the branch below
                // follows _relType.
                bool issp = (_curRelation.relation_type != ERelationType.PGPROC);
                for (int i = 0; i < _cmGrant.Items.Count; i++)
                {
                    _cmGrant.Items[i].Visible = (i == 4 ? !issp : issp);
                }

                if (_relType == ERelationType.PGPROC)
                {
                    // For PGPROC the menu is skipped and miGrantClick is called with item 4 as the
                    // sender. Its Tag supplies the grant type.
                    miGrantClick(_cmGrant.Items[4], new EventArgs());
                }
                else
                {
                    // The menu opens 16 pixels below the position of the first selected item, with
                    // the cursor moved 15 pixels into it.
                    Point screen = (pnRelationMenu.PointToScreen((dlvRelations as ListView).SelectedItems[0].Position));
                    screen.Y += 16;
                    Cursor.Position = new System.Drawing.Point(x: screen.X + 15, y: screen.Y + 15);
                    _cmGrant.Show(screen);
                }
            }
        }

        /// <summary>
        /// Назначить полномочие, выбранное в контекстном меню
        /// </summary>
        private void miGrantClick(object sender, EventArgs e)
        {
            // Same guards as the buttons; a current relation is needed only when the menu came
            // from the grid's context path.
            if (_relType == ERelationType.NONE) return;
            if (_curRole == null) return;
            if (_curRole.is_new) return;
            if (_menuEventer == EMenuEventer.meContext && _curRelation == null) return;

            EPrivilegeOption eOption;
            if (rbDefault.Checked)
            {
                eOption = EPrivilegeOption.POSTGRESQL_DEFAULT;
            }
            else if (rbWithGrant.Checked)
            {
                eOption = EPrivilegeOption.WITH_GRANT_OPTION;
            }
            else
            {
                eOption = EPrivilegeOption.NONE;
            }

            // Each menu item's Tag holds an EGrantType value. Convert.ToInt32 accepts it whether
            // it is stored as a number or as text.
            EGrantType grantType = (EGrantType)Convert.ToInt32(((ToolStripItem)sender).Tag);
            // The mode follows whoever opened the menu: the button changes the whole column, the
            // context path changes the selected lines.
            if (_menuEventer == EMenuEventer.meButton)
                SetGrant(dlvRelations, eOption, grantType, ESetGrantMode.Column);
            else
                SetGrant(dlvRelations, eOption, grantType, ESetGrantMode.Line);
        }

        #region Public methods

        /// <summary>
        /// Выполнить экспорт списка пользователей
        /// </summary>
        private void btUsersExport_Click(object sender, EventArgs e)
        {
            {
                // The user must confirm, because the list covers the whole cluster; any answer
                // other than Yes cancels.
                DialogResult dr = Informant.ShowQuestion("ИС «Прометей»", "Перечень пользователей сформирован на уровне кластера." + Environment.NewLine +
                    Environment.NewLine + "Выполнить экспорт?");
                if (dr != DialogResult.Yes) return;
            }

            // Copies the grid's objects into a list; the cast in the foreach throws if any object
            // is not a PrometheusUser.
            List<PrometheusUser> lu = new List<PrometheusUser>();
            foreach (PrometheusUser pu in dlvRoles.Objects)
            {
                lu.Add(pu);
            }

            {
                // An empty grid shows a warning and writes no file.
                if (lu.Count.Equals(0))
                {
                    Informant.ShowWarning("Список пользователей пуст!", ButtonsSet.OK);
                    return;
                }

                /*
                 * Экспорт реестра
                 */
                SaveFileDialog sfdDatExport = sfdUsersExport;
                // The suggested name joins the filial name, with spaces changed to underscores,
                // and a zero-padded day-month-year. Day 5 and month 3 give "05-03-" followed by
                // the year.
                sfdDatExport.FileName = "Реестр_пользователей_" + _presenter.SettingService.GetHeatRegion().FilialName.Replace(" ", "_") + "_" +
                                        (DateTime.Now.Day < 10 ? "0" : "") + DateTime.Now.Day + "-" +
                                        (DateTime.Now.Month < 10 ? "0" : "") + DateTime.Now.Month + "-" +
                                        DateTime.Now.Year + ".xlsx";
                // Cancelling the dialog ends the export before any data is built.
                if (sfdUsersExport.ShowDialog() != DialogResult.OK) return;


                // данные будем сохранять в DataSet
                Cursor.Current = Cursors.WaitCursor;
                // Each user becomes one row of the table, and the extra ExcRowFormat column holds
                // that row's ExcelRowStyle as an int.
                DataSet ds = new DataSet("Реестр");
                DataTable dt1 = ds.Tables.Add("Пользователи");

                dt1.Columns.AddRange(new DataColumn[] {
                    new DataColumn("Логин", typeof(string)),
                    new DataColumn("ФИО", typeof(string)),
                    new DataColumn("Должность", typeof(string)),
                    new DataColumn("Группа Active Directory", typeof(string)),
                    new DataColumn("Набор прав", typeof(string)),
                    new DataColumn("ExcRowFormat", typeof(int))
                });

                {
                    // First pass: users with a display name, in the default row style. The postgres
                    // role is left out of both passes.
                    foreach (PrometheusUser pu in lu)
                    {
                        // Named users are added in grid order, apart from the postgres role.
                        if ((!pu.DisplayName.Equals(string.Empty)) && (!pu.role_name.Equals("postgres")))
                        {
                            string roleList = string.Empty;
                            foreach (string s in pu.participation)
                            {
                                // Group names are joined with ", "; "public" adds an empty entry
                                // in place of its name.
                                roleList = roleList + (roleList.Length == 0 ? "" : ", ") + (s.Equals("public") ? "" : s);
                            }

                            DataRow drow1 = dt1.NewRow();
                            drow1[0] = pu.user_name;
                            drow1[1] = pu.DisplayName;
                            drow1[2] = pu.Title;
                            drow1[3] = pu.UserGroupsToString();
                            drow1[4] = roleList;
                            // Named users get the default row style.
                            drow1[5] = ExcelRowStyle.ersDefault;
                            dt1.Rows.Add(drow1);
                        }
                    }

                    // Second pass: users with no display name, added after all named users and
                    // marked with the bad-row style.
                    foreach (PrometheusUser pu in lu)
                    {
                        // Users with no display name come after every named user.
                        if ((pu.DisplayName.Equals(string.Empty)) && (!pu.role_name.Equals("postgres")))
                        {
                            string roleList = string.Empty;
                            foreach (string s in pu.participation)
                            {
                                roleList = roleList + (roleList.Length == 0 ? "" : ", ") + (s.Equals("public") ? "" : s);
                            }

                            DataRow drow1 = dt1.NewRow();
                            drow1[0] = pu.user_name;
                            drow1[1] = pu.DisplayName;
                            drow1[2] = pu.Title;
                            drow1[3] = pu.UserGroupsToString();
                            drow1[4] = roleList;
                            // Unnamed users get the bad-row style so they stand out in the file.
                            drow1[5] = ExcelRowStyle.ersBad;
                            dt1.Rows.Add(drow1);
                        }
                    }
                }
                
                try
                {
                    // The wait cursor is reset on both success and failure, and an error is shown
                    // to the user instead of being thrown.
                    _presenter.ExcelService.Ds2Excel(sfdUsersExport.FileName, ds, true);
                    Cursor.Current = Cursors.Default;
                    Informant.ShowApply("Процесс экспорта списка пользователей завершен.");
                }
                catch (Exception exc)
                {
                    Cursor.Current = Cursors.Default;
                    Informant.ShowError(exc);
                }
            }
        }


        /// <summary>
        /// Применяется System.ComponentModel.Component.Dispose при закрытии кадра.
        /// Использовать, чтобы объявить свои собственные ресурсы для освобождения.
        /// В проекте выполняется освобождение presenter
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only when disposing is true are the presenter and the designer components disposed;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                // Освобождение presenter
                if (_presenter != null)
                    _presenter.Dispose();

                if (this.components != null)
                    this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
