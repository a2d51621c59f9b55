namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView
{
    partial class DeptWarningsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelBillType = new System.Windows.Forms.Label();
            this.cbBillType = new System.Windows.Forms.ComboBox();
            this.labelPeriodStart = new System.Windows.Forms.Label();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.labelDebtMin = new System.Windows.Forms.Label();
            this.numDebtMin = new System.Windows.Forms.NumericUpDown();
            this.labelDebtMonthCountMin = new System.Windows.Forms.Label();
            this.numDebtMonthCountMin = new System.Windows.Forms.NumericUpDown();
            this.labelTuning = new System.Windows.Forms.Label();
            this.tbTuning = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.labelDaysQuantity = new System.Windows.Forms.Label();
            this.numDaysQuantity = new System.Windows.Forms.NumericUpDown();
            this.btnEfficiency = new System.Windows.Forms.Button();
            this.tabControlReport = new System.Windows.Forms.TabControl();
            this.tabPageWarning = new System.Windows.Forms.TabPage();
            this.tabPageProtocol = new System.Windows.Forms.TabPage();
            this.tabPageEfficiency = new System.Windows.Forms.TabPage();
            this.reportViewerWarning = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewerProtocol = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewerEfficiency = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtMonthCountMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDaysQuantity)).BeginInit();
            this.tabControlReport.SuspendLayout();
            this.tabPageWarning.SuspendLayout();
            this.tabPageProtocol.SuspendLayout();
            this.tabPageEfficiency.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(150, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Предупреждения";
            // 
            // labelBillType
            // 
            this.labelBillType.Location = new System.Drawing.Point(8, 40);
            this.labelBillType.Name = "labelBillType";
            this.labelBillType.Size = new System.Drawing.Size(103, 13);
            this.labelBillType.AutoSize = true;
            this.labelBillType.TabIndex = 1;
            this.labelBillType.Text = "Вид предупреждения";
            // 
            // cbBillType
            // 
            this.cbBillType.Location = new System.Drawing.Point(115, 37);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(300, 21);
            this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillType.FormattingEnabled = true;
            this.cbBillType.Items.AddRange(new object[] {
            "Предупреждение",
            "Предупреждение с текстом настройки",
            "Предупреждение по дому",
            "Предупреждение к Новому году",
            "Уведомление за 1 месяц",
            "Уведомление за 2 месяца",
            "Уведомление за 3 месяца",
            "Уведомление о задолженности",
            "Предупреждение о списании пени",
            "Срочное уведомление (1 страница)",
            "Срочное уведомление (2 страницы)"});
            this.cbBillType.TabIndex = 2;
            // 
            // labelPeriodStart
            // 
            this.labelPeriodStart.Location = new System.Drawing.Point(8, 67);
            this.labelPeriodStart.Name = "labelPeriodStart";
            this.labelPeriodStart.Size = new System.Drawing.Size(40, 13);
            this.labelPeriodStart.AutoSize = true;
            this.labelPeriodStart.TabIndex = 3;
            this.labelPeriodStart.Text = "Долг с";
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.Location = new System.Drawing.Point(115, 64);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.Size = new System.Drawing.Size(124, 20);
            this.dtPeriodStart.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart.ShowUpDown = true;
            this.dtPeriodStart.TabIndex = 4;
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.Location = new System.Drawing.Point(245, 67);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(19, 13);
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.TabIndex = 5;
            this.labelPeriodEnd.Text = "по";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.Location = new System.Drawing.Point(270, 64);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.Size = new System.Drawing.Size(124, 20);
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.TabIndex = 6;
            // 
            // rbAddress
            // 
            this.rbAddress.Location = new System.Drawing.Point(8, 92);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.AutoSize = true;
            this.rbAddress.TabIndex = 7;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressPanel1
            // 
            this.addressPanel1.Location = new System.Drawing.Point(115, 90);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(438, 22);
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.TabIndex = 8;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.Location = new System.Drawing.Point(8, 118);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.TabIndex = 9;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Location = new System.Drawing.Point(115, 116);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(438, 23);
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            this.addressGroupPanel1.TabIndex = 10;
            // 
            // labelDebtMin
            // 
            this.labelDebtMin.Location = new System.Drawing.Point(8, 145);
            this.labelDebtMin.Name = "labelDebtMin";
            this.labelDebtMin.Size = new System.Drawing.Size(45, 13);
            this.labelDebtMin.AutoSize = true;
            this.labelDebtMin.TabIndex = 11;
            this.labelDebtMin.Text = "Долг от";
            // 
            // numDebtMin
            // 
            this.numDebtMin.Location = new System.Drawing.Point(115, 143);
            this.numDebtMin.Name = "numDebtMin";
            this.numDebtMin.Size = new System.Drawing.Size(92, 20);
            this.numDebtMin.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numDebtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtMin.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDebtMin.TabIndex = 12;
            // 
            // labelDebtMonthCountMin
            // 
            this.labelDebtMonthCountMin.Location = new System.Drawing.Point(245, 145);
            this.labelDebtMonthCountMin.Name = "labelDebtMonthCountMin";
            this.labelDebtMonthCountMin.Size = new System.Drawing.Size(93, 13);
            this.labelDebtMonthCountMin.AutoSize = true;
            this.labelDebtMonthCountMin.TabIndex = 13;
            this.labelDebtMonthCountMin.Text = "Месяцев долга от";
            // 
            // numDebtMonthCountMin
            // 
            this.numDebtMonthCountMin.Location = new System.Drawing.Point(345, 143);
            this.numDebtMonthCountMin.Name = "numDebtMonthCountMin";
            this.numDebtMonthCountMin.Size = new System.Drawing.Size(92, 20);
            this.numDebtMonthCountMin.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numDebtMonthCountMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtMonthCountMin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numDebtMonthCountMin.TabIndex = 14;
            // 
            // labelTuning
            // 
            this.labelTuning.Location = new System.Drawing.Point(8, 171);
            this.labelTuning.Name = "labelTuning";
            this.labelTuning.Size = new System.Drawing.Size(88, 13);
            this.labelTuning.AutoSize = true;
            this.labelTuning.TabIndex = 15;
            this.labelTuning.Text = "Текст настройки";
            // 
            // tbTuning
            // 
            this.tbTuning.Location = new System.Drawing.Point(115, 168);
            this.tbTuning.Name = "tbTuning";
            this.tbTuning.Size = new System.Drawing.Size(438, 20);
            this.tbTuning.TabIndex = 16;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 196);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 17;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(109, 196);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 18;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // labelDaysQuantity
            // 
            this.labelDaysQuantity.Location = new System.Drawing.Point(8, 228);
            this.labelDaysQuantity.Name = "labelDaysQuantity";
            this.labelDaysQuantity.Size = new System.Drawing.Size(146, 13);
            this.labelDaysQuantity.AutoSize = true;
            this.labelDaysQuantity.TabIndex = 19;
            this.labelDaysQuantity.Text = "Дней после предупреждения";
            // 
            // numDaysQuantity
            // 
            this.numDaysQuantity.Location = new System.Drawing.Point(160, 226);
            this.numDaysQuantity.Name = "numDaysQuantity";
            this.numDaysQuantity.Size = new System.Drawing.Size(92, 20);
            this.numDaysQuantity.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numDaysQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDaysQuantity.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numDaysQuantity.TabIndex = 20;
            // 
            // btnEfficiency
            // 
            this.btnEfficiency.Location = new System.Drawing.Point(258, 223);
            this.btnEfficiency.Name = "btnEfficiency";
            this.btnEfficiency.Size = new System.Drawing.Size(95, 23);
            this.btnEfficiency.TabIndex = 21;
            this.btnEfficiency.Text = "Эффективность";
            this.btnEfficiency.UseVisualStyleBackColor = true;
            this.btnEfficiency.Click += new System.EventHandler(this.btnEfficiency_Click);
            // 
            // tabControlReport
            // 
            this.tabControlReport.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.tabControlReport.Controls.Add(this.tabPageWarning);
            this.tabControlReport.Controls.Add(this.tabPageProtocol);
            this.tabControlReport.Controls.Add(this.tabPageEfficiency);
            this.tabControlReport.Location = new System.Drawing.Point(3, 252);
            this.tabControlReport.Name = "tabControlReport";
            this.tabControlReport.Size = new System.Drawing.Size(794, 198);
            this.tabControlReport.TabIndex = 22;
            // 
            // tabPageWarning
            // 
            this.tabPageWarning.Controls.Add(this.reportViewerWarning);
            this.tabPageWarning.Name = "tabPageWarning";
            this.tabPageWarning.UseVisualStyleBackColor = true;
            this.tabPageWarning.TabIndex = 23;
            this.tabPageWarning.Text = "Предупреждения";
            // 
            // tabPageProtocol
            // 
            this.tabPageProtocol.Controls.Add(this.reportViewerProtocol);
            this.tabPageProtocol.Name = "tabPageProtocol";
            this.tabPageProtocol.UseVisualStyleBackColor = true;
            this.tabPageProtocol.TabIndex = 24;
            this.tabPageProtocol.Text = "Протокол печати";
            // 
            // tabPageEfficiency
            // 
            this.tabPageEfficiency.Controls.Add(this.reportViewerEfficiency);
            this.tabPageEfficiency.Name = "tabPageEfficiency";
            this.tabPageEfficiency.UseVisualStyleBackColor = true;
            this.tabPageEfficiency.TabIndex = 25;
            this.tabPageEfficiency.Text = "Эффективность";
            // 
            // reportViewerWarning
            // 
            this.reportViewerWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerWarning.Name = "reportViewerWarning";
            this.reportViewerWarning.TabIndex = 26;
            // 
            // reportViewerProtocol
            // 
            this.reportViewerProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerProtocol.Name = "reportViewerProtocol";
            this.reportViewerProtocol.TabIndex = 27;
            // 
            // reportViewerEfficiency
            // 
            this.reportViewerEfficiency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerEfficiency.Name = "reportViewerEfficiency";
            this.reportViewerEfficiency.TabIndex = 28;
            // 
            // DeptWarningsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelBillType);
            this.Controls.Add(this.cbBillType);
            this.Controls.Add(this.labelPeriodStart);
            this.Controls.Add(this.dtPeriodStart);
            this.Controls.Add(this.labelPeriodEnd);
            this.Controls.Add(this.dtPeriodEnd);
            this.Controls.Add(this.rbAddress);
            this.Controls.Add(this.addressPanel1);
            this.Controls.Add(this.rbAddressGroup);
            this.Controls.Add(this.addressGroupPanel1);
            this.Controls.Add(this.labelDebtMin);
            this.Controls.Add(this.numDebtMin);
            this.Controls.Add(this.labelDebtMonthCountMin);
            this.Controls.Add(this.numDebtMonthCountMin);
            this.Controls.Add(this.labelTuning);
            this.Controls.Add(this.tbTuning);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelDaysQuantity);
            this.Controls.Add(this.numDaysQuantity);
            this.Controls.Add(this.btnEfficiency);
            this.Controls.Add(this.tabControlReport);
            this.Name = "DeptWarningsView";
            this.Size = new System.Drawing.Size(800, 453);
            ((System.ComponentModel.ISupportInitialize)(this.numDebtMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtMonthCountMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDaysQuantity)).EndInit();
            this.tabControlReport.ResumeLayout(false);
            this.tabControlReport.PerformLayout();
            this.tabPageWarning.ResumeLayout(false);
            this.tabPageWarning.PerformLayout();
            this.tabPageProtocol.ResumeLayout(false);
            this.tabPageProtocol.PerformLayout();
            this.tabPageEfficiency.ResumeLayout(false);
            this.tabPageEfficiency.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelBillType;
        private System.Windows.Forms.ComboBox cbBillType;
        private System.Windows.Forms.Label labelPeriodStart;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.RadioButton rbAddress;
        private Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Label labelDebtMin;
        private System.Windows.Forms.NumericUpDown numDebtMin;
        private System.Windows.Forms.Label labelDebtMonthCountMin;
        private System.Windows.Forms.NumericUpDown numDebtMonthCountMin;
        private System.Windows.Forms.Label labelTuning;
        private System.Windows.Forms.TextBox tbTuning;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelDaysQuantity;
        private System.Windows.Forms.NumericUpDown numDaysQuantity;
        private System.Windows.Forms.Button btnEfficiency;
        private System.Windows.Forms.TabControl tabControlReport;
        private System.Windows.Forms.TabPage tabPageWarning;
        private System.Windows.Forms.TabPage tabPageProtocol;
        private System.Windows.Forms.TabPage tabPageEfficiency;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerWarning;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerProtocol;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerEfficiency;
    }
}
