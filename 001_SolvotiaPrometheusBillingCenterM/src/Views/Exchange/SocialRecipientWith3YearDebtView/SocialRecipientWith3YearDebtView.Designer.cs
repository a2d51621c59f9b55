namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SocialRecipientWith3YearDebtView
{
    partial class SocialRecipientWith3YearDebtView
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
            this.labelMainTitle = new System.Windows.Forms.Label();
            this.bntHelp3 = new System.Windows.Forms.Button();
            this.labelMonth = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.labelAddress = new System.Windows.Forms.Label();
            this.numSumDebt = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.btnSaveDbf = new System.Windows.Forms.Button();
            this.labelFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSumDebt)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMainTitle
            // 
            this.labelMainTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMainTitle.AutoSize = true;
            this.labelMainTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelMainTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelMainTitle.Location = new System.Drawing.Point(6, 4);
            this.labelMainTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelMainTitle.Name = "labelMainTitle";
            this.labelMainTitle.Size = new System.Drawing.Size(617, 36);
            this.labelMainTitle.TabIndex = 52;
            this.labelMainTitle.Text = "Приложение № 5 (SZD). Список получателей соцвыплаты, имеющих задолженность \r\nза усл" +
                "уги отопления и горячего водоснабжения";
            // 
            // bntHelp3
            // 
            this.bntHelp3.ForeColor = System.Drawing.Color.Navy;
            this.bntHelp3.Location = new System.Drawing.Point(629, 4);
            this.bntHelp3.Name = "bntHelp3";
            this.bntHelp3.Size = new System.Drawing.Size(21, 21);
            this.bntHelp3.TabIndex = 56;
            this.bntHelp3.Text = "?";
            this.bntHelp3.UseVisualStyleBackColor = true;
            this.bntHelp3.Click += new System.EventHandler(this.bntHelp3_Click);
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(11, 18);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(43, 13);
            this.labelMonth.TabIndex = 61;
            this.labelMonth.Text = "Месяц:";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(63, 15);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(121, 20);
            this.dtMonth.TabIndex = 58;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGenerate.Location = new System.Drawing.Point(481, 64);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(109, 23);
            this.btnGenerate.TabIndex = 57;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.addressPanel);
            this.groupBox1.Controls.Add(this.labelAddress);
            this.groupBox1.Controls.Add(this.numSumDebt);
            this.groupBox1.Controls.Add(this.labelMonth);
            this.groupBox1.Controls.Add(this.dtMonth);
            this.groupBox1.Controls.Add(this.btnGenerate);
            this.groupBox1.Location = new System.Drawing.Point(3, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(747, 93);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтры:";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(632, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 23);
            this.button1.TabIndex = 72;
            this.button1.Text = "Закрыт&ь форму";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 13);
            this.label1.TabIndex = 71;
            this.label1.Text = "Дополнительное ограничение минимальной суммы задолженности:";
            this.label1.Visible = false;
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(63, 38);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(681, 22);
            this.addressPanel.TabIndex = 68;
            this.addressPanel.TabStop = false;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(11, 42);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(41, 13);
            this.labelAddress.TabIndex = 67;
            this.labelAddress.Text = "Адрес:";
            // 
            // numSumDebt
            // 
            this.numSumDebt.DecimalPlaces = 2;
            this.numSumDebt.Location = new System.Drawing.Point(375, 65);
            this.numSumDebt.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numSumDebt.Name = "numSumDebt";
            this.numSumDebt.Size = new System.Drawing.Size(100, 20);
            this.numSumDebt.TabIndex = 62;
            this.numSumDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSumDebt.Visible = false;
            // 
            // btnSaveDbf
            // 
            this.btnSaveDbf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveDbf.Location = new System.Drawing.Point(510, 431);
            this.btnSaveDbf.Name = "btnSaveDbf";
            this.btnSaveDbf.Size = new System.Drawing.Size(109, 23);
            this.btnSaveDbf.TabIndex = 66;
            this.btnSaveDbf.Text = "Сохранить";
            this.btnSaveDbf.UseVisualStyleBackColor = true;
            this.btnSaveDbf.Click += new System.EventHandler(this.btnSaveDbf_Click);
            // 
            // labelFileName
            // 
            this.labelFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(9, 436);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(144, 13);
            this.labelFileName.TabIndex = 65;
            this.labelFileName.Text = "Директория для выгрузки:";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFileName.Location = new System.Drawing.Point(159, 433);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(345, 20);
            this.tbFileName.TabIndex = 64;
            // 
            // reportViewer
            // 
            this.reportViewer.AllowDrop = true;
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.KeepSessionAlive = false;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 140);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Actual;
            this.reportViewer.Size = new System.Drawing.Size(748, 283);
            this.reportViewer.TabIndex = 63;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // SocialRecipientWith3YearDebtView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSaveDbf);
            this.Controls.Add(this.labelMainTitle);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.bntHelp3);
            this.Controls.Add(this.tbFileName);
            this.Name = "SocialRecipientWith3YearDebtView";
            this.Size = new System.Drawing.Size(759, 461);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSumDebt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMainTitle;
        private System.Windows.Forms.Button bntHelp3;
        private System.Data.DataTable _report = null;
        
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBox1;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numSumDebt;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnSaveDbf;
        private System.Windows.Forms.Label labelAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label label1;
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        private System.Windows.Forms.Button button1;

    }
}
