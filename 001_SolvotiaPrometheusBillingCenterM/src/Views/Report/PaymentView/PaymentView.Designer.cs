namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentView
{
    partial class PaymentView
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
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dtDataEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDataStart = new System.Windows.Forms.DateTimePicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.cbRegisterPaymentWay = new System.Windows.Forms.ComboBox();
            this.cbPaymentRecalculation = new System.Windows.Forms.CheckBox();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.labelService = new System.Windows.Forms.Label();
            this.labelRegisterPaymentWay = new System.Windows.Forms.Label();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.btHide = new System.Windows.Forms.Button();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.groupBoxFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 177);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(857, 318);
            this.reportViewer.TabIndex = 30;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(5, 118);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 33;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // dtDataEnd
            // 
            this.dtDataEnd.Location = new System.Drawing.Point(255, 19);
            this.dtDataEnd.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtDataEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDataEnd.Name = "dtDataEnd";
            this.dtDataEnd.Size = new System.Drawing.Size(114, 20);
            this.dtDataEnd.TabIndex = 36;
            this.dtDataEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtDataStart
            // 
            this.dtDataStart.Location = new System.Drawing.Point(112, 19);
            this.dtDataStart.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtDataStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDataStart.Name = "dtDataStart";
            this.dtDataStart.Size = new System.Drawing.Size(114, 20);
            this.dtDataStart.TabIndex = 35;
            this.dtDataStart.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(162, 22);
            this.labelTitle.TabIndex = 40;
            this.labelTitle.Text = "Отчет по оплатам";
            // 
            // cbRegisterPaymentWay
            // 
            this.cbRegisterPaymentWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegisterPaymentWay.FormattingEnabled = true;
            this.cbRegisterPaymentWay.Location = new System.Drawing.Point(90, 91);
            this.cbRegisterPaymentWay.Name = "cbRegisterPaymentWay";
            this.cbRegisterPaymentWay.Size = new System.Drawing.Size(325, 21);
            this.cbRegisterPaymentWay.TabIndex = 29;
            this.cbRegisterPaymentWay.SelectedIndexChanged += new System.EventHandler(this.cbRegisterPaymentWay_SelectedIndexChanged);
            // 
            // cbPaymentRecalculation
            // 
            this.cbPaymentRecalculation.AutoSize = true;
            this.cbPaymentRecalculation.Location = new System.Drawing.Point(424, 73);
            this.cbPaymentRecalculation.Name = "cbPaymentRecalculation";
            this.cbPaymentRecalculation.Size = new System.Drawing.Size(245, 17);
            this.cbPaymentRecalculation.TabIndex = 50;
            this.cbPaymentRecalculation.Text = "Добавить в отчет перерасчеты по оплатам";
            this.cbPaymentRecalculation.UseVisualStyleBackColor = true;
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(90, 68);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(325, 21);
            this.cbService.TabIndex = 49;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(6, 72);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(43, 13);
            this.labelService.TabIndex = 48;
            this.labelService.Text = "Услуга";
            // 
            // labelRegisterPaymentWay
            // 
            this.labelRegisterPaymentWay.AutoSize = true;
            this.labelRegisterPaymentWay.Location = new System.Drawing.Point(6, 96);
            this.labelRegisterPaymentWay.Name = "labelRegisterPaymentWay";
            this.labelRegisterPaymentWay.Size = new System.Drawing.Size(84, 13);
            this.labelRegisterPaymentWay.TabIndex = 39;
            this.labelRegisterPaymentWay.Text = "Способ оплаты";
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilters.Controls.Add(this.btHide);
            this.groupBoxFilters.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilters.Controls.Add(this.cbPaymentRecalculation);
            this.groupBoxFilters.Controls.Add(this.dtDataStart);
            this.groupBoxFilters.Controls.Add(this.btnGenerate);
            this.groupBoxFilters.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilters.Controls.Add(this.cbService);
            this.groupBoxFilters.Controls.Add(this.accountPicker1);
            this.groupBoxFilters.Controls.Add(this.dtDataEnd);
            this.groupBoxFilters.Controls.Add(this.rbAddress);
            this.groupBoxFilters.Controls.Add(this.labelService);
            this.groupBoxFilters.Controls.Add(this.labelReportMonth);
            this.groupBoxFilters.Controls.Add(this.labelGroupType);
            this.groupBoxFilters.Controls.Add(this.labelRegisterPaymentWay);
            this.groupBoxFilters.Controls.Add(this.cbGroupType);
            this.groupBoxFilters.Controls.Add(this.cbRegisterPaymentWay);
            this.groupBoxFilters.Location = new System.Drawing.Point(4, 24);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(856, 147);
            this.groupBoxFilters.TabIndex = 74;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(104, 118);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 76;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(530, 45);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(323, 23);
            this.addressGroupPanel1.TabIndex = 75;
            this.addressGroupPanel1.WithMergeObjectCompany = true;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(424, 49);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 74;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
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
            this.accountPicker1.Location = new System.Drawing.Point(530, 19);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(323, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(424, 22);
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
            this.labelReportMonth.Location = new System.Drawing.Point(6, 22);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(95, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Отчетный период";
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(5, 48);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 70;
            this.labelGroupType.Text = "Группировка";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(90, 45);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(325, 21);
            this.cbGroupType.TabIndex = 69;
            this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
            // 
            // PaymentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFilters);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Name = "PaymentView";
            this.Size = new System.Drawing.Size(867, 500);
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DateTimePicker dtDataEnd;
        private System.Windows.Forms.DateTimePicker dtDataStart;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ComboBox cbRegisterPaymentWay;
        private System.Windows.Forms.Label labelRegisterPaymentWay;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.CheckBox cbPaymentRecalculation;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.RadioButton rbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.Button btHide;

    }
}
