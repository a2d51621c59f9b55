/*
 * Builds the users and access-rights screen: a role list on the left, and on the right a tab
 * control holding rights grids for database objects and for forms, with a grant and revoke context
 * menu for dependencies.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Solvotia.Prometheus.Infrastructure.Library;
    using Solvotia.Prometheus.Infrastructure.Components;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView;
    using System.Drawing;

    #region UsersView class

    /// <summary>
    /// Представление окна пользователей , прав доступа
    /// </summary>
    public partial class UsersView : PrometheusView, IUsersView
    {
        #region Конструктор и диструктор

        #region InitializeComponent

        /// <summary>
        /// Revoke buttons reuse the grant click handlers and share Tag values ("horisontal",
        /// "vertical", "full") with them. Each "current object" and "all objects" menu item carries
        /// Tag "0" or "1", and all of them go to one click handler.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersView));
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnRoles = new System.Windows.Forms.Panel();
			this.tlpRoles = new System.Windows.Forms.TableLayoutPanel();
			this.dlvRoles = new BrightIdeasSoftware.ObjectListView();
			this.dlv_name = new BrightIdeasSoftware.OLVColumn();
			this.ilMode = new System.Windows.Forms.ImageList(this.components);
			this.pnRoleEditor = new System.Windows.Forms.Panel();
			this.pnRoleMenu = new System.Windows.Forms.Panel();
			this.btUsersExport = new System.Windows.Forms.Button();
			this.btFindRole = new System.Windows.Forms.Button();
			this.btDrop = new System.Windows.Forms.Button();
			this.lbRoleType = new System.Windows.Forms.Label();
			this.btRoleAdd = new System.Windows.Forms.Button();
			this.btRoleRefresh = new System.Windows.Forms.Button();
			this.cbRoleType = new System.Windows.Forms.ComboBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tiLoad = new System.Windows.Forms.Timer(this.components);
			this.sfdExport = new System.Windows.Forms.SaveFileDialog();
			this.ttUserView = new System.Windows.Forms.ToolTip(this.components);
			this.rbDefault = new System.Windows.Forms.RadioButton();
			this.rbWithGrant = new System.Windows.Forms.RadioButton();
			this.rbRevoke = new System.Windows.Forms.RadioButton();
			this.btGrantToLine = new System.Windows.Forms.Button();
			this.btGrantToColumn = new System.Windows.Forms.Button();
			this.btGrantAll = new System.Windows.Forms.Button();
			this.btRevokeToLine = new System.Windows.Forms.Button();
			this.btRevokeToColumn = new System.Windows.Forms.Button();
			this.btRevokeToAll = new System.Windows.Forms.Button();
			this.btRefresh = new System.Windows.Forms.Button();
			this.btExportScript = new System.Windows.Forms.Button();
			this.cbObjOwner = new System.Windows.Forms.ComboBox();
			this.cbVolatile = new System.Windows.Forms.ComboBox();
			this.cbStrict = new System.Windows.Forms.CheckBox();
			this.cbDefiner = new System.Windows.Forms.CheckBox();
			this.tbTableDescription = new System.Windows.Forms.TextBox();
			this.btExportScript1 = new System.Windows.Forms.Button();
			this.btRefreshViews = new System.Windows.Forms.Button();
			this.btRevokeGrantsToAllViews = new System.Windows.Forms.Button();
			this.btAddGrantsToAllViews = new System.Windows.Forms.Button();
			this.btRevokeGrant = new System.Windows.Forms.Button();
			this.btAddGrant = new System.Windows.Forms.Button();
			this.btFilter = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btHide = new System.Windows.Forms.Button();
			this.cbRelationTypes = new System.Windows.Forms.ComboBox();
			this.cbSchemes = new System.Windows.Forms.ComboBox();
			this.lbRelationTypes = new System.Windows.Forms.Label();
			this.lbSchemes = new System.Windows.Forms.Label();
			this.pnRelationMenu = new System.Windows.Forms.Panel();
			this.pnDescription = new System.Windows.Forms.Panel();
			this.tcFuncDetails = new System.Windows.Forms.TabControl();
			this.tpDescription = new System.Windows.Forms.TabPage();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.gbAdditional = new System.Windows.Forms.GroupBox();
			this.pnFuncOptions = new System.Windows.Forms.Panel();
			this.lbVolatile = new System.Windows.Forms.Label();
			this.lbObjOvner = new System.Windows.Forms.Label();
			this.tpDependences = new System.Windows.Forms.TabPage();
			this.olvFuncDependences = new BrightIdeasSoftware.ObjectListView();
			this.dep_table_full_name = new BrightIdeasSoftware.OLVColumn();
			this.dep_table_owner = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_select = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_update = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_insert = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_delete = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_execute = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_references = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_trigger = new BrightIdeasSoftware.OLVColumn();
			this.dep_grant_truncate = new BrightIdeasSoftware.OLVColumn();
			this.dep_func_arguments = new BrightIdeasSoftware.OLVColumn();
			this.dep_table_description = new BrightIdeasSoftware.OLVColumn();
			this.cmDependences = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miGrant = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantAllCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantAllAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miSep01 = new System.Windows.Forms.ToolStripSeparator();
			this.miGrantSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantSelectCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantUpdateCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantUpdateAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantInsertCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantInsertAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantDeleteCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantExecute = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantExecuteCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantExecuteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantReference = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantReferenceCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantReferenceAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantTrigger = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantTriggerCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantTriggerAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantTruncate = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantTruncateCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantTruncateAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWith = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithAllCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithAllAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miSep02 = new System.Windows.Forms.ToolStripSeparator();
			this.miGrantWithSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithSelectCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithUpdateCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithUpdateAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithInsertCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithInsertAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithDeleteCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithExecute = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithExecuteCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithExecuteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithReference = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithReferenceCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithReferenceAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithTrigger = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithTriggerCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithTriggerAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithTruncate = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithTruncateCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miGrantWithTruncateAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevoke = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeAllCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeAllAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miSep03 = new System.Windows.Forms.ToolStripSeparator();
			this.miRevokeSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeSelectCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeUpdateCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeUpdateAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeInsertCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeInsertAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeDeleteCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeExecute = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeExecuteCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeExecuteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeReference = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeReferenceCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeReferenceAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeTrigger = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeTriggerCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeTriggerAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeTruncate = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeTruncateCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.miRevokeTruncateAll = new System.Windows.Forms.ToolStripMenuItem();
			this.dlvRelations = new BrightIdeasSoftware.ObjectListView();
			this.table_full_name = new BrightIdeasSoftware.OLVColumn();
			this.table_owner = new BrightIdeasSoftware.OLVColumn();
			this.grant_select = new BrightIdeasSoftware.OLVColumn();
			this.grant_update = new BrightIdeasSoftware.OLVColumn();
			this.grant_insert = new BrightIdeasSoftware.OLVColumn();
			this.grant_delete = new BrightIdeasSoftware.OLVColumn();
			this.grant_execute = new BrightIdeasSoftware.OLVColumn();
			this.grant_references = new BrightIdeasSoftware.OLVColumn();
			this.grant_trigger = new BrightIdeasSoftware.OLVColumn();
			this.grant_truncate = new BrightIdeasSoftware.OLVColumn();
			this.col_func_arguments = new BrightIdeasSoftware.OLVColumn();
			this.pnRelations = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.tcPrivileges = new System.Windows.Forms.TabControl();
			this.tpRelations = new System.Windows.Forms.TabPage();
			this.tpViews = new System.Windows.Forms.TabPage();
			this.olvViews = new BrightIdeasSoftware.ObjectListView();
			this.view_name = new BrightIdeasSoftware.OLVColumn();
			this.access = new BrightIdeasSoftware.OLVColumn();
			this.details_name = new BrightIdeasSoftware.OLVColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btOpenUsersViewManual = new System.Windows.Forms.Button();
			this.sfdUsersExport = new System.Windows.Forms.SaveFileDialog();
			this.pnRoles.SuspendLayout();
			this.tlpRoles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dlvRoles)).BeginInit();
			this.pnRoleMenu.SuspendLayout();
			this.pnRelationMenu.SuspendLayout();
			this.pnDescription.SuspendLayout();
			this.tcFuncDetails.SuspendLayout();
			this.tpDescription.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.gbAdditional.SuspendLayout();
			this.pnFuncOptions.SuspendLayout();
			this.tpDependences.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.olvFuncDependences)).BeginInit();
			this.cmDependences.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dlvRelations)).BeginInit();
			this.pnRelations.SuspendLayout();
			this.tcPrivileges.SuspendLayout();
			this.tpRelations.SuspendLayout();
			this.tpViews.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.olvViews)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblTitle.ForeColor = System.Drawing.Color.Navy;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(1128, 34);
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "Пользователи, права доступа";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnRoles
			// 
			this.pnRoles.Controls.Add(this.tlpRoles);
			this.pnRoles.Controls.Add(this.pnRoleMenu);
			this.pnRoles.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnRoles.Location = new System.Drawing.Point(0, 34);
			this.pnRoles.Margin = new System.Windows.Forms.Padding(0);
			this.pnRoles.Name = "pnRoles";
			this.pnRoles.Size = new System.Drawing.Size(360, 619);
			this.pnRoles.TabIndex = 0;
			// 
			// tlpRoles
			// 
			this.tlpRoles.ColumnCount = 1;
			this.tlpRoles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpRoles.Controls.Add(this.dlvRoles, 0, 0);
			this.tlpRoles.Controls.Add(this.pnRoleEditor, 0, 1);
			this.tlpRoles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpRoles.Location = new System.Drawing.Point(0, 30);
			this.tlpRoles.Name = "tlpRoles";
			this.tlpRoles.RowCount = 2;
			this.tlpRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 325F));
			this.tlpRoles.Size = new System.Drawing.Size(360, 589);
			this.tlpRoles.TabIndex = 1;
			// 
			// dlvRoles
			// 
			this.dlvRoles.AllColumns.Add(this.dlv_name);
			this.dlvRoles.AllowColumnReorder = true;
			this.dlvRoles.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dlvRoles.CellEditUseWholeCell = false;
			this.dlvRoles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dlv_name});
			this.dlvRoles.Cursor = System.Windows.Forms.Cursors.Default;
			this.dlvRoles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dlvRoles.EmptyListMsg = "";
			this.dlvRoles.Font = new System.Drawing.Font("Calibri", 11F);
			this.dlvRoles.FullRowSelect = true;
			this.dlvRoles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.dlvRoles.HideSelection = false;
			this.dlvRoles.LabelWrap = false;
			this.dlvRoles.Location = new System.Drawing.Point(3, 3);
			this.dlvRoles.MenuLabelColumns = "Колонки";
			this.dlvRoles.MenuLabelGroupBy = "Группировать по \'{0}\'";
			this.dlvRoles.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
			this.dlvRoles.MenuLabelSelectColumns = "Выбрать колонки...";
			this.dlvRoles.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
			this.dlvRoles.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
			this.dlvRoles.MenuLabelTurnOffGroups = "Выключить группы";
			this.dlvRoles.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
			this.dlvRoles.MenuLabelUnsort = "Убрать сортировку";
			this.dlvRoles.MultiSelect = false;
			this.dlvRoles.Name = "dlvRoles";
			this.dlvRoles.OverlayText.Text = "";
			this.dlvRoles.SelectAllOnControlA = false;
			this.dlvRoles.ShowCommandMenuOnRightClick = true;
			this.dlvRoles.ShowGroups = false;
			this.dlvRoles.Size = new System.Drawing.Size(354, 258);
			this.dlvRoles.SmallImageList = this.ilMode;
			this.dlvRoles.SortGroupItemsByPrimaryColumn = false;
			this.dlvRoles.TabIndex = 1;
			this.dlvRoles.TintSortColumn = true;
			this.dlvRoles.UseCellFormatEvents = true;
			this.dlvRoles.UseCompatibleStateImageBehavior = false;
			this.dlvRoles.UseFiltering = true;
			this.dlvRoles.UseHotItem = true;
			this.dlvRoles.UseOverlays = false;
			this.dlvRoles.View = System.Windows.Forms.View.Details;
			this.dlvRoles.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvRoles_FormatRow);
			this.dlvRoles.SelectedIndexChanged += new System.EventHandler(this.dlvRoles_SelectedIndexChanged);
			// 
			// dlv_name
			// 
			this.dlv_name.AspectName = "dlv_name";
			this.dlv_name.AspectToStringFormat = "";
			this.dlv_name.IsEditable = false;
			this.dlv_name.Width = 350;
			// 
			// ilMode
			// 
			this.ilMode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMode.ImageStream")));
			this.ilMode.TransparentColor = System.Drawing.Color.Transparent;
			// The pictures are blank placeholders: the empty resx gives no image stream, so the list gets one blank image a key.
			for (int i = 0; i < 17; i++) this.ilMode.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.ilMode.Images.SetKeyName(0, "4.png");
			this.ilMode.Images.SetKeyName(1, "5.png");
			this.ilMode.Images.SetKeyName(2, "6.png");
			this.ilMode.Images.SetKeyName(3, "7.ico");
			this.ilMode.Images.SetKeyName(4, "8.ico");
			this.ilMode.Images.SetKeyName(5, "9.ico");
			this.ilMode.Images.SetKeyName(6, "10.ico");
			this.ilMode.Images.SetKeyName(7, "11.ico");
			this.ilMode.Images.SetKeyName(8, "12.ico");
			this.ilMode.Images.SetKeyName(9, "13.png");
			this.ilMode.Images.SetKeyName(10, "14.png");
			this.ilMode.Images.SetKeyName(11, "15.png");
			this.ilMode.Images.SetKeyName(12, "56.png");
			this.ilMode.Images.SetKeyName(13, "29.png");
			this.ilMode.Images.SetKeyName(14, "19.png");
			this.ilMode.Images.SetKeyName(15, "star.png");
			this.ilMode.Images.SetKeyName(16, "78.png");
			// 
			// pnRoleEditor
			// 
			this.pnRoleEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnRoleEditor.Location = new System.Drawing.Point(0, 264);
			this.pnRoleEditor.Margin = new System.Windows.Forms.Padding(0);
			this.pnRoleEditor.Name = "pnRoleEditor";
			this.pnRoleEditor.Size = new System.Drawing.Size(360, 325);
			this.pnRoleEditor.TabIndex = 2;
			// 
			// pnRoleMenu
			// 
			this.pnRoleMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.pnRoleMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnRoleMenu.Controls.Add(this.btUsersExport);
			this.pnRoleMenu.Controls.Add(this.btFindRole);
			this.pnRoleMenu.Controls.Add(this.btDrop);
			this.pnRoleMenu.Controls.Add(this.lbRoleType);
			this.pnRoleMenu.Controls.Add(this.btRoleAdd);
			this.pnRoleMenu.Controls.Add(this.btRoleRefresh);
			this.pnRoleMenu.Controls.Add(this.cbRoleType);
			this.pnRoleMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnRoleMenu.Location = new System.Drawing.Point(0, 0);
			this.pnRoleMenu.Margin = new System.Windows.Forms.Padding(0);
			this.pnRoleMenu.Name = "pnRoleMenu";
			this.pnRoleMenu.Size = new System.Drawing.Size(360, 30);
			this.pnRoleMenu.TabIndex = 0;
			// 
			// btUsersExport
			// 
			this.btUsersExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btUsersExport.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btUsersExport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btUsersExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btUsersExport.ImageIndex = 16;
			this.btUsersExport.ImageList = this.ilMode;
			this.btUsersExport.Location = new System.Drawing.Point(223, 3);
			this.btUsersExport.Name = "btUsersExport";
			this.btUsersExport.Size = new System.Drawing.Size(23, 23);
			this.btUsersExport.TabIndex = 2;
			this.ttUserView.SetToolTip(this.btUsersExport, "Экспорт списка\r\nпользователей в Excel");
			this.btUsersExport.UseVisualStyleBackColor = false;
			this.btUsersExport.Visible = false;
			this.btUsersExport.Click += new System.EventHandler(this.btUsersExport_Click);
			// 
			// btFindRole
			// 
			this.btFindRole.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btFindRole.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFindRole.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btFindRole.ImageIndex = 14;
			this.btFindRole.ImageList = this.ilMode;
			this.btFindRole.Location = new System.Drawing.Point(331, 3);
			this.btFindRole.Name = "btFindRole";
			this.btFindRole.Size = new System.Drawing.Size(23, 23);
			this.btFindRole.TabIndex = 6;
			this.ttUserView.SetToolTip(this.btFindRole, "Поиск роли");
			this.btFindRole.UseVisualStyleBackColor = false;
			this.btFindRole.Click += new System.EventHandler(this.btFindRole_Click);
			// 
			// btDrop
			// 
			this.btDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDrop.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btDrop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDrop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btDrop.ImageIndex = 11;
			this.btDrop.ImageList = this.ilMode;
			this.btDrop.Location = new System.Drawing.Point(304, 3);
			this.btDrop.Name = "btDrop";
			this.btDrop.Size = new System.Drawing.Size(23, 23);
			this.btDrop.TabIndex = 5;
			this.ttUserView.SetToolTip(this.btDrop, "Удалить роль (пользователя)");
			this.btDrop.UseVisualStyleBackColor = false;
			this.btDrop.Click += new System.EventHandler(this.btDrop_Click);
			// 
			// lbRoleType
			// 
			this.lbRoleType.AutoSize = true;
			this.lbRoleType.BackColor = System.Drawing.Color.Transparent;
			this.lbRoleType.Location = new System.Drawing.Point(1, 8);
			this.lbRoleType.Name = "lbRoleType";
			this.lbRoleType.Size = new System.Drawing.Size(56, 13);
			this.lbRoleType.TabIndex = 0;
			this.lbRoleType.Text = "Ви&д роли:";
			// 
			// btRoleAdd
			// 
			this.btRoleAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btRoleAdd.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRoleAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRoleAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRoleAdd.ImageIndex = 9;
			this.btRoleAdd.ImageList = this.ilMode;
			this.btRoleAdd.Location = new System.Drawing.Point(277, 3);
			this.btRoleAdd.Name = "btRoleAdd";
			this.btRoleAdd.Size = new System.Drawing.Size(23, 23);
			this.btRoleAdd.TabIndex = 4;
			this.ttUserView.SetToolTip(this.btRoleAdd, "Добавить роль (пользователя)");
			this.btRoleAdd.UseVisualStyleBackColor = false;
			this.btRoleAdd.Click += new System.EventHandler(this.btRoleAdd_Click);
			// 
			// btRoleRefresh
			// 
			this.btRoleRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btRoleRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRoleRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRoleRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRoleRefresh.ImageIndex = 12;
			this.btRoleRefresh.ImageList = this.ilMode;
			this.btRoleRefresh.Location = new System.Drawing.Point(250, 3);
			this.btRoleRefresh.Name = "btRoleRefresh";
			this.btRoleRefresh.Size = new System.Drawing.Size(23, 23);
			this.btRoleRefresh.TabIndex = 3;
			this.ttUserView.SetToolTip(this.btRoleRefresh, "Обновить список ролей");
			this.btRoleRefresh.UseVisualStyleBackColor = false;
			this.btRoleRefresh.Click += new System.EventHandler(this.btRoleRefresh_Click);
			// 
			// cbRoleType
			// 
			this.cbRoleType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRoleType.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbRoleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRoleType.FormattingEnabled = true;
			this.cbRoleType.Location = new System.Drawing.Point(57, 4);
			this.cbRoleType.Name = "cbRoleType";
			this.cbRoleType.Size = new System.Drawing.Size(160, 21);
			this.cbRoleType.TabIndex = 1;
			this.cbRoleType.SelectedIndexChanged += new System.EventHandler(this.cbRoleType_SelectedIndexChanged);
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Location = new System.Drawing.Point(360, 34);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(6, 619);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// tiLoad
			// 
			this.tiLoad.Interval = 250;
			this.tiLoad.Tick += new System.EventHandler(this.tiLoad_Tick);
			// 
			// sfdExport
			// 
			this.sfdExport.Filter = "SQL скрипт|*.sql";
			this.sfdExport.Title = "Укажите имя файла:";
			// 
			// rbDefault
			// 
			this.rbDefault.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbDefault.BackColor = System.Drawing.Color.WhiteSmoke;
			this.rbDefault.Cursor = System.Windows.Forms.Cursors.Hand;
			this.rbDefault.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.rbDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbDefault.ImageIndex = 0;
			this.rbDefault.ImageList = this.ilMode;
			this.rbDefault.Location = new System.Drawing.Point(451, 2);
			this.rbDefault.Name = "rbDefault";
			this.rbDefault.Size = new System.Drawing.Size(23, 23);
			this.rbDefault.TabIndex = 4;
			this.ttUserView.SetToolTip(this.rbDefault, "Режим установки прав");
			this.rbDefault.UseVisualStyleBackColor = false;
			this.rbDefault.CheckedChanged += new System.EventHandler(this.GrantMode_Check);
			// 
			// rbWithGrant
			// 
			this.rbWithGrant.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbWithGrant.BackColor = System.Drawing.Color.WhiteSmoke;
			this.rbWithGrant.Cursor = System.Windows.Forms.Cursors.Hand;
			this.rbWithGrant.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.rbWithGrant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbWithGrant.ImageIndex = 1;
			this.rbWithGrant.ImageList = this.ilMode;
			this.rbWithGrant.Location = new System.Drawing.Point(476, 2);
			this.rbWithGrant.Name = "rbWithGrant";
			this.rbWithGrant.Size = new System.Drawing.Size(23, 23);
			this.rbWithGrant.TabIndex = 5;
			this.ttUserView.SetToolTip(this.rbWithGrant, "Режим установки прав с правом передачи");
			this.rbWithGrant.UseVisualStyleBackColor = false;
			this.rbWithGrant.CheckedChanged += new System.EventHandler(this.GrantMode_Check);
			// 
			// rbRevoke
			// 
			this.rbRevoke.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbRevoke.BackColor = System.Drawing.Color.WhiteSmoke;
			this.rbRevoke.Checked = true;
			this.rbRevoke.Cursor = System.Windows.Forms.Cursors.Hand;
			this.rbRevoke.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.rbRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbRevoke.ImageIndex = 2;
			this.rbRevoke.ImageList = this.ilMode;
			this.rbRevoke.Location = new System.Drawing.Point(501, 2);
			this.rbRevoke.Name = "rbRevoke";
			this.rbRevoke.Size = new System.Drawing.Size(23, 23);
			this.rbRevoke.TabIndex = 6;
			this.rbRevoke.TabStop = true;
			this.ttUserView.SetToolTip(this.rbRevoke, "Режим удаления прав");
			this.rbRevoke.UseVisualStyleBackColor = false;
			this.rbRevoke.CheckedChanged += new System.EventHandler(this.GrantMode_Check);
			// 
			// btGrantToLine
			// 
			this.btGrantToLine.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btGrantToLine.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGrantToLine.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btGrantToLine.ImageIndex = 3;
			this.btGrantToLine.ImageList = this.ilMode;
			this.btGrantToLine.Location = new System.Drawing.Point(530, 2);
			this.btGrantToLine.Name = "btGrantToLine";
			this.btGrantToLine.Size = new System.Drawing.Size(23, 23);
			this.btGrantToLine.TabIndex = 7;
			this.btGrantToLine.Tag = "horisontal";
			this.ttUserView.SetToolTip(this.btGrantToLine, "Установить все права на текущий метаобъект");
			this.btGrantToLine.UseVisualStyleBackColor = false;
			this.btGrantToLine.Click += new System.EventHandler(this.btGrantToLine_Click);
			// 
			// btGrantToColumn
			// 
			this.btGrantToColumn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btGrantToColumn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGrantToColumn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btGrantToColumn.ImageIndex = 4;
			this.btGrantToColumn.ImageList = this.ilMode;
			this.btGrantToColumn.Location = new System.Drawing.Point(555, 2);
			this.btGrantToColumn.Name = "btGrantToColumn";
			this.btGrantToColumn.Size = new System.Drawing.Size(23, 23);
			this.btGrantToColumn.TabIndex = 8;
			this.btGrantToColumn.Tag = "vertical";
			this.ttUserView.SetToolTip(this.btGrantToColumn, "Установить право на все метаобъекты");
			this.btGrantToColumn.UseVisualStyleBackColor = false;
			this.btGrantToColumn.Click += new System.EventHandler(this.btGrantToColumn_Click);
			// 
			// btGrantAll
			// 
			this.btGrantAll.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btGrantAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGrantAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btGrantAll.ImageIndex = 5;
			this.btGrantAll.ImageList = this.ilMode;
			this.btGrantAll.Location = new System.Drawing.Point(580, 2);
			this.btGrantAll.Name = "btGrantAll";
			this.btGrantAll.Size = new System.Drawing.Size(23, 23);
			this.btGrantAll.TabIndex = 9;
			this.btGrantAll.Tag = "full";
			this.ttUserView.SetToolTip(this.btGrantAll, "Установить все права на все метаобъекты");
			this.btGrantAll.UseVisualStyleBackColor = false;
			this.btGrantAll.Click += new System.EventHandler(this.btGrantAll_Click);
			// 
			// btRevokeToLine
			// 
			this.btRevokeToLine.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRevokeToLine.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRevokeToLine.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRevokeToLine.ImageIndex = 6;
			this.btRevokeToLine.ImageList = this.ilMode;
			this.btRevokeToLine.Location = new System.Drawing.Point(608, 2);
			this.btRevokeToLine.Name = "btRevokeToLine";
			this.btRevokeToLine.Size = new System.Drawing.Size(23, 23);
			this.btRevokeToLine.TabIndex = 10;
			this.btRevokeToLine.Tag = "horisontal";
			this.ttUserView.SetToolTip(this.btRevokeToLine, "Удалить все права на текущий метаобъект");
			this.btRevokeToLine.UseVisualStyleBackColor = false;
			this.btRevokeToLine.Click += new System.EventHandler(this.btGrantToLine_Click);
			// 
			// btRevokeToColumn
			// 
			this.btRevokeToColumn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRevokeToColumn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRevokeToColumn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRevokeToColumn.ImageIndex = 7;
			this.btRevokeToColumn.ImageList = this.ilMode;
			this.btRevokeToColumn.Location = new System.Drawing.Point(633, 2);
			this.btRevokeToColumn.Name = "btRevokeToColumn";
			this.btRevokeToColumn.Size = new System.Drawing.Size(23, 23);
			this.btRevokeToColumn.TabIndex = 11;
			this.btRevokeToColumn.Tag = "vertical";
			this.ttUserView.SetToolTip(this.btRevokeToColumn, "Удалить право на все метаобъекты");
			this.btRevokeToColumn.UseVisualStyleBackColor = false;
			this.btRevokeToColumn.Click += new System.EventHandler(this.btGrantToColumn_Click);
			// 
			// btRevokeToAll
			// 
			this.btRevokeToAll.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRevokeToAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRevokeToAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRevokeToAll.ImageIndex = 8;
			this.btRevokeToAll.ImageList = this.ilMode;
			this.btRevokeToAll.Location = new System.Drawing.Point(658, 2);
			this.btRevokeToAll.Name = "btRevokeToAll";
			this.btRevokeToAll.Size = new System.Drawing.Size(23, 23);
			this.btRevokeToAll.TabIndex = 12;
			this.btRevokeToAll.Tag = "full";
			this.ttUserView.SetToolTip(this.btRevokeToAll, "Удалить все права на все метаобъекты");
			this.btRevokeToAll.UseVisualStyleBackColor = false;
			this.btRevokeToAll.Click += new System.EventHandler(this.btGrantAll_Click);
			// 
			// btRefresh
			// 
			this.btRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRefresh.ImageIndex = 12;
			this.btRefresh.ImageList = this.ilMode;
			this.btRefresh.Location = new System.Drawing.Point(423, 2);
			this.btRefresh.Name = "btRefresh";
			this.btRefresh.Size = new System.Drawing.Size(23, 23);
			this.btRefresh.TabIndex = 13;
			this.ttUserView.SetToolTip(this.btRefresh, "Обновить список метаобъектов (F5)");
			this.btRefresh.UseVisualStyleBackColor = false;
			this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
			// 
			// btExportScript
			// 
			this.btExportScript.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btExportScript.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExportScript.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btExportScript.ImageIndex = 13;
			this.btExportScript.ImageList = this.ilMode;
			this.btExportScript.Location = new System.Drawing.Point(686, 2);
			this.btExportScript.Name = "btExportScript";
			this.btExportScript.Size = new System.Drawing.Size(23, 23);
			this.btExportScript.TabIndex = 14;
			this.ttUserView.SetToolTip(this.btExportScript, "Скрипты");
			this.btExportScript.UseVisualStyleBackColor = false;
			this.btExportScript.Click += new System.EventHandler(this.btExportScript_Click);
			// 
			// cbObjOwner
			// 
			this.cbObjOwner.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbObjOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbObjOwner.FormattingEnabled = true;
			this.cbObjOwner.Location = new System.Drawing.Point(75, 36);
			this.cbObjOwner.Name = "cbObjOwner";
			this.cbObjOwner.Size = new System.Drawing.Size(205, 21);
			this.cbObjOwner.Sorted = true;
			this.cbObjOwner.TabIndex = 1;
			this.ttUserView.SetToolTip(this.cbObjOwner, "Текущий владелец метаобъекта.\r\nВыберите из списка для изменения.");
			this.cbObjOwner.SelectedIndexChanged += new System.EventHandler(this.cbObjOwner_SelectedIndexChanged);
			// 
			// cbVolatile
			// 
			this.cbVolatile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbVolatile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVolatile.FormattingEnabled = true;
			this.cbVolatile.Items.AddRange(new object[] {
            "IMMUTABLE",
            "STABLE",
            "VOLATILE"});
			this.cbVolatile.Location = new System.Drawing.Point(104, 6);
			this.cbVolatile.Name = "cbVolatile";
			this.cbVolatile.Size = new System.Drawing.Size(173, 21);
			this.cbVolatile.TabIndex = 3;
			this.ttUserView.SetToolTip(this.cbVolatile, "Изменчивость функции.\r\nВыберите из списка для изменения.");
			this.cbVolatile.SelectedIndexChanged += new System.EventHandler(this.funcOption_Changed);
			// 
			// cbStrict
			// 
			this.cbStrict.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbStrict.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbStrict.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.cbStrict.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbStrict.Location = new System.Drawing.Point(7, 64);
			this.cbStrict.Name = "cbStrict";
			this.cbStrict.Size = new System.Drawing.Size(131, 23);
			this.cbStrict.TabIndex = 4;
			this.cbStrict.Text = "STRICT";
			this.cbStrict.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ttUserView.SetToolTip(this.cbStrict, "Выполнять (не выполнять) при NULL-параметрах.");
			this.cbStrict.UseVisualStyleBackColor = true;
			this.cbStrict.CheckedChanged += new System.EventHandler(this.funcOption_Changed);
			// 
			// cbDefiner
			// 
			this.cbDefiner.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbDefiner.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbDefiner.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.cbDefiner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbDefiner.Location = new System.Drawing.Point(146, 64);
			this.cbDefiner.Name = "cbDefiner";
			this.cbDefiner.Size = new System.Drawing.Size(131, 23);
			this.cbDefiner.TabIndex = 5;
			this.cbDefiner.Text = "SECURITY DEFINER";
			this.cbDefiner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ttUserView.SetToolTip(this.cbDefiner, "Выполнять (не выполнять) с правами владельца");
			this.cbDefiner.UseVisualStyleBackColor = true;
			this.cbDefiner.CheckedChanged += new System.EventHandler(this.funcOption_Changed);
			// 
			// tbTableDescription
			// 
			this.tbTableDescription.BackColor = System.Drawing.Color.Ivory;
			this.tbTableDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbTableDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbTableDescription.Font = new System.Drawing.Font("Calibri", 11F);
			this.tbTableDescription.ForeColor = System.Drawing.Color.Black;
			this.tbTableDescription.Location = new System.Drawing.Point(3, 16);
			this.tbTableDescription.Multiline = true;
			this.tbTableDescription.Name = "tbTableDescription";
			this.tbTableDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbTableDescription.Size = new System.Drawing.Size(437, 172);
			this.tbTableDescription.TabIndex = 1;
			this.tbTableDescription.Text = "Calibri; 11pt";
			this.ttUserView.SetToolTip(this.tbTableDescription, "Описание текущего метаобъекта.\r\nВведите текст для изменения. Сохранения - при поте" +
                    "ре фокуса.");
			this.tbTableDescription.Leave += new System.EventHandler(this.tbTableDescription_Leave);
			// 
			// btExportScript1
			// 
			this.btExportScript1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btExportScript1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExportScript1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btExportScript1.ImageIndex = 13;
			this.btExportScript1.ImageList = this.ilMode;
			this.btExportScript1.Location = new System.Drawing.Point(159, 3);
			this.btExportScript1.Name = "btExportScript1";
			this.btExportScript1.Size = new System.Drawing.Size(23, 23);
			this.btExportScript1.TabIndex = 14;
			this.ttUserView.SetToolTip(this.btExportScript1, "Скрипты");
			this.btExportScript1.UseVisualStyleBackColor = false;
			this.btExportScript1.Click += new System.EventHandler(this.btExportScript_Click);
			// 
			// btRefreshViews
			// 
			this.btRefreshViews.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRefreshViews.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRefreshViews.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRefreshViews.ImageIndex = 12;
			this.btRefreshViews.ImageList = this.ilMode;
			this.btRefreshViews.Location = new System.Drawing.Point(3, 3);
			this.btRefreshViews.Name = "btRefreshViews";
			this.btRefreshViews.Size = new System.Drawing.Size(23, 23);
			this.btRefreshViews.TabIndex = 13;
			this.ttUserView.SetToolTip(this.btRefreshViews, "Обновить список форм");
			this.btRefreshViews.UseVisualStyleBackColor = false;
			this.btRefreshViews.Click += new System.EventHandler(this.btRefreshViews_Click);
			// 
			// btRevokeGrantsToAllViews
			// 
			this.btRevokeGrantsToAllViews.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRevokeGrantsToAllViews.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRevokeGrantsToAllViews.Enabled = false;
			this.btRevokeGrantsToAllViews.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btRevokeGrantsToAllViews.ImageIndex = 7;
			this.btRevokeGrantsToAllViews.ImageList = this.ilMode;
			this.btRevokeGrantsToAllViews.Location = new System.Drawing.Point(125, 3);
			this.btRevokeGrantsToAllViews.Name = "btRevokeGrantsToAllViews";
			this.btRevokeGrantsToAllViews.Size = new System.Drawing.Size(23, 23);
			this.btRevokeGrantsToAllViews.TabIndex = 11;
			this.btRevokeGrantsToAllViews.Tag = "vertical";
			this.ttUserView.SetToolTip(this.btRevokeGrantsToAllViews, "Удалить права на все формы");
			this.btRevokeGrantsToAllViews.UseVisualStyleBackColor = false;
			this.btRevokeGrantsToAllViews.Click += new System.EventHandler(this.btRevokeGrantsToAllViews_Click);
			// 
			// btAddGrantsToAllViews
			// 
			this.btAddGrantsToAllViews.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btAddGrantsToAllViews.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btAddGrantsToAllViews.Enabled = false;
			this.btAddGrantsToAllViews.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btAddGrantsToAllViews.ImageIndex = 4;
			this.btAddGrantsToAllViews.ImageList = this.ilMode;
			this.btAddGrantsToAllViews.Location = new System.Drawing.Point(98, 3);
			this.btAddGrantsToAllViews.Name = "btAddGrantsToAllViews";
			this.btAddGrantsToAllViews.Size = new System.Drawing.Size(23, 23);
			this.btAddGrantsToAllViews.TabIndex = 8;
			this.btAddGrantsToAllViews.Tag = "vertical";
			this.ttUserView.SetToolTip(this.btAddGrantsToAllViews, "Установить права на все формы");
			this.btAddGrantsToAllViews.UseVisualStyleBackColor = false;
			this.btAddGrantsToAllViews.Click += new System.EventHandler(this.btAddGrantsToAllViews_Click);
			// 
			// btRevokeGrant
			// 
			this.btRevokeGrant.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btRevokeGrant.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRevokeGrant.Enabled = false;
			this.btRevokeGrant.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.btRevokeGrant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btRevokeGrant.ImageIndex = 2;
			this.btRevokeGrant.ImageList = this.ilMode;
			this.btRevokeGrant.Location = new System.Drawing.Point(64, 3);
			this.btRevokeGrant.Name = "btRevokeGrant";
			this.btRevokeGrant.Size = new System.Drawing.Size(23, 23);
			this.btRevokeGrant.TabIndex = 6;
			this.ttUserView.SetToolTip(this.btRevokeGrant, "Запретить");
			this.btRevokeGrant.UseVisualStyleBackColor = false;
			this.btRevokeGrant.Click += new System.EventHandler(this.btRevokeGrant_Click);
			// 
			// btAddGrant
			// 
			this.btAddGrant.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btAddGrant.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btAddGrant.Enabled = false;
			this.btAddGrant.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
			this.btAddGrant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btAddGrant.ImageIndex = 0;
			this.btAddGrant.ImageList = this.ilMode;
			this.btAddGrant.Location = new System.Drawing.Point(37, 3);
			this.btAddGrant.Name = "btAddGrant";
			this.btAddGrant.Size = new System.Drawing.Size(23, 23);
			this.btAddGrant.TabIndex = 4;
			this.ttUserView.SetToolTip(this.btAddGrant, "Разрешить");
			this.btAddGrant.UseVisualStyleBackColor = false;
			this.btAddGrant.Click += new System.EventHandler(this.btAddGrant_Click);
			// 
			// btFilter
			// 
			this.btFilter.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btFilter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btFilter.ImageIndex = 14;
            this.btFilter.ImageList = this.ilMode;
			this.btFilter.Location = new System.Drawing.Point(714, 2);
			this.btFilter.Name = "btFilter";
			this.btFilter.Size = new System.Drawing.Size(23, 23);
			this.btFilter.TabIndex = 15;
			this.ttUserView.SetToolTip(this.btFilter, "Фильтр (F3)/Отключить фильтр (F4)");
			this.btFilter.UseVisualStyleBackColor = false;
			this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.ImageIndex = 14;
			this.button1.ImageList = this.ilMode;
			this.button1.Location = new System.Drawing.Point(193, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(23, 23);
			this.button1.TabIndex = 16;
			this.ttUserView.SetToolTip(this.button1, "Фильтр (F3)/Отключить фильтр (F4)");
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.btFilter_Click);
			// 
			// btHide
			// 
			this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHide.Location = new System.Drawing.Point(1023, 6);
			this.btHide.Name = "btHide";
			this.btHide.Size = new System.Drawing.Size(100, 23);
			this.btHide.TabIndex = 10;
			this.btHide.Text = "Закрыт&ь форму";
			this.btHide.UseVisualStyleBackColor = true;
			this.btHide.Click += new System.EventHandler(this.btHide_Click);
			// 
			// cbRelationTypes
			// 
			this.cbRelationTypes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbRelationTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRelationTypes.FormattingEnabled = true;
			this.cbRelationTypes.Location = new System.Drawing.Point(75, 4);
			this.cbRelationTypes.Name = "cbRelationTypes";
			this.cbRelationTypes.Size = new System.Drawing.Size(148, 21);
			this.cbRelationTypes.TabIndex = 1;
			this.cbRelationTypes.SelectedIndexChanged += new System.EventHandler(this.cbRelationTypes_SelectedIndexChanged);
			// 
			// cbSchemes
			// 
			this.cbSchemes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbSchemes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSchemes.FormattingEnabled = true;
			this.cbSchemes.Location = new System.Drawing.Point(270, 4);
			this.cbSchemes.Name = "cbSchemes";
			this.cbSchemes.Size = new System.Drawing.Size(148, 21);
			this.cbSchemes.TabIndex = 3;
			this.cbSchemes.SelectedIndexChanged += new System.EventHandler(this.cbSchemes_SelectedIndexChanged);
			// 
			// lbRelationTypes
			// 
			this.lbRelationTypes.AutoSize = true;
			this.lbRelationTypes.Location = new System.Drawing.Point(1, 8);
			this.lbRelationTypes.Name = "lbRelationTypes";
			this.lbRelationTypes.Size = new System.Drawing.Size(74, 13);
			this.lbRelationTypes.TabIndex = 0;
			this.lbRelationTypes.Text = "М&етаданные:";
			// 
			// lbSchemes
			// 
			this.lbSchemes.AutoSize = true;
			this.lbSchemes.Location = new System.Drawing.Point(227, 8);
			this.lbSchemes.Name = "lbSchemes";
			this.lbSchemes.Size = new System.Drawing.Size(42, 13);
			this.lbSchemes.TabIndex = 2;
			this.lbSchemes.Text = "С&хема:";
			// 
			// pnRelationMenu
			// 
			this.pnRelationMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.pnRelationMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnRelationMenu.Controls.Add(this.btFilter);
			this.pnRelationMenu.Controls.Add(this.btExportScript);
			this.pnRelationMenu.Controls.Add(this.btRefresh);
			this.pnRelationMenu.Controls.Add(this.lbSchemes);
			this.pnRelationMenu.Controls.Add(this.lbRelationTypes);
			this.pnRelationMenu.Controls.Add(this.btRevokeToAll);
			this.pnRelationMenu.Controls.Add(this.btRevokeToColumn);
			this.pnRelationMenu.Controls.Add(this.btRevokeToLine);
			this.pnRelationMenu.Controls.Add(this.btGrantAll);
			this.pnRelationMenu.Controls.Add(this.btGrantToColumn);
			this.pnRelationMenu.Controls.Add(this.btGrantToLine);
			this.pnRelationMenu.Controls.Add(this.rbRevoke);
			this.pnRelationMenu.Controls.Add(this.rbWithGrant);
			this.pnRelationMenu.Controls.Add(this.rbDefault);
			this.pnRelationMenu.Controls.Add(this.cbSchemes);
			this.pnRelationMenu.Controls.Add(this.cbRelationTypes);
			this.pnRelationMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnRelationMenu.Location = new System.Drawing.Point(3, 3);
			this.pnRelationMenu.Margin = new System.Windows.Forms.Padding(0);
			this.pnRelationMenu.Name = "pnRelationMenu";
			this.pnRelationMenu.Size = new System.Drawing.Size(748, 30);
			this.pnRelationMenu.TabIndex = 1;
			// 
			// pnDescription
			// 
			this.pnDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.pnDescription.Controls.Add(this.tcFuncDetails);
			this.pnDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnDescription.Location = new System.Drawing.Point(0, 334);
			this.pnDescription.Name = "pnDescription";
			this.pnDescription.Size = new System.Drawing.Size(748, 223);
			this.pnDescription.TabIndex = 0;
			// 
			// tcFuncDetails
			// 
			this.tcFuncDetails.Controls.Add(this.tpDescription);
			this.tcFuncDetails.Controls.Add(this.tpDependences);
			this.tcFuncDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcFuncDetails.Location = new System.Drawing.Point(0, 0);
			this.tcFuncDetails.Name = "tcFuncDetails";
			this.tcFuncDetails.SelectedIndex = 0;
			this.tcFuncDetails.Size = new System.Drawing.Size(748, 223);
			this.tcFuncDetails.TabIndex = 0;
			this.tcFuncDetails.SelectedIndexChanged += new System.EventHandler(this.tcFuncDetails_SelectedIndexChanged);
			// 
			// tpDescription
			// 
			this.tpDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.tpDescription.Controls.Add(this.gbDescription);
			this.tpDescription.Controls.Add(this.gbAdditional);
			this.tpDescription.Location = new System.Drawing.Point(4, 22);
			this.tpDescription.Name = "tpDescription";
			this.tpDescription.Padding = new System.Windows.Forms.Padding(3);
			this.tpDescription.Size = new System.Drawing.Size(740, 197);
			this.tpDescription.TabIndex = 0;
			this.tpDescription.Text = "Параметры";
			// 
			// gbDescription
			// 
			this.gbDescription.Controls.Add(this.tbTableDescription);
			this.gbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDescription.Location = new System.Drawing.Point(294, 3);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new System.Drawing.Size(443, 191);
			this.gbDescription.TabIndex = 2;
			this.gbDescription.TabStop = false;
			this.gbDescription.Text = " Комментарий к объекту ";
			// 
			// gbAdditional
			// 
			this.gbAdditional.Controls.Add(this.pnFuncOptions);
			this.gbAdditional.Controls.Add(this.cbObjOwner);
			this.gbAdditional.Controls.Add(this.lbObjOvner);
			this.gbAdditional.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbAdditional.Location = new System.Drawing.Point(3, 3);
			this.gbAdditional.Margin = new System.Windows.Forms.Padding(0);
			this.gbAdditional.Name = "gbAdditional";
			this.gbAdditional.Size = new System.Drawing.Size(291, 191);
			this.gbAdditional.TabIndex = 3;
			this.gbAdditional.TabStop = false;
			this.gbAdditional.Text = "  Дополнительно ";
			// 
			// pnFuncOptions
			// 
			this.pnFuncOptions.Controls.Add(this.cbDefiner);
			this.pnFuncOptions.Controls.Add(this.cbStrict);
			this.pnFuncOptions.Controls.Add(this.cbVolatile);
			this.pnFuncOptions.Controls.Add(this.lbVolatile);
			this.pnFuncOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnFuncOptions.Location = new System.Drawing.Point(3, 94);
			this.pnFuncOptions.Name = "pnFuncOptions";
			this.pnFuncOptions.Size = new System.Drawing.Size(285, 94);
			this.pnFuncOptions.TabIndex = 2;
			this.pnFuncOptions.Visible = false;
			// 
			// lbVolatile
			// 
			this.lbVolatile.AutoSize = true;
			this.lbVolatile.Location = new System.Drawing.Point(7, 11);
			this.lbVolatile.Name = "lbVolatile";
			this.lbVolatile.Size = new System.Drawing.Size(87, 13);
			this.lbVolatile.TabIndex = 2;
			this.lbVolatile.Text = "Во&латильность:";
			// 
			// lbObjOvner
			// 
			this.lbObjOvner.AutoSize = true;
			this.lbObjOvner.Location = new System.Drawing.Point(10, 40);
			this.lbObjOvner.Name = "lbObjOvner";
			this.lbObjOvner.Size = new System.Drawing.Size(59, 13);
			this.lbObjOvner.TabIndex = 0;
			this.lbObjOvner.Text = "Владеле&ц:";
			// 
			// tpDependences
			// 
			this.tpDependences.Controls.Add(this.olvFuncDependences);
			this.tpDependences.Location = new System.Drawing.Point(4, 22);
			this.tpDependences.Name = "tpDependences";
			this.tpDependences.Padding = new System.Windows.Forms.Padding(3);
			this.tpDependences.Size = new System.Drawing.Size(740, 197);
			this.tpDependences.TabIndex = 1;
			this.tpDependences.Text = "Зависимости";
			this.tpDependences.UseVisualStyleBackColor = true;
			// 
			// olvFuncDependences
			// 
			this.olvFuncDependences.AllColumns.Add(this.dep_table_full_name);
			this.olvFuncDependences.AllColumns.Add(this.dep_table_owner);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_select);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_update);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_insert);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_delete);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_execute);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_references);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_trigger);
			this.olvFuncDependences.AllColumns.Add(this.dep_grant_truncate);
			this.olvFuncDependences.AllColumns.Add(this.dep_func_arguments);
			this.olvFuncDependences.AllColumns.Add(this.dep_table_description);
			this.olvFuncDependences.AlternateRowBackColor = System.Drawing.Color.White;
			this.olvFuncDependences.BackColor = System.Drawing.Color.WhiteSmoke;
			this.olvFuncDependences.CellEditUseWholeCell = false;
			this.olvFuncDependences.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dep_table_full_name,
            this.dep_table_owner,
            this.dep_grant_select,
            this.dep_grant_update,
            this.dep_grant_insert,
            this.dep_grant_delete,
            this.dep_grant_execute,
            this.dep_grant_references,
            this.dep_grant_trigger,
            this.dep_grant_truncate,
            this.dep_func_arguments,
            this.dep_table_description});
			this.olvFuncDependences.ContextMenuStrip = this.cmDependences;
			this.olvFuncDependences.Cursor = System.Windows.Forms.Cursors.Default;
			this.olvFuncDependences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.olvFuncDependences.EmptyListMsg = "Зависимости не найдены";
			this.olvFuncDependences.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.olvFuncDependences.FullRowSelect = true;
			this.olvFuncDependences.GridLines = true;
			this.olvFuncDependences.HideSelection = false;
			this.olvFuncDependences.Location = new System.Drawing.Point(3, 3);
			this.olvFuncDependences.MenuLabelColumns = "Колонки";
			this.olvFuncDependences.MenuLabelGroupBy = "Группировать по \'{0}\'";
			this.olvFuncDependences.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
			this.olvFuncDependences.MenuLabelSelectColumns = "Выбрать колонки...";
			this.olvFuncDependences.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
			this.olvFuncDependences.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
			this.olvFuncDependences.MenuLabelTurnOffGroups = "Выключить группы";
			this.olvFuncDependences.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
			this.olvFuncDependences.MenuLabelUnsort = "Убрать сортировку";
			this.olvFuncDependences.Name = "olvFuncDependences";
			this.olvFuncDependences.OverlayText.Text = "";
			this.olvFuncDependences.SelectAllOnControlA = false;
			this.olvFuncDependences.SelectColumnsOnRightClick = false;
			this.olvFuncDependences.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
			this.olvFuncDependences.ShowGroups = false;
			this.olvFuncDependences.ShowImagesOnSubItems = true;
			this.olvFuncDependences.ShowItemToolTips = true;
			this.olvFuncDependences.Size = new System.Drawing.Size(734, 191);
			this.olvFuncDependences.SmallImageList = this.ilMode;
			this.olvFuncDependences.SortGroupItemsByPrimaryColumn = false;
			this.olvFuncDependences.TabIndex = 1;
			this.olvFuncDependences.UseCompatibleStateImageBehavior = false;
			this.olvFuncDependences.UseFiltering = true;
			this.olvFuncDependences.UseOverlays = false;
			this.olvFuncDependences.View = System.Windows.Forms.View.Details;
			this.olvFuncDependences.HotItemChanged += new System.EventHandler<BrightIdeasSoftware.HotItemChangedEventArgs>(this.olv_HotItemChanged);
			this.olvFuncDependences.Click += new System.EventHandler(this.olv_Click);
			this.olvFuncDependences.DoubleClick += new System.EventHandler(this.olvFuncDependences_DoubleClick);
			// 
			// dep_table_full_name
			// 
			this.dep_table_full_name.AspectName = "table_full_name";
			this.dep_table_full_name.Groupable = false;
			this.dep_table_full_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_table_full_name.Hideable = false;
			this.dep_table_full_name.IsEditable = false;
			this.dep_table_full_name.IsTileViewColumn = true;
			this.dep_table_full_name.Text = "Объект";
			this.dep_table_full_name.Width = 250;
			// 
			// dep_table_owner
			// 
			this.dep_table_owner.AspectName = "table_owner";
			this.dep_table_owner.Groupable = false;
			this.dep_table_owner.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_table_owner.Hideable = false;
			this.dep_table_owner.IsEditable = false;
			this.dep_table_owner.IsTileViewColumn = true;
			this.dep_table_owner.Text = "Владелец";
			this.dep_table_owner.Width = 91;
			// 
			// dep_grant_select
			// 
			this.dep_grant_select.AspectName = "grant_select";
			this.dep_grant_select.Groupable = false;
			this.dep_grant_select.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_select.Hideable = false;
			this.dep_grant_select.IsEditable = false;
			this.dep_grant_select.IsHeaderVertical = true;
			this.dep_grant_select.IsTileViewColumn = true;
			this.dep_grant_select.Text = "S";
			this.dep_grant_select.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_select.ToolTipText = "SELECT";
			this.dep_grant_select.Width = 25;
			// 
			// dep_grant_update
			// 
			this.dep_grant_update.AspectName = "grant_update";
			this.dep_grant_update.Groupable = false;
			this.dep_grant_update.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_update.Hideable = false;
			this.dep_grant_update.IsEditable = false;
			this.dep_grant_update.IsHeaderVertical = true;
			this.dep_grant_update.IsTileViewColumn = true;
			this.dep_grant_update.Text = "U";
			this.dep_grant_update.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_update.ToolTipText = "UPDATE";
			this.dep_grant_update.Width = 25;
			// 
			// dep_grant_insert
			// 
			this.dep_grant_insert.AspectName = "grant_insert";
			this.dep_grant_insert.Groupable = false;
			this.dep_grant_insert.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_insert.Hideable = false;
			this.dep_grant_insert.IsEditable = false;
			this.dep_grant_insert.IsHeaderVertical = true;
			this.dep_grant_insert.IsTileViewColumn = true;
			this.dep_grant_insert.Text = "I";
			this.dep_grant_insert.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_insert.ToolTipText = "INSERT";
			this.dep_grant_insert.Width = 25;
			// 
			// dep_grant_delete
			// 
			this.dep_grant_delete.AspectName = "grant_delete";
			this.dep_grant_delete.Groupable = false;
			this.dep_grant_delete.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_delete.Hideable = false;
			this.dep_grant_delete.IsEditable = false;
			this.dep_grant_delete.IsHeaderVertical = true;
			this.dep_grant_delete.IsTileViewColumn = true;
			this.dep_grant_delete.Text = "D";
			this.dep_grant_delete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_delete.ToolTipText = "DELETE";
			this.dep_grant_delete.Width = 25;
			// 
			// dep_grant_execute
			// 
			this.dep_grant_execute.AspectName = "grant_execute";
			this.dep_grant_execute.Groupable = false;
			this.dep_grant_execute.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_execute.Hideable = false;
			this.dep_grant_execute.ImageAspectName = "";
			this.dep_grant_execute.IsEditable = false;
			this.dep_grant_execute.IsHeaderVertical = true;
			this.dep_grant_execute.IsTileViewColumn = true;
			this.dep_grant_execute.Text = "E";
			this.dep_grant_execute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_execute.ToolTipText = "EXECUTE";
			this.dep_grant_execute.Width = 25;
			// 
			// dep_grant_references
			// 
			this.dep_grant_references.AspectName = "grant_references";
			this.dep_grant_references.Groupable = false;
			this.dep_grant_references.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_references.Hideable = false;
			this.dep_grant_references.IsEditable = false;
			this.dep_grant_references.IsHeaderVertical = true;
			this.dep_grant_references.IsTileViewColumn = true;
			this.dep_grant_references.Text = "R";
			this.dep_grant_references.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_references.ToolTipText = "REFERENCES";
			this.dep_grant_references.Width = 25;
			// 
			// dep_grant_trigger
			// 
			this.dep_grant_trigger.AspectName = "grant_trigger";
			this.dep_grant_trigger.Groupable = false;
			this.dep_grant_trigger.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_trigger.Hideable = false;
			this.dep_grant_trigger.IsEditable = false;
			this.dep_grant_trigger.IsHeaderVertical = true;
			this.dep_grant_trigger.IsTileViewColumn = true;
			this.dep_grant_trigger.Text = "Tg";
			this.dep_grant_trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_trigger.ToolTipText = "TRIGGER";
			this.dep_grant_trigger.Width = 25;
			// 
			// dep_grant_truncate
			// 
			this.dep_grant_truncate.AspectName = "grant_truncate";
			this.dep_grant_truncate.Groupable = false;
			this.dep_grant_truncate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_truncate.Hideable = false;
			this.dep_grant_truncate.IsEditable = false;
			this.dep_grant_truncate.IsHeaderVertical = true;
			this.dep_grant_truncate.IsTileViewColumn = true;
			this.dep_grant_truncate.Text = "Tc";
			this.dep_grant_truncate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dep_grant_truncate.ToolTipText = "TRUNCATE";
			this.dep_grant_truncate.Width = 25;
			// 
			// dep_func_arguments
			// 
			this.dep_func_arguments.AspectName = "func_arguments";
			this.dep_func_arguments.Text = "Аргументы функций";
			this.dep_func_arguments.Width = 300;
			// 
			// dep_table_description
			// 
			this.dep_table_description.AspectName = "table_description";
			this.dep_table_description.Text = "Описание объекта";
			this.dep_table_description.Width = 400;
			// 
			// cmDependences
			// 
			this.cmDependences.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrant,
            this.miGrantWith,
            this.miRevoke});
			this.cmDependences.Name = "cmDependences";
			this.cmDependences.Size = new System.Drawing.Size(246, 70);
			this.cmDependences.Opening += new System.ComponentModel.CancelEventHandler(this.cmDependences_Opening);
			// 
			// miGrant
			// 
			this.miGrant.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantAll,
            this.miSep01,
            this.miGrantSelect,
            this.miGrantUpdate,
            this.miGrantInsert,
            this.miGrantDelete,
            this.miGrantExecute,
            this.miGrantReference,
            this.miGrantTrigger,
            this.miGrantTruncate});
			this.miGrant.Image = ((System.Drawing.Image)(resources.GetObject("miGrant.Image")));
			this.miGrant.Name = "miGrant";
			this.miGrant.Size = new System.Drawing.Size(245, 22);
			this.miGrant.Tag = "0";
			this.miGrant.Text = "Установить";
			// 
            // miGrantAll
            //
			this.miGrantAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantAllCurrent,
            this.miGrantAllAll});
			this.miGrantAll.Name = "miGrantAll";
			this.miGrantAll.Size = new System.Drawing.Size(141, 22);
			this.miGrantAll.Tag = "-1";
			this.miGrantAll.Text = "Все права";
			//
            // miGrantAllCurrent
            // 
			this.miGrantAllCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantAllCurrent.Image")));
			this.miGrantAllCurrent.Name = "miGrantAllCurrent";
			this.miGrantAllCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantAllCurrent.Tag = "0";
			this.miGrantAllCurrent.Text = "Текущий объект";
			this.miGrantAllCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantAllAll
			// 
			this.miGrantAllAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantAllAll.Image")));
			this.miGrantAllAll.Name = "miGrantAllAll";
			this.miGrantAllAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantAllAll.Tag = "1";
			this.miGrantAllAll.Text = "Все объекты";
			this.miGrantAllAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miSep01
			// 
			this.miSep01.Name = "miSep01";
			this.miSep01.Size = new System.Drawing.Size(138, 6);
			// 
			// miGrantSelect
			// 
			this.miGrantSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantSelectCurrent,
            this.miGrantSelectAll});
			this.miGrantSelect.Name = "miGrantSelect";
			this.miGrantSelect.Size = new System.Drawing.Size(141, 22);
			this.miGrantSelect.Tag = "0";
			this.miGrantSelect.Text = "SELECT";
			//
            // miGrantSelectCurrent
            // 
			this.miGrantSelectCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantSelectCurrent.Image")));
			this.miGrantSelectCurrent.Name = "miGrantSelectCurrent";
			this.miGrantSelectCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantSelectCurrent.Tag = "0";
			this.miGrantSelectCurrent.Text = "Текущий объект";
			this.miGrantSelectCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantSelectAll
			// 
			this.miGrantSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantSelectAll.Image")));
			this.miGrantSelectAll.Name = "miGrantSelectAll";
			this.miGrantSelectAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantSelectAll.Tag = "1";
			this.miGrantSelectAll.Text = "Все объекты";
			this.miGrantSelectAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantUpdate
			// 
			this.miGrantUpdate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantUpdateCurrent,
            this.miGrantUpdateAll});
			this.miGrantUpdate.Name = "miGrantUpdate";
			this.miGrantUpdate.Size = new System.Drawing.Size(141, 22);
			this.miGrantUpdate.Tag = "1";
			this.miGrantUpdate.Text = "UPDATE";
			//
            // miGrantUpdateCurrent
            // 
			this.miGrantUpdateCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantUpdateCurrent.Image")));
			this.miGrantUpdateCurrent.Name = "miGrantUpdateCurrent";
			this.miGrantUpdateCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantUpdateCurrent.Tag = "0";
			this.miGrantUpdateCurrent.Text = "Текущий объект";
			this.miGrantUpdateCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantUpdateAll
			// 
			this.miGrantUpdateAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantUpdateAll.Image")));
			this.miGrantUpdateAll.Name = "miGrantUpdateAll";
			this.miGrantUpdateAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantUpdateAll.Tag = "1";
			this.miGrantUpdateAll.Text = "Все объекты";
			this.miGrantUpdateAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantInsert
			// 
			this.miGrantInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantInsertCurrent,
            this.miGrantInsertAll});
			this.miGrantInsert.Name = "miGrantInsert";
			this.miGrantInsert.Size = new System.Drawing.Size(141, 22);
			this.miGrantInsert.Tag = "3";
			this.miGrantInsert.Text = "INSERT";
			//
            // miGrantInsertCurrent
            // 
			this.miGrantInsertCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantInsertCurrent.Image")));
			this.miGrantInsertCurrent.Name = "miGrantInsertCurrent";
			this.miGrantInsertCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantInsertCurrent.Tag = "0";
			this.miGrantInsertCurrent.Text = "Текущий объект";
			this.miGrantInsertCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantInsertAll
			// 
			this.miGrantInsertAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantInsertAll.Image")));
			this.miGrantInsertAll.Name = "miGrantInsertAll";
			this.miGrantInsertAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantInsertAll.Tag = "1";
			this.miGrantInsertAll.Text = "Все объекты";
			this.miGrantInsertAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantDelete
			// 
			this.miGrantDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantDeleteCurrent,
            this.miGrantDeleteAll});
			this.miGrantDelete.Name = "miGrantDelete";
			this.miGrantDelete.Size = new System.Drawing.Size(141, 22);
			this.miGrantDelete.Tag = "2";
			this.miGrantDelete.Text = "DELETE";
			//
            // miGrantDeleteCurrent
            // 
			this.miGrantDeleteCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantDeleteCurrent.Image")));
			this.miGrantDeleteCurrent.Name = "miGrantDeleteCurrent";
			this.miGrantDeleteCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantDeleteCurrent.Tag = "0";
			this.miGrantDeleteCurrent.Text = "Текущий объект";
			this.miGrantDeleteCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantDeleteAll
			// 
			this.miGrantDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantDeleteAll.Image")));
			this.miGrantDeleteAll.Name = "miGrantDeleteAll";
			this.miGrantDeleteAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantDeleteAll.Tag = "1";
			this.miGrantDeleteAll.Text = "Все объекты";
			this.miGrantDeleteAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantExecute
			// 
			this.miGrantExecute.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantExecuteCurrent,
            this.miGrantExecuteAll});
			this.miGrantExecute.Name = "miGrantExecute";
			this.miGrantExecute.Size = new System.Drawing.Size(141, 22);
			this.miGrantExecute.Tag = "4";
			this.miGrantExecute.Text = "EXECUTE";
			//
            // miGrantExecuteCurrent
            // 
			this.miGrantExecuteCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantExecuteCurrent.Image")));
			this.miGrantExecuteCurrent.Name = "miGrantExecuteCurrent";
			this.miGrantExecuteCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantExecuteCurrent.Tag = "0";
			this.miGrantExecuteCurrent.Text = "Текущий объект";
			this.miGrantExecuteCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantExecuteAll
			// 
			this.miGrantExecuteAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantExecuteAll.Image")));
			this.miGrantExecuteAll.Name = "miGrantExecuteAll";
			this.miGrantExecuteAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantExecuteAll.Tag = "1";
			this.miGrantExecuteAll.Text = "Все объекты";
			this.miGrantExecuteAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantReference
			// 
			this.miGrantReference.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantReferenceCurrent,
            this.miGrantReferenceAll});
			this.miGrantReference.Name = "miGrantReference";
			this.miGrantReference.Size = new System.Drawing.Size(141, 22);
			this.miGrantReference.Tag = "7";
			this.miGrantReference.Text = "REFERENCES";
			//
            // miGrantReferenceCurrent
            // 
			this.miGrantReferenceCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantReferenceCurrent.Image")));
			this.miGrantReferenceCurrent.Name = "miGrantReferenceCurrent";
			this.miGrantReferenceCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantReferenceCurrent.Tag = "0";
			this.miGrantReferenceCurrent.Text = "Текущий объект";
			this.miGrantReferenceCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantReferenceAll
			// 
			this.miGrantReferenceAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantReferenceAll.Image")));
			this.miGrantReferenceAll.Name = "miGrantReferenceAll";
			this.miGrantReferenceAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantReferenceAll.Tag = "1";
			this.miGrantReferenceAll.Text = "Все объекты";
			this.miGrantReferenceAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantTrigger
			// 
			this.miGrantTrigger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantTriggerCurrent,
            this.miGrantTriggerAll});
			this.miGrantTrigger.Name = "miGrantTrigger";
			this.miGrantTrigger.Size = new System.Drawing.Size(141, 22);
			this.miGrantTrigger.Tag = "5";
			this.miGrantTrigger.Text = "TRIGGER";
			//
            // miGrantTriggerCurrent
            // 
			this.miGrantTriggerCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantTriggerCurrent.Image")));
			this.miGrantTriggerCurrent.Name = "miGrantTriggerCurrent";
			this.miGrantTriggerCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantTriggerCurrent.Tag = "0";
			this.miGrantTriggerCurrent.Text = "Текущий объект";
			this.miGrantTriggerCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantTriggerAll
			// 
			this.miGrantTriggerAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantTriggerAll.Image")));
			this.miGrantTriggerAll.Name = "miGrantTriggerAll";
			this.miGrantTriggerAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantTriggerAll.Tag = "1";
			this.miGrantTriggerAll.Text = "Все объекты";
			this.miGrantTriggerAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantTruncate
			// 
			this.miGrantTruncate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantTruncateCurrent,
            this.miGrantTruncateAll});
			this.miGrantTruncate.Name = "miGrantTruncate";
			this.miGrantTruncate.Size = new System.Drawing.Size(141, 22);
			this.miGrantTruncate.Tag = "6";
			this.miGrantTruncate.Text = "TRUNCATE";
			//
            // miGrantTruncateCurrent
            // 
			this.miGrantTruncateCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantTruncateCurrent.Image")));
			this.miGrantTruncateCurrent.Name = "miGrantTruncateCurrent";
			this.miGrantTruncateCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantTruncateCurrent.Tag = "0";
			this.miGrantTruncateCurrent.Text = "Текущий объект";
			this.miGrantTruncateCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantTruncateAll
			// 
			this.miGrantTruncateAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantTruncateAll.Image")));
			this.miGrantTruncateAll.Name = "miGrantTruncateAll";
			this.miGrantTruncateAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantTruncateAll.Tag = "1";
			this.miGrantTruncateAll.Text = "Все объекты";
			this.miGrantTruncateAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWith
			// 
			this.miGrantWith.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithAll,
            this.miSep02,
            this.miGrantWithSelect,
            this.miGrantWithUpdate,
            this.miGrantWithInsert,
            this.miGrantWithDelete,
            this.miGrantWithExecute,
            this.miGrantWithReference,
            this.miGrantWithTrigger,
            this.miGrantWithTruncate});
			this.miGrantWith.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWith.Image")));
			this.miGrantWith.Name = "miGrantWith";
			this.miGrantWith.Size = new System.Drawing.Size(245, 22);
			this.miGrantWith.Tag = "1";
			this.miGrantWith.Text = "Установить с правом передачи";
			// 
            // miGrantWithAll
            // 
			this.miGrantWithAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithAllCurrent,
            this.miGrantWithAllAll});
			this.miGrantWithAll.Name = "miGrantWithAll";
			this.miGrantWithAll.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithAll.Tag = "-1";
			this.miGrantWithAll.Text = "Все права";
			//
            // miGrantWithAllCurrent
            // 
			this.miGrantWithAllCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithAllCurrent.Image")));
			this.miGrantWithAllCurrent.Name = "miGrantWithAllCurrent";
			this.miGrantWithAllCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithAllCurrent.Tag = "0";
			this.miGrantWithAllCurrent.Text = "Текущий объект";
			this.miGrantWithAllCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithAllAll
			// 
			this.miGrantWithAllAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithAllAll.Image")));
			this.miGrantWithAllAll.Name = "miGrantWithAllAll";
			this.miGrantWithAllAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithAllAll.Tag = "1";
			this.miGrantWithAllAll.Text = "Все объекты";
			this.miGrantWithAllAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miSep02
			// 
			this.miSep02.Name = "miSep02";
			this.miSep02.Size = new System.Drawing.Size(138, 6);
			// 
			// miGrantWithSelect
			// 
			this.miGrantWithSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithSelectCurrent,
            this.miGrantWithSelectAll});
			this.miGrantWithSelect.Name = "miGrantWithSelect";
			this.miGrantWithSelect.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithSelect.Tag = "0";
			this.miGrantWithSelect.Text = "SELECT";
			//
            // miGrantWithSelectCurrent
            // 
			this.miGrantWithSelectCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithSelectCurrent.Image")));
			this.miGrantWithSelectCurrent.Name = "miGrantWithSelectCurrent";
			this.miGrantWithSelectCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithSelectCurrent.Tag = "0";
			this.miGrantWithSelectCurrent.Text = "Текущий объект";
			this.miGrantWithSelectCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithSelectAll
			// 
			this.miGrantWithSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithSelectAll.Image")));
			this.miGrantWithSelectAll.Name = "miGrantWithSelectAll";
			this.miGrantWithSelectAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithSelectAll.Tag = "1";
			this.miGrantWithSelectAll.Text = "Все объекты";
			this.miGrantWithSelectAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithUpdate
			// 
			this.miGrantWithUpdate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithUpdateCurrent,
            this.miGrantWithUpdateAll});
			this.miGrantWithUpdate.Name = "miGrantWithUpdate";
			this.miGrantWithUpdate.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithUpdate.Tag = "1";
			this.miGrantWithUpdate.Text = "UPDATE";
			//
            // miGrantWithUpdateCurrent
            // 
			this.miGrantWithUpdateCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithUpdateCurrent.Image")));
			this.miGrantWithUpdateCurrent.Name = "miGrantWithUpdateCurrent";
			this.miGrantWithUpdateCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithUpdateCurrent.Tag = "0";
			this.miGrantWithUpdateCurrent.Text = "Текущий объект";
			this.miGrantWithUpdateCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithUpdateAll
			// 
			this.miGrantWithUpdateAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithUpdateAll.Image")));
			this.miGrantWithUpdateAll.Name = "miGrantWithUpdateAll";
			this.miGrantWithUpdateAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithUpdateAll.Tag = "1";
			this.miGrantWithUpdateAll.Text = "Все объекты";
			this.miGrantWithUpdateAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithInsert
			// 
			this.miGrantWithInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithInsertCurrent,
            this.miGrantWithInsertAll});
			this.miGrantWithInsert.Name = "miGrantWithInsert";
			this.miGrantWithInsert.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithInsert.Tag = "3";
			this.miGrantWithInsert.Text = "INSERT";
			//
            // miGrantWithInsertCurrent
            // 
			this.miGrantWithInsertCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithInsertCurrent.Image")));
			this.miGrantWithInsertCurrent.Name = "miGrantWithInsertCurrent";
			this.miGrantWithInsertCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithInsertCurrent.Tag = "0";
			this.miGrantWithInsertCurrent.Text = "Текущий объект";
			this.miGrantWithInsertCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithInsertAll
			// 
			this.miGrantWithInsertAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithInsertAll.Image")));
			this.miGrantWithInsertAll.Name = "miGrantWithInsertAll";
			this.miGrantWithInsertAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithInsertAll.Tag = "1";
			this.miGrantWithInsertAll.Text = "Все объекты";
			this.miGrantWithInsertAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithDelete
			// 
			this.miGrantWithDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithDeleteCurrent,
            this.miGrantWithDeleteAll});
			this.miGrantWithDelete.Name = "miGrantWithDelete";
			this.miGrantWithDelete.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithDelete.Tag = "2";
			this.miGrantWithDelete.Text = "DELETE";
			//
            // miGrantWithDeleteCurrent
            // 
			this.miGrantWithDeleteCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithDeleteCurrent.Image")));
			this.miGrantWithDeleteCurrent.Name = "miGrantWithDeleteCurrent";
			this.miGrantWithDeleteCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithDeleteCurrent.Tag = "0";
			this.miGrantWithDeleteCurrent.Text = "Текущий объект";
			this.miGrantWithDeleteCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithDeleteAll
			// 
			this.miGrantWithDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithDeleteAll.Image")));
			this.miGrantWithDeleteAll.Name = "miGrantWithDeleteAll";
			this.miGrantWithDeleteAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithDeleteAll.Tag = "1";
			this.miGrantWithDeleteAll.Text = "Все объекты";
			this.miGrantWithDeleteAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithExecute
			// 
			this.miGrantWithExecute.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithExecuteCurrent,
            this.miGrantWithExecuteAll});
			this.miGrantWithExecute.Name = "miGrantWithExecute";
			this.miGrantWithExecute.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithExecute.Tag = "4";
			this.miGrantWithExecute.Text = "EXECUTE";
			//
            // miGrantWithExecuteCurrent
            // 
			this.miGrantWithExecuteCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithExecuteCurrent.Image")));
			this.miGrantWithExecuteCurrent.Name = "miGrantWithExecuteCurrent";
			this.miGrantWithExecuteCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithExecuteCurrent.Tag = "0";
			this.miGrantWithExecuteCurrent.Text = "Текущий объект";
			this.miGrantWithExecuteCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithExecuteAll
			// 
			this.miGrantWithExecuteAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithExecuteAll.Image")));
			this.miGrantWithExecuteAll.Name = "miGrantWithExecuteAll";
			this.miGrantWithExecuteAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithExecuteAll.Tag = "1";
			this.miGrantWithExecuteAll.Text = "Все объекты";
			this.miGrantWithExecuteAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithReference
			// 
			this.miGrantWithReference.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithReferenceCurrent,
            this.miGrantWithReferenceAll});
			this.miGrantWithReference.Name = "miGrantWithReference";
			this.miGrantWithReference.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithReference.Tag = "7";
			this.miGrantWithReference.Text = "REFERENCES";
			//
            // miGrantWithReferenceCurrent
            // 
			this.miGrantWithReferenceCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithReferenceCurrent.Image")));
			this.miGrantWithReferenceCurrent.Name = "miGrantWithReferenceCurrent";
			this.miGrantWithReferenceCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithReferenceCurrent.Tag = "0";
			this.miGrantWithReferenceCurrent.Text = "Текущий объект";
			this.miGrantWithReferenceCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithReferenceAll
			// 
			this.miGrantWithReferenceAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithReferenceAll.Image")));
			this.miGrantWithReferenceAll.Name = "miGrantWithReferenceAll";
			this.miGrantWithReferenceAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithReferenceAll.Tag = "1";
			this.miGrantWithReferenceAll.Text = "Все объекты";
			this.miGrantWithReferenceAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithTrigger
			// 
			this.miGrantWithTrigger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithTriggerCurrent,
            this.miGrantWithTriggerAll});
			this.miGrantWithTrigger.Name = "miGrantWithTrigger";
			this.miGrantWithTrigger.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithTrigger.Tag = "5";
			this.miGrantWithTrigger.Text = "TRIGGER";
			//
            // miGrantWithTriggerCurrent
            // 
			this.miGrantWithTriggerCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithTriggerCurrent.Image")));
			this.miGrantWithTriggerCurrent.Name = "miGrantWithTriggerCurrent";
			this.miGrantWithTriggerCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithTriggerCurrent.Tag = "0";
			this.miGrantWithTriggerCurrent.Text = "Текущий объект";
			this.miGrantWithTriggerCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithTriggerAll
			// 
			this.miGrantWithTriggerAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithTriggerAll.Image")));
			this.miGrantWithTriggerAll.Name = "miGrantWithTriggerAll";
			this.miGrantWithTriggerAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithTriggerAll.Tag = "1";
			this.miGrantWithTriggerAll.Text = "Все объекты";
			this.miGrantWithTriggerAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miGrantWithTruncate
			// 
			this.miGrantWithTruncate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGrantWithTruncateCurrent,
            this.miGrantWithTruncateAll});
			this.miGrantWithTruncate.Name = "miGrantWithTruncate";
			this.miGrantWithTruncate.Size = new System.Drawing.Size(141, 22);
			this.miGrantWithTruncate.Tag = "6";
			this.miGrantWithTruncate.Text = "TRUNCATE";
			//
            // miGrantWithTruncateCurrent
            // 
			this.miGrantWithTruncateCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithTruncateCurrent.Image")));
			this.miGrantWithTruncateCurrent.Name = "miGrantWithTruncateCurrent";
			this.miGrantWithTruncateCurrent.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithTruncateCurrent.Tag = "0";
			this.miGrantWithTruncateCurrent.Text = "Текущий объект";
			this.miGrantWithTruncateCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miGrantWithTruncateAll
			// 
			this.miGrantWithTruncateAll.Image = ((System.Drawing.Image)(resources.GetObject("miGrantWithTruncateAll.Image")));
			this.miGrantWithTruncateAll.Name = "miGrantWithTruncateAll";
			this.miGrantWithTruncateAll.Size = new System.Drawing.Size(165, 22);
			this.miGrantWithTruncateAll.Tag = "1";
			this.miGrantWithTruncateAll.Text = "Все объекты";
			this.miGrantWithTruncateAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevoke
			// 
			this.miRevoke.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeAll,
            this.miSep03,
            this.miRevokeSelect,
            this.miRevokeUpdate,
            this.miRevokeInsert,
            this.miRevokeDelete,
            this.miRevokeExecute,
            this.miRevokeReference,
            this.miRevokeTrigger,
            this.miRevokeTruncate});
			this.miRevoke.Image = ((System.Drawing.Image)(resources.GetObject("miRevoke.Image")));
			this.miRevoke.Name = "miRevoke";
			this.miRevoke.Size = new System.Drawing.Size(245, 22);
			this.miRevoke.Tag = "-1";
			this.miRevoke.Text = "Снять";
			// 
            // miRevokeAll
            // 
			this.miRevokeAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeAllCurrent,
            this.miRevokeAllAll});
			this.miRevokeAll.Name = "miRevokeAll";
			this.miRevokeAll.Size = new System.Drawing.Size(141, 22);
			this.miRevokeAll.Tag = "-1";
			this.miRevokeAll.Text = "Все права";
			//
            // miRevokeAllCurrent
            // 
			this.miRevokeAllCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeAllCurrent.Image")));
			this.miRevokeAllCurrent.Name = "miRevokeAllCurrent";
			this.miRevokeAllCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeAllCurrent.Tag = "0";
			this.miRevokeAllCurrent.Text = "Текущий объект";
			this.miRevokeAllCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeAllAll
			// 
			this.miRevokeAllAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeAllAll.Image")));
			this.miRevokeAllAll.Name = "miRevokeAllAll";
			this.miRevokeAllAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeAllAll.Tag = "1";
			this.miRevokeAllAll.Text = "Все объекты";
			this.miRevokeAllAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miSep03
			// 
			this.miSep03.Name = "miSep03";
			this.miSep03.Size = new System.Drawing.Size(138, 6);
			// 
			// miRevokeSelect
			// 
			this.miRevokeSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeSelectCurrent,
            this.miRevokeSelectAll});
			this.miRevokeSelect.Name = "miRevokeSelect";
			this.miRevokeSelect.Size = new System.Drawing.Size(141, 22);
			this.miRevokeSelect.Tag = "0";
			this.miRevokeSelect.Text = "SELECT";
			//
            // miRevokeSelectCurrent
            // 
			this.miRevokeSelectCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeSelectCurrent.Image")));
			this.miRevokeSelectCurrent.Name = "miRevokeSelectCurrent";
			this.miRevokeSelectCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeSelectCurrent.Tag = "0";
			this.miRevokeSelectCurrent.Text = "Текущий объект";
			this.miRevokeSelectCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeSelectAll
			// 
			this.miRevokeSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeSelectAll.Image")));
			this.miRevokeSelectAll.Name = "miRevokeSelectAll";
			this.miRevokeSelectAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeSelectAll.Tag = "1";
			this.miRevokeSelectAll.Text = "Все объекты";
			this.miRevokeSelectAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeUpdate
			// 
			this.miRevokeUpdate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeUpdateCurrent,
            this.miRevokeUpdateAll});
			this.miRevokeUpdate.Name = "miRevokeUpdate";
			this.miRevokeUpdate.Size = new System.Drawing.Size(141, 22);
			this.miRevokeUpdate.Tag = "1";
			this.miRevokeUpdate.Text = "UPDATE";
			//
			// miRevokeUpdateCurrent
			// 
			this.miRevokeUpdateCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeUpdateCurrent.Image")));
			this.miRevokeUpdateCurrent.Name = "miRevokeUpdateCurrent";
			this.miRevokeUpdateCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeUpdateCurrent.Tag = "0";
			this.miRevokeUpdateCurrent.Text = "Текущий объект";
			this.miRevokeUpdateCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeUpdateAll
			// 
			this.miRevokeUpdateAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeUpdateAll.Image")));
			this.miRevokeUpdateAll.Name = "miRevokeUpdateAll";
			this.miRevokeUpdateAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeUpdateAll.Tag = "1";
			this.miRevokeUpdateAll.Text = "Все объекты";
			this.miRevokeUpdateAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeInsert
			// 
			this.miRevokeInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeInsertCurrent,
            this.miRevokeInsertAll});
			this.miRevokeInsert.Name = "miRevokeInsert";
			this.miRevokeInsert.Size = new System.Drawing.Size(141, 22);
			this.miRevokeInsert.Tag = "3";
			this.miRevokeInsert.Text = "INSERT";
			//
            // miRevokeInsertCurrent
            // 
			this.miRevokeInsertCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeInsertCurrent.Image")));
			this.miRevokeInsertCurrent.Name = "miRevokeInsertCurrent";
			this.miRevokeInsertCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeInsertCurrent.Tag = "0";
			this.miRevokeInsertCurrent.Text = "Текущий объект";
			this.miRevokeInsertCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeInsertAll
			// 
			this.miRevokeInsertAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeInsertAll.Image")));
			this.miRevokeInsertAll.Name = "miRevokeInsertAll";
			this.miRevokeInsertAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeInsertAll.Tag = "1";
			this.miRevokeInsertAll.Text = "Все объекты";
			this.miRevokeInsertAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeDelete
			// 
			this.miRevokeDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeDeleteCurrent,
            this.miRevokeDeleteAll});
			this.miRevokeDelete.Name = "miRevokeDelete";
			this.miRevokeDelete.Size = new System.Drawing.Size(141, 22);
			this.miRevokeDelete.Tag = "2";
			this.miRevokeDelete.Text = "DELETE";
			//
            // miRevokeDeleteCurrent
            // 
			this.miRevokeDeleteCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeDeleteCurrent.Image")));
			this.miRevokeDeleteCurrent.Name = "miRevokeDeleteCurrent";
			this.miRevokeDeleteCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeDeleteCurrent.Tag = "0";
			this.miRevokeDeleteCurrent.Text = "Текущий объект";
			this.miRevokeDeleteCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeDeleteAll
			// 
			this.miRevokeDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeDeleteAll.Image")));
			this.miRevokeDeleteAll.Name = "miRevokeDeleteAll";
			this.miRevokeDeleteAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeDeleteAll.Tag = "1";
			this.miRevokeDeleteAll.Text = "Все объекты";
			this.miRevokeDeleteAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeExecute
			// 
			this.miRevokeExecute.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeExecuteCurrent,
            this.miRevokeExecuteAll});
			this.miRevokeExecute.Name = "miRevokeExecute";
			this.miRevokeExecute.Size = new System.Drawing.Size(141, 22);
			this.miRevokeExecute.Tag = "4";
			this.miRevokeExecute.Text = "EXECUTE";
			//
            // miRevokeExecuteCurrent
            // 
			this.miRevokeExecuteCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeExecuteCurrent.Image")));
			this.miRevokeExecuteCurrent.Name = "miRevokeExecuteCurrent";
			this.miRevokeExecuteCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeExecuteCurrent.Tag = "0";
			this.miRevokeExecuteCurrent.Text = "Текущий объект";
			this.miRevokeExecuteCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeExecuteAll
			// 
			this.miRevokeExecuteAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeExecuteAll.Image")));
			this.miRevokeExecuteAll.Name = "miRevokeExecuteAll";
			this.miRevokeExecuteAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeExecuteAll.Tag = "1";
			this.miRevokeExecuteAll.Text = "Все объекты";
			this.miRevokeExecuteAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeReference
			// 
			this.miRevokeReference.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeReferenceCurrent,
            this.miRevokeReferenceAll});
			this.miRevokeReference.Name = "miRevokeReference";
			this.miRevokeReference.Size = new System.Drawing.Size(141, 22);
			this.miRevokeReference.Tag = "7";
			this.miRevokeReference.Text = "REFERENCES";
			//
            // miRevokeReferenceCurrent
            // 
			this.miRevokeReferenceCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeReferenceCurrent.Image")));
			this.miRevokeReferenceCurrent.Name = "miRevokeReferenceCurrent";
			this.miRevokeReferenceCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeReferenceCurrent.Tag = "0";
			this.miRevokeReferenceCurrent.Text = "Текущий объект";
			this.miRevokeReferenceCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeReferenceAll
			// 
			this.miRevokeReferenceAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeReferenceAll.Image")));
			this.miRevokeReferenceAll.Name = "miRevokeReferenceAll";
			this.miRevokeReferenceAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeReferenceAll.Tag = "1";
			this.miRevokeReferenceAll.Text = "Все объекты";
			this.miRevokeReferenceAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeTrigger
			// 
			this.miRevokeTrigger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeTriggerCurrent,
            this.miRevokeTriggerAll});
			this.miRevokeTrigger.Name = "miRevokeTrigger";
			this.miRevokeTrigger.Size = new System.Drawing.Size(141, 22);
			this.miRevokeTrigger.Tag = "5";
			this.miRevokeTrigger.Text = "TRIGGER";
			//
            // miRevokeTriggerCurrent
            // 
			this.miRevokeTriggerCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeTriggerCurrent.Image")));
			this.miRevokeTriggerCurrent.Name = "miRevokeTriggerCurrent";
			this.miRevokeTriggerCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeTriggerCurrent.Tag = "0";
			this.miRevokeTriggerCurrent.Text = "Текущий объект";
			this.miRevokeTriggerCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeTriggerAll
			// 
			this.miRevokeTriggerAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeTriggerAll.Image")));
			this.miRevokeTriggerAll.Name = "miRevokeTriggerAll";
			this.miRevokeTriggerAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeTriggerAll.Tag = "1";
			this.miRevokeTriggerAll.Text = "Все объекты";
			this.miRevokeTriggerAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// miRevokeTruncate
			// 
			this.miRevokeTruncate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRevokeTruncateCurrent,
            this.miRevokeTruncateAll});
			this.miRevokeTruncate.Name = "miRevokeTruncate";
			this.miRevokeTruncate.Size = new System.Drawing.Size(141, 22);
			this.miRevokeTruncate.Tag = "6";
			this.miRevokeTruncate.Text = "TRUNCATE";
			//
            // miRevokeTruncateCurrent
            // 
			this.miRevokeTruncateCurrent.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeTruncateCurrent.Image")));
			this.miRevokeTruncateCurrent.Name = "miRevokeTruncateCurrent";
			this.miRevokeTruncateCurrent.Size = new System.Drawing.Size(165, 22);
			this.miRevokeTruncateCurrent.Tag = "0";
			this.miRevokeTruncateCurrent.Text = "Текущий объект";
			this.miRevokeTruncateCurrent.Click += new System.EventHandler(this.miCmDependences_Click);
            //
			// miRevokeTruncateAll
			// 
			this.miRevokeTruncateAll.Image = ((System.Drawing.Image)(resources.GetObject("miRevokeTruncateAll.Image")));
			this.miRevokeTruncateAll.Name = "miRevokeTruncateAll";
			this.miRevokeTruncateAll.Size = new System.Drawing.Size(165, 22);
			this.miRevokeTruncateAll.Tag = "1";
			this.miRevokeTruncateAll.Text = "Все объекты";
			this.miRevokeTruncateAll.Click += new System.EventHandler(this.miCmDependences_Click);
			// 
			// dlvRelations
			// 
			this.dlvRelations.AllColumns.Add(this.table_full_name);
			this.dlvRelations.AllColumns.Add(this.table_owner);
			this.dlvRelations.AllColumns.Add(this.grant_select);
			this.dlvRelations.AllColumns.Add(this.grant_update);
			this.dlvRelations.AllColumns.Add(this.grant_insert);
			this.dlvRelations.AllColumns.Add(this.grant_delete);
			this.dlvRelations.AllColumns.Add(this.grant_execute);
			this.dlvRelations.AllColumns.Add(this.grant_references);
			this.dlvRelations.AllColumns.Add(this.grant_trigger);
			this.dlvRelations.AllColumns.Add(this.grant_truncate);
			this.dlvRelations.AllColumns.Add(this.col_func_arguments);
			this.dlvRelations.AlternateRowBackColor = System.Drawing.Color.White;
			this.dlvRelations.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dlvRelations.CellEditUseWholeCell = false;
			this.dlvRelations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.table_full_name,
            this.table_owner,
            this.grant_select,
            this.grant_update,
            this.grant_insert,
            this.grant_delete,
            this.grant_execute,
            this.grant_references,
            this.grant_trigger,
            this.grant_truncate,
            this.col_func_arguments});
			this.dlvRelations.Cursor = System.Windows.Forms.Cursors.Default;
			this.dlvRelations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dlvRelations.EmptyListMsg = "";
			this.dlvRelations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dlvRelations.FullRowSelect = true;
			this.dlvRelations.GridLines = true;
			this.dlvRelations.HideSelection = false;
			this.dlvRelations.Location = new System.Drawing.Point(0, 0);
			this.dlvRelations.MenuLabelColumns = "Колонки";
			this.dlvRelations.MenuLabelGroupBy = "Группировать по \'{0}\'";
			this.dlvRelations.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
			this.dlvRelations.MenuLabelSelectColumns = "Выбрать колонки...";
			this.dlvRelations.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
			this.dlvRelations.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
			this.dlvRelations.MenuLabelTurnOffGroups = "Выключить группы";
			this.dlvRelations.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
			this.dlvRelations.MenuLabelUnsort = "Убрать сортировку";
			this.dlvRelations.Name = "dlvRelations";
			this.dlvRelations.OverlayText.Text = "";
			this.dlvRelations.SelectAllOnControlA = false;
			this.dlvRelations.SelectColumnsOnRightClick = false;
			this.dlvRelations.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
			this.dlvRelations.ShowGroups = false;
			this.dlvRelations.ShowImagesOnSubItems = true;
			this.dlvRelations.ShowItemToolTips = true;
			this.dlvRelations.Size = new System.Drawing.Size(748, 334);
			this.dlvRelations.SmallImageList = this.ilMode;
			this.dlvRelations.SortGroupItemsByPrimaryColumn = false;
			this.dlvRelations.TabIndex = 0;
			this.dlvRelations.UseCompatibleStateImageBehavior = false;
			this.dlvRelations.UseFiltering = true;
			this.dlvRelations.UseHotItem = true;
			this.dlvRelations.View = System.Windows.Forms.View.Details;
			this.dlvRelations.HotItemChanged += new System.EventHandler<BrightIdeasSoftware.HotItemChangedEventArgs>(this.olv_HotItemChanged);
			this.dlvRelations.SelectedIndexChanged += new System.EventHandler(this.dlvRelations_SelectedIndexChanged);
			this.dlvRelations.Click += new System.EventHandler(this.olv_Click);
			this.dlvRelations.DoubleClick += new System.EventHandler(this.dlvRelations_DoubleClick);
			this.dlvRelations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dlvRelations_KeyPress);
			// 
			// table_full_name
			// 
			this.table_full_name.AspectName = "table_full_name";
			this.table_full_name.Groupable = false;
			this.table_full_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.table_full_name.Hideable = false;
			this.table_full_name.IsEditable = false;
			this.table_full_name.IsTileViewColumn = true;
			this.table_full_name.Text = "Объект";
			this.table_full_name.Width = 250;
			// 
			// table_owner
			// 
			this.table_owner.AspectName = "table_owner";
			this.table_owner.Groupable = false;
			this.table_owner.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.table_owner.Hideable = false;
			this.table_owner.IsEditable = false;
			this.table_owner.IsTileViewColumn = true;
			this.table_owner.Text = "Владелец";
			this.table_owner.Width = 91;
			// 
			// grant_select
			// 
			this.grant_select.AspectName = "grant_select";
			this.grant_select.Groupable = false;
			this.grant_select.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_select.Hideable = false;
			this.grant_select.IsEditable = false;
			this.grant_select.IsHeaderVertical = true;
			this.grant_select.IsTileViewColumn = true;
			this.grant_select.Text = "S";
			this.grant_select.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_select.ToolTipText = "SELECT";
			this.grant_select.Width = 25;
			// 
			// grant_update
			// 
			this.grant_update.AspectName = "grant_update";
			this.grant_update.Groupable = false;
			this.grant_update.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_update.Hideable = false;
			this.grant_update.IsEditable = false;
			this.grant_update.IsHeaderVertical = true;
			this.grant_update.IsTileViewColumn = true;
			this.grant_update.Text = "U";
			this.grant_update.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_update.ToolTipText = "UPDATE";
			this.grant_update.Width = 25;
			// 
			// grant_insert
			// 
			this.grant_insert.AspectName = "grant_insert";
			this.grant_insert.Groupable = false;
			this.grant_insert.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_insert.Hideable = false;
			this.grant_insert.IsEditable = false;
			this.grant_insert.IsHeaderVertical = true;
			this.grant_insert.IsTileViewColumn = true;
			this.grant_insert.Text = "I";
			this.grant_insert.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_insert.ToolTipText = "INSERT";
			this.grant_insert.Width = 25;
			// 
			// grant_delete
			// 
			this.grant_delete.AspectName = "grant_delete";
			this.grant_delete.Groupable = false;
			this.grant_delete.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_delete.Hideable = false;
			this.grant_delete.IsEditable = false;
			this.grant_delete.IsHeaderVertical = true;
			this.grant_delete.IsTileViewColumn = true;
			this.grant_delete.Text = "D";
			this.grant_delete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_delete.ToolTipText = "DELETE";
			this.grant_delete.Width = 25;
			// 
			// grant_execute
			// 
			this.grant_execute.AspectName = "grant_execute";
			this.grant_execute.Groupable = false;
			this.grant_execute.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_execute.Hideable = false;
			this.grant_execute.ImageAspectName = "";
			this.grant_execute.IsEditable = false;
			this.grant_execute.IsHeaderVertical = true;
			this.grant_execute.IsTileViewColumn = true;
			this.grant_execute.Text = "E";
			this.grant_execute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_execute.ToolTipText = "EXECUTE";
			this.grant_execute.Width = 25;
			// 
			// grant_references
			// 
			this.grant_references.AspectName = "grant_references";
			this.grant_references.Groupable = false;
			this.grant_references.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_references.Hideable = false;
			this.grant_references.IsEditable = false;
			this.grant_references.IsHeaderVertical = true;
			this.grant_references.IsTileViewColumn = true;
			this.grant_references.Text = "R";
			this.grant_references.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_references.ToolTipText = "REFERENCES";
			this.grant_references.Width = 25;
			// 
			// grant_trigger
			// 
			this.grant_trigger.AspectName = "grant_trigger";
			this.grant_trigger.Groupable = false;
			this.grant_trigger.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_trigger.Hideable = false;
			this.grant_trigger.IsEditable = false;
			this.grant_trigger.IsHeaderVertical = true;
			this.grant_trigger.IsTileViewColumn = true;
			this.grant_trigger.Text = "Tg";
			this.grant_trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_trigger.ToolTipText = "TRIGGER";
			this.grant_trigger.Width = 25;
			// 
			// grant_truncate
			// 
			this.grant_truncate.AspectName = "grant_truncate";
			this.grant_truncate.Groupable = false;
			this.grant_truncate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_truncate.Hideable = false;
			this.grant_truncate.IsEditable = false;
			this.grant_truncate.IsHeaderVertical = true;
			this.grant_truncate.IsTileViewColumn = true;
			this.grant_truncate.Text = "Tc";
			this.grant_truncate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grant_truncate.ToolTipText = "TRUNCATE";
			this.grant_truncate.Width = 25;
			// 
			// col_func_arguments
			// 
			this.col_func_arguments.AspectName = "func_arguments";
			this.col_func_arguments.Groupable = false;
			this.col_func_arguments.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_func_arguments.Hideable = false;
			this.col_func_arguments.IsEditable = false;
			this.col_func_arguments.IsTileViewColumn = true;
			this.col_func_arguments.Text = "Аргументы функций";
			this.col_func_arguments.Width = 300;
			// 
			// pnRelations
			// 
			this.pnRelations.Controls.Add(this.splitter2);
			this.pnRelations.Controls.Add(this.dlvRelations);
			this.pnRelations.Controls.Add(this.pnDescription);
			this.pnRelations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnRelations.Location = new System.Drawing.Point(3, 33);
			this.pnRelations.Margin = new System.Windows.Forms.Padding(0);
			this.pnRelations.Name = "pnRelations";
			this.pnRelations.Size = new System.Drawing.Size(748, 557);
			this.pnRelations.TabIndex = 2;
			// 
			// splitter2
			// 
			this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 328);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(748, 6);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			// 
			// tcPrivileges
			// 
			this.tcPrivileges.Controls.Add(this.tpRelations);
			this.tcPrivileges.Controls.Add(this.tpViews);
			this.tcPrivileges.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcPrivileges.Location = new System.Drawing.Point(366, 34);
			this.tcPrivileges.Name = "tcPrivileges";
			this.tcPrivileges.SelectedIndex = 0;
			this.tcPrivileges.Size = new System.Drawing.Size(762, 619);
			this.tcPrivileges.TabIndex = 11;
			this.tcPrivileges.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcPrivileges_Selected);
			this.tcPrivileges.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcPrivileges_KeyDown);
			// 
			// tpRelations
			// 
			this.tpRelations.Controls.Add(this.pnRelations);
			this.tpRelations.Controls.Add(this.pnRelationMenu);
			this.tpRelations.Location = new System.Drawing.Point(4, 22);
			this.tpRelations.Name = "tpRelations";
			this.tpRelations.Padding = new System.Windows.Forms.Padding(3);
			this.tpRelations.Size = new System.Drawing.Size(754, 593);
			this.tpRelations.TabIndex = 0;
			this.tpRelations.Tag = "0";
			this.tpRelations.Text = "Метаданные";
			this.tpRelations.UseVisualStyleBackColor = true;
			// 
			// tpViews
			// 
			this.tpViews.Controls.Add(this.olvViews);
			this.tpViews.Controls.Add(this.panel1);
			this.tpViews.Location = new System.Drawing.Point(4, 22);
			this.tpViews.Name = "tpViews";
			this.tpViews.Padding = new System.Windows.Forms.Padding(3);
			this.tpViews.Size = new System.Drawing.Size(754, 593);
			this.tpViews.TabIndex = 1;
			this.tpViews.Tag = "1";
			this.tpViews.Text = "Формы";
			this.tpViews.UseVisualStyleBackColor = true;
			// 
			// olvViews
			// 
			this.olvViews.AllColumns.Add(this.view_name);
			this.olvViews.AllColumns.Add(this.access);
			this.olvViews.AllColumns.Add(this.details_name);
			this.olvViews.AlternateRowBackColor = System.Drawing.Color.White;
			this.olvViews.BackColor = System.Drawing.Color.WhiteSmoke;
			this.olvViews.CellEditUseWholeCell = false;
			this.olvViews.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.view_name,
            this.access,
            this.details_name});
			this.olvViews.Cursor = System.Windows.Forms.Cursors.Default;
			this.olvViews.Dock = System.Windows.Forms.DockStyle.Fill;
			this.olvViews.EmptyListMsg = "";
			this.olvViews.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.olvViews.FullRowSelect = true;
			this.olvViews.GridLines = true;
			this.olvViews.HideSelection = false;
			this.olvViews.Location = new System.Drawing.Point(3, 33);
			this.olvViews.MenuLabelColumns = "Колонки";
			this.olvViews.MenuLabelGroupBy = "Группировать по \'{0}\'";
			this.olvViews.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
			this.olvViews.MenuLabelSelectColumns = "Выбрать колонки...";
			this.olvViews.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
			this.olvViews.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
			this.olvViews.MenuLabelTurnOffGroups = "Выключить группы";
			this.olvViews.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
			this.olvViews.MenuLabelUnsort = "Убрать сортировку";
			this.olvViews.Name = "olvViews";
			this.olvViews.OverlayText.Text = "";
			this.olvViews.SelectAllOnControlA = false;
			this.olvViews.SelectColumnsOnRightClick = false;
			this.olvViews.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
			this.olvViews.ShowGroups = false;
			this.olvViews.ShowImagesOnSubItems = true;
			this.olvViews.ShowItemToolTips = true;
			this.olvViews.Size = new System.Drawing.Size(748, 557);
			this.olvViews.SmallImageList = this.ilMode;
			this.olvViews.SortGroupItemsByPrimaryColumn = false;
			this.olvViews.TabIndex = 3;
			this.olvViews.UseCompatibleStateImageBehavior = false;
			this.olvViews.UseFiltering = true;
			this.olvViews.UseOverlays = false;
			this.olvViews.View = System.Windows.Forms.View.Details;
			this.olvViews.HotItemChanged += new System.EventHandler<BrightIdeasSoftware.HotItemChangedEventArgs>(this.olv_HotItemChanged);
			this.olvViews.SelectedIndexChanged += new System.EventHandler(this.olvViews_SelectedIndexChanged);
			this.olvViews.Click += new System.EventHandler(this.olv_Click);
			this.olvViews.DoubleClick += new System.EventHandler(this.olvViews_DoubleClick);
			this.olvViews.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.olvViews_KeyPress);
            // 
            // view_name
            // 
            this.view_name.AspectName = "view_name";
            this.view_name.Groupable = false;
            this.view_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.view_name.Hideable = false;
            this.view_name.IsEditable = false;
            this.view_name.IsTileViewColumn = true;
            this.view_name.Text = "Имя формы";
            this.view_name.Width = 300;
            // 
            // access
            // 
            this.access.AspectName = "access";
            this.access.Groupable = false;
            this.access.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.access.Hideable = false;
            this.access.IsEditable = false;
            this.access.IsHeaderVertical = true;
            this.access.IsTileViewColumn = true;
            this.access.Text = "Д";
            this.access.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.access.ToolTipText = "Доступ";
            this.access.Width = 25;
            // 
            // details_name
            // 
            this.details_name.AspectName = "details_name";
            this.details_name.Groupable = false;
            this.details_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.details_name.Hideable = false;
            this.details_name.IsEditable = false;
            this.details_name.IsTileViewColumn = true;
            this.details_name.Text = "Наименование формы";
            this.details_name.Width = 777;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.btExportScript1);
			this.panel1.Controls.Add(this.btRefreshViews);
			this.panel1.Controls.Add(this.btRevokeGrantsToAllViews);
			this.panel1.Controls.Add(this.btAddGrantsToAllViews);
			this.panel1.Controls.Add(this.btRevokeGrant);
			this.panel1.Controls.Add(this.btAddGrant);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(748, 30);
			this.panel1.TabIndex = 2;
			// 
			// btOpenUsersViewManual
			// 
			this.btOpenUsersViewManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btOpenUsersViewManual.Location = new System.Drawing.Point(920, 6);
			this.btOpenUsersViewManual.Name = "btOpenUsersViewManual";
			this.btOpenUsersViewManual.Size = new System.Drawing.Size(100, 23);
			this.btOpenUsersViewManual.TabIndex = 12;
			this.btOpenUsersViewManual.Text = "Инструкция";
			this.btOpenUsersViewManual.UseVisualStyleBackColor = true;
			this.btOpenUsersViewManual.Click += new System.EventHandler(this.btOpenUsersViewManual_Click);
			// 
			// sfdUsersExport
			// 
			this.sfdUsersExport.DefaultExt = "xlsx";
			this.sfdUsersExport.Filter = "Excel files|*.xlsx";
			// 
			// UsersView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btOpenUsersViewManual);
			this.Controls.Add(this.tcPrivileges);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnRoles);
			this.Controls.Add(this.lblTitle);
			this.Name = "UsersView";
			this.Size = new System.Drawing.Size(1128, 653);
			this.pnRoles.ResumeLayout(false);
			this.tlpRoles.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dlvRoles)).EndInit();
			this.pnRoleMenu.ResumeLayout(false);
			this.pnRoleMenu.PerformLayout();
			this.pnRelationMenu.ResumeLayout(false);
			this.pnRelationMenu.PerformLayout();
			this.pnDescription.ResumeLayout(false);
			this.tcFuncDetails.ResumeLayout(false);
			this.tpDescription.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.gbDescription.PerformLayout();
			this.gbAdditional.ResumeLayout(false);
			this.gbAdditional.PerformLayout();
			this.pnFuncOptions.ResumeLayout(false);
			this.pnFuncOptions.PerformLayout();
			this.tpDependences.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.olvFuncDependences)).EndInit();
			this.cmDependences.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dlvRelations)).EndInit();
			this.pnRelations.ResumeLayout(false);
			this.tcPrivileges.ResumeLayout(false);
			this.tpRelations.ResumeLayout(false);
			this.tpViews.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.olvViews)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

		#endregion

    } // end UsersView class

    #endregion

} // end Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView namespace
