namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TrialBalanceView
{
    partial class TrialBalanceView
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
            this.labelPeriodStart = new System.Windows.Forms.Label();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.cbShowOffBalance = new System.Windows.Forms.CheckBox();
            this.cbExceptWithoutMovedBalance = new System.Windows.Forms.CheckBox();
            this.cbCombineHotWater = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(280, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Оборотно-сальдовая ведомость";
            // 
            // labelPeriodStart
            // 
            this.labelPeriodStart.Location = new System.Drawing.Point(8, 40);
            this.labelPeriodStart.Name = "labelPeriodStart";
            this.labelPeriodStart.Size = new System.Drawing.Size(96, 13);
            this.labelPeriodStart.AutoSize = true;
            this.labelPeriodStart.TabIndex = 1;
            this.labelPeriodStart.Text = "Начало периода";
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.Location = new System.Drawing.Point(115, 37);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.Size = new System.Drawing.Size(124, 20);
            this.dtPeriodStart.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart.ShowUpDown = true;
            this.dtPeriodStart.TabIndex = 2;
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.Location = new System.Drawing.Point(8, 66);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(102, 13);
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.TabIndex = 3;
            this.labelPeriodEnd.Text = "Окончание периода";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.Location = new System.Drawing.Point(115, 63);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.Size = new System.Drawing.Size(124, 20);
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.TabIndex = 4;
            // 
            // labelGroupType
            // 
            this.labelGroupType.Location = new System.Drawing.Point(8, 92);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.TabIndex = 5;
            this.labelGroupType.Text = "Группировка";
            // 
            // cbGroupType
            // 
            this.cbGroupType.Location = new System.Drawing.Point(115, 89);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(300, 21);
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.TabIndex = 6;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.Location = new System.Drawing.Point(8, 118);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.TabIndex = 7;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.Location = new System.Drawing.Point(115, 115);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.TabIndex = 8;
            // 
            // rbAddress
            // 
            this.rbAddress.Location = new System.Drawing.Point(8, 144);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.AutoSize = true;
            this.rbAddress.TabIndex = 9;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressPanel1
            // 
            this.addressPanel1.Location = new System.Drawing.Point(115, 142);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(438, 22);
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.TabIndex = 10;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.Location = new System.Drawing.Point(8, 170);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.TabIndex = 11;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Location = new System.Drawing.Point(115, 168);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(438, 23);
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            this.addressGroupPanel1.TabIndex = 12;
            // 
            // cbShowOffBalance
            // 
            this.cbShowOffBalance.Location = new System.Drawing.Point(570, 40);
            this.cbShowOffBalance.Name = "cbShowOffBalance";
            this.cbShowOffBalance.Size = new System.Drawing.Size(190, 17);
            this.cbShowOffBalance.AutoSize = true;
            this.cbShowOffBalance.TabIndex = 13;
            this.cbShowOffBalance.Text = "Показывать забалансовые суммы";
            this.cbShowOffBalance.UseVisualStyleBackColor = true;
            // 
            // cbExceptWithoutMovedBalance
            // 
            this.cbExceptWithoutMovedBalance.Location = new System.Drawing.Point(570, 63);
            this.cbExceptWithoutMovedBalance.Name = "cbExceptWithoutMovedBalance";
            this.cbExceptWithoutMovedBalance.Size = new System.Drawing.Size(280, 17);
            this.cbExceptWithoutMovedBalance.AutoSize = true;
            this.cbExceptWithoutMovedBalance.TabIndex = 14;
            this.cbExceptWithoutMovedBalance.Text = "Исключить из итогов счета без движения по сальдо";
            this.cbExceptWithoutMovedBalance.UseVisualStyleBackColor = true;
            // 
            // cbCombineHotWater
            // 
            this.cbCombineHotWater.Location = new System.Drawing.Point(570, 86);
            this.cbCombineHotWater.Name = "cbCombineHotWater";
            this.cbCombineHotWater.Size = new System.Drawing.Size(200, 17);
            this.cbCombineHotWater.AutoSize = true;
            this.cbCombineHotWater.TabIndex = 15;
            this.cbCombineHotWater.Text = "Свернуть Горячее водоснабжение";
            this.cbCombineHotWater.UseVisualStyleBackColor = true;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 197);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 16;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(109, 197);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 17;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.reportViewer.Location = new System.Drawing.Point(3, 226);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(794, 224);
            this.reportViewer.TabIndex = 18;
            // 
            // TrialBalanceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPeriodStart);
            this.Controls.Add(this.dtPeriodStart);
            this.Controls.Add(this.labelPeriodEnd);
            this.Controls.Add(this.dtPeriodEnd);
            this.Controls.Add(this.labelGroupType);
            this.Controls.Add(this.cbGroupType);
            this.Controls.Add(this.labelPhysicalGroup);
            this.Controls.Add(this.cbPhysicalGroup);
            this.Controls.Add(this.rbAddress);
            this.Controls.Add(this.addressPanel1);
            this.Controls.Add(this.rbAddressGroup);
            this.Controls.Add(this.addressGroupPanel1);
            this.Controls.Add(this.cbShowOffBalance);
            this.Controls.Add(this.cbExceptWithoutMovedBalance);
            this.Controls.Add(this.cbCombineHotWater);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.reportViewer);
            this.Name = "TrialBalanceView";
            this.Size = new System.Drawing.Size(800, 453);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPeriodStart;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.RadioButton rbAddress;
        private Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.CheckBox cbShowOffBalance;
        private System.Windows.Forms.CheckBox cbExceptWithoutMovedBalance;
        private System.Windows.Forms.CheckBox cbCombineHotWater;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}
