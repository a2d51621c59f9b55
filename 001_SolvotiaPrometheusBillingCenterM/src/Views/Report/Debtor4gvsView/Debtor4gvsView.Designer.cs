namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.Debtor4gvsView
{
    public partial class Debtor4gvsView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelMultiFlatHouse = new System.Windows.Forms.Label();
            this.cbMultiFlatFilter = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.labelGroupOfService = new System.Windows.Forms.Label();
            this.cbGroupOfService = new System.Windows.Forms.ComboBox();
            this.btnHelperMultiplier = new System.Windows.Forms.Button();
            this.labelDateShear = new System.Windows.Forms.Label();
            this.dtDateShear = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.numDebtorMultiplier = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.labelDebtorMultiplier = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabControlBase = new System.Windows.Forms.TabControl();
            this.tabPpoList = new System.Windows.Forms.TabPage();
            this.btnHelter4SaveWarning = new System.Windows.Forms.Button();
            this.cbShowTemplateWithSign = new System.Windows.Forms.CheckBox();
            this.btnSaveWarning2 = new System.Windows.Forms.Button();
            this.btnSaveWarning3 = new System.Windows.Forms.Button();
            this.btnDeleteParameters = new System.Windows.Forms.Button();
            this.btnGetDebtor4gvsParameters = new System.Windows.Forms.Button();
            this.dtParametersFilter = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lvDebtor4gvsParameters = new System.Windows.Forms.ListView();
            this.chParameterId = new System.Windows.Forms.ColumnHeader();
            this.cbService = new System.Windows.Forms.ColumnHeader();
            this.chMultiflatFilter = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chPhysicalFilter = new System.Windows.Forms.ColumnHeader();
            this.chMultiplier = new System.Windows.Forms.ColumnHeader();
            this.chDateShear = new System.Windows.Forms.ColumnHeader();
            this.chOpenedUser = new System.Windows.Forms.ColumnHeader();
            this.chOpenedDate = new System.Windows.Forms.ColumnHeader();
            this.chRowsLevel1 = new System.Windows.Forms.ColumnHeader();
            this.chSignatureLevel1 = new System.Windows.Forms.ColumnHeader();
            this.chRowsLevel2 = new System.Windows.Forms.ColumnHeader();
            this.chSignatureLevel2 = new System.Windows.Forms.ColumnHeader();
            this.chRowsLevel3 = new System.Windows.Forms.ColumnHeader();
            this.tabProtocol = new System.Windows.Forms.TabPage();
            this.tbParameterService = new System.Windows.Forms.TextBox();
            this.tbParameterOpenedUser = new System.Windows.Forms.TextBox();
            this.tbParameterAddress = new System.Windows.Forms.TextBox();
            this.tbParameterID = new System.Windows.Forms.TextBox();
            this.cbWarningType = new System.Windows.Forms.ComboBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnDeleteSignature = new System.Windows.Forms.Button();
            this.btnSetSignature = new System.Windows.Forms.Button();
            this.tbFio = new System.Windows.Forms.TextBox();
            this.tbAccountFullNumber = new System.Windows.Forms.TextBox();
            this.btnSaveExcel = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.lvDebtor4gvsValues = new System.Windows.Forms.ListView();
            this.AccountFullNumber = new System.Windows.Forms.ColumnHeader();
            this.Fio = new System.Windows.Forms.ColumnHeader();
            this.Address = new System.Windows.Forms.ColumnHeader();
            this.chBalance = new System.Windows.Forms.ColumnHeader();
            this.chSignatureUser = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.chValueID = new System.Windows.Forms.ColumnHeader();
            this.tabWarring = new System.Windows.Forms.TabPage();
            this.labelWarningSetting = new System.Windows.Forms.Label();
            this.btnHelper = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMultiplier)).BeginInit();
            this.tabControlBase.SuspendLayout();
            this.tabPpoList.SuspendLayout();
            this.tabProtocol.SuspendLayout();
            this.tabWarring.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(7, 96);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.labelMultiFlatHouse);
            this.groupBox2.Controls.Add(this.cbMultiFlatFilter);
            this.groupBox2.Controls.Add(this.btHide);
            this.groupBox2.Controls.Add(this.labelGroupOfService);
            this.groupBox2.Controls.Add(this.cbGroupOfService);
            this.groupBox2.Controls.Add(this.btnHelperMultiplier);
            this.groupBox2.Controls.Add(this.labelDateShear);
            this.groupBox2.Controls.Add(this.btnGenerate);
            this.groupBox2.Controls.Add(this.dtDateShear);
            this.groupBox2.Controls.Add(this.addressGroupPanel1);
            this.groupBox2.Controls.Add(this.rbAddressGroup);
            this.groupBox2.Controls.Add(this.labelPhysicalGroup);
            this.groupBox2.Controls.Add(this.numDebtorMultiplier);
            this.groupBox2.Controls.Add(this.cbPhysicalGroup);
            this.groupBox2.Controls.Add(this.addressPanel1);
            this.groupBox2.Controls.Add(this.rbAddress);
            this.groupBox2.Controls.Add(this.labelDebtorMultiplier);
            this.groupBox2.Location = new System.Drawing.Point(6, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(871, 124);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фильтры:";
            // 
            // labelMultiFlatHouse
            // 
            this.labelMultiFlatHouse.AutoSize = true;
            this.labelMultiFlatHouse.Location = new System.Drawing.Point(243, 99);
            this.labelMultiFlatHouse.Name = "labelMultiFlatHouse";
            this.labelMultiFlatHouse.Size = new System.Drawing.Size(129, 13);
            this.labelMultiFlatHouse.TabIndex = 80;
            this.labelMultiFlatHouse.Text = "Дом Многоквартирный:";
            // 
            // cbMultiFlatFilter
            // 
            this.cbMultiFlatFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMultiFlatFilter.FormattingEnabled = true;
            this.cbMultiFlatFilter.Location = new System.Drawing.Point(374, 96);
            this.cbMultiFlatFilter.Name = "cbMultiFlatFilter";
            this.cbMultiFlatFilter.Size = new System.Drawing.Size(221, 21);
            this.cbMultiFlatFilter.TabIndex = 79;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(105, 96);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 78;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // labelGroupOfService
            // 
            this.labelGroupOfService.AutoSize = true;
            this.labelGroupOfService.Location = new System.Drawing.Point(322, 72);
            this.labelGroupOfService.Name = "labelGroupOfService";
            this.labelGroupOfService.Size = new System.Drawing.Size(46, 13);
            this.labelGroupOfService.TabIndex = 77;
            this.labelGroupOfService.Text = "Услуга:";
            // 
            // cbGroupOfService
            // 
            this.cbGroupOfService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupOfService.FormattingEnabled = true;
            this.cbGroupOfService.Location = new System.Drawing.Point(374, 69);
            this.cbGroupOfService.Name = "cbGroupOfService";
            this.cbGroupOfService.Size = new System.Drawing.Size(221, 21);
            this.cbGroupOfService.TabIndex = 76;
            // 
            // btnHelperMultiplier
            // 
            this.btnHelperMultiplier.Location = new System.Drawing.Point(152, 18);
            this.btnHelperMultiplier.Name = "btnHelperMultiplier";
            this.btnHelperMultiplier.Size = new System.Drawing.Size(20, 20);
            this.btnHelperMultiplier.TabIndex = 75;
            this.btnHelperMultiplier.Text = "?";
            this.btnHelperMultiplier.UseVisualStyleBackColor = true;
            this.btnHelperMultiplier.Click += new System.EventHandler(this.btnHelperMultiplier_Click);
            // 
            // labelDateShear
            // 
            this.labelDateShear.AutoSize = true;
            this.labelDateShear.Location = new System.Drawing.Point(7, 48);
            this.labelDateShear.Name = "labelDateShear";
            this.labelDateShear.Size = new System.Drawing.Size(126, 13);
            this.labelDateShear.TabIndex = 71;
            this.labelDateShear.Text = "Сформировать на дату:";
            // 
            // dtDateShear
            // 
            this.dtDateShear.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateShear.Location = new System.Drawing.Point(139, 44);
            this.dtDateShear.Name = "dtDateShear";
            this.dtDateShear.Size = new System.Drawing.Size(89, 20);
            this.dtDateShear.TabIndex = 67;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(374, 42);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(486, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(267, 46);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 56;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(7, 72);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 66;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // numDebtorMultiplier
            // 
            this.numDebtorMultiplier.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorMultiplier.ForeColor = System.Drawing.Color.Black;
            this.numDebtorMultiplier.Location = new System.Drawing.Point(183, 19);
            this.numDebtorMultiplier.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numDebtorMultiplier.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDebtorMultiplier.Name = "numDebtorMultiplier";
            this.numDebtorMultiplier.Size = new System.Drawing.Size(45, 20);
            this.numDebtorMultiplier.TabIndex = 6;
            this.numDebtorMultiplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorMultiplier.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(94, 69);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(134, 21);
            this.cbPhysicalGroup.TabIndex = 65;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(374, 16);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(486, 22);
            this.addressPanel1.TabIndex = 52;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(267, 20);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 51;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // labelDebtorMultiplier
            // 
            this.labelDebtorMultiplier.AutoSize = true;
            this.labelDebtorMultiplier.Location = new System.Drawing.Point(7, 23);
            this.labelDebtorMultiplier.Name = "labelDebtorMultiplier";
            this.labelDebtorMultiplier.Size = new System.Drawing.Size(123, 13);
            this.labelDebtorMultiplier.TabIndex = 17;
            this.labelDebtorMultiplier.Text = "Множитель норматива";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 24);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(860, 276);
            this.reportViewer.TabIndex = 19;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(517, 22);
            this.labelTitle.TabIndex = 45;
            this.labelTitle.Text = "Предупреждения для принудительного отключения услуги";
            // 
            // tabControlBase
            // 
            this.tabControlBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlBase.Controls.Add(this.tabPpoList);
            this.tabControlBase.Controls.Add(this.tabProtocol);
            this.tabControlBase.Controls.Add(this.tabWarring);
            this.tabControlBase.Location = new System.Drawing.Point(3, 155);
            this.tabControlBase.Name = "tabControlBase";
            this.tabControlBase.SelectedIndex = 0;
            this.tabControlBase.Size = new System.Drawing.Size(874, 329);
            this.tabControlBase.TabIndex = 46;
            this.tabControlBase.SelectedIndexChanged += new System.EventHandler(this.tabControlBase_SelectedIndexChanged);
            // 
            // tabPpoList
            // 
            this.tabPpoList.Controls.Add(this.btnHelter4SaveWarning);
            this.tabPpoList.Controls.Add(this.cbShowTemplateWithSign);
            this.tabPpoList.Controls.Add(this.btnSaveWarning2);
            this.tabPpoList.Controls.Add(this.btnSaveWarning3);
            this.tabPpoList.Controls.Add(this.btnDeleteParameters);
            this.tabPpoList.Controls.Add(this.btnGetDebtor4gvsParameters);
            this.tabPpoList.Controls.Add(this.dtParametersFilter);
            this.tabPpoList.Controls.Add(this.label1);
            this.tabPpoList.Controls.Add(this.lvDebtor4gvsParameters);
            this.tabPpoList.Location = new System.Drawing.Point(4, 22);
            this.tabPpoList.Name = "tabPpoList";
            this.tabPpoList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPpoList.Size = new System.Drawing.Size(866, 303);
            this.tabPpoList.TabIndex = 0;
            this.tabPpoList.Text = "Процессы принудительного отключения";
            this.tabPpoList.UseVisualStyleBackColor = true;
            // 
            // btnHelter4SaveWarning
            // 
            this.btnHelter4SaveWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelter4SaveWarning.Location = new System.Drawing.Point(826, 275);
            this.btnHelter4SaveWarning.Name = "btnHelter4SaveWarning";
            this.btnHelter4SaveWarning.Size = new System.Drawing.Size(20, 20);
            this.btnHelter4SaveWarning.TabIndex = 82;
            this.btnHelter4SaveWarning.Text = "?";
            this.btnHelter4SaveWarning.UseVisualStyleBackColor = true;
            this.btnHelter4SaveWarning.Click += new System.EventHandler(this.btnHelter4SaveWarning_Click);
            // 
            // cbShowTemplateWithSign
            // 
            this.cbShowTemplateWithSign.AutoSize = true;
            this.cbShowTemplateWithSign.Checked = true;
            this.cbShowTemplateWithSign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowTemplateWithSign.Location = new System.Drawing.Point(423, 12);
            this.cbShowTemplateWithSign.Name = "cbShowTemplateWithSign";
            this.cbShowTemplateWithSign.Size = new System.Drawing.Size(290, 17);
            this.cbShowTemplateWithSign.TabIndex = 78;
            this.cbShowTemplateWithSign.Text = "Шаблоны предупреждений с блоком о уведомлении";
            this.cbShowTemplateWithSign.UseVisualStyleBackColor = true;
            // 
            // btnSaveWarning2
            // 
            this.btnSaveWarning2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveWarning2.Location = new System.Drawing.Point(324, 274);
            this.btnSaveWarning2.Name = "btnSaveWarning2";
            this.btnSaveWarning2.Size = new System.Drawing.Size(238, 23);
            this.btnSaveWarning2.TabIndex = 81;
            this.btnSaveWarning2.Text = "Сформировать вторичные предупреждения";
            this.btnSaveWarning2.UseVisualStyleBackColor = true;
            this.btnSaveWarning2.Visible = false;
            this.btnSaveWarning2.Click += new System.EventHandler(this.btnWarning2_Click);
            // 
            // btnSaveWarning3
            // 
            this.btnSaveWarning3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveWarning3.Location = new System.Drawing.Point(568, 274);
            this.btnSaveWarning3.Name = "btnSaveWarning3";
            this.btnSaveWarning3.Size = new System.Drawing.Size(252, 23);
            this.btnSaveWarning3.TabIndex = 80;
            this.btnSaveWarning3.Text = "Сформировать список для направления в ТИ";
            this.btnSaveWarning3.UseVisualStyleBackColor = true;
            this.btnSaveWarning3.Click += new System.EventHandler(this.btnSaveWarning3_Click);
            // 
            // btnDeleteParameters
            // 
            this.btnDeleteParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteParameters.ForeColor = System.Drawing.Color.DarkRed;
            this.btnDeleteParameters.Location = new System.Drawing.Point(9, 274);
            this.btnDeleteParameters.Name = "btnDeleteParameters";
            this.btnDeleteParameters.Size = new System.Drawing.Size(250, 23);
            this.btnDeleteParameters.TabIndex = 79;
            this.btnDeleteParameters.Text = "Удалить";
            this.btnDeleteParameters.UseVisualStyleBackColor = true;
            this.btnDeleteParameters.Click += new System.EventHandler(this.btnDeleteParameters_Click);
            // 
            // btnGetDebtor4gvsParameters
            // 
            this.btnGetDebtor4gvsParameters.Location = new System.Drawing.Point(276, 8);
            this.btnGetDebtor4gvsParameters.Name = "btnGetDebtor4gvsParameters";
            this.btnGetDebtor4gvsParameters.Size = new System.Drawing.Size(114, 23);
            this.btnGetDebtor4gvsParameters.TabIndex = 78;
            this.btnGetDebtor4gvsParameters.Text = "Получить список";
            this.btnGetDebtor4gvsParameters.UseVisualStyleBackColor = true;
            this.btnGetDebtor4gvsParameters.Click += new System.EventHandler(this.btnGetDebtor4gvsParameters_Click);
            // 
            // dtParametersFilter
            // 
            this.dtParametersFilter.CustomFormat = "MMMM yyyy";
            this.dtParametersFilter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtParametersFilter.Location = new System.Drawing.Point(151, 10);
            this.dtParametersFilter.Name = "dtParametersFilter";
            this.dtParametersFilter.ShowUpDown = true;
            this.dtParametersFilter.Size = new System.Drawing.Size(109, 20);
            this.dtParametersFilter.TabIndex = 76;
            this.dtParametersFilter.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 13);
            this.label1.TabIndex = 75;
            this.label1.Text = "Сформированы за месяц:";
            // 
            // lvDebtor4gvsParameters
            // 
            this.lvDebtor4gvsParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDebtor4gvsParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chParameterId,
            this.cbService,
            this.chMultiflatFilter,
            this.chAddress,
            this.chPhysicalFilter,
            this.chMultiplier,
            this.chDateShear,
            this.chOpenedUser,
            this.chOpenedDate,
            this.chRowsLevel1,
            this.chSignatureLevel1,
            this.chRowsLevel2,
            this.chSignatureLevel2,
            this.chRowsLevel3});
            this.lvDebtor4gvsParameters.FullRowSelect = true;
            this.lvDebtor4gvsParameters.HideSelection = false;
            this.lvDebtor4gvsParameters.Location = new System.Drawing.Point(3, 34);
            this.lvDebtor4gvsParameters.Margin = new System.Windows.Forms.Padding(0);
            this.lvDebtor4gvsParameters.MultiSelect = false;
            this.lvDebtor4gvsParameters.Name = "lvDebtor4gvsParameters";
            this.lvDebtor4gvsParameters.Size = new System.Drawing.Size(856, 232);
            this.lvDebtor4gvsParameters.TabIndex = 4;
            this.lvDebtor4gvsParameters.UseCompatibleStateImageBehavior = false;
            this.lvDebtor4gvsParameters.View = System.Windows.Forms.View.Details;
            this.lvDebtor4gvsParameters.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDebtor4gvsParameters_ColumnClick);
            this.lvDebtor4gvsParameters.SelectedIndexChanged += new System.EventHandler(this.lvDebtor4gvsParameters_SelectedIndexChanged);
            this.lvDebtor4gvsParameters.DoubleClick += new System.EventHandler(this.lvDebtor4gvsParameters_DoubleClick);
            // 
            // chParameterId
            // 
            this.chParameterId.Text = "ID";
            // 
            // cbService
            // 
            this.cbService.Text = "Услуга";
            this.cbService.Width = 129;
            // 
            // chMultiflatFilter
            // 
            this.chMultiflatFilter.Text = "Многоквартирный";
            this.chMultiflatFilter.Width = 70;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Связаные Адреса";
            this.chAddress.Width = 151;
            // 
            // chPhysicalFilter
            // 
            this.chPhysicalFilter.Text = "Учет физ. лиц:";
            this.chPhysicalFilter.Width = 150;
            // 
            // chMultiplier
            // 
            this.chMultiplier.Text = "X Множитель норматива";
            this.chMultiplier.Width = 25;
            // 
            // chDateShear
            // 
            this.chDateShear.Text = "Сформирован на дату";
            this.chDateShear.Width = 110;
            // 
            // chOpenedUser
            // 
            this.chOpenedUser.Text = "Создал пользователь";
            // 
            // chOpenedDate
            // 
            this.chOpenedDate.Text = "Дата создания";
            // 
            // chRowsLevel1
            // 
            this.chRowsLevel1.Text = "первичных";
            // 
            // chSignatureLevel1
            // 
            this.chSignatureLevel1.Text = "подписано";
            // 
            // chRowsLevel2
            // 
            this.chRowsLevel2.Text = "Вторичных";
            // 
            // chSignatureLevel2
            // 
            this.chSignatureLevel2.Text = "подписано";
            // 
            // chRowsLevel3
            // 
            this.chRowsLevel3.Text = "передано в ТИ";
            // 
            // tabProtocol
            // 
            this.tabProtocol.Controls.Add(this.tbParameterService);
            this.tabProtocol.Controls.Add(this.tbParameterOpenedUser);
            this.tabProtocol.Controls.Add(this.tbParameterAddress);
            this.tabProtocol.Controls.Add(this.tbParameterID);
            this.tabProtocol.Controls.Add(this.cbWarningType);
            this.tabProtocol.Controls.Add(this.btnNext);
            this.tabProtocol.Controls.Add(this.btnDeleteSignature);
            this.tabProtocol.Controls.Add(this.btnSetSignature);
            this.tabProtocol.Controls.Add(this.tbFio);
            this.tabProtocol.Controls.Add(this.tbAccountFullNumber);
            this.tabProtocol.Controls.Add(this.btnSaveExcel);
            this.tabProtocol.Controls.Add(this.lblFileName);
            this.tabProtocol.Controls.Add(this.tbFileName);
            this.tabProtocol.Controls.Add(this.lvDebtor4gvsValues);
            this.tabProtocol.Location = new System.Drawing.Point(4, 22);
            this.tabProtocol.Name = "tabProtocol";
            this.tabProtocol.Size = new System.Drawing.Size(866, 303);
            this.tabProtocol.TabIndex = 2;
            this.tabProtocol.Text = "Список лицевых";
            this.tabProtocol.UseVisualStyleBackColor = true;
            // 
            // tbParameterService
            // 
            this.tbParameterService.Location = new System.Drawing.Point(438, 4);
            this.tbParameterService.Name = "tbParameterService";
            this.tbParameterService.ReadOnly = true;
            this.tbParameterService.Size = new System.Drawing.Size(188, 20);
            this.tbParameterService.TabIndex = 85;
            // 
            // tbParameterOpenedUser
            // 
            this.tbParameterOpenedUser.Location = new System.Drawing.Point(324, 4);
            this.tbParameterOpenedUser.Name = "tbParameterOpenedUser";
            this.tbParameterOpenedUser.ReadOnly = true;
            this.tbParameterOpenedUser.Size = new System.Drawing.Size(111, 20);
            this.tbParameterOpenedUser.TabIndex = 84;
            // 
            // tbParameterAddress
            // 
            this.tbParameterAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbParameterAddress.Location = new System.Drawing.Point(630, 4);
            this.tbParameterAddress.Name = "tbParameterAddress";
            this.tbParameterAddress.ReadOnly = true;
            this.tbParameterAddress.Size = new System.Drawing.Size(233, 20);
            this.tbParameterAddress.TabIndex = 83;
            // 
            // tbParameterID
            // 
            this.tbParameterID.Location = new System.Drawing.Point(279, 4);
            this.tbParameterID.Name = "tbParameterID";
            this.tbParameterID.ReadOnly = true;
            this.tbParameterID.Size = new System.Drawing.Size(43, 20);
            this.tbParameterID.TabIndex = 82;
            // 
            // cbWarningType
            // 
            this.cbWarningType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarningType.FormattingEnabled = true;
            this.cbWarningType.Location = new System.Drawing.Point(9, 3);
            this.cbWarningType.Name = "cbWarningType";
            this.cbWarningType.Size = new System.Drawing.Size(266, 21);
            this.cbWarningType.TabIndex = 81;
            this.cbWarningType.SelectedIndexChanged += new System.EventHandler(this.cbWarningType_SelectedIndexChanged);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(497, 246);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(89, 23);
            this.btnNext.TabIndex = 76;
            this.btnNext.Text = "Следующий";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnDeleteSignature
            // 
            this.btnDeleteSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteSignature.Location = new System.Drawing.Point(636, 248);
            this.btnDeleteSignature.Name = "btnDeleteSignature";
            this.btnDeleteSignature.Size = new System.Drawing.Size(92, 23);
            this.btnDeleteSignature.TabIndex = 75;
            this.btnDeleteSignature.Text = "Отменить";
            this.btnDeleteSignature.UseVisualStyleBackColor = true;
            this.btnDeleteSignature.Click += new System.EventHandler(this.btnDeleteSignature_Click);
            // 
            // btnSetSignature
            // 
            this.btnSetSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetSignature.Location = new System.Drawing.Point(399, 246);
            this.btnSetSignature.Name = "btnSetSignature";
            this.btnSetSignature.Size = new System.Drawing.Size(92, 23);
            this.btnSetSignature.TabIndex = 74;
            this.btnSetSignature.Text = "Подписать";
            this.btnSetSignature.UseVisualStyleBackColor = true;
            this.btnSetSignature.Click += new System.EventHandler(this.btnSetSignature_Click);
            // 
            // tbFio
            // 
            this.tbFio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFio.Location = new System.Drawing.Point(117, 248);
            this.tbFio.Name = "tbFio";
            this.tbFio.ReadOnly = true;
            this.tbFio.Size = new System.Drawing.Size(277, 20);
            this.tbFio.TabIndex = 73;
            // 
            // tbAccountFullNumber
            // 
            this.tbAccountFullNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbAccountFullNumber.Location = new System.Drawing.Point(9, 248);
            this.tbAccountFullNumber.Name = "tbAccountFullNumber";
            this.tbAccountFullNumber.ReadOnly = true;
            this.tbAccountFullNumber.Size = new System.Drawing.Size(102, 20);
            this.tbAccountFullNumber.TabIndex = 70;
            // 
            // btnSaveExcel
            // 
            this.btnSaveExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveExcel.Location = new System.Drawing.Point(547, 274);
            this.btnSaveExcel.Name = "btnSaveExcel";
            this.btnSaveExcel.Size = new System.Drawing.Size(116, 25);
            this.btnSaveExcel.TabIndex = 69;
            this.btnSaveExcel.Text = "Выгрузить в EXCEL";
            this.btnSaveExcel.UseVisualStyleBackColor = true;
            this.btnSaveExcel.Click += new System.EventHandler(this.btnSaveExcel_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(4, 278);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(112, 13);
            this.lblFileName.TabIndex = 67;
            this.lblFileName.Text = "Выгружаемый файл:";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFileName.Location = new System.Drawing.Point(117, 276);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(424, 20);
            this.tbFileName.TabIndex = 66;
            // 
            // lvDebtor4gvsValues
            // 
            this.lvDebtor4gvsValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDebtor4gvsValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.AccountFullNumber,
            this.Fio,
            this.Address,
            this.chBalance,
            this.chSignatureUser,
            this.chVersion,
            this.chValueID});
            this.lvDebtor4gvsValues.FullRowSelect = true;
            this.lvDebtor4gvsValues.GridLines = true;
            this.lvDebtor4gvsValues.HideSelection = false;
            this.lvDebtor4gvsValues.Location = new System.Drawing.Point(0, 29);
            this.lvDebtor4gvsValues.MultiSelect = false;
            this.lvDebtor4gvsValues.Name = "lvDebtor4gvsValues";
            this.lvDebtor4gvsValues.Size = new System.Drawing.Size(863, 211);
            this.lvDebtor4gvsValues.TabIndex = 1;
            this.lvDebtor4gvsValues.UseCompatibleStateImageBehavior = false;
            this.lvDebtor4gvsValues.View = System.Windows.Forms.View.Details;
            this.lvDebtor4gvsValues.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDebtor4gvsValues_ColumnClick);
            this.lvDebtor4gvsValues.SelectedIndexChanged += new System.EventHandler(this.lvDebtor4gvsValues_SelectedIndexChanged);
            this.lvDebtor4gvsValues.DoubleClick += new System.EventHandler(this.lvDebtor4gvsValues_DoubleClick);
            // 
            // AccountFullNumber
            // 
            this.AccountFullNumber.Text = "Лицевой счет";
            this.AccountFullNumber.Width = 100;
            // 
            // Fio
            // 
            this.Fio.Text = "ФИО";
            this.Fio.Width = 200;
            // 
            // Address
            // 
            this.Address.Text = "Адрес";
            this.Address.Width = 250;
            // 
            // chBalance
            // 
            this.chBalance.Text = "Сумма долга";
            this.chBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chSignatureUser
            // 
            this.chSignatureUser.Text = "Оператор (Подписан)";
            this.chSignatureUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSignatureUser.Width = 135;
            // 
            // chVersion
            // 
            this.chVersion.Text = "дата";
            this.chVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chVersion.Width = 80;
            // 
            // chValueID
            // 
            this.chValueID.Text = "ID";
            // 
            // tabWarring
            // 
            this.tabWarring.Controls.Add(this.labelWarningSetting);
            this.tabWarring.Controls.Add(this.reportViewer);
            this.tabWarring.Location = new System.Drawing.Point(4, 22);
            this.tabWarring.Name = "tabWarring";
            this.tabWarring.Padding = new System.Windows.Forms.Padding(3);
            this.tabWarring.Size = new System.Drawing.Size(866, 303);
            this.tabWarring.TabIndex = 1;
            this.tabWarring.Text = "Предупреждения";
            this.tabWarring.UseVisualStyleBackColor = true;
            // 
            // labelWarningSetting
            // 
            this.labelWarningSetting.AutoSize = true;
            this.labelWarningSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelWarningSetting.ForeColor = System.Drawing.Color.Black;
            this.labelWarningSetting.Location = new System.Drawing.Point(9, 4);
            this.labelWarningSetting.Name = "labelWarningSetting";
            this.labelWarningSetting.Size = new System.Drawing.Size(709, 15);
            this.labelWarningSetting.TabIndex = 81;
            this.labelWarningSetting.Text = "Текст в предупреждениях редактируется в настройках отчетов. Настройки начинаются со слов \"Принудит.откл.услуг: ...\"";
            // 
            // btnHelper
            // 
            this.btnHelper.Location = new System.Drawing.Point(561, 4);
            this.btnHelper.Name = "btnHelper";
            this.btnHelper.Size = new System.Drawing.Size(20, 20);
            this.btnHelper.TabIndex = 74;
            this.btnHelper.Text = "?";
            this.btnHelper.UseVisualStyleBackColor = true;
            this.btnHelper.Click += new System.EventHandler(this.btnHelper_Click);
            // 
            // Debtor4gvsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnHelper);
            this.Controls.Add(this.tabControlBase);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox2);
            this.Name = "Debtor4gvsView";
            this.Size = new System.Drawing.Size(883, 487);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMultiplier)).EndInit();
            this.tabControlBase.ResumeLayout(false);
            this.tabPpoList.ResumeLayout(false);
            this.tabPpoList.PerformLayout();
            this.tabProtocol.ResumeLayout(false);
            this.tabProtocol.PerformLayout();
            this.tabWarring.ResumeLayout(false);
            this.tabWarring.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDebtorMultiplier;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorMultiplier;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Label labelDateShear;
        private System.Windows.Forms.DateTimePicker dtDateShear;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.TabControl tabControlBase;
        private System.Windows.Forms.TabPage tabPpoList;
        private System.Windows.Forms.TabPage tabWarring;
        private System.Windows.Forms.ListView lvDebtor4gvsParameters;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chPhysicalFilter;
        private System.Windows.Forms.ColumnHeader chMultiplier;
        private System.Windows.Forms.ColumnHeader chDateShear;
        private System.Windows.Forms.Button btnHelper;
        private System.Windows.Forms.TabPage tabProtocol;
        private System.Windows.Forms.ColumnHeader chOpenedUser;
        private System.Windows.Forms.ColumnHeader chOpenedDate;
        private System.Windows.Forms.ColumnHeader chRowsLevel1;
        private System.Windows.Forms.ListView lvDebtor4gvsValues;
        private System.Windows.Forms.ColumnHeader AccountFullNumber;
        private System.Windows.Forms.ColumnHeader Address;
        private System.Windows.Forms.ColumnHeader Fio;
        private System.Windows.Forms.ColumnHeader chSignatureUser;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.ColumnHeader chValueID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtParametersFilter;
        private System.Windows.Forms.Button btnGetDebtor4gvsParameters;
        private System.Windows.Forms.Button btnDeleteParameters;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnSaveExcel;
        private System.Windows.Forms.ColumnHeader chBalance;
        private System.Windows.Forms.Button btnDeleteSignature;
        private System.Windows.Forms.Button btnSetSignature;
        private System.Windows.Forms.TextBox tbFio;
        private System.Windows.Forms.TextBox tbAccountFullNumber;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ColumnHeader chSignatureLevel1;
        private System.Windows.Forms.ColumnHeader chRowsLevel2;
        private System.Windows.Forms.ColumnHeader chSignatureLevel2;
        private System.Windows.Forms.ColumnHeader chRowsLevel3;
        private System.Windows.Forms.Button btnSaveWarning2;
        private System.Windows.Forms.Button btnSaveWarning3;
        private System.Windows.Forms.ComboBox cbWarningType;
        private System.Windows.Forms.Button btnHelperMultiplier;
        private System.Windows.Forms.ColumnHeader chParameterId;
        private System.Windows.Forms.TextBox tbParameterOpenedUser;
        private System.Windows.Forms.TextBox tbParameterAddress;
        private System.Windows.Forms.TextBox tbParameterID;
        private System.Windows.Forms.Label labelGroupOfService;
        private System.Windows.Forms.ComboBox cbGroupOfService;
        private System.Windows.Forms.ColumnHeader cbService;
        private System.Windows.Forms.TextBox tbParameterService;
        private System.Windows.Forms.CheckBox cbShowTemplateWithSign;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelMultiFlatHouse;
        private System.Windows.Forms.ComboBox cbMultiFlatFilter;
        private System.Windows.Forms.ColumnHeader chMultiflatFilter;
        private System.Windows.Forms.Button btnHelter4SaveWarning;
        private System.Windows.Forms.Label labelWarningSetting;
    }
}
