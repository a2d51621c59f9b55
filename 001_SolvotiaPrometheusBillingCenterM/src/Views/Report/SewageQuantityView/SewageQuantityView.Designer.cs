namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SewageQuantityView
{
    partial class SewageQuantityView
    {
        private System.ComponentModel.IContainer components;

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
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.lblPhysicalFilter = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.lblReportMonth = new System.Windows.Forms.Label();
            this.lblGroupType = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.dtpReportMonth = new System.Windows.Forms.DateTimePicker();
            this.gbFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilters.SuspendLayout();
            this.gbFilterByAccounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.Location = new System.Drawing.Point(3, 171);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(860, 265);
            this.reportViewer.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(6, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(374, 22);
            this.lblTitle.TabIndex = 41;
            this.lblTitle.Text = "Водоотведение (Количество. ХВС + ГВС)";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 134);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 26);
            this.btnGenerate.TabIndex = 43;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.BtnGenerateClick);
            // 
            // gbFilters
            // 
            this.gbFilters.Controls.Add(this.lblPhysicalFilter);
            this.gbFilters.Controls.Add(this.cbPhysicalGroup);
            this.gbFilters.Controls.Add(this.lblReportMonth);
            this.gbFilters.Controls.Add(this.lblGroupType);
            this.gbFilters.Controls.Add(this.cbGroupType);
            this.gbFilters.Controls.Add(this.dtpReportMonth);
            this.gbFilters.Location = new System.Drawing.Point(4, 30);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(346, 98);
            this.gbFilters.TabIndex = 69;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры";
            // 
            // lblPhysicalFilter
            // 
            this.lblPhysicalFilter.AutoSize = true;
            this.lblPhysicalFilter.Location = new System.Drawing.Point(7, 69);
            this.lblPhysicalFilter.Name = "lblPhysicalFilter";
            this.lblPhysicalFilter.Size = new System.Drawing.Size(81, 13);
            this.lblPhysicalFilter.TabIndex = 72;
            this.lblPhysicalFilter.Text = "Учет физ. лиц:";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(107, 66);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(233, 21);
            this.cbPhysicalGroup.TabIndex = 71;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // lblReportMonth
            // 
            this.lblReportMonth.AutoSize = true;
            this.lblReportMonth.Location = new System.Drawing.Point(8, 22);
            this.lblReportMonth.Name = "lblReportMonth";
            this.lblReportMonth.Size = new System.Drawing.Size(98, 13);
            this.lblReportMonth.TabIndex = 4;
            this.lblReportMonth.Text = "Отчетный период:";
            // 
            // lblGroupType
            // 
            this.lblGroupType.AutoSize = true;
            this.lblGroupType.Location = new System.Drawing.Point(7, 45);
            this.lblGroupType.Name = "lblGroupType";
            this.lblGroupType.Size = new System.Drawing.Size(75, 13);
            this.lblGroupType.TabIndex = 70;
            this.lblGroupType.Text = "Группировка:";
            // 
            // cbGroupType
            // 
            this.cbGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(107, 42);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(233, 21);
            this.cbGroupType.TabIndex = 69;
            // 
            // dtpReportMonth
            // 
            this.dtpReportMonth.CustomFormat = "MMMM yyyy";
            this.dtpReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportMonth.Location = new System.Drawing.Point(107, 19);
            this.dtpReportMonth.Name = "dtpReportMonth";
            this.dtpReportMonth.ShowUpDown = true;
            this.dtpReportMonth.Size = new System.Drawing.Size(105, 20);
            this.dtpReportMonth.TabIndex = 3;
            this.dtpReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // gbFilterByAccounts
            // 
            this.gbFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.gbFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.gbFilterByAccounts.Controls.Add(this.rbAddress);
            this.gbFilterByAccounts.Controls.Add(this.accountPicker);
            this.gbFilterByAccounts.Location = new System.Drawing.Point(354, 30);
            this.gbFilterByAccounts.Name = "gbFilterByAccounts";
            this.gbFilterByAccounts.Size = new System.Drawing.Size(510, 98);
            this.gbFilterByAccounts.TabIndex = 72;
            this.gbFilterByAccounts.TabStop = false;
            this.gbFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(114, 46);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(390, 23);
            this.addressGroupPanel1.TabIndex = 77;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Checked = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 49);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 76;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(6, 23);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 72;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // accountPicker
            // 
            this.accountPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker.IsAccountIdVisible = true;
            this.accountPicker.IsAddressPanelInSecondLine = false;
            this.accountPicker.IsAutoShowAddressStripHouse = true;
            this.accountPicker.IsDisplayAllAddress = false;
            this.accountPicker.IsDisplayAllFlatAddress = false;
            this.accountPicker.IsFillByAccountId = false;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = false;
            this.accountPicker.Location = new System.Drawing.Point(113, 21);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(391, 22);
            this.accountPicker.TabIndex = 71;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(102, 134);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 26);
            this.btHide.TabIndex = 73;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // SewageQuantityView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.gbFilterByAccounts);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.reportViewer);
            this.Name = "SewageQuantityView";
            this.Size = new System.Drawing.Size(866, 437);
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.gbFilterByAccounts.ResumeLayout(false);
            this.gbFilterByAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.Label lblPhysicalFilter;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label lblReportMonth;
        private System.Windows.Forms.Label lblGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.DateTimePicker dtpReportMonth;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker;
        private System.Windows.Forms.GroupBox gbFilterByAccounts;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Button btHide;
    }
}
