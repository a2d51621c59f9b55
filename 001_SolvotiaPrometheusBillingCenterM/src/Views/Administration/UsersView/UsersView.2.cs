/*
 * Handles the role-administration view's actions: changing the owner of selected database objects,
 * editing function options, searching and filtering the role, relation and view lists, and setting
 * up grid columns. Owner and option changes follow one pattern. Each selected GrantRelation row is
 * changed in memory and passed to _presenter.AdminService.GrantRelationParamsApply with the
 * current role name. On success its SQL is logged and the list item refreshed; on failure the
 * change is undone. Search text lives in _searchStr: slots 0 and 1 follow the privilege tab's Tag
 * and slot 2 belongs to the roles list. SearchIn decides which list the search dialog targets, so
 * the key and button handlers set it before opening the dialog.
 */
using System;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.Infrastructure.Components;
using BrightIdeasSoftware;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    /// <summary>
    /// Представление работы с ролями
    /// </summary>
    public partial class UsersView : PrometheusView, IUsersView
    {
        /// <summary>
        /// Смена владельца выбранных объектов
        /// </summary>
        private void cbObjOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exits when the combo has no real selection or there is no current relation, whose
            // owner is used below as the reference value.
            if (cbObjOwner.SelectedIndex < 0 || cbObjOwner.SelectedItem == null || _curRelation == null) return;
            // The new owner is applied to every selected row of dlvRelations, so with no selection
            // there is nothing to change.
            if (dlvRelations.SelectedItems.Count == 0) return;
            PrometheusRole newOwner = (PrometheusRole)cbObjOwner.SelectedItem;
            // Picking the owner the current relation already has does nothing, so putting the
            // combo back on the old owner later does not start a new change.
            if (newOwner.role_name == _curRelation.table_owner) return;
            string sInfo = string.Empty;
            int iCount = 0;
            // The first pass only builds the confirmation text. Each row with a non-null RowObject
            // adds its upper-cased full name, and functions also add their argument list in
            // parentheses. Entries are joined by a comma and a newline, and iCount counts them.
            // For example, a table "a" and a function "b" with arguments "integer" give "A," then
            // "B(integer)" on the next line.
            foreach (OLVListItem li in dlvRelations.SelectedItems)
            {
                GrantRelation rel = (GrantRelation)li.RowObject;
                if (rel != null)
                {
                    iCount++;
                    string formattedName = rel.relation_type == ERelationType.rtRelation ? rel.table_full_name.ToUpper() : string.Format("{0}({1})", rel.table_full_name.ToUpper(), rel.func_arguments);
                    // The separator is added only when sInfo already holds a name, so the text
                    // never starts with a comma.
                    sInfo = string.Format("{0}{1}", sInfo, string.IsNullOrEmpty(sInfo) ? string.Empty : string.Format("{0}{1}", ",", System.Environment.NewLine));
                    sInfo = string.Format("{0}{1}", sInfo, formattedName);
                }
            }
            // If no selected row had a RowObject, no question is asked and nothing changes.
            if (string.IsNullOrEmpty(sInfo)) return;
            // The Russian word ending follows the count, "а" for one object and "ов" for several.
            // The object list sits between newlines after the new owner's name.
            sInfo = string.Format("Установить владельцем \"{0}\" объект{1}:{2}{3}{2}", newOwner.ToString(), iCount == 1 ? "а" : "ов", System.Environment.NewLine, sInfo);
            // With exactly one object the question also names the owner being replaced, taken from
            // _curRelation. With several objects a general "are you sure" is appended instead.
            if (iCount == 1)
                sInfo = string.Format("{1}{0}вместо \"{2}\"?",Environment.NewLine,sInfo,_curRelation.table_owner.ToUpper());
            else
                sInfo = string.Format("{1}{0}Вы уверены?", Environment.NewLine, sInfo);
            // Any answer other than Yes puts the combo back on the current relation's owner and
            // changes nothing. FindString matches the upper-cased owner name by the start of each
            // item's display text.
            if (Informant.ShowQuestion("Владелец метаобъекта изменён!", sInfo) != DialogResult.Yes)
            {
                cbObjOwner.SelectedIndex = cbObjOwner.FindString(_curRelation.table_owner.ToUpper());
                return;
            }
            // The wait cursor covers the service calls, and the finally block restores the default
            // cursor even if a call throws.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool mod = false;
                foreach (OLVListItem li in dlvRelations.SelectedItems)
                {
                    GrantRelation rel = (GrantRelation)li.RowObject;
                    if (rel != null)
                    {
                        // Rows that already belong to the new owner are skipped without a service
                        // call.
                        if (rel.table_owner != newOwner.role_name)
                        {
                            // The previous owner is kept so the row can be restored if the change
                            // is rejected.
                            string change_owner = rel.table_owner;
                            // The row is changed before the call and passed whole, with rpOwner
                            // naming the parameter to apply and the current role's name alongside.
                            rel.table_owner = newOwner.role_name;
                            GrantRelation result = _presenter.AdminService.GrantRelationParamsApply(rel,
                                                                                ERelationParamether.rpOwner, _curRole.role_name, out mod);
                            // A change counts as applied only when the result is non-null and mod
                            // is true. The row's owner-change SQL is then logged and its list item
                            // refreshed from the result.
                            if (result != null && mod != false)
                            {
                                PutToLog(rel.SQLUpdateRelationOwner);
                                RefreshOlvItem(dlvRelations, rel, result);
                            }
                            else
                            {
                                // On failure both the row and the combo go back to the old owner.
                                rel.table_owner = change_owner;
                                cbObjOwner.SelectedIndex = cbObjOwner.FindString(change_owner.ToUpper());
                            }
                            // The first failed row ends the loop, so the selected rows after it
                            // keep their owners, while rows already changed stay changed.
                            if (!mod) break;
                        }
                    }
                }
            }
            finally
            { System.Windows.Forms.Cursor.Current = Cursors.Default; }
        }
        /// <summary>
        /// Изменение опций функции
        /// </summary>
        private void funcOption_Changed(object sender, EventArgs e)
        {
            // No option changes are made without a current role or while that role is still new.
            if (_curRole == null) return;
            if (_curRole.is_new) return;
            // Each selected row is handled on its own. Its options are reloaded by rel_oid into
            // _funcOption, so the control's value is compared with freshly loaded values and not
            // with an earlier copy.
            foreach (OLVListItem lv in dlvRelations.SelectedItems)
            {
                GrantRelation rel = (GrantRelation)lv.RowObject;
                if (rel != null)
                {
                    bool mod = false;
                    _funcOption = _presenter.AdminService.GetFuncOptions(rel.rel_oid, out mod);
                    if (_funcOption != null)
                    {
                        // When GetFuncOptions reports mod as false, the row is skipped without any
                        // message.
                        if (mod)
                        {
                            bool canseUpdate = false;
                            // The runtime type of the sender decides which option changed. The
                            // combo sets volatility, cbDefiner sets security, and any other
                            // checkbox sets STRICT. canseUpdate becomes true only when the control
                            // differs from the loaded value, so an event that repeats the stored
                            // value does nothing.
                            switch (sender.GetType().ToString())
                            {
                                case "System.Windows.Forms.ComboBox":
                                    // Volatility is compared and stored as the combo's text.
                                    canseUpdate = _funcOption.fn_volatile != cbVolatile.Text;
                                    if (!canseUpdate) break;
                                    _funcOption.fn_volatile = cbVolatile.Text;
                                    break;
                                case "System.Windows.Forms.CheckBox":
                                    CheckBox dummy = (CheckBox)sender;
                                    // Only cbDefiner maps to fn_security; every other checkbox
                                    // that raises this handler is treated as the STRICT option.
                                    if (dummy == cbDefiner)
                                    {
                                        canseUpdate = _funcOption.fn_security != dummy.Checked;
                                        if (!canseUpdate) break;
                                        _funcOption.fn_security = dummy.Checked;
                                    }
                                    else
                                    {
                                        canseUpdate = _funcOption.fn_strict != dummy.Checked;
                                        if (canseUpdate)
                                        {
                                            // Confirmation is asked only when STRICT is being
                                            // switched on; the message says it can be removed only
                                            // by redefining the function. Declining unchecks the
                                            // box and leaves the whole handler, so the remaining
                                            // selected rows are not processed. The event raised by
                                            // unchecking then finds the box equal to the stored
                                            // false value.
                                            if (!_funcOption.fn_strict && 
                                                Informant.ShowQuestion("Подтвердите:", 
                                                string.Format("Установить опцию STRICT?{0}Убрать эту опцию можно только при переопределении функции.", Environment.NewLine)) != DialogResult.Yes)
                                            {
                                                dummy.Checked = false;
                                                return;
                                            }
                                            _funcOption.fn_strict = dummy.Checked;
                                        }
                                        break;
                                    }
                                    break;
                            }
                            if (canseUpdate)
                            {
                                // The option SQL is built for the function signature
                                // schema."name"(arguments), with only the name quoted. For
                                // example, schema public, name calc and arguments integer give
                                // public."calc"(integer). The SQL is stored on the row before the
                                // apply call.
                                rel.SQLUpdateFuncOptionsString = _funcOption.SQLFuncOptionsApply
                                    (string.Format(@"{0}.""{1}""({2})", rel.schema_name, rel.table_name, rel.func_arguments));
                                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                                try
                                {
                                    GrantRelation result = _presenter.AdminService.GrantRelationParamsApply(rel,
                                        ERelationParamether.rpFuncOptions, _curRole.role_name, out mod);
                                    // On success the stored SQL is logged and the item refreshed,
                                    // passing whether exactly one row is selected. On failure the
                                    // stored SQL is cleared from the row.
                                    if (result != null && mod != false)
                                    {
                                        PutToLog(rel.SQLUpdateFuncOptionsString);
                                        RefreshOlvItem(dlvRelations, rel, result, dlvRelations.SelectedItems.Count == 1);
                                    }
                                    else rel.SQLUpdateFuncOptionsString = string.Empty;
                                }
                                finally
                                {
                                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        ///  Показать окно ввода поискового запроса
        /// </summary>
        private void ShowQueryDialog()
        {
            // The dialog targets the roles list when SearchIn is roles, otherwise the relations
            // grid for tab Tag "0" and the views list for any other tab. An empty target list gets
            // no dialog.
            ObjectListView olv = SearchIn.Equals(ESearchIn.esInRoles) ? this.dlvRoles :
                                 tcPrivileges.SelectedTab.Tag.Equals("0") ? this.dlvRelations : this.olvViews;
            if (olv.Items.Count == 0) return;
            // A new borderless form holding a single textbox is built on each call and owned by
            // the first open form. KeyPreview lets the form's KeyDown handler see Escape and
            // Return typed in the textbox.
            Form dqForm = new Form();
            dqForm.Owner = Application.OpenForms[0];
            dqForm.Visible = false;
            dqForm.FormBorderStyle = FormBorderStyle.None;
            dqForm.StartPosition = FormStartPosition.Manual;
            dqForm.KeyPreview = true;
            dqForm.ShowInTaskbar = false;
            dqForm.Padding = new Padding(0);
            dqForm.BackColor = PrometheusColor.NavigationMenuBackColor;
            dqForm.MinimumSize = new System.Drawing.Size(256, 26);
            TextBox tqBox = new TextBox();
            tqBox.Parent = dqForm;
            tqBox.BackColor = System.Drawing.Color.WhiteSmoke;
            tqBox.Location = new System.Drawing.Point(3, 3);
            tqBox.Width = 250;
            // The form takes its size from the textbox: 250 wide plus a 3-pixel margin on each
            // side gives 256, the same as the MinimumSize width.
            dqForm.Height = tqBox.Height;
            dqForm.Width = tqBox.Width + 6;
            // Logic
            dqForm.Deactivate += new EventHandler(dqForm_Deactivate);
            dqForm.KeyDown += new KeyEventHandler(dqForm_KeyDown);
            // The box is prefilled with the stored search for its target before TextChanged is
            // attached, so the prefill does not trigger filtering.
            tqBox.Text = SearchIn.Equals(ESearchIn.esInRoles) ? _searchStr[2] : _searchStr[Convert.ToInt32(tcPrivileges.SelectedTab.Tag)];
            tqBox.TextChanged += new EventHandler(tqBox_TextChanged);
            if (SearchIn.Equals(ESearchIn.esInRoles))
            {
                // The dialog is centred over the roles list, using integer division of the size
                // difference, and raised by 16 pixels. For example, a list 400 wide and the
                // 256-wide form give an X offset of 72.
                Point sPoint = tlpRoles.PointToScreen(olv.Location);
                sPoint.X = sPoint.X + (int)Math.Truncate((double)((this.dlvRoles.Width - dqForm.Width) / 2));
                sPoint.Y = sPoint.Y - 16 + (int)Math.Truncate((double)((this.dlvRoles.Height - dqForm.Height) / 2));
                dqForm.Location = sPoint;
            }
            else
            {
                // For a privilege tab the centring uses the selected tab page's size, offset from
                // the list's location on screen relative to tcPrivileges.
                Point sPoint = tcPrivileges.PointToScreen(olv.Location);
                sPoint.X = sPoint.X + (int)Math.Truncate((double)((this.tcPrivileges.SelectedTab.Width - dqForm.Width) / 2));
                sPoint.Y = sPoint.Y - 16 + (int)Math.Truncate((double)((this.tcPrivileges.SelectedTab.Height - dqForm.Height) / 2));
                dqForm.Location = sPoint;
            }
            // The dialog is shown modeless, so the call returns at once. The form closes on
            // Escape, on Return or when it loses activation.
            dqForm.Show();
        }
        /// <summary>
        ///  Установить фильтр
        /// </summary>
        private void SetFilter(int index)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                TextMatchFilter t = null;
                // The index selects the list in the same layout as _searchStr: 1 is the views
                // list, 0 the relations grid and any other value the roles list.
                ObjectListView sou = index.Equals(1) ? this.olvViews : index.Equals(0) ? this.dlvRelations : this.dlvRoles;
                string sFind = _searchStr[index];
                // An empty search leaves t null, so assigning it to AdditionalFilter removes any
                // filter.
                if (!string.IsNullOrEmpty(sFind))
                {
                    t = TextMatchFilter.Contains(sou, sFind);
                }
                sou.AdditionalFilter = t;
                // Only the roles list gets a highlight renderer built from the filter. The
                // relation and view lists keep their current renderer.
                if (SearchIn.Equals(ESearchIn.esInRoles))
                {
                    HighlightTextRenderer highlightTextRenderer = new HighlightTextRenderer(t);
                    highlightTextRenderer.FillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(50, 197, 253));
                    sou.DefaultRenderer = highlightTextRenderer;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Изменить строку поиска
        /// </summary>
        private void tqBox_TextChanged(object sender, EventArgs e)
        {
            // Every edit is stored in the target's _searchStr slot. Relation and view lists are
            // filtered on each keystroke, while the roles list is filtered only when Return is
            // pressed.
            int index = SearchIn.Equals(ESearchIn.esInRoles) ? 2 : Convert.ToInt32(tcPrivileges.SelectedTab.Tag);
            _searchStr[index] = (sender as TextBox).Text;
            if (!SearchIn.Equals(ESearchIn.esInRoles)) SetFilter(index);
        }
        /// <summary>
        /// Закрыть поисковой диалог
        /// </summary>
        private void dqForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without applying anything. Already-typed relation or view text has
            // been filtered live and stays in effect.
            if (e.KeyData.Equals(Keys.Escape))
            {
                (sender as Form).Close();
            }
            // Return applies the roles filter from slot 2 when roles are the target, then closes
            // the dialog. Relation and view lists are already filtered at this point.
            if (e.KeyData.Equals(Keys.Return))
            {
                if (SearchIn.Equals(ESearchIn.esInRoles)) SetFilter(2);
                (sender as Form).Close();
            }
        }
        /// <summary>
        /// Событие клавиатуры на табе привелегий
        /// </summary>
        private void tcPrivileges_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key on the tab control switches the search target to relations. F3 opens the
            // dialog, F4 clears the current tab's search and its filter, and F5 reloads the grid
            // through the refresh handler for that tab.
            SearchIn = ESearchIn.esInRelations;
            int index = Convert.ToInt32(tcPrivileges.SelectedTab.Tag);
            if (e.KeyData == Keys.F3)
            {
                ShowQueryDialog();
            }
            if (e.KeyData == Keys.F4)
            {
                _searchStr[index] = string.Empty;
                SetFilter(index);
            }
            if (e.KeyData == Keys.F5)
            {
                if (tcPrivileges.SelectedTab.Tag.Equals("0"))
                    this.btRefresh_Click(sender, new EventArgs());
                else
                    this.btRefreshViews_Click(sender, new EventArgs());
            }
        }
        /// <summary>
        /// Закрыть поисковый запрос при отмене фокуса
        /// </summary>
        private void dqForm_Deactivate(object sender, EventArgs e)
        {
            (sender as Form).Close();
        }
        /// <summary>
        /// Фильтровать привелегии при нажатии на кнопку фильтра
        /// </summary>
        private void btFilter_Click(object sender, EventArgs e)
        {
            // The button toggles. With no stored search for the current tab it opens the dialog;
            // with a stored search it clears it and removes the filter.
            SearchIn = ESearchIn.esInRelations;
            int index = Convert.ToInt32(tcPrivileges.SelectedTab.Tag);
            string sFind = _searchStr[index];
            if (string.IsNullOrEmpty(sFind))
            {
                ShowQueryDialog();
                return;
            }
            _searchStr[index] = string.Empty;
            SetFilter(index);
        }
        /// <summary>
        /// Нажата кнопка "Фильтровать роли"
        /// </summary>
        private void btFindRole_Click(object sender, EventArgs e)
        {
            // Works the same way for the roles list using slot 2. SearchIn is set before
            // ShowQueryDialog so the dialog targets dlvRoles.
            string sFind = _searchStr[2];
            SearchIn = ESearchIn.esInRoles;
            if (string.IsNullOrEmpty(sFind))
            {
                ShowQueryDialog();
                return;
            }
            _searchStr[2] = string.Empty;
            SetFilter(2);
        }
        /// <summary>
        /// Отрисовать данные представления
        /// </summary>
        private void FillView()
        {
            // _cmScript is created here with no items. Each grant menu item carries a numeric
            // string Tag that is read by miGrantClick. The Tags are not in display order, so
            // handlers must use the Tag and not the item's position.
            _cmScript = new ContextMenuStrip();
            // Другие менюшки
            _cmGrant = new ContextMenuStrip();
            ToolStripItem t1 = _cmGrant.Items.Add("SELECT", null, miGrantClick);
            t1.Tag = Convert.ToString(0);
            t1 = _cmGrant.Items.Add("UPDATE", null, miGrantClick);
            t1.Tag = Convert.ToString(1);
            t1 = _cmGrant.Items.Add("INSERT", null, miGrantClick);
            t1.Tag = Convert.ToString(3);
            t1 = _cmGrant.Items.Add("DELETE", null, miGrantClick);
            t1.Tag = Convert.ToString(2);
            t1 = _cmGrant.Items.Add("EXECUTE", null, miGrantClick);
            t1.Tag = Convert.ToString(4);
            t1 = _cmGrant.Items.Add("REFERENCES", null, miGrantClick);
            t1.Tag = Convert.ToString(7);
            t1 = _cmGrant.Items.Add("TRIGGER", null, miGrantClick);
            t1.Tag = Convert.ToString(5);
            t1 = _cmGrant.Items.Add("TRUNCATE", null, miGrantClick);
            t1.Tag = Convert.ToString(6);
            // After the menus, the combos are filled and the grant mode is reset to poNone.
            // GrantMode_Check is then called directly to match the controls to that mode, and
            // finally the column getters are installed on the relations, function-dependency and
            // views grids.
            FillCombos();
            _grantMode = EPrivilegeOption.poNone;
            GrantMode_Check(this, new EventArgs());
            AspectDLV(dlvRelations);
            AspectDLV(olvFuncDependences);
            AspectDLVViews();
        }
        /// <summary>
        /// Заполнить комбо-списки
        /// </summary>
        private void FillCombos()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Fills the role-type and relation-type combos with fixed captions and selects the
            // first entry of each.
            cbRoleType.Items.Add(@"Роли");
            cbRoleType.Items.Add(@"Пользователи");
            cbRoleType.SelectedIndex = 0;
            cbRelationTypes.Items.Add(@"Таблицы, просмотры");
            cbRelationTypes.Items.Add(@"Функции");
            cbRelationTypes.SelectedIndex = 0;
            List<PrometheusSchema> temp = _presenter.GetShemas();
            // A pseudo-schema with the caption "all schemas" is placed first in the list and
            // selected by default. The list always has at least this entry after the insert.
            temp.Insert(0, new PrometheusSchema(){schema_name = @"Все схемы"});
            cbSchemes.Items.AddRange(temp.ToArray());
            if (temp.Count > 0) cbSchemes.SelectedIndex = 0;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // tiLoad is enabled only after every combo has been filled.
            tiLoad.Enabled = true;
        }
        /// <summary>
        /// Аспектировать таблицу данных
        /// </summary>
        private void AspectDLV(ObjectListView olvGrid)
        {
            // Columns are processed from index 2 onward; the first two columns keep their existing
            // settings.
            for (int i = 2; i < olvGrid.Columns.Count; i++)
            {
                OLVColumn c = (OLVColumn)olvGrid.Columns[i];
                // Отображение аргументов
                if (c.AspectName == "func_arguments")
                {
                    c.AspectToStringConverter = delegate(object x)
                    {
                        // The argument column shows the argument count in parentheses before the
                        // list, counted as commas plus one. For example, "integer, text" is shown
                        // as "(2) integer, text", and an empty value is shown as an empty string.
                        string arguments = x.ToString();
                        if (string.IsNullOrEmpty(arguments)) return string.Empty;
                        return string.Format(@"({1}) {0}", arguments,
                            new System.Text.RegularExpressions.Regex(",").Matches(arguments).Count + 1);
                    };
                }
                // Скрыть описания таблиц
                else if (c.AspectName != "table_description")
                    c.AspectToStringConverter = delegate(object x) { return string.Empty; };
                // Each privilege column reads the matching grant_ field of GrantRelation for both
                // its value and its image. Each ImageGetter is created once, kept in its field and
                // reused when AspectDLV runs for the next grid.
                switch (c.AspectName)
                {
                    case "grant_select":
                        // Виды привелегий
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_select; };
                        c.ImageGetter = _selectImageGetter ?? (_selectImageGetter = delegate(object x) { return ((GrantRelation)x).grant_select; });
                        break;
                    case "grant_update":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_update; };
                        c.ImageGetter = _updateImageGetter ?? (_updateImageGetter = delegate(object x) { return ((GrantRelation)x).grant_update; });
                        break;
                    case "grant_insert":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_insert; };
                        c.ImageGetter = _insertImageGetter ?? (_insertImageGetter = delegate(object x) { return ((GrantRelation)x).grant_insert; });
                        break;
                    case "grant_delete":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_delete; };
                        c.ImageGetter = _deleteImageGetter ?? (_deleteImageGetter = delegate(object x) { return ((GrantRelation)x).grant_delete; });
                        break;
                    case "grant_execute":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_execute; };
                        c.ImageGetter = _executeImageGetter ?? (_executeImageGetter = delegate(object x) { return ((GrantRelation)x).grant_execute; });
                        break;
                    case "grant_references":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_references; };
                        c.ImageGetter = _referencesImageGetter ?? (_referencesImageGetter = delegate(object x) { return ((GrantRelation)x).grant_references; });
                        break;
                    case "grant_trigger":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_trigger; };
                        c.ImageGetter = _triggerImageGetter ?? (_triggerImageGetter = delegate(object x) { return ((GrantRelation)x).grant_trigger; });
                        break;
                    case "grant_truncate":
                        c.AspectGetter = delegate(object x) { return ((GrantRelation)x).grant_truncate; };
                        c.ImageGetter = _truncateImageGetter ?? (_truncateImageGetter = delegate(object x) { return ((GrantRelation)x).grant_truncate; });
                        break;
                }
            }
            ChangeHotStyle(olvGrid);
        }
        /// <summary>
        /// Аспектировать таблицу данных представлений
        /// </summary>
        private void AspectDLVViews()
        {
            // The access column shows no text, only an image chosen from the access value. A value
            // of 1 selects image 15, and any other value is used as the image index directly.
            access.AspectToStringConverter = delegate(object x) { return string.Empty; };
            access.AspectGetter = delegate(object x) { return ((PrometheusViewAccess)x).access; };
            access.ImageGetter = delegate(object x)
            {
                int i = ((PrometheusViewAccess)x).access;
                return i == 1 ? 15 : i;
            };
            ChangeHotStyle(olvViews);
        }
        /// <summary>
        /// Загрузить имена ролей
        /// </summary>
        private void FillRoles()
        {
            // The list is cleared inside BeginUpdate, and the finally block always calls EndUpdate
            // and restores the cursor, even if loading throws.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            this.dlvRoles.BeginUpdate();
            this.dlvRoles.ClearObjects();
            try
            {
                bool retval = false;
                _allRoles.Clear();
                IEnumerable<PrometheusRole> roles = _presenter.AdminService.GetRoles(out retval, _cRoleType);
                // When the first query fails or returns nothing, the list and _allRoles both stay
                // empty.
                if (retval && roles != null && roles.Count() > 0)
                {
                    // In role mode the list shows roles, and _allRoles is filled from a second
                    // query for users. retval is reset before that second query so its outcome is
                    // judged alone.
                    if (_cRoleType == ERoleType.rtRole)
                    {
                        dlvRoles.Objects = roles;
                        retval = false;
                        IEnumerable<PrometheusRole> userRoles = _presenter.AdminService.GetRoles(out retval, ERoleType.rtUser);
                        if (retval && userRoles != null && userRoles.Count() > 0)
                        {
                            _allRoles.AddRange(userRoles.ToArray());
                        }
                    }
                    else
                    {
                        // In user mode the loaded entries go into _allRoles as they are and are
                        // shown in the list wrapped as PrometheusUser objects.
                        _allRoles.AddRange(roles.ToArray());
                        List<PrometheusUser> users = new List<PrometheusUser>();
                        foreach (PrometheusRole pr in roles)
                        {
                            PrometheusUser pu = new PrometheusUser(pr);
                            users.Add(pu);
                        }
                        dlvRoles.Objects = users;
                    }
                    // This checks the collection shown in the list.
                    if (roles.Count() > 0)
                    {
                        // The first row is selected and focus is moved to the list, so the first
                        // role or user becomes current.
                        dlvRoles.SelectedIndex = 0;
                        this.dlvRoles.Focus();
                        this.dlvRoles.Select();
                    }
                }
            }
            finally
            {
                this.dlvRoles.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Установить горячий стиль
        /// </summary>
        private void ChangeHotStyle(ObjectListView olvGrid)
        {
            // Turns on translucent hot-item tracking, full-row and translucent selection, and
            // turns off the Explorer theme.
            olvGrid.UseTranslucentHotItem = true;
            olvGrid.UseHotItem = true;
            olvGrid.FullRowSelect = true;
            olvGrid.UseExplorerTheme = false;
            olvGrid.UseTranslucentSelection = true;
        }
        /// <summary>
        /// Измеение колонки в источнике данных
        /// </summary>
        private void olv_HotItemChanged(object sender, HotItemChangedEventArgs e)
        {
            // Records the grid under the mouse and, in _colAddress, the hot column, where -1 means
            // there is no usable cell. A null sender also clears _colAddress.
            _activeOlv = sender;
            if (sender == null)
            {
                _colAddress = -1;
                return;
            }
            // Only hits on a cell's image or inside a cell count; any other hit location gives -1.
            HitTestLocation hl = e.HotCellHitLocation;
            if (hl == HitTestLocation.Image || hl == HitTestLocation.InCell)
                _colAddress = e.HotColumnIndex;
            else
                _colAddress = -1;
            if (_colAddress == -1) return;
            // Relation and function-dependency grids accept columns 2 through 9, and the views
            // list accepts only column 1. For example, hot column 10 in dlvRelations gives -1. Any
            // other grid keeps the raw column index.
            if (sender.Equals(this.dlvRelations) || sender.Equals(this.olvFuncDependences))
                _colAddress = _colAddress < 2 || _colAddress >= 10 ? -1 : _colAddress;
            else if (sender.Equals(this.olvViews))
                _colAddress = _colAddress != 1 ? -1 : _colAddress;
        }
    }
}
