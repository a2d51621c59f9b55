namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView
{
    partial class ServiceNoChargeView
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
            this.labelAddress = new System.Windows.Forms.Label();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(480, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Отчет по лс, для которых не производятся начисления";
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
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(8, 66);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(38, 13);
            this.labelAddress.AutoSize = true;
            this.labelAddress.TabIndex = 3;
            this.labelAddress.Text = "Адрес";
            // 
            // addressPanel1
            // 
            this.addressPanel1.Location = new System.Drawing.Point(115, 63);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(438, 22);
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.TabIndex = 4;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 93);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 5;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(109, 93);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 6;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.reportViewer.Location = new System.Drawing.Point(3, 122);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(794, 328);
            this.reportViewer.TabIndex = 7;
            // 
            // ServiceNoChargeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelReportMonth);
            this.Controls.Add(this.dtReportMonth);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.addressPanel1);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.reportViewer);
            this.Name = "ServiceNoChargeView";
            this.Size = new System.Drawing.Size(800, 453);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.Label labelAddress;
        private Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}
