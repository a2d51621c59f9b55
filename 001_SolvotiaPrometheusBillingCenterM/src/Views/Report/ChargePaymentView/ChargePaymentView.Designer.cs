namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView
{
    partial class ChargePaymentView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBoxService = new System.Windows.Forms.GroupBox();
            this.cbServiceHot = new System.Windows.Forms.CheckBox();
            this.cbServiceAll = new System.Windows.Forms.CheckBox();
            this.cbServiceList = new System.Windows.Forms.CheckedListBox();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.labelReportPeriod = new System.Windows.Forms.Label();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxService.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(274, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Отчет о начислении и оплатам";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(4, 186);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(766, 310);
            this.reportViewer.TabIndex = 55;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 159);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 57;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBoxService
            // 
            this.groupBoxService.Controls.Add(this.cbServiceHot);
            this.groupBoxService.Controls.Add(this.cbServiceAll);
            this.groupBoxService.Controls.Add(this.cbServiceList);
            this.groupBoxService.Location = new System.Drawing.Point(4, 24);
            this.groupBoxService.Name = "groupBoxService";
            this.groupBoxService.Size = new System.Drawing.Size(237, 130);
            this.groupBoxService.TabIndex = 76;
            this.groupBoxService.TabStop = false;
            this.groupBoxService.Text = "Услуги";
            // 
            // cbServiceHot
            // 
            this.cbServiceHot.AutoSize = true;
            this.cbServiceHot.Location = new System.Drawing.Point(91, 14);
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
            this.cbServiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceList.CheckOnClick = true;
            this.cbServiceList.FormattingEnabled = true;
            this.cbServiceList.Location = new System.Drawing.Point(6, 31);
            this.cbServiceList.Name = "cbServiceList";
            this.cbServiceList.Size = new System.Drawing.Size(225, 94);
            this.cbServiceList.TabIndex = 75;
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker1);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtMonth);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportPeriod);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(241, 24);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(529, 130);
            this.groupBoxFilterByAccounts.TabIndex = 75;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = false;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(71, 71);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(452, 23);
            this.accountPicker1.TabIndex = 75;
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(88, 19);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(108, 20);
            this.dtMonth.TabIndex = 74;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(115, 98);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(408, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(7, 45);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.TabIndex = 72;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(9, 98);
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
            this.cbPhysicalGroup.Location = new System.Drawing.Point(88, 42);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            this.cbPhysicalGroup.TabIndex = 71;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelReportPeriod
            // 
            this.labelReportPeriod.AutoSize = true;
            this.labelReportPeriod.Location = new System.Drawing.Point(8, 22);
            this.labelReportPeriod.Name = "labelReportPeriod";
            this.labelReportPeriod.Size = new System.Drawing.Size(40, 13);
            this.labelReportPeriod.TabIndex = 4;
            this.labelReportPeriod.Text = "Месяц";
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(9, 74);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(102, 159);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 77;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // ChargePaymentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxService);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "ChargePaymentView";
            this.Size = new System.Drawing.Size(775, 499);
            this.groupBoxService.ResumeLayout(false);
            this.groupBoxService.PerformLayout();
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBoxService;
        private System.Windows.Forms.CheckBox cbServiceHot;
        private System.Windows.Forms.CheckBox cbServiceAll;
        private System.Windows.Forms.CheckedListBox cbServiceList;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelReportPeriod;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Button btHide;
    }
}
