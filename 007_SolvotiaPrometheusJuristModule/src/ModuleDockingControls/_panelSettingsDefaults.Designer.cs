namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class _panelSettingsDefaults
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnParams = new System.Windows.Forms.Panel();
            this.pnCSettings = new System.Windows.Forms.Panel();
            this.gbCategories = new System.Windows.Forms.GroupBox();
            this.pnDlvCategories = new System.Windows.Forms.Panel();
            this.pnSettings = new System.Windows.Forms.Panel();
            this.pnDlvSettings = new System.Windows.Forms.Panel();
            this.dlvCategories = new BrightIdeasSoftware.ObjectListView();
            this.col_msc_caption = new BrightIdeasSoftware.OLVColumn();
            this.pnSettingDescription = new System.Windows.Forms.Panel();
            this.tbCategoryDescription = new System.Windows.Forms.TextBox();
            this.pnSettingsEditor = new System.Windows.Forms.Panel();
            this.gbBottom = new System.Windows.Forms.GroupBox();
            this.btScriptGet = new System.Windows.Forms.Button();
            this.btDropSetting = new System.Windows.Forms.Button();
            this.btEditSetting = new System.Windows.Forms.Button();
            this.btNewSetting = new System.Windows.Forms.Button();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.lbHeatRegion = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnCategoryContent = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dlvValues = new BrightIdeasSoftware.ObjectListView();
            this.col_msv_title = new BrightIdeasSoftware.OLVColumn();
            this.col_msv_sub_category = new BrightIdeasSoftware.OLVColumn();
            this.col_value_type = new BrightIdeasSoftware.OLVColumn();
            this.col_msv_value = new BrightIdeasSoftware.OLVColumn();
            this.col_msv_slave_value = new BrightIdeasSoftware.OLVColumn();
            this.pnValueEditor = new System.Windows.Forms.Panel();
            this.pnValueControls = new System.Windows.Forms.Panel();
            this.pnValueButtons = new System.Windows.Forms.Panel();
            this.btSetTemplate = new System.Windows.Forms.Button();
            this.btReturnValue = new System.Windows.Forms.Button();
            this.btSaveValue = new System.Windows.Forms.Button();
            this.pnValueDescription = new System.Windows.Forms.Panel();
            this.lbValDescription = new System.Windows.Forms.Label();
            this.pnParamEditor = new System.Windows.Forms.Panel();
            this.gbParamEditor = new System.Windows.Forms.GroupBox();
            this.btDropValue = new System.Windows.Forms.Button();
            this.btEditValue = new System.Windows.Forms.Button();
            this.btNewValue = new System.Windows.Forms.Button();
            this.cmsSubCatTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnParams.SuspendLayout();
            this.pnCSettings.SuspendLayout();
            this.gbCategories.SuspendLayout();
            this.pnDlvCategories.SuspendLayout();
            this.pnSettings.SuspendLayout();
            this.pnDlvSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvCategories)).BeginInit();
            this.pnSettingDescription.SuspendLayout();
            this.pnSettingsEditor.SuspendLayout();
            this.gbBottom.SuspendLayout();
            this.gbFilter.SuspendLayout();
            this.pnCategoryContent.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvValues)).BeginInit();
            this.pnValueEditor.SuspendLayout();
            this.pnValueButtons.SuspendLayout();
            this.pnValueDescription.SuspendLayout();
            this.pnParamEditor.SuspendLayout();
            this.gbParamEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnParams
            // 
            this.pnParams.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.pnParams.Controls.Add(this.pnCSettings);
            this.pnParams.Controls.Add(this.pnSettingsEditor);
            this.pnParams.Controls.Add(this.gbFilter);
            this.pnParams.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnParams.Location = new System.Drawing.Point(0, 0);
            this.pnParams.MinimumSize = new System.Drawing.Size(340, 0);
            this.pnParams.Name = "pnParams";
            this.pnParams.Size = new System.Drawing.Size(340, 541);
            this.pnParams.TabIndex = 2;
            // 
            // pnCSettings
            // 
            this.pnCSettings.Controls.Add(this.gbCategories);
            this.pnCSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCSettings.Location = new System.Drawing.Point(0, 46);
            this.pnCSettings.Name = "pnCSettings";
            this.pnCSettings.Size = new System.Drawing.Size(340, 457);
            this.pnCSettings.TabIndex = 6;
            // 
            // gbCategories
            // 
            this.gbCategories.Controls.Add(this.pnDlvCategories);
            this.gbCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCategories.Location = new System.Drawing.Point(0, 0);
            this.gbCategories.Name = "gbCategories";
            this.gbCategories.Size = new System.Drawing.Size(340, 457);
            this.gbCategories.TabIndex = 1;
            this.gbCategories.TabStop = false;
            this.gbCategories.Text = " Категории ";
            // 
            // pnDlvCategories
            // 
            this.pnDlvCategories.Controls.Add(this.pnSettings);
            this.pnDlvCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDlvCategories.Location = new System.Drawing.Point(3, 16);
            this.pnDlvCategories.Name = "pnDlvCategories";
            this.pnDlvCategories.Size = new System.Drawing.Size(334, 438);
            this.pnDlvCategories.TabIndex = 2;
            // 
            // pnSettings
            // 
            this.pnSettings.Controls.Add(this.pnDlvSettings);
            this.pnSettings.Controls.Add(this.pnSettingDescription);
            this.pnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSettings.Location = new System.Drawing.Point(0, 0);
            this.pnSettings.Name = "pnSettings";
            this.pnSettings.Size = new System.Drawing.Size(334, 438);
            this.pnSettings.TabIndex = 4;
            // 
            // pnDlvSettings
            // 
            this.pnDlvSettings.Controls.Add(this.dlvCategories);
            this.pnDlvSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDlvSettings.Location = new System.Drawing.Point(0, 0);
            this.pnDlvSettings.Name = "pnDlvSettings";
            this.pnDlvSettings.Size = new System.Drawing.Size(334, 291);
            this.pnDlvSettings.TabIndex = 2;
            // 
            // dlvCategories
            // 
            this.dlvCategories.AllColumns.Add(this.col_msc_caption);
            this.dlvCategories.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvCategories.CellEditUseWholeCell = false;
            this.dlvCategories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_msc_caption});
            this.dlvCategories.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvCategories.EmptyListMsg = "Параметры отсутствуют";
            this.dlvCategories.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.dlvCategories.FullRowSelect = true;
            this.dlvCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dlvCategories.HideSelection = false;
            this.dlvCategories.Location = new System.Drawing.Point(0, 0);
            this.dlvCategories.MenuLabelColumns = "Колонки";
            this.dlvCategories.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvCategories.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvCategories.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvCategories.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvCategories.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvCategories.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvCategories.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvCategories.MenuLabelUnsort = "Убрать сортировку";
            this.dlvCategories.MultiSelect = false;
            this.dlvCategories.Name = "dlvCategories";
            this.dlvCategories.OverlayText.Text = "";
            this.dlvCategories.SelectAllOnControlA = false;
            this.dlvCategories.SelectColumnsOnRightClick = false;
            this.dlvCategories.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvCategories.ShowGroups = false;
            this.dlvCategories.ShowItemToolTips = true;
            this.dlvCategories.Size = new System.Drawing.Size(334, 291);
            this.dlvCategories.SortGroupItemsByPrimaryColumn = false;
            this.dlvCategories.TabIndex = 0;
            this.dlvCategories.UnfocusedSelectedBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.dlvCategories.UnfocusedSelectedForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.dlvCategories.UseCompatibleStateImageBehavior = false;
            this.dlvCategories.UseHotItem = true;
            this.dlvCategories.View = System.Windows.Forms.View.Details;
            this.dlvCategories.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvCategories_FormatRow);
            this.dlvCategories.SelectedIndexChanged += new System.EventHandler(this.dlvCategories_SelectedIndexChanged);
            this.dlvCategories.DoubleClick += new System.EventHandler(this.dlvCategories_DoubleClick);
            // 
            // col_msc_caption
            // 
            this.col_msc_caption.AspectName = "msc_caption";
            this.col_msc_caption.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_msc_caption.IsEditable = false;
            this.col_msc_caption.Text = "";
            this.col_msc_caption.Width = 310;
            // 
            // pnSettingDescription
            // 
            this.pnSettingDescription.Controls.Add(this.tbCategoryDescription);
            this.pnSettingDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSettingDescription.Location = new System.Drawing.Point(0, 291);
            this.pnSettingDescription.Name = "pnSettingDescription";
            this.pnSettingDescription.Size = new System.Drawing.Size(334, 147);
            this.pnSettingDescription.TabIndex = 1;
            // 
            // tbCategoryDescription
            // 
            this.tbCategoryDescription.BackColor = System.Drawing.SystemColors.Info;
            this.tbCategoryDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCategoryDescription.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.tbCategoryDescription.ForeColor = System.Drawing.SystemColors.InfoText;
            this.tbCategoryDescription.Location = new System.Drawing.Point(0, 0);
            this.tbCategoryDescription.Multiline = true;
            this.tbCategoryDescription.Name = "tbCategoryDescription";
            this.tbCategoryDescription.ReadOnly = true;
            this.tbCategoryDescription.Size = new System.Drawing.Size(334, 147);
            this.tbCategoryDescription.TabIndex = 0;
            // 
            // pnSettingsEditor
            // 
            this.pnSettingsEditor.Controls.Add(this.gbBottom);
            this.pnSettingsEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSettingsEditor.Location = new System.Drawing.Point(0, 503);
            this.pnSettingsEditor.Name = "pnSettingsEditor";
            this.pnSettingsEditor.Size = new System.Drawing.Size(340, 38);
            this.pnSettingsEditor.TabIndex = 5;
            // 
            // gbBottom
            // 
            this.gbBottom.Controls.Add(this.btScriptGet);
            this.gbBottom.Controls.Add(this.btDropSetting);
            this.gbBottom.Controls.Add(this.btEditSetting);
            this.gbBottom.Controls.Add(this.btNewSetting);
            this.gbBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBottom.Location = new System.Drawing.Point(0, 0);
            this.gbBottom.Name = "gbBottom";
            this.gbBottom.Size = new System.Drawing.Size(340, 38);
            this.gbBottom.TabIndex = 10;
            this.gbBottom.TabStop = false;
            // 
            // btScriptGet
            // 
            this.btScriptGet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btScriptGet.Enabled = false;
            this.btScriptGet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btScriptGet.Location = new System.Drawing.Point(172, 10);
            this.btScriptGet.Name = "btScriptGet";
            this.btScriptGet.Size = new System.Drawing.Size(80, 23);
            this.btScriptGet.TabIndex = 3;
            this.btScriptGet.Text = "Скрипт";
            this.btScriptGet.UseVisualStyleBackColor = true;
            this.btScriptGet.Visible = false;
            // 
            // btDropSetting
            // 
            this.btDropSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDropSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropSetting.Enabled = false;
            this.btDropSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDropSetting.Location = new System.Drawing.Point(256, 10);
            this.btDropSetting.Name = "btDropSetting";
            this.btDropSetting.Size = new System.Drawing.Size(80, 23);
            this.btDropSetting.TabIndex = 2;
            this.btDropSetting.Text = "Удалить";
            this.btDropSetting.UseVisualStyleBackColor = true;
            this.btDropSetting.Click += new System.EventHandler(this.btDropSetting_Click);
            // 
            // btEditSetting
            // 
            this.btEditSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditSetting.Enabled = false;
            this.btEditSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btEditSetting.Location = new System.Drawing.Point(88, 10);
            this.btEditSetting.Name = "btEditSetting";
            this.btEditSetting.Size = new System.Drawing.Size(80, 23);
            this.btEditSetting.TabIndex = 1;
            this.btEditSetting.Text = "Изменить";
            this.btEditSetting.UseVisualStyleBackColor = true;
            this.btEditSetting.Click += new System.EventHandler(this.btEditSetting_Click);
            // 
            // btNewSetting
            // 
            this.btNewSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNewSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNewSetting.Location = new System.Drawing.Point(4, 10);
            this.btNewSetting.Name = "btNewSetting";
            this.btNewSetting.Size = new System.Drawing.Size(80, 23);
            this.btNewSetting.TabIndex = 0;
            this.btNewSetting.Text = "Новая";
            this.btNewSetting.UseVisualStyleBackColor = true;
            this.btNewSetting.Click += new System.EventHandler(this.btNewSetting_Click);
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.cbHeatRegion);
            this.gbFilter.Controls.Add(this.lbHeatRegion);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFilter.Location = new System.Drawing.Point(0, 0);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(340, 46);
            this.gbFilter.TabIndex = 0;
            this.gbFilter.TabStop = false;
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHeatRegion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbHeatRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(104, 16);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(230, 21);
            this.cbHeatRegion.TabIndex = 0;
            this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
            // 
            // lbHeatRegion
            // 
            this.lbHeatRegion.AutoSize = true;
            this.lbHeatRegion.Location = new System.Drawing.Point(6, 19);
            this.lbHeatRegion.Name = "lbHeatRegion";
            this.lbHeatRegion.Size = new System.Drawing.Size(92, 13);
            this.lbHeatRegion.TabIndex = 14;
            this.lbHeatRegion.Text = "Тепловой район:";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(340, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 541);
            this.splitter1.TabIndex = 70;
            this.splitter1.TabStop = false;
            // 
            // pnCategoryContent
            // 
            this.pnCategoryContent.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.pnCategoryContent.Controls.Add(this.panel3);
            this.pnCategoryContent.Controls.Add(this.pnValueEditor);
            this.pnCategoryContent.Controls.Add(this.pnParamEditor);
            this.pnCategoryContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCategoryContent.Location = new System.Drawing.Point(346, 0);
            this.pnCategoryContent.Name = "pnCategoryContent";
            this.pnCategoryContent.Size = new System.Drawing.Size(553, 541);
            this.pnCategoryContent.TabIndex = 71;
            this.pnCategoryContent.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dlvValues);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(553, 263);
            this.panel3.TabIndex = 14;
            // 
            // dlvValues
            // 
            this.dlvValues.AllColumns.Add(this.col_msv_title);
            this.dlvValues.AllColumns.Add(this.col_msv_sub_category);
            this.dlvValues.AllColumns.Add(this.col_value_type);
            this.dlvValues.AllColumns.Add(this.col_msv_value);
            this.dlvValues.AllColumns.Add(this.col_msv_slave_value);
            this.dlvValues.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvValues.CellEditUseWholeCell = false;
            this.dlvValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_msv_title,
            this.col_msv_sub_category,
            this.col_value_type,
            this.col_msv_value,
            this.col_msv_slave_value});
            this.dlvValues.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvValues.EmptyListMsg = "Значения отсутствуют";
            this.dlvValues.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.dlvValues.FullRowSelect = true;
            this.dlvValues.HideSelection = false;
            this.dlvValues.Location = new System.Drawing.Point(0, 0);
            this.dlvValues.MenuLabelColumns = "Колонки";
            this.dlvValues.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvValues.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvValues.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvValues.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvValues.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvValues.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvValues.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvValues.MenuLabelUnsort = "Убрать сортировку";
            this.dlvValues.MultiSelect = false;
            this.dlvValues.Name = "dlvValues";
            this.dlvValues.OverlayText.Text = "";
            this.dlvValues.SelectAllOnControlA = false;
            this.dlvValues.SelectColumnsOnRightClick = false;
            this.dlvValues.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvValues.ShowGroups = false;
            this.dlvValues.ShowItemToolTips = true;
            this.dlvValues.Size = new System.Drawing.Size(553, 263);
            this.dlvValues.SortGroupItemsByPrimaryColumn = false;
            this.dlvValues.TabIndex = 1;
            this.dlvValues.UnfocusedSelectedBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.dlvValues.UnfocusedSelectedForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.dlvValues.UseCellFormatEvents = true;
            this.dlvValues.UseCompatibleStateImageBehavior = false;
            this.dlvValues.UseHotItem = true;
            this.dlvValues.View = System.Windows.Forms.View.Details;
            this.dlvValues.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvValues_FormatCell);
            this.dlvValues.SelectedIndexChanged += new System.EventHandler(this.dlvValues_SelectedIndexChanged);
            this.dlvValues.DoubleClick += new System.EventHandler(this.dlvValues_DoubleClick);
            // 
            // col_msv_title
            // 
            this.col_msv_title.AspectName = "msv_title";
            this.col_msv_title.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_msv_title.IsEditable = false;
            this.col_msv_title.Text = "Параметр";
            this.col_msv_title.Width = 200;
            // 
            // col_msv_sub_category
            // 
            this.col_msv_sub_category.AspectName = "msv_sub_category";
            this.col_msv_sub_category.AspectToStringFormat = "";
            this.col_msv_sub_category.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_msv_sub_category.IsEditable = false;
            this.col_msv_sub_category.Text = "Подкатегория";
            this.col_msv_sub_category.Width = 200;
            // 
            // col_value_type
            // 
            this.col_value_type.AspectName = "ValueType.msvt_type_caption";
            this.col_value_type.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_value_type.IsEditable = false;
            this.col_value_type.Text = "Тип";
            this.col_value_type.Width = 140;
            // 
            // col_msv_value
            // 
            this.col_msv_value.AspectName = "msv_value";
            this.col_msv_value.AspectToStringFormat = "";
            this.col_msv_value.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_msv_value.IsEditable = false;
            this.col_msv_value.Text = "Значение";
            this.col_msv_value.Width = 250;
            // 
            // col_msv_slave_value
            // 
            this.col_msv_slave_value.AspectName = "msv_slave_value";
            this.col_msv_slave_value.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_msv_slave_value.IsEditable = false;
            this.col_msv_slave_value.Text = "Доп значение";
            this.col_msv_slave_value.Width = 200;
            // 
            // pnValueEditor
            // 
            this.pnValueEditor.BackColor = System.Drawing.Color.FromArgb(203, 228, 252);
            this.pnValueEditor.Controls.Add(this.pnValueControls);
            this.pnValueEditor.Controls.Add(this.pnValueButtons);
            this.pnValueEditor.Controls.Add(this.pnValueDescription);
            this.pnValueEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnValueEditor.Location = new System.Drawing.Point(0, 263);
            this.pnValueEditor.Name = "pnValueEditor";
            this.pnValueEditor.Size = new System.Drawing.Size(553, 240);
            this.pnValueEditor.TabIndex = 13;
            // 
            // pnValueControls
            // 
            this.pnValueControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnValueControls.Location = new System.Drawing.Point(0, 41);
            this.pnValueControls.Name = "pnValueControls";
            this.pnValueControls.Size = new System.Drawing.Size(467, 199);
            this.pnValueControls.TabIndex = 1;
            // 
            // pnValueButtons
            // 
            this.pnValueButtons.Controls.Add(this.btSetTemplate);
            this.pnValueButtons.Controls.Add(this.btReturnValue);
            this.pnValueButtons.Controls.Add(this.btSaveValue);
            this.pnValueButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnValueButtons.Location = new System.Drawing.Point(467, 41);
            this.pnValueButtons.Name = "pnValueButtons";
            this.pnValueButtons.Size = new System.Drawing.Size(86, 199);
            this.pnValueButtons.TabIndex = 0;
            // 
            // btSetTemplate
            // 
            this.btSetTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetTemplate.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.btSetTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSetTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSetTemplate.Location = new System.Drawing.Point(3, 3);
            this.btSetTemplate.Name = "btSetTemplate";
            this.btSetTemplate.Size = new System.Drawing.Size(80, 23);
            this.btSetTemplate.TabIndex = 4;
            this.btSetTemplate.Text = "[ шаблон ]";
            this.btSetTemplate.UseVisualStyleBackColor = false;
            this.btSetTemplate.Visible = false;
            this.btSetTemplate.Click += new System.EventHandler(this.btSetTemplate_Click);
            // 
            // btReturnValue
            // 
            this.btReturnValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btReturnValue.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.btReturnValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturnValue.Enabled = false;
            this.btReturnValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btReturnValue.Location = new System.Drawing.Point(3, 172);
            this.btReturnValue.Name = "btReturnValue";
            this.btReturnValue.Size = new System.Drawing.Size(80, 23);
            this.btReturnValue.TabIndex = 4;
            this.btReturnValue.Text = "Отменить";
            this.btReturnValue.UseVisualStyleBackColor = false;
            this.btReturnValue.Click += new System.EventHandler(this.btReturnValue_Click);
            // 
            // btSaveValue
            // 
            this.btSaveValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSaveValue.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.btSaveValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveValue.Enabled = false;
            this.btSaveValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSaveValue.Location = new System.Drawing.Point(3, 146);
            this.btSaveValue.Name = "btSaveValue";
            this.btSaveValue.Size = new System.Drawing.Size(80, 23);
            this.btSaveValue.TabIndex = 3;
            this.btSaveValue.Text = "Сохранить";
            this.btSaveValue.UseVisualStyleBackColor = false;
            this.btSaveValue.Click += new System.EventHandler(this.btSaveValue_Click);
            // 
            // pnValueDescription
            // 
            this.pnValueDescription.Controls.Add(this.lbValDescription);
            this.pnValueDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnValueDescription.Location = new System.Drawing.Point(0, 0);
            this.pnValueDescription.Name = "pnValueDescription";
            this.pnValueDescription.Padding = new System.Windows.Forms.Padding(3);
            this.pnValueDescription.Size = new System.Drawing.Size(553, 41);
            this.pnValueDescription.TabIndex = 2;
            // 
            // lbValDescription
            // 
            this.lbValDescription.BackColor = System.Drawing.SystemColors.Info;
            this.lbValDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValDescription.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lbValDescription.Location = new System.Drawing.Point(3, 3);
            this.lbValDescription.Name = "lbValDescription";
            this.lbValDescription.Size = new System.Drawing.Size(547, 35);
            this.lbValDescription.TabIndex = 0;
            // 
            // pnParamEditor
            // 
            this.pnParamEditor.Controls.Add(this.gbParamEditor);
            this.pnParamEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnParamEditor.Location = new System.Drawing.Point(0, 503);
            this.pnParamEditor.Name = "pnParamEditor";
            this.pnParamEditor.Size = new System.Drawing.Size(553, 38);
            this.pnParamEditor.TabIndex = 12;
            // 
            // gbParamEditor
            // 
            this.gbParamEditor.Controls.Add(this.btDropValue);
            this.gbParamEditor.Controls.Add(this.btEditValue);
            this.gbParamEditor.Controls.Add(this.btNewValue);
            this.gbParamEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParamEditor.Location = new System.Drawing.Point(0, 0);
            this.gbParamEditor.Name = "gbParamEditor";
            this.gbParamEditor.Size = new System.Drawing.Size(553, 38);
            this.gbParamEditor.TabIndex = 11;
            this.gbParamEditor.TabStop = false;
            // 
            // btDropValue
            // 
            this.btDropValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDropValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropValue.Enabled = false;
            this.btDropValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDropValue.Location = new System.Drawing.Point(469, 10);
            this.btDropValue.Name = "btDropValue";
            this.btDropValue.Size = new System.Drawing.Size(80, 23);
            this.btDropValue.TabIndex = 2;
            this.btDropValue.Text = "Удалить";
            this.btDropValue.UseVisualStyleBackColor = true;
            this.btDropValue.Click += new System.EventHandler(this.btDropValue_Click);
            // 
            // btEditValue
            // 
            this.btEditValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditValue.Enabled = false;
            this.btEditValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btEditValue.Location = new System.Drawing.Point(88, 10);
            this.btEditValue.Name = "btEditValue";
            this.btEditValue.Size = new System.Drawing.Size(80, 23);
            this.btEditValue.TabIndex = 1;
            this.btEditValue.Text = "Изменить";
            this.btEditValue.UseVisualStyleBackColor = true;
            this.btEditValue.Click += new System.EventHandler(this.btEditValue_Click);
            // 
            // btNewValue
            // 
            this.btNewValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNewValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNewValue.Location = new System.Drawing.Point(4, 10);
            this.btNewValue.Name = "btNewValue";
            this.btNewValue.Size = new System.Drawing.Size(80, 23);
            this.btNewValue.TabIndex = 0;
            this.btNewValue.Text = "Новый";
            this.btNewValue.UseVisualStyleBackColor = true;
            this.btNewValue.Click += new System.EventHandler(this.btNewValue_Click);
            // 
            // cmsSubCatTemplates
            // 
            this.cmsSubCatTemplates.BackColor = System.Drawing.Color.FromArgb(203, 228, 252);
            this.cmsSubCatTemplates.Name = "cmsTemplates";
            this.cmsSubCatTemplates.Size = new System.Drawing.Size(61, 4);
            // 
            // _panelSettingsDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnCategoryContent);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnParams);
            this.Name = "_panelSettingsDefaults";
            this.Size = new System.Drawing.Size(899, 541);
            this.Load += new System.EventHandler(this._panelSettingsDefaults_Load);
            this.pnParams.ResumeLayout(false);
            this.pnCSettings.ResumeLayout(false);
            this.gbCategories.ResumeLayout(false);
            this.pnDlvCategories.ResumeLayout(false);
            this.pnSettings.ResumeLayout(false);
            this.pnDlvSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvCategories)).EndInit();
            this.pnSettingDescription.ResumeLayout(false);
            this.pnSettingDescription.PerformLayout();
            this.pnSettingsEditor.ResumeLayout(false);
            this.gbBottom.ResumeLayout(false);
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.pnCategoryContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvValues)).EndInit();
            this.pnValueEditor.ResumeLayout(false);
            this.pnValueButtons.ResumeLayout(false);
            this.pnValueDescription.ResumeLayout(false);
            this.pnParamEditor.ResumeLayout(false);
            this.gbParamEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnParams;
        private System.Windows.Forms.Panel pnCSettings;
        private System.Windows.Forms.GroupBox gbCategories;
        private System.Windows.Forms.Panel pnDlvCategories;
        private System.Windows.Forms.Panel pnSettings;
        private BrightIdeasSoftware.ObjectListView dlvCategories;
        private BrightIdeasSoftware.OLVColumn col_msc_caption;
        private System.Windows.Forms.Panel pnSettingsEditor;
        private System.Windows.Forms.GroupBox gbBottom;
        private System.Windows.Forms.Button btNewSetting;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.Label lbHeatRegion;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnCategoryContent;
        private BrightIdeasSoftware.ObjectListView dlvValues;
        private BrightIdeasSoftware.OLVColumn col_msv_title;
        private BrightIdeasSoftware.OLVColumn col_msv_sub_category;
        private BrightIdeasSoftware.OLVColumn col_value_type;
        private BrightIdeasSoftware.OLVColumn col_msv_value;
        private BrightIdeasSoftware.OLVColumn col_msv_slave_value;
        private System.Windows.Forms.Panel pnDlvSettings;
        private System.Windows.Forms.Panel pnSettingDescription;
        private System.Windows.Forms.TextBox tbCategoryDescription;
        private System.Windows.Forms.Button btScriptGet;
        private System.Windows.Forms.Button btDropSetting;
        private System.Windows.Forms.Button btEditSetting;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnValueEditor;
        private System.Windows.Forms.Panel pnParamEditor;
        private System.Windows.Forms.GroupBox gbParamEditor;
        private System.Windows.Forms.Button btDropValue;
        private System.Windows.Forms.Button btEditValue;
        private System.Windows.Forms.Button btNewValue;
        private System.Windows.Forms.Button btSaveValue;
        private System.Windows.Forms.Panel pnValueButtons;
        private System.Windows.Forms.Button btReturnValue;
        private System.Windows.Forms.Panel pnValueDescription;
        private System.Windows.Forms.Label lbValDescription;
        private System.Windows.Forms.Panel pnValueControls;
        private System.Windows.Forms.Button btSetTemplate;
        private System.Windows.Forms.ContextMenuStrip cmsSubCatTemplates;
    }
}
