namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FundsObtainPlanView
{
    public partial class FundsObtainPlanView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.btnReportMonthHelp = new System.Windows.Forms.Button();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.labelReportPeriod = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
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
            this.labelTitle.Size = new System.Drawing.Size(282, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "План сбора денежных средств";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 188);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(767, 311);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(3, 159);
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
            this.groupBoxFilterByAccounts.Controls.Add(this.label1);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Controls.Add(this.btnReportMonthHelp);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtReportMonth);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportPeriod);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbGroupType);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(3, 24);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(767, 133);
            this.groupBoxFilterByAccounts.TabIndex = 0;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтры";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(344, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(444, 48);
            this.label1.TabIndex = 103;
            this.label1.Text = "Внимание! \r\nЖелательно выбирать закрытый период начисления, так как иначе отчет\r\nсобранный после закрытия отчетного месяца может быть другой";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(8, 53);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(108, 17);
            this.rbAddressGroup.TabIndex = 60;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Маршрут обхода";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressOrGroup_CheckedChanged);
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
            this.accountPicker.Location = new System.Drawing.Point(119, 20);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(645, 23);
            this.accountPicker.TabIndex = 102;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(8, 23);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 59;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddressOrGroup_CheckedChanged);
            // 
            // btnReportMonthHelp
            // 
            this.btnReportMonthHelp.Location = new System.Drawing.Point(198, 79);
            this.btnReportMonthHelp.Name = "btnReportMonthHelp";
            this.btnReportMonthHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportMonthHelp.TabIndex = 4;
            this.btnReportMonthHelp.Text = "?";
            this.btnReportMonthHelp.UseVisualStyleBackColor = true;
            this.btnReportMonthHelp.Click += new System.EventHandler(this.btnReportMonthHelp_Click);
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new System.Drawing.Point(84, 81);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new System.Drawing.Size(108, 20);
            this.dtReportMonth.TabIndex = 2;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this.dtReportMonth.ValueChanged += new System.EventHandler(this.dtReportMonth_ValueChanged);
            // 
            // addressGroupPanel
            // 
            this.addressGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel.CurrentAddressTop = null;
            this.addressGroupPanel.CurrentHeatRegion = null;
            this.addressGroupPanel.Location = new System.Drawing.Point(119, 50);
            this.addressGroupPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel.Name = "addressGroupPanel";
            this.addressGroupPanel.Size = new System.Drawing.Size(645, 23);
            this.addressGroupPanel.TabIndex = 1;
            this.addressGroupPanel.WithMergeObjectCompany = false;
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(7, 108);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 100;
            this.labelGroupType.Text = "Группировка";
            // 
            // labelReportPeriod
            // 
            this.labelReportPeriod.AutoSize = true;
            this.labelReportPeriod.Location = new System.Drawing.Point(8, 84);
            this.labelReportPeriod.Name = "labelReportPeriod";
            this.labelReportPeriod.Size = new System.Drawing.Size(40, 13);
            this.labelReportPeriod.TabIndex = 100;
            this.labelReportPeriod.Text = "Месяц";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(84, 105);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(254, 21);
            this.cbGroupType.TabIndex = 3;
            this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.Location = new System.Drawing.Point(320, 4);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportHelp.TabIndex = 103;
            this.btnReportHelp.Text = "?";
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.btnReportHelp_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(698, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(72, 23);
            this.btHide.TabIndex = 0;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(101, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(375, 16);
            this.label2.TabIndex = 104;
            this.label2.Text = "Из оплат исключены Субсидии по невозможности взыскания";
            // 
            // FundsObtainPlanView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReportHelp);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "FundsObtainPlanView";
            this.Size = new System.Drawing.Size(775, 499);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.Label labelReportPeriod;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btnReportMonthHelp;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
