namespace Solvotia.Prometheus.BillingCenterModule.Views.References.BillSettingsView
{
    public partial class BillSettingsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbServiceGroup = new System.Windows.Forms.ComboBox();
            this.labelHeatRegion = new System.Windows.Forms.Label();
            this.btnValueSave = new System.Windows.Forms.Button();
            this.lvSettingNames = new System.Windows.Forms.ListView();
            this.columnSettingName = new System.Windows.Forms.ColumnHeader();
            this.lvSettingValues = new System.Windows.Forms.ListView();
            this.columnSettingValue = new System.Windows.Forms.ColumnHeader();
            this.columnSettingDate = new System.Windows.Forms.ColumnHeader();
            this.btnValueDelete = new System.Windows.Forms.Button();
            this.dtpSettingDate = new System.Windows.Forms.DateTimePicker();
            this.labelSettingDate = new System.Windows.Forms.Label();
            this.labelSettingValue = new System.Windows.Forms.Label();
            this.cbSettingValue = new System.Windows.Forms.ComboBox();
            this.rtbSettingValue = new System.Windows.Forms.RichTextBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.nudSettingValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.tbSettingNameDescription = new System.Windows.Forms.TextBox();
            this.labelSettingNameDescription = new System.Windows.Forms.Label();
            this.btnValueNew = new System.Windows.Forms.Button();
            this.dtSettingValue = new System.Windows.Forms.DateTimePicker();
            this.cbSettingCategory = new System.Windows.Forms.ComboBox();
            this.labelServiceGroup = new System.Windows.Forms.Label();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageExclusionAddressSource = new System.Windows.Forms.TabPage();
            this.btnAddressLinkDelete = new System.Windows.Forms.Button();
            this.btnAddressLinkAdd = new System.Windows.Forms.Button();
            this.lvAddressObject = new System.Windows.Forms.ListView();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.labelManageCompany = new System.Windows.Forms.Label();
            this.cbManageCompany = new System.Windows.Forms.ComboBox();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSettingValue)).BeginInit();
            this.tabPageExclusionAddressSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbServiceGroup
            // 
            this.cbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new System.Drawing.Point(155, 63);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new System.Drawing.Size(273, 21);
            this.cbServiceGroup.TabIndex = 1;
            this.cbServiceGroup.SelectedIndexChanged += new System.EventHandler(this.cbServiceGroup_SelectedIndexChanged);
            // 
            // labelHeatRegion
            // 
            this.labelHeatRegion.AutoSize = true;
            this.labelHeatRegion.Location = new System.Drawing.Point(11, 41);
            this.labelHeatRegion.Name = "labelHeatRegion";
            this.labelHeatRegion.Size = new System.Drawing.Size(136, 13);
            this.labelHeatRegion.TabIndex = 0;
            this.labelHeatRegion.Text = "Управляющая компания:";
            // 
            // btnValueSave
            // 
            this.btnValueSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnValueSave.Location = new System.Drawing.Point(277, 381);
            this.btnValueSave.Name = "btnValueSave";
            this.btnValueSave.Size = new System.Drawing.Size(100, 23);
            this.btnValueSave.TabIndex = 7;
            this.btnValueSave.Text = "Сохранить";
            this.btnValueSave.UseVisualStyleBackColor = true;
            this.btnValueSave.Click += new System.EventHandler(this.BtnValueSave_Click);
            // 
            // lvSettingNames
            // 
            this.lvSettingNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvSettingNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSettingName});
            this.lvSettingNames.FullRowSelect = true;
            this.lvSettingNames.GridLines = true;
            this.lvSettingNames.HideSelection = false;
            this.lvSettingNames.Location = new System.Drawing.Point(9, 91);
            this.lvSettingNames.MultiSelect = false;
            this.lvSettingNames.Name = "lvSettingNames";
            this.lvSettingNames.Size = new System.Drawing.Size(426, 102);
            this.lvSettingNames.TabIndex = 10;
            this.lvSettingNames.UseCompatibleStateImageBehavior = false;
            this.lvSettingNames.View = System.Windows.Forms.View.Details;
            this.lvSettingNames.SelectedIndexChanged += new System.EventHandler(this.lvSettingNames_SelectedIndexChanged);
            // 
            // columnSettingName
            // 
            this.columnSettingName.Text = "Параметр";
            this.columnSettingName.Width = 417;
            // 
            // lvSettingValues
            // 
            this.lvSettingValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSettingValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSettingValue,
            this.columnSettingDate});
            this.lvSettingValues.FullRowSelect = true;
            this.lvSettingValues.GridLines = true;
            this.lvSettingValues.HideSelection = false;
            this.lvSettingValues.Location = new System.Drawing.Point(441, 91);
            this.lvSettingValues.MultiSelect = false;
            this.lvSettingValues.Name = "lvSettingValues";
            this.lvSettingValues.Size = new System.Drawing.Size(376, 102);
            this.lvSettingValues.TabIndex = 9;
            this.lvSettingValues.UseCompatibleStateImageBehavior = false;
            this.lvSettingValues.View = System.Windows.Forms.View.Details;
            this.lvSettingValues.SelectedIndexChanged += new System.EventHandler(this.lvSettingValues_SelectedIndexChanged);
            // 
            // columnSettingValue
            // 
            this.columnSettingValue.Text = "Значение параметра";
            this.columnSettingValue.Width = 421;
            // 
            // columnSettingDate
            // 
            this.columnSettingDate.Text = "Действует с";
            this.columnSettingDate.Width = 119;
            // 
            // btnValueDelete
            // 
            this.btnValueDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnValueDelete.Location = new System.Drawing.Point(171, 381);
            this.btnValueDelete.Name = "btnValueDelete";
            this.btnValueDelete.Size = new System.Drawing.Size(100, 23);
            this.btnValueDelete.TabIndex = 15;
            this.btnValueDelete.Text = "Удалить";
            this.btnValueDelete.UseVisualStyleBackColor = true;
            this.btnValueDelete.Click += new System.EventHandler(this.BtnValueDelete_Click);
            // 
            // dtpSettingDate
            // 
            this.dtpSettingDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpSettingDate.Location = new System.Drawing.Point(14, 212);
            this.dtpSettingDate.Name = "dtpSettingDate";
            this.dtpSettingDate.Size = new System.Drawing.Size(146, 20);
            this.dtpSettingDate.TabIndex = 13;
            // 
            // labelSettingDate
            // 
            this.labelSettingDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSettingDate.AutoSize = true;
            this.labelSettingDate.Location = new System.Drawing.Point(11, 196);
            this.labelSettingDate.Name = "labelSettingDate";
            this.labelSettingDate.Size = new System.Drawing.Size(70, 13);
            this.labelSettingDate.TabIndex = 10;
            this.labelSettingDate.Text = "Действует с";
            // 
            // labelSettingValue
            // 
            this.labelSettingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSettingValue.AutoSize = true;
            this.labelSettingValue.Location = new System.Drawing.Point(6, 252);
            this.labelSettingValue.Name = "labelSettingValue";
            this.labelSettingValue.Size = new System.Drawing.Size(113, 13);
            this.labelSettingValue.TabIndex = 9;
            this.labelSettingValue.Text = "Значение параметра";
            // 
            // cbSettingValue
            // 
            this.cbSettingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbSettingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettingValue.FormattingEnabled = true;
            this.cbSettingValue.Items.AddRange(new object[] {
            "Включено",
            "Выключено"});
            this.cbSettingValue.Location = new System.Drawing.Point(9, 268);
            this.cbSettingValue.Name = "cbSettingValue";
            this.cbSettingValue.Size = new System.Drawing.Size(222, 21);
            this.cbSettingValue.TabIndex = 17;
            this.cbSettingValue.Visible = false;
            this.cbSettingValue.TextChanged += new System.EventHandler(this.cbSettingValue_TextChanged);
            // 
            // rtbSettingValue
            // 
            this.rtbSettingValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbSettingValue.Location = new System.Drawing.Point(9, 267);
            this.rtbSettingValue.Name = "rtbSettingValue";
            this.rtbSettingValue.Size = new System.Drawing.Size(808, 108);
            this.rtbSettingValue.TabIndex = 16;
            this.rtbSettingValue.Text = "";
            this.rtbSettingValue.Visible = false;
            this.rtbSettingValue.TextChanged += new System.EventHandler(this.rtbSettingValue_TextChanged);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(6, 4);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(174, 22);
            this.lbTitle.TabIndex = 6;
            this.lbTitle.Text = "Настройки отчетов";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageSettings);
            this.tabControl1.Controls.Add(this.tabPageExclusionAddressSource);
            this.tabControl1.Location = new System.Drawing.Point(3, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(831, 439);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.nudSettingValue);
            this.tabPageSettings.Controls.Add(this.tbSettingNameDescription);
            this.tabPageSettings.Controls.Add(this.labelSettingNameDescription);
            this.tabPageSettings.Controls.Add(this.btnValueNew);
            this.tabPageSettings.Controls.Add(this.dtSettingValue);
            this.tabPageSettings.Controls.Add(this.cbSettingCategory);
            this.tabPageSettings.Controls.Add(this.labelServiceGroup);
            this.tabPageSettings.Controls.Add(this.cbHeatRegion);
            this.tabPageSettings.Controls.Add(this.label2);
            this.tabPageSettings.Controls.Add(this.lvSettingNames);
            this.tabPageSettings.Controls.Add(this.lvSettingValues);
            this.tabPageSettings.Controls.Add(this.cbServiceGroup);
            this.tabPageSettings.Controls.Add(this.btnValueDelete);
            this.tabPageSettings.Controls.Add(this.labelHeatRegion);
            this.tabPageSettings.Controls.Add(this.dtpSettingDate);
            this.tabPageSettings.Controls.Add(this.labelSettingValue);
            this.tabPageSettings.Controls.Add(this.labelSettingDate);
            this.tabPageSettings.Controls.Add(this.rtbSettingValue);
            this.tabPageSettings.Controls.Add(this.cbSettingValue);
            this.tabPageSettings.Controls.Add(this.btnValueSave);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettings.Size = new System.Drawing.Size(823, 413);
            this.tabPageSettings.TabIndex = 0;
            this.tabPageSettings.Text = "Настройки квитанции по УК";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // nudSettingValue
            // 
            this.nudSettingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudSettingValue.Location = new System.Drawing.Point(9, 268);
            this.nudSettingValue.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudSettingValue.Name = "nudSettingValue";
            this.nudSettingValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudSettingValue.Size = new System.Drawing.Size(222, 20);
            this.nudSettingValue.TabIndex = 27;
            this.nudSettingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSettingNameDescription
            // 
            this.tbSettingNameDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSettingNameDescription.Location = new System.Drawing.Point(171, 212);
            this.tbSettingNameDescription.Multiline = true;
            this.tbSettingNameDescription.Name = "tbSettingNameDescription";
            this.tbSettingNameDescription.ReadOnly = true;
            this.tbSettingNameDescription.Size = new System.Drawing.Size(646, 49);
            this.tbSettingNameDescription.TabIndex = 26;
            // 
            // labelSettingNameDescription
            // 
            this.labelSettingNameDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSettingNameDescription.AutoSize = true;
            this.labelSettingNameDescription.Location = new System.Drawing.Point(174, 196);
            this.labelSettingNameDescription.Name = "labelSettingNameDescription";
            this.labelSettingNameDescription.Size = new System.Drawing.Size(118, 13);
            this.labelSettingNameDescription.TabIndex = 25;
            this.labelSettingNameDescription.Text = "Описание параметра:";
            // 
            // btnValueNew
            // 
            this.btnValueNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnValueNew.Location = new System.Drawing.Point(9, 381);
            this.btnValueNew.Name = "btnValueNew";
            this.btnValueNew.Size = new System.Drawing.Size(100, 23);
            this.btnValueNew.TabIndex = 24;
            this.btnValueNew.Text = "Новое значение";
            this.btnValueNew.UseVisualStyleBackColor = true;
            this.btnValueNew.Click += new System.EventHandler(this.btnValueNew_Click);
            // 
            // dtSettingValue
            // 
            this.dtSettingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtSettingValue.Location = new System.Drawing.Point(9, 269);
            this.dtSettingValue.Name = "dtSettingValue";
            this.dtSettingValue.Size = new System.Drawing.Size(222, 20);
            this.dtSettingValue.TabIndex = 23;
            // 
            // cbSettingCategory
            // 
            this.cbSettingCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettingCategory.FormattingEnabled = true;
            this.cbSettingCategory.Location = new System.Drawing.Point(155, 11);
            this.cbSettingCategory.Name = "cbSettingCategory";
            this.cbSettingCategory.Size = new System.Drawing.Size(273, 21);
            this.cbSettingCategory.TabIndex = 22;
            this.cbSettingCategory.SelectedIndexChanged += new System.EventHandler(this.cbSettingCategory_SelectedIndexChanged);
            // 
            // labelServiceGroup
            // 
            this.labelServiceGroup.AutoSize = true;
            this.labelServiceGroup.Location = new System.Drawing.Point(11, 66);
            this.labelServiceGroup.Name = "labelServiceGroup";
            this.labelServiceGroup.Size = new System.Drawing.Size(77, 13);
            this.labelServiceGroup.TabIndex = 21;
            this.labelServiceGroup.Text = "Группы услуг:";
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(155, 38);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(273, 21);
            this.cbHeatRegion.TabIndex = 20;
            this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Группа настроек:";
            // 
            // tabPageExclusionAddressSource
            // 
            this.tabPageExclusionAddressSource.Controls.Add(this.btnAddressLinkDelete);
            this.tabPageExclusionAddressSource.Controls.Add(this.btnAddressLinkAdd);
            this.tabPageExclusionAddressSource.Controls.Add(this.lvAddressObject);
            this.tabPageExclusionAddressSource.Controls.Add(this.labelManageCompany);
            this.tabPageExclusionAddressSource.Controls.Add(this.cbManageCompany);
            this.tabPageExclusionAddressSource.Controls.Add(this.addressPanel);
            this.tabPageExclusionAddressSource.Location = new System.Drawing.Point(4, 22);
            this.tabPageExclusionAddressSource.Name = "tabPageExclusionAddressSource";
            this.tabPageExclusionAddressSource.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExclusionAddressSource.Size = new System.Drawing.Size(823, 413);
            this.tabPageExclusionAddressSource.TabIndex = 1;
            this.tabPageExclusionAddressSource.Text = "Исключения в адресах по УК (при печати квитанции)";
            this.tabPageExclusionAddressSource.UseVisualStyleBackColor = true;
            // 
            // btnAddressLinkDelete
            // 
            this.btnAddressLinkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressLinkDelete.Location = new System.Drawing.Point(120, 381);
            this.btnAddressLinkDelete.Margin = new System.Windows.Forms.Padding(3, 8, 8, 8);
            this.btnAddressLinkDelete.Name = "btnAddressLinkDelete";
            this.btnAddressLinkDelete.Size = new System.Drawing.Size(100, 23);
            this.btnAddressLinkDelete.TabIndex = 23;
            this.btnAddressLinkDelete.Text = "Удалить";
            this.btnAddressLinkDelete.UseVisualStyleBackColor = true;
            this.btnAddressLinkDelete.Click += new System.EventHandler(this.btnAddressLinkDelete_Click);
            // 
            // btnAddressLinkAdd
            // 
            this.btnAddressLinkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressLinkAdd.Location = new System.Drawing.Point(9, 381);
            this.btnAddressLinkAdd.Margin = new System.Windows.Forms.Padding(3, 8, 8, 8);
            this.btnAddressLinkAdd.Name = "btnAddressLinkAdd";
            this.btnAddressLinkAdd.Size = new System.Drawing.Size(100, 23);
            this.btnAddressLinkAdd.TabIndex = 22;
            this.btnAddressLinkAdd.Text = "Связать";
            this.btnAddressLinkAdd.UseVisualStyleBackColor = true;
            this.btnAddressLinkAdd.Click += new System.EventHandler(this.btnAddressLinkAdd_Click);
            // 
            // lvAddressObject
            // 
            this.lvAddressObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAddressObject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAddress});
            this.lvAddressObject.Location = new System.Drawing.Point(9, 48);
            this.lvAddressObject.Margin = new System.Windows.Forms.Padding(0);
            this.lvAddressObject.Name = "lvAddressObject";
            this.lvAddressObject.Size = new System.Drawing.Size(801, 291);
            this.lvAddressObject.TabIndex = 18;
            this.lvAddressObject.UseCompatibleStateImageBehavior = false;
            this.lvAddressObject.View = System.Windows.Forms.View.Details;
            this.lvAddressObject.SelectedIndexChanged += new System.EventHandler(this.lvAddressObject_SelectedIndexChanged);
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "Связаные Адреса";
            this.columnHeaderAddress.Width = 800;
            // 
            // labelManageCompany
            // 
            this.labelManageCompany.AutoSize = true;
            this.labelManageCompany.Location = new System.Drawing.Point(6, 20);
            this.labelManageCompany.Name = "labelManageCompany";
            this.labelManageCompany.Size = new System.Drawing.Size(136, 13);
            this.labelManageCompany.TabIndex = 16;
            this.labelManageCompany.Text = "Управляющая компания:";
            // 
            // cbManageCompany
            // 
            this.cbManageCompany.BackColor = System.Drawing.SystemColors.Control;
            this.cbManageCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbManageCompany.FormattingEnabled = true;
            this.cbManageCompany.Location = new System.Drawing.Point(159, 16);
            this.cbManageCompany.Name = "cbManageCompany";
            this.cbManageCompany.Size = new System.Drawing.Size(400, 21);
            this.cbManageCompany.TabIndex = 15;
            this.cbManageCompany.SelectedIndexChanged += new System.EventHandler(this.cbManageCompany_SelectedIndexChanged);
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(9, 351);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(801, 22);
            this.addressPanel.TabIndex = 17;
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(678, 6);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(75, 23);
            this.btnOpenUserManual.TabIndex = 8;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(759, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 9;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // BillSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbTitle);
            this.Name = "BillSettingsView";
            this.Size = new System.Drawing.Size(841, 474);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSettingValue)).EndInit();
            this.tabPageExclusionAddressSource.ResumeLayout(false);
            this.tabPageExclusionAddressSource.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbServiceGroup;
        private System.Windows.Forms.Label labelHeatRegion;
        private System.Windows.Forms.Button btnValueSave;
        private System.Windows.Forms.ListView lvSettingValues;
        private System.Windows.Forms.ColumnHeader columnSettingValue;
        private System.Windows.Forms.ColumnHeader columnSettingDate;
        private System.Windows.Forms.Label labelSettingDate;
        private System.Windows.Forms.Label labelSettingValue;
        private System.Windows.Forms.DateTimePicker dtpSettingDate;
        private System.Windows.Forms.RichTextBox rtbSettingValue;
        private System.Windows.Forms.Button btnValueDelete;
        private System.Windows.Forms.ListView lvSettingNames;
        private System.Windows.Forms.ColumnHeader columnSettingName;
        private System.Windows.Forms.ComboBox cbSettingValue;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.TabPage tabPageExclusionAddressSource;
        private System.Windows.Forms.Label labelManageCompany;
        public System.Windows.Forms.ComboBox cbManageCompany;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.ListView lvAddressObject;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.Button btnAddressLinkAdd;
        private System.Windows.Forms.Button btnAddressLinkDelete;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSettingCategory;
        private System.Windows.Forms.Label labelServiceGroup;
        private System.Windows.Forms.DateTimePicker dtSettingValue;
        private System.Windows.Forms.Button btnValueNew;
        private System.Windows.Forms.TextBox tbSettingNameDescription;
        private System.Windows.Forms.Label labelSettingNameDescription;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudSettingValue;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.Button btHide;
    }
}
