namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebitContractPaymentView
{
    partial class DebitContractPaymentView
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.labelnudDebitcontractDissolutionLimitation = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.nudDebitcontractDissolutionLimitation = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.cbAccountStatus = new System.Windows.Forms.ComboBox();
            this.btnDebitcontractDissolution = new System.Windows.Forms.Button();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxFilterByAccounts.SuspendLayout();
            this.groupBoxFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebitcontractDissolutionLimitation)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 5);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(320, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Отчет по соглашениям о рассрочке";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(5, 173);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(767, 323);
            this.reportViewer.TabIndex = 55;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 144);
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
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker1);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(371, 27);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(404, 76);
            this.groupBoxFilterByAccounts.TabIndex = 71;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(127, 45);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(271, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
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
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(127, 17);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(271, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 46);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 50;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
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
            this.groupBoxFilters.Controls.Add(this.btnReportHelp);
            this.groupBoxFilters.Controls.Add(this.labelnudDebitcontractDissolutionLimitation);
            this.groupBoxFilters.Controls.Add(this.labelReportType);
            this.groupBoxFilters.Controls.Add(this.nudDebitcontractDissolutionLimitation);
            this.groupBoxFilters.Controls.Add(this.label1);
            this.groupBoxFilters.Controls.Add(this.cbReportType);
            this.groupBoxFilters.Controls.Add(this.labelReportMonth);
            this.groupBoxFilters.Controls.Add(this.dtMonth);
            this.groupBoxFilters.Controls.Add(this.cbAccountStatus);
            this.groupBoxFilters.Location = new System.Drawing.Point(4, 27);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(365, 111);
            this.groupBoxFilters.TabIndex = 72;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры";
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.Location = new System.Drawing.Point(336, 15);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(21, 21);
            this.btnReportHelp.TabIndex = 75;
            this.btnReportHelp.Text = "?";
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.btnReportHelp_Click);
            // 
            // labelnudDebitcontractDissolutionLimitation
            // 
            this.labelnudDebitcontractDissolutionLimitation.AutoSize = true;
            this.labelnudDebitcontractDissolutionLimitation.Location = new System.Drawing.Point(8, 91);
            this.labelnudDebitcontractDissolutionLimitation.Name = "labelnudDebitcontractDissolutionLimitation";
            this.labelnudDebitcontractDissolutionLimitation.Size = new System.Drawing.Size(147, 13);
            this.labelnudDebitcontractDissolutionLimitation.TabIndex = 74;
            this.labelnudDebitcontractDissolutionLimitation.Text = "Дельта оплат (план - факт):";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(8, 19);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(47, 13);
            this.labelReportType.TabIndex = 74;
            this.labelReportType.Text = "Отчеты:";
            // 
            // nudDebitcontractDissolutionLimitation
            // 
            this.nudDebitcontractDissolutionLimitation.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDebitcontractDissolutionLimitation.DecimalPlaces = 2;
            this.nudDebitcontractDissolutionLimitation.ForeColor = System.Drawing.Color.Black;
            this.nudDebitcontractDissolutionLimitation.Location = new System.Drawing.Point(160, 86);
            this.nudDebitcontractDissolutionLimitation.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudDebitcontractDissolutionLimitation.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudDebitcontractDissolutionLimitation.Name = "nudDebitcontractDissolutionLimitation";
            this.nudDebitcontractDissolutionLimitation.Size = new System.Drawing.Size(122, 20);
            this.nudDebitcontractDissolutionLimitation.TabIndex = 73;
            this.nudDebitcontractDissolutionLimitation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDebitcontractDissolutionLimitation.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Состояние лс:";
            // 
            // cbReportType
            // 
            this.cbReportType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(58, 16);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(274, 21);
            this.cbReportType.TabIndex = 73;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(8, 43);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(94, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Отчетный месяц:";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(160, 39);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(122, 20);
            this.dtMonth.TabIndex = 3;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbAccountStatus
            // 
            this.cbAccountStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountStatus.FormattingEnabled = true;
            this.cbAccountStatus.Location = new System.Drawing.Point(160, 62);
            this.cbAccountStatus.Name = "cbAccountStatus";
            this.cbAccountStatus.Size = new System.Drawing.Size(122, 21);
            this.cbAccountStatus.TabIndex = 5;
            // 
            // btnDebitcontractDissolution
            // 
            this.btnDebitcontractDissolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDebitcontractDissolution.Location = new System.Drawing.Point(597, 110);
            this.btnDebitcontractDissolution.Name = "btnDebitcontractDissolution";
            this.btnDebitcontractDissolution.Size = new System.Drawing.Size(175, 23);
            this.btnDebitcontractDissolution.TabIndex = 75;
            this.btnDebitcontractDissolution.Text = "Принудительно закрыть";
            this.btnDebitcontractDissolution.UseVisualStyleBackColor = true;
            this.btnDebitcontractDissolution.Click += new System.EventHandler(this.btnDebitcontractDissolution_Click);
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Location = new System.Drawing.Point(99, 144);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(92, 23);
            this.btnOpenUserManual.TabIndex = 76;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(194, 144);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 77;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(432, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "В \"Отчете по оплатам\" из оплат исключены субсидии о невозможности взыскания";
            // 
            // DebitContractPaymentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.btnDebitcontractDissolution);
            this.Controls.Add(this.groupBoxFilters);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "DebitContractPaymentView";
            this.Size = new System.Drawing.Size(775, 499);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebitcontractDissolutionLimitation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.ComboBox cbAccountStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private Infrastructure.Components.NumericEdit nudDebitcontractDissolutionLimitation;
        private System.Windows.Forms.Label labelnudDebitcontractDissolutionLimitation;
        private System.Windows.Forms.Button btnDebitcontractDissolution;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label label2;
    }
}
