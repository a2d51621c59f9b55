namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView
{
    partial class NormToSetInNewMonthView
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
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(380, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Нормативы для установки в новом месяце";
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.Location = new System.Drawing.Point(8, 40);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(40, 13);
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.TabIndex = 1;
            this.labelReportMonth.Text = "Месяц";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.Location = new System.Drawing.Point(115, 37);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.Size = new System.Drawing.Size(124, 20);
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.TabIndex = 2;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 67);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(109, 67);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 4;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.reportViewer.Location = new System.Drawing.Point(3, 96);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(794, 354);
            this.reportViewer.TabIndex = 5;
            // 
            // NormToSetInNewMonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelReportMonth);
            this.Controls.Add(this.dtReportMonth);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.reportViewer);
            this.Name = "NormToSetInNewMonthView";
            this.Size = new System.Drawing.Size(800, 453);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}
