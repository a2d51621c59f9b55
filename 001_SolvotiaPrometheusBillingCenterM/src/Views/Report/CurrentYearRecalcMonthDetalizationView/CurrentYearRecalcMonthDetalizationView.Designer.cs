namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CurrentYearRecalcMonthDetalizationView
{
    partial class CurrentYearRecalcMonthDetalizationView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.btnReportGroupTypeHelp = new System.Windows.Forms.Button();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.label2 = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.cbServiceHot = new System.Windows.Forms.CheckBox();
            this.cbServiceAll = new System.Windows.Forms.CheckBox();
            this.cbServiceList = new System.Windows.Forms.CheckedListBox();
            this.btHide = new System.Windows.Forms.Button();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBoxFilterByAccounts.SuspendLayout();
            this.groupBoxFilters.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(530, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Перерасчеты текущего периода: расшифровка по месяцам";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(4, 231);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(856, 265);
            this.reportViewer.TabIndex = 55;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 202);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 57;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.btnReportGroupTypeHelp);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportType);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbReportType);
            this.groupBoxFilterByAccounts.Controls.Add(this.btnReportHelp);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker1);
            this.groupBoxFilterByAccounts.Controls.Add(this.label2);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportMonth);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtMonth);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbGroupType);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(247, 24);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(613, 173);
            this.groupBoxFilterByAccounts.TabIndex = 71;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // btnReportGroupTypeHelp
            // 
            this.btnReportGroupTypeHelp.Location = new System.Drawing.Point(541, 64);
            this.btnReportGroupTypeHelp.Name = "btnReportGroupTypeHelp";
            this.btnReportGroupTypeHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportGroupTypeHelp.TabIndex = 79;
            this.btnReportGroupTypeHelp.Text = "?";
            this.btnReportGroupTypeHelp.UseVisualStyleBackColor = true;
            this.btnReportGroupTypeHelp.Click += new System.EventHandler(this.btnReportGroupTypeHelp_Click);
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(38, 42);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 78;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(117, 39);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(418, 21);
            this.cbReportType.TabIndex = 77;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.Location = new System.Drawing.Point(541, 39);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportHelp.TabIndex = 76;
            this.btnReportHelp.Text = "?";
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.btnReportHelp_Click);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(117, 143);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(480, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(117, 115);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(480, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "Учет физ. лиц";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(9, 145);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 50;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(117, 88);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(192, 21);
            this.cbPhysicalGroup.TabIndex = 71;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(9, 118);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(8, 20);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(91, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Отчетный месяц";
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(27, 67);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 70;
            this.labelGroupType.Text = "Группировка";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(117, 17);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(105, 20);
            this.dtMonth.TabIndex = 3;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(117, 64);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(418, 21);
            this.cbGroupType.TabIndex = 69;
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.cbServiceHot);
            this.groupBoxFilters.Controls.Add(this.cbServiceAll);
            this.groupBoxFilters.Controls.Add(this.cbServiceList);
            this.groupBoxFilters.Location = new System.Drawing.Point(4, 24);
            this.groupBoxFilters.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(237, 173);
            this.groupBoxFilters.TabIndex = 72;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Услуги";
            // 
            // cbServiceHot
            // 
            this.cbServiceHot.AutoSize = true;
            this.cbServiceHot.Location = new System.Drawing.Point(108, 14);
            this.cbServiceHot.Name = "cbServiceHot";
            this.cbServiceHot.Size = new System.Drawing.Size(100, 17);
            this.cbServiceHot.TabIndex = 79;
            this.cbServiceHot.Tag = "";
            this.cbServiceHot.Text = "Услуги (тепло)";
            this.cbServiceHot.UseVisualStyleBackColor = true;
            this.cbServiceHot.CheckedChanged += new System.EventHandler(this.cbServiceHot_CheckedChanged);
            // 
            // cbServiceAll
            // 
            this.cbServiceAll.AutoSize = true;
            this.cbServiceAll.Location = new System.Drawing.Point(9, 14);
            this.cbServiceAll.Name = "cbServiceAll";
            this.cbServiceAll.Size = new System.Drawing.Size(81, 17);
            this.cbServiceAll.TabIndex = 78;
            this.cbServiceAll.Tag = "";
            this.cbServiceAll.Text = "Все услуги";
            this.cbServiceAll.UseVisualStyleBackColor = true;
            this.cbServiceAll.CheckedChanged += new System.EventHandler(this.cbServiceAll_CheckedChanged);
            // 
            // cbServiceList
            // 
            this.cbServiceList.CheckOnClick = true;
            this.cbServiceList.FormattingEnabled = true;
            this.cbServiceList.Location = new System.Drawing.Point(6, 31);
            this.cbServiceList.Name = "cbServiceList";
            this.cbServiceList.Size = new System.Drawing.Size(225, 139);
            this.cbServiceList.TabIndex = 75;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(102, 202);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 74;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.previewControl1.Clouds = FastReport.PreviewClouds.None;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(4, 231);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(856, 265);
            this.previewControl1.TabIndex = 75;
            // 
            // CurrentYearRecalcMonthDetalizationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxFilters);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "CurrentYearRecalcMonthDetalizationView";
            this.Size = new System.Drawing.Size(865, 499);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.CheckedListBox cbServiceList;
        private System.Windows.Forms.CheckBox cbServiceAll;
        private System.Windows.Forms.CheckBox cbServiceHot;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.Button btnReportGroupTypeHelp;
        private FastReport.Preview.PreviewControl previewControl1;
    }
}
