namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView
{
    partial class FineView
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
                if (_presenter != null) _presenter.Dispose();
                if (components != null) { components.Dispose(); }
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelOwnerformship = new System.Windows.Forms.Label();
            this.cbOwnerformship = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.nudPenaltyClosingBalance = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbOnlyCurrentHeatRegion = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbAccountStatus = new System.Windows.Forms.ComboBox();
            this.labelWarningType = new System.Windows.Forms.Label();
            this.cbOmrMarks = new System.Windows.Forms.ComboBox();
            this.nudDebtMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelOmrMarks = new System.Windows.Forms.Label();
            this.cbWarningType = new System.Windows.Forms.ComboBox();
            this.nudDebtMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.reportViewerProtocol = new Microsoft.Reporting.WinForms.ReportViewer();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPenaltyClosingBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebtMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebtMin)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(347, 22);
            this.labelTitle.TabIndex = 69;
            this.labelTitle.Text = "Квитанция и Предупреждения по Пене";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Месяц:";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(126, 72);
            this.dtMonth.Margin = new System.Windows.Forms.Padding(1);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(112, 20);
            this.dtMonth.TabIndex = 2;
            this.dtMonth.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(8, 17);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 76;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(126, 40);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(713, 23);
            this.addressGroupPanel1.TabIndex = 75;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(8, 43);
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
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(102, 14);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(737, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(6, 142);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(96, 23);
            this.btnGenerate.TabIndex = 64;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.labelOwnerformship);
            this.groupBox2.Controls.Add(this.cbOwnerformship);
            this.groupBox2.Controls.Add(this.btHide);
            this.groupBox2.Controls.Add(this.rbAddress);
            this.groupBox2.Controls.Add(this.nudPenaltyClosingBalance);
            this.groupBox2.Controls.Add(this.btnGenerate);
            this.groupBox2.Controls.Add(this.cbOnlyCurrentHeatRegion);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.addressGroupPanel1);
            this.groupBox2.Controls.Add(this.rbAddressGroup);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.accountPicker1);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.dtMonth);
            this.groupBox2.Controls.Add(this.cbAccountStatus);
            this.groupBox2.Controls.Add(this.labelWarningType);
            this.groupBox2.Controls.Add(this.cbOmrMarks);
            this.groupBox2.Controls.Add(this.nudDebtMax);
            this.groupBox2.Controls.Add(this.labelOmrMarks);
            this.groupBox2.Controls.Add(this.cbWarningType);
            this.groupBox2.Controls.Add(this.nudDebtMin);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(3, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(845, 170);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фильтры:";
            // 
            // labelOwnerformship
            // 
            this.labelOwnerformship.AutoSize = true;
            this.labelOwnerformship.Location = new System.Drawing.Point(394, 121);
            this.labelOwnerformship.Name = "labelOwnerformship";
            this.labelOwnerformship.Size = new System.Drawing.Size(126, 13);
            this.labelOwnerformship.TabIndex = 87;
            this.labelOwnerformship.Text = "Форма собственности:";
            // 
            // cbOwnerformship
            // 
            this.cbOwnerformship.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOwnerformship.FormattingEnabled = true;
            this.cbOwnerformship.Location = new System.Drawing.Point(522, 118);
            this.cbOwnerformship.Name = "cbOwnerformship";
            this.cbOwnerformship.Size = new System.Drawing.Size(250, 21);
            this.cbOwnerformship.TabIndex = 86;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(106, 142);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(96, 23);
            this.btHide.TabIndex = 85;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // nudPenaltyClosingBalance
            // 
            this.nudPenaltyClosingBalance.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudPenaltyClosingBalance.DecimalPlaces = 2;
            this.nudPenaltyClosingBalance.ForeColor = System.Drawing.Color.Black;
            this.nudPenaltyClosingBalance.Location = new System.Drawing.Point(126, 95);
            this.nudPenaltyClosingBalance.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudPenaltyClosingBalance.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudPenaltyClosingBalance.Name = "nudPenaltyClosingBalance";
            this.nudPenaltyClosingBalance.Size = new System.Drawing.Size(94, 20);
            this.nudPenaltyClosingBalance.TabIndex = 74;
            this.nudPenaltyClosingBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPenaltyClosingBalance.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // cbOnlyCurrentHeatRegion
            // 
            this.cbOnlyCurrentHeatRegion.AutoSize = true;
            this.cbOnlyCurrentHeatRegion.Checked = true;
            this.cbOnlyCurrentHeatRegion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOnlyCurrentHeatRegion.Location = new System.Drawing.Point(222, 147);
            this.cbOnlyCurrentHeatRegion.Name = "cbOnlyCurrentHeatRegion";
            this.cbOnlyCurrentHeatRegion.Size = new System.Drawing.Size(177, 17);
            this.cbOnlyCurrentHeatRegion.TabIndex = 65;
            this.cbOnlyCurrentHeatRegion.Text = "Ограничить по выбранной УК";
            this.cbOnlyCurrentHeatRegion.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 71;
            this.label1.Text = "Сальдо по пене:  от";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(441, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 73;
            this.label4.Text = "Состояние лс:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(225, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 13);
            this.label12.TabIndex = 84;
            this.label12.Text = "до";
            // 
            // cbAccountStatus
            // 
            this.cbAccountStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountStatus.FormattingEnabled = true;
            this.cbAccountStatus.Location = new System.Drawing.Point(522, 93);
            this.cbAccountStatus.Name = "cbAccountStatus";
            this.cbAccountStatus.Size = new System.Drawing.Size(250, 21);
            this.cbAccountStatus.TabIndex = 72;
            // 
            // labelWarningType
            // 
            this.labelWarningType.AutoSize = true;
            this.labelWarningType.Location = new System.Drawing.Point(454, 75);
            this.labelWarningType.Name = "labelWarningType";
            this.labelWarningType.Size = new System.Drawing.Size(66, 13);
            this.labelWarningType.TabIndex = 70;
            this.labelWarningType.Text = "Тип печати:";
            // 
            // cbOmrMarks
            // 
            this.cbOmrMarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOmrMarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOmrMarks.FormattingEnabled = true;
            this.cbOmrMarks.Location = new System.Drawing.Point(522, 144);
            this.cbOmrMarks.Name = "cbOmrMarks";
            this.cbOmrMarks.Size = new System.Drawing.Size(250, 21);
            this.cbOmrMarks.TabIndex = 67;
            // 
            // nudDebtMax
            // 
            this.nudDebtMax.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDebtMax.ForeColor = System.Drawing.Color.Black;
            this.nudDebtMax.Location = new System.Drawing.Point(248, 118);
            this.nudDebtMax.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudDebtMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudDebtMax.Name = "nudDebtMax";
            this.nudDebtMax.Size = new System.Drawing.Size(94, 20);
            this.nudDebtMax.TabIndex = 81;
            this.nudDebtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDebtMax.Value = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // labelOmrMarks
            // 
            this.labelOmrMarks.AutoSize = true;
            this.labelOmrMarks.Location = new System.Drawing.Point(451, 147);
            this.labelOmrMarks.Name = "labelOmrMarks";
            this.labelOmrMarks.Size = new System.Drawing.Size(69, 13);
            this.labelOmrMarks.TabIndex = 68;
            this.labelOmrMarks.Text = "ORM метки:";
            // 
            // cbWarningType
            // 
            this.cbWarningType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarningType.FormattingEnabled = true;
            this.cbWarningType.Location = new System.Drawing.Point(522, 70);
            this.cbWarningType.Name = "cbWarningType";
            this.cbWarningType.Size = new System.Drawing.Size(250, 21);
            this.cbWarningType.TabIndex = 69;
            this.cbWarningType.SelectedIndexChanged += new System.EventHandler(this.cbWarningType_SelectedIndexChanged);
            // 
            // nudDebtMin
            // 
            this.nudDebtMin.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDebtMin.ForeColor = System.Drawing.Color.Black;
            this.nudDebtMin.Location = new System.Drawing.Point(126, 118);
            this.nudDebtMin.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudDebtMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudDebtMin.Name = "nudDebtMin";
            this.nudDebtMin.Size = new System.Drawing.Size(94, 20);
            this.nudDebtMin.TabIndex = 80;
            this.nudDebtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDebtMin.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "Долг (реализация): от";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(99, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 83;
            this.label9.Text = "от";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(1, 212);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(852, 408);
            this.tabControl1.TabIndex = 71;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.reportViewer);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(844, 382);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Квитанции";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.DeptWarnings.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 3);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(838, 376);
            this.reportViewer.TabIndex = 64;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.reportViewerProtocol);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(844, 397);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Протокол печати";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // reportViewerProtocol
            // 
            this.reportViewerProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerProtocol.Location = new System.Drawing.Point(3, 3);
            this.reportViewerProtocol.Name = "reportViewerProtocol";
            this.reportViewerProtocol.Size = new System.Drawing.Size(838, 391);
            this.reportViewerProtocol.TabIndex = 0;
            // 
            // FineView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox2);
            this.Name = "FineView";
            this.Size = new System.Drawing.Size(855, 620);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPenaltyClosingBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebtMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebtMin)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public FineViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbOnlyCurrentHeatRegion;
        private System.Windows.Forms.Label labelWarningType;
        private System.Windows.Forms.ComboBox cbWarningType;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.TabPage tabPage2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerProtocol;
        private System.Windows.Forms.Label label1;
        private Infrastructure.Components.NumericEdit nudPenaltyClosingBalance;
        private System.Windows.Forms.Label label12;
        private Infrastructure.Components.NumericEdit nudDebtMax;
        private Infrastructure.Components.NumericEdit nudDebtMin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelOmrMarks;
        private System.Windows.Forms.ComboBox cbOmrMarks;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAccountStatus;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelOwnerformship;
        private System.Windows.Forms.ComboBox cbOwnerformship;
    }
}
