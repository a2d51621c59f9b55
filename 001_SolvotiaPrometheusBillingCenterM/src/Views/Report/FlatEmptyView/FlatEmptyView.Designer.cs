namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatEmptyView
{
    partial class FlatEmptyView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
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
            this.btnGenerate = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxFilters.SuspendLayout();
            this.groupBoxFilterByAccounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 109);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 7;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(359, 22);
            this.labelTitle.TabIndex = 54;
            this.labelTitle.Text = "Отчет по незаселенному жилому фонду";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 43);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 50;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(127, 17);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(261, 22);
            this.addressPanel1.TabIndex = 46;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Checked = true;
            this.rbAddress.Location = new System.Drawing.Point(6, 19);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.labelReportMonth);
            this.groupBoxFilters.Controls.Add(this.labelGroupType);
            this.groupBoxFilters.Controls.Add(this.dtReportMonth);
            this.groupBoxFilters.Controls.Add(this.cbGroupType);
            this.groupBoxFilters.Location = new System.Drawing.Point(4, 28);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(280, 75);
            this.groupBoxFilters.TabIndex = 57;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры";
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(8, 19);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(91, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Отчетный месяц";
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(7, 45);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 70;
            this.labelGroupType.Text = "Группировка";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new System.Drawing.Point(108, 16);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new System.Drawing.Size(124, 20);
            this.dtReportMonth.TabIndex = 3;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbGroupType
            // 
            this.cbGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(108, 42);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(166, 21);
            this.cbGroupType.TabIndex = 69;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(127, 43);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(261, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(290, 28);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(394, 75);
            this.groupBoxFilterByAccounts.TabIndex = 56;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.AutoSize = true;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.BoilerRoom001.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 144);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(681, 306);
            this.reportViewer.TabIndex = 0;
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.Location = new System.Drawing.Point(393, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 23);
            this.btnHelp.TabIndex = 58;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(105, 109);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 59;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // FlatEmptyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBoxFilters);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.reportViewer);
            this.Name = "FlatEmptyView";
            this.Size = new System.Drawing.Size(687, 453);
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.RadioButton rbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btHide;
    }
}
