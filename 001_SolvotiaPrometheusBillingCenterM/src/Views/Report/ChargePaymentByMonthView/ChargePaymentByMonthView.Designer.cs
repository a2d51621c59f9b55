namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentByMonthView
{
    partial class ChargePaymentByMonthView
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.gиFilters = new System.Windows.Forms.GroupBox();
            this.btHide = new System.Windows.Forms.Button();
            this.gиFilters.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(433, 22);
            this.labelTitle.TabIndex = 51;
            this.labelTitle.Text = "Отчет по форме Администрации ЗАТО г. Энск";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 123);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(780, 295);
            this.reportViewer.TabIndex = 49;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(6, 42);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.TabIndex = 80;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 76;
            this.label3.Text = "по";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(102, 39);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(190, 21);
            this.cbPhysicalGroup.TabIndex = 79;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(6, 16);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(95, 13);
            this.labelReportMonth.TabIndex = 74;
            this.labelReportMonth.Text = "Отчетный период";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.CustomFormat = "";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodEnd.Location = new System.Drawing.Point(212, 14);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.Size = new System.Drawing.Size(80, 20);
            this.dtPeriodEnd.TabIndex = 75;
            this.dtPeriodEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.CustomFormat = "";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodStart.Location = new System.Drawing.Point(102, 13);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.ShowUpDown = true;
            this.dtPeriodStart.Size = new System.Drawing.Size(80, 20);
            this.dtPeriodStart.TabIndex = 73;
            this.dtPeriodStart.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(427, 40);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(350, 23);
            this.addressGroupPanel1.TabIndex = 84;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(320, 42);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 83;
            this.rbAddressGroup.TabStop = true;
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
            this.addressPanel1.Location = new System.Drawing.Point(427, 11);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(350, 22);
            this.addressPanel1.TabIndex = 82;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(320, 13);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 81;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(6, 66);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 85;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click_1);
            // 
            // gиFilters
            // 
            this.gиFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gиFilters.Controls.Add(this.btHide);
            this.gиFilters.Controls.Add(this.labelReportMonth);
            this.gиFilters.Controls.Add(this.btnGenerate);
            this.gиFilters.Controls.Add(this.dtPeriodStart);
            this.gиFilters.Controls.Add(this.addressGroupPanel1);
            this.gиFilters.Controls.Add(this.dtPeriodEnd);
            this.gиFilters.Controls.Add(this.rbAddressGroup);
            this.gиFilters.Controls.Add(this.cbPhysicalGroup);
            this.gиFilters.Controls.Add(this.addressPanel1);
            this.gиFilters.Controls.Add(this.label3);
            this.gиFilters.Controls.Add(this.rbAddress);
            this.gиFilters.Controls.Add(this.labelPhysicalGroup);
            this.gиFilters.Location = new System.Drawing.Point(3, 25);
            this.gиFilters.Name = "gиFilters";
            this.gиFilters.Size = new System.Drawing.Size(780, 94);
            this.gиFilters.TabIndex = 86;
            this.gиFilters.TabStop = false;
            this.gиFilters.Text = "Фильтры";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(104, 66);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 86;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // ChargePaymentByMonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gиFilters);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Name = "ChargePaymentByMonthView";
            this.Size = new System.Drawing.Size(786, 421);
            this.gиFilters.ResumeLayout(false);
            this.gиFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox gиFilters;
        private System.Windows.Forms.Button btHide;
    }
}
