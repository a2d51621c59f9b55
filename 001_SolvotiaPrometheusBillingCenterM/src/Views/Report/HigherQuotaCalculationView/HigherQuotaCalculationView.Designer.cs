namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HigherQuotaCalculationView
{
    partial class HigherQuotaCalculationView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.chbIsIncludeRecalculation = new System.Windows.Forms.CheckBox();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.lblAddressGroup = new System.Windows.Forms.Label();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.labelReportPeriod = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(578, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Отчет о применении повышающих коэффициентов к нормативам";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(4, 200);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(766, 298);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(3, 173);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.chbIsIncludeRecalculation);
            this.groupBoxFilterByAccounts.Controls.Add(this.btnReportHelp);
            this.groupBoxFilterByAccounts.Controls.Add(this.lblAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtReportMonth);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportPeriod);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbGroupType);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(3, 26);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(767, 146);
            this.groupBoxFilterByAccounts.TabIndex = 0;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтры";
            // 
            // chbIsIncludeRecalculation
            // 
            this.chbIsIncludeRecalculation.AutoSize = true;
            this.chbIsIncludeRecalculation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbIsIncludeRecalculation.Location = new System.Drawing.Point(7, 124);
            this.chbIsIncludeRecalculation.Name = "chbIsIncludeRecalculation";
            this.chbIsIncludeRecalculation.Size = new System.Drawing.Size(150, 17);
            this.chbIsIncludeRecalculation.TabIndex = 6;
            this.chbIsIncludeRecalculation.Text = "Учитывать перерасчеты";
            this.chbIsIncludeRecalculation.UseVisualStyleBackColor = true;
            this.chbIsIncludeRecalculation.CheckedChanged += new System.EventHandler(this.chbIsIncludeRecalculation_CheckedChanged);
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.Location = new System.Drawing.Point(316, 72);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportHelp.TabIndex = 4;
            this.btnReportHelp.Text = "?";
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.btnReportHelp_Click);
            // 
            // lblAddressGroup
            // 
            this.lblAddressGroup.AutoSize = true;
            this.lblAddressGroup.Location = new System.Drawing.Point(8, 21);
            this.lblAddressGroup.Name = "lblAddressGroup";
            this.lblAddressGroup.Size = new System.Drawing.Size(156, 13);
            this.lblAddressGroup.TabIndex = 100;
            this.lblAddressGroup.Text = "Муниципальное образование";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new System.Drawing.Point(88, 48);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new System.Drawing.Size(108, 20);
            this.dtReportMonth.TabIndex = 2;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this.dtReportMonth.ValueChanged += new System.EventHandler(this.dtReportMonth_ValueChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(167, 17);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(597, 23);
            this.addressGroupPanel1.TabIndex = 1;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(7, 100);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.TabIndex = 100;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(88, 97);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            this.cbPhysicalGroup.TabIndex = 5;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(7, 75);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 100;
            this.labelGroupType.Text = "Группировка";
            // 
            // labelReportPeriod
            // 
            this.labelReportPeriod.AutoSize = true;
            this.labelReportPeriod.Location = new System.Drawing.Point(8, 51);
            this.labelReportPeriod.Name = "labelReportPeriod";
            this.labelReportPeriod.Size = new System.Drawing.Size(40, 13);
            this.labelReportPeriod.TabIndex = 100;
            this.labelReportPeriod.Text = "Месяц";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(88, 72);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(225, 21);
            this.cbGroupType.TabIndex = 3;
            this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(678, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 0;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // HigherQuotaCalculationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "HigherQuotaCalculationView";
            this.Size = new System.Drawing.Size(775, 499);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.Label labelReportPeriod;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label lblAddressGroup;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.CheckBox chbIsIncludeRecalculation;
    }
}
