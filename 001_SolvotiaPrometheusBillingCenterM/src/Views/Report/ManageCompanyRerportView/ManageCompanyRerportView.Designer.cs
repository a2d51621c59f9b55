namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ManageCompanyRerportView
{
    partial class ManageCompanyRerportView
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.labelPeriodStart = new System.Windows.Forms.Label();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.btnReportTypeHelp = new System.Windows.Forms.Button();
            this.cbMultiFlatFilter = new System.Windows.Forms.ComboBox();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.cbAccountStatus = new System.Windows.Forms.ComboBox();
            this.labelMultiFlatFilter = new System.Windows.Forms.Label();
            this.labelAccountStatus = new System.Windows.Forms.Label();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.addressGroupPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.gbFilters.SuspendLayout();
            this.gbFilterByAccounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(470, 22);
            this.labelTitle.TabIndex = 51;
            this.labelTitle.Text = "Отчеты по наличию услуг и Управляющим компаниям";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(3, 183);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 46;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // labelPeriodStart
            // 
            this.labelPeriodStart.AutoSize = true;
            this.labelPeriodStart.Location = new System.Drawing.Point(8, 48);
            this.labelPeriodStart.Name = "labelPeriodStart";
            this.labelPeriodStart.Size = new System.Drawing.Size(43, 13);
            this.labelPeriodStart.TabIndex = 12;
            this.labelPeriodStart.Text = "Месяц:";
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart.Location = new System.Drawing.Point(111, 45);
            this.dtPeriodStart.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtPeriodStart.MinDate = new System.DateTime(2010, 4, 1, 0, 0, 0, 0);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.ShowUpDown = true;
            this.dtPeriodStart.Size = new System.Drawing.Size(107, 20);
            this.dtPeriodStart.TabIndex = 9;
            this.dtPeriodStart.Value = new System.DateTime(2010, 4, 1, 0, 0, 0, 0);
            this.dtPeriodStart.ValueChanged += new System.EventHandler(this.dtMonth_ValueChanged);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 217);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(983, 212);
            this.reportViewer.TabIndex = 49;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // gbFilters
            // 
            this.gbFilters.Controls.Add(this.labelPeriodEnd);
            this.gbFilters.Controls.Add(this.dtPeriodEnd);
            this.gbFilters.Controls.Add(this.btnReportTypeHelp);
            this.gbFilters.Controls.Add(this.cbMultiFlatFilter);
            this.gbFilters.Controls.Add(this.cbPhysicalGroup);
            this.gbFilters.Controls.Add(this.cbAccountStatus);
            this.gbFilters.Controls.Add(this.labelMultiFlatFilter);
            this.gbFilters.Controls.Add(this.labelAccountStatus);
            this.gbFilters.Controls.Add(this.labelPhysicalGroup);
            this.gbFilters.Controls.Add(this.labelReportType);
            this.gbFilters.Controls.Add(this.cbReportType);
            this.gbFilters.Controls.Add(this.labelPeriodStart);
            this.gbFilters.Controls.Add(this.dtPeriodStart);
            this.gbFilters.Location = new System.Drawing.Point(3, 31);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(437, 146);
            this.gbFilters.TabIndex = 50;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры:";
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.Location = new System.Drawing.Point(273, 48);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(22, 13);
            this.labelPeriodEnd.TabIndex = 83;
            this.labelPeriodEnd.Text = "по:";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.Location = new System.Drawing.Point(299, 45);
            this.dtPeriodEnd.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtPeriodEnd.MinDate = new System.DateTime(2010, 4, 1, 0, 0, 0, 0);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.Size = new System.Drawing.Size(107, 20);
            this.dtPeriodEnd.TabIndex = 82;
            this.dtPeriodEnd.Value = new System.DateTime(2010, 4, 1, 0, 0, 0, 0);
            // 
            // btnReportTypeHelp
            // 
            this.btnReportTypeHelp.Location = new System.Drawing.Point(410, 18);
            this.btnReportTypeHelp.Name = "btnReportTypeHelp";
            this.btnReportTypeHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportTypeHelp.TabIndex = 55;
            this.btnReportTypeHelp.Text = "?";
            this.btnReportTypeHelp.UseVisualStyleBackColor = true;
            this.btnReportTypeHelp.Click += new System.EventHandler(this.btnReportTypeHelp_Click);
            // 
            // cbMultiFlatFilter
            // 
            this.cbMultiFlatFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMultiFlatFilter.FormattingEnabled = true;
            this.cbMultiFlatFilter.Location = new System.Drawing.Point(111, 120);
            this.cbMultiFlatFilter.Name = "cbMultiFlatFilter";
            this.cbMultiFlatFilter.Size = new System.Drawing.Size(295, 21);
            this.cbMultiFlatFilter.TabIndex = 81;
            this.cbMultiFlatFilter.SelectedIndexChanged += new System.EventHandler(this.cbMultiFlatFilter_SelectedIndexChanged);
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(111, 70);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(295, 21);
            this.cbPhysicalGroup.TabIndex = 80;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // cbAccountStatus
            // 
            this.cbAccountStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountStatus.FormattingEnabled = true;
            this.cbAccountStatus.Location = new System.Drawing.Point(111, 95);
            this.cbAccountStatus.Name = "cbAccountStatus";
            this.cbAccountStatus.Size = new System.Drawing.Size(295, 21);
            this.cbAccountStatus.TabIndex = 79;
            this.cbAccountStatus.SelectedIndexChanged += new System.EventHandler(this.cbAccountStatus_SelectedIndexChanged);
            // 
            // labelMultiFlatFilter
            // 
            this.labelMultiFlatFilter.AutoSize = true;
            this.labelMultiFlatFilter.Location = new System.Drawing.Point(8, 123);
            this.labelMultiFlatFilter.Name = "labelMultiFlatFilter";
            this.labelMultiFlatFilter.Size = new System.Drawing.Size(103, 13);
            this.labelMultiFlatFilter.TabIndex = 78;
            this.labelMultiFlatFilter.Text = "Многоквартирный:";
            // 
            // labelAccountStatus
            // 
            this.labelAccountStatus.AutoSize = true;
            this.labelAccountStatus.Location = new System.Drawing.Point(8, 98);
            this.labelAccountStatus.Name = "labelAccountStatus";
            this.labelAccountStatus.Size = new System.Drawing.Size(79, 13);
            this.labelAccountStatus.TabIndex = 77;
            this.labelAccountStatus.Text = "Состояние лс:";
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(8, 73);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 76;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(8, 20);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 75;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(111, 18);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(295, 21);
            this.cbReportType.TabIndex = 74;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(99, 183);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 53;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbFilterByAccounts
            // 
            this.gbFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilterByAccounts.Controls.Add(this.addressGroupPanel);
            this.gbFilterByAccounts.Controls.Add(this.accountPicker);
            this.gbFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.gbFilterByAccounts.Controls.Add(this.rbAddress);
            this.gbFilterByAccounts.Location = new System.Drawing.Point(444, 31);
            this.gbFilterByAccounts.Name = "gbFilterByAccounts";
            this.gbFilterByAccounts.Size = new System.Drawing.Size(542, 146);
            this.gbFilterByAccounts.TabIndex = 54;
            this.gbFilterByAccounts.TabStop = false;
            this.gbFilterByAccounts.Text = "Фильтры по лицевым счетам:";
            // 
            // addressGroupPanel
            // 
            this.addressGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel.CurrentAddressTop = null;
            this.addressGroupPanel.CurrentHeatRegion = null;
            this.addressGroupPanel.Location = new System.Drawing.Point(121, 51);
            this.addressGroupPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel.Name = "addressGroupPanel";
            this.addressGroupPanel.Size = new System.Drawing.Size(418, 23);
            this.addressGroupPanel.TabIndex = 3;
            this.addressGroupPanel.WithMergeObjectCompany = false;
            // 
            // accountPicker
            // 
            this.accountPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker.IsAccountIdVisible = false;
            this.accountPicker.IsAddressPanelInSecondLine = false;
            this.accountPicker.IsAutoShowAddressStripHouse = true;
            this.accountPicker.IsDisplayAllAddress = false;
            this.accountPicker.IsDisplayAllFlatAddress = false;
            this.accountPicker.IsFillByAccountId = true;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = false;
            this.accountPicker.Location = new System.Drawing.Point(73, 21);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(466, 23);
            this.accountPicker.TabIndex = 2;
            this.accountPicker.AddressChanged += new System.EventHandler(this.accountPicker_AddressChanged);
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(11, 52);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(108, 17);
            this.rbAddressGroup.TabIndex = 1;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов:";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressFilter_CheckedChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(11, 22);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(59, 17);
            this.rbAddress.TabIndex = 0;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес:";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddressFilter_CheckedChanged);
            // 
            // ManageCompanyRerportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFilterByAccounts);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.gbFilters);
            this.Name = "ManageCompanyRerportView";
            this.Size = new System.Drawing.Size(986, 432);
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.gbFilterByAccounts.ResumeLayout(false);
            this.gbFilterByAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label labelPeriodStart;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label labelMultiFlatFilter;
        private System.Windows.Forms.Label labelAccountStatus;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbMultiFlatFilter;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.ComboBox cbAccountStatus;
        private System.Windows.Forms.GroupBox gbFilterByAccounts;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private Infrastructure.UI.AccountPicker accountPicker;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel;
        private System.Windows.Forms.Button btnReportTypeHelp;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
    }
}
