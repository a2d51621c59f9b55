namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAccumulationView
{
    partial class PaymentAccumulationView
    {
        /// <summary>
        ///     Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///     Освобождение ресурсов
        /// </summary>
        /// <param name="disposing"></param>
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.nudMonthCount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelMonthCount = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.dtPeriodStart2 = new System.Windows.Forms.DateTimePicker();
            this.labelPeriod2 = new System.Windows.Forms.Label();
            this.dtPeriodEnd2 = new System.Windows.Forms.DateTimePicker();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.dtPeriodStart1 = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.labelPeriod1 = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.dtPeriodEnd1 = new System.Windows.Forms.DateTimePicker();
            this.btHide = new System.Windows.Forms.Button();
            this.cbExceptSubsidy = new System.Windows.Forms.CheckBox();
            this.groupBoxFilterByAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonthCount)).BeginInit();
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
            this.labelTitle.Size = new System.Drawing.Size(327, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Отчёты об уровне сборов платежей";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(4, 213);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(941, 283);
            this.reportViewer.TabIndex = 55;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(13, 178);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 18;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.cbExceptSubsidy);
            this.groupBoxFilterByAccounts.Controls.Add(this.btnReportHelp);
            this.groupBoxFilterByAccounts.Controls.Add(this.nudMonthCount);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelMonthCount);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportType);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbReportType);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtPeriodStart2);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelPeriod2);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtPeriodEnd2);
            this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker1);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtPeriodStart1);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelPeriod1);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtPeriodEnd1);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(4, 30);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(941, 142);
            this.groupBoxFilterByAccounts.TabIndex = 75;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.Location = new System.Drawing.Point(383, 14);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportHelp.TabIndex = 86;
            this.btnReportHelp.Text = "?";
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.btnReportHelp_Click);
            // 
            // nudMonthCount
            // 
            this.nudMonthCount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMonthCount.ForeColor = System.Drawing.Color.Black;
            this.nudMonthCount.Location = new System.Drawing.Point(668, 68);
            this.nudMonthCount.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudMonthCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMonthCount.Name = "nudMonthCount";
            this.nudMonthCount.Size = new System.Drawing.Size(55, 20);
            this.nudMonthCount.TabIndex = 13;
            this.nudMonthCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMonthCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelMonthCount
            // 
            this.labelMonthCount.AutoSize = true;
            this.labelMonthCount.Location = new System.Drawing.Point(407, 71);
            this.labelMonthCount.Name = "labelMonthCount";
            this.labelMonthCount.Size = new System.Drawing.Size(255, 13);
            this.labelMonthCount.TabIndex = 85;
            this.labelMonthCount.Text = "Минимальное количество начисленных месяцев";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(5, 18);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 83;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(85, 14);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(294, 21);
            this.cbReportType.TabIndex = 10;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // dtPeriodStart2
            // 
            this.dtPeriodStart2.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart2.Location = new System.Drawing.Point(85, 116);
            this.dtPeriodStart2.Name = "dtPeriodStart2";
            this.dtPeriodStart2.ShowUpDown = true;
            this.dtPeriodStart2.Size = new System.Drawing.Size(108, 20);
            this.dtPeriodStart2.TabIndex = 16;
            this.dtPeriodStart2.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelPeriod2
            // 
            this.labelPeriod2.AutoSize = true;
            this.labelPeriod2.Location = new System.Drawing.Point(5, 119);
            this.labelPeriod2.Name = "labelPeriod2";
            this.labelPeriod2.Size = new System.Drawing.Size(54, 13);
            this.labelPeriod2.TabIndex = 77;
            this.labelPeriod2.Text = "Период 2";
            // 
            // dtPeriodEnd2
            // 
            this.dtPeriodEnd2.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd2.Location = new System.Drawing.Point(202, 116);
            this.dtPeriodEnd2.Name = "dtPeriodEnd2";
            this.dtPeriodEnd2.ShowUpDown = true;
            this.dtPeriodEnd2.Size = new System.Drawing.Size(108, 20);
            this.dtPeriodEnd2.TabIndex = 17;
            this.dtPeriodEnd2.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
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
            this.accountPicker1.Location = new System.Drawing.Point(472, 10);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(466, 23);
            this.accountPicker1.TabIndex = 8;
            // 
            // dtPeriodStart1
            // 
            this.dtPeriodStart1.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart1.Location = new System.Drawing.Point(85, 90);
            this.dtPeriodStart1.Name = "dtPeriodStart1";
            this.dtPeriodStart1.ShowUpDown = true;
            this.dtPeriodStart1.Size = new System.Drawing.Size(108, 20);
            this.dtPeriodStart1.TabIndex = 14;
            this.dtPeriodStart1.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(516, 37);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(422, 23);
            this.addressGroupPanel1.TabIndex = 9;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(4, 66);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.TabIndex = 72;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(410, 37);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 7;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(85, 63);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            this.cbPhysicalGroup.TabIndex = 12;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(4, 42);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 70;
            this.labelGroupType.Text = "Группировка";
            // 
            // labelPeriod1
            // 
            this.labelPeriod1.AutoSize = true;
            this.labelPeriod1.Location = new System.Drawing.Point(5, 93);
            this.labelPeriod1.Name = "labelPeriod1";
            this.labelPeriod1.Size = new System.Drawing.Size(54, 13);
            this.labelPeriod1.TabIndex = 4;
            this.labelPeriod1.Text = "Период 1";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(85, 39);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(294, 21);
            this.cbGroupType.TabIndex = 11;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(410, 13);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 6;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // dtPeriodEnd1
            // 
            this.dtPeriodEnd1.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd1.Location = new System.Drawing.Point(202, 90);
            this.dtPeriodEnd1.Name = "dtPeriodEnd1";
            this.dtPeriodEnd1.ShowUpDown = true;
            this.dtPeriodEnd1.Size = new System.Drawing.Size(108, 20);
            this.dtPeriodEnd1.TabIndex = 15;
            this.dtPeriodEnd1.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(110, 178);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 76;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbExceptSubsidy
            // 
            this.cbExceptSubsidy.AutoSize = true;
            this.cbExceptSubsidy.Location = new System.Drawing.Point(410, 95);
            this.cbExceptSubsidy.Name = "cbExceptSubsidy";
            this.cbExceptSubsidy.Size = new System.Drawing.Size(303, 17);
            this.cbExceptSubsidy.TabIndex = 87;
            this.cbExceptSubsidy.Text = "исключить субсидии из-за невозможности взыскания";
            this.cbExceptSubsidy.UseVisualStyleBackColor = true;
            // 
            // PaymentAccumulationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "PaymentAccumulationView";
            this.Size = new System.Drawing.Size(950, 499);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonthCount)).EndInit();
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
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.Label labelPeriod1;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd1;
        private System.Windows.Forms.DateTimePicker dtPeriodStart1;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.DateTimePicker dtPeriodStart2;
        private System.Windows.Forms.Label labelPeriod2;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd2;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMonthCount;
        private System.Windows.Forms.Label labelMonthCount;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.CheckBox cbExceptSubsidy;
    }
}
