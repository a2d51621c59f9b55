namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView
{
    partial class SocialChargePaymentView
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
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.labelComparisonMonth = new System.Windows.Forms.Label();
            this.dtComparisonMonth = new System.Windows.Forms.DateTimePicker();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(390, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Отчет по соцвыплатам (факсограммы 28, 36)";
            // 
            // labelReportType
            // 
            this.labelReportType.Location = new System.Drawing.Point(8, 40);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(37, 13);
            this.labelReportType.AutoSize = true;
            this.labelReportType.TabIndex = 1;
            this.labelReportType.Text = "Отчет";
            // 
            // cbReportType
            // 
            this.cbReportType.Location = new System.Drawing.Point(115, 37);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(400, 21);
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Items.AddRange(new object[] {
            "Анализ сумм начислений и оплат по социальным услугам",
            "Сравнение сумм начислений и оплат по социальным услугам",
            "Сверка расчетов по гражданам, пользующимся льготами и субсидиями"});
            this.cbReportType.TabIndex = 2;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.Location = new System.Drawing.Point(8, 67);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(40, 13);
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.TabIndex = 3;
            this.labelReportMonth.Text = "Месяц";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.Location = new System.Drawing.Point(115, 64);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.Size = new System.Drawing.Size(124, 20);
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.TabIndex = 4;
            // 
            // labelComparisonMonth
            // 
            this.labelComparisonMonth.Location = new System.Drawing.Point(8, 93);
            this.labelComparisonMonth.Name = "labelComparisonMonth";
            this.labelComparisonMonth.Size = new System.Drawing.Size(95, 13);
            this.labelComparisonMonth.AutoSize = true;
            this.labelComparisonMonth.TabIndex = 5;
            this.labelComparisonMonth.Text = "Месяц сравнения";
            // 
            // dtComparisonMonth
            // 
            this.dtComparisonMonth.Location = new System.Drawing.Point(115, 90);
            this.dtComparisonMonth.Name = "dtComparisonMonth";
            this.dtComparisonMonth.Size = new System.Drawing.Size(124, 20);
            this.dtComparisonMonth.CustomFormat = "MMMM yyyy";
            this.dtComparisonMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtComparisonMonth.ShowUpDown = true;
            this.dtComparisonMonth.TabIndex = 6;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 119);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 7;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(109, 119);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 8;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.reportViewer.Location = new System.Drawing.Point(3, 148);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(794, 302);
            this.reportViewer.TabIndex = 9;
            // 
            // SocialChargePaymentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelReportType);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.labelReportMonth);
            this.Controls.Add(this.dtReportMonth);
            this.Controls.Add(this.labelComparisonMonth);
            this.Controls.Add(this.dtComparisonMonth);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.reportViewer);
            this.Name = "SocialChargePaymentView";
            this.Size = new System.Drawing.Size(800, 453);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.Label labelComparisonMonth;
        private System.Windows.Forms.DateTimePicker dtComparisonMonth;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}
