/*
 * Declares the view's controls and builds them in InitializeComponent: a month picker, five radio
 * buttons each paired with the address picker or a drop-down list, generate and close buttons, and
 * a report viewer. The radio buttons' CheckedChanged and the buttons' Click events are wired here
 * to handlers in the other part of the class. Dispose also disposes the presenter before the
 * component container.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HousePassportView
{
    partial class HousePassportView
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        /// <summary>
        /// The design-time report resource is replaced when UpdateReportViewer resets the viewer
        /// and loads the HousePassport report.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal; the null check covers a view disposed before its
                // presenter was injected.
                if (_presenter != null)
                    _presenter.Dispose();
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.rbSheet = new System.Windows.Forms.RadioButton();
            this.cbSheet = new System.Windows.Forms.ComboBox();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbAddressGroup = new System.Windows.Forms.ComboBox();
            this.rbPath = new System.Windows.Forms.RadioButton();
            this.cbPath = new System.Windows.Forms.ComboBox();
            this.rbBoiler = new System.Windows.Forms.RadioButton();
            this.cbBoiler = new System.Windows.Forms.ComboBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts.SuspendLayout();
            this.groupBoxFilters.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(249, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Электронный паспорт дома";
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 168);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(769, 328);
            this.reportViewer.TabIndex = 55;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 77);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 57;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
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
            this.accountPicker1.Size = new System.Drawing.Size(284, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.rbSheet);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbSheet);
            this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker1);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbPath);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbPath);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbBoiler);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbBoiler);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(356, 24);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(417, 142);
            this.groupBoxFilterByAccounts.TabIndex = 71;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по адресам и их группам:";
            // 
            // rbSheet
            // 
            this.rbSheet.AutoSize = true;
            this.rbSheet.Location = new System.Drawing.Point(6, 92);
            this.rbSheet.Name = "rbSheet";
            this.rbSheet.Size = new System.Drawing.Size(100, 17);
            this.rbSheet.TabIndex = 52;
            this.rbSheet.TabStop = true;
            this.rbSheet.Text = "Обходной лист";
            this.rbSheet.UseVisualStyleBackColor = true;
            this.rbSheet.CheckedChanged += new System.EventHandler(this.rbSheet_CheckedChanged);
            // 
            // cbSheet
            // 
            this.cbSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheet.FormattingEnabled = true;
            this.cbSheet.Location = new System.Drawing.Point(127, 90);
            this.cbSheet.Name = "cbSheet";
            this.cbSheet.Size = new System.Drawing.Size(284, 21);
            this.cbSheet.TabIndex = 51;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 116);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 50;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // cbAddressGroup
            // 
            this.cbAddressGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAddressGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressGroup.FormattingEnabled = true;
            this.cbAddressGroup.Location = new System.Drawing.Point(127, 114);
            this.cbAddressGroup.Name = "cbAddressGroup";
            this.cbAddressGroup.Size = new System.Drawing.Size(284, 21);
            this.cbAddressGroup.TabIndex = 49;
            // 
            // rbPath
            // 
            this.rbPath.AutoSize = true;
            this.rbPath.Location = new System.Drawing.Point(6, 69);
            this.rbPath.Name = "rbPath";
            this.rbPath.Size = new System.Drawing.Size(108, 17);
            this.rbPath.TabIndex = 48;
            this.rbPath.TabStop = true;
            this.rbPath.Text = "Маршрут обхода";
            this.rbPath.UseVisualStyleBackColor = true;
            this.rbPath.CheckedChanged += new System.EventHandler(this.rbPath_CheckedChanged);
            // 
            // cbPath
            // 
            this.cbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPath.FormattingEnabled = true;
            this.cbPath.Location = new System.Drawing.Point(127, 66);
            this.cbPath.Name = "cbPath";
            this.cbPath.Size = new System.Drawing.Size(284, 21);
            this.cbPath.TabIndex = 47;
            // 
            // rbBoiler
            // 
            this.rbBoiler.AutoSize = true;
            this.rbBoiler.Location = new System.Drawing.Point(6, 45);
            this.rbBoiler.Name = "rbBoiler";
            this.rbBoiler.Size = new System.Drawing.Size(79, 17);
            this.rbBoiler.TabIndex = 31;
            this.rbBoiler.TabStop = true;
            this.rbBoiler.Text = "Котельная";
            this.rbBoiler.UseVisualStyleBackColor = true;
            this.rbBoiler.CheckedChanged += new System.EventHandler(this.rbBoiler_CheckedChanged);
            // 
            // cbBoiler
            // 
            this.cbBoiler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBoiler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoiler.FormattingEnabled = true;
            this.cbBoiler.Location = new System.Drawing.Point(127, 42);
            this.cbBoiler.Name = "cbBoiler";
            this.cbBoiler.Size = new System.Drawing.Size(284, 21);
            this.cbBoiler.TabIndex = 45;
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
            this.groupBoxFilters.Controls.Add(this.labelReportMonth);
            this.groupBoxFilters.Controls.Add(this.dtMonth);
            this.groupBoxFilters.Location = new System.Drawing.Point(4, 28);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(346, 45);
            this.groupBoxFilters.TabIndex = 72;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры:";
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(8, 22);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(91, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Отчетный месяц";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(107, 19);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(105, 20);
            this.dtMonth.TabIndex = 3;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(100, 77);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 73;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // HousePassportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxFilters);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Name = "HousePassportView";
            this.Size = new System.Drawing.Size(775, 499);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnGenerate;
        private Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private System.Windows.Forms.RadioButton rbSheet;
        private System.Windows.Forms.ComboBox cbSheet;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.ComboBox cbAddressGroup;
        private System.Windows.Forms.RadioButton rbPath;
        private System.Windows.Forms.ComboBox cbPath;
        private System.Windows.Forms.RadioButton rbBoiler;
        private System.Windows.Forms.ComboBox cbBoiler;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Label labelReportMonth;
        /// <summary>
        /// The design-time value is overwritten in OnLoad with the first day of the previous month.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.Button btHide;
    }
}
